/*
 * Integration tests for the admin library. The AdminGroup fixture creates group admtest once, and
 * most tests then add and remove messages, commands, properties, users, log settings and triggers
 * through library objects. Each result is checked by SQL through ServiceClient (against "rws" or
 * the group's own database) or by calling the running service with a session row. The fixture's
 * Dispose runs both before creation and at the end, so leftovers from an interrupted run do not
 * break the next one. Tests remove what they add, because every test in the class shares the one
 * group.
 */
using System;
using System.Linq;
using QualaNix;
using Xunit;
using static ServiceClient;

// Group admtest, made through the admin library (QualaNix) as the admin site makes groups.
public class AdminGroup : IDisposable
{
	public const string G = "admtest";
	/// <summary>
	/// One Admin shared by the fixture and the tests; the test that reads LastErrorCode makes its
	/// own Admin with UseException off.
	/// </summary>
	public readonly Admin Admin = new Admin();

	public AdminGroup()
	{
		// Clears databases and rows left by an aborted earlier run, so Add does not meet an
		// existing admtest.
		Dispose();
		// Groups.Add writes the Groups row and creates the group database, as the first test
		// checks for admnew.
		new Groups(Admin).Add(G, "admin tests", true, 600, true, true, false, false, true, true);
	}

	/// <summary>
	/// Each access builds a fresh Groups collection and looks the group up by name, so tests read
	/// the library's current state rather than a kept Group.
	/// </summary>
	public Group Group => new Groups(Admin)[G];

