// Stands in for the script engines of Visual Studio for Applications (Microsoft.Vsa,
// Microsoft.VisualBasic.Vsa, Microsoft.JScript.Vsa), which Mono lacks. Only the members that
// the ScriptHost classes call. The VB engine compiles for real with Microsoft.CodeAnalysis.VisualBasic;
// JScript.NET has no compiler to be had, so its engine refuses to compile.
using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CodeAnalysis.VisualBasic.Syntax;

namespace Microsoft.Vsa
{
    /// <summary>
    /// The real VsaItemType also has AppGlobal; this stub has only Reference and Code, so no global
    /// item can be made.
    /// </summary>
    public enum VsaItemType { Reference, Code }

    /// <summary>
    /// The real VsaItemFlag also has Module and Class; this stub has only None, and
    /// VsaItems.CreateItem ignores the flag it is given.
    /// </summary>
    public enum VsaItemFlag { None }

    public class VsaException : ExternalException
    {
        public VsaException(string message) : base(message) { }
    }

    public interface IVsaError
    {
        int Line { get; }
        int StartColumn { get; }
        int Number { get; }
        string Description { get; }
    }

    public interface IVsaSite
    {
        /// <summary>Told each compiler error; answering false stops the reporting.</summary>
        bool OnCompilerError(IVsaError error);
    }

    public interface IVsaItem
    {
        string Name { get; set; }
        VsaItemType ItemType { get; }
    }

    public interface IVsaCodeItem : IVsaItem
    {
        string SourceText { get; set; }
        CodeObject CodeDOM { get; }
    }

    public interface IVsaReferenceItem : IVsaItem
    {
        string AssemblyName { get; set; }
    }

    public interface IVsaItems : IEnumerable
    {
        IVsaItem this[string name] { get; }
        IVsaItem CreateItem(string name, VsaItemType itemType, VsaItemFlag itemFlag);
    }

    /// <summary>What both engines share: settings, items, and loading the compiled image on Run.</summary>
    public abstract class BaseVsaEngine
    {
        protected byte[] image;
        private Assembly assembly;

        public IVsaSite Site { get; set; }
        public string Name { get; set; }
        public string RootMoniker { get; set; }
        public string RootNamespace { get; set; }
        public bool GenerateDebugInfo { get; set; }
        public IVsaItems Items { get; private set; }
        public Assembly Assembly { get { return assembly; } }

        public void InitNew() { Items = new VsaItems(this); }

        /// <summary>Nothing is cached between engines here.</summary>
        public void RevokeCache() { }

        /// <summary>No option changes what these engines do.</summary>
        public void SetOption(string name, object value) { }

        public abstract bool Compile();

        internal abstract CodeObject GetCodeDOM(string source);

        public void Run()
        {
            if (image == null)
                throw new VsaException("The script engine " + Name + " has no compiled script to run.");
            assembly = Assembly.Load(image);
        }

        public void Close() { Items = null; image = null; assembly = null; }
    }

    internal class VsaItems : IVsaItems
    {
        private readonly BaseVsaEngine engine;
        internal readonly List<IVsaItem> list = new List<IVsaItem>();

        internal VsaItems(BaseVsaEngine engine) { this.engine = engine; }

        public IVsaItem this[string name]
        {
            get { return list.Find(i => string.Equals(i.Name, name, StringComparison.OrdinalIgnoreCase)); }
        }

        public IVsaItem CreateItem(string name, VsaItemType itemType, VsaItemFlag itemFlag)
        {
            IVsaItem item = itemType == VsaItemType.Code ? (IVsaItem)new VsaCodeItem(engine) : new VsaReferenceItem();
            item.Name = name;
            list.Add(item);
            return item;
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    internal class VsaCodeItem : IVsaCodeItem
    {
        private readonly BaseVsaEngine engine;

        internal VsaCodeItem(BaseVsaEngine engine) { this.engine = engine; }

        public string Name { get; set; }
        public VsaItemType ItemType { get { return VsaItemType.Code; } }
        public string SourceText { get; set; }
        public CodeObject CodeDOM { get { return engine.GetCodeDOM(SourceText); } }
    }

    internal class VsaReferenceItem : IVsaReferenceItem
    {
        public string Name { get; set; }
        public VsaItemType ItemType { get { return VsaItemType.Reference; } }
        public string AssemblyName { get; set; }
    }
}

namespace Microsoft.VisualBasic.Vsa
{
    using Microsoft.Vsa;

    /// <summary>Compiles the code items as one VB.NET assembly whose root namespace is RootNamespace.</summary>
    public class VsaEngine : BaseVsaEngine
    {
        private class CompilerError : IVsaError
        {
            public int Line { get; set; }
            public int StartColumn { get; set; }
            public int Number { get; set; }
            public string Description { get; set; }
        }

