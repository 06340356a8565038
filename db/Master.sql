-- The Master database: the common parameter lists (DefaultPara, e.g. Type 'FOL').
CREATE TABLE dbo.DefaultPara (
	Type varchar(10) NOT NULL,
	code varchar(10) NOT NULL,
	description varchar(50) NULL,
	PRIMARY KEY (Type, code)
);
-- The operation links (FOL) that the settings offer and the code compares with.
INSERT INTO dbo.DefaultPara (Type, code, description) VALUES ('FOL', 'CC', 'CC'), ('FOL', 'CMS', 'CMS');
