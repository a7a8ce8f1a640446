/*
 * Shows text that another page placed in session under ViewInfo. Two back buttons both return to
 * the toback query value when IsLocalUrl accepts it.
 */
namespace ZenriLin {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	This class represents a "ViewInfoControl" control.
	/// </summary>
	public class ViewInfoControl : System.Web.UI.UserControl {
		
		protected System.Web.UI.WebControls.Button ButtonBack;

		protected System.Web.UI.WebControls.Button ButtonBack1;

		protected System.Web.UI.WebControls.Literal Literal1;
	
	
		private void Page_Load(object sender, System.EventArgs e) {
			if ( Session["ViewInfo"] != null ) {
				// When nothing is stored under ViewInfo, the literal keeps the text it already
				// has.
				Literal1.Text = (string)Session["ViewInfo"];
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
            this.ButtonBack.Click += new System.EventHandler(this.ButtonBack_Click);
            this.ButtonBack1.Click += new System.EventHandler(this.ButtonBack1_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void ButtonBack_Click(object sender, System.EventArgs e)
		{
			string toback = Request.QueryString["toback"];
			// A missing or refused toback leaves the user on this page.
			if ( IsLocalUrl( toback ) )
				Response.Redirect( toback, true );
		}

		private void ButtonBack1_Click(object sender, System.EventArgs e)
		{
			string toback = Request.QueryString["toback"];
			if ( IsLocalUrl( toback ) )
				Response.Redirect( toback, true );
		}

		/// <summary>
		/// For example, "/x" passes, while "//host/x" and a value starting with a backslash fail.
		/// An empty or null value fails before Uri.TryCreate is tried.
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
