/*
 * Collects the fields for a new user, adds the user to the group held in session under GroupObj,
 * then returns to the page named by the toback query value. Cancel returns the same way without
 * adding anything. Both handlers redirect only when IsLocalUrl accepts the target; otherwise the
 * request ends on this page.
 */
namespace ZenriLin {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	using QualaNix;

	/// <summary>
	///	This class represents a "UserNewControl" control.
	/// </summary>
	public class UserNewControl : System.Web.UI.UserControl {
		
		protected System.Web.UI.WebControls.TextBox TextBoxName;

		protected System.Web.UI.WebControls.TextBox TextBoxPassword;

		protected System.Web.UI.WebControls.CheckBox CheckBoxEnabled;

		protected System.Web.UI.WebControls.TextBox TextBoxInfo;

		protected System.Web.UI.WebControls.Button ButtonOk;

		protected System.Web.UI.WebControls.CheckBox CheckBoxIsLog;

		protected System.Web.UI.WebControls.Button ButtonCancel;
	
	
		private void Page_Load(object sender, System.EventArgs e) {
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
            this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
            this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ButtonOk_Click(object sender, System.EventArgs e)
		{
			// With no group in session or no users collection, nothing is added and no redirect
			// happens.
			Group group = (Group)Session["GroupObj"];
			if ( group != null ) {
				Users users = group.GetUsers();
				if ( users != null ) {
					
					users.Add( TextBoxName.Text, TextBoxPassword.Text, 
						CheckBoxEnabled.Checked, CheckBoxIsLog.Checked, TextBoxInfo.Text );
					
					// toback comes from the query string, so it is checked before being used as a
					// redirect target.
					string toback = Request.QueryString["toback"];
					if ( IsLocalUrl( toback ) )
						Response.Redirect( toback, true );
				}
			}
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			string toback = Request.QueryString["toback"];
			if ( IsLocalUrl( toback ) )
				Response.Redirect( toback, true );
		}

		/// <summary>
		/// Returns false for null or empty input. An absolute URL passes only as http or https with
		/// a host equal to this request's host, ignoring case. Any other input passes unless it
		/// starts with a backslash, // or /\, which browsers can read as a link to another host.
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
	}
}
