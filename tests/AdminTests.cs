using System;
using System.Linq;
using QualaNix;
using Xunit;
using static ServiceClient;

// Group admtest, made through the admin library (QualaNix) as the admin site makes groups.
public class AdminGroup : IDisposable
{
	public const string G = "admtest";
	public readonly Admin Admin = new Admin();

	public AdminGroup()
	{
		Dispose();
		new Groups(Admin).Add(G, "admin tests", true, 600, true, true, false, false, true, true);
	}

	public Group Group => new Groups(Admin)[G];

	// A session row as a successful LogIn writes it; answers its ID.
	public static string Session(string user)
	{
		string id = Guid.NewGuid().ToString();
		Sql("rws", "INSERT Sessions (ID, GroupName, UserName, Expiry, Password, Encrypt, Lang, Anonymous) VALUES (?, ?, ?, ?, '', 0, 'en', 0)",
			id, G, user, DateTime.Now.AddHours(1));
		return id;
	}

	public void Dispose()
	{
		foreach (string g in new[] { G, "admnew", "admghost" })
		{
			Sql("rws", "DROP DATABASE IF EXISTS " + g);
			Sql("rws", "DELETE FROM Groups WHERE Name = ?", g);
		}
		Sql("rws", "DELETE FROM Sessions WHERE GroupName = ?", G);
	}
}

// The admin library's jobs (issues "Admin library core" and "Admin library: commands, properties, triggers
// and envelopes"); what the service sees is checked through the running service.
public class AdminTests : IClassFixture<AdminGroup>
{
	const string G = AdminGroup.G;
	readonly AdminGroup fx;

	public AdminTests(AdminGroup fixture) { fx = fixture; }

	static long Tables(string database, string name) =>
		Count("rws", "SELECT Count(*) FROM information_schema.tables WHERE table_schema = ? AND table_name = ?", database, name.ToLower());

	[Fact]
	public void GroupsAddMakesTheGroupDatabaseAndRemoveDropsIt()
	{
		var groups = new Groups(fx.Admin);
		Group g = groups.Add("admnew", "new one", true, 60, false, false, false, false, true, false);
		Assert.Equal(1, Count("rws", "SELECT Count(*) FROM Groups WHERE Name = 'admnew'"));
		Assert.Equal(7, Count("rws", "SELECT Count(*) FROM information_schema.tables WHERE table_schema = 'admnew'"));
		Assert.Contains("name=\"admnew\"", g.PublishInfo);
		Assert.Same(g, groups["ADMNEW"]);
		Assert.Equal("new one", new Groups(fx.Admin)["admnew"].Info);

		groups.Remove("admnew");
		Assert.Null(groups["admnew"]);
		Assert.Equal(0, Count("rws", "SELECT Count(*) FROM Groups WHERE Name = 'admnew'"));
		Assert.Equal(0, Count("rws", "SELECT Count(*) FROM information_schema.schemata WHERE schema_name = 'admnew'"));
	}

	[Fact]
	public void ChangesOfOneGroupFromTwoAdminObjectsAreBothSavedTheLastWins()
	{
		Group first = fx.Group, second = fx.Group;
		first.Info = "from the first";
		first.Update();
		second.Info = "from the second";
		second.Update();
		Assert.Equal("from the second", new Groups(fx.Admin)[G].Info);
	}

	[Fact]
	public void ItemsAddMakeTheirTablesAndLogSettingsAndRemoveDropsThem()
	{
		Group g = fx.Group;
		g.GroupMessages.Add("MsgTab", "info", true, 0, 0, false, true);
		g.GroupCommands.Add("CmdTab", "info", true, 0, 0, false, false);
		g.GroupProperties.Add("PrpTab", true, true, true, false, "x", "info", false, false, false);
		Assert.Equal(1, Tables(G, "msg_MsgTab"));
		Assert.Equal(1, Tables(G, "cmd_CmdTab"));
		Assert.Equal(1, Tables(G, "prp_PrpTab"));
		Assert.True(g.GroupMessages["MsgTab"].IsLog);
		Assert.True(g.IsLog(2, "MsgTab"));
		Assert.False(g.GroupCommands["CmdTab"].IsLog);

		g.GroupMessages.Remove("MsgTab");
		g.GroupCommands.Remove("CmdTab");
		g.GroupProperties.Remove("PrpTab");
		Assert.Equal(0, Tables(G, "msg_MsgTab") + Tables(G, "cmd_CmdTab") + Tables(G, "prp_PrpTab"));
		Assert.Null(g.GroupMessages["MsgTab"]);
		Assert.False(g.IsLog(2, "MsgTab"));
	}

