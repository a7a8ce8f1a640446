/*
 * Tests of the ActiveX client wrappers (AxRWSClient, AxRWSScriptClient, AxRWSReturn,
 * AxDialogHelper) and two sample forms, run against the running service. Login is refused by the
 * licence check with code 70, so a logged-in state is built by inserting a Sessions row through
 * Session and setting SessionID and IsLogin on the control; Client does this for most tests.
 * Results are checked through the control's return codes, through SQL on the group databases, or
 * through the service. Profile tests write to the registry, and tests that open dialogs close them
 * from WinForms timers.
 */
using System;
using System.Collections.Concurrent;
using System.Windows.Forms;
using AxTaltaVia;
using Xunit;
using static ServiceClient;

// The client component (TaltaVia, AxTaltaVia over the client stand-in) through its ActiveX wrappers and the running
// service, behind the licence check: a Sessions row stands for a successful LogIn.
public class ClientTests : IClassFixture<ServiceGroup>, IDisposable
{
	/// <summary>
	/// The service group that the ServiceGroup fixture provides.
	/// </summary>
	const string G = ServiceGroup.G;

	/// <summary>
	/// xUnit makes a new instance per test and disposes it afterwards, so each test's sessions for
	/// users starting with clt- are removed.
	/// </summary>
	public void Dispose() => Sql("rws", "DELETE FROM Sessions WHERE UserName LIKE 'clt-%'");

	/// <summary>
	/// BeginInit and EndInit create the underlying control; without them a call throws
	/// InvalidActiveXStateException, as the first test shows.
	/// </summary>
	internal static T Ax<T>() where T : AxTaltaVia.AxHost, new()
	{
		var c = new T();
		c.BeginInit();
		c.EndInit();
		return c;
	}

	// A client of group svctest without login dialog; with a user, in a session of that user (encrypted when safe).
	internal static AxRWSClient Client(string user, bool safe = false)
	{
		var c = Ax<AxRWSClient>();
		c.IsShowLoginWindow = false;
		c.Group = G;
		// With no user the name is "nobody" and no session is made, so calls fail as the
		// no-session tests expect.
		c.User = user ?? "nobody";
		c.IsSafe = safe;
		if (user != null)
		{
			// In a safe session the password pw-user is also the session password and Session gets
			// 1; otherwise the password is empty and Session gets 0.
			c.SessionPass = safe ? "pw-" + user : "";
			c.SessionID = Session(G, user, c.SessionPass, safe ? 1 : 0);
			// IsLogin is set by hand because a real LogIn is refused.
			c.IsLogin = true;
		}
		return c;
	}

	[Fact]
	public void CallBeforeTheControlExists_Throws()
	{
		// Created without BeginInit and EndInit, so the ActiveX object does not exist yet.
		var c = new AxRWSClient();
		Assert.Throws<AxTaltaVia.AxHost.InvalidActiveXStateException>(() => c.GetProperty("P1", out string text));
	}

	[Fact]
	public void LogIn_IsRefusedByTheLicenceCheck()
	{
		var c = Client(null);
		c.Pass = "secret";
		// Code 70 comes back from the call, from ErrCode and from Err.Code alike, and IsLogin
		// stays false.
		Assert.Equal(70, c.LogInDlg(0));
		Assert.Equal(70, c.ErrCode);
		Assert.Equal(70, c.Err.Code);
		Assert.False(c.IsLogin);
	}

	[Fact]
	public void CallWithoutSession_GetsTheServiceCode()
	{
		var c = Client(null);
		// A random GUID that matches no Sessions row.
		c.SessionID = Guid.NewGuid().ToString();
		// The service's code 300 is passed through unchanged as the return value and ErrCode.
		Assert.Equal(300, c.GetProperty("P1", out string text));
		Assert.Equal(300, c.ErrCode);
	}

	[Fact]
	public void Properties_AsTextAndBytes_WholeAndPart_InAnEncryptedSession()
	{
		var c = Client("clt-prop", safe: true);
		Assert.Equal(0, c.SetProperty("P1", "abcdéf"));
		Assert.Equal(0, c.GetProperty("P1", out string text));
		Assert.Equal("abcdéf", text);
		Assert.Equal(0, c.GetPropertyPart("P1", 1, 3, out text));
		Assert.Equal("bcd", text);
		Assert.Equal(0, c.GetPropertySize("P1", out int size));
		// Size 7 counts bytes: six characters, with é taking two bytes in UTF-8.
		Assert.Equal(7, size);
		// Writing bytes replaces the earlier text value.
		Assert.Equal(0, c.SetPropertyArray("P1", new byte[] { 1, 2, 3, 4 }));
		Assert.Equal(0, c.GetPropertyArray("P1", out object bytes));
		Assert.Equal(new byte[] { 1, 2, 3, 4 }, bytes);
		Assert.Equal(0, c.GetPropertyPartArray("P1", 2, 3, out bytes));
		// Part (2, 3) of the four bytes yields the last two, {3, 4}.
		Assert.Equal(new byte[] { 3, 4 }, bytes);
	}

