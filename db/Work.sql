-- The Work (operations) database: the system parameters this module reads (ports).
CREATE TABLE dbo.SystemParam (
	type char(4) NOT NULL,
	Code varchar(10) NOT NULL,
	Description varchar(50) NULL,
	PRIMARY KEY (type, Code)
);
