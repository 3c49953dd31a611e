-- DirectoryGate database: tables, seed data and the stored procedures that
-- DirectoryGateDO/DirectoryGateDO.cs calls. Run it in the DirectoryGate database.
-- Kept to plain T-SQL (no IDENTITY, IF, variables or TOP) so that the SQL Server
-- stand-in in stubs/SqlServer can load it into SQLite as well.
-- Every statement ends with ';' and every procedure is its own batch (GO).

-- Domains known to the program. DomID is always sent as 1, so it is not a key.
-- DefaultDom holds the text 'True' or 'False'.
CREATE TABLE Domains (
    DomID INT NOT NULL,
    DomainPath NVARCHAR(255) COLLATE Latin1_General_CI_AS NOT NULL,
    DefaultDom NVARCHAR(5) NOT NULL
);
GO

-- Directory attribute names found for each domain.
CREATE TABLE ADProperties (
    PropID INT NOT NULL,
    DomainPath NVARCHAR(255) COLLATE Latin1_General_CI_AS NOT NULL,
    PropertyName NVARCHAR(255) COLLATE Latin1_General_CI_AS NOT NULL
);
GO

-- Date attributes. IsFileTime = 1 for those stored as Windows file times.
CREATE TABLE DateProperties (
    PropertyName NVARCHAR(100) NOT NULL PRIMARY KEY,
    IsFileTime INT NOT NULL
);
GO

-- Messages shown by HandleError.ShowError: codes below 2000 or above 9000 are
-- errors, 2001 to 2999 are information.
CREATE TABLE Msgs (
    MsgID INT NOT NULL PRIMARY KEY,
    MsgText NVARCHAR(255) NOT NULL
);
GO

INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('accountExpires', 1);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('pwdLastSet', 1);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('lastLogon', 1);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('lastLogonTimestamp', 1);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('badPasswordTime', 1);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('lockoutTime', 1);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('whenCreated', 0);
INSERT INTO DateProperties (PropertyName, IsFileTime) VALUES ('whenChanged', 0);
GO

INSERT INTO Msgs (MsgID, MsgText) VALUES (1001, 'No input Excel file was chosen.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1002, 'No domain path was chosen.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1003, 'The input Excel workbook or its DATA sheet could not be opened.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1004, 'Reading the input data from the Excel workbook failed.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1005, 'Excel could not be started, so no Excel object is available.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1006, 'The results sheet could not be created in the workbook.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1007, 'The user was not found in the directory.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1008, 'The directory could not be searched.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1009, 'No domain was chosen or entered.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1010, 'The directory object could not be changed.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1011, 'The log file could not be written.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1012, 'Choose a domain from the list; typed text is not accepted.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1013, 'The date properties could not be read from the database.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1014, 'The property list could not be read from the database.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1015, 'The input is not valid.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1016, 'The new value is empty.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1017, 'The field to update was not found.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1018, 'The users could not be updated in the directory.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1019, 'The list of users to work on is empty.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1020, 'No user name was entered to search for.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1021, 'No fields were chosen.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1022, 'No fields to compare were found.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1023, 'Nothing was found to work on, or the start date is not before the end date.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1024, 'No date field was chosen for the date range.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1025, 'The unformatted date properties could not be read from the database.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1026, 'The input check failed: fill in every required field.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (1027, 'The operation was cancelled.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2002, 'No properties are stored for this domain yet, so only the basic fields are offered.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2003, 'There are no log files to delete.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2004, 'The fields log file could not be written.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2005, 'The operation log file could not be created.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2006, 'The old values log file could not be written.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2007, 'User must change password at next logon and user cannot change password cannot both be set for the same user.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2008, 'User must change password at next logon and password never expires cannot both be set for the same user.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (2009, 'User must change password at next logon, user cannot change password and password never expires cannot all be set for the same user.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (9998, 'The domain list could not be loaded from the database.');
INSERT INTO Msgs (MsgID, MsgText) VALUES (100001, 'The account option could not be changed in the directory.');
GO

CREATE PROCEDURE spGetDomainsList
AS
BEGIN
    SELECT DomainPath FROM Domains;
END
GO

CREATE PROCEDURE spGetDefaultDomain
AS
BEGIN
    SELECT DomainPath FROM Domains WHERE DefaultDom = 'True';
END
GO

-- Adds a domain; a path that is already stored only gets its default flag updated.
CREATE PROCEDURE spInsertNewDomainPath
    @DomID INT,
    @DomPath NVARCHAR(255),
    @DefaultDom NVARCHAR(5)
AS
BEGIN
    UPDATE Domains SET DefaultDom = @DefaultDom WHERE DomainPath = @DomPath;
    INSERT INTO Domains (DomID, DomainPath, DefaultDom)
        SELECT @DomID, @DomPath, @DefaultDom
        WHERE NOT EXISTS (SELECT 1 FROM Domains WHERE DomainPath = @DomPath);
END
GO

CREATE PROCEDURE spSetDomainToNonDefault
AS
BEGIN
    UPDATE Domains SET DefaultDom = 'False';
END
GO

CREATE PROCEDURE spSetDomainDefaultStatus
    @DomPath NVARCHAR(255),
    @DefaultDom NVARCHAR(5)
AS
BEGIN
    UPDATE Domains SET DefaultDom = @DefaultDom WHERE DomainPath = @DomPath;
END
GO

CREATE PROCEDURE spGetMsgs
AS
BEGIN
    SELECT MsgID, MsgText FROM Msgs ORDER BY MsgID;
END
GO

-- Adds a property name for a domain unless the domain already has it.
CREATE PROCEDURE spInsertNewADProperty
    @propID INT,
    @DomPath NVARCHAR(255),
    @PropNm NVARCHAR(255)
AS
BEGIN
    INSERT INTO ADProperties (PropID, DomainPath, PropertyName)
        SELECT @propID, @DomPath, @PropNm
        WHERE NOT EXISTS (SELECT 1 FROM ADProperties WHERE DomainPath = @DomPath AND PropertyName = @PropNm);
END
GO

CREATE PROCEDURE spGetPropertiesList
    @DomPath NVARCHAR(255)
AS
BEGIN
    SELECT PropertyName FROM ADProperties WHERE DomainPath = @DomPath;
END
GO

CREATE PROCEDURE spGetDatesPropertiesList
AS
BEGIN
    SELECT PropertyName FROM DateProperties;
END
GO

CREATE PROCEDURE spGetUnformatedDatesPropertiesList
AS
BEGIN
    SELECT PropertyName FROM DateProperties WHERE IsFileTime = 1;
END
GO
