-- The WorkRef database: the traders shared with the operations modules, their contacts and the
-- customers' own wording of sales codes.
CREATE TABLE dbo.Traders (
	branch varchar(3) NOT NULL,
	trader varchar(6) NOT NULL,
	roc_no varchar(17) NULL,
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
	auth_code varchar(10) NULL,
	salesman varchar(17) NULL,
	is_cust bit NULL,
	is_fa bit NULL,
	is_sa bit NULL,
	is_ex bit NULL,
	is_im bit NULL,
	is_hr bit NULL,
	is_bo bit NULL,
	is_ba bit NULL,
	status char(1) NULL,
	closed_desc varchar(70) NULL,
	update_on datetime NULL,
	update_by varchar(10) NULL,
	PRIMARY KEY (branch, trader)
);
CREATE TABLE dbo.Contact (
	branch varchar(3) NOT NULL,
	type char(1) NOT NULL,
	type_code varchar(6) NOT NULL,
	line_no int NOT NULL,
	contact_name varchar(35) NULL,
	department varchar(20) NULL,
	post varchar(20) NULL,
	tel varchar(20) NULL,
	tel_ext varchar(6) NULL,
	fax varchar(20) NULL,
	email varchar(50) NULL,
	ic varchar(15) NULL,
	any_mailing bit NULL,
	module_id varchar(4) NULL,
	roc_no varchar(17) NULL,
	PRIMARY KEY (branch, type, type_code, line_no)
);
CREATE TABLE dbo.CustSales_Info (
	branch varchar(3) NOT NULL,
	cust_code varchar(6) NOT NULL,
	sales_code varchar(6) NOT NULL,
	cust_descr varchar(50) NULL,
	PRIMARY KEY (branch, cust_code, sales_code)
);