	[Fact]
	public void UsersPatternsSelectByNameAndAddStoresThePasswordHash()
	{
		Group g = fx.Group;
		Users users = g.GetUsers();
		foreach (string name in new[] { "alice", "albert", "bob", "7up" })
			users.Add(name, "pw-" + name, true, name == "bob", "");
		Assert.Equal((int)"pw-alice".GetHashCode(), Convert.ToInt32(Sql(G, "SELECT PassHash FROM Users WHERE Name = 'alice'")));
		Assert.Equal(4, g.GetUsers("*").Count);
		Assert.Equal(new[] { "albert", "alice" }, g.GetUsers("a*").Cast<User>().Select(u => u.Name).ToArray());
		Assert.Equal("7up", g.GetUsers("[0-9]*").Cast<User>().Single().Name);
		Assert.Equal(1, g.GetUsers("B?B").Count);
		Assert.True(g.GetUser("bob").IsLog);

		User alice = g.GetUser("alice");
		alice.Info = "changed";
		alice.IsEnabled = false;
		alice.Update();
		Assert.Equal("changed", g.GetUser("alice").Info);
		Assert.False(g.GetUser("alice").IsEnabled);

		foreach (string name in new[] { "alice", "albert", "bob", "7up" })
			users.Remove(name);
		Assert.Equal(0, g.GetUsers().Count);
	}

	[Fact]
	public void UnreadFilterKeepsUnreadMessagesAndUpdateSavesReadMarkAndAnswer()
	{
		Group g = fx.Group;
		g.GroupMessages.Add("MsgRead", "", true, 0, 0, false, false);
		DateTime now = DateTime.Now;
		Sql(G, "INSERT msg_MsgRead (ID, UserName, Received, Content, DtRead, Answer) VALUES ('r1', 'ann', ?, 'one', ?, 'ok'), ('u1', 'ann', ?, 'two', NULL, NULL), ('u2', 'ben', ?, 'three', NULL, NULL)",
			now.AddMinutes(-3), now, now.AddMinutes(-2), now.AddMinutes(-1));
		GroupMessage gm = g.GroupMessages["MsgRead"];
		Assert.Equal(3, gm.GetMessages().Count);
		Messages unread = gm.GetMessagesUnRead();
		Assert.Equal(new[] { "u1", "u2" }, unread.Cast<Message>().Select(m => m.ID).OrderBy(s => s).ToArray());
		Assert.Equal("u2", gm.GetMessagesOfUser("ben").Cast<Message>().Single().ID);
		Assert.Equal("u1", gm.GetMessages("", now.AddMinutes(-2.5), now.AddMinutes(-1.5), "", "").Cast<Message>().Single().ID);
		Assert.Equal("u2", gm.GetMessages("", now, now, "hre", "").Cast<Message>().Single().ID);

		unread["u1"].IsRead = true;
		unread["u1"].Answer = "seen";
		unread.Update();
		Assert.Equal("u2", gm.GetMessagesUnRead().Cast<Message>().Single().ID);
		Assert.Equal("seen", Sql(G, "SELECT Answer FROM msg_MsgRead WHERE ID = 'u1'"));

		gm.GetMessagesOfUser("ann").RemoveAll();
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM msg_MsgRead"));
		g.GroupMessages.Remove("MsgRead");
	}

