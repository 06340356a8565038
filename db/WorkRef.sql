-- The WorkRef (work-reference) database: the traders (customers, agents...) shared with operations.
CREATE TABLE dbo.Traders (
	branch varchar(3) NOT NULL,
	trader varchar(6) NOT NULL,
	name varchar(35) NULL,
	is_sa bit NULL,
	PRIMARY KEY (branch, trader)
);
