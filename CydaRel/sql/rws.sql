-- Database rws of the CydaRel service: the groups, the open sessions and the error texts.
-- Run inside database rws (scripts/start-db.sh creates it). Columns follow RWSGroupsDataSet.
-- IDs are GUID strings (Utils.GetNewGuid); flags are int 0/1.

-- One row per group; each group has a database of its own, named as the group (sql/group.sql).
CREATE TABLE Groups (
	ID char(36) NOT NULL PRIMARY KEY,
	Name char(50) NOT NULL,
	Info char(255) NULL,
	Active int NOT NULL DEFAULT 0,
	SessionExpirySec int NOT NULL DEFAULT 0,
	EnableTriggers int NOT NULL DEFAULT 0,
	EnableLog int NOT NULL DEFAULT 0,
	OnlyEncrypt int NOT NULL DEFAULT 0,
	Anonymous int NOT NULL DEFAULT 0,
	Publish int NOT NULL DEFAULT 0,
	ExtError int NOT NULL DEFAULT 0,
	PublishInfo text NOT NULL DEFAULT ''
);

-- Sessions handed out by LogIn; ID is the session ID the client sends.
CREATE TABLE Sessions (
	ID char(36) NOT NULL PRIMARY KEY,
	GroupName char(50) NOT NULL,
	UserName char(50) NOT NULL,
	Expiry datetime NOT NULL,
	Password char(255) NOT NULL,
	Encrypt int NOT NULL DEFAULT 0,
	Lang char(10) NOT NULL,
	Anonymous int NOT NULL DEFAULT 0
);

-- Texts of the result codes by language; a code without a row gets its built-in default text.
CREATE TABLE ErrCodes (
	Code int NOT NULL,
	Lang char(10) NOT NULL,
	Content text NOT NULL,
	PRIMARY KEY (Code, Lang)
);