	[Fact]
	public void SendMessage_ThenItsStatus()
	{
		var c = Client("clt-msg");
		Assert.Equal(0, c.SendMessage("M1", "hello", out string id));
		// The message is stored as plain text in msg_M1 under the returned ID.
		Assert.Equal("hello", Sql(G, "SELECT Content FROM msg_M1 WHERE ID = ?", id));
		// Plays the reader by setting DtRead and Answer directly; a set DtRead is reported as
		// read.
		Sql(G, "UPDATE msg_M1 SET DtRead = ?, Answer = 'done' WHERE ID = ?", DateTime.Now, id);
		Assert.Equal(0, c.GetMessageStatus("M1", id, out bool read, out string answer));
		Assert.True(read);
		Assert.Equal("done", answer);
	}

	[Fact]
	public void GetCommand_HandsTheUsersCommand()
	{
		var c = Client("clt-cmd");
		// A command row written directly for clt-cmd, which GetCommand must hand to that user's
		// session.
		Sql(G, "INSERT cmd_C1 (ID, UserName, Content, Written) VALUES ('clt-c', 'clt-cmd', 'do it', ?)", DateTime.Now);
		Assert.Equal(0, c.GetCommand("C1", out string id, out string content));
		Assert.Equal("clt-c", id);
		Assert.Equal("do it", content);
	}

	[Fact]
	public void LogOut_EndsTheSession()
	{
		var c = Client("clt-out");
		string sid = c.SessionID;
		Assert.Equal(0, c.LogOut());
		Assert.False(c.IsLogin);
		// LogOut must delete the Sessions row as well as clearing IsLogin.
		Assert.Equal(0, Count("rws", "SELECT Count(*) FROM Sessions WHERE ID = ?", sid));
	}

	[Fact]
	public void Profiles_AreKeptInTheRegistry()
	{
		var c = Client(null);
		c.User = "profiled";
		c.Pass = "kept";
		c.IsStorePass = true;
		// IsStorePass keeps the password with the profile, and IsDefaultProfile makes a freshly
		// created control load this profile at init.
		c.IsDefaultProfile = true;
		try
		{
			Assert.Equal(0, c.ProfileAdd("clienttest"));
			var d = Ax<AxRWSClient>();
			Assert.Equal("clienttest", d.ProfileName);
			Assert.Equal("profiled", d.User);
			Assert.Equal("kept", d.Pass);
			c.User = "changed";
			// After IsStorePass is turned off and the profile saved, loading it must give an empty
			// password.
			c.IsStorePass = false;
			Assert.Equal(0, c.ProfileSave());
			Assert.Equal(0, d.ProfileLoad("clienttest"));
			Assert.Equal("changed", d.User);
			Assert.Equal("", d.Pass);
		}
		finally
		{
			// Inside finally so the registry profile is removed even when an assertion fails.
			Assert.Equal(0, c.ProfileRemove("clienttest"));
		}
		// Loading a removed profile returns 7, and with no default profile left a new control has
		// an empty ProfileName.
		Assert.Equal(7, c.ProfileLoad("clienttest"));
		Assert.Equal("", Ax<AxRWSClient>().ProfileName);
	}

	[Fact]
	public void GetSetProperty_RefusedLoginReachesTheForm_ClosingLoggedInWritesBackAndLogsOut()
	{
		var p = Client(null);
		p.Group = "rwstest";
		p.User = "clt-form";
		// As the default profile, it makes the form's control start with group rwstest and user
		// clt-form.
		p.IsDefaultProfile = true;
		p.ProfileAdd("clienttest-form");
		try
		{
			using (var f = new GetSetProperty.Form1())
			{
				f.Show();
				var ax = (AxRWSClient)f.Controls["AxRWSClient"];
				var box = (TextBox)f.Controls["TextBox1"];
				// The form's login is refused with 70 while it opens, so the box stays empty.
				Assert.Equal(70, ax.ErrCode);
				Assert.Equal("", box.Text);
				// A session set by hand after the refusal lets the closing path run logged in.
				ax.SessionID = Session("rwstest", "clt-form");
				ax.IsLogin = true;
				box.Text = "from the form";
				// Closing must write the box text back to PropertyTest and log out.
				f.Close();
				Assert.False(ax.IsLogin);
			}
			// The property holds the UTF-8 bytes of the box text for clt-form.
			Assert.Equal(System.Text.Encoding.UTF8.GetBytes("from the form"), Sql("rwstest", "SELECT Content FROM prp_PropertyTest WHERE UserName = 'clt-form'"));
		}
		finally
		{
			p.ProfileRemove("clienttest-form");
			Sql("rwstest", "DELETE FROM prp_PropertyTest WHERE UserName = 'clt-form'");
		}
	}

