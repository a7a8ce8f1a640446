/*
 * Edits settings of the session's Admin object: the two SQL connection strings, the extended-error
 * flag and key generation. A first request copies the current values into the controls. Each
 * button or the checkbox then writes one value back to that same Admin object, while the two test
 * buttons only show the string TestSQLConnection returns for the typed connection string.
 */
namespace ZenriLin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///		Summary description for GlobalOptionsControl.
	/// </summary>
	public class GlobalOptionsControl : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label LabelTestAdminInfo;
		protected System.Web.UI.WebControls.Button ButtonSetAdminSql;
		protected System.Web.UI.WebControls.Button ButtonTestAdmin;
		protected System.Web.UI.WebControls.TextBox TextBoxAdminSqlConnString;
		protected System.Web.UI.WebControls.Label LabelLastModified;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.Button ButtonGenerateKeys;
		protected System.Web.UI.WebControls.TextBox TextBoxKeyLength;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.Label LabelTestServiceInfo;
		protected System.Web.UI.WebControls.Button ButtonSetServiceSql;
		protected System.Web.UI.WebControls.Button ButtonTestService;
		protected System.Web.UI.WebControls.LinkButton LinkButtonBack;
		protected System.Web.UI.WebControls.CheckBox CheckBoxExtError;
		protected System.Web.UI.WebControls.TextBox TextBoxServiceSqlConnString;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				QualaNix.Admin admin		= (QualaNix.Admin)Session["AdminObj"];
				LabelLastModified.Text		= admin.GetGenKeyDateTime.ToString();
				TextBoxAdminSqlConnString.Text		= admin.AdminRwsSqlConnString;
				TextBoxServiceSqlConnString.Text	= admin.ServiceRwsSqlConnString;
				CheckBoxExtError.Checked			= admin.ServiceRwsExtError;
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
			this.ButtonGenerateKeys.Click += new System.EventHandler(this.ButtonGenerateKeys_Click);
			this.ButtonSetAdminSql.Click		+= new EventHandler(this.ButtonSetAdminSql_Click);
			this.ButtonTestAdmin.Click			+= new EventHandler(this.ButtonTestAdmin_Click);
			this.ButtonSetServiceSql.Click		+= new EventHandler(this.ButtonSetServiceSql_Click);
			this.ButtonTestService.Click		+= new EventHandler(this.ButtonTestService_Click);
			this.LinkButtonBack.Click			+= new EventHandler(this.LinkButtonBack_Click);
			this.CheckBoxExtError.CheckedChanged+= new EventHandler(this.CheckBoxExtError_CheckedChanged);

			this.Load							+= new System.EventHandler(this.Page_Load);
		}
		#endregion

		/// <summary>
		/// Redirects to the toback query value only when IsLocalUrl accepts it; otherwise the click
		/// does nothing.
		/// </summary>
		private void LinkButtonBack_Click(object sender, System.EventArgs e)
		{
			string s	= Request.QueryString["toback"];
			if(s != null && IsLocalUrl(s))
				Response.Redirect(s, true);
		}

		/// <summary>
		/// Accepts a URL only if it has no control characters and parses; an absolute one must use
		/// http or https and match the request's host and port, ignoring case. A relative one is
		/// refused when it starts with two slashes, a slash and backslash, or a backslash, forms a
		/// browser reads as pointing to another host.
		/// </summary>
		private bool IsLocalUrl(string stUrl)
		{
			foreach (char ch in stUrl)
			{
				if (char.IsControl(ch))
					return false;
			}
			Uri uri;
			if (!Uri.TryCreate(stUrl, UriKind.RelativeOrAbsolute, out uri))
				return false;
			if (uri.IsAbsoluteUri)
				return (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps)
					&& string.Equals(uri.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase);
			// Leading spaces are trimmed first, so " //host" is refused as well.
			string stTrim = stUrl.Trim();
			return !stTrim.StartsWith("//") && !stTrim.StartsWith("/\\") && !stTrim.StartsWith("\\");
		}

		/// <summary>
		/// Does nothing while any validator on the page fails, RangeValidator1 among them;
		/// otherwise generates keys of the typed length and shows the new generation time.
		/// </summary>
		private void ButtonGenerateKeys_Click(object sender, System.EventArgs e)
		{
			if(!Page.IsValid)
				return;
			QualaNix.Admin admin		= (QualaNix.Admin)Session["AdminObj"];
            admin.GenerateKeys			(Convert.ToInt32(TextBoxKeyLength.Text));
			LabelLastModified.Text		= admin.GetGenKeyDateTime.ToString();
		}

		private void ButtonTestAdmin_Click(object sender, System.EventArgs e)
		{
			// Only tests the typed text; nothing is stored until the matching Set button is
			// pressed.
			LabelTestAdminInfo.Text		= QualaNix.Admin.TestSQLConnection(TextBoxAdminSqlConnString.Text);
		}
		private void ButtonTestService_Click(object sender, System.EventArgs e)
		{
			LabelTestServiceInfo.Text		= QualaNix.Admin.TestSQLConnection(TextBoxServiceSqlConnString.Text);
		}
		
		private void ButtonSetAdminSql_Click(object sender, System.EventArgs e)
		{
			QualaNix.Admin admin		= (QualaNix.Admin)Session["AdminObj"];
			// Written straight to the Admin object in session without being tested first.
			admin.AdminRwsSqlConnString	= TextBoxAdminSqlConnString.Text;
		}

		private void ButtonSetServiceSql_Click(object sender, System.EventArgs e)
		{
			QualaNix.Admin admin		= (QualaNix.Admin)Session["AdminObj"];
			admin.ServiceRwsSqlConnString	= TextBoxServiceSqlConnString.Text;
		}

		private void CheckBoxExtError_CheckedChanged(object sender, System.EventArgs e)
		{
			QualaNix.Admin admin		= (QualaNix.Admin)Session["AdminObj"];
			// Written on the postback that carries the change, with no button needed.
			admin.ServiceRwsExtError	= CheckBoxExtError.Checked;
		}
	}
}
