using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenriLin
{
	/// <summary>
	/// Summary description for SecureWarning.
	/// </summary>
	public class SecureWarning : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button ButtonYes;

		private void Page_Load(object sender, System.EventArgs e)
		{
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.ButtonYes.Click += new System.EventHandler(this.ButtonYes_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Records that the warning was accepted, then returns to the page named in topage. The
		/// flag is set before the check, so it sticks for the session even when topage is rejected
		/// and this page stays shown.
		/// </summary>
		private void ButtonYes_Click(object sender, System.EventArgs e)
		{
			Session["IgnoreUnsecureConnection"] = true;
			string topage = Request.QueryString["topage"];
			if ( IsLocalUrl( topage ) )
				Response.Redirect( topage, true );
		}

		/// <summary>
		/// True for absolute http or https URLs on the request's own host, and for relative paths.
		/// Null or empty is false. A leading backslash, "//" or "/\" is refused because browsers
		/// read those as a host name.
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
