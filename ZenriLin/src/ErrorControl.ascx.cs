using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenriLin
{
	/// <summary>
	///		Summary description for ErrorControl.
	/// </summary>
	public class ErrorControl : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label LabelError;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filled only on the first load. Postbacks keep the label's earlier text.
			if(!IsPostBack)
			{
				string st	= Request.QueryString["text"];
				// The text is HTML-encoded before each newline becomes two <br> tags, so only the
				// added breaks render as markup.
				if(st != null)
					LabelError.Text	= Server.HtmlEncode(st).Replace ("\n", "<br><br>");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
