-- The TableDB database: the batch tables of the batch maintenance screen and its finance periods.
CREATE TABLE dbo.BLBatch (
	BranchID char(3) NOT NULL,
	BatchNo char(5) NOT NULL,
	FinancePeriod char(10) NOT NULL,
	Description char(50) NULL,
	BatchTotalAmt float NULL,
	TotalTrx int NULL,
	PrintedYN bit NULL,
	CreatedBy char(10) NULL,
	DateCreated datetime NULL,
	PostedYN char(1) NULL,
	PostedDate datetime NULL,
	PostedBy char(10) NULL,
	PRIMARY KEY (BranchID, BatchNo, FinancePeriod)
);
CREATE TABLE dbo.ARBatch (
	BranchID char(3) NOT NULL,
	BatchNo char(5) NOT NULL,
	FinancePeriod char(10) NOT NULL,
	Description char(50) NULL,
	BatchTotalAmt float NULL,
	TotalTrx int NULL,
	PrintedYN bit NULL,
	CreatedBy char(10) NULL,
	DateCreated datetime NULL,
	PostedYN char(1) NULL,
	PostedDate datetime NULL,
	PostedBy char(10) NULL,
	PRIMARY KEY (BranchID, BatchNo, FinancePeriod)
);
CREATE TABLE dbo.APBatch (
	BranchID char(3) NOT NULL,
	BatchNo char(5) NOT NULL,
	FinancePeriod char(10) NOT NULL,
	Description char(50) NULL,
	BatchTotalAmt float NULL,
	TotalTrx int NULL,
	PrintedYN bit NULL,
	CreatedBy char(10) NULL,
	DateCreated datetime NULL,
	PostedYN char(1) NULL,
	PostedDate datetime NULL,
	PostedBy char(10) NULL,
	PRIMARY KEY (BranchID, BatchNo, FinancePeriod)
);
CREATE TABLE dbo.CBBatch (
	BranchID char(3) NOT NULL,
	BatchNo char(5) NOT NULL,
	FinancePeriod char(10) NOT NULL,
	Description char(50) NULL,
	BatchTotalAmt float NULL,
	TotalTrx int NULL,
	PrintedYN bit NULL,
	CreatedBy char(10) NULL,
	DateCreated datetime NULL,
	PostedYN char(1) NULL,
	PostedDate datetime NULL,
	PostedBy char(10) NULL,
	PRIMARY KEY (BranchID, BatchNo, FinancePeriod)
);
CREATE TABLE dbo.GLBatch (
	BranchID char(3) NOT NULL,
	BatchNo char(5) NOT NULL,
	FinancePeriod char(10) NOT NULL,
	Description char(50) NULL,
	BatchTotalAmt float NULL,
	TotalTrx int NULL,
	PrintedYN bit NULL,
	CreatedBy char(10) NULL,
	DateCreated datetime NULL,
	PostedYN char(1) NULL,
	PostedDate datetime NULL,
	PostedBy char(10) NULL,
	PRIMARY KEY (BranchID, BatchNo, FinancePeriod)
);
-- The finance periods are Finance's financial years, which Periods > Financial Periods keeps.
CREATE VIEW dbo.Financial AS
SELECT code, descr, period, Closed AS closed FROM Finance.dbo.Financial;
