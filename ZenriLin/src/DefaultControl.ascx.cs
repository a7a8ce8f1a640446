/*
 * Shows publish information of the session group by transforming its XML with an XSLT file through
 * the Xml control. The extended variant uses MakePublishInfoExt with publish_ext.xslt, the plain
 * one MakePublishInfo and PublishInfo with publish.xslt. The output is built on a first request
 * and again each time CheckBoxExtend changes; with no group in session nothing is set.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using QualaNix;

namespace ZenriLin
{
	/// <summary>
	///		Summary description for DefaultControl.
	/// </summary>
	public class DefaultControl : System.Web.UI.UserControl
	{
		protected QualaNix.Group group			= null;
		protected System.Web.UI.WebControls.Xml XmlPublish;
		protected System.Web.UI.WebControls.CheckBox CheckBoxExtend;
	
		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!IsPostBack)
			{
				MakeXslt();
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
		
		private void InitializeComponent()
		{    
			this.CheckBoxExtend.CheckedChanged += new EventHandler(this.CheckBoxExtend_CheckedChanged);
			this.Load		+= new System.EventHandler(this.Page_Load);
		}

		private void MakeXslt()
		{
			group = (Group)Session["GroupObj"];
			if(group != null)
			{
				if(CheckBoxExtend.Checked)
				{
					System.Xml.XmlDocument xd	= new System.Xml.XmlDocument();
					
					xd.LoadXml( group.MakePublishInfoExt() );
					System.Xml.Xsl.XslTransform xt	= new System.Xml.Xsl.XslTransform();
					xt.Load(Server.MapPath("publish_ext.xslt"));
		
					this.XmlPublish.Document		= xd;
					this.XmlPublish.Transform		= xt;
				}
				else
				{
					System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
                    
					// MakePublishInfo is called before PublishInfo is read, whereas the extended
					// branch loads the string that MakePublishInfoExt returns.
					group.MakePublishInfo();
					xd.LoadXml( group.PublishInfo );
					System.Xml.Xsl.XslTransform xt	= new System.Xml.Xsl.XslTransform();
					xt.Load(Server.MapPath("publish.xslt"));
		
					this.XmlPublish.Document		= xd;
					this.XmlPublish.Transform		= xt;
				}
			}
		}

		private void CheckBoxExtend_CheckedChanged(object sender, System.EventArgs e)
		{
			MakeXslt();
		}
	}
}
