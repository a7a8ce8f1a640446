/*
 * Lets the user pick the current group and, within it, a message, command or property. Each choice
 * is kept in session, and the browser is sent to default.aspx with a page query for the matching
 * view. On the first request the four drop-downs are filled from the Groups collection in
 * GroupsObj and from the current Group in GroupObj. Each list then reselects the name stored
 * earlier in session, so the control shows the last choice after every redirect. Changing the
 * group replaces GroupObj and drops the per-group lists, and the link buttons only redirect.
 */
namespace ZenriLin {
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	
	using QualaNix;

	/// <summary>
	///	This class represents a "SelectGroup" control.
	/// </summary>
	public class SelectGroup : System.Web.UI.UserControl {
		
		protected System.Web.UI.WebControls.DropDownList DropDownListGroupMessages;

		protected System.Web.UI.WebControls.Button      ButtonSelectMessages;

		protected System.Web.UI.WebControls.LinkButton  LinkButtonLogEdit;

		protected System.Web.UI.WebControls.LinkButton  LinkButtonGoUsers;

		protected System.Web.UI.WebControls.Button      ButtonGroupEdit;

		protected System.Web.UI.WebControls.LinkButton  LinkButtonGroupMessages;

		protected System.Web.UI.WebControls.LinkButton  LinkButtonGroups;

		protected System.Web.UI.WebControls.LinkButton  LinkButtonTriggers;

		protected System.Web.UI.WebControls.Button      ButtonSelectCommand;

		protected System.Web.UI.WebControls.LinkButton  LinkbuttonCommands;

		protected System.Web.UI.WebControls.DropDownList DropDownListGroupCommands;

		protected System.Web.UI.WebControls.Button      ButtonSelectProperty;

		protected System.Web.UI.WebControls.LinkButton  LinkbuttonProperties;

		protected System.Web.UI.WebControls.DropDownList DropDownListGroupProperties;

		protected System.Web.UI.WebControls.Button      ButtonView;

		protected System.Web.UI.WebControls.DropDownList DropDownListGroup;
	
	
		/// <summary>
		/// Binding only on the first request keeps the posted selections, because Load runs before
		/// the click and change handlers read SelectedValue and rebinding here would reset them.
		/// Each Load method reads GroupObj on its own, so their order does not matter.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e) {
            if ( ! IsPostBack ) {
                LoadGroups();
                LoadMessages();
                LoadCommands();
                LoadProperties();
            }
		}

		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {    
            LinkButtonGroups.Click += new System.EventHandler(this.LinkButtonGroups_Click);
            DropDownListGroup.SelectedIndexChanged += new System.EventHandler(this.DropDownListGroup_SelectedIndexChanged);
            ButtonGroupEdit.Click += new System.EventHandler(this.ButtonGroupEdit_Click);
            LinkButtonGoUsers.Click += new System.EventHandler(this.LinkButtonGoUsers_Click);
            LinkButtonGroupMessages.Click += new System.EventHandler(this.LinkButtonGroupMessages_Click);
            DropDownListGroupMessages.SelectedIndexChanged += new System.EventHandler(this.DropDownListGroupMessages_SelectedIndexChanged);
            ButtonSelectMessages.Click += new System.EventHandler(this.ButtonSelectMessages_Click);
            LinkbuttonCommands.Click += new System.EventHandler(this.LinkbuttonCommands_Click);
            ButtonSelectCommand.Click += new System.EventHandler(this.ButtonSelectCommand_Click);
            LinkbuttonProperties.Click += new System.EventHandler(this.LinkbuttonProperties_Click);
            ButtonSelectProperty.Click += new System.EventHandler(this.ButtonSelectProperty_Click);
			LinkButtonLogEdit.Click += new System.EventHandler(this.LinkButtonLogEdit_Click);
			LinkButtonTriggers.Click += new System.EventHandler(this.LinkButtonTriggers_Click);
            ButtonView.Click += new System.EventHandler(this.ButtonView_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void DropDownListGroup_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The item text is the group name, while its value is the ID as LoadGroups binds it.
			// The name is what the Groups indexer receives below.
			Session["SelectedGroup"] = DropDownListGroup.SelectedItem.Text;
			// GroupObj is cleared first, so if the lookup below throws, no group from the earlier
			// choice is left current.
			Session["GroupObj"] = null;
			Groups groups = (Groups)Session["GroupsObj"];
			Session["GroupObj"] = groups[ (string)Session["SelectedGroup"] ];
			// The lists cached for the old group are removed before leaving the page, or the next
			// page would show them under the new group.
			DropGroupLists( Session );
			// The redirect ends this postback, and default.aspx is then requested fresh rather
			// than posted back.
			Response.Redirect( "default.aspx" );
		}

		/// <summary>
		/// Drops the lists held in session, which belong to the group that was current; called
		/// wherever another group becomes current.
		/// </summary>
		internal static void DropGroupLists( System.Web.SessionState.HttpSessionState session )
		{
			foreach ( string list in new string[] { "CurrentUsers", "CurrentMessages", "CurrentCommands", "CurrentProperties", "CurrentLogs",
				"CurrentObjectMessages", "CurrentObjectCommands", "CurrentObjectProperties", "CurrentObjectLogs", "CurrentObjectTriggers" } )
				session.Remove( list );
		}

		private void LinkButtonEdit_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=groupproperty" );
		}

