/*
 * Filters, lists, views and deletes log entries of the group stored in session under "GroupObj".
 * The filter choices live in checkboxes, textboxes and dropdowns. SaveOptions writes them to
 * session after a successful query, and RestoreOptions reads them back on the next first load.
 * SetLogs runs the query through the group, or reuses the result cached in session under
 * "CurrentLogs", and SetGrid binds that result to the data grid. Grid events call SetLogs(false)
 * first, so each postback works on the cached result before the grid is bound again.
 */
namespace ZenriLin
{
	using System;
	using System.ComponentModel;
	using System.Collections.Specialized;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using QualaNix;

	/// <summary>
	///		Summary description for LogControl.
	/// </summary>
	public class LogControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// Each enabling checkbox below pairs with an input, and SetLogs reads the input only while
		/// its checkbox is checked.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox TextBoxOptionDateTo;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionContains;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionContains;
		protected System.Web.UI.WebControls.Literal Literal2;
		protected System.Web.UI.WebControls.TextBox TextBox1;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionDateFrom;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionDate;
		protected System.Web.UI.WebControls.DropDownList DropDownListUser;
		protected System.Web.UI.WebControls.DropDownList DropDownListUsersPattern;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionUser;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Literal Literal1;
		protected System.Web.UI.WebControls.Button ButtonSelect;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionCode;
		protected System.Web.UI.WebControls.TextBox TextBoxOptionObject;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionCode;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOptionObject;
		protected System.Web.UI.WebControls.DataGrid DataGridLogs;