	[Fact]
	public void BeginEnd_RunInTheBackground_AndRaiseTheEvents()
	{
		var c = Client("clt-async");
		var ended = new BlockingCollection<string>();
		int general = 0;
		// OnAsync counts every completion next to the specific event; Interlocked guards the count
		// because the operations run in the background.
		c.OnAsync += (s, e) => System.Threading.Interlocked.Increment(ref general);
		c.OnAsyncSetProperty += (s, e) => ended.Add("set " + e.asyncID);
		c.OnAsyncGetProperty += (s, e) => ended.Add("get " + e.asyncID);
		c.OnAsyncLogIn += (s, e) => ended.Add("login " + e.asyncID);
		Assert.Equal(0, c.BeginSetProperty("P1", "later", out string id));
		// Waits up to 20 seconds for the specific event, which carries the asyncID that Begin
		// returned.
		Assert.True(ended.TryTake(out string ev, 20000));
		Assert.Equal("set " + id, ev);
		Assert.Equal(0, c.EndSetProperty(id, out string property).Code);
		Assert.Equal("P1", property);
		Assert.Equal(0, c.BeginGetProperty("P1", out id));
		Assert.True(ended.TryTake(out ev, 20000));
		Assert.Equal("get " + id, ev);
		Assert.Equal(0, c.EndGetProperty(id, out string text).Code);
		Assert.Equal("later", text);
		// Two completions so far, one set and one get; the login below comes later.
		Assert.Equal(2, general);
		Assert.Equal(0, c.LogInAsyncDlg(0, out id));
		Assert.True(ended.TryTake(out ev, 20000));
		Assert.Equal("login " + id, ev);
		// The asynchronous login is refused with 70 too, reported by EndLogIn rather than by
		// LogInAsyncDlg's own return.
		Assert.Equal(70, c.EndLogIn(id).Code);
	}

	[Fact]
	public void ScriptClient_HandsObjects_AndRaisesItsEvents()
	{
		var c = Ax<AxRWSScriptClient>();
		c.IsShowLoginWindow = false;
		c.SessionID = Session(G, "clt-script");
		c.IsLogin = true;
		Assert.Equal(0, c.SetProperty("P1", "scripted"));
		// The script client hands content back as object, for script callers.
		Assert.Equal(0, c.GetProperty("P1", out object content));
		Assert.Equal("scripted", content);
		var ended = new BlockingCollection<string>();
		c.OnAsyncGetPropertySize += (s, e) => ended.Add(e.asyncID);
		Assert.Equal(0, c.BeginGetPropertySize("P1", out object id));
		Assert.True(ended.TryTake(out string ev, 20000));
		Assert.Equal(id, ev);
		Assert.Equal(0, c.EndGetPropertySize(ev, out object size).Code);
		// Size 8 is the byte length of "scripted".
		Assert.Equal(8, size);
	}

	// Each event interface's provider, as the interop attribute joins it, over the wrapper's component:
	// removing a handler that was never added is ignored.
	[Fact]
	public void EventProviders_IgnoreARemoveBeforeAnyAdd()
	{
		// Each provider is built over the control's OCX object; removing a handler before any add
		// must not throw.
		var client = (TaltaVia._IRWSClientEvents_Event)Provider(typeof(TaltaVia._IRWSClientEvents_Event), Ax<AxRWSClient>());
		client.remove_OnAsync(id => { });
		var script = (TaltaVia._IRWSScriptClientEvents_Event)Provider(typeof(TaltaVia._IRWSScriptClientEvents_Event), Ax<AxRWSScriptClient>());
		script.remove_OnAsyncLogIn(id => { });
	}

