/*
 * Creates a new group from a form and makes it the session's selected group. Update adds the group
 * to the collection cached under GroupsObj, stores its name under SelectedGroup and the
 * collection's entry for that name under GroupObj, then passes the session to
 * SelectGroup.DropGroupLists. Both buttons return to the toback query value only when it resolves
 * to the current request's scheme, host and port.
 */
namespace ZenriLin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

  using QualaNix;

  public class GroupPropertyAdd : System.Web.UI.UserControl
  {
    protected System.Web.UI.WebControls.TextBox TextBoxName;
    protected System.Web.UI.WebControls.TextBox TextBoxInfo;
    protected System.Web.UI.WebControls.TextBox TextBoxSessionExpirySec;
    protected System.Web.UI.WebControls.CheckBox CheckBoxActive;
    protected System.Web.UI.WebControls.CheckBox CheckBoxIsEnableTriggers;
    protected System.Web.UI.WebControls.CheckBox CheckBoxIsEnableLog;
    protected System.Web.UI.WebControls.CheckBox CheckBoxIsOnlyEncrypt;
    protected System.Web.UI.WebControls.CheckBox CheckBoxIsAnonymous;
    protected System.Web.UI.WebControls.CheckBox CheckBoxIsPublish;
    protected System.Web.UI.WebControls.CheckBox CheckBoxIsExtError;
    protected System.Web.UI.WebControls.Button ButtonUpdate;
    protected System.Web.UI.WebControls.Button ButtonCancel;
    protected System.Web.UI.WebControls.RangeValidator RangeValidator1;

    protected QualaNix.Groups groups = null;
    protected QualaNix.Group group = null;

    protected string stEdit;
    

    private void Page_Load(object sender, System.EventArgs e)
    {
      if (!IsPostBack)
      {
      }
    }

    protected override void OnInit(EventArgs e)
    {
      // CODEGEN: This call is required by the ASP.NET Web Form Designer.
      InitializeComponent();
      base.OnInit(e);
      
    }

    private void InitializeComponent()
    {    
      this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
      this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
      this.Load += new System.EventHandler(this.Page_Load);
    }
    
    private void ButtonUpdate_Click(object sender, System.EventArgs e)
    {
      this.SetGroups();

      // Convert.ToInt32 throws on text that is not a whole number, so the group is not added and
      // nothing below runs.
      groups.Add(this.TextBoxName.Text, this.TextBoxInfo.Text, this.CheckBoxActive.Checked,
                Convert.ToInt32(this.TextBoxSessionExpirySec.Text), this.CheckBoxIsEnableTriggers.Checked, 
                this.CheckBoxIsEnableLog.Checked, this.CheckBoxIsOnlyEncrypt.Checked,
                this.CheckBoxIsAnonymous.Checked, this.CheckBoxIsPublish.Checked, this.CheckBoxIsExtError.Checked);

     
      Session["SelectedGroup"] = this.TextBoxName.Text;
      Session["GroupObj"] = null;
      // The group is read back from the collection by the name just used, so GroupObj holds what
      // the collection returns for it.
      Session["GroupObj"] = groups[this.TextBoxName.Text];
      SelectGroup.DropGroupLists(Session);

      string stToBack = Request.QueryString["toback"];
      // A missing or non-local toback value leaves the control to render again instead of
      // redirecting.
      if (IsLocalUrl(stToBack)) Response.Redirect(stToBack);
     
    }

    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {     
      string stToBack = Request.QueryString["toback"];
      if (IsLocalUrl(stToBack)) Response.Redirect(stToBack);
    }

    /// <summary>
    /// Same check as in the command form: empty values, backslashes and control characters fail at
    /// once, a malformed URI fails through UriFormatException, and a path such as /x passes because
    /// it resolves onto the current host.
    /// </summary>
    private bool IsLocalUrl(string url)
    {
      if (url == null || url.Length == 0 || url.IndexOf('\\') >= 0) return false;
      foreach (char c in url)
        if (c < ' ') return false;
      try
      {
        Uri target = new Uri(Request.Url, url);
        return String.Compare(target.GetLeftPart(UriPartial.Authority),
                              Request.Url.GetLeftPart(UriPartial.Authority), true) == 0;
      }
      catch (UriFormatException)
      {
        return false;
      }
    }

    private void SetGroups()
    {
      groups = (Groups)Session["GroupsObj"];
    }

    
  }
}
