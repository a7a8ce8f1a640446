using System;
using System.CodeDom.Compiler;
using System.CodeDom;
using System.Collections.Specialized;

using Microsoft.Vsa;
using VBNetDom	= Microsoft.VisualBasic.Vsa;
using JScriptDom	= Microsoft.JScript.Vsa;
using System.Reflection;
using System.Xml;
using System.Windows.Forms;

namespace QualaNix
{
	/// <summary>
	/// Summary description for ScriptHost.
	/// </summary>
	internal class ScriptHost
	{
				
		VBNetDom.VsaEngine eng_vb	= null;
		JScriptDom.VsaEngine eng_js		= null;
		string entryPointName		= "Main";
		string langScript			= "vb";
		string source				= "";
		public string stError		= "";	

		internal ScriptHost()
		{
		} 

		public void Init(string entryPointName,string langScript,string source)
		{
			this.entryPointName = entryPointName;
			this.langScript = langScript;
			this.source = source;
		}

		private IVsaCodeItem InitializeEngine()
		{
			IVsaCodeItem entryPointItem;

			if(langScript=="vb")
			{
				// Create the script engine and
				// initialize its properties.
				eng_vb = new VBNetDom.VsaEngine();
				eng_vb.RootMoniker = "CydaRel://vbscript/";

				// Create a new site to handle errors
				eng_vb.Site = new VsaSite(this);
				eng_vb.InitNew();

				// Set some options
				eng_vb.RootNamespace = "VBScript";
				eng_vb.Name = "VBScript";
				eng_vb.SetOption("HostName",
					"VB.NET Script Host");

				// Create a code item, which
				// is where the script code residses.
				entryPointItem = eng_vb.Items.CreateItem(entryPointName, 
					VsaItemType.Code, VsaItemFlag.None) as IVsaCodeItem;
				ParseScriptVB(eng_vb,source);
							
				return entryPointItem;
			}
			else // js
			{
				// Create the script engine and
				// initialize its properties.
				eng_js = new Microsoft.JScript.Vsa.VsaEngine();
				eng_js.RootMoniker = "CydaRel://jscript/";

				// Create a new site to handle errors
				eng_js.Site = new VsaSite(null);
				eng_js.InitNew();

				// Set some options
				eng_js.RootNamespace = "JScript";
				eng_js.Name = "JScript";

				// Create a code item, which
				// is where the script code residses.
				entryPointItem = eng_js.Items.CreateItem(entryPointName, 
					VsaItemType.Code, VsaItemFlag.None) as IVsaCodeItem;
				ParseScriptJS(eng_js,source);
							
				return entryPointItem;
			}

		}

		private string GetEntryPoint(CodeCompileUnit unit)
		{
			foreach (CodeNamespace ns in unit.Namespaces)
			{
				foreach(CodeTypeDeclaration td in ns.Types)
				{
					if (td.IsClass)
					{
						foreach(CodeTypeMember tm in td.Members)
						{
							if (tm.Name == entryPointName && tm is CodeMemberMethod)
							{
								CodeMemberMethod cmm = tm as CodeMemberMethod;
								if ((cmm.Attributes&MemberAttributes.Static) != 0)
									return ns.Name+"."+td.Name;
							}
						}
					}
				}
			}
			return null;
		}

