namespace ZenriLin
{
	using System;
	using System.ComponentModel;
	using System.Web;
	using System.Web.Security;
	using System.Web.SessionState;
	using QualaNix;

	/// <summary>
	/// Summary description for Global.
	/// </summary>
	public class Global : System.Web.HttpApplication
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		public Global()
		{
			InitializeComponent();
		}	
		
		protected void Application_Start(Object sender, EventArgs e)
		{
		
		}

		protected void Session_Start(Object sender, EventArgs e)
		{
			// Builds the per-session objects that other pages read from Session. The first group
			// in the list becomes the current group.
			QualaNix.Admin admin	= new QualaNix.Admin();
			admin.UseException		= true;
			Session["AdminObj"]		= admin;
			QualaNix.Groups gs		= new QualaNix.Groups(admin);
			Session["GroupsObj"]	= gs;
			QualaNix.Group g		= gs[0];
			Session["GroupObj"]		= g;
			
			// Приводим ко внутреннему формату
			Session["UsersCurrent"]	= "*";
			// Each "current" name is the first item of its list, or null when the list is empty,
			// so readers must allow null.
			if(g.GroupMessages.Count != 0)
				Session["GroupMessageCurrent"] = g.GroupMessages[0].Name;
			else
				Session["GroupMessageCurrent"] = null;

			if(g.GroupCommands.Count != 0)
				Session["GroupCommandCurrent"] = g.GroupCommands[0].Name;
			else
				Session["GroupCommandCurrent"] = null;

			if(g.GroupProperties.Count != 0)
				Session["GroupPropertyCurrent"]= g.GroupProperties[0].Name;
			else
				Session["GroupPropertyCurrent"]= null;

			// The footer shows this value.
			Session["ZenriLinVersion"]		= "1.0";
			// Must hold a bool, because _default casts this value without checking for null.
			Session["IgnoreUnsecureConnection"] = false;
		}

		protected void Application_BeginRequest(Object sender, EventArgs e)
		{

		}

		protected void Application_EndRequest(Object sender, EventArgs e)
		{

		}
		protected void Application_AuthenticateRequest(Object sender, EventArgs e)
		{

		}

		//This event will only be raised if the AutoEventWireup attribute has been set to false
		protected void WindowsAuthentication_OnAuthenticate(Object Source, WindowsAuthenticationEventArgs e)
		{

		}

		protected void Application_Error(Object sender, EventArgs e)
		{

		}

		protected void Session_End(Object sender, EventArgs e)
		{

		}

		protected void Application_End(Object sender, EventArgs e)
		{

		}
			
		#region Web Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
