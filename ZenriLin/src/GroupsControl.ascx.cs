/*
 * Lists the groups held in Session["GroupsObj"] in a paged, sortable grid and lets the user edit,
 * delete or add groups. On first load the collection is read from session, a sort kept in session
 * is applied again, and the grid is bound. Each grid handler reads the collection again before
 * acting and then rebinds. Edit and add hand off to other pages of default.aspx, passing the
 * current URL as toback and refresh=1. Deleting the group that is current in Session["GroupObj"]
 * moves that selection to the first remaining group.
 */
namespace ZenriLin
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	Managing groups web control
	/// </summary>
	public class GroupsControl : System.Web.UI.UserControl
	{
		protected System.Web.UI.WebControls.DataGrid DataGridGroups;

		protected QualaNix.Groups groups = null;

		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.LinkButton LinkButtonGlobalOptions;
		protected System.Web.UI.WebControls.LinkButton LinkButtonAddNew;

		private void Page_Load(object sender, System.EventArgs e)
		{
			if ( !IsPostBack )
			{
				RestoreOptions();
				SetGroups(false);

				// Refresh
				string stRefresh = Request.QueryString["refresh"];
				if ( stRefresh != null && stRefresh == "1" )
				{
					SetGroups(true);
				}

				// The sort is applied only when both the property name and the direction are
				// stored.
				if ( groups != null && Session["OptionsGroupsSort"] != null && Session["OptionsGroupsSortDirection"] != null )
					groups.ApplySort((string)Session["OptionsGroupsSort"], (System.ComponentModel.ListSortDirection)Session["OptionsGroupsSortDirection"] );

				SetGrid();
			}
		}

		/// <summary>
		/// Copies the collection's sort property name and direction into session, where Page_Load
		/// reads them to apply the sort again.
		/// </summary>
		private void RestoreOptions()
		{
			// Restoring varibles
			if ( groups != null )
			{
				if ( groups.SortProperty != null )
					Session["OptionsGroupsSort"] = groups.SortProperty.Name;
				Session["OptionsGroupsSortDirection"] = groups.SortDirection;
			}
		}


		private void SaveOptions()
		{
		}

		// Set Groups
		private void SetGroups(bool bNew)
		{
			groups = (QualaNix.Groups)Session["GroupsObj"];
		}

		// Binding grid
		private void SetGrid()
		{
			DataGridGroups.DataSource = null;
			DataGridGroups.DataSource = groups;

			// Rows are keyed by the ID property of each group.
			DataGridGroups.DataKeyField = "ID";
			DataGridGroups.DataBind();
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
			this.LinkButtonGlobalOptions.Click += new System.EventHandler(this.LinkButtonGlobalOptions_Click);
			this.LinkButtonAddNew.Click += new System.EventHandler(this.LinkButtonAddNew_Click);
			this.DataGridGroups.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridGroups_ItemCommand);
			this.DataGridGroups.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridGroups_SortCommand);
			this.DataGridGroups.SelectedIndexChanged += new System.EventHandler(this.DataGridGroups_SelectedIndexChanged);
			this.Load += new System.EventHandler(this.Page_Load);
		}

		private void DataGridGroups_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			// Edit command
			if ( e.CommandName == "Edit" )
			{
				SetGroups(false);
					
				if ( groups != null )
				{
					// The third cell's text is the key into the collection; the edit page receives
					// the group's Name as id.
					QualaNix.Group gr = groups[e.Item.Cells[2].Text];
						
					if ( gr != null )
					{
						// call group edit
						Response.Redirect("default.aspx?page=groupproperty&id=" + Server.UrlEncode(gr.Name) + "&toback=" + Server.UrlEncode(Request.Url.ToString()) + "&refresh=1");
					}
				}
			}
			else if ( e.CommandName == "Delete" )
			{
				SetGroups(false);
					
				if ( groups != null )
				{
					// the current group falls back to the first one, as at session start
					bool bCurrent = Session["GroupObj"] == groups[e.Item.Cells[2].Text];
					groups.Remove(e.Item.Cells[2].Text);
					if ( bCurrent )
					{
						Session["GroupObj"] = groups.Count > 0 ? groups[0] : null;
						SelectGroup.DropGroupLists( Session );
					}
						
					// correction
					if ( groups.Count % DataGridGroups.PageSize == 0 && DataGridGroups.CurrentPageIndex > 0 )
						DataGridGroups.CurrentPageIndex -= 1;
						
					SetGrid();
				}
			}
		}

		private void LinkButtonAddNew_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("default.aspx?page=groupadd&toback=" + Server.UrlEncode(Request.Url.ToString()) + "&refresh=1");
		}

		private void DataGridGroups_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			SetGroups(false);
			if ( groups != null )
			{
				groups.ApplySort(e.SortExpression);
			}
			SetGrid();
		}

		// View short
		protected string ViewShort(string st, int count)
		{
			// Cuts to count characters plus an ellipsis, e.g. "abcdefgh" with count 5 gives "abcde
			// ..."; null gives an empty string.
			if (st == null) 
				return "";

			if (st.Length > count)
				return st.Substring(0, count) + " ...";

			return st;
		}

		private void LinkButtonGlobalOptions_Click(object sender, System.EventArgs e)
		{
			Response.Redirect("default.aspx?page=globaloptions&toback=" + Server.UrlEncode(Request.Url.ToString()));
		}

		private void DataGridGroups_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		
		}
	}
}
