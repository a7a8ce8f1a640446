/*
 * Shows the commands of the session group's current group command in a pageable, sortable grid,
 * filtered by user, content text, a written-date range and the expired and sent flags. SetCommands
 * fetches the list through the group command and caches it in Session["CurrentCommands"], so
 * paging, sorting, viewing and deleting reuse that list until the Select button forces a fresh
 * query. SetGrid binds whatever SetCommands left in cmds, so SetCommands must run first. Filter
 * choices, the page index and the sort are kept in session keys, and a first request runs
 * RestoreOptions, SyncUsers, the defaults, SetCommands and SetGrid in that order to rebuild the
 * earlier view.
 */
namespace ZenriLin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for CommandsControl.
	/// </summary>
	public class CommandsControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Read again from Session["GroupObj"] by SyncUsers and SetCommands each time they run.
		/// </summary>
		protected QualaNix.Group			group		= null;
		/// <summary>
		/// Looked up from Session["GroupCommandCurrent"] by SetCommands, which keeps it once it is
		/// set for this request.
		/// </summary>
		protected QualaNix.GroupCommand		groupCommand= null;
		/// <summary>
		/// The current result list, the same object that SetCommands stores in
		/// Session["CurrentCommands"].
		/// </summary>
		protected QualaNix.Commands			cmds		= null;

		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionContains;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionContains;
		protected System.Web.UI.WebControls.DropDownList DropDownListUser;
		protected System.Web.UI.WebControls.DropDownList DropDownListUsersPattern;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionUser;
		protected System.Web.UI.WebControls.Panel Panel1;

		protected System.Web.UI.WebControls.TextBox TextBoxOptionWrittenDateTo;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionWrittenDateFrom;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionWrittenDate;
		protected System.Web.UI.WebControls.Literal LiteralWrittenTo;
		protected System.Web.UI.WebControls.Literal LiteralWrittenFrom;
		protected System.Web.UI.WebControls.DataGrid DataGridCommands;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionIsExpired;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionIsSent;

		protected System.Web.UI.WebControls.Literal LiteralCommandName;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Runs on every request, postbacks included, so both calendar links always carry the
			// text boxes' current client IDs.
			LiteralWrittenFrom.Text = CallJScript(TextBoxOptionWrittenDateFrom);
			LiteralWrittenTo.Text	= CallJScript(TextBoxOptionWrittenDateTo);

			if(!IsPostBack)
			{
				// set users pattern
				DropDownListUsersPattern.Items.Clear();

				// Twenty-eight name patterns with "*" first; SyncUsers hands the selected one
				// unchanged to Group.GetUsers.
				string[] ss1 = {"*", "a*", "b*", "c*", "d*", "e*", "f*", "g*", "h*", "i*", "j*", "k*", "l*", "m*", "n*",
								   "o*", "p*", "q*", "r*", "s*", "t*", "u*", "v*", "w*", "x*", "y*", "z*", "[0-9]*"};				
				System.Collections.Specialized.StringCollection sc;
				sc		= new System.Collections.Specialized.StringCollection();
				sc.AddRange(ss1);

				DropDownListUsersPattern.DataSource = sc;
				DropDownListUsersPattern.DataBind();

				RestoreOptions();
				SyncUsers();
				// the user list is filled only now: select the saved user in it
				if(Session["OptionsUser"] != null)
					SelectItem(DropDownListUser, (string)Session["OptionsUser"]);

				// default properties
				if(Session["OptionsSelectUser"] == null)
					if(DropDownListUser.SelectedValue != null)
						if(DropDownListUser.SelectedValue.Length != 0)
							CheckBoxOptionUser.Checked		= true;

				// With no saved date option, the date filter is switched on and only empty boxes
				// are filled, giving a one-day window: at 10:00 today, To becomes today 10:00 and
				// From yesterday 10:00.
				if(Session["OptionsSelectDate"] == null)
				{
					CheckBoxOptionWrittenDate.Checked	= true;
					DateTime d				= DateTime.Now;
					if(TextBoxOptionWrittenDateTo.Text.Length == 0)
						TextBoxOptionWrittenDateTo.Text	= d.ToString();
					TimeSpan   sp			= new TimeSpan(1, 0, 0, 0);
					d		-= sp;
					if(TextBoxOptionWrittenDateFrom.Text.Length == 0)
						TextBoxOptionWrittenDateFrom.Text= d.ToString();
				}

				// False keeps any cached list, so coming back from the view page shows the same
				// result without a new query.
				SetCommands(false);

				if(groupCommand != null)
					LiteralCommandName.Text = "<b>" + groupCommand.Name + "</b>";

				// The View command saves this index before leaving the page, so the grid reopens
				// on the page the user left.
				if(Session["commands_pageindex"] != null)
				{
					int i=(int)Session["commands_pageindex"];
					DataGridCommands.CurrentPageIndex = (int)Session["commands_pageindex"];
				}

				// A saved sort is reapplied only when both the property name and the direction
				// were stored.
				if(cmds != null && Session["OptionsCommandsSort"] != null
					&& Session["OptionsCommandsSortDirection"] != null)
					cmds.ApplySort((string)Session["OptionsCommandsSort"], 
						(System.ComponentModel.ListSortDirection)Session["OptionsCommandsSortDirection"]);

				SetGrid();
			}
		}

		/// <summary>
		/// Refills the user list with the names of the session group's users, filtered by the
		/// selected pattern; with no group in session the list is left empty.
		/// </summary>
		private void SyncUsers()
		{
			DropDownListUser.Items.Clear();
			group = (QualaNix.Group)Session["GroupObj"];
			if(group != null)
			{
				string s	= DropDownListUsersPattern.SelectedValue;
				QualaNix.Users	users = null;
				// A null pattern loads every user of the group through the overload that takes no
				// filter.
				if(s == null)
					users	= group.GetUsers();
				else
					users	= group.GetUsers(s);
				
				if(users != null)
				{
                    System.Collections.Specialized.StringCollection	sc = new System.Collections.Specialized.StringCollection();
					foreach(QualaNix.User u in users)
						sc.Add(u.Name);
					DropDownListUser.DataSource = sc;
					DropDownListUser.DataBind();
				}
			}		
		}

		/// <summary>
		/// Copies saved filter choices from session back into the controls; a key that was never
		/// saved leaves its control unchanged.
		/// </summary>
		private void RestoreOptions()
		{
			if(Session["OptionsSelectUser"] != null)
				CheckBoxOptionUser.Checked			= (bool)Session["OptionsSelectUser"];
			if(Session["OptionsSelectDate"] != null)
				CheckBoxOptionWrittenDate.Checked	= (bool)Session["OptionsSelectDate"];

			if(Session["OptionsUsersPattern"] != null)
				SelectItem(DropDownListUsersPattern, (string)Session["OptionsUsersPattern"]);
			if(Session["OptionsUser"] != null)
				SelectItem(DropDownListUser, (string)Session["OptionsUser"]);

			if(Session["OptionsDateFrom"] != null)
				TextBoxOptionWrittenDateFrom.Text	= (string)Session["OptionsDateFrom"];
			if(Session["OptionsDateTo"] != null)
				TextBoxOptionWrittenDateTo.Text		= (string)Session["OptionsDateTo"];

			if(Session["OptionsSelectContains"] != null)
				CheckBoxOptionContains.Checked		= (bool)Session["OptionsSelectContains"];
			
			// Only when a list is already loaded is its current sort written to session, for
			// Page_Load to reapply.
			if(cmds != null)
			{
				if(cmds.SortProperty != null)
					Session["OptionsCommandsSort"]		= cmds.SortProperty.Name;
				Session["OptionsCommandsSortDirection"]	= cmds.SortDirection;
			}
		}
		
		/// <summary>
		/// Selects the first item whose text matches, or the first item of the list when none
		/// matches.
		/// </summary>
		public void SelectItem(DropDownList list, string text)
		{
			ListItem it		= list.Items.FindByText(text);
			if(it != null)
				list.SelectedIndex	= list.Items.IndexOf(it);
			else
				list.SelectedIndex	= 0;
		}

		/// <summary>
		/// Counterpart of RestoreOptions; ButtonSelect_Click calls it so the chosen filter carries
		/// over to later visits.
		/// </summary>
		private void SaveOptions()
		{
			Session["OptionsSelectUser"]		= CheckBoxOptionUser.Checked;
			Session["OptionsSelectDate"]		= CheckBoxOptionWrittenDate.Checked;
			Session["OptionsUsersPattern"]		= DropDownListUsersPattern.SelectedValue;
			Session["OptionsUser"]				= DropDownListUser.SelectedValue;
			Session["OptionsDateFrom"]			= TextBoxOptionWrittenDateFrom.Text;
			Session["OptionsDateTo"]			= TextBoxOptionWrittenDateTo.Text;
			Session["OptionsSelectContains"]	= CheckBoxOptionContains.Checked;
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ButtonSelect.Click			+= new EventHandler(this.ButtonSelect_Click);
			this.DataGridCommands.ItemCommand += new DataGridCommandEventHandler(this.DataGridCommands_ItemCommand);
			this.DataGridCommands.PageIndexChanged += new DataGridPageChangedEventHandler(this.DataGridCommands_PageIndexChanged);
			this.DataGridCommands.SortCommand += new DataGridSortCommandEventHandler(this.DataGridCommands_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Cuts text longer than count and marks the cut: ("abcdef", 3) gives "abc ..."; null gives
		/// an empty string.
		/// </summary>
		protected string ViewShort(string st, int count)
		{
			if(st == null)
				return "";

			if(st.Length > count)
				return st.Substring(0,count) + " ...";

			return st;
		}
		protected string ViewDate(DateTime dt)
		{

			// DateTime.MinValue stands for no date and is shown as empty text.
			if(dt == DateTime.MinValue)
				return "";

			return dt.ToString();
		}

		/// <summary>
		/// Builds a link that opens calendar.aspx in a 154 by 188 popup window, passing the text
		/// box's client ID as formname.
		/// </summary>
		public string CallJScript(TextBox obj)
		{
                    string sCalend = "<STRONG><A href=\"javascript:calendar_window=window.open('calendar.aspx?formname=";

			sCalend += obj.ClientID;

			sCalend += "','calendar_window','width=154,height=188');calendar_window.focus()\"><IMG src=\"img/button_date.gif\"></A></STRONG>";
			return sCalend;
		}


		private void ButtonSelect_Click(object sender, System.EventArgs e)
		{
			// Any failure, such as date text that DateTime.Parse cannot read, ends on the error
			// page with the message URL-encoded in the query string.
			try
			{
				// True drops the cached list so the current filter is queried anew before it is
				// saved.
				SetCommands(true);
				SaveOptions();
				// The new result is shown from its first page.
				DataGridCommands.CurrentPageIndex = 0;
				SetGrid();
			}
			catch(Exception ex)
			{
				Response.Redirect("default.aspx?page=error&text=" + Server.UrlEncode(ex.Message));
			}
		}

		private void DataGridCommands_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if(e.CommandName == "View")
			{
				SetCommands(false);
				if(cmds != null)
				{
					// The text of the row's fifth cell is used as the key into the command list.
					QualaNix.Command c	= cmds[e.Item.Cells[4].Text];
					if(c != null)
					{
						// Only Content is HTML-encoded; the other values go into the markup as
						// they are.
						string sFormat	= "<p><b>User: </b>{0}</p><p><b>ID: </b>{1}</p>" +  
							               "<p><b>Written: </b>{2}</p><p><b>Content: </b>{3}</p>" +
							               "<p><b>Expired: </b>{4}</p><p><b>Sent: </b>{5}</p>";
						string s		= String.Format(sFormat, 
							               c.UserName, c.ID, c.Written, Server.HtmlEncode(c.Content), 
							               c.IsExpiredNull() ? "None" : c.Expired.ToString(),
							               c.IsSentNull()    ? "None" : c.Sent.ToString());
						Session["ViewInfo"]	= s;

						Session["commands_pageindex"] = DataGridCommands.CurrentPageIndex;
						// The current URL goes along as toback so the view page can lead back
						// here.
						Response.Redirect("default.aspx?page=viewinfo&toback=" + Server.UrlEncode(Request.Url.ToString()));

					}
				}
			}
			
			if(e.CommandName == "Delete")
			{
				SetCommands(false);
				if(cmds != null)
				{
					cmds.Remove(e.Item.Cells[4].Text);
					// Steps back one page when the deletion emptied the last page: with PageSize
					// 10 on page index 2 and 20 commands left, 2 * 10 >= 20 holds, so the grid
					// moves to index 1.
					if((DataGridCommands.CurrentPageIndex > 0) && (DataGridCommands.CurrentPageIndex * DataGridCommands.PageSize >= cmds.Count))
						DataGridCommands.CurrentPageIndex -= 1;
					
					SetGrid();
				}
			}
		}

		/// <summary>
		/// Binds the list with ID as data key; if SetCommands left cmds null the grid is bound to
		/// nothing.
		/// </summary>
		private void SetGrid()
		{
			DataGridCommands.DataSource		= null;
			DataGridCommands.DataSource		= cmds;
			DataGridCommands.DataKeyField	= "ID";
			DataGridCommands.DataBind();
		}

		/// <summary>
		/// Takes the list from session when it is there, otherwise queries the group command with
		/// the checked filters and caches the result. Unchecked filters pass empty strings, and
		/// with the date filter off both date bounds are the current time. The first query asks for
		/// sorting by UserName.
		/// </summary>
		private void SetCommands(bool bNew)
		{
			group					= (QualaNix.Group)Session["GroupObj"];
			if(group != null)
			{
				if(bNew)
				{
					Session.Remove("CurrentCommands");
					cmds			= null;
				}
				if(groupCommand == null)
					groupCommand	= group.GroupCommands[(string)Session["GroupCommandCurrent"]];

				cmds				= (QualaNix.Commands)Session["CurrentCommands"];
				if(cmds == null && groupCommand != null)
				{
					DateTime d		= DateTime.Now;
					cmds			= groupCommand.GetCommands(
									  CheckBoxOptionUser.Checked ? DropDownListUser.SelectedValue : "",
									  CheckBoxOptionContains.Checked ? TextBoxOptionContains.Text : "",																				 				  
									  CheckBoxOptionWrittenDate.Checked ? DateTime.Parse(TextBoxOptionWrittenDateFrom.Text) : d,
									  CheckBoxOptionWrittenDate.Checked ? DateTime.Parse(TextBoxOptionWrittenDateTo.Text) : d,
									  CheckBoxOptionIsExpired.Checked,
									  CheckBoxOptionIsSent.Checked,
									  "UserName");
					Session["CurrentCommands"]	= cmds;
				}
			}		
		}

		/// <summary>
		/// Moves to the requested page of the cached list; when no list can be had the grid is left
		/// as it is.
		/// </summary>
		private void DataGridCommands_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			SetCommands(false);
			if(cmds != null)
			{
				DataGridCommands.DataSource		= null;
				DataGridCommands.CurrentPageIndex	= e.NewPageIndex;
				DataGridCommands.DataSource		= cmds;
				DataGridCommands.DataKeyField	= "ID";
				DataGridCommands.DataBind();
			}
		}

		/// <summary>
		/// ApplySort is called on the list held in session, so the order chosen here is the one
		/// later postbacks find.
		/// </summary>
		private void DataGridCommands_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			SetCommands(false);
			if(cmds != null)
				cmds.ApplySort(e.SortExpression);
			SetGrid();
		}

	}
}
