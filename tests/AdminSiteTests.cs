/*
 * Drives the admin web site end to end over HTTP. Browser plays a browser: it reads each HTML page
 * with regular expressions and posts the page's WebForms form back with chosen fields changed.
 * Each test starts its own Browser, so it has its own session, and Open passes the
 * unsafe-connection warning and makes the fixture's group current. The test then works through the
 * screens and checks both the returned HTML and the rows it reads back with Sql and Count, which
 * take a database name (mostly G), a query and its parameters. xUnit makes the TestGroup fixture
 * once for the whole class, creating and removing its group through the site itself. One test
 * changes the service's Web.config, puts it back, and then waits for the service to answer again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;
using static ServiceClient;

// The admin site on the running host (scripts/start-admin.sh: http://127.0.0.1:8081/), each test in a browser
// session of its own, in a group of its own that the fixture creates and deletes through the site.
public class AdminSiteTests : IClassFixture<AdminSiteTests.TestGroup>
{
	/// <summary>
	/// Only the first Get of a Browser resolves against this; every later relative address resolves
	/// against the last page's address.
	/// </summary>
	const string Root = "http://127.0.0.1:8081/";
	/// <summary>
	/// The global options test reads this file to check what the site wrote into it, and writes its
	/// old text back in a finally block.
	/// </summary>
	static readonly string ServiceConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../CydaRel/Web.config");
	/// <summary>
	/// The fixture group's name, shared by every test in the class; it is also the name of the
	/// database most queries run against.
	/// </summary>
	readonly string G;

	public AdminSiteTests(TestGroup g) { G = g.Name; }

	// A browser: session cookie, the last page and its address. Press, Click and Change send the page's form back as
	// a browser would, every field with its shown value, overridden by the (control ID, value) pairs given (null
	// unchecks a check box; a drop-down takes the option's text).
	public class Browser
	{
		/// <summary>
		/// One handler with its own cookie container per Browser keeps the session cookie between
		/// requests, so two Browsers never share a session or its current group.
		/// </summary>
		readonly HttpClient http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });
		/// <summary>
		/// Page holds the last response body and Url the address it finally came from after
		/// redirects. Every scraping helper reads Page, and Send posts back to Url.
		/// </summary>
		public string Page, Url;
		public HttpStatusCode Status;
		/// <summary>
		/// The bytes to send as the file field filMyFile with the next post only; Send clears it
		/// once it has posted.
		/// </summary>
		public byte[] Upload;

		/// <summary>
		/// Relative addresses resolve against the current page, so "default.aspx" stays within the
		/// site's folder; .Result blocks until the response is read.
		/// </summary>
		public string Get(string url) => Take(http.GetAsync(new Uri(new Uri(Url ?? Root), url)).Result);

		/// <summary>
		/// Every navigation goes through here, so the status, address and Page always describe the
		/// latest response.
		/// </summary>
		string Take(HttpResponseMessage r)
		{
			// Records the status whatever it is; tests check for OK or not OK themselves, since
			// nothing here throws on an error status.
			Status = r.StatusCode;
			Url = r.RequestMessage.RequestUri.ToString();
			return Page = r.Content.ReadAsStringAsync().Result;
		}

		// The form name of the control whose ID is id.
		public string Name(string id) => Regex.Match(Page, "name=\"((?:[^\"]*\\$)?" + id + ")\"").Groups[1].Value;

		/// <summary>
		/// The pressed button is sent under its form name with its value attribute, as a browser
		/// sends the one submit button that was clicked. The event target stays empty, which tells
		/// WebForms to look for the button among the posted fields.
		/// </summary>
		public string Press(string button, params string[] values) => Send(values, "", Name(button), Attr(Regex.Match(Page, "<input [^>]*name=\"" + Regex.Escape(Name(button)) + "\"[^>]*>").Value, "value"));

		// Follows a postback link by its text, in the grid row with a cell of rowText when given.
		public string Click(string text, string rowText = null)
		{
			// With no rowText the whole page is searched. With rowText, the search is limited to
			// the first table row holding a cell that is exactly <td>rowText</td>; First throws
			// when no row has one.
			string scope = rowText == null ? Page : Regex.Matches(Page, "<tr[^>]*>(?:(?!<tr).)*?</tr>", RegexOptions.Singleline)
				.Cast<Match>().First(m => m.Value.Contains("<td>" + rowText + "</td>")).Value;
			// The link's href holds __doPostBack('target','') with its quotes either raw or
			// written as &#39;. The captured target becomes __EVENTTARGET, which is how WebForms
			// learns which LinkButton was clicked. If nothing matches, the target is empty and the
			// post is a plain postback.
			return Send(new string[0], Regex.Match(scope, "__doPostBack\\((?:&#39;|')([^&']+)(?:&#39;|'),(?:&#39;|')(?:&#39;|')\\)\">" + Regex.Escape(text) + "</a>").Groups[1].Value);
		}

		// Changes an AutoPostBack drop-down (by option text) or check box ("on" / null).
		public string Change(string id, string value, params string[] values) => Send(values.Concat(new[] { id, value }).ToArray(), Name(id));

		/// <summary>
		/// The value attribute of the control's input, HTML-decoded; empty when the input has no
		/// value or isn't on the page.
		/// </summary>
		public string Value(string id) => Attr(Regex.Match(Page, "<input [^>]*name=\"" + Regex.Escape(Name(id)) + "\"[^>]*>").Value, "value") ?? "";

		public string Text(string id) => TextOf(Name(id));

		/// <summary>
		/// A browser ignores the line break right after an opening textarea tag, so leading CR and
		/// LF are trimmed here; the content is HTML-decoded as the browser would show it.
		/// </summary>
		string TextOf(string name) => WebUtility.HtmlDecode(Regex.Match(Page, "<textarea [^>]*name=\"" + Regex.Escape(name) + "\"[^>]*>(.*?)</textarea>", RegexOptions.Singleline).Groups[1].Value.TrimStart('\r', '\n'));

		/// <summary>
		/// Any checked= attribute anywhere in the input tag counts as checked.
		/// </summary>
		public bool Checked(string id) => Regex.Match(Page, "<input [^>]*name=\"" + Regex.Escape(Name(id)) + "\"[^>]*>").Value.Contains("checked=");

		/// <summary>
		/// Tests name drop-down entries by their shown text, not their value. The result is empty
		/// when no option is marked selected.
		/// </summary>
		public string Option(string id) => WebUtility.HtmlDecode(Regex.Match(Select(id), "<option selected=\"selected\" value=\"[^\"]*\">([^<]*)<").Groups[1].Value);

		/// <summary>
		/// The lazy match stops at the first closing select tag, so only this control's options are
		/// taken.
		/// </summary>
		string Select(string id) => Regex.Match(Page, "<select name=\"" + Regex.Escape(Name(id)) + "\".*?</select>", RegexOptions.Singleline).Value;

		/// <summary>
		/// Builds the form in layers: inputs, then selects, then textareas from Page, then the
		/// given overrides, then the postback fields. Later layers overwrite earlier ones in the
		/// dictionary, so an override always beats the shown value.
		/// </summary>
		string Send(string[] values, string target, string button = null, string buttonValue = null)
		{
			var f = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(Page, "<input [^>]*>"))
			{
				string type = Attr(m.Value, "type"), name = Attr(m.Value, "name");
				bool box = type == "checkbox" || type == "radio";
				// Submit buttons are left out because only the pressed one is sent, and file
				// inputs because the upload is added on its own. Check boxes and radio buttons
				// count only when checked, and send "on" when they have no value attribute.
				if (name != null && type != "submit" && type != "file" && (!box || m.Value.Contains("checked=")))
					f[name] = Attr(m.Value, "value") ?? (box ? "on" : "");
			}
			// As in a browser, a select sends its selected option, or its first option when none
			// is marked selected; a select with no options sends nothing.
			foreach (Match m in Regex.Matches(Page, "<select name=\"([^\"]*)\".*?</select>", RegexOptions.Singleline))
			{
				Match o = Regex.Match(m.Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
				if (!o.Success) o = Regex.Match(m.Value, "<option value=\"([^\"]*)\"");
				if (o.Success) f[m.Groups[1].Value] = WebUtility.HtmlDecode(o.Groups[1].Value);
			}
			foreach (Match m in Regex.Matches(Page, "<textarea [^>]*name=\"([^\"]*)\""))
				f[m.Groups[1].Value] = TextOf(m.Groups[1].Value);
			// values holds pairs of control ID and value. For a drop-down, the option text is
			// turned into that option's value: "DropDownListObjectType", "Message" sends the value
			// of the option whose text is Message. When no option matches, as for a text box, the
			// text is sent as given. A null removes the field, which is how an unchecked box is
			// posted.
			for (int i = 0; i < values.Length; i += 2)
			{
				string name = Name(values[i]);
				Match o = Regex.Match(Select(values[i]), "<option (?:selected=\"selected\" )?value=\"([^\"]*)\">" + Regex.Escape(values[i + 1] ?? "") + "<");
				if (values[i + 1] == null) f.Remove(name); else f[name] = o.Success ? WebUtility.HtmlDecode(o.Groups[1].Value) : values[i + 1];
			}
			// __EVENTTARGET names the control that raised the postback. It is empty for a button
			// press, and it is the link for Click or the changed control's form name for Change,
			// so the server runs that control's handler.
			f["__EVENTTARGET"] = target;
			f["__EVENTARGUMENT"] = "";
			if (button != null) f[button] = buttonValue;
			// Every post is multipart so that an upload can go with it; WebForms reads the fields
			// from this encoding as well.
			var form = new MultipartFormDataContent();
			foreach (var kv in f) form.Add(new StringContent(kv.Value), kv.Key);
			// The file field's name is looked up on the current page; on a page without filMyFile,
			// Name gives an empty string.
			if (Upload != null) form.Add(new ByteArrayContent(Upload), Name("filMyFile"), "upload.bin");
			Upload = null;
			// A WebForms form posts back to the address of its own page, which is Url.
			return Take(http.PostAsync(Url, form).Result);
		}

		/// <summary>
		/// The leading space keeps the name from matching as the tail of a longer attribute name.
		/// Only double-quoted values are found; the result is HTML-decoded, or null when the
		/// attribute is absent.
		/// </summary>
		static string Attr(string tag, string a)
		{
			Match m = Regex.Match(tag, " " + a + "=\"([^\"]*)\"");
			return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
		}
	}

	// Past the unsafe-connection warning, with the test group made current through the menu.
	Browser Open(string page = null)
	{
		var b = new Browser();
		// The first request of a new session lands on the warning page; ButtonYes then leads on to
		// the page that was asked for.
		b.Get("default.aspx");
		b.Press("ButtonYes");
		// The group menu is an AutoPostBack drop-down. It is changed only when another group is
		// current, and the choice holds for this session only.
		if (b.Option("DropDownListGroup") != G) b.Change("DropDownListGroup", G);
		// page can carry more query text, as in "globaloptions&toback=…", because it is appended
		// as it stands.
		if (page != null) b.Get("default.aspx?page=" + page);
		return b;
	}

	/// <summary>
	/// Grid cells are rendered without attributes, so a value shown in a grid appears exactly as
	/// &lt;td&gt;value&lt;/td&gt;. This tells a row apart from the same text elsewhere on the page,
	/// and Click uses the same form.
	/// </summary>
	static string Cell(string s) => "<td>" + s + "</td>";

	// The group the tests work in: made through GroupAdd.ascx, deleted through the groups list.
	public class TestGroup : IDisposable
	{
		/// <summary>
		/// Ticks modulo a million leaves up to six digits: ticks ending in 1234567 give "zt234567".
		/// The name also becomes the group's database, which the tests query through G.
		/// </summary>
		public readonly string Name = "zt" + DateTime.Now.Ticks % 1000000;

		/// <summary>
		/// xUnit runs this once, before the first test of the class. The fresh Browser is a new
		/// session, so it must answer the warning first.
		/// </summary>
		public TestGroup()
		{
			var b = new Browser();
			b.Get("default.aspx?page=groups");
			b.Press("ButtonYes");
			b.Click("Add new group");
			b.Press("ButtonUpdate", "TextBoxName", Name, "TextBoxInfo", "site tests", "TextBoxSessionExpirySec", "600",
				"CheckBoxActive", "on", "CheckBoxIsPublish", "on", "CheckBoxIsEnableLog", "on");
		}

		/// <summary>
		/// Runs once, after the last test of the class. Deleting the group through the site also
		/// drops its database, as the group test shows for its own second group.
		/// </summary>
		public void Dispose()
		{
			var b = new Browser();
			b.Get("default.aspx?page=groups");
			b.Press("ButtonYes");
			b.Click("Delete", Name);
		}
	}

	// --- Part 1: the site, groups, global options, users, home page

	[Fact]
	public void FirstVisitWarnsOfUnsafeConnectionAndYesReturnsToThePageAsked()
	{
		var b = new Browser();
		// The query string holds an encoded line break, to show that the requested address comes
		// back unchanged after the warning page.
		b.Get("default.aspx?page=groups&x=a%0Ab");
		Assert.Contains("securewarning.aspx", b.Url);
		b.Press("ButtonYes");
		Assert.EndsWith("default.aspx?page=groups&x=a%0Ab", b.Url);
		Assert.Contains(Cell(G), b.Page);
		// Once answered, the warning is not shown again in the same session.
		b.Get("default.aspx?page=groups");
		Assert.DoesNotContain("securewarning", b.Url);
	}

	[Fact]
	public void HomeShowsThePublishInfoPlainAndExtended()
	{
		// Checks the home page in its plain view, then in its extended view.
		var b = Open();
		Assert.Contains("Service published", b.Page);
		Assert.Contains(Cell(G), b.Page);
		// The users section appears only in the extended view, which the AutoPostBack check box
		// turns on.
		Assert.DoesNotContain("<h4>users</h4>", b.Page);
		b.Change("CheckBoxExtend", "on");
		Assert.Contains("<h4>users</h4>", b.Page);
		Assert.Contains(Cell(G), b.Page);
	}

	[Fact]
	public void MenuSwitchesTheCurrentGroup()
	{
		var b = new Browser();
		b.Get("default.aspx");
		b.Press("ButtonYes");
		// A new session starts with some other group current, so the change below really switches
		// groups.
		Assert.NotEqual(G, b.Option("DropDownListGroup"));
		b.Change("DropDownListGroup", G);
		Assert.Equal(G, b.Option("DropDownListGroup"));
		Assert.Contains(Cell(G), b.Page);
		// ButtonGroupEdit opens the edit page of the current group, whose name box must show G.
		b.Press("ButtonGroupEdit");
		Assert.Equal(G, b.Value("TextBoxName"));
	}

	[Fact]
	public void MenuLeadsToEveryScreen()
	{
		var b = Open();
		// Each entry is "link text=page name". The link is looked for on whatever page is current,
		// so each screen must offer the menu for the next click.
		foreach (var link in new[] { "Groups=groups", "Users=usersproperty", "Messages=groupmessages", "Commands=groupcommands",
			"Properties=groupproperties", "Logs=grouplogs", "Triggers=grouptriggers" })
		{
			b.Click(link.Split('=')[0]);
			Assert.Contains("page=" + link.Split('=')[1], b.Url);
			Assert.Equal(HttpStatusCode.OK, b.Status);
		}
		// ButtonView leads to the log entries page.
		b.Press("ButtonView");
		Assert.Contains("page=logs", b.Url);
		Assert.Contains("DataGridLogs", b.Page);
	}

	[Fact]
	public void GroupIsCreatedEditedAndDeletedAndItsDatabaseWithIt()
	{
		// A second group, so this test can delete a group without touching the fixture's.
		string name = G + "b";
		// A message type in G's own database; the messages page must stop showing it once the new
		// group is current.
		Sql(G, "INSERT Messages (ID, Name, Info) VALUES (UUID(), ?, '')", "MsgOfG");
		var b = Open("groupmessages");
		Assert.Contains(Cell("MsgOfG"), b.Page);
		b.Get("default.aspx?page=groups");
		b.Click("Add new group");
		b.Press("ButtonUpdate", "TextBoxName", name, "TextBoxInfo", "second", "TextBoxSessionExpirySec", "60");
		Assert.Contains(Cell(name), b.Page);
		// SHOW DATABASES LIKE returns the name while the database exists, and null after it is
		// dropped, as checked after the delete.
		Assert.Equal(name, Sql("rws", "SHOW DATABASES LIKE ?", name));
		// the new group is the current one: the message types shown are its own
		b.Get("default.aspx?page=groupmessages");
		// The page was fetched before this delete, so the check below only shows that the new
		// group's list never held G's type; the delete itself is cleanup.
		Sql(G, "DELETE FROM Messages WHERE Name = ?", "MsgOfG");
		Assert.DoesNotContain(Cell("MsgOfG"), b.Page);
		b.Get("default.aspx?page=groups");

		b.Click("Edit", name);
		Assert.Contains("value=\"second\"", b.Page);
		// The connection test buttons only report: good credentials give an OK label, and a wrong
		// user must not.
		b.Press("ButtonTestAdmin", "TextBoxAdminSqlConnString", "Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=rws;Password=rws");
		Assert.Contains(">OK</span>", b.Page);
		b.Press("ButtonTestService", "TextBoxServiceSqlConnString", "Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=nobody;Password=x");
		Assert.DoesNotContain("LabelTestServiceInfo\">OK<", b.Page);
		// An empty expiry must not break the page: the status stays OK.
		b.Press("ButtonUpdate", "TextBoxSessionExpirySec", "");
		Assert.Equal(HttpStatusCode.OK, b.Status);
		b.Press("ButtonCancel");
		Assert.Contains("page=groups", b.Url);
		b.Click("Edit", name);
		b.Press("ButtonUpdate", "TextBoxInfo", "edited", "CheckBoxIsExtError", "on");
		// The edited info and the extended-error box must both reach the group's row in the rws
		// database.
		Assert.Equal(1, Sql("rws", "SELECT ExtError FROM Groups WHERE Name = ? AND Info = 'edited'", name));

		b.Click("Delete", name);
		Assert.DoesNotContain(Cell(name), b.Page);
		Assert.Null(Sql("rws", "SHOW DATABASES LIKE ?", name));
		// the new group was the session's current one: its pages go on with the first group
		b.Get("default.aspx");
		Assert.Equal(HttpStatusCode.OK, b.Status);
	}

	[Fact]
	public void GroupsSortByName()
	{
		// The second click on the Name header reverses the first. In descending order, "zt…" comes
		// before "rwstest", so rwstest is found further down the page.
		var b = Open("groups");
		b.Click("Name");
		b.Click("Name");
		Assert.True(b.Page.IndexOf(Cell("rwstest")) > b.Page.IndexOf(Cell(G)));
	}

	[Fact]
	public void GroupPagesRefuseEmptyNameBadNumberAndUnknownGroup()
	{
		// The group count before the bad posts must be the same after them.
		var b = Open("groupadd");
		long count = Count("rws", "SELECT COUNT(*) FROM Groups");
		// An empty name and a non-numeric expiry must each fail the request (a status other than
		// OK) and add no row.
		b.Press("ButtonUpdate", "TextBoxName", "", "TextBoxSessionExpirySec", "60");
		Assert.NotEqual(HttpStatusCode.OK, b.Status);
		b.Get("default.aspx?page=groupadd");
		b.Press("ButtonUpdate", "TextBoxName", G + "x", "TextBoxSessionExpirySec", "ten");
		Assert.NotEqual(HttpStatusCode.OK, b.Status);
		Assert.Equal(count, Count("rws", "SELECT COUNT(*) FROM Groups"));

		// An unknown id gives an empty form. Saving it returns to the toback address, the groups
		// list, still without adding a group.
		b.Get("default.aspx?page=groupproperty&id=nosuchgroup&toback=default.aspx%3fpage%3dgroups");
		Assert.Equal("", b.Value("TextBoxName"));
		b.Press("ButtonUpdate", "TextBoxSessionExpirySec", "5");
		Assert.Contains("page=groups", b.Url);
		Assert.Equal(count, Count("rws", "SELECT COUNT(*) FROM Groups"));
	}

	[Fact]
	public void GlobalOptionsGenerateKeysSetAndTestConnectionsAndToggleExtendedErrors()
	{
		// The file's text is saved first, so the finally block can restore it whatever fails.
		string config = File.ReadAllText(ServiceConfig);
		string conn = "Provider=SQLOLEDB;Data Source=127.0.0.1;User ID=rws;Password=rws";
		var b = Open("globaloptions");
		try
		{
			// An empty key length must not break the page.
			b.Press("ButtonGenerateKeys", "TextBoxKeyLength", "");
			Assert.Equal(HttpStatusCode.OK, b.Status);
			b.Press("ButtonGenerateKeys", "TextBoxKeyLength", "512");
			// The last-modified label must show a date of the current year once keys are made.
			Assert.Contains(DateTime.Now.Year.ToString(), Regex.Match(b.Page, "LabelLastModified\">([^<]*)<").Groups[1].Value);
			Assert.Matches("key=\"ServiceRwsPrivKey\" value=\"[^\"]+\"", File.ReadAllText(ServiceConfig));

			b.Press("ButtonTestAdmin", "TextBoxAdminSqlConnString", conn);
			Assert.Contains(">OK</span>", b.Page);
			b.Press("ButtonTestService", "TextBoxServiceSqlConnString", conn.Replace("rws;", "nobody;"));
			Assert.DoesNotContain("LabelTestServiceInfo\">OK<", b.Page);

			// The trailing ";" tells the new value from the old one. It is read back through a new
			// session from Open, so it must have been stored and not just shown.
			b.Press("ButtonSetAdminSql", "TextBoxAdminSqlConnString", conn + ";");
			Assert.Equal(conn + ";", Open("globaloptions").Value("TextBoxAdminSqlConnString"));
			b.Press("ButtonSetServiceSql", "TextBoxServiceSqlConnString", conn + ";");
			Assert.Contains("key=\"ServiceRwsSqlConnString\" value=\"" + conn + ";\"", File.ReadAllText(ServiceConfig));

			// Flips whatever state it finds, so the test passes whichever way the option was set
			// before.
			bool on = !b.Checked("CheckBoxExtError");
			b.Change("CheckBoxExtError", on ? "on" : null);
			Assert.Contains("key=\"ServiceRwsExtError\" value=\"" + (on ? "true" : "false") + "\"", File.ReadAllText(ServiceConfig));
		}
		finally
		{
			// The admin connection string is put back through the site, and the service's settings
			// by rewriting its file.
			b.Press("ButtonSetAdminSql", "TextBoxAdminSqlConnString", conn);
			File.WriteAllText(ServiceConfig, config);
			// the service's host starts again after its Web.config changed: wait until it answers
			for (int i = 0; i < 60 && !ServiceAnswers(); i++) System.Threading.Thread.Sleep(500);
		}
	}

	[Fact]
	public void GlobalOptionsBackReturnsOnlyWithinTheSite()
	{
		// A toback address inside the site is followed by Back.
		var b = Open("globaloptions&toback=" + Uri.EscapeDataString(Root + "default.aspx?page=groups"));
		b.Click("Back");
		Assert.Contains("page=groups", b.Url);
		// A toback address outside the site is not followed: the page stays on global options.
		b.Get("default.aspx?page=globaloptions&toback=" + Uri.EscapeDataString("http://example.invalid/"));
		b.Click("Back");
		Assert.Contains("page=globaloptions", b.Url);
	}

	/// <summary>
	/// Any exception, such as a refused connection while the host restarts, counts as no answer.
	/// </summary>
	static bool ServiceAnswers()
	{
		try { return new HttpClient().GetAsync("http://127.0.0.1:8080/CydaRel.asmx/HelloWorld").Result.IsSuccessStatusCode; }
		catch (Exception) { return false; }
	}

	[Fact]
	public void UsersAreListedByPatternPagedSortedAndDeleted()
	{
		// The eleven users pu00 to pu10 match the pattern p*, and qa does not. With ten rows a
		// page, page one shows ten and the next page (the "&gt;" link, an encoded ">") shows one.
		for (int i = 0; i < 11; i++)
			Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), ?, 0, 1, '')", "pu" + i.ToString("00"));
		Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), 'qa', 0, 1, '')");
		var b = Open("usersproperty");
		b.Press("ButtonSelect", "DropDownListUsersPattern", "p*");
		Assert.DoesNotContain(Cell("qa"), b.Page);
		Assert.Equal(10, Regex.Matches(b.Page, "<td>pu\\d\\d</td>").Count);
		b.Click("&gt;");
		Assert.Equal(1, Regex.Matches(b.Page, "<td>pu\\d\\d</td>").Count);
		// Two clicks on the Name header; pu00 must be on the page then shown, so that its Delete
		// link can be clicked.
		b.Click("Name");
		b.Click("Name");
		Assert.Contains(Cell("pu00"), b.Page);
		b.Click("Delete", "pu00");
		Assert.DoesNotContain(Cell("pu00"), b.Page);
		// Deleting through the grid must remove the user's row from G's database.
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM Users WHERE Name='pu00'"));
	}

	[Fact]
	public void DeletingAUserOnAMiddlePageStaysOnThatPage()
	{
		// 21 users make pages of 10, 10 and 1. After a delete on page two, that page must still
		// show ten rows (one moves up from page three) and none of page one's rows.
		for (int i = 0; i < 21; i++)
			Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), ?, 0, 1, '')", "du" + i.ToString("00"));
		var b = Open("usersproperty");
		b.Press("ButtonSelect", "DropDownListUsersPattern", "d*");
		string first = Regex.Match(b.Page, "<td>(du\\d\\d)</td>").Groups[1].Value;
		b.Click("&gt;");
		b.Click("Delete", Regex.Match(b.Page, "<td>(du\\d\\d)</td>").Groups[1].Value);
		Assert.Equal(10, Regex.Matches(b.Page, "<td>du\\d\\d</td>").Count);
		Assert.DoesNotContain(Cell(first), b.Page);
	}

	[Fact]
	public void UserIsAddedThenEditedInfoEnabledPasswordAndLog()
	{
		var b = Open("usersproperty");
		b.Click("Add new user");
		b.Press("ButtonOk", "TextBoxName", "anna", "TextBoxPassword", "secret", "TextBoxInfo", "first", "CheckBoxIsLog", "on");
		Assert.Contains(Cell("anna"), b.Page);
		object hash = Sql(G, "SELECT PassHash FROM Users WHERE Name='anna'");
		// Checking CheckBoxIsLog adds a log setting of ObjectType 5 for the user, the type the log
		// settings page stores for User.
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectType=5 AND ObjectToLog='anna'"));

		b.Click("Edit", "anna");
		Assert.Contains("value=\"first\"", b.Page);
		// The nulls uncheck Enabled and the log box. The new password must change PassHash, and
		// unchecking the log box must remove the log setting.
		b.Press("ButtonUpdate", "TextBoxInfo", "second", "CheckBoxEnabled", null, "TextBoxPassword", "other", "CheckBoxLog", null);
		Assert.Contains("page=usersproperty", b.Url);
		Assert.Equal(0, Sql(G, "SELECT Enabled FROM Users WHERE Name='anna' AND Info='second'"));
		Assert.NotEqual(hash, Sql(G, "SELECT PassHash FROM Users WHERE Name='anna'"));
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectType=5 AND ObjectToLog='anna'"));
	}

	[Fact]
	public void CalendarPopupWritesThePickedDateIntoTheOpenersTextBox()
	{
		var b = Open("messages");
		// The page's calendar link carries the ID of the text box it fills; that ID must exist on
		// the page.
		string box = Regex.Match(b.Page, "calendar\\.aspx\\?formname=([^']*)'").Groups[1].Value;
		Assert.Contains("id=\"" + box + "\"", b.Page);
		b.Get("calendar.aspx?formname=" + box);
		Assert.Equal(HttpStatusCode.OK, b.Status);
		// The popup writes the picked date back into that box in the opening window.
		Assert.Contains("window.opener.document.getElementById", b.Page);
		Assert.Contains("type=\"date\"", b.Page);
	}

	// The detail view (viewinfo) and its two Back buttons: in the messages, commands, properties and log tests.
	[Fact]
	public void ErrorPageShowsItsTextAndReturns()
	{
		var b = Open();
		// The text holds markup and a line break: the markup must come back escaped and the line
		// break as two <br> tags.
		b.Get("default.aspx?page=error&text=" + Uri.EscapeDataString("Broken <b>\nsecond"));
		Assert.Contains("Broken &lt;b&gt;<br><br>second", b.Page);
		Assert.Contains("history.back()", b.Page);
	}

	// Adds a message, command or property type through its list's add link and edit page.
	static void AddItem(Browser b, string list, string link, string name, params string[] values)
	{
		// Enabled is checked first; the extra pairs come after it, so they can override it and any
		// other field.
		b.Get("default.aspx?page=" + list);
		b.Click(link);
		b.Press("ButtonUpdate", new[] { "TextBoxName", name, "CheckBoxEnabled", "on" }.Concat(values).ToArray());
	}

	// --- Part 2: messages, commands, properties, logs and triggers

	static string Now(int addDays = 0) => DateTime.Now.AddDays(addDays).ToString("yyyy-MM-dd HH:mm:ss");

	[Fact]
	public void MessageTypesAreAddedEditedSortedPagedAndRemoved()
	{
		var b = Open();
		AddItem(b, "groupmessages", "Add new message", "MsgA", "TextBoxInfo", "alpha", "TextBoxDelay", "60", "TextBoxMaxCount", "5");
		Assert.Contains(Cell("MsgA"), b.Page);
		// Adding a message type creates its own table: MsgA is found as msg_msga.
		Assert.Equal("msg_msga", Sql(G, "SHOW TABLES LIKE 'msg_msga'"));
		b.Click("Edit", "MsgA");
		Assert.Equal("alpha", b.Value("TextBoxInfo"));
		b.Press("ButtonUpdate", "TextBoxInfo", "beta", "TextBoxMaxCount", "7", "CheckBoxPublish", "on");
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Messages WHERE Name='MsgA' AND Info='beta' AND MaxCountOfUser=7 AND Publish=1"));

		// In descending name order the ten MsgP types come before MsgA, pushing it off the first
		// page of ten.
		for (int i = 0; i < 10; i++)
			Sql(G, "INSERT Messages (ID, Name, Info) VALUES (UUID(), ?, '')", "MsgP" + i);
		// The list is asked for again with refresh=1, because these rows went straight into the
		// database and not through the site.
		b.Get("default.aspx?page=groupmessages&refresh=1");
		b.Click("Name");
		b.Click("Name");
		Assert.True(b.Page.IndexOf(Cell("MsgP9")) < b.Page.IndexOf(Cell("MsgP8")));
		Assert.DoesNotContain(Cell("MsgA"), b.Page);
		b.Click("&gt;");
		Assert.Contains(Cell("MsgA"), b.Page);
		b.Click("Remove", "MsgA");
		Assert.DoesNotContain(Cell("MsgA"), b.Page);
		// Removing the type drops its table as well.
		Assert.Null(Sql(G, "SHOW TABLES LIKE 'msg_msga'"));
	}

	[Fact]
	public void RemovingTheOnlyRowOfTheLastPageShowsThePageBefore()
	{
		var b = Open();
		foreach (string t in new[] { "Message", "Property" })
		{
			string table = t == "Message" ? "Messages" : "Properties", list = "group" + table.ToLower();
			AddItem(b, list, "Add new " + t.ToLower(), "Zz" + t);
			// Fills until the count n is 11, 21, 31 and so on, so the last page of ten holds
			// exactly one row. For example, with 14 rows it inserts Fill14 to Fill20, and stops at
			// 21.
			for (long n = Count(G, "SELECT COUNT(*) FROM " + table); n % 10 != 1 || n < 11; n++)
				Sql(G, "INSERT " + table + " SET ID = UUID(), Name = ?" + (t == "Property" ? ", Access = 'R', DefaultValue = ''" : ""), "Fill" + n);
			try
			{
				b.Get("default.aspx?page=" + list + "&refresh=1");
				b.Click("Name");
				// Sorted by name, Zz… comes last; "&gt;" is followed until it is gone, at most
				// five times, to reach the last page.
				for (int i = 0; i < 5 && b.Page.Contains("&gt;</a>"); i++) b.Click("&gt;");
				b.Click("Remove", "Zz" + t);
				// After its only row is removed, the page before is shown, full with ten rows.
				Assert.Equal(10, Regex.Matches(b.Page, ">Remove</a>").Count);
			}
			// the other tests find their new rows on the first page
			finally { Sql(G, "DELETE FROM " + table + " WHERE Name LIKE 'Fill%'"); }
		}
	}

	[Fact]
	public void MessagesAreFilteredByUserDateAndTextViewedAndDeleted()
	{
		var b = Open();
		AddItem(b, "groupmessages", "Add new message", "MsgF");
		foreach (string u in new[] { "mu1", "mu2" })
			Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), ?, 0, 1, '')", u);
		// Three messages: mu1 now, mu2 now, and mu1 three days ago.
		Sql(G, "INSERT msg_MsgF (ID, UserName, Received, Content) VALUES (UUID(), 'mu1', NOW(), 'hello one'), (UUID(), 'mu2', NOW(), 'hello two'), (UUID(), 'mu1', NOW() - INTERVAL 3 DAY, 'old one')");
		b.Press("ButtonSelectMessages", "DropDownListGroupMessages", "MsgF");
		b.Change("DropDownListUsersPattern", "m*");
		// After the pattern m*, the user list may hold only names starting with m.
		Assert.DoesNotMatch("<option [^>]*value=\"[^m]", Regex.Match(b.Page, "<select name=\"[^\"]*DropDownListUser\".*?</select>", RegexOptions.Singleline).Value);

		// By user mu1: both of mu1's messages, whatever their age.
		b.Press("ButtonSelect", "CheckBoxOptionUser", "on", "DropDownListUser", "mu1", "CheckBoxOptionDate", null);
		Assert.Contains("hello one", b.Page); Assert.Contains("old one", b.Page); Assert.DoesNotContain("hello two", b.Page);
		// By date window: only the two recent messages.
		b.Press("ButtonSelect", "CheckBoxOptionUser", null, "CheckBoxOptionDate", "on", "TextBoxOptionDateFrom", Now(-1), "TextBoxOptionDateTo", Now(1));
		Assert.Contains("hello one", b.Page); Assert.Contains("hello two", b.Page); Assert.DoesNotContain("old one", b.Page);
		b.Press("ButtonSelect", "CheckBoxOptionDate", null, "CheckBoxOptionContains", "on", "TextBoxOptionContains", "two");
		Assert.DoesNotContain("hello one", b.Page); Assert.Contains("hello two", b.Page);

		// The View link in the row that has a cell mu2 opens the detail view, and ButtonBack1
		// returns from it.
		b.Click("View", "mu2");
		Assert.Contains("<b>Content: </b>hello two", b.Page);
		b.Press("ButtonBack1");
		b.Click("Delete", "mu2");
		Assert.DoesNotContain("hello two", b.Page);
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM msg_MsgF WHERE UserName='mu2'"));

		// the user chosen last is chosen again on the next visit; a date that cannot be read is reported
		b.Press("ButtonSelect", "CheckBoxOptionContains", null, "DropDownListUser", "mu2");
		b.Get("default.aspx?page=messages");
		Assert.Equal("mu2", b.Option("DropDownListUser"));
		b.Press("ButtonSelect", "CheckBoxOptionDate", "on", "TextBoxOptionDateFrom", "no date");
		Assert.Contains("page=error", b.Url);
	}

	[Fact]
	public void MessagesFollowTheGroupAndMessageChosenInTheMenu()
	{
		var b = Open();
		AddItem(b, "groupmessages", "Add new message", "MsgG");
		AddItem(b, "groupmessages", "Add new message", "MsgH");
		Sql(G, "INSERT msg_MsgG (ID, UserName, Received, Content) VALUES (UUID(), 'gu', NOW(), 'only in G')");
		b.Press("ButtonSelectMessages", "DropDownListGroupMessages", "MsgG");
		// With every filter off, all of MsgG's messages show.
		b.Press("ButtonSelect", "CheckBoxOptionUser", null, "CheckBoxOptionDate", null, "CheckBoxOptionContains", null);
		Assert.Contains("only in G", b.Page);
		b.Press("ButtonSelectMessages", "DropDownListGroupMessages", "MsgH");
		Assert.DoesNotContain("only in G", b.Page);
		b.Get("default.aspx?page=groupmessages");
		// Switching the group in the menu must show the other group's message types on the
		// Messages screen.
		b.Change("DropDownListGroup", "rwstest");
		b.Click("Messages");
		Assert.Contains(Cell("MessageTest"), b.Page);
	}

	[Fact]
	public void CommandTypesAreAddedEditedAndRemoved()
	{
		var b = Open();
		AddItem(b, "groupcommands", "Add new command", "CmdA", "TextBoxInfo", "alpha");
		Assert.Contains(Cell("CmdA"), b.Page);
		Assert.Equal("cmd_cmda", Sql(G, "SHOW TABLES LIKE 'cmd_cmda'"));
		b.Click("Edit", "CmdA");
		// Unchecking Enabled, checking Publish and setting the delay must all be stored in the
		// row.
		b.Press("ButtonUpdate", "CheckBoxEnabled", null, "CheckBoxPublish", "on", "TextBoxDelay", "30");
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Commands WHERE Name='CmdA' AND Enabled=0 AND Publish=1 AND DelayRemovalSeconds=30"));
		b.Click("Remove", "CmdA");
		Assert.DoesNotContain(Cell("CmdA"), b.Page);
		Assert.Null(Sql(G, "SHOW TABLES LIKE 'cmd_cmda'"));
	}

	[Fact]
	public void CommandsAreFilteredByUserTextDateSentAndExpiredViewedAndDeleted()
	{
		var b = Open();
		AddItem(b, "groupcommands", "Add new command", "CmdF");
		foreach (string u in new[] { "cu1", "cu2" })
			Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), ?, 0, 1, '')", u);
		// Three commands: cu1 sent now; cu2 written now, expired an hour ago and not sent; cu1
		// written three days ago, neither sent nor expired.
		Sql(G, "INSERT cmd_CmdF (ID, UserName, Content, Written, Expired, Sent) VALUES (UUID(), 'cu1', 'sent one', NOW(), NULL, NOW()), " +
			"(UUID(), 'cu2', 'waiting two', NOW(), NOW() - INTERVAL 1 HOUR, NULL), (UUID(), 'cu1', 'old three', NOW() - INTERVAL 3 DAY, NULL, NULL)");
		b.Press("ButtonSelectCommand", "DropDownListGroupCommands", "CmdF");
		Assert.Contains("<b>CmdF</b>", b.Page);

		b.Press("ButtonSelect", "CheckBoxOptionUser", "on", "DropDownListUsersPattern", "c*", "DropDownListUser", "cu1", "CheckBoxOptionWrittenDate", null);
		Assert.Contains("sent one", b.Page); Assert.Contains("old three", b.Page); Assert.DoesNotContain("waiting two", b.Page);
		// Turning the user filter off lets the date window choose: the two recent commands.
		b.Press("ButtonSelect", "CheckBoxOptionUser", null, "CheckBoxOptionWrittenDate", "on", "TextBoxOptionWrittenDateFrom", Now(-1), "TextBoxOptionWrittenDateTo", Now(1));
		Assert.Contains("sent one", b.Page); Assert.Contains("waiting two", b.Page); Assert.DoesNotContain("old three", b.Page);
		b.Press("ButtonSelect", "CheckBoxOptionWrittenDate", null, "CheckBoxOptionContains", "on", "TextBoxOptionContains", "two");
		Assert.DoesNotContain("sent one", b.Page); Assert.Contains("waiting two", b.Page);
		// Only the sent command passes the sent filter.
		b.Press("ButtonSelect", "CheckBoxOptionContains", null, "CheckBoxOptionIsSent", "on");
		Assert.Contains("sent one", b.Page); Assert.DoesNotContain("waiting two", b.Page); Assert.DoesNotContain("old three", b.Page);
		// The user filter is off here; choosing cu2 only sets the user that the detail view's Back
		// must keep.
		b.Press("ButtonSelect", "CheckBoxOptionIsSent", null, "CheckBoxOptionIsExpired", "on", "DropDownListUser", "cu2");
		Assert.DoesNotContain("sent one", b.Page); Assert.Contains("waiting two", b.Page);

		b.Click("View", "cu2");
		Assert.Contains("<b>Content: </b>waiting two", b.Page);
		b.Press("ButtonBack");
		Assert.Equal("cu2", b.Option("DropDownListUser"));
		b.Click("Delete", "cu2");
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM cmd_CmdF WHERE UserName='cu2'"));
		b.Press("ButtonSelect", "CheckBoxOptionWrittenDate", "on", "TextBoxOptionWrittenDateFrom", "never");
		Assert.Contains("page=error", b.Url);
	}

	[Fact]
	public void PropertyDefinitionsAreAddedTypedOrUploadedEditedAndRemoved()
	{
		var b = Open();
		AddItem(b, "groupproperties", "Add new property", "PrpT", "TextBoxDefault", "typed", "CheckBoxRead", "on");
		Assert.Contains(Cell("PrpT"), b.Page);
		Assert.Equal("prp_prpt", Sql(G, "SHOW TABLES LIKE 'prp_prpt'"));
		// DefaultValue comes back as bytes, read here as UTF-8 text.
		Assert.Equal("typed", System.Text.Encoding.UTF8.GetString((byte[])Sql(G, "SELECT DefaultValue FROM Properties WHERE Name='PrpT'")));
		b.Get("default.aspx?page=groupproperties");
		b.Click("Add new property");
		// The upload goes with the next Press. Byte 250 is not valid UTF-8 on its own, so it shows
		// the value is stored as bytes and not as text.
		b.Upload = new byte[] { 1, 2, 3, 250 };
		b.Press("ButtonUpdate", "TextBoxName", "PrpU", "CheckBoxWrite", "on");
		Assert.Equal(new byte[] { 1, 2, 3, 250 }, (byte[])Sql(G, "SELECT DefaultValue FROM Properties WHERE Name='PrpU'"));

		b.Click("Edit", "PrpT");
		Assert.Equal("typed", b.Value("TextBoxDefault"));
		b.Press("ButtonUpdate", "TextBoxDefault", "retyped", "CheckBoxWrite", "on", "CheckBoxDefValueForAll", "on", "CheckBoxAnonymous", "on");
		// Read was checked when the property was added and Write now, so Access must be RW. Trim
		// drops any padding the column adds.
		Assert.Equal("RW", ((string)Sql(G, "SELECT Access FROM Properties WHERE Name='PrpT' AND DefaultForAll=1 AND Anonymous=1")).Trim());
		Assert.Equal("retyped", System.Text.Encoding.UTF8.GetString((byte[])Sql(G, "SELECT DefaultValue FROM Properties WHERE Name='PrpT'")));
		b.Click("Remove", "PrpU");
		Assert.DoesNotContain(Cell("PrpU"), b.Page);
		Assert.Null(Sql(G, "SHOW TABLES LIKE 'prp_prpu'"));
	}

	[Fact]
	public void PropertyValuesAreFilteredByUserTextAndDatesViewedDeletedAndRefreshed()
	{
		var b = Open();
		AddItem(b, "groupproperties", "Add new property", "PrpV");
		AddItem(b, "groupproperties", "Add new property", "PrpW");
		// the menu must reselect the chosen property: choose one that is not its first entry
		string p = Regex.IsMatch(b.Page, "DropDownListGroupProperties\"[^>]*>\\s*<option[^>]*>PrpV<") ? "PrpW" : "PrpV";
		foreach (string u in new[] { "vu1", "vu2" })
			Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), ?, 0, 1, '')", u);
		// vu1 was never read and was written now; vu2 was read now and written three days ago.
		Sql(G, "INSERT prp_" + p + " (ID, UserName, LastRead, LastWrite, Content) VALUES (UUID(), 'vu1', NULL, NOW(), 'value one'), " +
			"(UUID(), 'vu2', NOW(), NOW() - INTERVAL 3 DAY, 'value two')");
		b.Press("ButtonSelectProperty", "DropDownListGroupProperties", p);
		Assert.Equal(p, b.Option("DropDownListGroupProperties"));

		b.Press("ButtonSelect", "CheckBoxOptionUser", "on", "DropDownListUser", "vu1", "CheckBoxOptionWrittenDate", null, "CheckBoxOptionReadDate", null);
		Assert.Contains("value one", b.Page); Assert.DoesNotContain("value two", b.Page);
		b.Press("ButtonSelect", "CheckBoxOptionUser", null, "CheckBoxOptionContains", "on", "TextBoxOptionContains", "two");
		Assert.DoesNotContain("value one", b.Page); Assert.Contains("value two", b.Page);
		// The written-only box posts back at once; then the written window picks vu1 alone.
		b.Change("CheckBoxIsWritten", "on", "CheckBoxOptionContains", null);
		b.Press("ButtonSelect", "CheckBoxOptionWrittenDate", "on", "TextBoxOptionWrittenDateFrom", Now(-1), "TextBoxOptionWrittenDateTo", Now(1));
		Assert.Contains("value one", b.Page); Assert.DoesNotContain("value two", b.Page);
		b.Change("CheckBoxIsRead", "on", "CheckBoxIsWritten", null, "CheckBoxOptionWrittenDate", null);
		b.Press("ButtonSelect", "CheckBoxOptionReadDate", "on", "TextBoxOptionReadDateFrom", Now(-1), "TextBoxOptionReadDateTo", Now(1));
		// Only vu2 has a LastRead inside the window; vu1's is NULL.
		Assert.DoesNotContain("value one", b.Page); Assert.Contains("value two", b.Page);
		b.Press("ButtonSelect", "CheckBoxIsRead", null, "CheckBoxOptionReadDate", null, "DropDownListUser", "vu2");
		// The second click on the User header reverses the order, so vu2 comes before vu1.
		b.Click("User");
		b.Click("User");
		Assert.True(b.Page.IndexOf("value two") < b.Page.IndexOf("value one"));

		// Value rows are found by their ID cell, read from the database, because both rows can
		// show the same user elsewhere.
		b.Click("View", Sql(G, "SELECT ID FROM prp_" + p + " WHERE UserName='vu2'").ToString());
		Assert.Contains("<b>Content: </b>value two", b.Page);
		b.Press("ButtonBack");
		Assert.Equal("vu2", b.Option("DropDownListUser"));
		b.Click("Delete", Sql(G, "SELECT ID FROM prp_" + p + " WHERE UserName='vu2'").ToString());
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM prp_" + p + " WHERE UserName='vu2'"));
		Sql(G, "INSERT prp_" + p + " (ID, UserName, LastRead, LastWrite, Content) VALUES (UUID(), 'vu2', NOW(), NOW(), 'value three')");
		// The refresh must show a row that was added straight into the database.
		b.Press("ButtonRefresh");
		Assert.Contains("value three", b.Page);
		b.Change("CheckBoxIsWritten", "on");
		b.Press("ButtonSelect", "CheckBoxOptionWrittenDate", "on", "TextBoxOptionWrittenDateFrom", "never");
		Assert.Contains("page=error", b.Url);
	}

	[Fact]
	public void LogIsFilteredByUserDateCodeObjectTypeObjectAndTextViewedAndDeleted()
	{
		// Three log entries: L1 code 0, object type 2; L2 code 7, object type 4; L3 the same as L1
		// but three days old.
		Sql(G, "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) VALUES " +
			"('L1', NOW(), 'lu1', 0, 2, 'MsgL', 'sent message'), ('L2', NOW(), 'lu2', 7, 4, 'PrpL', 'wrote property'), " +
			"('L3', NOW() - INTERVAL 3 DAY, 'lu1', 0, 1, 'LogIn', 'old login')");
		Sql(G, "INSERT Users (ID, Name, PassHash, Enabled, Info) VALUES (UUID(), 'lu1', 0, 1, ''), (UUID(), 'lu2', 0, 1, '')");
		var b = Open("logs");
		b.Press("ButtonSelect", "CheckBoxOptionUser", "on", "DropDownListUser", "lu1", "CheckBoxOptionDate", null);
		Assert.Contains(Cell("L1"), b.Page); Assert.Contains(Cell("L3"), b.Page); Assert.DoesNotContain(Cell("L2"), b.Page);
		b.Press("ButtonSelect", "CheckBoxOptionUser", null, "CheckBoxOptionDate", "on", "TextBoxOptionDateFrom", Now(-1), "TextBoxOptionDateTo", Now(1));
		Assert.Contains(Cell("L1"), b.Page); Assert.Contains(Cell("L2"), b.Page); Assert.DoesNotContain(Cell("L3"), b.Page);
		b.Press("ButtonSelect", "CheckBoxOptionCode", "on", "TextBoxOptionCode", "7");
		Assert.DoesNotContain(Cell("L1"), b.Page); Assert.Contains(Cell("L2"), b.Page);
		// The object type Message selects ObjectType 2, so only L1 passes.
		b.Press("ButtonSelect", "CheckBoxOptionCode", null, "CheckBoxObjectType", "on", "DropDownListObjectType", "Message");
		Assert.Contains(Cell("L1"), b.Page); Assert.DoesNotContain(Cell("L2"), b.Page);
		b.Press("ButtonSelect", "CheckBoxObjectType", null, "CheckBoxOptionObject", "on", "TextBoxOptionObject", "PrpL");
		Assert.DoesNotContain(Cell("L1"), b.Page); Assert.Contains(Cell("L2"), b.Page);
		// The user filter is off, so choosing lu2 only sets the user that Back must keep.
		b.Press("ButtonSelect", "CheckBoxOptionObject", null, "CheckBoxOptionContains", "on", "TextBoxOptionContains", "sent", "DropDownListUser", "lu2");
		Assert.Contains(Cell("L1"), b.Page); Assert.DoesNotContain(Cell("L2"), b.Page);

		b.Click("View", "L1");
		Assert.Contains("<b>Content: </b>sent message", b.Page);
		b.Press("ButtonBack");
		Assert.Equal("lu2", b.Option("DropDownListUser"));
		b.Click("Delete", "L1");
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM Log WHERE ID='L1'"));
		// 21 entries: deleting one on the second page stays on that page
		Sql(G, "INSERT Log (ID, DateTime, UserName, Code, ObjectType, Object, Content) SELECT CONCAT('P', seq), NOW(), 'lp', 0, 1, 'X', 'paged' FROM seq_10_to_30");
		b.Press("ButtonSelect", "TextBoxOptionContains", "paged");
		b.Click("&gt;");
		b.Click("Delete", Regex.Match(b.Page, "<td>(P\\d\\d)</td>").Groups[1].Value);
		// The "&lt;" link shows the list is still on a page after the first.
		Assert.Contains(">&lt;</a>", b.Page);
		b.Press("ButtonSelect", "CheckBoxOptionCode", "on", "TextBoxOptionCode", "seven");
		Assert.Contains("page=error", b.Url);
	}

	[Fact]
	public void LogSettingsAreListedByTypeAddedEditedAndDeleted()
	{
		var b = Open();
		AddItem(b, "groupcommands", "Add new command", "CmdL");
		b.Get("default.aspx?page=grouplogs");
		b.Click("Add new");
		// An empty expiry must not break the page.
		b.Press("ButtonOk", "TextBoxExpired", "");
		Assert.Equal(HttpStatusCode.OK, b.Status);
		// The default type's object list offers GetCommand, stored as ObjectType 1.
		b.Press("ButtonOk", "DropDownListObject", "GetCommand", "TextBoxExpired", "3600", "CheckBoxOnError", "on");
		b.Click("Add new");
		// Changing the type posts back and fills the object list with that type's objects, such as
		// CmdL.
		b.Change("DropDownListType", "Command");
		b.Press("ButtonOk", "DropDownListObject", "CmdL", "TextBoxExpired", "60");
		b.Click("Add new");
		b.Change("DropDownListType", "User");
		b.Press("ButtonOk", "TextBoxUser", "lguser", "TextBoxExpired", "0");
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectType=1 AND ObjectToLog='GetCommand' AND Expired=3600 AND OnError=1"));
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectType=3 AND ObjectToLog='CmdL' AND Expired=60"));
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectType=5 AND ObjectToLog='lguser'"));

		b.Press("ButtonSelect", "DropDownListLogsType", "Command");
		Assert.Contains(Cell("CmdL"), b.Page); Assert.DoesNotContain(Cell("GetCommand"), b.Page);
		// a log missing from the list cached for the Command type still opens for editing
		b.Get("default.aspx?page=grouplog&log=" + Sql(G, "SELECT ID FROM Logs WHERE ObjectToLog='GetCommand'"));
		Assert.Equal("3600", b.Value("TextBoxExpired"));
		b.Get("default.aspx?page=grouplogs");
		b.Press("ButtonSelect", "DropDownListLogsType", "All");
		Assert.Contains(Cell("GetCommand"), b.Page);
		b.Click("Edit", "GetCommand");
		// A non-numeric expiry must not break the page; the valid value after it must be stored.
		b.Press("ButtonOk", "TextBoxExpired", "ten");
		Assert.Equal(HttpStatusCode.OK, b.Status);
		b.Press("ButtonOk", "TextBoxExpired", "7200", "CheckBoxOnError", null);
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectToLog='GetCommand' AND Expired=7200 AND OnError=0"));
		b.Click("Delete", "GetCommand");
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM Logs WHERE ObjectToLog='GetCommand'"));
	}

	[Fact]
	public void LogSettingsOfAnotherTypeAreShownFromTheirFirstPage()
	{
		// Eleven user log settings fill two pages, and a single LogOut setting of ObjectType 1 is
		// added.
		for (int i = 0; i < 11; i++)
			Sql(G, "INSERT Logs (ID, ObjectType, ObjectToLog) VALUES (UUID(), 5, ?)", "lp" + i.ToString("00"));
		Sql(G, "INSERT Logs (ID, ObjectType, ObjectToLog) VALUES (UUID(), 1, 'LogOut')");
		var b = Open("grouplogs");
		b.Press("ButtonSelect", "DropDownListLogsType", "User");
		b.Click("&gt;");
		// Moving from page two of one type to another type must show the new type's first page,
		// where LogOut is.
		b.Press("ButtonSelect", "DropDownListLogsType", "Service");
		Assert.Contains(Cell("LogOut"), b.Page);
	}

	[Fact]
	public void TriggersAreGeneratedTestedAddedListedByMethodEditedAndDeleted()
	{
		var b = Open("grouptriggers");
		b.Click("Add new trigger");
		b.Change("DropDownListMethods", "SendMessage");
		// ButtonGen fills the code box with a template for the chosen method.
		b.Press("ButtonGen");
		string code = b.Text("TextBoxCode");
		Assert.Contains("SendMessage", code);
		// ButtonTest compiles the code: a black "ok" label on success, compared in lower case, and
		// a red label on a compile error.
		b.Press("ButtonTest");
		Assert.Contains("labeltest\" style=\"color:black;\">ok<", b.Page.ToLower());
		// Ending the Sub with End Function is a syntax error, which must give the red label.
		b.Press("ButtonTest", "TextBoxCode", code.Replace("End Sub", "End Function"));
		Assert.Contains("LabelTest\" style=\"color:Red;\">", b.Page);
		// The Post type is stored as Type 1 and the language as vb.
		b.Press("ButtonOk", "DropDownListTypes", "Post", "TextBoxObject", "MsgT", "TextBoxCode", code, "CheckBoxActive", "on", "TextBoxInfo", "after send");
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Triggers WHERE Method='SendMessage' AND Type=1 AND Object='MsgT' AND Lang='vb' AND Enabled=1"));
		string id = (string)Sql(G, "SELECT ID FROM Triggers WHERE Object='MsgT'");

		// The list filtered by method must show the trigger only under SendMessage.
		b.Press("ButtonSelect", "DropDownListMethods", "GetCommand");
		Assert.DoesNotContain(Cell(id), b.Page);
		b.Press("ButtonSelect", "DropDownListMethods", "SendMessage");
		Assert.Contains(Cell(id), b.Page);
		b.Click("Edit", id);
		Assert.Equal("MsgT", b.Value("TextBoxObject"));
		// Choosing Subst stores Type 2, and unchecking Active stores Enabled 0.
		b.Press("ButtonOk", "DropDownListTypes", "Subst", "CheckBoxActive", null);
		Assert.Equal(1L, Count(G, "SELECT COUNT(*) FROM Triggers WHERE ID = ? AND Type=2 AND Enabled=0", id));
		b.Click("Delete", id);
		Assert.Equal(0L, Count(G, "SELECT COUNT(*) FROM Triggers WHERE ID = ?", id));
	}
}