	[Fact]
	public void LogSettingsKeepTheirExpiryAndLogsFilterAndClean()
	{
		Group g = fx.Group;
		string id = g.GroupLogs.Add(3, "CmdLog", 60, true);
		Assert.NotEqual("", id);
		GroupLog log = g.GetGroupLogs(3)[id];
		Assert.Equal(60, log.ExpiredSeconds);
		Assert.True(log.OnError);
		Assert.Empty(g.GetGroupLogs(4).Cast<GroupLog>());
		log.ExpiredSeconds = 120;
		log.Update();
		Assert.Equal(120, Convert.ToInt32(Sql(G, "SELECT Expired FROM Logs WHERE ID = ?", id)));

		DateTime now = DateTime.Now;
		Sql(G, "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) VALUES ('e1', ?, 'ann', 0, 3, 'CmdLog', 'first'), ('e2', ?, 'ben', 5, 3, 'CmdLog', 'second'), ('e3', ?, 'ann', 0, 1, 'LogIn', '')",
			now.AddMinutes(-2), now.AddMinutes(-1), now);
		Assert.Equal(new[] { "e1", "e2" }, log.GetLogs().Cast<Log>().Select(l => l.ID).ToArray());
		Assert.Equal("e2", g.GetLogs("", now.AddMinutes(-5), now, 5, -1, "", "", "").Cast<Log>().Single().ID);
		Assert.Equal("e1", g.GetLogs("ann", now, now, -1, 3, "", "irs", "").Cast<Log>().Single().ID);
		log.GetLogs().RemoveAll();
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM Log"));

		g.GroupLogs.Remove(id);
		Assert.Null(g.GroupLogs[id]);
	}

	[Fact]
	public void LastErrorIsTheCollectionsOwnNotAnOldOne()
	{
		var admin = new Admin { UseException = false };
		Sql("rws", "INSERT Groups (ID, Name, PublishInfo) VALUES ('g-admghost', 'admghost', '')");
		var groups = new Groups(admin);
		Assert.Null(groups["admghost"].GetUsers());
		Assert.Equal(5, admin.LastErrorCode);
		Assert.NotNull(groups[G].GetUsers());
		Assert.False(groups[G].GetUsers().GetLastError().IsError);
	}

	[Fact]
	public void CommandAddedThroughTheLibraryIsHandedOutByGetCommand()
	{
		Group g = fx.Group;
		GroupCommand gc = g.GroupCommands.Add("CmdSvc", "", false, 0, 0, false, false);
		gc.Enabled = true;
		gc.Update();
		string id = gc.Add("cmduser", "do it");
		string reply = Call("GetCommand", "SessionID", AdminGroup.Session("cmduser"), "Parameters", Package("<getcmd><name>CmdSvc</name></getcmd>"));
		Assert.Equal(id, Field(reply, "id"));
		Assert.Equal("do it", UnB64(Field(reply, "content")));
		DateTime now = DateTime.Now;
		Command sent = gc.GetCommands("cmduser", "", now, now, false, true, "").Cast<Command>().Single();
		Assert.False(sent.IsSentNull());
		g.GroupCommands.Remove("CmdSvc");
	}

	[Fact]
	public void CommandsFilterByWrittenDates()
	{
		Group g = fx.Group;
		GroupCommand gc = g.GroupCommands.Add("CmdDates", "", true, 0, 0, false, false);
		DateTime now = DateTime.Now;
		Sql(G, "INSERT cmd_CmdDates (ID, UserName, Content, Written, Expired, Sent) VALUES ('old', 'u', 'a', ?, ?, NULL), ('new', 'u', 'b', ?, NULL, NULL)",
			now.AddDays(-2), now.AddDays(-1), now);
		Assert.Equal("old", gc.GetCommands("", "", now.AddDays(-3), now.AddDays(-1), false, false, "").Cast<Command>().Single().ID);
		Assert.Equal("old", gc.GetCommands("", "", now, now, true, false, "").Cast<Command>().Single().ID);
		Assert.Equal(2, gc.GetCommands().Count);
		g.GroupCommands.Remove("CmdDates");
	}

