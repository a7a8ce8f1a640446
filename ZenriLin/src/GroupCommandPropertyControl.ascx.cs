/*
 * Edits or creates one command of the group held in session, through a form. On first load, the
 * command named by the cmd query value is looked up in the session-cached collection and copied
 * into the form. Because fields do not last between requests, Update repeats the lookup, then
 * writes the form back to that command or adds a new one. Both buttons redirect to the toback
 * query value only when IsLocalUrl accepts it.
 */
namespace ZenriLin
{
  using System;
  using System.Web;
  using System.Web.UI.WebControls;
  using System.Web.UI.HtmlControls;

  using QualaNix;

  public class GroupCommandPropertyControl : System.Web.UI.UserControl
  {
    protected System.Web.UI.WebControls.Button ButtonCancel;
    protected System.Web.UI.WebControls.Button ButtonUpdate;
    protected System.Web.UI.WebControls.CheckBox CheckBoxLog;
    protected System.Web.UI.WebControls.CheckBox CheckBoxPublish;
    protected System.Web.UI.WebControls.RangeValidator RangeValidator2;
    protected System.Web.UI.WebControls.TextBox TextBoxMaxCount;
    protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
    protected System.Web.UI.WebControls.TextBox TextBoxDelay;
    protected System.Web.UI.WebControls.CheckBox CheckBoxEnabled;
    protected System.Web.UI.WebControls.TextBox TextBoxInfo;
    protected System.Web.UI.WebControls.TextBox TextBoxName;

    protected QualaNix.GroupCommands commands = null;
    protected QualaNix.GroupCommand command = null;

    protected string stEditID = null;
    

    private void Page_Load(object sender, System.EventArgs e)
    {
      if (!IsPostBack)
      {
        // With no cmd value, or one not found in the collection, the form stays empty for a new
        // command and the name stays editable.
        SetEditCommand();

        if ((stEditID != null)&&(command != null))
        {
          TextBoxName.ReadOnly = true;

          TextBoxName.Text = command.Name;
          TextBoxInfo.Text = command.Info;
          CheckBoxEnabled.Checked = command.Enabled;
          TextBoxMaxCount.Text = command.MaxCountOfUser.ToString();
          TextBoxDelay.Text = command.DelayRemovalSeconds.ToString();
          CheckBoxPublish.Checked = command.IsPublish;
          CheckBoxLog.Checked = command.IsLog;
        }
        else TextBoxName.ReadOnly = false;
      }
    }

    /// <summary>
    /// InitializeComponent attaches the Load and Click handlers before base.OnInit runs, so they
    /// are in place when those events fire.
    /// </summary>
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
    
    private void SetCommands()
    {  
      commands = (GroupCommands)Session["CurrentObjectCommands"];
    }

    /// <summary>
    /// Reads the group from session key GroupObj; with no group, commands is left as it was. bNew
    /// drops the cached collection so it is reloaded from the group and stored again under
    /// CurrentObjectCommands.
    /// </summary>
    private void SetCommands(bool bNew)
    {
      QualaNix.Group g = (Group)Session["GroupObj"];
      if (g != null)
      {
        if (bNew)
        {
          Session.Remove("CurrentObjectCommands");
          commands = null;
        }
        if (commands == null)
        {
          if (Session["CurrentObjectCommands"] == null)
          {
            commands = g.GroupCommands;
            Session["CurrentObjectCommands"] = commands;
          } 
          else commands = (GroupCommands)Session["CurrentObjectCommands"];     
        }
      }
    }

    private void SetEditCommand()
    {
      stEditID = Request.QueryString["cmd"];
      if (stEditID != null)
      {
        this.SetCommands();
        if (commands == null) this.SetCommands(true);
        if (commands != null) command = commands[stEditID];
      }
    }

    private void ButtonCancel_Click(object sender, System.EventArgs e)
    {
      string stToBack = Request.QueryString["toback"];
      if (IsLocalUrl(stToBack)) Response.Redirect(stToBack);     
    }

    /// <summary>
    /// Accepts url only if it resolves to the current request's scheme, host and port, compared
    /// case-insensitively: /list.aspx resolves onto this host and passes, while //other.host/x
    /// resolves elsewhere and fails.
    /// </summary>
    private bool IsLocalUrl(string url)
    {
      // Backslashes and control characters are refused before parsing; a malformed value raises
      // UriFormatException and also yields false.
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

    private void ButtonUpdate_Click(object sender, System.EventArgs e)
    {
      
      this.SetCommands();
      this.SetEditCommand();
      // When no existing command was found, a new one is added under TextBoxName; Add takes the
      // delay before the max count.
      if ((stEditID != null)&&(command != null))
      {
        command.Info = TextBoxInfo.Text;
        command.Enabled = CheckBoxEnabled.Checked;
        // Convert.ToInt32 throws on text that is not a whole number, before Update is reached.
        command.MaxCountOfUser = Convert.ToInt32(TextBoxMaxCount.Text);
        command.DelayRemovalSeconds = Convert.ToInt32(TextBoxDelay.Text);
        command.IsPublish = CheckBoxPublish.Checked;
        command.IsLog = CheckBoxLog.Checked;
        command.Update();
      }
      else 
        if (commands != null)  
          commands.Add(TextBoxName.Text, TextBoxInfo.Text, CheckBoxEnabled.Checked, Convert.ToInt32(TextBoxDelay.Text), Convert.ToInt32(TextBoxMaxCount.Text), CheckBoxPublish.Checked, CheckBoxLog.Checked);
      // When toback is missing or not local, no redirect happens and the control renders again.
      string stToBack = Request.QueryString["toback"];
      if (IsLocalUrl(stToBack)) Response.Redirect(stToBack); 
     

    }
  }
}
