/*
 * Filters the current group's properties by user name, contained text, write date and read date,
 * and lists them in a paged, sortable grid with View and Delete commands. It follows the same flow
 * as MessagesControl: the filter boxes are restored from Session and saved to it, and
 * SetProperties queries through the current group property and caches the result in
 * Session["CurrentProperties"]. Postback handlers reuse that cache through SetProperties(false)
 * before SetGrid rebinds. It shares MessagesControl's option keys, storing its write date range
 * where that control stores its date range; the read range and the two flags are not saved.
 */
namespace ZenriLin
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	using System.Collections.Specialized;
	using QualaNix;


	public class PropertiesControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Read again from Session["GroupObj"] on each SetProperties call.
		/// </summary>
		protected   Group group = null;
		/// <summary>
		/// Stays null until SetProperties finds it by the name in Session["GroupPropertyCurrent"];
		/// once set within a request it is not looked up again.
		/// </summary>
		protected   GroupProperty groupProperty = null;
		/// <summary>
		/// Current result, read from and written to Session["CurrentProperties"] by SetProperties
		/// and bound by SetGrid.
		/// </summary>
		protected   Properties prps = null;

		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionContains;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionContains;
		protected System.Web.UI.WebControls.Literal LiteralWrittenTo;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionWrittenDateTo;
		protected System.Web.UI.WebControls.Literal LiteralWrittenFrom;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionWrittenDateFrom;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionWrittenDate;
		protected System.Web.UI.WebControls.DropDownList DropDownListUser;
		protected System.Web.UI.WebControls.DropDownList DropDownListUsersPattern;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionUser;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Literal LiteralReadTo;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionReadDateTo;
		protected System.Web.UI.WebControls.Literal LiteralReadFrom;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionReadDateFrom;
		protected System.Web.UI.WebControls.DataGrid DataGridProperties;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionReadDate;




		protected System.Web.UI.WebControls.CheckBox CheckBoxIsWritten;
		protected System.Web.UI.WebControls.CheckBox CheckBoxIsRead;
		protected System.Web.UI.WebControls.Button ButtonRefresh;
		
		private void Page_Load(object sender, System.EventArgs e)
		{
	
			// Runs on every request and gives each of the four date boxes a link to its own
			// calendar popup.
			LiteralWrittenFrom.Text = this.CallJScript(TextBoxOptionWrittenDateFrom);
			LiteralWrittenTo.Text = this.CallJScript(TextBoxOptionWrittenDateTo);
			LiteralReadFrom.Text = this.CallJScript(TextBoxOptionReadDateFrom);
			LiteralReadTo.Text = this.CallJScript(TextBoxOptionReadDateTo);

			if(!IsPostBack)
			{
				// Initial users pattern.
				DropDownListUsersPattern.Items.Clear();
				string[] patts = 
					{"*","a*","b*","c*","d*","e*","f*","g*","h*","i*","j*","k*","l*","m*","n*",
						 "o*","p*","q*","r*","s*","t*","u*","v*","w*","x*","y*","z*","[0-9]*"};
				StringCollection patt_collection = new StringCollection();

				patt_collection.AddRange(patts);
				DropDownListUsersPattern.DataSource = patt_collection;
				DropDownListUsersPattern.DataBind();

				// Restores the pattern before SyncUsers reads it to fill the user list.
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
					// written date
					CheckBoxIsWritten.Checked = false;
					// With no saved date state, the write and read ranges both default to the last
					// day; for example, at 10:00 each runs from 10:00 yesterday to 10:00 now.
					// Boxes that already hold text keep it.
					CheckBoxOptionWrittenDate.Checked = true;
					DateTime dtWrittenTo = DateTime.Now;
					if(TextBoxOptionWrittenDateTo.Text.Length == 0)
						TextBoxOptionWrittenDateTo.Text = dtWrittenTo.ToString();

					TimeSpan oneday = new TimeSpan(1,0,0,0);

					DateTime dtWrittenFrom = dtWrittenTo - oneday;
					if(TextBoxOptionWrittenDateFrom.Text.Length == 0)
						TextBoxOptionWrittenDateFrom.Text = dtWrittenFrom.ToString();
					
					// read date
					CheckBoxIsRead.Checked = false;
					// The read date checkbox is checked here while CheckBoxIsRead stays unchecked;
					// nothing at this point changes either box's Enabled state.
					CheckBoxOptionReadDate.Checked = true;
					DateTime dtReadTo = DateTime.Now;
					if(TextBoxOptionReadDateTo.Text.Length == 0)
						TextBoxOptionReadDateTo.Text = dtReadTo.ToString();

					DateTime dtReadFrom = dtReadTo - oneday;
					if(TextBoxOptionReadDateFrom.Text.Length == 0)
						TextBoxOptionReadDateFrom.Text = dtReadFrom.ToString();


				}

				// Reuses the cached result if there is one, otherwise queries with the restored
				// and defaulted boxes.
				this.SetProperties(false);
				if(Session["properties_pageindex"]!=null)
				{
					int pageind = (int)Session["properties_pageindex"];
					// Returns to the page stored by the View command before it redirected.
					DataGridProperties.CurrentPageIndex = (int)Session["properties_pageindex"];
				}

				if(prps != null && Session["OptionsPropertiesSort"]!=null && Session["OptionsPropertiesSortDirection"] != null)
				{
					// Reapplies a sort saved under OptionsPropertiesSort, but only when both the
					// name and the direction are in Session.
					prps.ApplySort((string)Session["OptionsPropertiesSort"],(ListSortDirection)Session["OptionsPropertiesSortDirection"]);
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
				// e.g. "b*".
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
				// The shared OptionsSelectDate key drives only the write date checkbox.
				CheckBoxOptionWrittenDate.Checked = (bool)Session["OptionsSelectDate"];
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
				// The shared date keys fill only the write range; the read range boxes keep their
				// defaults or posted text.
				TextBoxOptionWrittenDateFrom.Text = (string)Session["OptionsDateFrom"];
			}

			if(Session["OptionsDateTo"]!=null)
			{
				TextBoxOptionWrittenDateTo.Text = (string)Session["OptionsDateTo"];
			}

			if(Session["OptionsSelectContains"]!=null)
			{
				// The contains checkbox is restored, but its text box is not, so the search text
				// itself starts empty.
				CheckBoxOptionContains.Checked = (bool)Session["OptionsSelectContains"];
			}

			// save sort expression and sort direction for next time
			if(prps != null)
			{
				if(prps.SortProperty != null)
				{
					Session["OptionsPropertiesSort"] = prps.SortProperty.Name;
				}
				Session["OptionsPropertiesSortDirection"] = prps.SortDirection;
			}
		}


		public void SelectItem(DropDownList list, string text)
		{
			// Selects the first item whose text equals text, or item 0 when none matches, e.g. a
			// user missing from the current pattern.
			ListItem itm2sel = list.Items.FindByText(text);
			if(itm2sel != null)
				list.SelectedIndex = list.Items.IndexOf(itm2sel);
			else
				list.SelectedIndex = 0;
		}

		// Save options to session.
		private void SaveOptions()
		{
			// MessagesControl uses the same keys, so a user, pattern and write range chosen here
			// carry over to it.
			Session["OptionsSelectUser"] = CheckBoxOptionUser.Checked;
			Session["OptionsSelectDate"] = CheckBoxOptionWrittenDate.Checked;
			Session["OptionsUsersPattern"] = DropDownListUsersPattern.SelectedValue;
			Session["OptionsUser"] = DropDownListUser.SelectedValue;
			Session["OptionsDateFrom"] = TextBoxOptionWrittenDateFrom.Text;
			Session["OptionsDateTo"] = TextBoxOptionWrittenDateTo.Text;
			Session["OptionsSelectContains"] = CheckBoxOptionContains.Checked;
		}


		override protected void OnInit(EventArgs e)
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
			this.CheckBoxIsRead.CheckedChanged += new System.EventHandler(this.CheckBoxIsRead_CheckedChanged);
			this.CheckBoxOptionReadDate.CheckedChanged += new System.EventHandler(this.CheckBoxOptionReadDate_CheckedChanged);
			this.CheckBoxIsWritten.CheckedChanged += new System.EventHandler(this.CheckBoxIsWritten_CheckedChanged);
			this.CheckBoxOptionWrittenDate.CheckedChanged += new System.EventHandler(this.CheckBoxOptionWrittenDate_CheckedChanged);
			this.DataGridProperties.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridProperties_ItemCommand);
			this.DataGridProperties.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridProperties_PageIndexChanged);
			this.ButtonRefresh.Click += new System.EventHandler(this.ButtonRefresh_Click);
			this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
			this.DataGridProperties.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridProperties_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		/// <summary>
		/// Cuts text longer than count and marks the cut; for example, "abcdef" with count 4 gives
		/// "abcd ...". Null gives empty text.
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

		protected string ViewDate(DateTime dt)
		{
			// DateTime.MinValue stands for no date and is shown as "-".
			if(dt == DateTime.MinValue)
				return "-";
			else
				return dt.ToString();
		}

		public string CallJScript(TextBox obj)
		{
			// Builds a link that opens calendar.aspx in a 154 by 188 popup named calendar_window,
			// passing the box's ClientID as formname.
			string ret = "<STRONG><A href=\"javascript:calendar_window=window.open('calendar.aspx?formname=";
			ret += obj.ClientID;
			ret += "','calendar_window','width=154,height=188');calendar_window.focus()\"><IMG src=\"img/button_date.gif\"></A></STRONG>";

			return ret;
		}


		/// <summary>
		/// Re-queries with the current boxes and saves the options. Any exception, including a date
		/// that cannot be parsed, leaves the grid unchanged and shows its message on the error page.
		/// </summary>
		private void ButtonSelect_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The query runs before the save, so options are stored only when it succeeds.
				this.SetProperties(true);
				this.SaveOptions();

				// The new result is shown from its first page.
				this.DataGridProperties.CurrentPageIndex = 0;
				this.SetGrid();

			}
			catch(Exception ex)
			{
				this.Response.Redirect("default.aspx?page=error&text="+Server.UrlEncode(ex.Message));
			}
		}

		// Set datagrid
		private void SetGrid()
		{
			DataGridProperties.DataSource = null;			
			DataGridProperties.DataSource = prps;
			// With ID as the key field, the grid's DataKeys hold each row's ID after DataBind.
			DataGridProperties.DataKeyField = "ID";							
			DataGridProperties.DataBind();		
		}

		// Set properties collection.
		private void SetProperties(bool bNew)
		{
			// Get properties.
			group = (Group)Session["GroupObj"];
			if(group != null)
			{
				// A true bNew drops the cached result so that the query below runs again.
				if(bNew)
				{
					Session.Remove("CurrentProperties");
					prps = null;
				}

				// Get current group property.
				if(groupProperty == null)
				{
					// Keyed by the name stored in Session["GroupPropertyCurrent"].
					groupProperty = group.GroupProperties[(string)Session["GroupPropertyCurrent"]];
				}

				prps = (Properties)Session["CurrentProperties"];
				if(prps == null && groupProperty != null)
				{
					DateTime dtNow = DateTime.Now;
					// The user and contains filters pass empty text when unchecked; each date
					// range whose checkbox is unchecked passes the current time for both bounds.
					// The IsWritten and IsRead flags are passed as they stand. DateTime.Parse
					// throws FormatException on unreadable text.
					prps = groupProperty.GetPropeties(
						CheckBoxOptionUser.Checked ? DropDownListUser.SelectedValue : "",
						CheckBoxOptionContains.Checked ? TextBoxOptionContains.Text : "",
						CheckBoxIsWritten.Checked,
						CheckBoxOptionReadDate.Checked ? DateTime.Parse(TextBoxOptionReadDateFrom.Text) : dtNow,
						CheckBoxOptionReadDate.Checked ? DateTime.Parse(TextBoxOptionReadDateTo.Text) : dtNow,
						CheckBoxIsRead.Checked,
						CheckBoxOptionWrittenDate.Checked ? DateTime.Parse(TextBoxOptionWrittenDateFrom.Text) : dtNow,
						CheckBoxOptionWrittenDate.Checked ? DateTime.Parse(TextBoxOptionWrittenDateTo.Text) : dtNow,
						"UserName");
		
					Session["CurrentProperties"] = prps;
				}
			}
		}
		

		private void DataGridProperties_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			this.SetProperties(false);
			if(this.prps != null)
			{
				DataGridProperties.DataSource = null;
				// The new index is set before DataBind so that the rows bound are those of the
				// chosen page.
				DataGridProperties.CurrentPageIndex = e.NewPageIndex;
				DataGridProperties.DataSource = prps;
				DataGridProperties.DataKeyField = "ID";
				DataGridProperties.DataBind();
			}

		}
		private void DataGridProperties_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			this.SetProperties(false);
			if(this.prps != null)
			{
				// Sorts the cached collection by the clicked column's sort expression.
				prps.ApplySort(e.SortExpression);
			}

			this.SetGrid();
		}

		private void CheckBoxIsWritten_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the write date checkbox only while CheckBoxIsWritten is checked; its checked
			// state is left as it is.
			if(this.CheckBoxIsWritten.Checked)
			{
				this.CheckBoxOptionWrittenDate.Enabled = true;
			}
			else
			{
				this.CheckBoxOptionWrittenDate.Enabled = false;
			}
		}


		private void CheckBoxOptionWrittenDate_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void CheckBoxIsRead_CheckedChanged(object sender, System.EventArgs e)
		{
			// Enables the read date checkbox only while CheckBoxIsRead is checked; its checked
			// state is left as it is.
			if(this.CheckBoxIsRead.Checked)
			{
				this.CheckBoxOptionReadDate.Enabled = true;
			}
			else
			{
				this.CheckBoxOptionReadDate.Enabled = false;
			}
		}

		private void CheckBoxOptionReadDate_CheckedChanged(object sender, System.EventArgs e)
		{
		}

		private void DataGridProperties_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{			
			// View info.
			if(e.CommandName == "View")
			{
				this.SetProperties(false);
				if(this.prps != null)
				{
					// The text of the row's first cell is the key used to find the property.
					Property prop = prps[e.Item.Cells[0].Text];
					if(prop != null)
					{
						string content = "<p><b>User: </b>{0}</p><p><b>ID: </b>{1}</p><p><b>Read: </b>{2}</p><p><b>Written: </b>{3}</p><p><b>Content: </b>{4}</p>";
						// Missing read or write times show as "-", and text fields are
						// HTML-encoded before they go into the markup.
						string info = String.Format(content,HttpUtility.HtmlEncode(prop.UserName),HttpUtility.HtmlEncode(prop.ID),
							prop.IsLastReadNull() ? "-":prop.LastRead.ToString(),
							prop.IsLastWriteNull() ? "-":prop.LastWrite.ToString(),
							HttpUtility.HtmlEncode(prop.Content));

						Session["ViewInfo"] = info;
						// Saved so that Page_Load returns to this page when the view page sends
						// the user back to the toback URL.
						Session["properties_pageindex"] = this.DataGridProperties.CurrentPageIndex;
						this.Response.Redirect("default.aspx?page=viewinfo&toback="+Server.UrlEncode(this.Request.Url.ToString()));
					}
				}
			}
			
			// Delete property.
			if(e.CommandName == "Delete")
			{
				this.SetProperties(false);
				if(this.prps != null)
				{				
					// Removes the property by the same first-cell key, which can leave the current
					// page past the end.
					prps.Remove(e.Item.Cells[0].Text);

					// fix last page error.
					if(this.DataGridProperties.CurrentPageIndex>0 && this.DataGridProperties.CurrentPageIndex*this.DataGridProperties.PageSize >= prps.Count)
					{
						// For example, with PageSize 10 and 11 items on page index 1, a delete
						// leaves 10; because 1*10 >= 10, the grid steps back to index 0.
						this.DataGridProperties.CurrentPageIndex--;
					}
				
					this.SetGrid();
				}
			}
		}

		private void ButtonRefresh_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Re-runs the query with the current boxes but, unlike ButtonSelect_Click, saves
				// no options and keeps the current page index.
				this.SetProperties(true);
				this.SetGrid();
			}
			catch(Exception ex)
			{
				// Any failure sends its message, URL-encoded, to the error page.
				this.Response.Redirect("default.aspx?page=error&text="+Server.UrlEncode(ex.Message));
			}
		}

	}
}
