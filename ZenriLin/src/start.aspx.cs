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
	/// Summary description for start.
	/// </summary>
	public class start : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.Label Label1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
            if ( !IsPostBack ) {
                Groups groups = (Groups)Session["GroupsObj"];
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Unload += new System.EventHandler(this.start_Unload);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// Creates a new Admin on each click instead of reading AdminObj from session. It shows
		/// that object's user name and admin flag.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{
			Admin admin = new Admin();
			Label1.Text = admin.UserName;
			Label2.Text = admin.IsAdmin.ToString();
		}

		private void start_Unload(object sender, System.EventArgs e)
		{
		}
	}
}
