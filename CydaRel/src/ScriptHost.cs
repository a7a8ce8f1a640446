/*
 * Compiles and runs a VB or JScript program through the VSA script engines. Init stores the
 * entry-point name, the language and an XML source document. Each Run call builds a new engine for
 * the chosen language and reads the source's reference list and script code into it. Run then
 * finds the class holding a static entry method in the code model, compiles, loads the type and
 * invokes that method with the caller's arguments. The engine is closed on both the success and
 * the failure path.
 */
namespace CydaRel
{
    using System;
    using System.CodeDom;
    using System.Collections.Specialized;
    using System.Runtime.CompilerServices;
    using System.Xml;

    public class ScriptHost
    {
        private Microsoft.VisualBasic.Vsa.VsaEngine eng_vb = null;
        private Microsoft.JScript.Vsa.VsaEngine eng_js = null;
        private string entryPointName = "Main";
        /// <summary>
        /// Any value other than "vb" selects the JScript engine.
        /// </summary>
        private string langScript = "vb";
        private string source = "";

        internal ScriptHost()
        {
        }

        /// <summary>
        /// Only stores the values. Nothing is parsed until Run, so a bad source shows up only then.
        /// </summary>
        public void Init(string entryPointName, string langScript, string source)
        {
            this.entryPointName = entryPointName;
            this.langScript = langScript;
            this.source = source;
        }

        private Microsoft.Vsa.IVsaCodeItem InitializeEngine()
        {
            // RootMoniker and Site are set before InitNew, as the VSA engine requires. The code
            // item named after the entry point is created before parsing so that the parse step
            // can find it by name.
            if (this.langScript == "vb")
            {
                this.eng_vb = new Microsoft.VisualBasic.Vsa.VsaEngine();
                this.eng_vb.RootMoniker = "CydaRel://vbscript/";
                this.eng_vb.Site = new VsaSite(null);
                this.eng_vb.InitNew();
                this.eng_vb.RootNamespace = "VBScript";
                this.eng_vb.RevokeCache();
                this.eng_vb.Name = "VBScript";
                this.eng_vb.SetOption("HostName", "VB.NET Script Host");
                Microsoft.Vsa.IVsaCodeItem item = this.eng_vb.Items.CreateItem(this.entryPointName, Microsoft.Vsa.VsaItemType.Code, Microsoft.Vsa.VsaItemFlag.None) as Microsoft.Vsa.IVsaCodeItem;
                this.ParseScriptVB(this.eng_vb, this.source);
                return item;
            }
            this.eng_js = new Microsoft.JScript.Vsa.VsaEngine();
            this.eng_js.RootMoniker = "CydaRel://jscript/";
            this.eng_js.Site = new VsaSite(null);
            this.eng_js.InitNew();
            this.eng_js.RootNamespace = "JScript";
            this.eng_js.RevokeCache();
            this.eng_js.Name = "JScript";
            this.eng_js.SetOption("HostName", "J.NET Script Host");
            Microsoft.Vsa.IVsaCodeItem jsItem = this.eng_js.Items.CreateItem(this.entryPointName, Microsoft.Vsa.VsaItemType.Code, Microsoft.Vsa.VsaItemFlag.None) as Microsoft.Vsa.IVsaCodeItem;
            this.ParseScriptJS(this.eng_js, this.source);
            return jsItem;
        }

