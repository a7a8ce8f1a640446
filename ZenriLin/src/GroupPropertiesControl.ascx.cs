/*
 * Lists the properties of the group in session in a paged, sortable grid, with links to add, edit
 * or remove entries. The collection is kept in session under "CurrentObjectProperties" and is
 * built from the "GroupObj" group when that entry is empty or a "refresh=1" query value asks for a
 * reload. On first load the saved page index and any stored sort are applied before binding. Each
 * postback handler resolves the collection again, acts on it, and rebinds the grid.
 */
namespace ZenriLin
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using QualaNix;

	public class GroupPropertiesControl : System.Web.UI.UserControl
	{
		protected QualaNix.Group			group = null;
		protected QualaNix.GroupProperties	properties = null;
		protected System.Web.UI.WebControls.LinkButton LinkButtonAddNew;
		protected System.Web.UI.WebControls.DataGrid DataGridProperties;
		protected System.Web.UI.WebControls.Panel Panel1;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		    if (!IsPostBack)
		    {
				RestoreOptions();
				// Reads the cache first; the refresh branch then discards it and reloads from the
				// group.
				SetProperties(false);
				string								stRefresh	= Request.QueryString["refresh"];
				if (stRefresh!=null && stRefresh=="1")
				{
					SetProperties(true);
				}

				// Set by the Edit command, so coming back from the editor lands on the same page.
				if (Session["groupproperties_pageindex"]!=null)
				{
					DataGridProperties.CurrentPageIndex				= (int)Session["groupproperties_pageindex"];
				}

				if ((properties!=null) && (Session["OptionsGroupPropertiesSort"]!=null) && (Session["OptionsGroupPropertiesSortDirection"]!=null))
				{	
					properties.ApplySort((string)Session["OptionsGroupPropertiesSort"],(ListSortDirection)Session["OptionsGroupPropertiesSortDirection"] );
				}

				SetGrid();
			}
		}

		private void RestoreOptions()
		{
			if (properties!=null)
			{
				if (properties.SortProperty != null)
				{
					Session["OptionsGroupPropertiesSort"]				= properties.SortProperty.Name;
				}
				Session["OptionsGroupPropertiesSortDirection"]		= properties.SortDirection;
			}
		}
		private void SaveOptions()
		{
		}

		/// <summary>
		/// bNew clears the cached collection; otherwise the cache is reused, or filled from
		/// group.GroupProperties when empty. Without "GroupObj" in session, properties is left as
		/// it was.
		/// </summary>
		private void SetProperties(bool bNew)
		{
			group = (QualaNix.Group)Session["GroupObj"];
			if (group !=null)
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
						properties = group.GroupProperties;
						Session["CurrentObjectProperties"] = properties;
					}
					else
					{
						properties = (QualaNix.GroupProperties)Session["CurrentObjectProperties"];
					}
                }
			}
		}
		private void SetGrid()
		{
			DataGridProperties.DataSource				= null;
			DataGridProperties.DataSource				= properties;
			// Each row is keyed by its "ID" field.
			DataGridProperties.DataKeyField				= "ID";
			DataGridProperties.DataBind();
		}

		/// <summary>
		/// Trims display text: "abcd" with count 3 gives "abc ...", null becomes "", and shorter
		/// text is returned as is.
		/// </summary>
		protected string ViewShort(string st, int count)
		{
			if (st == null)
				return "";
			if(st.Length>count)
				return st.Substring(0,count)+" ...";
			return st;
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
			this.LinkButtonAddNew.Click += new System.EventHandler(this.LinkButtonAddNew_Click);
			this.DataGridProperties.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridProperties_ItemCommand);
			this.DataGridProperties.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridProperties_PageIndexChanged);
			this.DataGridProperties.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridProperties_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
	
		private void DataGridProperties_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{			
			if (e.CommandName=="Edit")
			{
				SetProperties(false);
				if (properties != null)
				{
					// The text of the row's third cell is the key for the lookup.
					QualaNix.GroupProperty property = properties[e.Item.Cells[2].Text];
					if (property != null)
					{
						Session["groupproperties_pageindex"]				= DataGridProperties.CurrentPageIndex;
						// Passes the URL-encoded property name as "prp" and this page's address as
						// "toback".
						Response.Redirect("default.aspx?page=grouppproperty&prp="+Server.UrlEncode(property.Name)+"&toback="+Server.UrlEncode(Request.Url.ToString()));
					}
				}
			}
			if (e.CommandName=="Remove")
			{
				SetProperties(false);
				if (properties != null)
				{
					// Rebinding after removal drops the row from the grid. Removing the only row of
					// the last page steps back a page.
					properties.Remove(e.Item.Cells[2].Text);
					// With PageSize 5, page index 1 and 5 properties left, 1*5 >= 5, so the grid
					// returns to page 0; with 6 left it stays.
					if (DataGridProperties.CurrentPageIndex > 0 && DataGridProperties.CurrentPageIndex * DataGridProperties.PageSize >= properties.Count)
					{
						DataGridProperties.CurrentPageIndex--;
					}
					SetGrid();
				}
			}
		}

		private void DataGridProperties_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			SetProperties(false);
			if (DataGridProperties != null)
			{
                DataGridProperties.DataSource					= null;
				// The new index is set before binding, so the grid renders the requested page.
				DataGridProperties.CurrentPageIndex				= e.NewPageIndex;
				DataGridProperties.DataSource					= properties;
				DataGridProperties.DataKeyField					= "ID";
				DataGridProperties.DataBind();
			}
		}

		private void DataGridProperties_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			SetProperties(false);
			if (properties != null)
			{
				// Sorts the cached collection by the column's sort expression; the grid is rebound
				// even when no collection was found.
				properties.ApplySort(e.SortExpression);
			}
			SetGrid();
		}

		private void LinkButtonAddNew_Click(object sender, System.EventArgs e)
		{
			// Carries no "prp", so the property editor opens for a new entry.
			Response.Redirect("default.aspx?page=grouppproperty&toback="+Server.UrlEncode(Request.Url.ToString()));
		}
	}
}
