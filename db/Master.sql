-- The Master database: the contacts of the vendors.
CREATE TABLE dbo.Contact (
	branch varchar(3) NOT NULL,
	type char(1) NOT NULL,
	type_code varchar(10) NOT NULL,
	line_no int NOT NULL,
	contact_name varchar(35) NULL,
	department varchar(20) NULL,
	post varchar(20) NULL,
	tel varchar(20) NULL,
	tel_ext varchar(10) NULL,
	fax varchar(20) NULL,
	email varchar(50) NULL,
	ic varchar(15) NULL,
	any_mailing bit NULL,
	module_id varchar(4) NULL,
	roc_no varchar(17) NULL,
	PRIMARY KEY (branch, type, type_code, line_no)
);
