/*
 * Hosts a user control whose Load handler is attached during initialization but does nothing.
 */
namespace ZenriLin {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using System.Web.Security;
    using System.ComponentModel;

    using QualaNix;
    

    public class LeftControl : System.Web.UI.UserControl {
        protected System.Web.UI.WebControls.Label Label1;

        private void Page_Load(object sender, System.EventArgs e) {
        }

	    /// <summary>
	    /// InitializeComponent runs before base.OnInit so the Load handler is registered before the
	    /// load phase begins.
	    /// </summary>
	    override protected void OnInit(EventArgs e) {
		    //
		    // CODEGEN: This call is required by the ASP.NET Web Form Designer.
		    //
		    InitializeComponent();
		    base.OnInit(e);
	    }

        private void InitializeComponent() {
            this.Load += new System.EventHandler(this.Page_Load);
        }
	}
}
