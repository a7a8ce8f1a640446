namespace ZenriLin {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	This class represents a "SelectUsers" control.
	/// </summary>
	public class SelectUser : System.Web.UI.UserControl {
		
		/// <summary>
		/// No code here sets HyperLinkEdit or HyperLinkAdd, and the load handler is empty.
		/// </summary>
		protected System.Web.UI.WebControls.HyperLink HyperLinkEdit;

		protected System.Web.UI.WebControls.HyperLink HyperLinkAdd;
	
	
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
