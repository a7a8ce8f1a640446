/*
 * Sets up two throwaway groups in MariaDB and drives the running service over SOAP against them,
 * checking reply codes, reply fields and the rows the service leaves behind. The class fixture
 * builds database svctest with properties, messages, commands, a log rule and three triggers, plus
 * a second group with triggers, logging and extended errors off. It then deletes the service's
 * cache-dependency files so the service reads the new rows. Each test makes its own Sessions row,
 * so the session calls pass without a login, which the licence check refuses. Dispose drops the
 * database and the group and session rows.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using RWSSECLib;
using Xunit;
using static ServiceClient;

// Group svctest (its own database from CydaRel/sql/group.sql) and group svctest2 for the service tests.
public class ServiceGroup : IDisposable
{
	public const string G = "svctest";

	/// <summary>
	/// {0} is the trigger method's signature and {1} the ByRef argument it rewrites by prefixing
	/// 'trigger '.
	/// </summary>
	const string Trigger = @"<trigger><references><reference name=""System"" assembly=""System.dll""/></references><script><![CDATA[
Public Class Main
	Public Shared Sub {0}
		{1} = ""trigger "" & {1}
	End Sub
End Class
]]></script></trigger>";

	public ServiceGroup()
	{
		// Removes whatever an interrupted earlier run left, so CREATE DATABASE and the inserts do
		// not collide with it.
		Dispose();
		Sql("rws", "CREATE DATABASE " + G);
		// group.sql holds a group database's schema and is sent as one command.
		Sql(G, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "CydaRel", "sql", "group.sql")));
		// svctest has triggers, logging and extended errors on, while svctest2 has all three off.
		// Each group carries its own publish info for GetPublish.
		Sql("rws", "INSERT Groups (ID, Name, Active, SessionExpirySec, EnableTriggers, EnableLog, Publish, ExtError, PublishInfo) VALUES (?, ?, 1, 600, 1, 1, 1, 1, ?), (?, ?, 1, 600, 0, 0, 1, 0, ?)",
			"g-" + G, G, "first info", "g-" + G + "2", G + "2", "second info");
		// Each entry gives a property's name, access and enabled flag: PRO is read-only, PWO
		// write-only and POFF disabled, and PS carries the size trigger. Every property gets the
		// same default bytes and its own prp_ table.
		foreach (var p in new[] { new object[] { "P1", "RW", 1 }, new object[] { "PRO", "R", 1 }, new object[] { "PWO", "W", 1 }, new object[] { "POFF", "RW", 0 }, new object[] { "PS", "RW", 1 } })
		{
			Sql(G, "INSERT Properties (ID, Name, Enabled, Access, DefaultValue) VALUES (?, ?, ?, ?, ?)", "p-" + p[0], p[0], p[2], p[1], new byte[] { 100, 101, 102, 97, 117, 108, 116 });
			Sql(G, "CREATE TABLE prp_" + p[0] + " (ID char(36) NOT NULL PRIMARY KEY, UserName char(50) NOT NULL, LastRead datetime NULL, LastWrite datetime NULL, Content longblob NOT NULL)");
		}
		// Each entry gives a message's name, removal delay and per-user maximum: M1 keeps at most
		// 2 per user, M2 has a delay of 60, and MT carries the status trigger.
		foreach (var m in new[] { new object[] { "M1", 0, 2 }, new object[] { "M2", 60, 0 }, new object[] { "MT", 0, 0 } })
		{
			Sql(G, "INSERT Messages (ID, Name, Enabled, DelayRemovalSeconds, MaxCountOfUser) VALUES (?, ?, 1, ?, ?)", "m-" + m[0], m[0], m[1], m[2]);
			Sql(G, "CREATE TABLE msg_" + m[0] + " (ID char(36) NOT NULL PRIMARY KEY, UserName char(50) NOT NULL, Received datetime NOT NULL, Content longtext NOT NULL, DtRead datetime NULL, Answer longtext NULL)");
		}
		foreach (string c in new[] { "C1", "CT" })
		{
			Sql(G, "INSERT Commands (ID, Name, Enabled) VALUES (?, ?, 1)", "c-" + c, c);
			Sql(G, "CREATE TABLE cmd_" + c + " (ID char(36) NOT NULL PRIMARY KEY, UserName char(50) NOT NULL, Content longtext NULL, Written datetime NOT NULL, Expired datetime NULL, Sent datetime NULL)");
		}
		// Only SendMessage of object type 1 is logged, with an Expired setting of 60.
		Sql(G, "INSERT Logs (ID, ObjectType, ObjectToLog, Expired) VALUES ('l-1', 1, 'SendMessage', 60)");
		// The type 1 triggers on MT and CT rewrite the answer or content after the call. The type
		// 2 trigger on PS has its body replaced by Size = 99 and answers the size in the call's
		// place.
		Sql(G, "INSERT Triggers (ID, Method, Type, Object, Lang, Code, Enabled) VALUES ('t-1', 'GetMessageStatus', 1, 'MT', 'vb', ?, 1), ('t-2', 'GetCommand', 1, 'CT', 'vb', ?, 1), ('t-3', 'GetPropertySize', 2, 'PS', 'vb', ?, 1)",
			Trigger.Replace("{0}", "GetMessageStatus(ByRef GroupName As String, ByRef UserName As String, ByRef MessageName As String, ByRef MessageID As String, ByRef IsRead As Boolean, ByRef Answer As String)").Replace("{1}", "Answer"),
			Trigger.Replace("{0}", "GetCommand(ByRef GroupName As String, ByRef UserName As String, ByRef CommandName As String, ByRef CommandID As String, ByRef Content As String)").Replace("{1}", "Content"),
			Trigger.Replace("{0}", "GetPropertySize(ByRef GroupName As String, ByRef UserName As String, ByRef PropertyName As String, ByRef Size As Long)").Replace("{1} = \"trigger \" & {1}", "Size = 99"));
		// Deleting these dependency files makes the service drop its cached groups, messages,
		// commands, properties, triggers and logs, so it sees the rows above.
		foreach (string cached in new[] { "groups", G + "_messages", G + "_Commands", G + "_properties", G + "_triggers", G + "_logs" })
			ForgetCached(cached);
	}

	public void Dispose()
	{
		Sql("rws", "DROP DATABASE IF EXISTS " + G);
		Sql("rws", "DELETE FROM Groups WHERE Name IN (?, ?)", G, G + "2");
		// The tests make sessions only for svctest, so only those are deleted.
		Sql("rws", "DELETE FROM Sessions WHERE GroupName = ?", G);
	}
}

// The service's jobs through the running service (SOAP), behind the licence check: the session calls use a Sessions row.
// Tests that rewrite the service's Web.config (which restarts it) belong in the same collection.
[Collection("CydaRel service")]
public class ServiceTests : IClassFixture<ServiceGroup>
{
	const string G = ServiceGroup.G;

	/// <summary>
	/// from and to choose a slice of the value; the default to of -1 asks for the whole value, as
	/// the GetProperty test shows.
	/// </summary>
	static string GetProp(string sid, string name, int from = 0, int to = -1) =>
		Call("GetProperty", "SessionID", sid, "Parameters", Package("<getprop><name>" + name + "</name><from>" + from + "</from><to>" + to + "</to></getprop>"));

	/// <summary>
	/// The value travels as Base64 of its UTF-8 bytes in content, and replies carry content the
	/// same way.
	/// </summary>
	static string SetProp(string sid, string name, string value) =>
		Call("SetProperty", "SessionID", sid, "Parameters", Package("<setprop><name>" + name + "</name><content>" + B64(value) + "</content></setprop>"));

	static string Send(string sid, string name, string text) =>
		Call("SendMessage", "SessionID", sid, "Parameters", Package("<sendmsg><name>" + name + "</name><content>" + B64(text) + "</content></sendmsg>"));

	static string Status(string sid, string name, string mid) =>
		Call("GetMessageStatus", "SessionID", sid, "Parameters", Package("<getmsgstatus><name>" + name + "</name><mid>" + mid + "</mid></getmsgstatus>"));

	static string GetCmd(string sid, string name) =>
		Call("GetCommand", "SessionID", sid, "Parameters", Package("<getcmd><name>" + name + "</name></getcmd>"));

	[Fact]
	public void HelloWorldAnswersTheLicenceStatusOnlyTo127001()
	{
		Assert.Equal("Trial period expired.", Call("HelloWorld"));
		using (var tcp = new TcpClient(new IPEndPoint(IPAddress.Parse("127.0.0.2"), 0)))
		{
			tcp.Connect("127.0.0.1", 8080);
			// A bare HTTP/1.0 GET, so the server closes the connection and ReadToEnd returns.
			byte[] get = Encoding.ASCII.GetBytes("GET /CydaRel.asmx/HelloWorld HTTP/1.0\r\nHost: 127.0.0.1\r\n\r\n");
			tcp.GetStream().Write(get, 0, get.Length);
			Assert.Contains(">Hello World</string>", new StreamReader(tcp.GetStream()).ReadToEnd());
		}
	}

	[Fact]
	public void GetKeyAnswersThePublicKeyAndAPackageWithoutItsRowCode3()
	{
		string reply = Call("GetKey", "Parameters", Package("<getkey e:lang=\"en\"/>"));
		Assert.Equal(0, Code(reply));
		Assert.StartsWith("<RSAKeyValue><Modulus>", Field(reply, "content"));
		// A package without its request row gets code 3.
		Assert.Equal(3, Code(Call("GetKey", "Parameters", Package(""))));
	}

	[Fact]
	public void GetPublishAnswersEachGroupsOwnInfo()
	{
		string first = Call("GetPublish", "Parameters", Package("<publish e:lang=\"en\"><gname>" + G + "</gname></publish>"));
		Assert.Equal(0, Code(first));
		Assert.Equal("first info", Field(first, "content"));
		// Each group answers its own info; an unknown group gets 100 and an empty package gets 3.
		Assert.Equal("second info", Field(Call("GetPublish", "Parameters", Package("<publish e:lang=\"en\"><gname>" + G + "2</gname></publish>")), "content"));
		Assert.Equal(100, Code(Call("GetPublish", "Parameters", Package("<publish e:lang=\"en\"><gname>nosuchgroup</gname></publish>"))));
		Assert.Equal(3, Code(Call("GetPublish", "Parameters", Package(""))));
	}

	[Fact]
	public void LogInDecryptsThePackageAndIsRefusedByTheLicenceCheck()
	{
		var crypt = new RWSCryptClass();
		string key = Field(Call("GetKey", "Parameters", Package("<getkey e:lang=\"en\"/>")), "content");
		string login;
		// The login package is encrypted with the public key from GetKey and sent as
		// EncParameters.
		crypt.RSAEncryptString(key, Package("<login e:enc=\"false\" e:lang=\"en\" e:anonymous=\"false\"><gname>" + G + "</gname><name>bob</name><pass>x</pass><spass>pw</spass><newpass></newpass></login>"), out login);
		string reply = Call("LogIn", "EncParameters", login);
		// Decryption works, since the empty package below gets 3 instead. The licence check then
		// refuses with 70 and an empty session ID.
		Assert.Equal(70, Code(reply));
		Assert.Equal("", Field(reply, "sid"));
		crypt.RSAEncryptString(key, Package(""), out login);
		Assert.Equal(3, Code(Call("LogIn", "EncParameters", login)));
	}

	[Fact]
	public void GetPropertyAnswersTheDefaultWholeOrInPartAndUnknownPropertyItsCode()
	{
		string sid = Session(G, "propreader");
		string reply = GetProp(sid, "P1");
		Assert.Equal(0, Code(reply));
		Assert.Equal("default", UnB64(Field(reply, "content")));
		// from 2 to 4 takes characters 2, 3 and 4 of 'default', so both ends are zero-based and
		// inclusive.
		Assert.Equal("fau", UnB64(Field(GetProp(sid, "P1", 2, 4), "content")));
		// An unknown property gets 600.
		Assert.Equal(600, Code(GetProp(sid, "NOPE")));
	}

	[Fact]
	public void SetPropertyStoresTheUsersValueAndRespectsAccessAndEnabled()
	{
		string sid = Session(G, "propwriter");
		Assert.Equal(0, Code(SetProp(sid, "P1", "first")));
		Assert.Equal(0, Code(SetProp(sid, "P1", "second value")));
		// The second write replaces the user's row instead of adding another.
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM prp_P1 WHERE UserName = ?", "propwriter"));
		Assert.Equal("second value", UnB64(Field(GetProp(sid, "P1"), "content")));
		// content that is not Base64 is refused with the decode error and the value stays
		Assert.Equal(102, Code(Call("SetProperty", "SessionID", sid, "Parameters", Package("<setprop><name>P1</name><content>not*base64</content></setprop>"))));
		Assert.Equal("second value", UnB64(Field(GetProp(sid, "P1"), "content")));
		// Writing a read-only property and reading a write-only one both get 602; a disabled
		// property gets 600, like an unknown one.
		Assert.Equal(602, Code(SetProp(sid, "PRO", "x")));
		Assert.Equal(602, Code(GetProp(sid, "PWO")));
		Assert.Equal(600, Code(SetProp(sid, "POFF", "x")));
	}

	[Fact]
	public void GetPropertySizeAnswersTheStoredLengthOrTheInsteadOfTriggers()
	{
		string sid = Session(G, "propsize");
		SetProp(sid, "P1", "twelve bytes");
		string reply = Call("GetPropertySize", "SessionID", sid, "Parameters", Package("<getpropsize><name>P1</name></getpropsize>"));
		Assert.Equal(0, Code(reply));
		// 'twelve bytes' is 12 bytes in UTF-8, and the size is answered as text.
		Assert.Equal("12", Field(reply, "size"));
		// an instead-of trigger on the property answers in the call's place
		Assert.Equal("99", Field(Call("GetPropertySize", "SessionID", sid, "Parameters", Package("<getpropsize><name>PS</name></getpropsize>")), "size"));
	}

	[Fact]
	public void SendMessageStoresItKeepingMaxCountOfUserAndRemovingDelayedOnes()
	{
		string sid = Session(G, "sender");
		string reply = Send(sid, "M1", "hello");
		Assert.Equal(0, Code(reply));
		// The reply's id is the new row's ID, and the content is stored decoded.
		Assert.Equal("hello", Sql(G, "SELECT Content FROM msg_M1 WHERE ID = ?", Field(reply, "id")));
		Send(sid, "M1", "two");
		Send(sid, "M1", "three");
		// M1 allows 2 messages per user, so three sends leave two rows.
		Assert.Equal(2, Count(G, "SELECT Count(*) FROM msg_M1 WHERE UserName = 'sender'"));
		Sql(G, "INSERT msg_M2 (ID, UserName, Received, Content) VALUES ('old', 'sender', ?, 'old')", DateTime.Now.AddMinutes(-5));
		Send(sid, "M2", "new");
		// A message five minutes old is past M2's delay of 60, so sending to M2 removed it.
		Assert.Equal(0, Count(G, "SELECT Count(*) FROM msg_M2 WHERE ID = 'old'"));
	}

	[Fact]
	public void GetMessageStatusAnswersWhetherReadAndTheAnswer()
	{
		string sid = Session(G, "asker");
		string mid = Field(Send(sid, "M2", "question"), "id");
		// isread is 0 until DtRead is set, and the answer comes back Base64-encoded.
		Assert.Equal("0", Field(Status(sid, "M2", mid), "isread"));
		Sql(G, "UPDATE msg_M2 SET DtRead = ?, Answer = 'yes' WHERE ID = ?", DateTime.Now, mid);
		string reply = Status(sid, "M2", mid);
		Assert.Equal("1", Field(reply, "isread"));
		Assert.Equal("yes", UnB64(Field(reply, "answer")));
	}

	[Fact]
	public void GetCommandHandsTheOldestUnsentCommandDroppingExpiredOnes()
	{
		string sid = Session(G, "commanded");
		DateTime now = DateTime.Now;
		// The row 'expired' has an Expired time already past; of the other two, 'first' was
		// written a minute before 'second'.
		Sql(G, "INSERT cmd_C1 (ID, UserName, Content, Written, Expired) VALUES ('expired', 'commanded', 'x', ?, ?), ('first', 'commanded', 'one', ?, NULL), ('second', 'commanded', 'two', ?, NULL)",
			now.AddMinutes(-3), now.AddMinutes(-1), now.AddMinutes(-2), now.AddMinutes(-1));
		string reply = GetCmd(sid, "C1");
		// The first call hands out 'first' and marks it Sent, and deletes 'expired'; the next call
		// hands out 'second'.
		Assert.Equal("first", Field(reply, "id"));
		Assert.Equal("one", UnB64(Field(reply, "content")));
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM cmd_C1 WHERE ID = 'first' AND Sent IS NOT NULL"));
		Assert.Equal(0, Count(G, "SELECT Count(*) FROM cmd_C1 WHERE ID = 'expired'"));
		Assert.Equal("second", Field(GetCmd(sid, "C1"), "id"));
	}

	[Fact]
	public void LogOutEndsTheSession()
	{
		string sid = Session(G, "leaver");
		// The session works before LogOut, and after it the Sessions row is gone and the same call
		// gets 300.
		Assert.Equal(0, Code(GetProp(sid, "P1")));
		Assert.Equal(0, Code(Call("LogOut", "SessionID", sid, "Parameters", Package("<logout/>"))));
		Assert.Equal(0, Count("rws", "SELECT Count(*) FROM Sessions WHERE ID = ?", sid));
		Assert.Equal(300, Code(GetProp(sid, "P1")));
	}

	[Fact]
	public void LoggedCallsWriteLogRowsAndOldRowsExpire()
	{
		string sid = Session(G, "logged");
		// This row is older than the Logs rule's 60, so a logged call clears it.
		Sql(G, "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) VALUES ('old-log', ?, 'logged', 0, 1, 'SendMessage', '')", DateTime.Now.AddMinutes(-5));
		Send(sid, "M2", "logged");
		GetProp(sid, "P1");
		Assert.Equal(0, Count(G, "SELECT Count(*) FROM Log WHERE ID = 'old-log'"));
		// SendMessage is logged because the Logs row names it; GetProperty has no rule and leaves
		// no row.
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM Log WHERE UserName = 'logged' AND ObjectType = 1 AND Object = 'SendMessage'"));
		Assert.Equal(0, Count(G, "SELECT Count(*) FROM Log WHERE UserName = 'logged' AND Object = 'GetProperty'"));
	}

	[Fact]
	public void TriggersAfterTheCallChangeItsAnswer()
	{
		string sid = Session(G, "triggered");
		string mid = Field(Send(sid, "MT", "q"), "id");
		Sql(G, "UPDATE msg_MT SET DtRead = ?, Answer = 'answer' WHERE ID = ?", DateTime.Now, mid);
		// The after trigger prefixes the stored answer with 'trigger ', and the command's content
		// gets the same prefix.
		Assert.Equal("trigger answer", UnB64(Field(Status(sid, "MT", mid), "answer")));
		Sql(G, "INSERT cmd_CT (ID, UserName, Content, Written) VALUES ('c', 'triggered', 'content', ?)", DateTime.Now);
		Assert.Equal("trigger content", UnB64(Field(GetCmd(sid, "CT"), "content")));
	}

	[Fact]
	public void EncryptedSessionDecryptsTheRequestAndEncryptsTheReply()
	{
		var crypt = new RWSCryptClass();
		// Encrypt 1 with password pw makes the service decrypt the request and encrypt its reply
		// with that password.
		string sid = Session(G, "secret", "pw", 1), request, reply;
		crypt.EncryptString(Package("<getprop><name>P1</name><from>0</from><to>-1</to></getprop>"), "pw", out request);
		crypt.DecryptString(Call("GetProperty", "SessionID", sid, "Parameters", request), "pw", out reply);
		Assert.Equal(0, Code(reply));
		Assert.Equal("default", UnB64(Field(reply, "content")));
		// A plain package on an encrypted session gets 300, and that reply is itself encrypted.
		crypt.DecryptString(Call("GetProperty", "SessionID", sid, "Parameters", Package("<getprop><name>P1</name></getprop>")), "pw", out reply);
		Assert.Equal(300, Code(reply));
	}

	[Fact]
	public void WrongSessionAndUnreadablePackagesGetTheirCodes()
	{
		// A session ID that was never created and an expired one both get 300.
		Assert.Equal(300, Code(GetProp(Guid.NewGuid().ToString(), "P1")));
		string expired = Session(G, "expired");
		Sql("rws", "UPDATE Sessions SET Expiry = ? WHERE ID = ?", DateTime.Now.AddMinutes(-1), expired);
		Assert.Equal(300, Code(GetProp(expired, "P1")));
		string sid = Session(G, "careless");
		// Unreadable or empty packages get each call's own code: 3 for the property calls, 401 for
		// the message calls and 501 for GetCommand.
		Assert.Equal(3, Code(Call("GetProperty", "SessionID", sid, "Parameters", "not xml")));
		Assert.Equal(3, Code(Call("SetProperty", "SessionID", sid, "Parameters", Package(""))));
		Assert.Equal(3, Code(Call("GetPropertySize", "SessionID", sid, "Parameters", "not xml")));
		Assert.Equal(401, Code(Call("SendMessage", "SessionID", sid, "Parameters", "not xml")));
		Assert.Equal(401, Code(Call("GetMessageStatus", "SessionID", sid, "Parameters", Package(""))));
		Assert.Equal(501, Code(Call("GetCommand", "SessionID", sid, "Parameters", "not xml")));
	}
}