	/// <summary>
	/// Reads the ComEventInterfaceAttribute of the events interface and creates its EventProvider
	/// type with the OCX object as the constructor argument.
	/// </summary>
	static object Provider(Type events, AxTaltaVia.AxHost control) => Activator.CreateInstance(((System.Runtime.InteropServices.ComEventInterfaceAttribute)
		Attribute.GetCustomAttribute(events, typeof(System.Runtime.InteropServices.ComEventInterfaceAttribute))).EventProvider, control.GetOcx());

	[Fact]
	public void ReturnControl_KeepsCodeAndTexts()
	{
		var r = Ax<AxRWSReturn>();
		r._Code = 600;
		r._Info = "Unknown property";
		r._InfoExt = "P9";
		Assert.Equal(600, r.Code);
		Assert.Equal("Unknown property", r.Info);
		Assert.Equal("P9", r.InfoExt);
		// The underscore members set the values and the plain ones read them back; CtlToString
		// joins them as "code: info (ext)".
		Assert.Equal("600: Unknown property (P9)", r.CtlToString());
	}

	[Fact]
	public void DialogHelper_ShowsThePropertiesOfTheObject()
	{
		var c = Client(null);
		object shown = null;
		// ShowSpecifiedPages blocks until its dialog closes. The timer's Tick finds the dialog by
		// title, takes the PropertyGrid's SelectedObject, stops itself and closes the form.
		var timer = new Timer { Interval = 200 };
		timer.Tick += (s, e) =>
		{
			foreach (Form f in Application.OpenForms)
				if (f.Text == "Client settings")
				{
					timer.Stop();
					shown = ((PropertyGrid)f.Controls[0]).SelectedObject;
					f.Close();
					return;
				}
		};
		timer.Start();
		Ax<AxDialogHelper>().ShowSpecifiedPages("Client settings", c);
		// The grid must show the very client object that was passed.
		Assert.Same(c, shown);
	}

	const string TriggerCode = "SELECT Code FROM Triggers WHERE Method = 'GetMessageStatus' AND Type = 2 AND Object = 'TriggerTest'";

	[Fact]
	public void TriggerTest_UpdateSavesTheScriptThatTheServiceRuns()
	{
		// The shared rwstest trigger script is kept so finally can restore it.
		string original = (string)Sql("rwstest", TriggerCode);
		try
		{
			using (var f = new TriggerTest.TestTriggerForm())
			{
				f.Show();
				var script = (TextBox)f.Controls["TextBoxScript"];
				Assert.Contains("\" is read.\"", script.Text);
				// Edits the answer text in the form's script box; ButtonUpdate then saves it.
				script.Text = script.Text.Replace("\" is read.\"", "\" is read again.\"");
				((Button)f.Controls["ButtonUpdate"]).PerformClick();
			}
			Assert.Contains("\" is read again.\"", (string)Sql("rwstest", TriggerCode));
			var c = Client(null);
			c.SessionID = Session("rwstest", "clt-trigger");
			// The service runs the edited script: return code 0, a space, then the answer.
			Assert.Equal("0 Trigger: message abc is read again.", Eventually("0 Trigger: message abc is read again.",
				() => c.GetMessageStatus("TriggerTest", "abc", out bool read, out string answer) + " " + answer));
		}
		finally
		{
			Sql("rwstest", "UPDATE Triggers SET Code = ? WHERE Method = 'GetMessageStatus' AND Type = 2 AND Object = 'TriggerTest'", original);
			ForgetCached("rwstest_triggers");
		}
	}

	[Fact]
	public void TriggerTest_TestAsksTheStatusAfterTheRefusedLogin_AndShowsTheAnswer()
	{
		using (var f = new TriggerTest.TestTriggerForm())
		{
			f.Show();
			var ax = (AxRWSClient)f.Controls["AxRWSClient"];
			ax.IsShowLoginWindow = false;
			int boxes = 0;
			// The Tick closes any other open form, such as message boxes the Test button shows,
			// and counts them.
			var timer = new Timer { Interval = 200 };
			timer.Tick += (s, e) =>
			{
				foreach (Form open in Application.OpenForms)
					if (open != f)
					{
						boxes++;
						open.Close();
						return;
					}
			};
			timer.Start();
			var test = (Button)f.Controls["ButtonTest"];
			test.PerformClick();
			// The first click, with no session, ends with the service's code 300 after the refused
			// login.
			Assert.Equal(300, ax.ErrCode);
			ax.SessionID = Session("rwstest", "clt-trigger");
			ax.IsLogin = true;
			test.PerformClick();
			timer.Stop();
			Assert.Equal(0, ax.ErrCode);
			// Two forms were closed across both clicks.
			Assert.Equal(2, boxes);
		}
	}
}
