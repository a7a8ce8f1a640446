/*
 * Exercises the message admin tool's main list, its properties dialog and its log viewer against
 * the sample group's MessageTest message, pressing buttons and reading controls through non-public
 * properties. Test rows belong to user tooltest, and both the constructor and Dispose delete them,
 * so a run that stops early leaves nothing for the next one. The properties tests save the
 * message's settings and put them back, and the read test resets the other users' messages it
 * marks.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Server;
using Xunit;
using static ServiceClient;

// The admin tool (Server) on group rwstest, message MessageTest of the sample data, driven through its
// forms as a user would (it needs a display: the tests run under xvfb-run). Each test works on
// messages of its own user and leaves the others as they were.
public class ServerToolTests : IDisposable
{
	const string G = "rwstest";
	const string User = "tooltest";

	/// <summary>
	/// Before each test, clears any rows that a run which ended early left behind.
	/// </summary>
	public ServerToolTests() { Dispose(); }

	public void Dispose()
	{
		Sql(G, "DELETE FROM msg_MessageTest WHERE UserName = ?", User);
		Sql(G, "DELETE FROM Log WHERE UserName = ?", User);
	}

	/// <summary>
	/// The forms expose their controls as non-public instance properties, not fields; Click presses
	/// one by name.
	/// </summary>
	static T Prop<T>(Form form, string name) => (T)form.GetType().GetProperty(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

	static void Click(Form form, string button) => Prop<Button>(form, button).PerformClick();

	static FormMain OpenMain()
	{
		var form = new FormMain();
		form.Show();
		return form;
	}

	// The rows of the list: ID (sub-item 4) to the whole row.
	static ListViewItem[] Rows(FormMain form) => Prop<ListView>(form, "ListViewMessages").Items.Cast<ListViewItem>().ToArray();

	/// <summary>
	/// Matches on sub-item 4, the message ID. It answers null when the ID is absent, and
	/// SingleOrDefault throws if two rows share the ID.
	/// </summary>
	static ListViewItem Row(FormMain form, string id) => Rows(form).SingleOrDefault(i => i.SubItems[4].Text == id);

	static void AddMessages()
	{
		// Inserts two messages for the test user: tool-read, received two minutes ago, already
		// read and answered 'done'; and tool-new, received a minute ago, unread, with content
		// 'Hi'.
		Sql(G, "INSERT msg_MessageTest (ID, UserName, Received, Content, DtRead, Answer) VALUES ('tool-read', ?, ?, 'old', ?, 'done'), ('tool-new', ?, ?, 'Hi', NULL, NULL)",
			User, DateTime.Now.AddMinutes(-2), DateTime.Now, User, DateTime.Now.AddMinutes(-1));
	}

	[Fact]
	public void ShowAllListsEveryMessageWithItsReadMark()
	{
		AddMessages();
		using (FormMain form = OpenMain())
		{
			Click(form, "ButtonShowAll");
			ListViewItem read = Row(form, "tool-read");
			// Column 0 holds the user, sub-item 2 the content and sub-item 3 the answer; the check
			// box shows whether the message was read.
			Assert.Equal(new[] { User, "old", "done" }, new[] { read.Text, read.SubItems[2].Text, read.SubItems[3].Text });
			Assert.True(read.Checked);
			Assert.False(Row(form, "tool-new").Checked);
		}
	}

	[Fact]
	public void ShowUnreadListsOnlyUnreadMessages()
	{
		AddMessages();
		using (FormMain form = OpenMain())
		{
			Click(form, "ButtonUnread");
			Assert.NotNull(Row(form, "tool-new"));
			Assert.Null(Row(form, "tool-read"));
			Assert.All(Rows(form), i => Assert.False(i.Checked));
		}
	}

	[Fact]
	public void ReadUnreadMarksThemReadWithAnAnswer()
	{
		AddMessages();
		string[] othersUnread;
		using (FormMain form = OpenMain())
		{
			Click(form, "ButtonUnread");
			// Read marks every listed unread message, other users' messages too, so their IDs are
			// kept here and reset after the test.
			othersUnread = Rows(form).Select(i => i.SubItems[4].Text).Where(id => id != "tool-new").ToArray();
			Click(form, "ButtonRead");
			// The answer written is built from the content: 'Hi' gives "Your 'Hi' read.", and the
			// database row gets it along with a DtRead.
			Assert.Equal("Your 'Hi' read.", Row(form, "tool-new").SubItems[3].Text);
			Assert.True(Row(form, "tool-new").Checked);
			Assert.Equal("Your 'Hi' read.", Sql(G, "SELECT Answer FROM msg_MessageTest WHERE ID = 'tool-new' AND DtRead IS NOT NULL"));
		}
		foreach (string id in othersUnread)
			Sql(G, "UPDATE msg_MessageTest SET DtRead = NULL, Answer = NULL WHERE ID = ?", id);
	}

	[Fact]
	public void RemoveSelectedDeletesTheSelectedMessages()
	{
		AddMessages();
		using (FormMain form = OpenMain())
		{
			Click(form, "ButtonShowAll");
			// Only tool-new is selected, so tool-read must survive the removal.
			Row(form, "tool-new").Selected = true;
			Click(form, "ButtonRemove");
			Assert.Null(Row(form, "tool-new"));
			Assert.NotNull(Row(form, "tool-read"));
			Assert.Equal(0, Count(G, "SELECT Count(*) FROM msg_MessageTest WHERE ID = 'tool-new'"));
		}
	}

	[Fact]
	public void PropertiesEditsTheMessageSettings()
	{
		var admin = new QualaNix.Admin();
		string info = admin.Groups[G].GroupMessages["MessageTest"].Info;
		// The settings changed through the dialog are put back in finally, even when an assertion
		// fails.
		try
		{
			using (var form = new FormProperties { Admin = admin, PropMsg = admin.Groups[G].GroupMessages["MessageTest"] })
			{
				form.Show();
				Assert.Equal(info, Prop<TextBox>(form, "TextBoxInfo").Text);
				Prop<TextBox>(form, "TextBoxInfo").Text = "edited by the tool";
				Prop<TextBox>(form, "TextBoxMaxCount").Text = "7";
				Prop<CheckBox>(form, "CheckBoxLog").Checked = false;
				Click(form, "ButtonOk");
			}
			// A new Admin loads the group again, so the checks go through a fresh read of what OK
			// stored.
			QualaNix.GroupMessage msg = new QualaNix.Admin().Groups[G].GroupMessages["MessageTest"];
			Assert.Equal("edited by the tool", msg.Info);
			Assert.Equal(7, msg.MaxCountOfUser);
			Assert.False(msg.IsLog);
		}
		finally
		{
			// Restores the saved info, a maximum count of 0, and logging on.
			QualaNix.GroupMessage msg = admin.Groups[G].GroupMessages["MessageTest"];
			msg.Info = info;
			msg.MaxCountOfUser = 0;
			msg.Update();
			msg.IsLog = true;
		}
	}

	[Fact]
	public void PropertiesRefusesAnEmptyDelayBeforeWritingAnything()
	{
		var admin = new QualaNix.Admin();
		QualaNix.GroupMessage msg = admin.Groups[G].GroupMessages["MessageTest"];
		bool enabled = msg.Enabled;
		using (var form = new FormProperties { Admin = admin, PropMsg = msg })
		{
			form.Show();
			Prop<CheckBox>(form, "CheckBoxEnabled").Checked = !enabled;
			Prop<TextBox>(form, "TextBoxDelay").Text = "";
			// An empty delay makes OK throw FormatException while Enabled stays unchanged, so the
			// delay is parsed before anything is written.
			Assert.Throws<FormatException>(() => Click(form, "ButtonOk"));
			Assert.Equal(enabled, msg.Enabled);
		}
	}

	[Fact]
	public void ViewLogListsTheMessagesLogAndCleanRemovesIt()
	{
		// ObjectType 2 with Object MessageTest ties the row to this message's log, which the
		// viewer shows as User and Code lines.
		Sql(G, "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) VALUES ('tool-log', ?, ?, 42, 2, 'MessageTest', '')", DateTime.Now, User);
		var admin = new QualaNix.Admin();
		using (var form = new FormLog { Admin = admin, GrMsg = admin.Groups[G].GroupMessages["MessageTest"] })
		{
			form.Show();
			Assert.Contains("User: " + User + Environment.NewLine, Prop<TextBox>(form, "TextBoxLog").Text);
			Assert.Contains("Code: 42", Prop<TextBox>(form, "TextBoxLog").Text);
			Click(form, "ButtonClean");
			Assert.Equal("", Prop<TextBox>(form, "TextBoxLog").Text);
		}
		// Clean removed the message's log rows from the database, not only from the text box.
		Assert.Equal(0, Count(G, "SELECT Count(*) FROM Log WHERE ObjectType = 2 AND Object = 'MessageTest'"));
	}
}
