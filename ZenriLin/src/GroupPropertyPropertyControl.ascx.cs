/*
 * Edits one property of the group in session, or adds a new one when no "prp" query value is
 * given. The property is found in the collection cached under "CurrentObjectProperties", which is
 * rebuilt from the "GroupObj" group when that cache is empty. Long default values are shown cut
 * short with a marker that the update handler checks, so an unchanged cut value is never saved. An
 * uploaded file becomes the byte-array default, either replacing the existing one or selecting the
 * byte-array Add overload for a new entry. Afterwards the control returns to "toback" when
 * IsLocalUrl accepts it.
 */
namespace ZenriLin
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using QualaNix;

	public class GroupPropertyPropertyControl : System.Web.UI.UserControl
	{
		protected QualaNix.GroupProperties		properties	= null;
		protected QualaNix.GroupProperty		property	= null;
		/// <summary>
		/// The "prp" query value; null means a new property is being added.
		/// </summary>
		protected string						stEditID	= null;

		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Button ButtonUpdate;
		protected System.Web.UI.WebControls.Button ButtonUploadFile;
		protected System.Web.UI.WebControls.Label LabelFileInfo;
		protected System.Web.UI.WebControls.TextBox TextBoxName;
		protected System.Web.UI.WebControls.TextBox TextBoxInfo;
		protected System.Web.UI.WebControls.CheckBox CheckBoxRead;
		protected System.Web.UI.WebControls.CheckBox CheckBoxWrite;
		protected System.Web.UI.WebControls.CheckBox CheckBoxDefValueForAll;
		protected System.Web.UI.WebControls.TextBox TextBoxDefault;
		protected System.Web.UI.WebControls.CheckBox CheckBoxEnabled;
		protected System.Web.UI.WebControls.CheckBox CheckBoxPublish;
		protected System.Web.UI.WebControls.CheckBox CheckBoxLog;
		protected System.Web.UI.HtmlControls.HtmlInputFile filMyFile;
		protected System.Web.UI.WebControls.CheckBox CheckBoxAnonymous;

		private void Page_Load(object sender, System.EventArgs e)
		{
		    if (!IsPostBack)
		    {
				SetEditProperty();
				if (stEditID != null && property != null) 
				{
					// The name is the lookup key, so it cannot change while editing.
					TextBoxName.ReadOnly			= true;
					TextBoxName.Text				= property.Name;
					TextBoxInfo.Text				= property.Info;

					CheckBoxRead.Checked			= property.IsRead;
					CheckBoxWrite.Checked			= property.IsWrite;
					CheckBoxDefValueForAll.Checked	= property.IsDefaultForAll;
					// A 150-character default shows as its first 100 characters followed by
					// "...->"; values of 100 characters or fewer show in full.
					if (property.DefaultValue.Length>100)
					{
						TextBoxDefault.Text			= property.DefaultValue.Substring(0,100)+"...->";
					}
					else
					{
						TextBoxDefault.Text			= property.DefaultValue;
					}
					CheckBoxEnabled.Checked			= property.Enabled;
					CheckBoxPublish.Checked			= property.IsPublish;
					CheckBoxLog.Checked				= property.IsLog;
					CheckBoxAnonymous.Checked		= property.IsAnonymous;
				}
				else
				{	
					TextBoxName.ReadOnly			= false;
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		private void SetProperties()
		{
			properties = (QualaNix.GroupProperties)Session["CurrentObjectProperties"];
		}
		/// <summary>
		/// Looks in the cached collection first and rebuilds it from the group only when the cache
		/// is missing; property stays null if the name matches nothing.
		/// </summary>
		private void SetEditProperty()
		{
			stEditID				= Request.QueryString["prp"];
			if (stEditID!=null) 
			{
				SetProperties();
				if (properties == null)
				{
					SetProperties(true);
				}
				if (properties != null)
				{
					property			= properties[stEditID];		
				}
			}
		}
		/// <summary>
		/// bNew drops the cached collection; otherwise the cache is used, or filled from
		/// obj.GroupProperties. Nothing happens without "GroupObj" in session.
		/// </summary>
		private void SetProperties(bool bNew)
		{
			QualaNix.Group				obj	= (QualaNix.Group)Session["GroupObj"];
			if (obj != null)
			{
				if (bNew)
				{
					Session.Remove("CurrentObjectProperties");
					properties = null;
				}
				if (properties == null)
				{
					if (Session["CurrentObjectProperties"]==null)
					{
						properties = obj.GroupProperties;
						Session["CurrentObjectProperties"] = properties;
					}
					else
					{
						properties = (QualaNix.GroupProperties)Session["CurrentObjectProperties"];
					}
                }
			}
		}

		/// <summary>
		/// Accepts only addresses without control characters that parse as URIs. They must be http
		/// or https on this request's authority, or relative paths not starting with "//", "/\" or
		/// "\".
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
			string stBack = Request.QueryString["toback"];
			if (stBack != null && IsLocalUrl(stBack))
			{
				Response.Redirect(stBack);
			}
		}

		private void ButtonUpdate_Click(object sender, System.EventArgs e)
		{
			SetProperties();
			SetEditProperty();
			byte[] fileData		 = null;
			// The uploaded file is read into memory before either branch, so editing and adding
			// use the same bytes.
			if (filMyFile.PostedFile != null)
			{
				HttpPostedFile myFile		= filMyFile.PostedFile;
				int iSize					= myFile.ContentLength;
				// A posted field with no chosen file reports length 0, so fileData stays null and
				// no byte value is set.
				if (iSize>0)
				{	
					fileData	= new byte[iSize];
					myFile.InputStream.Read(fileData,0,iSize);
				}
			}

			// A "prp" that matches no entry falls through to the add branch.
			if (stEditID != null && property != null)
			{			
				property.Info							= TextBoxInfo.Text;
				property.Enabled						= CheckBoxEnabled.Checked;
				property.IsPublish						= CheckBoxPublish.Checked;
				property.IsLog							= CheckBoxLog.Checked;
				property.IsRead							= CheckBoxRead.Checked;
				property.IsWrite						= CheckBoxWrite.Checked;
				property.IsDefaultForAll				= CheckBoxDefValueForAll.Checked;
				property.IsAnonymous					= CheckBoxAnonymous.Checked;
				// A value still ending in the display marker is the cut view set on load, so
				// writing it back would replace the full value with its first 100 characters plus
				// the marker. It is skipped, and the stored value is kept.
				if (TextBoxDefault.Text.EndsWith("...->")==false)
				{
					property.DefaultValue					= TextBoxDefault.Text;
				}
				if (fileData != null)
				{
					// A new upload is set alongside the text default; without an upload the stored
					// byte value is left as is.
					property.DefaultValueArray				= fileData;
				}
				property.Update();
			}
			else if (properties != null)
			{
				// No upload means the text default is stored; otherwise the file bytes are passed
				// in its place.
				if (fileData == null)
				{
					properties.Add(	TextBoxName.Text, CheckBoxEnabled.Checked, 
									CheckBoxRead.Checked, CheckBoxWrite.Checked, CheckBoxDefValueForAll.Checked, 
									TextBoxDefault.Text, TextBoxInfo.Text, CheckBoxPublish.Checked, CheckBoxLog.Checked, CheckBoxAnonymous.Checked);
				}
				else
				{
					properties.Add(	TextBoxName.Text, CheckBoxEnabled.Checked, 
						CheckBoxRead.Checked, CheckBoxWrite.Checked, CheckBoxDefValueForAll.Checked, 
						fileData, TextBoxInfo.Text, CheckBoxPublish.Checked, CheckBoxLog.Checked, CheckBoxAnonymous.Checked);

				}
			}
			// Without an acceptable return address, the control renders again after saving.
			string				stBack		= Request.QueryString["toback"];
			if (stBack != null && IsLocalUrl(stBack))
			{
				Response.Redirect(stBack);
			}
		}
	}
}
