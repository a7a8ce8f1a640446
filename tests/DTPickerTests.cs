/*
 * Drives the date picker example pages over HTTP the way a browser does: it reads each page, posts
 * back a day link's target and argument with the page's hidden state fields, and checks that the
 * text box shows the picked day. A further empty postback checks that the day is kept.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using Xunit;

// Through the DTPicker example page on the running host (scripts/host.sh DTPicker/example 8082).
public class DTPickerTests
{
	const string Url = "http://127.0.0.1:8082/Default.aspx";

	/// <summary>
	/// Needs the id attribute just before value; with no match it answers an empty string.
	/// </summary>
	static string Field(string page, string name) => Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value;

	static string TextBox(string page) => Regex.Match(page, "<input type=\"text\" value=\"([^\"]*)\" name=\"Picker\\$ctl00\"").Groups[1].Value;

	/// <summary>
	/// Argument 31, for example, gives 2/1/2000.
	/// </summary>
	static DateTime Day(Match link) => new DateTime(2000, 1, 1).AddDays(int.Parse(link.Groups[2].Value));

	static string Post(HttpClient client, string page, string target, string argument, string url = Url)
	{
		// The view state and event validation from the last page must go back with each post, or
		// the server has nothing to restore the picker from.
		var form = new FormUrlEncodedContent(new Dictionary<string, string> {
			{ "__VIEWSTATE", Field(page, "__VIEWSTATE") }, { "__EVENTVALIDATION", Field(page, "__EVENTVALIDATION") },
			{ "__EVENTTARGET", target }, { "__EVENTARGUMENT", argument } });
		return client.PostAsync(url, form).Result.Content.ReadAsStringAsync().Result;
	}

	[Fact]
	public void PickedDayShowsInTextBoxAndIsKept()
	{
		using (var client = new HttpClient())
		{
			string page = client.GetStringAsync(Url).Result;
			Assert.Equal(DateTime.Today.ToString("M/d/yyyy"), TextBox(page));
			// Each handler the script puts on the drop-down button is a function the page defines.
			foreach (Match handler in Regex.Matches(page, @"\.onclick=(\w+);"))
				Assert.Contains("function " + handler.Groups[1].Value + "(", page);
			// The last day link is in the next month, so never today; its argument counts days from 1/1/2000.
			Match day = Regex.Matches(page, @"__doPostBack\('([^']+)','(\d+)'\)").Cast<Match>().Last();
			string picked = Day(day).ToString("M/d/yyyy");
			page = Post(client, page, day.Groups[1].Value, day.Groups[2].Value);
			Assert.Equal(picked, TextBox(page));
			// An empty target makes a plain postback, so the text box can only show the day
			// through view state.
			Assert.Equal(picked, TextBox(Post(client, page, "", "")));
		}
	}

	[Fact]
	public void PickedDayAfterTwelfthUnderDayFirstCulture()
	{
		const string dayFirst = "http://127.0.0.1:8082/DayFirst.aspx"; // the same page under en-GB (day/month/year)
		using (var client = new HttpClient())
		{
			string page = client.GetStringAsync(dayFirst).Result;
			// A day past 12 cannot be read back as a month, so a month-first parse would fail or
			// differ; skipping today makes sure the text box actually changed.
			Match day = Regex.Matches(page, @"__doPostBack\('([^']+)','(\d+)'\)").Cast<Match>().First(m => Day(m).Day > 12 && Day(m) != DateTime.Today);
			// Under en-GB, "d" gives day first, so 25 March 2000 is 25/03/2000.
			string picked = Day(day).ToString("d", new CultureInfo("en-GB"));
			page = Post(client, page, day.Groups[1].Value, day.Groups[2].Value, dayFirst);
			Assert.Equal(picked, TextBox(page));
			Assert.Equal(picked, TextBox(Post(client, page, "", "", dayFirst)));
		}
	}
}
