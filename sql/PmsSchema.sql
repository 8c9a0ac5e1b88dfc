-- PMS tables, in SQL that both SQL Server and MariaDB accept: the columns that the models of
-- 004 (warehouse), 006 (PLC) and 009 (task book records) read.
CREATE TABLE PMS_Sys_TaskBook (
    TaskID VARCHAR(100),
    StepID INT,
    Carrier INT,
    PmsBehavior INT,
    IsFinished INT,
    StartTime VARCHAR(50),
    EndTime VARCHAR(50)
);

CREATE TABLE PMS_Sys_WareHouse (
    WareHouseCode VARCHAR(100),
    LocationCode VARCHAR(100),
    Area VARCHAR(100),
    Status INT NOT NULL DEFAULT 0,
    RowIndex INT NOT NULL DEFAULT 0,
    ColumnIndex INT NOT NULL DEFAULT 0,
    Attribute1 VARCHAR(255), Attribute2 VARCHAR(255), Attribute3 VARCHAR(255), Attribute4 VARCHAR(255), Attribute5 VARCHAR(255),
    Attribute6 VARCHAR(255), Attribute7 VARCHAR(255), Attribute8 VARCHAR(255), Attribute9 VARCHAR(255), Attribute10 VARCHAR(255)
);

CREATE TABLE PMS_Sys_WareHouseMonitor (
    ID VARCHAR(50),
    MonitorType VARCHAR(50),
    BeforeMonitor VARCHAR(500),
    AfterMonitor VARCHAR(500),
    MonitorCondition VARCHAR(500),
    Attribute1 VARCHAR(255), Attribute2 VARCHAR(255), Attribute3 VARCHAR(255), Attribute4 VARCHAR(255), Attribute5 VARCHAR(255),
    Attribute6 VARCHAR(255), Attribute7 VARCHAR(255), Attribute8 VARCHAR(255), Attribute9 VARCHAR(255), Attribute10 VARCHAR(255)
);

CREATE TABLE PMS_Sys_WareHouseRelation (
    ID INT NOT NULL,
    WareHouseName VARCHAR(100),
    Relation1 VARCHAR(255), Relation2 VARCHAR(255), Relation3 VARCHAR(255), Relation4 VARCHAR(255), Relation5 VARCHAR(255),
    Relation6 VARCHAR(255), Relation7 VARCHAR(255), Relation8 VARCHAR(255), Relation9 VARCHAR(255), Relation10 VARCHAR(255)
);

CREATE TABLE PMS_Sys_ElectronicBase (
    ID INT NOT NULL,
    PLCName VARCHAR(100),
    IpAddress VARCHAR(50),
    Port INT NOT NULL,
    ProtocolType INT NOT NULL,
    Attribute1 VARCHAR(255), Attribute2 VARCHAR(255), Attribute3 VARCHAR(255)
);

CREATE TABLE PMS_Sys_ElectronicAddress (
    ID INT NOT NULL,
    WorkStationName VARCHAR(100),
    PLCName VARCHAR(100),
    Address1 VARCHAR(50), Address2 VARCHAR(50), Address3 VARCHAR(50), Address4 VARCHAR(50), Address5 VARCHAR(50),
    Address6 VARCHAR(50), Address7 VARCHAR(50), Address8 VARCHAR(50), Address9 VARCHAR(50), Address10 VARCHAR(50)
);

CREATE TABLE PMS_Sys_ElectronicBehavior (
    ID INT NOT NULL,
    TaskBookBehavior INT NOT NULL,
    Address VARCHAR(50),
    Direction INT NOT NULL,
    Value INT NOT NULL,
    Attribute1 VARCHAR(255), Attribute2 VARCHAR(255), Attribute3 VARCHAR(255)
);

CREATE TABLE PMS_Sys_ElectronicMonitor (
    ID INT NOT NULL,
    PLCName VARCHAR(100),
    MonitorType INT NOT NULL,
    Address VARCHAR(50),
    Attribute1 VARCHAR(255), Attribute2 VARCHAR(255), Attribute3 VARCHAR(255), Attribute4 VARCHAR(255), Attribute5 VARCHAR(255),
    Attribute6 VARCHAR(255), Attribute7 VARCHAR(255), Attribute8 VARCHAR(255), Attribute9 VARCHAR(255), Attribute10 VARCHAR(255)
);
