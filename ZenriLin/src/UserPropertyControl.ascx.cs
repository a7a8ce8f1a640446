/*
 * Shows one user of the current group for editing and writes the changes back. The user is looked
 * up in InitializeComponent, from GroupObj and the user request value, so it is set before Load
 * and before the click handlers that use it on postback. Page_Load fills the fields only on the
 * first request. Update copies them back, calls user.Update, and returns to toback when IsLocalUrl
 * allows it.
 */
namespace ZenriLin {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	using QualaNix;

	/// <summary>
	///	This class represents a "UserPropertyControl" control.
	/// </summary>
	public class UserPropertyControl : System.Web.UI.UserControl {
		
		protected System.Web.UI.WebControls.TextBox TextBoxId;

		protected System.Web.UI.WebControls.TextBox TextBoxHash;

		protected System.Web.UI.WebControls.TextBox TextBoxPassword;

		protected System.Web.UI.WebControls.Button ButtonUpdate;

		protected System.Web.UI.WebControls.TextBox TextBoxName;

		/// <summary>
		/// Stays null when no group is in session; Page_Load and ButtonUpdate_Click both check for
		/// that.
		/// </summary>
		protected QualaNix.User user;

		protected System.Web.UI.WebControls.TextBox TextBoxInfo;

		protected System.Web.UI.WebControls.CheckBox CheckBoxLog;

		protected System.Web.UI.WebControls.Button ButtonCancel;
		
		protected System.Web.UI.WebControls.CheckBox CheckBoxEnabled;
	
		private void Page_Load(object sender, System.EventArgs e) {
			if ( !IsPostBack && user != null ) {
				TextBoxName.Text = user.Name;
				TextBoxId.Text = user.ID;
				// ID and hash are only displayed; the update handler saves Info, IsEnabled, IsLog
				// and a new password.
				TextBoxHash.Text = user.PassHash.ToString();
				TextBoxInfo.Text = user.Info;
				CheckBoxEnabled.Checked = user.IsEnabled;
				CheckBoxLog.Checked = user.IsLog;
			}
		}

		#region Web Form Designer generated code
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
			Group group = (Group)Session["GroupObj"];
			if ( group != null )
                user = group.GetUser( Request["user"]);
            this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ButtonUpdate_Click(object sender, System.EventArgs e)
		{
			
			if ( user != null ) {
				user.Info = TextBoxInfo.Text;
				user.IsEnabled = CheckBoxEnabled.Checked;
				// An empty password box keeps the current password, and any other text replaces
				// it.
				if ( TextBoxPassword.Text.Length != 0 )
					user.Password = TextBoxPassword.Text;
				user.IsLog = CheckBoxLog.Checked;
				
				user.Update();
			}
			// This runs whether or not a user was found, so the page is left either way once
			// toback passes IsLocalUrl.
			string toback = Request.QueryString["toback"];
			if ( IsLocalUrl( toback ) )
				Response.Redirect( toback, true );
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			string toback = Request.QueryString["toback"];
			if ( IsLocalUrl( toback ) )
				Response.Redirect( toback, true );
		}

		/// <summary>
		/// Same check as in the other controls: absolute URLs must be http or https on this host,
		/// and relative ones must not start with a backslash, // or /\.
		/// </summary>
		private bool IsLocalUrl( string url )
		{
			if ( url == null || url.Length == 0 )
				return false;
			Uri target;
			if ( Uri.TryCreate( url, UriKind.Absolute, out target ) )
				return ( target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps )
					&& String.Equals( target.Host, Request.Url.Host, StringComparison.OrdinalIgnoreCase );
			if ( url[0] == '\\' )
				return false;
			return !( url.Length > 1 && url[0] == '/' && ( url[1] == '/' || url[1] == '\\' ) );
		}

		private void CheckBoxLog_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