		/// <summary>
		/// Both fields start null on every request; SetLogs fills them from session, so any handler
		/// that uses logs must call SetLogs first.
		/// </summary>
		protected QualaNix.Group group = null;
		protected QualaNix.Logs logs = null;
        #region Web Form Designer generated code
        /// <summary>
        /// Raises OnInit event
        /// </summary>
        /// <param name="e">OnInit event arguments</param>
        /// <remarks>This call required by the ASP.NET Web Form Designer.</remarks>
        protected override void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }

        /// <summary>
        /// Initializes component
        /// </summary>
        private void InitializeComponent()
        {   
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            this.LinkButtonEdit.Click += new System.EventHandler(this.LinkButtonEdit_Click);
            this.DataGridLogs.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridLogs_ItemCommand);
            this.DataGridLogs.PageIndexChanged += new DataGridPageChangedEventHandler(DataGridLogs_PageIndexChanged);
            this.DataGridLogs.SortCommand += new DataGridSortCommandEventHandler(DataGridLogs_SortCommand);
            this.Load += new System.EventHandler(this.Page_Load);

        }
        #endregion

		/// <summary>
		/// These controls are declared after the region, but InitializeComponent wires
		/// LinkButtonEdit like the others.
		/// </summary>
		protected System.Web.UI.WebControls.CheckBox CheckBoxObjectType;
		protected System.Web.UI.WebControls.DropDownList DropDownListObjectType;
		protected System.Web.UI.WebControls.LinkButton LinkButtonEdit;

		private void Page_Load(object sender, System.EventArgs e)
		{
            // This runs on every request, postbacks included, so both calendar links always target
            // the current client IDs of the date boxes.
            Literal1.Text = CallJScript(TextBoxOptionDateFrom);
            Literal2.Text = CallJScript(TextBoxOptionDateTo);
            if (!IsPostBack) 
            {
                DropDownListUsersPattern.Items.Clear();
                // No item is selected after binding, so the dropdown reports "*" as its value.
                // SyncUsers therefore queries by "*" unless RestoreOptions picks a saved pattern.
                string[] strMyArray = new string[] {"*", "a*", "b*", "c*", "d*", "e*", "f*", "g*", "h*", "i*", "j*", "k*", "l*", "m*", "n*", "o*", "p*", "q*", "r*","s*", "t*","u*", "v*", "w*", "x*", "y*", "z*", "[0-9]*"};

                StringCollection sc = new StringCollection();
                sc.AddRange(strMyArray);

                DropDownListUsersPattern.DataSource = sc;
                DropDownListUsersPattern.DataBind();

                DropDownListObjectType.Items.Clear();
                // ListDictionary keeps insertion order, so item index i matches key i + 1. SetLogs
                // relies on this when it sends SelectedIndex + 1.
                DropDownListObjectType.DataSource = GetObjectTypesList().Values;
                DropDownListObjectType.DataBind();
                // The saved user is also selected here, but the user list is still empty at this
                // point, so the selection is repeated after SyncUsers.
                RestoreOptions();

                // Синхронизация пользователей с опциями
                SyncUsers();
                // The user list is filled only now, so the saved user is selected here.
                if (Session["OptionsUser"] != null)
                    SelectItem(DropDownListUser, (string)Session["OptionsUser"]);

                // if previsous selection null and it wasn't by a error
                if(Session["OptionsSelectUser"] == null && DropDownListUser.SelectedValue != null && DropDownListUser.SelectedValue.Length > 0)
                {
                    // so selecting
                    CheckBoxOptionUser.Checked = true;
                }

                // if previsous selection null
                if(Session["OptionsSelectDate"] == null)
                {
                    // so selecting
                    CheckBoxOptionDate.Checked = true;

                    // set TO - now 
                    DateTime dtDateTo = DateTime.Now;
                    // Only an empty box is filled, so a date restored from session is kept.
                    if(TextBoxOptionDateTo.Text.Length == 0)
                        TextBoxOptionDateTo.Text = dtDateTo.ToString();

                    // and FROM - 1 day ago
                    TimeSpan ts = new TimeSpan(1, 0, 0, 0);
                    // The default range is the last 24 hours up to the time of the request.
                    dtDateTo = dtDateTo - ts;
                    if(TextBoxOptionDateFrom.Text.Length == 0)
                        TextBoxOptionDateFrom.Text = dtDateTo.ToString();
                }

                // False reuses a result already cached in session, so coming back to the page
                // shows the last query without running it again.
                SetLogs(false);

                if (logs != null)
                {
                    // Both the sort column and the direction are needed. Without a saved sort, the
                    // result keeps the order the query returned.
                    if(Session["OptionsLogSort"] != null && Session["OptionsLogSortDirection"] != null)
                        logs.ApplySort((string)Session["OptionsLogSort"], (ListSortDirection)Session["OptionsLogSortDirection"]);
                }

                SetGrid();
            }
		}

        /// <summary>
        /// Object type codes 1 to 5 map to their display names. A new dictionary is built on each
        /// call.
        /// </summary>
        private ListDictionary GetObjectTypesList()
        {
            ListDictionary list = new ListDictionary();
            list.Add(1, "Service");
            list.Add(2, "Message");
            list.Add(3, "Command");
            list.Add(4, "Property");
            list.Add(5, "User");

            return list;
        }

        /// <summary>
        /// Used by the grid markup. A code outside 1 to 5 finds no key, so the ListDictionary
        /// indexer returns null.
        /// </summary>
        protected string ViewObjectType(int iType)
        {
            return (string)GetObjectTypesList()[iType];
        }

        /// <summary>
        /// The user list is rebuilt from the group with the currently selected name pattern. A null
        /// pattern asks for all users. Without a group in session, or when the group returns no
        /// users, the list stays empty.
        /// </summary>
        private void SyncUsers()
        {
            DropDownListUser.Items.Clear();

            QualaNix.Group grp = (QualaNix.Group)Session["GroupObj"];
            if(grp != null)
            {
                string strUNameWild = DropDownListUsersPattern.SelectedValue;

                QualaNix.Users users = null;
                if(strUNameWild == null)
                    users = grp.GetUsers();
                else
                    users = grp.GetUsers(strUNameWild);

                if(users != null)
                {
                    StringCollection sc = new StringCollection();
                    foreach (QualaNix.User user in users)
                        sc.Add(user.Name);

                    DropDownListUser.DataSource = sc;
                    DropDownListUser.DataBind();
                }
            }
        }

        /// <summary>
        /// Copies each saved option back into its control, and only keys present in session are
        /// applied. It must run after both dropdowns are bound, because SelectItem searches their
        /// items.
        /// </summary>
        private void RestoreOptions()
        {
            if (Session["OptionsSelectUser"] != null)
                CheckBoxOptionUser.Checked = (bool)Session["OptionsSelectUser"];

            if (Session["OptionsSelectDate"] != null)
                CheckBoxOptionDate.Checked = (bool)Session["OptionsSelectDate"];

            if (Session["OptionsUsersPattern"] != null)
                SelectItem(DropDownListUsersPattern, (string)Session["OptionsUsersPattern"]);

            if (Session["OptionsUser"] != null)
                SelectItem(DropDownListUser, (string)Session["OptionsUser"]);

            if (Session["OptionsDateFrom"] != null)
                TextBoxOptionDateFrom.Text = (string)Session["OptionsDateFrom"];

            if (Session["OptionsDateTo"] != null)
                TextBoxOptionDateTo.Text = (string)Session["OptionsDateTo"];

            if (Session["OptionsSelectLogCode"] != null)
                CheckBoxOptionCode.Checked = (bool)Session["OptionsSelectLogCode"];

            if (Session["OptionsLogCode"] != null)
                TextBoxOptionCode.Text = (string)Session["OptionsLogCode"];

            if (Session["OptionsSelectLogObject"] != null)
                CheckBoxOptionObject.Checked = (bool)Session["OptionsSelectLogObject"];

            if (Session["OptionsLogObject"] != null)
                TextBoxOptionObject.Text = (string)Session["OptionsLogObject"];

            if (Session["OptionsSelectContains"] != null)
                CheckBoxOptionContains.Checked = (bool)Session["OptionsSelectContains"];

            if (Session["OptionsLogContains"] != null)
                TextBoxOptionContains.Text = (string)Session["OptionsLogContains"];

            if (Session["OptionsLogSelectObjectType"] != null)
                CheckBoxObjectType.Checked = (bool)Session["OptionsLogSelectObjectType"];

            if (Session["OptionsLogObjectType"] != null)
                SelectItem(DropDownListObjectType, (string)Session["OptionsLogObjectType"]);

            // The sort of logs is stored only when logs has already been set before this call.
            if (logs != null)
            {
                if (logs.SortProperty != null)
                    Session["OptionsLogSort"] = logs.SortProperty.Name;
                Session["OptionsLogSortDirection"] = logs.SortDirection;
            }
        }

        /// <summary>
        /// Matches by item text, not value. When nothing matches, the first item is selected
        /// instead of keeping the old choice.
        /// </summary>
        public void SelectItem(DropDownList list, string text)
        {
            ListItem item = list.Items.FindByText(text);
            if(item != null)
                list.SelectedIndex = list.Items.IndexOf(item);
            else
                list.SelectedIndex = 0;      
        }

        /// <summary>
        /// Dropdown values are stored as their SelectedValue; for these string-bound lists that
        /// equals the text, which SelectItem looks up later. Sort settings are not saved here.
        /// </summary>
        private void SaveOptions()
        {
            Session["OptionsSelectUser"] = CheckBoxOptionUser.Checked;
            Session["OptionsSelectDate"] = CheckBoxOptionDate.Checked;

            Session["OptionsUsersPattern"] = DropDownListUsersPattern.SelectedValue;
            Session["OptionsUser"] = DropDownListUser.SelectedValue;
            Session["OptionsDateFrom"] = TextBoxOptionDateFrom.Text;
            Session["OptionsDateTo"] = TextBoxOptionDateTo.Text;

            Session["OptionsSelectContains"] = CheckBoxOptionContains.Checked;

            Session["OptionsSelectLogCode"] = CheckBoxOptionCode.Checked;
            Session["OptionsLogCode"] = TextBoxOptionCode.Text;
            Session["OptionsSelectLogObject"] = CheckBoxOptionObject.Checked;
            Session["OptionsLogObject"] = TextBoxOptionObject.Text;
            Session["OptionsLogContains"] = TextBoxOptionContains.Text;

            Session["OptionsLogSelectObjectType"] = CheckBoxObjectType.Checked;
            Session["OptionsLogObjectType"] = DropDownListObjectType.SelectedValue;
        }

		/// <summary>
		/// Runs a fresh query with the current filters.
		/// </summary>
		private void ButtonSelect_Click(object sender, System.EventArgs e)
		{
            try
            {
                // True drops the cached result and queries again. If a date or code fails to parse
                // in SetLogs, the exception is caught below, the options are neither saved nor
                // rebound, and the error page shows its message.
                SetLogs(true);
                SaveOptions();
                // The new result is shown from its first page.
                DataGridLogs.CurrentPageIndex = 0;
                SetGrid();
            }
            catch (Exception ex)
            {
                Response.Redirect("default.aspx?page=error&text=" + Server.UrlEncode(ex.Message));
            }
		}

		private void ImageButton1_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
		}

        /// <summary>
        /// Cuts text for grid display. For example, ("abcdef", 3) gives "abc ..."; a string no
        /// longer than count is returned as is, and null gives "".
        /// </summary>
        protected string ViewShort(string st, int count)
        {
            if (st == null) return "";
            if (st.Length > count)
                return st.Substring(0, count) + " ...";
            else
                return st;
        }

        /// <summary>
        /// Builds a link that opens calendar.aspx in a 154x188 popup. The textbox ClientID goes in
        /// the formname query value, so the popup knows which field to fill.
        /// </summary>
        public string CallJScript(TextBox obj)
        {
            string str = "<STRONG><A href=\"javascript:calendar_window=window.open('calendar.aspx?formname=";
            str += obj.ClientID;
            str += "','calendar_window',";
            str += "'width=154,height=188');calendar_window.focus()\"";
            str += ">";
            str += "<IMG src=\"img/button_date.gif\">";
            str += "</A></STRONG>";
            return str;
        }

        /// <summary>
        /// With bNew set, the cached result is dropped first. Otherwise the cache in session is
        /// used when present, and the query runs only when it is missing. A disabled filter sends
        /// "" for text, the current time for both dates, and -1 for numbers. A parse failure in a
        /// date or code throws, and the result is not cached. Nothing is loaded when no group is in
        /// session, and logs stays null.
        /// </summary>
        private void SetLogs(bool bNew)
        {
            group = (QualaNix.Group)Session["GroupObj"];
            if (group != null)
            {
                if(bNew)
                {
                    Session.Remove("CurrentLogs");
                    logs = null;
                }

                if (logs == null)
                {
                    if (Session["CurrentLogs"] == null)
                    {
                        // One shared timestamp gives both dates the same value when the date
                        // filter is off.
                        DateTime dtNow = DateTime.Now;
                        logs = group.GetLogs(
                            CheckBoxOptionUser.Checked ? DropDownListUser.SelectedValue : "",
                            CheckBoxOptionDate.Checked ? DateTime.Parse(TextBoxOptionDateFrom.Text) : dtNow, 
                            CheckBoxOptionDate.Checked ? DateTime.Parse(TextBoxOptionDateTo.Text) : dtNow,
                            CheckBoxOptionCode.Checked ? Convert.ToInt32(TextBoxOptionCode.Text) : -1,
                            CheckBoxObjectType.Checked ? DropDownListObjectType.SelectedIndex + 1 : -1,
                            CheckBoxOptionObject.Checked ? TextBoxOptionObject.Text : "",
                            CheckBoxOptionContains.Checked ? TextBoxOptionContains.Text : "", 
                            "UserName");

                        Session["CurrentLogs"] = logs;
                    }
                    else
                    {
                        logs = (QualaNix.Logs)Session["CurrentLogs"];
                    }
                }
            }
        }

        private void SetGrid()
        {
            // Clearing the source first makes the grid bind to logs anew, even when logs is null.
            DataGridLogs.DataSource = null;
            DataGridLogs.DataSource = logs;
            // The grid is keyed by the ID property of each log entry.
            DataGridLogs.DataKeyField = "ID";
            DataGridLogs.DataBind();
        }



        private void DropDownListUsersPattern_SelectedIndexChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Both commands take the entry key from the text of the row's first cell.
        /// </summary>
        private void DataGridLogs_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if(e.CommandName == "View")
            {
                SetLogs(false);
                if (logs != null)
                {
                    Log lg = logs[e.Item.Cells[0].Text];
                    if (lg != null)
                    {
                        // User name, object and content are HTML-encoded before they are embedded;
                        // the other fields are formatted as they are.
                        string str = @"<p><b>User: </b>{0}</p><p><b>DateTime: </b>{1}</p><p><b>ID: </b>{2}</p><p><b>Code: </b>{3}</p><p><b>Object: </b>{4}</p><p><b>Content: </b>{5}</p>";
                        string st = string.Format(str, HttpUtility.HtmlEncode(lg.UserName), lg.DateTime, lg.ID, lg.Code, HttpUtility.HtmlEncode(lg.Object), HttpUtility.HtmlEncode(lg.Content));
                        // The HTML is passed to the view page through session, and toback carries
                        // this page's URL for the return.
                        Session["ViewInfo"] = st;
                        Response.Redirect("default.aspx?page=viewinfo&toback=" + Server.UrlEncode(Request.Url.ToString()));
                    }
                }
            }
            if(e.CommandName == "Delete")
            {
                SetLogs(false);
                if (logs != null)
                {
                    logs.Remove(e.Item.Cells[0].Text);

                    // Steps back one page when the current page would be empty after the removal.
                    // For example, with PageSize 10 on page index 2 and 20 entries left, 2 * 10 >=
                    // 20, so the grid moves to page index 1.
                    if(DataGridLogs.CurrentPageIndex > 0 && DataGridLogs.CurrentPageIndex * DataGridLogs.PageSize >= logs.Count)
                        DataGridLogs.CurrentPageIndex--;

                    SetGrid();
                }
            }
        }

        /// <summary>
        /// The new page index must be set before binding, or the grid would show the old page.
        /// </summary>
        private void DataGridLogs_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            SetLogs(false);
            if (logs != null)
            {
                DataGridLogs.DataSource = null;
                DataGridLogs.CurrentPageIndex = e.NewPageIndex;
                DataGridLogs.DataSource = logs;
                DataGridLogs.DataKeyField = "ID";
                DataGridLogs.DataBind();
            }
        }

        /// <summary>
        /// The sort expression from the clicked column header is applied to the cached result. The
        /// grid is then bound again even when there is no result.
        /// </summary>
        private void DataGridLogs_SortCommand(object source, DataGridSortCommandEventArgs e)
        {
            SetLogs(false);
            if (logs != null)
            {
                logs.ApplySort(e.SortExpression);
            }

            SetGrid();
        }

        /// <summary>
        /// Goes to the group logs page and passes this page's URL as toback for the return.
        /// </summary>
        private void LinkButtonEdit_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("default.aspx?page=grouplogs&toback=" + Server.UrlEncode(Request.Url.ToString()));
        }
	}
}
