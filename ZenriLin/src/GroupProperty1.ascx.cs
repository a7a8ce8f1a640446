/*
 * Edits the settings of an existing group, chosen by the "id" query value from the "GroupsObj"
 * collection in session. On the first request it copies the group's flags, expiry, name, ID and
 * info into the form, and locks name and ID. After validation, the update handler writes back
 * every field except name and ID, calls Update, and returns to "toback" if IsLocalUrl accepts it.
 * Two test buttons pass a connection string from a text box to Groups.TestSQLConnection and show
 * the text it returns.
 */
namespace ZenriLin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using QualaNix;

	public class GroupProperty1 : System.Web.UI.UserControl
	{
		protected QualaNix.Groups		groups = null;
		protected QualaNix.Group		group = null;
		/// <summary>
		/// The "id" query value naming the group being edited.
		/// </summary>
		protected string				stEdit;

		protected System.Web.UI.WebControls.TextBox TextBoxName;
		protected System.Web.UI.WebControls.TextBox TextBoxID;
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
		protected System.Web.UI.WebControls.TextBox TextBoxAdminSqlConnString;
		protected System.Web.UI.WebControls.TextBox TextBoxServiceSqlConnString;
		protected System.Web.UI.WebControls.RangeValidator RangeValidator1;
		protected System.Web.UI.WebControls.Button ButtonTestAdmin;
		protected System.Web.UI.WebControls.Label LabelTestAdminInfo;
		protected System.Web.UI.WebControls.Button ButtonTestService;
		protected System.Web.UI.WebControls.Label LabelTestServiceInfo;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if (!IsPostBack)
			{
				SetEditGroup();
				// With no id, or no matching group, the form keeps its markup defaults.
				if (group != null) 
				{
					CheckBoxActive.Checked							= group.IsActive;
					TextBoxName.Text								= group.Name;
					TextBoxID.Text									= group.ID;
					CheckBoxIsEnableTriggers.Checked				= group.IsEnableTriggers;
					CheckBoxIsEnableLog.Checked						= group.IsEnableLog;
					CheckBoxIsOnlyEncrypt.Checked					= group.IsOnlyEncrypt;
					TextBoxSessionExpirySec.Text					= group.SessionExpirySec.ToString();
					CheckBoxIsAnonymous.Checked						= group.IsAnonymous;
					CheckBoxIsPublish.Checked						= group.IsPublish;
					CheckBoxIsExtError.Checked						= group.IsExtError;
					TextBoxInfo.Text								= group.Info;
					// Name and ID identify the group and are never written back by the update
					// handler.
					TextBoxName.ReadOnly							= true;
					TextBoxID.ReadOnly								= true;
				}
			}
		}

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
			this.ButtonUpdate.Click += new System.EventHandler(this.ButtonUpdate_Click);
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.ButtonTestAdmin.Click += new System.EventHandler(this.ButtonTestAdmin_Click);
			this.ButtonTestService.Click += new System.EventHandler(this.ButtonTestService_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void ButtonUpdate_Click(object sender, System.EventArgs e)
		{
			// An empty or non-numeric expiry stays on the page with the validators' message.
			if (!Page.IsValid)
				return;
			// The group is looked up again, because the control's fields start empty on each
			// postback.
			SetEditGroup();
			// Without a matching group nothing is saved; the click only navigates back.
			if (group != null)
			{
				group.IsActive								= CheckBoxActive.Checked;
				group.IsEnableTriggers						= CheckBoxIsEnableTriggers.Checked;
				group.IsEnableLog							= CheckBoxIsEnableLog.Checked;
				group.IsOnlyEncrypt							= CheckBoxIsOnlyEncrypt.Checked;
				group.SessionExpirySec						= Convert.ToInt32(TextBoxSessionExpirySec.Text);
				group.IsAnonymous							= CheckBoxIsAnonymous.Checked;
				group.IsPublish								= CheckBoxIsPublish.Checked;
				group.IsExtError							= CheckBoxIsExtError.Checked;
				group.Info									= TextBoxInfo.Text;
				group.Update();
			}
			string				stBack	= Request.QueryString["toback"];
			// A missing or rejected "toback" leaves the user on this form after saving.
			if (stBack != null && IsLocalUrl(stBack))
			{
				Response.Redirect(stBack);
			}
		}

		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			string stBack = Request.QueryString["toback"];
			if (stBack != null && IsLocalUrl(stBack))
			{
				Response.Redirect(stBack);
			}
		}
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
		private void SetEditGroup()
		{
			stEdit				= Request.QueryString["id"];
			// An empty "id" is handled like a missing one, so no lookup happens.
			if (stEdit!=null && stEdit.Length>0)
			{
				SetGroups();
				if (groups != null)
				{
					group				= groups[stEdit];		
				}
			}
		}
		private void SetGroups()
		{
			groups = (QualaNix.Groups)Session["GroupsObj"];
		}
		private void ButtonTestAdmin_Click(object sender, System.EventArgs e)
		{
			// Only the label changes; the group and the rest of the form are left alone.
			LabelTestAdminInfo.Text				= QualaNix.Groups.TestSQLConnection(TextBoxAdminSqlConnString.Text);			
				
		}
		private void ButtonTestService_Click(object sender, System.EventArgs e)
		{
			LabelTestServiceInfo.Text				= QualaNix.Groups.TestSQLConnection(TextBoxServiceSqlConnString.Text);			
		}
	}
}
