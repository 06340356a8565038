-- The Finance database: the master tables of this module and the batch tables.
CREATE TABLE dbo.BatchSetting (
	branch varchar(3) NOT NULL,
	module_id varchar(4) NOT NULL,
	auto_batch_no bit NOT NULL,
	next_batch_no int NOT NULL,
	PRIMARY KEY (branch, module_id)
);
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
CREATE TABLE dbo.Fin_Table (
	Category varchar(3) NOT NULL,
	Code varchar(6) NOT NULL,
	Descr varchar(50) NULL,
	Type varchar(6) NULL,
	PRIMARY KEY (Category, Code)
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
CREATE TABLE dbo.Vendor (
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
