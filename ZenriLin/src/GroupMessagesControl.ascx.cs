/*
 * Lists the session group's messages in a paged, sortable grid and starts editing, adding or
 * removing them. The collection is cached in session under "CurrentObjectMessages", the key the
 * message editor reads, so both work on the same object. A "refresh=1" query value discards the
 * cache and reloads it from the "GroupObj" group. On first load the grid restores the page saved
 * when an edit began and any sort stored in session. Each grid event resolves the collection again
 * before rebinding, because the control's fields start empty on every request.
 */
namespace ZenriLin
{
    using System;
    using System.ComponentModel;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;
	using QualaNix;

	public class GroupMessagesControl : System.Web.UI.UserControl
	{
		protected QualaNix.Group		group = null;
		protected QualaNix.GroupMessages	messages = null;

		protected System.Web.UI.WebControls.LinkButton LinkButtonAddNew;
		protected System.Web.UI.WebControls.Panel Panel1;
		protected System.Web.UI.WebControls.DataGrid DataGridMessages;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
		    if (!IsPostBack)
		    {
				RestoreOptions();
				// Loads from the cache; the refresh branch below then replaces it, so a cached
				// copy survives only when no refresh is asked for.
				SetMessages(false);
				string								stRefresh	= Request.QueryString["refresh"];
				if (stRefresh!=null && stRefresh=="1")
				{
					SetMessages(true);
				}

				// Saved by the Edit command, so returning from the editor shows the page the user
				// left.
				if (Session["groupmessages_pageindex"]!=null)
				{
					DataGridMessages.CurrentPageIndex				= (int)Session["groupmessages_pageindex"];
				}

				if ((messages!=null) && (Session["OptionsGroupMessagesSort"]!=null) && (Session["OptionsGroupMessagesSortDirection"]!=null))
				{	
					messages.ApplySort((string)Session["OptionsGroupMessagesSort"],(ListSortDirection)Session["OptionsGroupMessagesSortDirection"] );
				}

				SetGrid();
			}
		}

		private void RestoreOptions()
		{
			if (messages!=null)
			{
				if (messages.SortProperty != null)
				{
					Session["OptionsGroupMessagesSort"]				= messages.SortProperty.Name;
				}
				Session["OptionsGroupMessagesSortDirection"]		= messages.SortDirection;
			}
		}
		private void SaveOptions()
		{
		}

		/// <summary>
		/// With bNew the cached collection is dropped; otherwise the cache is used, or filled from
		/// the group. With no group in session, messages keeps its value.
		/// </summary>
		private void SetMessages(bool bNew)
		{
			group = (QualaNix.Group)Session["GroupObj"];
			if (group !=null)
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
						messages = group.GroupMessages;
						Session["CurrentObjectMessages"] = messages;
					}
					else
					{
						messages = (QualaNix.GroupMessages)Session["CurrentObjectMessages"];
					}
                }
			}
		}
		private void SetGrid()
		{
			DataGridMessages.DataSource				= null;
			DataGridMessages.DataSource				= messages;
			// Names "ID" as the key field of each grid row.
			DataGridMessages.DataKeyField			= "ID";
			DataGridMessages.DataBind();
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
			this.LinkButtonAddNew.Click += new System.EventHandler(this.LinkButtonAddNew_Click);
			this.DataGridMessages.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridMessages_ItemCommand);
			this.DataGridMessages.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridMessages_PageIndexChanged);
			this.DataGridMessages.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridMessages_SortCommand);
			this.Load += new System.EventHandler(this.Page_Load);

		}
	
		private void LinkButtonAddNew_Click(object sender, System.EventArgs e)
		{
			// Passes the current address as "toback" and no "msg", so the editor opens in add mode
			// and can return here.
			Response.Redirect("default.aspx?page=groupmessage&toback="+Server.UrlEncode(Request.Url.ToString()));
		}

		private void DataGridMessages_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			SetMessages(false);
			if (DataGridMessages != null)
			{
                DataGridMessages.DataSource					= null;
				DataGridMessages.CurrentPageIndex			= e.NewPageIndex;
				DataGridMessages.DataSource					= messages;
				DataGridMessages.DataKeyField				= "ID";
				DataGridMessages.DataBind();
			}
		}

		private void DataGridMessages_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
		{
			if (e.CommandName=="Edit")
			{
				SetMessages(false);
				if (messages != null)
				{
					// The text of the row's third cell is the key used to find the message.
					QualaNix.GroupMessage message = messages[e.Item.Cells[2].Text];
					if (message != null)
					{
						Session["groupmessages_pageindex"]				= DataGridMessages.CurrentPageIndex;
						// The name is URL-encoded so that characters such as "&" cannot split the
						// query string.
						Response.Redirect("default.aspx?page=groupmessage&msg="+Server.UrlEncode(message.Name)+"&toback="+Server.UrlEncode(Request.Url.ToString()));
					}
				}
			}
			if (e.CommandName=="Remove")						
			{
				SetMessages(false);
				if (messages != null)
				{
					// Rebinding after removal drops the row from the grid. Removing the only row of
					// the last page steps back a page.
					messages.Remove(e.Item.Cells[2].Text);
					// With PageSize 10, page index 2 and 20 messages left, 2*10 >= 20, so the grid
					// moves to page 1; with 21 left it stays on page 2.
					if (DataGridMessages.CurrentPageIndex > 0 && DataGridMessages.CurrentPageIndex * DataGridMessages.PageSize >= messages.Count)
					{
						DataGridMessages.CurrentPageIndex--;
					}
					SetGrid();
				}
			}
		}

		private void DataGridMessages_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			SetMessages(false);
			if (messages != null)
			{
				// Sorts the session-cached collection by the clicked column's sort expression,
				// then rebinds.
				messages.ApplySort(e.SortExpression);
			}
			SetGrid();
		}

		/// <summary>
		/// Shortens display text: "abcdefgh" with count 5 gives "abcde ...", null gives "", and
		/// text of count characters or fewer comes back unchanged.
		/// </summary>
		protected string ViewShort(string st, int count)
		{
			if (st == null)
				return "";
			if(st.Length>count)
				return st.Substring(0,count)+" ...";
			return st;
		}
	}
}
