/*
 * Lists the users of the current group in a pageable, sortable grid, filtered by a first-letter
 * pattern chosen from a drop-down. The filtered Users collection is cached in session under
 * CurrentUsers. Paging, sorting and delete postbacks reuse it through SetGroupAndUsers(false),
 * while a first load and the Select button rebuild it with SetGroupAndUsers(true). Pattern, sort
 * column, sort direction and page index are kept in session so the grid looks the same after the
 * user returns from editing a user.
 */
namespace ZenriLin {
    using System;
    using System.Web;
    using System.Web.UI.WebControls;
    using System.Web.UI.HtmlControls;

    using QualaNix;

    using System.ComponentModel;
    using System.Collections.Specialized;

    /// <summary>
    ///	This class represents a "UsersPropertyControl" control.
    /// </summary>
    public class UsersPropertyControl : System.Web.UI.UserControl {

        protected System.Web.UI.WebControls.DataGrid DataGridUsers;

        protected System.Web.UI.WebControls.Label LabelError;

        protected System.Web.UI.WebControls.Panel Panel1;

        protected System.Web.UI.WebControls.RadioButtonList RadioButtonListSort;

        protected System.Web.UI.WebControls.DropDownList DropDownListUsersPattern;

        protected System.Web.UI.WebControls.Button ButtonSelect;
		
        protected System.Web.UI.WebControls.LinkButton LinkButtonAddNew;
		
        protected Group group = null;
		
        /// <summary>
        /// Fields do not survive between requests, so each handler calls SetGroupAndUsers before
        /// reading users.
        /// </summary>
        protected Users users = null;
		
        private void Page_Load(object sender, System.EventArgs e) {
            if ( !IsPostBack ) {
                DropDownListUsersPattern.Items.Clear();
                // Bound from plain strings, so each entry's text is also its value; RestoreOptions
                // and SaveOptions store that value.
                string [] items = {"*", "a*", "b*", "c*", "d*", "e*", "f*", "g*", "h*", "i*", "j*", "k*", "l*", "m*",
                                      "n*", "o*", "p*", "q*", "r*", "s*", "t*", "u*", "v*", "w*", "x*", "y*", "z*", 
                                      "[0-9]*" };

                StringCollection aList = new StringCollection();
                aList.AddRange( items );

                DropDownListUsersPattern.DataSource = aList;
                DropDownListUsersPattern.DataBind();

                // The saved pattern must be selected before SetGroupAndUsers reads SelectedValue,
                // or the first load would fetch users for the default first entry.
                RestoreOptions();
                SetGroupAndUsers( true );

                string refreshStr = Request.QueryString["refresh"];
                if ( refreshStr != null ) {
                    if ( refreshStr == "1" ) {
                        SetGroupAndUsers( true );
                    }
                }
                
                // Restores the page index saved when Edit was clicked, so returning from the edit
                // page shows the same page.
                if ( Session["users_pageindex"] != null ) {
                    DataGridUsers.CurrentPageIndex = (int)Session["users_pageindex"];
                } 

                // The sort is reapplied from session because SetGroupAndUsers(true) has just
                // fetched a new collection.
                if ( users != null && 
                     Session["OptionsUsersSort"] != null &&
                     Session["OptionsUsersSortDirection"] != null ) {
                    users.ApplySort( (string)Session["OptionsUsersSort"],
                        (ListSortDirection)Session["OptionsUsersSortDirection"] );
                }
                
                SetGrid();
            }
        }

        /// <summary>
        /// Cuts text to count characters and appends " ...". For example, ViewShort("abcdef", 4)
        /// gives "abcd ...". A string of count characters or fewer comes back whole, and null gives
        /// "".
        /// </summary>
        protected string ViewShort( string st, int count ) {
            if ( st == null ) return "";
            
            if ( st.Length > count ) {
                return st.Substring(0, count) + " ...";
            } else {
                return st;
            }
        }

        /// <summary>
        /// Resolves users in order: the field, then session CurrentUsers, then a fresh fetch from
        /// the group, which is stored back in session. Passing true clears both caches so a fetch
        /// is forced. With no group in session, users keeps its earlier value, which is null on a
        /// new request.
        /// </summary>
        private void SetGroupAndUsers( bool bReInit ) {
            group = (Group)Session["GroupObj"];
            
            if ( group != null ) {
                
                String sel = DropDownListUsersPattern.SelectedValue;
                
                if ( bReInit ) {
                    Session.Remove( "CurrentUsers" );
                    users = null;
                }
                
                // Without a pattern all users are fetched; otherwise only those matching sel are
                // fetched.
                if ( sel == null ) {
                    if ( users == null ) {
                        users = (Users)Session["CurrentUsers"];
                        if ( users == null ) {
                            users = group.GetUsers();
                            Session.Remove( "CurrentUsers" );
                            Session["CurrentUsers"] = users;
                        }
                    }
                } else {
                    if ( users == null ) {
                        users = (Users)Session["CurrentUsers"];
                        if ( users == null ) {
                            users = group.GetUsers( sel );
                            Session.Remove( "CurrentUsers" );
                            Session["CurrentUsers"] = users;
                        }
                    }
                }
            }
        }

