-- The tables of one group's database (the database is named as the group). Run after
-- USE <group>. Columns follow RWSDataSet. IDs are GUID strings (Utils.GetNewGuid); flags are
-- int 0/1.
--
-- Each message, command and property also has a table of its own, created when the item is
-- added (msg_<name>, cmd_<name>, prp_<name>, <name> as in the Name column) and dropped when it
-- is removed. Their columns, as RWS.cs and GroupCommand.cs read and write them:
--
-- CREATE TABLE msg_<name> (
-- 	ID char(36) NOT NULL PRIMARY KEY,
-- 	UserName char(50) NOT NULL,
-- 	Received datetime NOT NULL,
-- 	Content longtext NOT NULL,
-- 	DtRead datetime NULL,
-- 	Answer longtext NULL
-- );
-- CREATE TABLE cmd_<name> (
-- 	ID char(36) NOT NULL PRIMARY KEY,
-- 	UserName char(50) NOT NULL,
-- 	Content longtext NULL,
-- 	Written datetime NOT NULL,
-- 	Expired datetime NULL,
-- 	Sent datetime NULL
-- );
-- CREATE TABLE prp_<name> (
-- 	ID char(36) NOT NULL PRIMARY KEY,
-- 	UserName char(50) NOT NULL,
-- 	LastRead datetime NULL,
-- 	LastWrite datetime NULL,
-- 	Content longblob NOT NULL
-- );
--
-- The primary key lets the command builder make the UPDATE and DELETE that the code saves
-- these tables with. DtRead NULL means unread; Sent NULL means not yet handed out; Expired
-- NULL means kept until sent.

CREATE TABLE Users (
	ID char(36) NOT NULL PRIMARY KEY,
	Name char(50) NOT NULL,
	PassHash int NOT NULL,
	Enabled int NOT NULL DEFAULT 0,
	Info char(255) NULL
);

CREATE TABLE Messages (
	ID char(36) NOT NULL PRIMARY KEY,
	Name char(50) NOT NULL,
	Info char(255) NULL,
	Enabled int NOT NULL DEFAULT 0,
	DelayRemovalSeconds int NOT NULL DEFAULT 0,
	MaxCountOfUser int NOT NULL DEFAULT 0,
	Publish int NOT NULL DEFAULT 0
);

CREATE TABLE Commands (
	ID char(36) NOT NULL PRIMARY KEY,
	Name char(50) NOT NULL,
	Info char(255) NULL,
	Enabled int NOT NULL DEFAULT 0,
	DelayRemovalSeconds int NOT NULL DEFAULT 0,
	MaxCountOfUser int NOT NULL DEFAULT 0,
	Publish int NOT NULL DEFAULT 0
);

-- Access holds R and/or W. DefaultValue is what a user without a value of his own reads, and
-- what every user reads when DefaultForAll is 1.
CREATE TABLE Properties (
	ID char(36) NOT NULL PRIMARY KEY,
	Name char(50) NOT NULL,
	Info char(255) NULL,
	Enabled int NOT NULL DEFAULT 0,
	Access char(2) NOT NULL,
	Anonymous int NOT NULL DEFAULT 0,
	DefaultForAll int NOT NULL DEFAULT 0,
	DefaultValue longblob NOT NULL,
	Publish int NOT NULL DEFAULT 0
);

-- A script in Lang run before (Type 0), after (1) or instead of (2) the service call Method on
-- the objects matching Object (* is a wildcard).
CREATE TABLE Triggers (
	ID char(36) NOT NULL PRIMARY KEY,
	Method char(50) NOT NULL,
	Type int NOT NULL,
	Object char(255) NOT NULL,
	Lang char(10) NOT NULL,
	Code longtext NOT NULL,
	Enabled int NOT NULL DEFAULT 0,
	Info char(255) NULL
);

-- What is logged: an object (ObjectToLog) of a type (ObjectType: 1 service call, 2 message,
-- 3 command, 4 property, 5 user); its entries expire after Expired seconds (0: kept), and with
-- OnError 1 only failed calls are written.
CREATE TABLE Logs (
	ID char(36) NOT NULL PRIMARY KEY,
	ObjectType int NOT NULL,
	ObjectToLog char(255) NOT NULL,
	Expired int NOT NULL DEFAULT 0,
	OnError int NOT NULL DEFAULT 0
);

-- The log entries AddToLog writes; Code is the call's result code.
CREATE TABLE Log (
	ID char(36) NOT NULL PRIMARY KEY,
	DateTime datetime NOT NULL,
	UserName char(50) NOT NULL,
	Code int NOT NULL,
	ObjectType int NOT NULL,
	Object char(255) NOT NULL,
	Content longtext NOT NULL
);