        /// <summary>
        /// Returns "Namespace.Class" for the first class that has a static method named like the
        /// entry point. For example, namespace "VBScript" and
        /// class "Main" give "VBScript.Main". The name match is case-sensitive. Returns null when
        /// nothing matches.
        /// </summary>
        private string GetEntryPoint(CodeCompileUnit unit)
        {
            foreach (CodeNamespace codeNamespace in unit.Namespaces)
            {
                foreach (CodeTypeDeclaration declaration in codeNamespace.Types)
                {
                    if (declaration.IsClass)
                    {
                        foreach (CodeTypeMember member in declaration.Members)
                        {
                            if ((member.Name == this.entryPointName) && (member is CodeMemberMethod))
                            {
                                CodeMemberMethod method = member as CodeMemberMethod;
                                if ((method.Attributes & MemberAttributes.ScopeMask) == MemberAttributes.Static)
                                {
                                    return (codeNamespace.Name + "." + declaration.Name);
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        private void ParseScriptJS(Microsoft.JScript.Vsa.VsaEngine eng, string source)
        {
            StringCollection referenceNames = new StringCollection();
            // Names of references the engine already holds are collected in lower case, so the
            // source's references are compared without regard to case.
            foreach (Microsoft.Vsa.IVsaItem item in this.eng_js.Items)
            {
                if (item.ItemType == Microsoft.Vsa.VsaItemType.Reference)
                {
                    referenceNames.Add(item.Name.ToLower());
                }
            }
            XmlDocument document = new XmlDocument();
            // With no resolver, the parser does not fetch external DTDs or entities referenced by
            // the source.
            document.XmlResolver = null;
            document.LoadXml(source);
            XmlNodeList references = document.GetElementsByTagName("references");
            XmlNodeList scripts = document.GetElementsByTagName("script");
            // Only the first "references" element and the first "script" element are used. If
            // either is missing, these lookups throw, and because Run calls this outside its try
            // block, the exception reaches Run's caller.
            foreach (XmlNode node in references[0].ChildNodes)
            {
                // Every child of the references element needs both "name" and "assembly"
                // attributes; a child without them throws outside the try below.
                string refName = node.Attributes["name"].Value;
                string assemblyName = node.Attributes["assembly"].Value;
                try
                {
                    // References whose names match an existing one, ignoring case, are skipped. A
                    // failure creating one reference is swallowed so the remaining references are
                    // still added.
                    if (!referenceNames.Contains(refName.ToLower()))
                    {
                        Microsoft.Vsa.IVsaReferenceItem reference = this.eng_js.Items.CreateItem(refName, Microsoft.Vsa.VsaItemType.Reference, Microsoft.Vsa.VsaItemFlag.None) as Microsoft.Vsa.IVsaReferenceItem;
                        reference.Name = refName;
                        reference.AssemblyName = assemblyName;
                    }
                }
                catch (Exception)
                {
                }
            }
            // eng and eng_js are the same engine when this is called from InitializeEngine.
            Microsoft.Vsa.IVsaCodeItem codeItem = this.eng_js.Items[this.entryPointName] as Microsoft.Vsa.IVsaCodeItem;
            // The script element's first child must be a CDATA section holding the code. Any other
            // first child makes the cast yield null and the assignment throw.
            codeItem.SourceText = (scripts[0].FirstChild as XmlCDataSection).InnerText;
            eng.GenerateDebugInfo = false;
        }

        private void ParseScriptVB(Microsoft.VisualBasic.Vsa.VsaEngine eng, string source)
        {
            StringCollection referenceNames = new StringCollection();
            // Same parsing rules as the JScript path, applied to the VB engine.
            foreach (Microsoft.Vsa.IVsaItem item in this.eng_vb.Items)
            {
                if (item.ItemType == Microsoft.Vsa.VsaItemType.Reference)
                {
                    referenceNames.Add(item.Name.ToLower());
                }
            }
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(source);
            XmlNodeList references = document.GetElementsByTagName("references");
            XmlNodeList scripts = document.GetElementsByTagName("script");
            foreach (XmlNode node in references[0].ChildNodes)
            {
                string refName = node.Attributes["name"].Value;
                string assemblyName = node.Attributes["assembly"].Value;
                try
                {
                    if (!referenceNames.Contains(refName.ToLower()))
                    {
                        Microsoft.Vsa.IVsaReferenceItem reference = this.eng_vb.Items.CreateItem(refName, Microsoft.Vsa.VsaItemType.Reference, Microsoft.Vsa.VsaItemFlag.None) as Microsoft.Vsa.IVsaReferenceItem;
                        reference.Name = refName;
                        reference.AssemblyName = assemblyName;
                    }
                }
                catch (Exception)
                {
                }
            }
            Microsoft.Vsa.IVsaCodeItem codeItem = eng.Items[this.entryPointName] as Microsoft.Vsa.IVsaCodeItem;
            codeItem.SourceText = (scripts[0].FirstChild as XmlCDataSection).InnerText;
            this.eng_vb.GenerateDebugInfo = false;
        }

        public void Run(params object[] Params)
        {
            // A new engine is built on every Run, so the source can be changed with Init between
            // runs.
            Microsoft.Vsa.IVsaCodeItem item = this.InitializeEngine();
            // item is null when the created item is not a code item.
            if (item != null)
            {
                string entryPoint = this.GetEntryPoint(item.CodeDOM as CodeCompileUnit);
                if (entryPoint == null)
                {
                    Console.WriteLine("Can not find entry point. You should define static method ");
                }
                else
                {
                    try
                    {
                        if (this.langScript == "vb")
                        {
                            this.eng_vb.Compile();
                            this.eng_vb.Run();
                            // The type lookup throws when the type is missing and ignores case.
                            Type type = this.eng_vb.Assembly.GetType(entryPoint, true, true);
                            type.GetMethods();
                            // GetMethod with only a name finds public methods. No match, or
                            // several overloads of that name, ends in the catch below and reports
                            // failure.
                            type.GetMethod(this.entryPointName).Invoke(null, Params);
                            this.eng_vb.Close();
                        }
                        else
                        {
                            this.eng_js.Compile();
                            this.eng_js.Run();
                            Type type = this.eng_js.Assembly.GetType(entryPoint, true, true);
                            type.GetMethods();
                            type.GetMethod(this.entryPointName).Invoke(null, Params);
                            this.eng_js.Close();
                        }
                    }
                    catch (Exception)
                    {
                        Console.WriteLine("-Script execution failed.");
                        if (this.langScript == "vb") this.eng_vb.Close(); else this.eng_js.Close();
                        return;
                    }
                    Console.WriteLine("+Script execution successfylly completed.");
                }
            }
        }
    }
}
