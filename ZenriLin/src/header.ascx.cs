/*
 * Fills the page header with the signed-in administrator's name and role, and a title chosen from
 * the page query parameter. Page_Load acts only on the first request: it reads the admin object
 * from session, then calls GetLabelHeader. GetLabelHeader maps the page key to a title and appends
 * whether the request came over a secure connection. On postbacks neither label is assigned again.
 */
namespace ZenriLin {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using System.Web.Security;

	using QualaNix;

	/// <summary>
	///		Summary description for header.
	/// </summary>
	public class header : System.Web.UI.UserControl {
		protected System.Web.UI.WebControls.Label LabelHeader;
		protected System.Web.UI.WebControls.Label LabelInfo;

		/// <summary>
		/// When no admin is in session, LabelInfo keeps its markup text, while LabelHeader is still
		/// set on every first request.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e) {
            // Проверяем первый вход
            if(!IsPostBack) {
                // Получаем администратора
                Admin admin = (Admin)Session["AdminObj"];
                // Если есть
                if(admin != null) {
                    // Выводим его имя
                    String isadmin = admin.IsAdmin ? "Admin" : "NoAdmin";

                    // Example: user name ops with IsAdmin true shows as "ops (Admin)".
                    LabelInfo.Text = admin.UserName + " (" + isadmin + ")";
                }
                LabelHeader.Text = GetLabelHeader();
            }
		}

	    private string GetLabelHeader() {
		    #region GetLabelHeader realization
            // Starts empty so an unknown or missing page key falls through the switch with no
            // title.
            String stTmp = "";
            // Определяем тип страницы

            switch(Request.QueryString["page"]) {
                case "groups":                  stTmp = "Groups"; break;
                case "groupproperty":           stTmp = "Group"; break;
                case "userproperty":            stTmp = "User"; break;
                case "usersproperty":           stTmp = "Users"; break;
                case "usernew":                 stTmp = "Add new user"; break;
                case "groupmessages":           stTmp = "Group Messages"; break;
                case "groupmessage":            stTmp = "Group Message"; break;
                case "messages":                stTmp = "Messages"; break;
                case "groupcommands":           stTmp = "Group Commands"; break;
                case "groupcommand":            stTmp = "Group Command"; break;
                case "commands":                stTmp = "Commands"; break;
                case "groupproperties":         stTmp = "Group Properties"; break;
                case "grouppproperty":          stTmp = "Group Property"; break;
                case "properties":              stTmp = "Properties"; break;
                case "logs":                    stTmp = "Logs"; break;
                case "grouplogs":               stTmp = "Group Logs"; break;
                case "grouplog":                stTmp = "Add to Group Logs"; break;
                case "viewinfo":                stTmp = "View info"; break;
                case "grouptriggers":           stTmp = "Group Triggers"; break;
                // This key is the page the trigger list redirects to when adding or editing a
                // trigger.
                case "groupaddtrigger":         stTmp = "Add new Group Trigger"; break;
                case "globaloptions":           stTmp = "Global options"; break;
                case "error":                   stTmp = "Error"; break;
            }
            // Example: page=logs over HTTPS gives "Logs (safe connection)"; without a title, only
            // the bare connection text is returned.
            if(stTmp.Length > 0) {
                if(Request.IsSecureConnection) {
                    stTmp += " (safe connection)";
                }
                else {
                    stTmp += " (unsafe connection)";
                }
            } else {
                if(Request.IsSecureConnection) {
                    stTmp = "safe connection";
                } else {
                    // Appending to the empty string gives the same result as assignment here.
                    stTmp += "unsafe connection";
                }
            }
            return stTmp;
		    #endregion
	    }



	    /// <summary>
	    /// InitializeComponent runs before base.OnInit so Page_Load is attached before the Load
	    /// event fires.
	    /// </summary>
	    override protected void OnInit(EventArgs e) {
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
	    private void InitializeComponent() {    
            this.Load += new System.EventHandler(this.Page_Load);
        }
	}
}
