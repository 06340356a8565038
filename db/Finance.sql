-- The Finance database: the master tables of this module and the batch tables.
CREATE TABLE dbo.BatchSetting (
	branch varchar(3) NOT NULL,
	module_id varchar(4) NOT NULL,
	auto_batch_no bit NOT NULL,
	next_batch_no int NOT NULL,
	PRIMARY KEY (branch, module_id)
);
-- The start's branch numbers the batches of every module of the menu itself, from 1.
INSERT INTO dbo.BatchSetting (branch, module_id, auto_batch_no, next_batch_no) VALUES
	('HQ', 'BL', 1, 1), ('HQ', 'AR', 1, 1), ('HQ', 'AP', 1, 1), ('HQ', 'CBRC', 1, 1), ('HQ', 'CBPV', 1, 1), ('HQ', 'GL', 1, 1);
CREATE TABLE dbo.InvBatch (
	branch varchar(3) NOT NULL,
	batch_no varchar(5) NOT NULL,
	descr varchar(50) NULL,
	total_rec int NULL,
	total_amt numeric(18,2) NULL,
	posted bit NULL,
	created_by varchar(10) NULL,
	created_date datetime NULL,
	post_in_progress bit NULL,
	PRIMARY KEY (branch, batch_no)
);
CREATE TABLE dbo.ARBatch (
	branch varchar(3) NOT NULL,
	batch_no varchar(5) NOT NULL,
	descr varchar(50) NULL,
	total_rec int NULL,
	total_amt numeric(18,2) NULL,
	posted bit NULL,
	created_by varchar(10) NULL,
	created_date datetime NULL,
	posted_by varchar(10) NULL,
	posted_date datetime NULL,
	post_in_progress bit NULL,
	PRIMARY KEY (branch, batch_no)
);
CREATE TABLE dbo.APBatch (
	branch varchar(3) NOT NULL,
	batch_no varchar(5) NOT NULL,
	descr varchar(50) NULL,
	total_rec int NULL,
	total_amt numeric(18,2) NULL,
	posted bit NULL,
	created_by varchar(10) NULL,
	created_date datetime NULL,
	posted_by varchar(10) NULL,
	posted_date datetime NULL,
	post_in_progress bit NULL,
	PRIMARY KEY (branch, batch_no)
);
CREATE TABLE dbo.CBBatch (
	branch varchar(3) NOT NULL,
	batch_no varchar(5) NOT NULL,
	cb_type char(1) NOT NULL,
	descr varchar(50) NULL,
	total_rec int NULL,
	total_amt numeric(18,2) NULL,
	posted bit NULL,
	created_by varchar(10) NULL,
	created_date datetime NULL,
	posted_by varchar(10) NULL,
	posted_date datetime NULL,
	post_in_progress bit NULL,
	PRIMARY KEY (branch, batch_no, cb_type)
);
CREATE TABLE dbo.GLBatch (
	branch varchar(3) NOT NULL,
	batch_no varchar(5) NOT NULL,
	descr varchar(50) NULL,
	total_rec int NULL,
	total_amt numeric(18,2) NULL,
	posted bit NULL,
	created_by varchar(10) NULL,
	created_date datetime NULL,
	posted_by varchar(10) NULL,
	posted_date datetime NULL,
	post_in_progress bit NULL,
	fr_module varchar(4) NULL,
	PRIMARY KEY (branch, batch_no)
);
CREATE TABLE dbo.Source (
	branch varchar(3) NOT NULL,
	code varchar(3) NOT NULL,
	descr varchar(35) NULL,
	auto_no bit NULL,
	prefix varchar(6) NULL,
	max_width int NULL,
	date_format varchar(9) NULL,
	ctrl_no int NULL,
	doc_ctrl bit NULL,
	doc_type varchar(10) NULL,
	approve bit NULL,
	doc_title varchar(35) NULL,
	beenused bit NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.ModuleAccess (
	branch varchar(3) NOT NULL,
	code varchar(3) NOT NULL,
	module_id varchar(4) NOT NULL,
	type char(1) NOT NULL,
	PRIMARY KEY (branch, code, module_id, type)
);
CREATE TABLE dbo.Chart (
	branch varchar(3) NOT NULL,
	code varchar(20) NOT NULL,
	descr varchar(50) NULL,
	category varchar(10) NULL,
	ctrl_acct bit NULL,
	rptCategory varchar(3) NULL,
	rptGpSummRnE varchar(6) NULL,
	rptGpSummGL varchar(6) NULL,
	rptBalanceSheet varchar(6) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.SaleCode (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	descr varchar(30) NULL,
	any_tax bit NULL,
	tax_rate numeric(18,2) NULL,
	sales_category char(1) NULL,
	required_ja bit NULL,
	act_glcode varchar(20) NULL,
	est_glcode varchar(20) NULL,
	hidden bit NULL,
	beenused bit NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.PurchaseCode (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	descr varchar(35) NULL,
	required_ja bit NULL,
	act_glcode varchar(20) NULL,
	est_glcode varchar(20) NULL,
	beenused bit NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.Bank (
	branch varchar(3) NOT NULL,
	code varchar(10) NOT NULL,
	descr varchar(50) NULL,
	add1 varchar(40) NULL,
	add2 varchar(40) NULL,
	add3 varchar(40) NULL,
	add4 varchar(40) NULL,
	tel varchar(20) NULL,
	fax varchar(20) NULL,
	contact varchar(40) NULL,
	bank_type varchar(2) NULL,
	is_limit bit NULL,
	cheque_limit numeric(18,2) NULL,
	bank_branch_code varchar(10) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.BankDetail (
	branch varchar(3) NOT NULL,
	code varchar(10) NOT NULL,
	acct_no varchar(20) NOT NULL,
	acct_type varchar(2) NULL,
	ctrl_acct varchar(20) NULL,
	bank_mark varchar(10) NULL,
	opening_bal numeric(18,2) NULL,
	balance numeric(18,2) NULL,
	PRIMARY KEY (branch, code, acct_no)
);
CREATE TABLE dbo.DraftBillTemplate (
	branch varchar(3) NOT NULL,
	line_no int NOT NULL,
	sales_code varchar(6) NULL,
	sales_descr varchar(30) NULL,
	PRIMARY KEY (branch, line_no)
);
CREATE TABLE dbo.vendor_service_code (
	code varchar(10) NOT NULL,
	descr varchar(50) NULL,
	PRIMARY KEY (code)
);
CREATE TABLE dbo.Financial (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	descr varchar(35) NULL,
	std_date datetime NULL,
	end_date datetime NULL,
	period smallint NULL,
	year1 varchar(4) NULL,
	Closed bit NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.Period (
	branch varchar(3) NOT NULL,
	f_code varchar(6) NOT NULL,
	period smallint NOT NULL,
	std_date datetime NULL,
	end_date datetime NULL,
	closed_GL bit NULL,
	PRIMARY KEY (branch, f_code, period)
);
CREATE TABLE dbo.UnclosedAudit (
	f_code varchar(6) NOT NULL,
	period smallint NOT NULL,
	unclosed_by varchar(10) NULL,
	unclosed_date datetime NULL,
	PRIMARY KEY (f_code, period)
);
CREATE TABLE dbo.GLHdr (
	branch varchar(3) NOT NULL,
	doc_no varchar(10) NOT NULL,
	trx_date datetime NULL,
	doc_date datetime NULL,
	PRIMARY KEY (branch, doc_no)
);
CREATE TABLE dbo.HGLHdr (
	branch varchar(3) NOT NULL,
	doc_no varchar(10) NOT NULL,
	trx_date datetime NULL,
	doc_date datetime NULL,
	PRIMARY KEY (branch, doc_no)
);
CREATE TABLE dbo.BankFD (
	branch varchar(3) NOT NULL,
	code varchar(10) NOT NULL,
	acct_no varchar(20) NOT NULL,
	PRIMARY KEY (branch, code, acct_no)
);
CREATE TABLE dbo.BankFDItm (
	branch varchar(3) NOT NULL,
	code varchar(10) NOT NULL,
	acct_no varchar(20) NOT NULL,
	line_no int NOT NULL,
	PRIMARY KEY (branch, code, acct_no, line_no)
);
CREATE TABLE dbo.InvItm (
	branch varchar(3) NOT NULL,
	doc_no varchar(15) NOT NULL,
	line_no int NOT NULL,
	sales_code varchar(6) NULL,
	PRIMARY KEY (branch, doc_no, line_no)
);
CREATE TABLE dbo.DMItm (
	branch varchar(3) NOT NULL,
	doc_no varchar(15) NOT NULL,
	line_no int NOT NULL,
	purchase_code varchar(6) NULL,
	PRIMARY KEY (branch, doc_no, line_no)
);
CREATE TABLE dbo.Product (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	descr varchar(30) NULL,
	gl_code varchar(20) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.PRItm (
	branch varchar(3) NOT NULL,
	doc_no varchar(15) NOT NULL,
	line_no int NOT NULL,
	prod_code varchar(6) NULL,
	PRIMARY KEY (branch, doc_no, line_no)
);
CREATE TABLE dbo.ProductCat (
	code varchar(6) NOT NULL,
	branch varchar(3) NOT NULL,
	dtlDescr varchar(50) NOT NULL,
	PRIMARY KEY (code, branch, dtlDescr)
);
CREATE TABLE dbo.HiddenChrgGroup (
	branch varchar(3) NOT NULL,
	code varchar(3) NOT NULL,
	descr varchar(35) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.HiddenChrgRelation (
	branch varchar(3) NOT NULL,
	hidden_group varchar(3) NOT NULL,
	sales_code varchar(6) NOT NULL,
	PRIMARY KEY (branch, hidden_group, sales_code)
);
CREATE TABLE dbo.Vendor (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	name varchar(35) NULL,
	name2 varchar(35) NULL,
	short_name varchar(20) NULL,
	add1 varchar(35) NULL,
	add2 varchar(35) NULL,
	add3 varchar(35) NULL,
	add4 varchar(35) NULL,
	tel varchar(20) NULL,
	fax varchar(20) NULL,
	emailAdd varchar(50) NULL,
	url varchar(200) NULL,
	mailbox varchar(20) NULL,
	biz_category varchar(35) NULL,
	terms_code varchar(6) NULL,
	credit_limit numeric(18,2) NULL,
	ctrl_acct varchar(20) NULL,
	main_ctrl varchar(20) NULL,
	open_bf numeric(18,2) NULL,
	owe numeric(18,2) NULL,
	total_out numeric(18,2) NULL,
	status char(1) NULL,
	closed bit NULL,
	close_descr1 varchar(70) NULL,
	close_descr2 varchar(70) NULL,
	update_by varchar(10) NULL,
	update_on datetime NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.vendor_direct_cost (
	vendor_code varchar(6) NOT NULL,
	code varchar(10) NOT NULL,
	cont20 numeric(18,2) NULL,
	cont40 numeric(18,2) NULL,
	cont45 numeric(18,2) NULL,
	GL_code varchar(20) NULL,
	PRIMARY KEY (vendor_code, code)
);
CREATE TABLE dbo.CustAcct (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	roc_no varchar(17) NULL,
	terms_code varchar(6) NULL,
	ctrl_acct varchar(20) NULL,
	credit_limit numeric(18,2) NULL,
	overdue int NULL,
	open_bf numeric(18,2) NULL,
	mthly_bill bit NULL,
	add1 varchar(35) NULL,
	add2 varchar(35) NULL,
	add3 varchar(35) NULL,
	add4 varchar(35) NULL,
	cust_ref_code varchar(10) NULL,
	show_ref bit NULL,
	total_out numeric(18,2) NULL,
	update_on datetime NULL,
	update_by varchar(10) NULL,
	used_bill_addr bit NULL,
	url varchar(200) NULL,
	print_duedate char(1) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.BankGuarantee (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	line_no int NOT NULL,
	bg_no varchar(20) NULL,
	amount numeric(18,2) NULL,
	expired_on datetime NULL,
	type varchar(2) NULL,
	roc_no varchar(17) NULL,
	PRIMARY KEY (branch, code, line_no)
);
CREATE TABLE dbo.Quo_Info (
	quo_code varchar(10) NOT NULL,
	cust_code varchar(6) NOT NULL,
	std_fr datetime NULL,
	std_to datetime NULL,
	remark varchar(100) NULL,
	PRIMARY KEY (quo_code, cust_code)
);
CREATE TABLE dbo.Quo_Hdr (
	quo_code varchar(10) NOT NULL,
	cust_code varchar(6) NOT NULL,
	sales_code varchar(6) NOT NULL,
	sales_descr varchar(30) NULL,
	cont20 numeric(18,2) NULL,
	cont40 numeric(18,2) NULL,
	cont45 numeric(18,2) NULL,
	optional bit NULL,
	type char(1) NULL,
	PRIMARY KEY (quo_code, cust_code, sales_code)
);
CREATE TABLE dbo.Quo_Itm (
	quo_code varchar(10) NOT NULL,
	sales_code varchar(6) NOT NULL,
	frmNo int NOT NULL,
	toNo int NULL,
	cont20 numeric(18,2) NULL,
	cont40 numeric(18,2) NULL,
	cont45 numeric(18,2) NULL,
	PRIMARY KEY (quo_code, sales_code, frmNo)
);
CREATE TABLE dbo.Salesman (
	branch varchar(3) NOT NULL,
	SmanCode varchar(17) NOT NULL,
	Name varchar(35) NULL,
	PRIMARY KEY (branch, SmanCode)
);
CREATE TABLE dbo.Fin_Table (
	Category varchar(3) NOT NULL,
	Code varchar(10) NOT NULL,
	Descr varchar(50) NULL,
	Type varchar(20) NULL,
	print_order int NULL,
	PRIMARY KEY (Category, Code)
);
CREATE TABLE dbo.InvArBoth (
	branch varchar(3) NOT NULL,
	doc_no varchar(15) NOT NULL,
	batch_no varchar(5) NULL,
	trx_type varchar(4) NOT NULL,
	inv_type varchar(4) NULL,
	doc_type varchar(4) NULL,
	cust_code varchar(6) NULL,
	trx_date datetime NULL,
	doc_date datetime NULL,
	curr varchar(3) NULL,
	rate numeric(18,6) NULL,
	amount numeric(18,2) NULL,
	note_amt numeric(18,2) NULL,
	paid_amt numeric(18,2) NULL,
	ref_no varchar(20) NULL,
	approved bit NULL,
	printed bit NULL,
	full_paid_on datetime NULL,
	paid bit NULL,
	statistic bit NULL,
	is_draft bit NULL,
	inv_is_draft bit NULL,
	is_dispute bit NULL,
	fr_module varchar(4) NULL,
	bil_posted bit NULL,
	ar_posted bit NULL,
	cancel bit NULL,
	status char(1) NULL,
	preprint_no varchar(15) NULL,
	is_cms bit NULL,
	source varchar(3) NULL,
	PRIMARY KEY (branch, doc_no, trx_type)
);
CREATE TABLE dbo.CaldHoliday (
	T_Year varchar(4) NULL,
	T_Date datetime NOT NULL,
	T_Desc varchar(50) NULL,
	PRIMARY KEY (T_Date)
);
CREATE TABLE dbo.ChartGrouping (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	descr varchar(30) NULL,
	type varchar(3) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.DefValueSetting (
	branch varchar(3) NOT NULL,
	type varchar(30) NOT NULL,
	def_value varchar(100) NULL,
	descr varchar(100) NULL,
	PRIMARY KEY (branch, type)
);
-- The start's branch runs job-related, with operation link CC.
INSERT INTO dbo.DefValueSetting (branch, type, def_value, descr) VALUES
	('HQ', 'SystemJobRelated', 'TRUE', 'SYSTEM JOB RELATED'), ('HQ', 'SystemOpLink', 'CC', 'SYSTEM OPERATION LINK');
CREATE TABLE dbo.TempChgCust (
	branch varchar(3) NOT NULL,
	cust_code varchar(6) NOT NULL,
	sale_code varchar(6) NOT NULL,
	CC_TrxType varchar(6) NOT NULL,
	trxtype varchar(2) NULL,
	rate_option varchar(6) NULL,
	fixed_rate numeric(18,2) NULL,
	print_order int NULL,
	PRIMARY KEY (branch, cust_code, sale_code, CC_TrxType)
);
CREATE TABLE dbo.TempChgCust_Cont (
	branch varchar(3) NOT NULL,
	cust_code varchar(6) NOT NULL,
	sale_code varchar(6) NOT NULL,
	cc_trxType varchar(6) NOT NULL,
	contsize varchar(5) NOT NULL,
	cont_frqty int NOT NULL,
	cont_toqty int NULL,
	normal_rate numeric(18,2) NULL,
	discount_rate numeric(18,2) NULL,
	PRIMARY KEY (branch, cust_code, sale_code, cc_trxType, contsize, cont_frqty)
);
CREATE TABLE dbo.TempChgCust_Ton (
	branch varchar(3) NOT NULL,
	cust_code varchar(6) NOT NULL,
	sale_code varchar(6) NOT NULL,
	cc_trxType varchar(6) NOT NULL,
	discount_type varchar(3) NOT NULL,
	frtonnage int NOT NULL,
	totonnage int NULL,
	rate numeric(18,2) NULL,
	PRIMARY KEY (branch, cust_code, sale_code, cc_trxType, discount_type, frtonnage)
);
CREATE TABLE dbo.Customer (
	branch varchar(3) NOT NULL,
	code varchar(10) NOT NULL,
	name varchar(60) NULL,
	add1 varchar(40) NULL,
	add2 varchar(40) NULL,
	add3 varchar(40) NULL,
	add4 varchar(40) NULL,
	tel varchar(20) NULL,
	fax varchar(20) NULL,
	PRIMARY KEY (branch, code)
);
CREATE TABLE dbo.Inv_Template_charge (
	code varchar(6) NOT NULL,
	sales_code varchar(6) NOT NULL,
	sales_descr varchar(30) NULL,
	type char(1) NULL,
	cont20 numeric(18,2) NULL,
	cont40 numeric(18,2) NULL,
	cont45 numeric(18,2) NULL,
	optional bit NULL,
	port varchar(50) NOT NULL,
	PRIMARY KEY (code, sales_code, port)
);
CREATE TABLE dbo.Inv_Template_Dtl (
	code varchar(6) NOT NULL,
	sales_code varchar(6) NOT NULL,
	frmNo int NOT NULL,
	toNo int NULL,
	cont20 numeric(18,2) NULL,
	cont40 numeric(18,2) NULL,
	cont45 numeric(18,2) NULL,
	PRIMARY KEY (code, sales_code, frmNo)
);
CREATE TABLE dbo.TempChrgPayee (
	code varchar(6) NOT NULL,
	port varchar(50) NOT NULL,
	sa varchar(6) NOT NULL,
	sales_code varchar(6) NOT NULL,
	payee_type varchar(2) NULL,
	PRIMARY KEY (code, port, sa, sales_code)
);
CREATE TABLE dbo.TemplateRebate (
	branch varchar(3) NOT NULL,
	code varchar(6) NOT NULL,
	sales_Frm varchar(6) NOT NULL,
	sales_To varchar(6) NULL,
	PRIMARY KEY (branch, code, sales_Frm)
);
CREATE TABLE dbo.Rebate_Sales (
	branch varchar(3) NOT NULL,
	sales_code varchar(6) NOT NULL,
	PRIMARY KEY (branch, sales_code)
);
GO
-- A customer is a trader (WorkRef) that holds a customer account (CustAcct): its name, own
-- address and numbers from the trader, the account's terms, and the account's address as the
-- billing (del_) address. The customer screens write Traders and CustAcct; this reads them.
CREATE VIEW dbo.Customer AS
SELECT C.branch, C.code, T.name, C.roc_no,
	T.add1, T.add2, T.add3, T.add4,
	C.add1 AS del_add1, C.add2 AS del_add2, C.add3 AS del_add3, C.add4 AS del_add4,
	T.tel, T.fax, C.terms_code, C.ctrl_acct, C.credit_limit, C.mthly_bill, C.show_ref,
	C.cust_ref_code, C.used_bill_addr, C.print_duedate
FROM dbo.CustAcct C INNER JOIN WorkRef.dbo.Traders T ON T.branch = C.branch AND T.trader = C.code;
GO
-- The bad-debt provision (percent) of each ageing bucket (30, 60, 90, 120, 150 days).
CREATE TABLE dbo.BadDebt (
	Days int NOT NULL,
	bad_debt numeric(18,2) NULL,
	PRIMARY KEY (Days)
);
INSERT INTO dbo.BadDebt (Days, bad_debt) VALUES (30, 0), (60, 0), (90, 0), (120, 0), (150, 0);
CREATE TABLE dbo.Currency (
	code varchar(3) NOT NULL,
	descr varchar(35) NULL,
	PRIMARY KEY (code)
);
