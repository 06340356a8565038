-- The CRM database: prospects (potential companies), their contact persons, and the status of
-- their conversion into account holders.
CREATE TABLE dbo.PotentialCompany (
	PotentialCompanyID varchar(20) NOT NULL,
	PotentialCompanyName varchar(35) NULL,
	ROC_No varchar(17) NULL,
	Address1 varchar(35) NULL,
	Address2 varchar(35) NULL,
	Address3 varchar(35) NULL,
	Address4 varchar(35) NULL,
	OfficeTel varchar(20) NULL,
	Fax_No varchar(20) NULL,
	Is_Cust bit NULL,
	Is_Fa bit NULL,
	Is_Sa bit NULL,
	Is_Ex bit NULL,
	Is_Im bit NULL,
	Is_Hr bit NULL,
	Is_Bo bit NULL,
	Is_Ba bit NULL,
	IsDeleted bit NULL,
	PRIMARY KEY (PotentialCompanyID)
);
CREATE TABLE dbo.ContactPerson (
	ContactPersonID varchar(20) NOT NULL,
	ContactName varchar(35) NULL,
	Designation varchar(20) NULL,
	Department varchar(20) NULL,
	MobileNo varchar(20) NULL,
	Ext_No varchar(6) NULL,
	EmailAddress varchar(50) NULL,
	PRIMARY KEY (ContactPersonID)
);
CREATE TABLE dbo.PotentialCompanyContactPerson (
	PotentialCompanyID varchar(20) NOT NULL,
	ContactPersonID varchar(20) NOT NULL,
	IsDeleted bit NULL,
	PRIMARY KEY (PotentialCompanyID, ContactPersonID)
);
CREATE TABLE dbo.StatusMaintenance (
	StatusMaintenanceID int NOT NULL,
	StatusName varchar(30) NULL,
	PRIMARY KEY (StatusMaintenanceID)
);
-- One row a company waiting to become, or become, an account holder: a potential company
-- (CompanyID = PotentialCompanyID) or a trader that holds no account (CompanyID = its code).
CREATE TABLE dbo.StatusForAccountHolderConversion (
	CompanyID varchar(20) NOT NULL,
	CompanyType varchar(30) NOT NULL,
	CompanyCode varchar(6) NULL,
	statusMaintenanceID int NULL,
	LastModifiedDate datetime NULL,
	PRIMARY KEY (CompanyID)
);