	public void Dispose()
	{
		// Also covers the names single tests create (admnew, admghost, adminfo), so a test failing
		// before its own Remove leaves nothing for the next run.
		foreach (string g in new[] { G, "admnew", "admghost", "adminfo" })
		{
			// The schema name is concatenated because an identifier cannot be a query parameter;
			// it comes only from this fixed array.
			Sql("rws", "DROP DATABASE IF EXISTS " + g);
			Sql("rws", "DELETE FROM Groups WHERE Name = ?", g);
		}
		// Removes the Sessions rows made by Session(G, ...) in the tests.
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

	/// <summary>
	/// The name is lowercased, so Tables(G, "msg_MsgTab") looks for msg_msgtab; the check then
	/// holds when the server stores table names in lower case.
	/// </summary>
	static long Tables(string database, string name) =>
		Count("rws", "SELECT Count(*) FROM information_schema.tables WHERE table_schema = ? AND table_name = ?", database, name.ToLower());

	[Fact]
	public void GroupsAddMakesTheGroupDatabaseAndRemoveDropsIt()
	{
		var groups = new Groups(fx.Admin);
		groups.Add("admnew", "new one", true, 60, false, false, false, false, true, false);
		Assert.Equal(1, Count("rws", "SELECT Count(*) FROM Groups WHERE Name = 'admnew'"));
		// The new group database must hold exactly seven tables; the query counts every table in
		// schema admnew.
		Assert.Equal(7, Count("rws", "SELECT Count(*) FROM information_schema.tables WHERE table_schema = 'admnew'"));

		groups.Remove("admnew");
		Assert.Equal(0, Count("rws", "SELECT Count(*) FROM Groups WHERE Name = 'admnew'"));
		// Remove must drop the whole schema, not only the Groups row.
		Assert.Equal(0, Count("rws", "SELECT Count(*) FROM information_schema.schemata WHERE schema_name = 'admnew'"));
	}

	[Fact]
	public void ItemsAddMakeTheirTablesAndLogSettingsAndRemoveDropsThem()
	{
		Group g = fx.Group;
		// Each item kind gets its own table in the group database, with prefix msg_, cmd_ or prp_.
		g.GroupMessages.Add("MsgTab", "info", true, 0, 0, false, true);
		g.GroupCommands.Add("CmdTab", "info", true, 0, 0, false, false);
		g.GroupProperties.Add("PrpTab", true, true, true, false, "x", "info", false, false, false);
		Assert.Equal(1, Tables(G, "msg_MsgTab"));
		Assert.Equal(1, Tables(G, "cmd_CmdTab"));
		Assert.Equal(1, Tables(G, "prp_PrpTab"));
		// The message was added with its last flag true, and the test expects that to create a log
		// setting for object type 2 (the type used for messages throughout these tests); removing
		// the message must remove that setting too.
		Assert.True(g.IsLog(2, "MsgTab"));

		g.GroupMessages.Remove("MsgTab");
		g.GroupCommands.Remove("CmdTab");
		g.GroupProperties.Remove("PrpTab");
		Assert.Equal(0, Tables(G, "msg_MsgTab") + Tables(G, "cmd_CmdTab") + Tables(G, "prp_PrpTab"));
		// The indexer gives null for a name it does not know.
		Assert.Null(g.GroupMessages["MsgTab"]);
		Assert.False(g.IsLog(2, "MsgTab"));
	}

	[Fact]
	public void AnItemsUpdateSavesItsOwnRowAlone()
	{
		GroupMessages messages = fx.Group.GroupMessages;
		messages.Add("MsgOwnA", "a", true, 0, 0, false, false);
		messages.Add("MsgOwnB", "b", true, 0, 0, false, false);
		// Setting Info changes only the in-memory item; nothing reaches the database until Update.
		messages["MsgOwnA"].Info = "not saved";
		messages["MsgOwnB"].Info = "saved";
		messages["MsgOwnB"].Update();
		// MsgOwnA keeps its stored Info 'a', so Update on MsgOwnB wrote that row alone.
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM Messages WHERE Name = 'MsgOwnA' AND Info = 'a'"));
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM Messages WHERE Name = 'MsgOwnB' AND Info = 'saved'"));
		messages.Remove("MsgOwnA");
		messages.Remove("MsgOwnB");
	}

	[Fact]
	public void UsersPatternsSelectByNameAndAddStoresThePasswordHash()
	{
		Group g = fx.Group;
		Users users = g.GetUsers();
		// "7up" starts with a digit so the character-class pattern below has one match.
		foreach (string name in new[] { "alice", "albert", "bob", "7up" })
			users.Add(name, "pw-" + name, true, false, "");
		// The stored PassHash is compared with the password's GetHashCode computed in this test
		// process.
		Assert.Equal((int)"pw-alice".GetHashCode(), Convert.ToInt32(Sql(G, "SELECT PassHash FROM Users WHERE Name = 'alice'")));
		Assert.Equal(4, g.GetUsers("*").Count);
		// "a*" matches only names starting with a, returned in name order: albert before alice.
		Assert.Equal(new[] { "albert", "alice" }, g.GetUsers("a*").Cast<User>().Select(u => u.Name).ToArray());
		Assert.Equal("7up", g.GetUsers("[0-9]*").Cast<User>().Single().Name);
	}

	[Fact]
	public void InfoCanBeSetOnAGroupAddedWithoutOne()
	{
		var groups = new Groups(fx.Admin);
		// The group is added with null Info.
		groups.Add("adminfo", null, true, 60, false, false, false, false, true, false);
		// Setting Info on a freshly looked-up group must write straight to the Groups row, with no
		// Update call.
		new Groups(fx.Admin)["adminfo"].Info = "given later";
		Assert.Equal(1, Count("rws", "SELECT Count(*) FROM Groups WHERE Name = ? AND Info = ?", "adminfo", "given later"));
		groups.Remove("adminfo");
	}

	[Fact]
	public void LogExpirySetThroughTheLibraryDropsOlderEntriesOnTheNextLoggedCall()
	{
		Group g = fx.Group;
		g.GroupMessages.Add("MsgLog", "", true, 0, 0, false, false);
		// Expiry 60 acts as seconds here: the entry two minutes old must go, while the one 30
		// seconds old must stay.
		g.GroupLogs.Add(2, "MsgLog", 60, false);
		Sql(G, "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) VALUES ('e-old', ?, 'ann', 0, 2, 'MsgLog', ''), ('e-new', ?, 'ann', 0, 2, 'MsgLog', '')",
			DateTime.Now.AddMinutes(-2), DateTime.Now.AddSeconds(-30));
		// A SendMessage through the service is the logged call that runs the purge; the content
		// travels base64-encoded inside the package.
		Call("SendMessage", "SessionID", Session(G, "loguser"), "Parameters", Package("<sendmsg><name>MsgLog</name><content>" + B64("hi") + "</content></sendmsg>"));
		Assert.Equal(0, Count(G, "SELECT Count(*) FROM Log WHERE ID = 'e-old'"));
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM Log WHERE ID = 'e-new'"));
		// The call adds its own entry under the session's user.
		Assert.Equal(1, Count(G, "SELECT Count(*) FROM Log WHERE Object = 'MsgLog' AND UserName = 'loguser'"));
	}

	[Fact]
	public void LastErrorIsTheCollectionsOwnNotAnOldOne()
	{
		var admin = new Admin { UseException = false };
		// A Groups row with no database behind it, so reading its users fails.
		Sql("rws", "INSERT Groups (ID, Name, PublishInfo) VALUES ('g-admghost', 'admghost', '')");
		var groups = new Groups(admin);
		Assert.Null(groups["admghost"].GetUsers());
		// The failure is reported as code 5 on the Admin instead of being thrown.
		Assert.Equal(5, admin.LastErrorCode);
		// A later call on a real group through the same Admin must still succeed after the
		// recorded failure.
		Assert.NotNull(groups[G].GetUsers());
	}

	[Fact]
	public void CommandAddedThroughTheLibraryIsHandedOutByGetCommand()
	{
		Group g = fx.Group;
		// Added with its third argument false; Enabled is then set and saved with Update before a
		// command is queued.
		GroupCommand gc = g.GroupCommands.Add("CmdSvc", "", false, 0, 0, false, false);
		gc.Enabled = true;
		gc.Update();
		// Queues a command for cmduser and returns its ID, which the service's GetCommand must
		// hand back.
		string id = gc.Add("cmduser", "do it");
		string reply = Call("GetCommand", "SessionID", Session(G, "cmduser"), "Parameters", Package("<getcmd><name>CmdSvc</name></getcmd>"));
		Assert.Equal(id, Field(reply, "id"));
		Assert.Equal("do it", UnB64(Field(reply, "content")));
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
		// The window from three days ago to one day ago holds only 'old' (written two days ago);
		// 'new', written now, falls outside, so Single passes.
		Assert.Equal("old", gc.GetCommands("", "", now.AddDays(-3), now.AddDays(-1), false, false, "").Cast<Command>().Single().ID);
		g.GroupCommands.Remove("CmdDates");
	}

	[Fact]
	public void PropertyDefaultSetThroughTheLibraryIsAnsweredByGetProperty()
	{
		Group g = fx.Group;
		g.GroupProperties.Add("PrpSvc", true, true, false, false, "first default", "", false, false, false);
		string sid = Session(G, "prpuser");
		// Asks the service through prpuser's session and decodes the base64 content of the reply.
		string Get() => UnB64(Field(Call("GetProperty", "SessionID", sid, "Parameters", Package("<getprop><name>PrpSvc</name><from>0</from><to>-1</to></getprop>")), "content"));
		Assert.Equal("first default", Get());

		GroupProperty p = g.GroupProperties["PrpSvc"];
		p.DefaultValue = "second default";
		p.IsDefaultForAll = true;
		p.Update();
		// The answer is read through Eventually instead of one Get, because the change is checked
		// through the running service, not the database.
		Assert.Equal("second default", Eventually("second default", Get));
		g.GroupProperties.Remove("PrpSvc");
	}

	[Fact]
	public void TriggerSavedThroughTheLibraryRunsOnItsCall()
	{
		Group g = fx.Group;
		GroupTriggers triggers = g.GroupTriggers;
		// MakeScript gives a VB skeleton. The Replace inserts two body lines before the
		// tab-indented End Sub, setting IsRead and an Answer built from MessageID.
		string script = triggers.MakeScript("GetMessageStatus", "vb").Replace("\tEnd Sub", "\t\tIsRead = True\r\n\t\tAnswer = \"first \" & MessageID\r\n\tEnd Sub");
		// Pattern MsgTrg* with object type 2 covers MsgTrg1, which is added after the trigger.
		string id = triggers.Add("GetMessageStatus", 2, "MsgTrg*", "vb", script, true, "");
		g.GroupMessages.Add("MsgTrg1", "", true, 0, 0, false, false);
		string sid = Session(G, "trguser");
		string Status() => Call("GetMessageStatus", "SessionID", sid, "Parameters", Package("<getmsgstatus><name>MsgTrg1</name><mid>m7</mid></getmsgstatus>"));
		// The mid m7 reaches the script as MessageID: isread comes back as "1" and answer decodes
		// to "first m7".
		Assert.Equal("1", Field(Status(), "isread"));
		Assert.Equal("first m7", UnB64(Field(Status(), "answer")));

		GroupTrigger t = g.GetGroupTriggers("GetMessageStatus")[id];
		// Replacing Code and calling Update swaps the script; the new answer is awaited through
		// Eventually.
		t.Code = script.Replace("first", "second");
		t.Update();
		Assert.Equal("second m7", Eventually("second m7", () => UnB64(Field(Status(), "answer"))));
		g.GroupTriggers.Remove(id);
		g.GroupMessages.Remove("MsgTrg1");
	}

	[Fact]
	public void EnvelopeIsWrittenAndReadBack()
	{
		var env = new Envelope();
		// The angle brackets check that text is escaped when written and restored when read.
		env.AddString("s", "hello <world>");
		var obj = new EnvelopeObj("g", null, EnvelopeType.UNKNOWN);
		// An UNKNOWN-typed object, given a float value and added through the envelope's IList
		// interface.
		obj.AsFloat = 2.25;
		((System.Collections.IList)env).Add(obj);

		var back = new Envelope(env.ToString());
		Assert.Equal("hello <world>", back.GetString("s"));
		// 2.25 is exact in binary, so reading it as float loses nothing.
		Assert.Equal(2.25f, back.GetFloat("g"));
		// Writing the envelope must leave the original object's value unchanged.
		Assert.Equal(2.25, obj.AsFloat);
		Assert.Equal(env.ToString(), back.ToString());
		Assert.Equal(new[] { "s", "g" }, back.Cast<EnvelopeObj>().Select(o => o.Name).ToArray());
		// Enumerated a second time to show the envelope can be walked again in the same order.
		Assert.Equal(new[] { "s", "g" }, back.Cast<EnvelopeObj>().Select(o => o.Name).ToArray());
	}
}
