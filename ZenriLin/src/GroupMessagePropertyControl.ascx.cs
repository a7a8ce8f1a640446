/*
 * Edits one message of the group held in session, or adds a new message when the query names none.
 * Page_Load fills the form on the first request only, finding the message by the "msg" query value
 * in the collection cached in session under "CurrentObjectMessages". If that cache is empty, the
 * collection is rebuilt from the "GroupObj" group. ButtonUpdate_Click repeats the lookup and then
 * either writes the form back and calls Update, or adds an entry. Both buttons go back to "toback"
 * only when IsLocalUrl accepts it.
 */
namespace ZenriLin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using QualaNix;

	public class GroupMessagePropertyControl : System.Web.UI.UserControl
	{
		protected QualaNix.GroupMessages	messages	= null;
		protected QualaNix.GroupMessage		message		= null;
		/// <summary>
		/// Key of the message being edited, read from the "msg" query value; null sends the form
		/// down the add path.
		/// </summary>
		protected string					stEditID	= null;

		protected System.Web.UI.WebControls.TextBox TextBoxName;
		protected System.Web.UI.WebControls.TextBox TextBoxInfo;
		protected System.Web.UI.WebControls.CheckBox CheckBoxEnabled;
		protected System.Web.UI.WebControls.TextBox TextBoxDelay;
		protected System.Web.UI.WebControls.TextBox TextBoxMaxCount;
		protected System.Web.UI.WebControls.CheckBox CheckBoxPublish;
		protected System.Web.UI.WebControls.Button ButtonUpdate;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator2;
		protected System.Web.UI.WebControls.CheckBox CheckBoxLog;
			
		private void Page_Load(object sender, System.EventArgs e)
		{
		    if (!IsPostBack)
		    {
				SetEditMessage();
				if (stEditID != null && message != null) 
				{
					// The name is the lookup key, so it is locked while editing and can only be
					// typed for a new message.
					TextBoxName.ReadOnly				= true;
					TextBoxName.Text					= message.Name;
					TextBoxInfo.Text					= message.Info;
				
					CheckBoxEnabled.Checked				= message.Enabled;

					TextBoxMaxCount.Text				= message.MaxCountOfUser.ToString();
					TextBoxDelay.Text					= message.DelayRemovalSeconds.ToString();

					CheckBoxPublish.Checked				= message.IsPublish;
					CheckBoxLog.Checked					= message.IsLog;
				}
				else
				{	
					TextBoxName.ReadOnly				= false;
				}
			}
		}

		protected override void OnInit(EventArgs e)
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
			this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}

		private void SetMessages()
		{
			messages = (QualaNix.GroupMessages)Session["CurrentObjectMessages"];
		}
		/// <summary>
		/// With bNew the cached collection is dropped first; otherwise the cache is reused, or
		/// filled from the group's collection when empty. Nothing happens without "GroupObj" in
		/// session.
		/// </summary>
		private void SetMessages(bool bNew)
		{
			QualaNix.Group				obj	= (QualaNix.Group)Session["GroupObj"];
			if (obj != null)
			{
				if (bNew)
				{
					Session.Remove("CurrentObjectMessages");
					messages = null;
				}
				if (messages == null)
				{
					if (Session["CurrentObjectMessages"]==null)
					{
						messages = obj.GroupMessages;
						Session["CurrentObjectMessages"] = messages;
					}
					else
					{
						messages = (QualaNix.GroupMessages)Session["CurrentObjectMessages"];
					}
                }
			}
		}
		private void SetEditMessage()
		{
			stEditID		= Request.QueryString["msg"];
			if (stEditID != null) 
			{
				// The cached collection is tried first; only when it is missing is it rebuilt from
				// the group.
				SetMessages();
				if (messages == null)
				{
					SetMessages(true);
				}
				if (messages != null)
				{
					message		= messages[stEditID];
				}
			}
		}

		/// <summary>
		/// Accepts a return address only if it has no control characters and parses as a URI. It
		/// must then be either http or https on this request's host and port, or a relative path
		/// not starting with "//", "/\" or "\". For example "/default.aspx?page=groups" passes,
		/// while "//other.host/x" fails because a leading double slash names a host.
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
			string stTrim = stUrl.Trim();
			return !stTrim.StartsWith("//") && !stTrim.StartsWith("/\\") && !stTrim.StartsWith("\\");
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			string				stBack	= Request.QueryString["toback"];
			if (stBack != null && IsLocalUrl(stBack))
			{
				Response.Redirect(stBack);
			}
		}

		private void ButtonUpdate_Click(object sender, System.EventArgs e)
		{
			SetMessages();
			SetEditMessage();
			// A "msg" value that matches no entry also falls through to the add branch.
			if (stEditID != null && message != null)
			{			
				message.Info							= TextBoxInfo.Text;
				message.Enabled							= CheckBoxEnabled.Checked;
				message.MaxCountOfUser					= Convert.ToInt32(TextBoxMaxCount.Text);
				message.DelayRemovalSeconds				= Convert.ToInt32(TextBoxDelay.Text);
				message.IsPublish						= CheckBoxPublish.Checked;
				message.IsLog							= CheckBoxLog.Checked;
				message.Update();
			}
			else if (messages != null)
			{				
				messages.Add(TextBoxName.Text, TextBoxInfo.Text,
							 CheckBoxEnabled.Checked, Convert.ToInt32(TextBoxDelay.Text), Convert.ToInt32(TextBoxMaxCount.Text), 
							CheckBoxPublish.Checked, CheckBoxLog.Checked);
			}
			// Without an acceptable return address, the response renders this control again.
			string				stBack		= Request.QueryString["toback"];
			if (stBack != null && IsLocalUrl(stBack))
			{
				Response.Redirect(stBack);
			}
		}
	}
}
