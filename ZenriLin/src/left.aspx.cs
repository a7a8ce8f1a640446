namespace ZenriLin {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using DropDownList = System.Web.UI.WebControls.DropDownList;


    using System.Web.Security;
    using System.Security.Principal;

    using QualaNix;

    /// <summary>
    ///		Summary description for left.
    /// </summary>
    public class left : System.Web.UI.Page {
        protected System.Web.UI.WebControls.DropDownList DropDownListGroups;
        protected System.Web.UI.WebControls.Label Label1;

        /// <summary>
        /// Runs on every request, postbacks included, and rebinds the group list from the GroupsObj
        /// in session.
        /// </summary>
        private void Page_Load(object sender, System.EventArgs e) {
	        Admin admin = (Admin)Session["AdminObj"];
	        Groups groups = (Groups)Session["GroupsObj"];
	        DropDownListGroups.DataSource = groups;
	        // Each group shows its Name and is submitted by its ID.
	        DropDownListGroups.DataTextField = "Name";
	        DropDownListGroups.DataValueField = "ID";
	        // Page-level DataBind binds every control on the page, not only DropDownListGroups.
	        DataBind();
        }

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
		    this.Load += new 
                System.EventHandler(this.Page_Load);
        }
	}
}