        public override bool Compile()
        {
            image = null;
            List<IVsaItem> items = ((VsaItems)Items).list;
            var errors = new List<CompilerError>();
            string runtime = RuntimeEnvironment.GetRuntimeDirectory();
            var paths = new List<string> { typeof(object).Assembly.Location, Path.Combine(runtime, "System.dll"), Path.Combine(runtime, "Microsoft.VisualBasic.dll") };
            foreach (IVsaReferenceItem r in items.OfType<IVsaReferenceItem>())
            {
                string path = FindAssembly(r.AssemblyName, runtime);
                if (path != null)
                    paths.Add(path);
                else
                    errors.Add(new CompilerError { Description = "Referenced assembly '" + r.AssemblyName + "' not found." });
            }
            var compilation = VisualBasicCompilation.Create(Name + "_" + Guid.NewGuid().ToString("N"),
                items.OfType<IVsaCodeItem>().Select(c => VisualBasicSyntaxTree.ParseText(c.SourceText ?? "", path: c.Name)),
                paths.Distinct(StringComparer.OrdinalIgnoreCase).Select(p => (MetadataReference)MetadataReference.CreateFromFile(p)),
                new VisualBasicCompilationOptions(OutputKind.DynamicallyLinkedLibrary, rootNamespace: RootNamespace ?? ""));
            using (var ms = new MemoryStream())
            {
                var result = compilation.Emit(ms);
                foreach (Diagnostic d in result.Diagnostics.Where(d => d.Severity == DiagnosticSeverity.Error))
                {
                    var pos = d.Location.GetLineSpan().StartLinePosition;
                    int number;
                    int.TryParse(d.Id.Substring(2), out number);
                    errors.Add(new CompilerError { Line = pos.Line + 1, StartColumn = pos.Character + 1, Number = number, Description = d.GetMessage() });
                }
                if (errors.Count == 0)
                    image = ms.ToArray();
            }
            foreach (CompilerError e in errors)
                if (Site == null || !Site.OnCompilerError(e))
                    break;
            return image != null;
        }

        /// <summary>An assembly named by path, by the name of one already loaded, or in the host's or the runtime's folder.</summary>
        private static string FindAssembly(string name, string runtime)
        {
            foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
                if (!a.IsDynamic && a.Location != "" && (string.Equals(a.GetName().Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(a.GetName().Name + ".dll", name, StringComparison.OrdinalIgnoreCase)))
                    return a.Location;
            AppDomain domain = AppDomain.CurrentDomain;
            foreach (string dir in new[] { "", domain.RelativeSearchPath ?? "", runtime })
            {
                string path = Path.Combine(Path.Combine(domain.BaseDirectory, dir), name);
                if (File.Exists(path))
                    return path;
            }
            return null;
        }

        /// <summary>Namespaces, their top-level classes and modules, and their static (Shared) methods.</summary>
        internal override CodeObject GetCodeDOM(string source)
        {
            var unit = new CodeCompileUnit();
            foreach (TypeBlockSyntax t in VisualBasicSyntaxTree.ParseText(source ?? "").GetRoot().DescendantNodes().OfType<TypeBlockSyntax>())
            {
                if (!(t is ClassBlockSyntax || t is ModuleBlockSyntax) || t.Parent is TypeBlockSyntax)
                    continue;
                string ns = string.Join(".", new[] { RootNamespace ?? "" }.Concat(t.Ancestors().OfType<NamespaceBlockSyntax>().Reverse()
                    .Select(n => n.NamespaceStatement.Name.ToString())).Where(s => s != ""));
                CodeNamespace cns = unit.Namespaces.Cast<CodeNamespace>().FirstOrDefault(n => n.Name == ns);
                if (cns == null)
                    unit.Namespaces.Add(cns = new CodeNamespace(ns));
                var type = new CodeTypeDeclaration(t.BlockStatement.Identifier.ValueText) { IsClass = true };
                foreach (MethodBlockSyntax m in t.Members.OfType<MethodBlockSyntax>())
                    if (t is ModuleBlockSyntax || m.SubOrFunctionStatement.Modifiers.Any(SyntaxKind.SharedKeyword))
                        type.Members.Add(new CodeMemberMethod { Name = m.SubOrFunctionStatement.Identifier.ValueText, Attributes = MemberAttributes.Public | MemberAttributes.Static });
                cns.Types.Add(type);
            }
            return unit;
        }
    }
}

namespace Microsoft.JScript.Vsa
{
    using Microsoft.Vsa;

    /// <summary>JScript.NET has no compiler here: its scripts can be held but not parsed or compiled.</summary>
    public class VsaEngine : BaseVsaEngine
    {
        /// <summary>
        /// This stub always throws VsaException, unlike the real JScript engine, which compiles the
        /// code items. A caller therefore gets an exception here, not a false result with errors
        /// reported to the site.
        /// </summary>
        public override bool Compile()
        {
            throw new VsaException("JScript.NET has no compiler here: JScript scripts cannot be compiled.");
        }

        internal override CodeObject GetCodeDOM(string source)
        {
            throw new VsaException("JScript.NET has no compiler here: JScript scripts cannot be parsed.");
        }
    }
}
