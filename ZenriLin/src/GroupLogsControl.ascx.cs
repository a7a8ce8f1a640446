/*
 * Shows the session group's log entries in a paged, sortable grid filtered by log type, and
 * redirects to default.aspx with page=grouplog to add or edit one. The filtered list is read with
 * group.GetGroupLogs for the selected type code and cached in session under "CurrentObjectLogs".
 * Handlers fetch it through SetLogs, sort it or delete from it, then rebind. The Select button
 * saves the filter name in session, and the first load restores it before the list is read, so a
 * reload keeps the same filter; a refresh=1 query value, which the add link puts into its return
 * URL, forces the list to be read again.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using System.Collections;

namespace ZenriLin
{
	/// <summary>
	///		Group logs list control.
	/// </summary>
	public class GroupLogsControl : System.Web.UI.UserControl
	{
		protected QualaNix.Group group = null;
		/// <summary>
		/// The filtered list shown in the grid; it is the session's cached list, which the
		/// page=grouplog form also reads.
		/// </summary>
		protected QualaNix.GroupLogs logs = null;

		protected System.Web.UI.WebControls.DataGrid DataGridLogs;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.DropDownList DropDownListLogsType;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.LinkButton LinkButtonAddNewLogObject;
	

		/// <summary>
		/// The filter list must be bound and the saved filter selected before SetLogs, because
		/// SetLogs reads the type code from the selected value when it has to load the list.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {
                DropDownListLogsType.Items.Clear();
                DropDownListLogsType.DataSource = GetTypesList().Keys;
                DropDownListLogsType.DataBind();

                RestoreOptions();

                SetLogs(false);

                string refresh = Request.QueryString["refresh"];
                if (refresh != null
                    && refresh == "1")
                {
                    SetLogs(true);
                }

                // Page index saved by Edit or the add link; it has to be set before SetGrid binds.
                if (Session["grouplogs_pageindex"] != null)
                {
                    DataGridLogs.CurrentPageIndex = (int)Session["grouplogs_pageindex"];
                }

                // A saved sort is reapplied only when both its field and its direction are in
                // session.
                if (logs != null
                    && Session["OptionsGroupLogsSort"] != null
                    && Session["OptionsGroupLogsSortDirection"] != null)
                {
                    logs.ApplySort(
                        (string)Session["OptionsGroupLogsSort"],
                        (System.ComponentModel.ListSortDirection)Session["OptionsGroupLogsSortDirection"]);
                }

                SetGrid();
			}
		}

		/// <summary>
		/// Types list for log
		/// </summary>
		private ListDictionary GetTypesList()
		{
			// The same codes as the entry form plus All, mapped to -1; SetLogs looks up the
			// selected filter name here to get the code passed to GetGroupLogs.
			ListDictionary LogTypes = new ListDictionary();
			
			LogTypes.Add("All", -1);
			LogTypes.Add("Service", 1);
			LogTypes.Add("Message", 2);
			LogTypes.Add("Command", 3);
			LogTypes.Add("Property", 4);
			LogTypes.Add("User", 5);

			return LogTypes;
		}
		
		/// <summary>
		/// Restore grid options
		/// </summary>
		private void RestoreOptions()
		{
			// Restore selected LogObjet
			
			if (Session["OptionsObjectLogsType"] != null)
				SelectItem(DropDownListLogsType, (string)Session["OptionsObjectLogsType"]);
            
            // Takes the cached list and records its sort field and direction in session for
            // Page_Load to reapply; SetLogs(false) then keeps this list instead of reading it
            // again.
            logs = (QualaNix.GroupLogs)Session["CurrentObjectLogs"];
            if (logs != null)
            {
                if (logs.SortProperty != null)
                {
                    Session["OptionsGroupLogsSort"] = logs.SortProperty.Name;
                }
                Session["OptionsGroupLogsSortDirection"] = logs.SortDirection;
            }
		}


        /// <summary>
        /// Save user options
        /// </summary>
        private void SaveOptions()
        {
            // Stores the filter name; values equal texts because the list is bound from the
            // dictionary keys, which lets RestoreOptions find it by text.
            Session["OptionsObjectLogsType"] = DropDownListLogsType.SelectedValue;
        }

		/// <summary>
		/// Select item by text value
		/// </summary>
		public void SelectItem(DropDownList list, string text)
		{
			// An unknown text selects the first item, which is All in the filter list.
			ListItem item = list.Items.FindByText(text);
			if (item != null)
			{
				list.SelectedIndex = list.Items.IndexOf(item);
			}
			else
			{
				list.SelectedIndex = 0;
			}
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
			this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
			this.LinkButtonAddNewLogObject.Click += new System.EventHandler(this.LinkButtonAddNewLogObject_Click);
			this.DataGridLogs.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridLogs_ItemCommand);
			this.DataGridLogs.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridLogs_PageIndexChanged);
			this.DataGridLogs.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridLogs_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void ButtonSelect_Click(object sender, System.EventArgs e)
		{
            try
            {
                // The cached list holds only one type's logs, so it is discarded before reloading
                // with the new filter, and the choice is saved for later visits. The new list is
                // shown from its first page.
                SetLogs(true);
                SaveOptions();
                DataGridLogs.CurrentPageIndex = 0;
                SetGrid();
            }
            catch (Exception ex)
            {
                // Any failure while reloading sends the user to the error page with the exception
                // message.
                Response.Redirect("default.aspx?page=error&text=" + Server.UrlEncode(ex.Message));
            }
		}

		/// <summary>
        /// Set Logs
        /// </summary>
        private void SetLogs(bool bNew)
        {
			// bNew clears the cache; otherwise an already set list is kept, then the cached one,
			// and only when neither exists is the list read for the selected type and cached. With
			// no group in session nothing changes.
			group = (QualaNix.Group)Session["GroupObj"];

            if( group != null )
            {
                if (bNew)
                {
                    Session.Remove("CurrentObjectLogs");
                    logs = null;
                }
                
                if (logs == null)
                {
                    if (Session["CurrentObjectLogs"] == null)
                    {
						// A name missing from GetTypesList gives null, which Convert.ToInt32 turns
						// into 0.
						logs = group.GetGroupLogs(Convert.ToInt32(GetTypesList()[DropDownListLogsType.SelectedValue]));
                        Session["CurrentObjectLogs"] = logs;
                    }
                    else
                        logs = (QualaNix.GroupLogs)Session["CurrentObjectLogs"];	
                }
            }
        }

        /// <summary>
        /// Set comands to grid control
        /// </summary>
        private void SetGrid()
        {
            DataGridLogs.DataSource = null;
            DataGridLogs.DataSource = logs;
            DataGridLogs.DataKeyField = "ID";
            DataGridLogs.DataBind();
        }

		private void DataGridLogs_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			SetLogs(false);
			if (logs != null)
			{
				DataGridLogs.DataSource = null;
				// The index is set before DataBind so that page renders; nothing is bound when no
				// list can be found.
				DataGridLogs.CurrentPageIndex = e.NewPageIndex;
				DataGridLogs.DataSource = logs;
				DataGridLogs.DataKeyField = "ID";
				DataGridLogs.DataBind();
			}
		}

		/// <summary>
		/// Rows are identified by the text of their fifth cell, used as the key into the list.
		/// </summary>
		private void DataGridLogs_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if (e.CommandName == "Edit")
			{
				SetLogs(false);

				if (logs != null)
				{
					QualaNix.GroupLog log = logs[e.Item.Cells[4].Text];
		
					if (log != null)
					{
						// Saves the page so Page_Load can return to it, and passes the entry's ID
						// as the log query value.
						Session["grouplogs_pageindex"] = DataGridLogs.CurrentPageIndex;
						Response.Redirect("default.aspx?page=grouplog&log=" + log.ID + "&toback=" 
							+ Server.UrlEncode( Request.Url.ToString()));
					}
				}
			}

			if (e.CommandName == "Delete")
			{
				SetLogs(false);

				if (logs != null)
				{
					logs.Remove(e.Item.Cells[4].Text);
					// Steps back a page once the deletion leaves the current page empty; with
					// three pages, deleting the only row on page index 2 shows page index 1.
					if ((DataGridLogs.CurrentPageIndex > 0) && (DataGridLogs.CurrentPageIndex * DataGridLogs.PageSize >= logs.Count))
					{
						DataGridLogs.CurrentPageIndex = DataGridLogs.CurrentPageIndex - 1;
					}
					SetGrid();
				}
			}
			
		}

		private void DataGridLogs_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            SetLogs(false);
			if (logs != null)	
			{
				// Sorts the cached list by the column's expression, so the order carries over to
				// later requests.
				logs.ApplySort(e.SortExpression);
			}
			SetGrid();
		}

		/// <summary>
		/// View log type text
		/// </summary>
		public string ViewType(string stType)
		{
			// Turns a numeric code string into its name: "3" gives "Command" and "-1" gives "All";
			// a code with no name comes back unchanged.
			foreach (DictionaryEntry de in GetTypesList())
			{
				if (Convert.ToInt32(de.Value) == Convert.ToInt32(stType))
				{
					return de.Key.ToString();
				}
			}
			return stType;
		}
	
		private void LinkButtonAddNewLogObject_Click(object sender, System.EventArgs e)
		{
			// Saves the page index and adds refresh=1 to the return URL, so the list, with the new
			// entry, is read again when the form redirects back.
			Session["grouplogs_pageindex"] = DataGridLogs.CurrentPageIndex;
			Response.Redirect("default.aspx?page=grouplog&toback=" + Server.UrlEncode( Request.Url.ToString() + "&refresh=1")); 
		}
	}
}
