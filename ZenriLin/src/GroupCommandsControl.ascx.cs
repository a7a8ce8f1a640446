/*
 * Lists the session group's commands in a paged, sortable grid and redirects to default.aspx with
 * page=groupcommand to add or edit one. The command list comes from the group stored in session
 * under "GroupObj" and is cached in session under "CurrentObjectCommands". Each postback handler
 * first calls SetCommands to get that same list object back, changes it by sorting or removing,
 * and then rebinds the grid. The first load rereads the list when the query string has refresh=1,
 * returns to the page index saved before an edit, and reapplies a sort kept in session.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.ComponentModel;


namespace ZenriLin
{
	/// <summary>
	///		Group commands list control.
	/// </summary>
	public class GroupCommandsControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Set from Session["GroupObj"] on each SetCommands call; it is null when the session holds
		/// no group, and commands is then left unchanged.
		/// </summary>
		protected QualaNix.Group group = null;
		/// <summary>
		/// The list bound to the grid is the object cached in session, so sorts and removals made
		/// on it carry over to later requests until a refresh reloads it.
		/// </summary>
		protected QualaNix.GroupCommands commands = null;

		protected System.Web.UI.WebControls.LinkButton LinkButtonAddNew;
		protected System.Web.UI.WebControls.DataGrid DataGridCommands;
		protected System.Web.UI.WebControls.Panel Panel1;

		/// <summary>
		/// The work here happens only on the first request; on postbacks the handlers below fetch
		/// the list and rebind the grid themselves.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				RestoreOptions();
				SetCommands(false);

                // A return URL with refresh=1 drops the cached list and reads the group's commands
                // again.
                string refresh = Request.QueryString["refresh"];
                if (refresh != null
                    && refresh == "1")
                {
                    SetCommands(true);
                }

                // Page index saved by the Edit command, so coming back from the editor shows the
                // same page; it has to be set before SetGrid binds.
                if (Session["groupcommands_pageindex"] != null)
                {
                    DataGridCommands.CurrentPageIndex = (int)Session["groupcommands_pageindex"];
                }

                // A saved sort is reapplied only when both its field and its direction are in
                // session.
                if (commands != null
                    && Session["OptionsGroupCommandsSort"] != null
                    && Session["OptionsGroupCommandsSortDirection"] != null)
                {
                    commands.ApplySort(
                        (string)Session["OptionsGroupCommandsSort"],
                        (System.ComponentModel.ListSortDirection)Session["OptionsGroupCommandsSortDirection"]);
                }

                SetGrid();

			}

		}
        
        /// <summary>
        /// Restore user options
        /// </summary>
        private void RestoreOptions()
        {
            // Copies the current list's sort field name and direction into the session keys that
            // Page_Load reads to reapply a sort; with no list loaded it writes nothing.
            if (commands != null)
            {
                if (commands.SortProperty != null)
                {
                    Session["OptionsGroupCommandsSort"] = commands.SortProperty.Name;
                }
                Session["OptionsGroupCommandsSortDirection"] = commands.SortDirection;
            }
        }

        /// <summary>
        /// Save user options
        /// </summary>
        private void SaveOptions()
        {
        }

        /// <summary>
        /// Set commands data source control
        /// </summary>
        private void SetCommands(bool bNew)
        {
            // Lookup order: bNew clears the session cache first; otherwise an already set list is
            // kept, then the cached one, and only when neither exists is group.GroupCommands read
            // and cached. With no group in session nothing changes.
            group = (QualaNix.Group)Session["GroupObj"];

            if (group != null )
            {
                if (bNew)
                {
                    Session.Remove("CurrentObjectCommands");
                    commands = null;
                }      
                
                if (commands == null)
                {
                    if (Session["CurrentObjectCommands"] == null)
                    {
                        commands = group.GroupCommands;
                        Session["CurrentObjectCommands"] = commands;
                    }
                    else
                        commands = (QualaNix.GroupCommands)Session["CurrentObjectCommands"];	
                }
            }
        }


        /// <summary>
        /// Set comands to grid control
        /// </summary>
        private void SetGrid()
        {
            // Binds the current list with each row keyed by its ID; every change to the list is
            // followed by a call here.
            DataGridCommands.DataSource = null;
            DataGridCommands.DataSource = commands;
            DataGridCommands.DataKeyField = "ID";
            DataGridCommands.DataBind();
        }


        /// <summary>
        /// Set abstract grid text
        /// </summary>
        protected string ViewShort(string st, int count)
        {
            // Null gives an empty string, and longer text keeps its first count characters plus "
            // ...": ("abcdef", 3) gives "abc ...", while ("abc", 3) comes back unchanged.
            if (st == null)
                return ("");
            else if (st.Length > count)
                return st.Substring(0, count) + " ...";
            else
                return st;
        }


		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Handlers are attached in InitializeComponent before base.OnInit runs, so they are in
			// place before the Load event is raised.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.DataGridCommands.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridCommands_ItemCommand);
			this.DataGridCommands.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridCommands_PageIndexChanged);
			this.DataGridCommands.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridCommands_SortCommand);
			this.LinkButtonAddNew.Click += new System.EventHandler(this.LinkButtonAddNew_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		#endregion

		private void LinkButtonAddNew_Click(object sender, System.EventArgs e)
		{
			// No cmd value is passed, and the current URL, encoded, is sent as the return address.
			Response.Redirect("default.aspx?page=groupcommand&toback=" + Server.UrlEncode( Request.Url.ToString())); 
		}

        private void DataGridCommands_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            SetCommands(false);
            if (commands != null)
            {
                // Sorts the session list by the column's expression, so the order carries over to
                // later requests.
                commands.ApplySort(e.SortExpression);
            }
            SetGrid();
        }

        private void DataGridCommands_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            SetCommands(false);
            if (DataGridCommands != null)
            {
                DataGridCommands.DataSource = null;
                // The new index is set before DataBind so the grid renders that page.
                DataGridCommands.CurrentPageIndex = e.NewPageIndex;
                DataGridCommands.DataSource = commands;
                DataGridCommands.DataKeyField = "ID";
                DataGridCommands.DataBind();
            }
        }
        /// <summary>
        /// Both commands find the row's command by the text of its third cell, used as the key into
        /// the list.
        /// </summary>
        private void DataGridCommands_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            if (e.CommandName == "Edit")
            {
                SetCommands(false);

                if (commands != null)
                {
                    QualaNix.GroupCommand command = commands[e.Item.Cells[2].Text];
                    if (command != null)
                    {
                        // Remembers the page so Page_Load can return to it after the editor
                        // redirects back.
                        Session["groupcommands_pageindex"] = DataGridCommands.CurrentPageIndex;
                        Response.Redirect("default.aspx?page=groupcommand" +
                            "&cmd=" + Server.UrlEncode(command.Name) +
                            "&toback=" + Server.UrlEncode(Request.Url.ToString()));
                    }
                }
            }

            if (e.CommandName == "Remove")
            {
                SetCommands(false);

                if (commands != null)
                {
                    commands.Remove(e.Item.Cells[2].Text);
                    // Steps back a page when the removal empties the current page, so no page
                    // index past the end is bound. With PageSize 10, going from 11 to 10 items on
                    // page index 1 moves to page 0.
                    if ((DataGridCommands.CurrentPageIndex > 0) && (DataGridCommands.CurrentPageIndex * DataGridCommands.PageSize >= commands.Count))
                    {
                        DataGridCommands.CurrentPageIndex = DataGridCommands.CurrentPageIndex - 1;
                    }
                    SetGrid();
                }
            }
        }
	}
}
