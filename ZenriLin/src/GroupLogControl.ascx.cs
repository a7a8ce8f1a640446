/*
 * Edits one group log entry or adds a new one, then redirects to the return URL given in the query
 * string. A log query value selects edit mode: the entry is found in the log list cached in
 * session under "CurrentObjectLogs", the type and object lists hold only its values, and only the
 * expiry seconds and on-error flag can change. Without it the form adds an entry: choosing a type
 * fills the object list with that type's names not yet logged, or shows a text box for a user
 * name, and OK adds the entry to the cached list. GetTypesList maps the type names to the codes 1
 * to 5.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections;
using System.Collections.Specialized;


namespace ZenriLin
{
	/// <summary>
	///		Group log edit control.
	/// </summary>
	public class GroupLogControl : System.Web.UI.UserControl
	{
		/// <summary>
		/// The list the entry is looked up in or added to: the session's cached list, or the
		/// group's full GroupLogs list when SetEditLog has to reload it.
		/// </summary>
		protected QualaNix.GroupLogs logs = null;
		protected QualaNix.GroupLog log = null;
		/// <summary>
		/// Value of the log query string; non-null means edit mode.
		/// </summary>
		protected string stEditID = null;	
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.TextBox TextBoxExpired;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.CheckBox CheckBoxOnError;
		protected System.Web.UI.WebControls.DropDownList DropDownListType;
		protected System.Web.UI.WebControls.DropDownList DropDownListObject;
		protected System.Web.UI.WebControls.Button ButtonOk;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.TextBox TextBoxUser;
	
		/// <summary>
		/// The form is filled only on the first request; postbacks keep what the user entered.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
            if (!IsPostBack)
            {
                DropDownListType.Items.Clear();
                SetEditLog();

                // In edit mode each dropdown gets a single item, the entry's type name and its
                // object, so neither can be changed.
                if (stEditID != null
                    && log != null)
                {                    
                    // Get log type name
                    foreach (DictionaryEntry de in GetTypesList())
                    {
                        if ((int)de.Value == log.Type)
                        {
                            DropDownListType.Items.Add(de.Key.ToString());
                            break;
                        }
                    }

                    DropDownListObject.Items.Add(log.Object);
                    DropDownListType.SelectedIndex = 0;
                    DropDownListObject.SelectedIndex = 0;
                    TextBoxExpired.Text = log.ExpiredSeconds.ToString();
                    CheckBoxOnError.Checked = log.OnError;
                }
                else
                {
                    // In add mode all type names are listed with Service selected, and the object
                    // list is filled for code 1 to match that selection.
                    DropDownListType.DataSource = GetTypesList().Keys;
                    DropDownListType.DataBind();
                    DropDownListType.SelectedValue = "Service";
                    LoadUnusedLogObjects(1);
                }
           
            }
		}

        /// <summary>
        /// Get edit object id
        /// </summary>
        private void SetEditLog()
        {
            // log stays null when the query names no entry or the entry is in neither list, and
            // Page_Load and ButtonOk_Click then act as in add mode.
            stEditID = Request.QueryString["log"];   
         
            if (stEditID != null)
            {
                // Prefers the list cached by the logs page, which may hold only one type, and
                // loads the group's full list when nothing is cached or the cache lacks this log.
                SetLogs();
                if (logs == null || logs[stEditID] == null)
                    SetLogs(true);

                if (logs != null)
                    log = logs[stEditID];
            }        
        }

		/// <summary>
        /// Get logs from session
        /// </summary>
        private void SetLogs()
        {
            // Only reads the cache; logs is null when nothing is cached.
            logs = (QualaNix.GroupLogs)Session["CurrentObjectLogs"];
        }

        /// <summary>
        /// Set Logs
        /// </summary>
		private void SetLogs(bool bNew)
        {
            // bNew clears the cache; otherwise an already set list is kept, then the cached one,
            // and only when neither exists is the group's full GroupLogs list read and cached.
            // With no group in session logs is unchanged.
            QualaNix.Group group = (QualaNix.Group)Session["GroupObj"];

            if (group != null )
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
                        logs = group.GroupLogs;
                        Session["CurrentObjectLogs"] = logs;
                    }
                    else
                        logs = (QualaNix.GroupLogs)Session["CurrentObjectLogs"];	
                }
            }
        }

		/// <summary>
		/// Types list for log
		/// </summary>
		private ListDictionary GetTypesList()
		{
			// Maps each type name to its code; ListDictionary keeps insertion order, so lists
			// bound to Keys show the names in this order. A new dictionary is built on every call.
			ListDictionary LogTypes = new ListDictionary();
			
			LogTypes.Add("Service", 1);
			LogTypes.Add("Message", 2);
			LogTypes.Add("Command", 3);
			LogTypes.Add("Property", 4);
			LogTypes.Add("User", 5);

			return LogTypes;
		}

		/// <summary>
		/// Load All unused log objects
		/// </summary>
		private void LoadUnusedLogObjects(int iLogType)
		{	
			// The list is cleared first, so for User (5) or an unknown code it stays empty; user
			// names come from TextBoxUser instead.
			DropDownListObject.Items.Clear();
			switch (iLogType)
			{
				case 1 : // Service
				DropDownListObject.DataSource = GetUnusedServiceList();
				DropDownListObject.DataBind();

					break;
				case 2 : // Message

					DropDownListObject.DataSource = GetUnusedMessagesList();
					DropDownListObject.DataBind();

					break;
				case 3 : // Command
					DropDownListObject.DataSource = GetUnusedCommandsList();
					DropDownListObject.DataBind();

					break;
				case 4 : // Property
					DropDownListObject.DataSource = GetUnusedPropertiesList();
					DropDownListObject.DataBind();

					break;
				case 5 : // User
					break;
				default :	
					break;
			}
		}
		
		/// <summary>
		/// Get unused services
		/// </summary>
		private StringCollection GetUnusedServiceList()
		{
			// Starts from every service name and removes each name an existing service log (code
			// 1) targets: names A, B, C with a log on B give A, C. Each log removes at most one
			// matching name, and null is returned with no group in session.
			QualaNix.Group group = (QualaNix.Group)Session["GroupObj"];
			if (group != null)
			{
                QualaNix.GroupLogs logs = group.GetGroupLogs(1);
                StringCollection Names = QualaNix.LogType.GetServicesCollection();

				foreach (QualaNix.GroupLog log in logs)
				{
					for (int i = 0; i < Names.Count; i++)
					{
						if (log.Object == Names[i])
						{
							Names.RemoveAt(i);
							break;
						}
					}
				}
				return Names;
			}
			else
				return null;

		}


		/// <summary>
		/// Get unused messages
		/// </summary>
		private StringCollection GetUnusedMessagesList()
		{
			// Offers the names of the group's messages whose IsLog flag is false; null with no
			// group in session.
			QualaNix.Group group = (QualaNix.Group)Session["GroupObj"];

			if (group != null)
			{
                QualaNix.GroupLogs logs = group.GetGroupLogs(2);
                StringCollection Names = new StringCollection();

				foreach (QualaNix.GroupMessage msg in group.GroupMessages)
				{
					if (!msg.IsLog)
						Names.Add(msg.Name);
				}
				return Names;
			}
			else
				return null;

		}

		/// <summary>
		/// Get unused commands
		/// </summary>		
		private StringCollection GetUnusedCommandsList()
		{
			// Offers the names of the group's commands whose IsLog flag is false; null with no
			// group in session.
			QualaNix.Group group = (QualaNix.Group)Session["GroupObj"];

			if (group != null)
			{
				QualaNix.GroupLogs logs = group.GetGroupLogs(3);
				StringCollection Names = new StringCollection();

				foreach (QualaNix.GroupCommand cmd in group.GroupCommands)
				{
					if (!cmd.IsLog)
						Names.Add(cmd.Name);
				}
				return Names;
			}
			else
				return null;

		}

		/// <summary>
		/// Get unused properties
		/// </summary>
		private StringCollection GetUnusedPropertiesList()
		{
			// Offers the names of the group's properties whose IsLog flag is false; null with no
			// group in session.
			QualaNix.Group group = (QualaNix.Group)Session["GroupObj"];

			if (group != null)
			{
				QualaNix.GroupLogs logs = group.GetGroupLogs(4);
				StringCollection Names = new StringCollection();

				foreach (QualaNix.GroupProperty prop in group.GroupProperties)
				{
                    if (!prop.IsLog)
					Names.Add(prop.Name);
				}
				return Names;
			}
			else
				return null;

		}


		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			// Handlers are attached before base.OnInit runs, so they are in place before the Load
			// event is raised.
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.DropDownListType.SelectedIndexChanged += new System.EventHandler(this.DropDownListType_SelectedIndexChanged);
			this.DropDownListObject.SelectedIndexChanged += new System.EventHandler(this.DropDownListObject_SelectedIndexChanged);
			this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Saves the form and returns to the calling page; the expiry text goes through
		/// Convert.ToInt32, so it depends on the validators having accepted it.
		/// </summary>
		private void ButtonOk_Click(object sender, System.EventArgs e)
		{
			// An empty or non-numeric expiry stays on the page with the validators' message.
			if (!Page.IsValid)
				return;
			// In add mode this cached list is the one the entry is added to, because SetEditLog
			// only touches logs when a log query value is present; with no cached list nothing is
			// added.
			SetLogs();
			
			SetEditLog();

			if (stEditID != null
				&& log != null)
				// Edit mode
			{
				// Edit mode writes back only the expiry and on-error values, then calls Update on
				// the entry.
				log.ExpiredSeconds = Convert.ToInt32(TextBoxExpired.Text);
				log.OnError = CheckBoxOnError.Checked;
				log.Update();
			}
			else if (logs != null)
			// Add new object
			{
				// Code 2 is used when the selected name is missing from GetTypesList; otherwise
				// the name's code replaces it, so "Command" gives 3.
				int TypeIndex = 2;
                foreach (DictionaryEntry de in GetTypesList())
                {
                    if ((string)de.Key == DropDownListType.SelectedValue)
                    {
                        TypeIndex = (int)de.Value;
                        break;
                    }
                }
			
				// User entries (5) take their object from the text box, the others from the object
				// list; an empty value adds nothing, but the page still redirects back.
				if (TypeIndex == 5)
				{
					if (TextBoxUser.Text != "")
						logs.Add(TypeIndex,
							TextBoxUser.Text,
							Convert.ToInt32(TextBoxExpired.Text),
							CheckBoxOnError.Checked);
				}
				else
				{
					if (DropDownListObject.SelectedValue != "")
						logs.Add(TypeIndex,
							DropDownListObject.SelectedValue,
							Convert.ToInt32(TextBoxExpired.Text),
							CheckBoxOnError.Checked);
				}
			}

			// With no usable return URL the user stays on this page.
			string stCallUrl = GetBackUrl();
			if (stCallUrl != null) 
			{				
				// Passing true ends the response here, so nothing after the redirect runs.
				Response.Redirect(stCallUrl,true);
			}
		}

		/// <summary>
		/// Returns to the calling page without saving anything.
		/// </summary>
		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			string stCallUrl = GetBackUrl();
			if (stCallUrl != null)
			{
				Response.Redirect(stCallUrl,true);
			}
		}

		/// <summary>
		/// Get return url on this site from query string
		/// </summary>
		private string GetBackUrl()
		{
			// Resolves toback against the current URL, so a relative value such as
			// default.aspx?page=grouplogs becomes an absolute URL on this host. Null comes back
			// when toback is absent, cannot form a URI, or names another scheme, host or port, and
			// callers then do not redirect.
			string stCallUrl = Request.QueryString["toback"];
			if (stCallUrl == null)
				return null;

			Uri target;
			if (!Uri.TryCreate(Request.Url, stCallUrl, out target))
				return null;

			if (Uri.Compare(target, Request.Url, UriComponents.SchemeAndServer,
				UriFormat.SafeUnescaped, StringComparison.OrdinalIgnoreCase) != 0)
				return null;

			return target.AbsoluteUri;
		}

		/// <summary>
		/// Refills the object list for the chosen type; User (5) hides the object list and shows
		/// the user name text box, and any other type does the reverse.
		/// </summary>
		private void DropDownListType_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			foreach (DictionaryEntry de in GetTypesList())
			{
				if ((string)de.Key == DropDownListType.SelectedValue)
				{
					LoadUnusedLogObjects(Convert.ToInt32(de.Value));
					
					if (Convert.ToInt32(de.Value) == 5)
					{
						DropDownListObject.Visible = false;
						TextBoxUser.Visible = true;
					}
					else
					{
						DropDownListObject.Visible = true;
						TextBoxUser.Visible = false;
					}
					break;
				}
			}
		}

		private void DropDownListObject_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}
	}
}