        private void SetGrid() {
            if ( users != null ) {
                DataGridUsers.DataSource = null;
                DataGridUsers.DataSource = users;
                DataGridUsers.DataKeyField = "ID";
                DataGridUsers.DataBind();
            }
        }
		
        #region Web Form Designer generated code
        override protected void OnInit(EventArgs e) {
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
            this.ButtonSelect.Click += new System.EventHandler(this.ButtonSelect_Click);
            this.LinkButtonAddNew.Click += new System.EventHandler(this.LinkButtonAddNew_Click);
            this.DataGridUsers.ItemCommand += new System.Web.UI.WebControls.DataGridCommandEventHandler(this.DataGridUsers_ItemCommand);
            this.DataGridUsers.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.DataGridUsers_PageIndexChanged);
            this.DataGridUsers.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.DataGridUsers_SortCommand);
            this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        /// <summary>
        /// Paging reuses the cached list, so the grid moves to the new page without fetching users
        /// again.
        /// </summary>
        private void DataGridUsers_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
        {
            SetGroupAndUsers( false );
            if ( users != null ) {
                DataGridUsers.DataSource = null;
                DataGridUsers.CurrentPageIndex = e.NewPageIndex;
                DataGridUsers.DataSource = users;
                DataGridUsers.DataKeyField = "ID";
                DataGridUsers.DataBind();
            }
        }


        private void DataGridUsers_ItemCommand(object source, System.Web.UI.WebControls.DataGridCommandEventArgs e)
        {
            if ( e.CommandName == "Edit" ) {
                // Saved so Page_Load can restore the page after the edit page returns here with
                // refresh=1.
                Session["users_pageindex"] = DataGridUsers.CurrentPageIndex;
                // Cell 1 supplies the value passed as user, which UserPropertyControl hands to
                // group.GetUser.
                Response.Redirect( "default.aspx?page=userproperty&user=" + 
                    Server.UrlEncode(e.Item.Cells[1].Text) + "&toback=" +  Server.UrlEncode(Request.Url.ToString() + "&refresh=1") );
            }
            if ( e.CommandName == "Delete" ) {
                SetGroupAndUsers( false );
                if ( users != null ) {
                // Removes the row's user from the collection held in session, so the rebound grid
                // reflects the change without a fresh fetch.
                users.Remove( e.Item.Cells[1].Text );
                    // Steps back when the removal empties the last page. With PageSize 10 and 21
                    // users, index 2 holds one row; after the removal 2 * 10 >= 20, so the index
                    // becomes 1.
                    if ( DataGridUsers.CurrentPageIndex > 0 && DataGridUsers.CurrentPageIndex * DataGridUsers.PageSize >= users.Count ) {
                        DataGridUsers.CurrentPageIndex -= 1;
                    }
                    SetGrid();
                }
            }
        }


        private void ButtonSelect_Click(object sender, System.EventArgs e)
        {
            try {
                // The pattern may have changed, so the cached list is dropped and fetched again
                // with the selected pattern.
                SetGroupAndUsers( true );
                
                // Runs after the fetch, so it records the new collection's sort state.
                SaveOptions();
            
                // The new list is shown from its first page.
                DataGridUsers.CurrentPageIndex = 0;
                SetGrid();
            }
            catch( Exception ) {
            }
        }


        private void RestoreOptions() {
            if ( Session["OptionsSelectUsersPattern"] != null ) {
                DropDownListUsersPattern.SelectedValue = (string)Session["OptionsSelectUsersPattern"];
            }
        }

        /// <summary>
        /// The direction is written even when no sort column is set. Page_Load reapplies a sort
        /// only when both keys exist.
        /// </summary>
        private void SaveOptions() {
            Session["OptionsSelectUsersPattern"] = DropDownListUsersPattern.SelectedValue;

            if ( users != null ) {
                if ( users.SortProperty != null )
                    Session["OptionsUsersSort"] = users.SortProperty.Name;
                Session["OptionsUsersSortDirection"] = users.SortDirection;
            } 
        }

        /// <summary>
        /// Sorts the cached collection by the clicked column's SortExpression and rebinds. With no
        /// group in session, SetGrid binds nothing.
        /// </summary>
        private void DataGridUsers_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
        {
            SetGroupAndUsers( false );
            if ( users != null ) {
                users.ApplySort( e.SortExpression );
            }
            SetGrid();
        }

        private void LinkButtonAddNew_Click(object sender, System.EventArgs e)
        {
            // The return URL is encoded so its own query survives inside toback, for
            // UserNewControl to redirect back to.
            Response.Redirect( "default.aspx?page=usernew&toback=" + Server.UrlEncode( Request.Url.ToString() ) );
        }

    }
}
