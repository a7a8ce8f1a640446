using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using QualaNix;

namespace ZenriLin
{
	/// <summary>
	/// Summary description for toolbar.
	/// </summary>
	public class toolbar : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label LabelName;
		protected System.Web.UI.WebControls.Label LabelAdmin;
	
		/// <summary>
		/// Runs on postbacks too. AdminObj must already be in session; if it is missing, the cast
		/// gives null and reading UserName throws.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			Admin admin = (Admin)Session["AdminObj"];
			LabelName.Text = admin.UserName;
			LabelAdmin.Text = admin.IsAdmin.ToString();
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