		private void ButtonUsersSelect_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=usersproperty" );
		}

        private void ButtonSelectMessages_Click(object sender, System.EventArgs e)
        {
            // SelectedValue is the message name, because LoadMessages binds Name as both text and
            // value. LoadMessages finds the same string again by text.
            string Id = DropDownListGroupMessages.SelectedValue;
            Session["GroupMessageCurrent"] = Id;
            // The messages held in session belong to the previously chosen message.
            Session.Remove( "CurrentMessages" );
            Response.Redirect( "default.aspx?page=messages" );
        }

        /// <summary>
        /// Rebuilds the message list from the current group and reselects the name kept in
        /// GroupMessageCurrent. With no group in session, the list is left as it is.
        /// </summary>
        public void LoadMessages() {
            Group group = (Group)Session["GroupObj"];
            if ( group != null ) {
                GroupMessages msgs = group.GroupMessages;
                // Reset runs before DataBind enumerates the collection, and each Load method here
                // does the same.
                msgs.Reset();
                DropDownListGroupMessages.Items.Clear();
                DropDownListGroupMessages.DataSource = msgs;
                DropDownListGroupMessages.DataTextField = "Name";
                DropDownListGroupMessages.DataValueField = "Name";
                DropDownListGroupMessages.DataBind();
                // If the stored name is not in the new list, SelectItem changes nothing and the
                // first bound item stays selected.
                string sel = (string)Session["GroupMessageCurrent"];
                if ( sel != null )
                    SelectItem( DropDownListGroupMessages, sel );
            }
        }

        /// <summary>
        /// Same steps as LoadMessages for the group's commands, reselecting GroupCommandCurrent.
        /// </summary>
        public void LoadCommands() {
            Group group = (Group)Session["GroupObj"];
            if ( group != null ) {
                GroupCommands cmds = group.GroupCommands;
                cmds.Reset();
                DropDownListGroupCommands.Items.Clear();
                DropDownListGroupCommands.DataSource = cmds;
                DropDownListGroupCommands.DataTextField = "Name";
                DropDownListGroupCommands.DataValueField = "Name";
                DropDownListGroupCommands.DataBind();
                string sel = (string)Session["GroupCommandCurrent"];
                if ( sel != null )
                    SelectItem( DropDownListGroupCommands, sel );
            }
        }

        /// <summary>
        /// Same pattern for properties. It reselects the name held in GroupPropertyCurrent.
        /// </summary>
        public void LoadProperties() {
            Group group = (Group)Session["GroupObj"];
            if ( group != null ) {
                GroupProperties properties = group.GroupProperties;
                properties.Reset();
                DropDownListGroupProperties.Items.Clear();
                DropDownListGroupProperties.DataSource = properties;
                DropDownListGroupProperties.DataTextField = "Name";
                DropDownListGroupProperties.DataValueField = "Name";
                DropDownListGroupProperties.DataBind();
                string sel = (string)Session["GroupPropertyCurrent"];
                if ( sel != null )
                    SelectItem( DropDownListGroupProperties, sel );
            }
        }


        /// <summary>
        /// Reads GroupsObj rather than GroupObj, so the group list is filled even before any group
        /// has been chosen. Name is shown and ID is the value, and the current group is then
        /// reselected by name.
        /// </summary>
        public void LoadGroups() {
            Groups groups = (Groups)Session["GroupsObj"];
            Group current = (Group)Session["GroupObj"];
            if ( groups != null ) {
                groups.Reset();
                DropDownListGroup.DataSource = groups;
                DropDownListGroup.DataTextField = "Name";
                DropDownListGroup.DataValueField = "ID";
                DropDownListGroup.DataBind();
                if ( current != null )
                    SelectItem( DropDownListGroup, current.Name );
            }
        }

        /// <summary>
        /// Matches on display text, not on value. When nothing matches, the selection is left as it
        /// was.
        /// </summary>
        public void SelectItem( DropDownList list, string text ) {
            ListItem item = list.Items.FindByText( text );
            if ( item != null ) {
                list.SelectedIndex =list.Items.IndexOf( item );
            }
        }


		private void LinkButtonRemove_Click(object sender, System.EventArgs e)
		{

		}

        private void LinkButtonMsgEdit_Click(object sender, System.EventArgs e)
        {
            string Id = DropDownListGroupMessages.SelectedValue;
            Session["GroupMessageCurrent"] = Id;
            Response.Redirect("default.aspx?page=groupmessage&toback=" + Request.Url.ToString());
        }

        private void DropDownListGroupMessages_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void LinkButtonNew_Click(object sender, System.EventArgs e)
        {
            Response.Redirect("default.aspx?page=groupmessagenew&toback=" + Request.Url.ToString()); 
        }

		private void LinkButtonLogs_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=logs&toback=" + Request.Url.ToString() );
		}

		private void LinkButtonLogEdit_Click(object sender, System.EventArgs e)
		{
			// toback carries this page's URL so the target page can send the user back here.
			Response.Redirect( "default.aspx?page=grouplogs&toback=" + Request.Url.ToString() );
		}


		private void LinkButtonGoUsers_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=usersproperty" );
		}

		/// <summary>
		/// The id passed on is read from GroupObj, not from the list selection just stored, so a
		/// group must already be in session.
		/// </summary>
		private void ButtonGroupEdit_Click(object sender, System.EventArgs e)
		{
			Session["SelectedGroup"] = DropDownListGroup.SelectedItem.Text;
			
			Group group = (Group)Session["GroupObj"];
			// The name and the return URL are URL-encoded so that an & or = inside either cannot
			// split the query string.
			Response.Redirect( "default.aspx?page=groupproperty&id=" + Server.UrlEncode( group.Name ) + "&toback=" + Server.UrlEncode( Request.Url.ToString() ) );
		}

		private void LinkButtonGroupMessages_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=groupmessages" );
		}

		private void LinkButtonGroups_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=groups&toback=" + Request.Url.ToString() );
		}

		private void LinkButtonTriggers_Click(object sender, System.EventArgs e)
		{
			Response.Redirect( "default.aspx?page=grouptriggers&toback=" + Request.Url.ToString() );
		}

        private void ButtonSelectCommand_Click(object sender, System.EventArgs e)
        {
            // Same steps as ButtonSelectMessages_Click: store the command name, drop the cached
            // command list, then open the commands page.
            string Id = DropDownListGroupCommands.SelectedValue;
            Session["GroupCommandCurrent"] = Id;
            // Removed for the same reason as CurrentMessages above: it belongs to the previous
            // command choice.
            Session.Remove( "CurrentCommands" );
            Response.Redirect( "default.aspx?page=commands" );
        }

        private void LinkbuttonCommands_Click(object sender, System.EventArgs e)
        {
            Response.Redirect( "default.aspx?page=groupcommands" );
        }

        private void LinkbuttonProperties_Click(object sender, System.EventArgs e)
        {
            Response.Redirect( "default.aspx?page=groupproperties" );
        }

        private void ButtonSelectProperty_Click(object sender, System.EventArgs e)
        {
            string Id = DropDownListGroupProperties.SelectedValue;
            Session["GroupPropertyCurrent"] = Id;
            // Removed so the property list kept in session does not belong to the previously
            // chosen property.
            Session.Remove( "CurrentProperties" );
            Response.Redirect( "default.aspx?page=properties" );
        }

        private void ButtonView_Click(object sender, System.EventArgs e)
        {
            // Opens the logs page with this page as the return target.
            Response.Redirect( "default.aspx?page=logs&toback=" + Request.Url.ToString() );
        }
    }
}
