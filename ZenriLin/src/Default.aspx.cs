/*
 * Host page that picks one user control from the "page" query value and places it in Panel1, and
 * that on a first request sends visitors on a non-HTTPS connection to securewarning.aspx unless
 * the session allows it. The control choice is made during initialization, so the chosen control
 * exists before the page loads.
 */
namespace ZenriLin
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for _default.
	/// </summary>
	public class _default : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Panel Panel1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// The connection check runs only on the first request of the page, not on postbacks.
			if(IsPostBack) return;

			// Session_Start sets IgnoreUnsecureConnection to false; the absolute URL goes along as
			// topage so the warning page can return here.
			if(!Request.IsSecureConnection && !(bool)Session["IgnoreUnsecureConnection"])
				Response.Redirect("securewarning.aspx?topage=" + Server.UrlEncode(Request.Url.AbsoluteUri) );
		}

		/// <summary>
		/// Maps the page query value to a control file; a missing or unknown value loads
		/// DefaultControl.ascx. The panel is hidden while it is cleared and shown again once the
		/// control is in place.
		/// </summary>
		private void AddRightControl()
		{
			System.Web.UI.Control c			= null;
			string st		= Request.QueryString["page"];
			Panel1.Visible	= false;
			Panel1.Controls.Clear();
			if(st == null)
				c = LoadControl("DefaultControl.ascx");
			else
			{
				switch(st)
				{
					case "groups":
						c = LoadControl("GroupsControl.ascx");
						break;
					case "groupproperty":
						c = LoadControl("GroupProperty.ascx");
						break;
					case "groupadd":
						c = LoadControl("GroupAdd.ascx");
						break;
					case "userproperty":
						c = LoadControl("UserPropertyControl.ascx");
						break;
					case "usersproperty":
						c = LoadControl("UsersPropertyControl.ascx");
						break;
					case "usernew":
						c = LoadControl("UserNewControl.ascx");
						break;
					case "groupmessages":
						c = LoadControl("GroupMessagesControl.ascx");
						break;
					case "groupmessage":
						c = LoadControl("GroupMessagePropertyControl.ascx");
						break;
					case "messages":
						c = LoadControl("MessagesControl.ascx");
						break;
					case "groupcommands":
						c = LoadControl("GroupCommandsControl.ascx");
						break;
					case "groupcommand":
						c = LoadControl("GroupCommandPropertyControl.ascx");
						break;
					case "commands":
						c = LoadControl("CommandsControl.ascx");
						break;
					case "groupproperties":
						c = LoadControl("GroupPropertiesControl.ascx");
						break;
					case "grouppproperty":
						c = LoadControl("GroupPropertyPropertyControl.ascx");
						break;
					case "properties":
						c = LoadControl("PropertiesControl.ascx");
						break;
					case "logs":
						c = LoadControl("LogControl.ascx");
						break;
					case "grouplogs":
						c = LoadControl("GroupLogsControl.ascx");
						break;
					case "grouplog":
						c = LoadControl("GroupLogControl.ascx");
						break;
					case "viewinfo":
						c = LoadControl("ViewInfoControl.ascx");
						break;
					case "grouptriggers":
						c = LoadControl("GroupTriggersControl.ascx");
						break;
					case "groupaddtrigger":
						c = LoadControl("GroupTriggerAddControl.ascx");
						break;
					case "globaloptions":
						c = LoadControl("GlobalOptionsControl.ascx");
						break;
					case "error":
						c = LoadControl("ErrorControl.ascx");
						break;
					default:
						c = LoadControl("DefaultControl.ascx");
						break;
				}
			}
			if(c != null)
				Panel1.Controls.Add(c);
			Panel1.Visible	= true;
		}

		#region Web Form Designer generated code
		/// <summary>
		/// AddRightControl runs before the designer wiring and base initialization, so the loaded
		/// control is part of the page from the start of its life cycle, including its own Load.
		/// </summary>
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			AddRightControl();
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
