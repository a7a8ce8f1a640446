/*
 * Lets a user create or edit one trigger of the current group through a form of drop-down lists
 * and text boxes. On first load the lists are filled. When the query string carries an id that
 * matches a trigger in the session's trigger collection, the form is filled from that trigger.
 * Each postback handler reads the collection from session state again, since fields don't survive
 * between requests. Ok then updates the found trigger or adds a new one, and both Ok and Cancel
 * return to the toback address when IsLocalUrl accepts it, while the test and generate buttons
 * pass the chosen method, language and code to the collection.
 */
namespace ZenriLin
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.Drawing;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	Add new trigger control
	/// </summary>
	public class GroupTriggerAddControl : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.CheckBox CheckBoxActive;
		protected System.Web.UI.WebControls.DropDownList DropDownListMethods;
		protected System.Web.UI.WebControls.DropDownList DropDownListTypes;
		protected System.Web.UI.WebControls.DropDownList DropDownListLangs;
		protected System.Web.UI.WebControls.Button ButtonOk;
		protected System.Web.UI.WebControls.Button ButtonCancel;
		protected System.Web.UI.WebControls.Button ButtonGenerate;
		protected System.Web.UI.WebControls.TextBox TextBox2;
		protected System.Web.UI.WebControls.TextBox TextBoxGenScript;
		protected System.Web.UI.WebControls.TextBox TextBoxInfo;
		protected System.Web.UI.WebControls.TextBox TextBoxObject;
		protected System.Web.UI.WebControls.Button ButtonCopy;
		protected System.Web.UI.WebControls.Button ButtonTest;
		protected System.Web.UI.WebControls.Button ButtonGen;
		protected System.Web.UI.WebControls.TextBox TextBoxCode;
		protected System.Web.UI.WebControls.Label LabelTest;

		protected QualaNix.Group group = null;
		protected QualaNix.GroupTriggers triggers = null;
		/// <summary>
		/// The trigger being edited; it stays null when adding or when the id matches nothing.
		/// </summary>
		protected QualaNix.GroupTrigger trigger = null;
		/// <summary>
		/// Raw id from the query string; a non-null value marks an edit request even if no trigger
		/// is found.
		/// </summary>
		private string stEditID = null;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Lists are filled only on the first request; on postbacks view state keeps the items
			// and the user's selections.
			if ( !IsPostBack )
			{
				DropDownListMethods.Items.Clear();
				DropDownListMethods.DataSource = GetMethodsList();
				DropDownListMethods.DataBind();

				DropDownListTypes.Items.Clear();
				// Only the display names are bound; the numeric codes are looked up again from
				// GetTypesList when saving.
				DropDownListTypes.DataSource = GetTypesList().Keys;
				DropDownListTypes.DataBind();

				DropDownListLangs.Items.Clear();
				DropDownListLangs.DataSource = GetLangsList().Keys;
				DropDownListLangs.DataBind();

				SetEditTrigger();

				// Both checks are needed: an id that isn't in the collection leaves trigger null,
				// so the form stays blank and Ok adds a new trigger.
				if ( stEditID != null && trigger != null )
				{
					DropDownListMethods.SelectedValue = trigger.Method;
					// Stored codes are turned back into display names, e.g. type 2 becomes "Subst"
					// and language "vb" becomes "VBasic".
					DropDownListTypes.SelectedValue = ViewType(trigger.Type);
					TextBoxObject.Text = trigger.Object;
					DropDownListLangs.SelectedValue = ViewLang(trigger.Lang);
					TextBoxCode.Text = trigger.Code;
					CheckBoxActive.Checked = trigger.Enabled;
					TextBoxInfo.Text = trigger.Info;
				}
			}
		}

		// Methods list
		private StringCollection GetMethodsList()
		{
			StringCollection methods = new StringCollection();
			methods.Add("LogIn");
			methods.Add("LogOut");
			methods.Add("SendMessage");
			methods.Add("GetMessageStatus");
			methods.Add("GetCommand");
			methods.Add("GetProperty");
			methods.Add("GetPropertySize");
			methods.Add("SetProperty");
			return methods;
		}

		// Triggers list
		private ListDictionary GetTypesList()
		{
			// ListDictionary keeps insertion order, so the list shows Pre, Subst, Post while the
			// stored codes are 0, 2 and 1.
			ListDictionary dic = new ListDictionary();

			dic.Add("Pre", 0);
			dic.Add("Subst", 2);
			dic.Add("Post", 1);
			return dic;
		}

		// Langs list
		private ListDictionary GetLangsList()
		{
			ListDictionary dic = new ListDictionary();
			dic.Add("VBasic", "vb");
			return dic;
		}

		// View language
		public string ViewLang(string stLang)
		{
			// Reverse lookup from a stored code to its display name; an unknown code is returned
			// unchanged.
			foreach ( DictionaryEntry de in GetLangsList() )
			{
				if ( de.Value.ToString() == stLang )
					return de.Key.ToString();
			}

			return stLang;
		}

		// View type
		public string ViewType(int iType)
		{
			// Type 1 matches "Post"; a code with no entry, such as 7, comes back as "7".
			foreach ( DictionaryEntry de in GetTypesList() )
			{
				if ( Convert.ToInt32(de.Value) == iType )
					return de.Key.ToString();
			}

			return iType.ToString();
		}

		// Setting triggers
		private void SetTriggers()
		{
			// Only reads the cached collection and doesn't load from the group, so triggers stays
			// null while the cache is empty.
			triggers = (QualaNix.GroupTriggers)Session["CurrentObjectTriggers"];
		}

		/// <summary>
		/// Reads the id and, when present, finds the trigger with that id, first loading the
		/// group's trigger collection into the cache if the cache is empty.
		/// </summary>
		private void SetEditTrigger()
		{
			stEditID = Request.QueryString["id"];
			if ( stEditID == null )
				return;

			SetTriggers();
			if ( triggers == null )
				SetTriggers(true);

			if ( triggers != null )
			{
				trigger = triggers[stEditID];
			}
		}

		/// <summary>
		/// Fills triggers from the group held in Session["GroupObj"]; with bNew the cached
		/// collection is dropped and taken again from the group, and without a group in session
		/// nothing changes.
		/// </summary>
		private void SetTriggers(bool bNew)
		{
			QualaNix.Group gr = (QualaNix.Group)Session["GroupObj"];
			if ( gr != null )
			{
				// bNew to refresh
				if ( bNew == true )
				{
					Session.Remove("CurrentObjectTriggers");
					triggers = null;
				}

				if ( triggers == null )
				{
					if ( Session["CurrentObjectTriggers"] == null )
					{
						triggers = gr.GroupTriggers;
						// Cached so that later requests and handlers share the same collection
						// object.
						Session["CurrentObjectTriggers"] = triggers;
					}
					else
						triggers = (QualaNix.GroupTriggers)Session["CurrentObjectTriggers"];
				}
			}
		}

		protected override void OnInit( EventArgs e )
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
			this.DropDownListMethods.SelectedIndexChanged += new System.EventHandler(this.DropDownListMethods_SelectedIndexChanged);
			this.ButtonTest.Click += new System.EventHandler(this.ButtonTest_Click);
			this.ButtonGen.Click += new System.EventHandler(this.ButtonGen_Click);
			this.ButtonOk.Click += new System.EventHandler(this.ButtonOk_Click);
			this.ButtonCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		// Ok clicked
		private void ButtonOk_Click(object sender, System.EventArgs e)
		{
			// A postback builds a new control instance, so the collection and the edited trigger
			// must be looked up again before saving.
			SetTriggers();
			SetEditTrigger();

			if ( stEditID != null && trigger != null )
			{
				trigger.Method = DropDownListMethods.SelectedValue;
				// The selected display name is mapped back to its code, e.g. "Subst" gives 2.
				trigger.Type = Convert.ToInt32(GetTypesList()[DropDownListTypes.SelectedValue]);
				trigger.Object = TextBoxObject.Text;
				trigger.Lang = GetLangsList()[DropDownListLangs.SelectedValue].ToString();
				trigger.Code = TextBoxCode.Text;
				trigger.Enabled = CheckBoxActive.Checked;
				trigger.Info = TextBoxInfo.Text;

				// Edits are written through the trigger's own Update, while new triggers go
				// through the collection's Add.
				trigger.Update();
			}
			else
			{
				triggers.Add(
					DropDownListMethods.SelectedValue, 
					Convert.ToInt32(GetTypesList()[DropDownListTypes.SelectedValue]),
					TextBoxObject.Text,
					GetLangsList()[DropDownListLangs.SelectedValue].ToString(),
					TextBoxCode.Text,
					CheckBoxActive.Checked,
					TextBoxInfo.Text
					);
			}

			// Back
			string stBack = Request.QueryString["toback"];
			// The redirect happens only for a toback that IsLocalUrl accepts; otherwise the form
			// is shown again.
			if ( stBack != null && IsLocalUrl(stBack) )
			{
				Response.Redirect(stBack, true);
			}
		}

		// Checks that the url points to this site
		private bool IsLocalUrl(string stUrl)
		{
			// A relative value is resolved against the current request URL, so
			// "default.aspx?page=groups" gets this host and passes, while an absolute URL with
			// another host or port, or a scheme other than http or https, fails.
			Uri target;
			if ( !Uri.TryCreate(Request.Url, stUrl, out target) )
				return false;

			return ( target.Scheme == Uri.UriSchemeHttp || target.Scheme == Uri.UriSchemeHttps )
				&& string.Compare(target.Authority, Request.Url.Authority, StringComparison.OrdinalIgnoreCase) == 0;
		}

		// Cansel clicked
		private void ButtonCancel_Click(object sender, System.EventArgs e)
		{
			// Back
			string stBack = Request.QueryString["toback"];
			if ( stBack != null && IsLocalUrl(stBack) )
			{
				Response.Redirect(stBack, true);
			}
		}

		private void DropDownListMethods_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			SetTriggers();
			triggers.Test(
					DropDownListMethods.SelectedValue, 
					GetLangsList()[DropDownListLangs.SelectedValue].ToString(),
					TextBoxCode.Text
				);

			if ( DropDownListMethods.SelectedValue == "LogIn" || DropDownListMethods.SelectedValue == "LogOut" )
			{
				TextBoxObject.Enabled = false;
			}
			else
			{
				TextBoxObject.Enabled = true;
			}
		}

		private void ButtonTest_Click(object sender, System.EventArgs e)
		{
			SetTriggers();
			string stTest = triggers.Test(
				DropDownListMethods.SelectedValue, 
				GetLangsList()[DropDownListLangs.SelectedValue].ToString(),
				TextBoxCode.Text
			);

			// The comparison ignores case, so "ok" or "Ok" also shows in black, and any other
			// message shows in red.
			if ( stTest.ToUpper() != "OK" )
			{
				LabelTest.ForeColor = System.Drawing.Color.Red;
			}
			else
			{
				LabelTest.ForeColor = System.Drawing.Color.Black;
			}

			LabelTest.Text = stTest;
		}

		private void ButtonGen_Click(object sender, System.EventArgs e)
		{
			SetTriggers();
			// Replaces whatever code the user typed with the script made for the chosen method and
			// language.
			TextBoxCode.Text = triggers.MakeScript(DropDownListMethods.SelectedValue, 
					GetLangsList()[DropDownListLangs.SelectedValue].ToString()); 
		}
	}
}
