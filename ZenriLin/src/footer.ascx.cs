using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace ZenriLin
{
	/// <summary>
	///		Summary description for footer.
	/// </summary>
	public class footer : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.Label LabelInfo;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Built only on the first load.
			if(!IsPostBack)
			{
				string		st		= "";
				// A missing admin object drops the QualaNix part. A missing version drops the
				// ZenriLin part but leaves the separator. With both set the text reads "QualaNix
				// (<version>) | ZenriLin (1.0)".
				QualaNix.Admin admin= (QualaNix.Admin)Session["AdminObj"];
				if(admin != null)
                    st				= "QualaNix (" + admin.Version + ") | ";

				if(Session["ZenriLinVersion"] != null)
					st				+= "ZenriLin (" + (string)Session["ZenriLinVersion"] + ")";

				LabelInfo.Text	= st;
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