		public string Test()
		{
			try
			{
				IVsaCodeItem entryPointItem = InitializeEngine();
				if (entryPointItem!=null)
				{
					string entryPoint = GetEntryPoint(entryPointItem.CodeDOM as CodeCompileUnit);
					if (entryPoint == null)
					{
						return "Can not find entry point. You should define static method ";
					}
					if (langScript=="vb")
					{
						eng_vb.Compile();
						eng_vb.Run();
						Assembly assembly = eng_vb.Assembly;

						Type typeUserScript = assembly.GetType(entryPoint,true,true); 
						MethodInfo[] methods = typeUserScript.GetMethods();
						MethodInfo mi = typeUserScript.GetMethod(entryPointName);
					}
					else //js
					{
						eng_js.Compile();
						eng_js.Run();
						Assembly assembly = eng_js.Assembly;

						Type typeUserScript = assembly.GetType(entryPoint,true,true); 
						MethodInfo[] methods = typeUserScript.GetMethods();
						MethodInfo mi = typeUserScript.GetMethod(entryPointName);
					}
				}
				
			}
			catch (VsaException vsae)
			{
				return vsae.ToString() + "\n" + stError;
			}
			catch (Exception e)
			{
				return e.ToString();
			}
			finally
			{
				// The engine is made for this one test alone.
				if (eng_vb != null)
					eng_vb.Close();
				if (eng_js != null)
					eng_js.Close();
			}
			
			return "Ok";
		}
		/*=============================VB.NET========================================*/
		private void ParseScriptVB(VBNetDom.VsaEngine eng, string source)
		{

			// Get the list of items installed in the environment
			// We don't want to reinstall objects we already added
			// so we create this list and test it while evaluating the 
			// objects in the XML file

			StringCollection AddedItems = new StringCollection();
			foreach(IVsaItem V in eng_vb.Items)
			{
				if(V.ItemType == VsaItemType.Reference)
				{
					AddedItems.Add(V.Name.ToLower());
				}
			}
			
			// open the XML file
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(source);

			// Gets the references node - the item in it are objects we want
			// to add to our VsaEngine
			XmlNodeList nl = doc.GetElementsByTagName("references");
			XmlNodeList script = doc.GetElementsByTagName("script");
 
			// open each reference for the object and add it
			foreach (XmlNode reference in nl[0].ChildNodes)
			{
				// Get the name and assembly from an XML item
				string name = reference.Attributes["name"].Value;
				string assembly = reference.Attributes["assembly"].Value;

				// Test to see if we already added the assembly before we
				// add it again using the AddedItems list
				try 
				{
					if(!AddedItems.Contains(name.ToLower()))
					{
						IVsaReferenceItem RI = 
							eng_vb.Items.CreateItem(name, VsaItemType.Reference, VsaItemFlag.None) 
							as IVsaReferenceItem;
						RI.Name = name;
						RI.AssemblyName = assembly;
					}
				}
				catch (Exception)
				{
				}
			}

			IVsaCodeItem entryPointItem = eng.Items[entryPointName] as IVsaCodeItem;
			// Set the source to the source script we read in
			System.Xml.XmlCDataSection s= script[0].FirstChild as System.Xml.XmlCDataSection;
			entryPointItem.SourceText = s.InnerText;
			
			eng_vb.GenerateDebugInfo = false;
		}
		/*=============================JScript.NET========================================*/
		private void ParseScriptJS(JScriptDom.VsaEngine eng, string source)
		{

			// Get the list of items installed in the environment
			// We don't want to reinstall objects we already added
			// so we create this list and test it while evaluating the 
			// objects in the XML file

			StringCollection AddedItems = new StringCollection();
			foreach(IVsaItem V in eng_js.Items)
			{
				if(V.ItemType == VsaItemType.Reference)
				{
					AddedItems.Add(V.Name.ToLower());
				}
			}
			
			// open the XML file
			XmlDocument doc = new XmlDocument();
			doc.XmlResolver = null;
			doc.LoadXml(source);

			// Gets the references node - the item in it are objects we want
			// to add to our VsaEngine
			XmlNodeList nl = doc.GetElementsByTagName("references");
			XmlNodeList script = doc.GetElementsByTagName("script");
 
			// open each reference for the object and add it
			foreach (XmlNode reference in nl[0].ChildNodes)
			{
				// Get the name and assembly from an XML item
				string name = reference.Attributes["name"].Value;
				string assembly = reference.Attributes["assembly"].Value;

				// Test to see if we already added the assembly before we
				// add it again using the AddedItems list
				try 
				{
					if(!AddedItems.Contains(name.ToLower()))
					{
						IVsaReferenceItem RI = 
							eng_js.Items.CreateItem(name, VsaItemType.Reference, VsaItemFlag.None) 
							as IVsaReferenceItem;
						RI.Name = name;
						RI.AssemblyName = assembly;
					}
				}
				catch (Exception)
				{
				}
			}

			IVsaCodeItem entryPointItem = eng_js.Items[entryPointName] as IVsaCodeItem;
			// Set the source to the source script we read in
			System.Xml.XmlCDataSection s= script[0].FirstChild as System.Xml.XmlCDataSection;
			entryPointItem.SourceText = s.InnerText;
			
			eng.GenerateDebugInfo = false;
		}
	}
}
