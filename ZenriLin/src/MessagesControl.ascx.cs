/*
 * Lets a user filter the current group's messages by user name, date range and contained text, and
 * lists the result in a paged, sortable grid with View and Delete commands. The filter boxes
 * persist in Session between visits: RestoreOptions fills them on first load, and SaveOptions
 * writes them after a successful search. SetMessages runs the query through the current group
 * message and caches the result in Session["CurrentMessages"]. Each later postback handler calls
 * SetMessages(false) to reuse that cache before changing the grid, and only a Select click passes
 * true to force a fresh query. SetGrid binds whatever collection SetMessages left in msgs.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using System.Collections.Specialized;

using QualaNix;


namespace ZenriLin
{
	public class MessagesControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Read again from Session["GroupObj"] on each SetMessages call.
		/// </summary>
		protected   Group group = null;
		/// <summary>
		/// Stays null until SetMessages finds it by the name in Session["GroupMessageCurrent"];
		/// once set within a request it is not looked up again.
		/// </summary>
		protected   GroupMessage groupMessage = null;
		/// <summary>
		/// Current result, read from and written to Session["CurrentMessages"] by SetMessages and
		/// bound by SetGrid.
		/// </summary>
		protected   Messages msgs = null;

		protected System.Web.UI.WebControls.Literal Literal1;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionDateFrom;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionUser;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionDate;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionDateTo;
		protected System.Web.UI.WebControls.Literal Literal2;
		protected System.Web.UI.WebControls.DropDownList DropDownListUsersPattern;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionContains;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionContains;
        protected System.Web.UI.WebControls.DataGrid DataGridMessages;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.DropDownList DropDownListUser;



		private void Page_Load(object sender, System.EventArgs e)
		{
	
			// Runs on every request, postbacks included, and gives each date box a link to its own
			// calendar popup.
			Literal1.Text = this.CallJScript(TextBoxOptionDateFrom);
			Literal2.Text = this.CallJScript(TextBoxOptionDateTo);

			if(!IsPostBack)
			{
				// Initial users pattern.
				DropDownListUsersPattern.Items.Clear();
				// Name filters offered for users: "*" for all, one per letter, and "[0-9]*"; "*"
				// comes first and is the fallback when no saved pattern matches.
				string[] patts = 
					{"*","a*","b*","c*","d*","e*","f*","g*","h*","i*","j*","k*","l*","m*","n*",
						 "o*","p*","q*","r*","s*","t*","u*","v*","w*","x*","y*","z*","[0-9]*"};
				StringCollection patt_collection = new StringCollection();

				patt_collection.AddRange(patts);
				DropDownListUsersPattern.DataSource = patt_collection;
				DropDownListUsersPattern.DataBind();

				// The pattern must be restored before SyncUsers, because SyncUsers reads the
				// selected pattern to fill the user list.
				RestoreOptions();
				this.SyncUsers();
				// The user list is filled only now, so the saved user is selected here.
				if(Session["OptionsUser"]!=null)
				{
					this.SelectItem(DropDownListUser,(string)Session["OptionsUser"]);
				}

				// check last user by default.
				if(Session["OptionsSelectUser"]==null && DropDownListUser.SelectedValue != null && DropDownListUser.SelectedValue.Length > 0)
				{
					// Only on a session's first visit, when no checkbox state has been saved and
					// the list has a selected user: the default is to filter by that user.
					CheckBoxOptionUser.Checked = true;
				}

				// init date.
				if(Session["OptionsSelectDate"]==null)
				{
					// With no saved date state the range defaults to the last day; for example, at
					// 10:00 it runs from 10:00 yesterday to 10:00 now. A box that already holds
					// text keeps it.
					CheckBoxOptionDate.Checked = true;
					DateTime dtTo = DateTime.Now;
					if(TextBoxOptionDateTo.Text.Length == 0)
						TextBoxOptionDateTo.Text = dtTo.ToString();

                    TimeSpan oneday = new TimeSpan(1,0,0,0);

					DateTime dtFrom = dtTo - oneday;
					if(TextBoxOptionDateFrom.Text.Length == 0)
						TextBoxOptionDateFrom.Text = dtFrom.ToString();
				}

				// Reuses the cached result if there is one, otherwise queries with the boxes as
				// just restored.
				this.SetMessages(false);
				if(Session["messages_pageindex"]!=null)
				{
					int pageind = (int)Session["messages_pageindex"];
					// Returns to the page that was shown when a message was opened; the View
					// command stores this index.
					DataGridMessages.CurrentPageIndex = (int)Session["messages_pageindex"];
				}

				if(msgs != null && Session["OptionsMessagesSort"]!=null && Session["OptionsMessagesSortDirection"] != null)
				{
					// Reapplies the sort that RestoreOptions read from the cached collection,
					// since SetMessages has just reloaded that collection.
					msgs.ApplySort((string)Session["OptionsMessagesSort"],(ListSortDirection)Session["OptionsMessagesSortDirection"]);
				}
				this.SetGrid();
			}
		}

		// Sync users list to pattern.
		private void SyncUsers()
		{
			// Fill users.
			DropDownListUser.Items.Clear();

			// Without a group in Session the user list stays empty.
			Group group = (Group)Session["GroupObj"];
			if(group != null)
			{
				string patt = DropDownListUsersPattern.SelectedValue;
				Users usrs = null;
				
				// A null pattern lists every user; otherwise the group filters by the pattern,
				// e.g. "a*".
				if(patt == null)
				{
					usrs = group.GetUsers();
				}
				else
				{
					usrs = group.GetUsers(patt);
				}

				if(usrs != null)
				{
					StringCollection strCol = new StringCollection();
					foreach(User usr in usrs)
					{
						// Only names are kept, so each list item's text and value are both the
						// user name.
						strCol.Add(usr.Name);
					}

					DropDownListUser.DataSource = strCol;
					DropDownListUser.DataBind();
				}
			}
		}

		// Restore options from Session.
		private void RestoreOptions()
		{
			if(Session["OptionsSelectUser"]!=null)
			{
				CheckBoxOptionUser.Checked = (bool)Session["OptionsSelectUser"];
			}

			if(Session["OptionsSelectDate"]!=null)
			{
				CheckBoxOptionDate.Checked = (bool)Session["OptionsSelectDate"];
			}

			if(Session["OptionsUsersPattern"]!=null)
			{
				this.SelectItem(DropDownListUsersPattern,(string)Session["OptionsUsersPattern"]);
			}

			if(Session["OptionsUser"]!=null)
			{
				this.SelectItem(DropDownListUser,(string)Session["OptionsUser"]);
			}

			if(Session["OptionsDateFrom"]!=null)
			{
				TextBoxOptionDateFrom.Text = (string)Session["OptionsDateFrom"];
			}

			if(Session["OptionsDateTo"]!=null)
			{
				TextBoxOptionDateTo.Text = (string)Session["OptionsDateTo"];
			}

			if(Session["OptionsSelectContains"]!=null)
			{
				CheckBoxOptionContains.Checked = (bool)Session["OptionsSelectContains"];
			}

			// save sort expression and sort direction for next time
			msgs = (Messages)Session["CurrentMessages"];
			// Records the cached collection's sort in Session before Page_Load reloads and
			// re-sorts it.
			if(msgs != null)
			{
				if(msgs.SortProperty != null)
				{
					Session["OptionsMessagesSort"] = msgs.SortProperty.Name;
				}
				Session["OptionsMessagesSortDirection"] = msgs.SortDirection;
			}
		}


		/// <summary>
		/// Selects the first item whose text equals text, or item 0 when none matches, e.g. a saved
		/// value no longer in the list.
		/// </summary>
		public void SelectItem(DropDownList list, string text)
		{
			ListItem itm2sel = list.Items.FindByText(text);
			if(itm2sel != null)
				list.SelectedIndex = list.Items.IndexOf(itm2sel);
			else
				list.SelectedIndex = 0;
		}

		// Save options to session.
		private void SaveOptions()
		{
			// PropertiesControl reads and writes the same keys, so a user, pattern and dates
			// chosen here carry over to that view.
			Session["OptionsSelectUser"] = CheckBoxOptionUser.Checked;
			Session["OptionsSelectDate"] = CheckBoxOptionDate.Checked;
			Session["OptionsUsersPattern"] = DropDownListUsersPattern.SelectedValue;
			Session["OptionsUser"] = DropDownListUser.SelectedValue;
			Session["OptionsDateFrom"] = TextBoxOptionDateFrom.Text;
			Session["OptionsDateTo"] = TextBoxOptionDateTo.Text;
			Session["OptionsSelectContains"] = CheckBoxOptionContains.Checked;
		}


		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// InitializeComponent runs first, so the handlers, Load included, are attached before
			// the base raises later events.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.DropDownListUsersPattern.SelectedIndexChanged += new System.EventHandler(this.DropDownListUsersPattern_SelectedIndexChanged);
			this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
			this.DataGridMessages.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridMessages_ItemCommand);
			this.DataGridMessages.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridMessages_PageIndexChanged);
			this.DataGridMessages.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridMessages_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		
		}

		/// <summary>
		/// Cuts text longer than count and marks the cut; for example, "abcdef" with count 3 gives
		/// "abc ...". Null gives empty text.
		/// </summary>
		protected string ViewShort(string st, int count)
		{
			if(st == null)
				return "";
			
			if(st.Length > count)
				return st.Substring(0,count) + " ...";
			else
				return st;
		}

		/// <summary>
		/// DateTime.MinValue stands for no date and is shown as empty text.
		/// </summary>
		protected string ViewDate(DateTime dt)
		{
			if(dt == DateTime.MinValue)
				return "";
			else
				return dt.ToString();
		}

		/// <summary>
		/// Builds a link that opens calendar.aspx in a 154 by 188 popup named calendar_window,
		/// passing the box's ClientID as formname.
		/// </summary>
		public string CallJScript(TextBox obj)
		{
			string ret = "<STRONG><A href=\"javascript:calendar_window=window.open('calendar.aspx?formname=";
			ret += obj.ClientID;
			ret += "','calendar_window','width=154,height=188');calendar_window.focus()\"><IMG src=\"img/button_date.gif\"></A></STRONG>";

			return ret;
		}

		private void ButtonOptions_Click(object sender, System.EventArgs e)
		{			
			try
			{
				this.SetMessages(true);
				this.SaveOptions();
			}
			catch(Exception)
			{
			}
		}

		private void DropDownListUsersPattern_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Refills only the user list to match the new pattern; the cached result is kept until
			// the next Select.
			this.SyncUsers();
		}

		// Set messages collection.
		private void SetMessages(bool bNew)
		{
			// Get messages.
			group = (Group)Session["GroupObj"];
			if(group != null)
			{
				// A true bNew drops the cached result so that the query below runs again.
				if(bNew)
				{
					Session.Remove("CurrentMessages");
					msgs = null;
				}

				// Get current group message.
				if(groupMessage == null)
				{
					// Keyed by the name stored in Session["GroupMessageCurrent"].
					groupMessage = group.GroupMessages[(string)Session["GroupMessageCurrent"]];
				}

				msgs = (Messages)Session["CurrentMessages"];
				if(msgs == null && groupMessage != null)
				{
					DateTime dtNow = DateTime.Now;
					// An unchecked filter passes empty text, and an unchecked date range passes
					// the current time for both bounds. DateTime.Parse throws FormatException on
					// text it cannot read.
					msgs = groupMessage.GetMessages(
						CheckBoxOptionUser.Checked ? DropDownListUser.SelectedValue : "",
						CheckBoxOptionDate.Checked ? DateTime.Parse(TextBoxOptionDateFrom.Text) : dtNow,
						CheckBoxOptionDate.Checked ? DateTime.Parse(TextBoxOptionDateTo.Text) : dtNow,
						CheckBoxOptionContains.Checked ? TextBoxOptionContains.Text : "",
						"UserName");
		
					Session["CurrentMessages"] = msgs;
				}
			}
		}

		private void ButtonSelect_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The query runs before the save, so options are stored only when it succeeds; a
				// parse error skips SaveOptions.
				this.SetMessages(true);
				this.SaveOptions();

				// The new result is shown from its first page.
				this.DataGridMessages.CurrentPageIndex = 0;
				this.SetGrid();
			}
			catch(Exception ex)
			{
				// Any failure sends its message, URL-encoded, to the error page.
				this.Response.Redirect("default.aspx?page=error&text="+Server.UrlEncode(ex.Message));
			}
		}

		private void DataGridMessages_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{			
			// View info.
			if(e.CommandName == "View")
			{
				this.SetMessages(false);
				if(this.msgs != null)
				{
					// The text of the row's fifth cell is the key used to find the message.
					Message msg = msgs[e.Item.Cells[4].Text];
					if(msg!=null)
					{
						string content = "<p><b>User: </b>{0}</p><p><b>Received: </b>{1}</p><p><b>ID: </b>{2}</p><p><b>Content: </b>{3}</p><p><b>Read: </b>{4}</p><p><b>Answer: </b>{5}</p>";
						// Text fields are HTML-encoded before they go into the markup; the read
						// date is shown only for a message that has been read.
						string info = String.Format(content,HttpUtility.HtmlEncode(msg.UserName),msg.Received,HttpUtility.HtmlEncode(msg.ID),HttpUtility.HtmlEncode(msg.Content),
							msg.IsRead ? msg.DateRead.ToString():"",HttpUtility.HtmlEncode(msg.Answer));

						Session["ViewInfo"] = info;
						// Saved so that Page_Load returns to this page when the view page sends
						// the user back to the toback URL.
						Session["messages_pageindex"] = this.DataGridMessages.CurrentPageIndex;
						this.Response.Redirect("default.aspx?page=viewinfo&toback="+Server.UrlEncode(this.Request.Url.ToString()));
					}
				}
			}

			// Delete message.
			if(e.CommandName == "Delete")
			{
				this.SetMessages(false);
				if(this.msgs != null)
				{				
					// Removes the message by the same fifth-cell key, which can leave the current
					// page past the end.
					msgs.Remove(e.Item.Cells[4].Text);

					// fix last page error.
					if(this.DataGridMessages.CurrentPageIndex>0 && this.DataGridMessages.CurrentPageIndex*this.DataGridMessages.PageSize >= msgs.Count)
					{
						// For example, with PageSize 10 and 21 items on page index 2, a delete
						// leaves 20; because 2*10 >= 20, the grid steps back to index 1.
						this.DataGridMessages.CurrentPageIndex--;
					}
				
					this.SetGrid();
				}
			}
		}

		// Set datagrid
		private void SetGrid()
		{
			DataGridMessages.DataSource = null;			
			DataGridMessages.DataSource = msgs;
			// With ID as the key field, the grid's DataKeys hold each row's ID after DataBind.
			DataGridMessages.DataKeyField = "ID";							
			DataGridMessages.DataBind();		
		}


		private void DataGridMessages_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.SetMessages(false);
			if(this.msgs != null)
			{
				DataGridMessages.DataSource = null;
				// The new index is set before DataBind so that the rows bound are those of the
				// chosen page.
				DataGridMessages.CurrentPageIndex = e.NewPageIndex;
				DataGridMessages.DataSource = msgs;
				DataGridMessages.DataKeyField = "ID";
				DataGridMessages.DataBind();
			}
		}

		private void DataGridMessages_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			this.SetMessages(false);
			if(this.msgs != null)
			{
				// Sorts the cached collection by the clicked column; RestoreOptions reads this
				// sort back on the next first load.
				msgs.ApplySort(e.SortExpression);
			}

			this.SetGrid();
		}
	}
}
