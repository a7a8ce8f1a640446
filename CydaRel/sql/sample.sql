-- The sample group "rwstest" that the sample programs and the admin site use. Run inside
-- database rws from this folder (scripts/start-db.sh does so when the databases are new).
-- User rwsuser has password rwsuser (PassHash is the password's GetHashCode under Mono).

INSERT INTO Groups (ID, Name, Info, Active, SessionExpirySec, EnableTriggers, EnableLog, OnlyEncrypt, Anonymous, Publish, ExtError, PublishInfo)
VALUES ('5a0e7c2e-0000-4000-8000-000000000001', 'rwstest', 'Sample group', 1, 3600, 1, 1, 0, 0, 1, 1, '');

CREATE DATABASE rwstest;
USE rwstest;
SOURCE group.sql;

INSERT INTO Users (ID, Name, PassHash, Enabled, Info)
VALUES ('5a0e7c2e-0000-4000-8000-000000000002', 'rwsuser', 1662651851, 1, 'Sample user');

-- MessageTest for the admin tool (005), TriggerTest for TriggerTest (006).
INSERT INTO Messages (ID, Name, Info, Enabled, DelayRemovalSeconds, MaxCountOfUser, Publish)
VALUES ('5a0e7c2e-0000-4000-8000-000000000003', 'MessageTest', 'Sample message', 1, 0, 0, 1),
	('5a0e7c2e-0000-4000-8000-000000000004', 'TriggerTest', 'Message whose status a trigger answers', 1, 0, 0, 1);
CREATE TABLE msg_MessageTest (
	ID char(36) NOT NULL PRIMARY KEY,
	UserName char(50) NOT NULL,
	Received datetime NOT NULL,
	Content longtext NOT NULL,
	DtRead datetime NULL,
	Answer longtext NULL
);
CREATE TABLE msg_TriggerTest LIKE msg_MessageTest;
INSERT INTO msg_MessageTest (ID, UserName, Received, Content, DtRead, Answer)
VALUES ('5a0e7c2e-0000-4000-8000-000000000005', 'rwsuser', NOW(), 'Hello', NULL, NULL);

-- PropertyTest for GetSetProperty (007): readable and writable, default "Hello".
INSERT INTO Properties (ID, Name, Info, Enabled, Access, Anonymous, DefaultForAll, DefaultValue, Publish)
VALUES ('5a0e7c2e-0000-4000-8000-000000000006', 'PropertyTest', 'Sample property', 1, 'RW', 0, 0, 'Hello', 1);
CREATE TABLE prp_PropertyTest (
	ID char(36) NOT NULL PRIMARY KEY,
	UserName char(50) NOT NULL,
	LastRead datetime NULL,
	LastWrite datetime NULL,
	Content longblob NOT NULL
);

-- The messages of MessageTest are logged.
INSERT INTO Logs (ID, ObjectType, ObjectToLog, Expired, OnError)
VALUES ('5a0e7c2e-0000-4000-8000-000000000007', 2, 'MessageTest', 0, 0);

-- Instead of (Type 2) GetMessageStatus on TriggerTest, this VB script answers.
INSERT INTO Triggers (ID, Method, Type, Object, Lang, Code, Enabled, Info)
VALUES ('5a0e7c2e-0000-4000-8000-000000000008', 'GetMessageStatus', 2, 'TriggerTest', 'vb',
'<script-host>
<references>
	<reference name="System" assembly="System.dll" />
</references>
<script><![CDATA[
Imports System

Public Class Main
	Public Shared Sub GetMessageStatus(ByVal GroupName As String, ByVal UserName As String, ByVal MessageName As String, ByVal MessageID As String, ByRef IsRead As Boolean, ByRef Answer As String)
		IsRead = True
		Answer = "Trigger: message " & MessageID & " is read."
	End Sub
End Class
]]></script>
</script-host>', 1, 'Sample trigger');