	[Fact]
	public void PropertyDefaultSetThroughTheLibraryIsAnsweredByGetProperty()
	{
		Group g = fx.Group;
		g.GroupProperties.Add("PrpSvc", true, true, false, false, "first default", "", false, false, false);
		string sid = AdminGroup.Session("prpuser");
		string Get() => UnB64(Field(Call("GetProperty", "SessionID", sid, "Parameters", Package("<getprop><name>PrpSvc</name><from>0</from><to>-1</to></getprop>")), "content"));
		Assert.Equal("first default", Get());

		GroupProperty p = g.GroupProperties["PrpSvc"];
		Assert.True(p.IsRead);
		Assert.False(p.IsWrite);
		p.DefaultValue = "second default";
		p.IsDefaultForAll = true;
		p.Update();
		Assert.Equal("second default", Get());
		p.IsWrite = true;
		p.Update();
		Assert.Equal("RW", Sql(G, "SELECT Access FROM Properties WHERE Name = 'PrpSvc'"));

		Properties values = g.GroupProperties["PrpSvc"].GetProperties();
		Assert.Equal("prpuser", values["prpuser"].UserName);
		values.Remove("prpuser");
		Assert.Equal(0, g.GroupProperties["PrpSvc"].GetProperties().Count);
		g.GroupProperties.Remove("PrpSvc");
	}

	[Fact]
	public void TriggerSavedThroughTheLibraryRunsOnItsCall()
	{
		Group g = fx.Group;
		GroupTriggers triggers = g.GroupTriggers;
		string script = triggers.MakeScript("GetMessageStatus", "vb").Replace("\tEnd Sub", "\t\tIsRead = True\r\n\t\tAnswer = \"first \" & MessageID\r\n\tEnd Sub");
		Assert.Equal("Ok", triggers.Test("GetMessageStatus", "vb", script));
		string id = triggers.Add("GetMessageStatus", 2, "MsgTrg*", "vb", script, true, "");
		g.GroupMessages.Add("MsgTrg1", "", true, 0, 0, false, false);
		string sid = AdminGroup.Session("trguser");
		string Status() => Call("GetMessageStatus", "SessionID", sid, "Parameters", Package("<getmsgstatus><name>MsgTrg1</name><mid>m7</mid></getmsgstatus>"));
		Assert.Equal("1", Field(Status(), "isread"));
		Assert.Equal("first m7", UnB64(Field(Status(), "answer")));

		GroupTrigger t = g.GetGroupTriggers("GetMessageStatus")[id];
		t.Code = script.Replace("first", "second");
		t.Update();
		Assert.Equal("second m7", UnB64(Field(Status(), "answer")));
		g.GroupTriggers.Remove(id);
		g.GroupMessages.Remove("MsgTrg1");
	}

	[Fact]
	public void MadeScriptsCompileForEveryMethodAndBadCodeIsReported()
	{
		GroupTriggers triggers = fx.Group.GroupTriggers;
		foreach (string method in LogType.GetServicesCollection())
			Assert.Equal("Ok", triggers.Test(method, "vb", triggers.MakeScript(method, "vb")));
		Assert.NotEqual("OK", triggers.Test("GetCommand", "vb", triggers.MakeScript("GetCommand", "vb").Replace("End Sub", "Dim x As = 1\r\nEnd Sub")).ToUpper());
	}

	[Fact]
	public void EnvelopeIsWrittenAndReadBack()
	{
		var env = new Envelope();
		env.AddString("s", "hello <world>");
		env.AddFloat("f", 1.5f);
		env.AddInt("i", -7);
		env.AddDateTime("d", new DateTime(2000, 1, 2, 3, 4, 5));
		env.AddByteArray("b", new byte[] { 0, 1, 255 });
		var obj = new EnvelopeObj("g", null, EnvelopeType.UNKNOWN);
		obj.AsFloat = 2.25;
		((System.Collections.IList)env).Add(obj);

		var back = new Envelope(env.ToString());
		Assert.Equal(6, back.Count);
		Assert.Equal("hello <world>", back.GetString("s"));
		Assert.Equal(1.5f, back.GetFloat("f"));
		Assert.Equal(-7, back.GetInt("i"));
		Assert.Equal(new DateTime(2000, 1, 2, 3, 4, 5), back.GetDateTime("d"));
		Assert.Equal(new byte[] { 0, 1, 255 }, back.GetByteArray("b"));
		Assert.Equal(2.25f, back.GetFloat("g"));
		Assert.Equal(env.ToString(), back.ToString());
	}
}
