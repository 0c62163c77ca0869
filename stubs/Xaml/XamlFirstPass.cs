// The XamlFirstPass task of Xaml.targets: the first pass of the Windows XAML compiler, done again
// with System.Xml.Linq. For each .xaml whose root has x:Class it writes <name>.g.i.cs holding the
// partial class with its base type, one field per x:Name and InitializeComponent().
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using Microsoft.Build.Framework;
using Microsoft.Build.Utilities;

public class XamlFirstPass : Task
{
    static readonly XNamespace Presentation = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
    static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
    static readonly XNamespace Compatibility = "http://schemas.openxmlformats.org/markup-compatibility/2006";

    // The CLR namespaces behind the default XML namespace. No two of them share a type name (checked
    // against Microsoft.Windows.UI.Xaml.dll 10.0.26100), so element names are written bare.
    static readonly string[] PresentationNamespaces =
    {
        "Windows.UI.Xaml", "Windows.UI.Xaml.Controls", "Windows.UI.Xaml.Controls.Primitives",
        "Windows.UI.Xaml.Data", "Windows.UI.Xaml.Documents", "Windows.UI.Xaml.Input",
        "Windows.UI.Xaml.Media", "Windows.UI.Xaml.Media.Animation", "Windows.UI.Xaml.Media.Imaging",
        "Windows.UI.Xaml.Media.Media3D", "Windows.UI.Xaml.Navigation", "Windows.UI.Xaml.Shapes",
    };

    // Names inside these belong to the template's own name scope, so the page gets no field for them.
    static readonly HashSet<string> Templates = new HashSet<string> { "DataTemplate", "ControlTemplate", "ItemsPanelTemplate" };

    /// <summary>The Page and ApplicationDefinition items, with metadata XamlItemType naming which.</summary>
    [Required] public ITaskItem[] XamlFiles { get; set; }
    [Required] public string ProjectDirectory { get; set; }
    [Required] public string OutputDirectory { get; set; }
    /// <summary>Whether the application class gets a Program.Main, as in an executable.</summary>
    public bool GenerateMain { get; set; }
    [Output] public ITaskItem[] GeneratedFiles { get; set; }

    public override bool Execute()
    {
        var generated = new List<ITaskItem>();
        var seen = new HashSet<string>();
        string projectDirectory = Path.GetFullPath(ProjectDirectory).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        foreach (ITaskItem item in XamlFiles)
        {
            string fullPath = item.GetMetadata("FullPath");
            if (!seen.Add(fullPath))
            {
                continue; // the same file listed twice, e.g. App.xaml both as Page and ApplicationDefinition
            }
            // The path inside the app package: Link if set, else the path under the project folder.
            string relativePath = item.GetMetadata("Link");
            if (relativePath == "")
            {
                relativePath = fullPath.StartsWith(projectDirectory, StringComparison.Ordinal) ? fullPath.Substring(projectDirectory.Length) : Path.GetFileName(fullPath);
            }
            relativePath = relativePath.Replace('\\', '/');
            bool isApplication = item.GetMetadata("XamlItemType") == "ApplicationDefinition";

            string code;
            try
            {
                code = Generate(XDocument.Load(fullPath, LoadOptions.SetLineInfo), relativePath, isApplication);
            }
            catch (XmlException e)
            {
                Log.LogError(null, "XAML", null, fullPath, e.LineNumber, e.LinePosition, 0, 0, e.Message);
                continue;
            }
            catch (XamlError e)
            {
                Log.LogError(null, "XAML", null, fullPath, e.Line, e.Column, 0, 0, e.Message);
                continue;
            }
            if (code == null)
            {
                continue; // no x:Class: nothing to generate
            }

            string outputPath = Path.Combine(OutputDirectory, Path.ChangeExtension(relativePath.Replace("../", "__/"), null) + ".g.i.cs");
            // Rewritten only when it changes, so that an unchanged build does not compile again.
            if (!File.Exists(outputPath) || File.ReadAllText(outputPath) != code)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(outputPath));
                File.WriteAllText(outputPath, code);
            }
            generated.Add(new TaskItem(outputPath));
        }
        GeneratedFiles = generated.ToArray();
        return !Log.HasLoggedErrors;
    }

    string Generate(XDocument document, string relativePath, bool isApplication)
    {
        XElement root = document.Root;
        string className = (string)root.Attribute(X + "Class");
        if (className == null)
        {
            return null;
        }
        className = className.Trim();
        int dot = className.LastIndexOf('.');
        string classNamespace = dot < 0 ? null : className.Substring(0, dot);
        string name = className.Substring(dot + 1);

        isApplication = isApplication || root.Name == Presentation + "Application";
        // Only a FrameworkElement has FindName; an Application or a ResourceDictionary gets no fields.
        bool hasFields = !isApplication && root.Name != Presentation + "ResourceDictionary";
        var fields = new List<(string Modifier, string Type, string Name)>();
        if (hasFields)
        {
            CollectFields(root, new HashSet<XNamespace> { Compatibility }, fields);
        }

        var code = new StringBuilder();
        code.AppendLine("// <auto-generated>");
        code.AppendLine("// Generated from " + relativePath + " by stubs/Xaml/Xaml.targets, the stand-in of the XAML");
        code.AppendLine("// compiler's first pass (fields and InitializeComponent only; no XAML runtime behind it).");
        code.AppendLine("// </auto-generated>");
        code.AppendLine("#pragma warning disable");
        code.AppendLine();
        string indent = "";
        if (classNamespace != null)
        {
            code.AppendLine("namespace " + classNamespace);
            code.AppendLine("{");
            indent = "    ";
        }
        foreach (string ns in PresentationNamespaces)
        {
            code.AppendLine(indent + "using global::" + ns + ";");
        }
        code.AppendLine();
        code.AppendLine(indent + "partial class " + name + " : " + TypeOf(root));
        code.AppendLine(indent + "{");
        foreach (var field in fields)
        {
            code.AppendLine(indent + "    " + field.Modifier + " " + field.Type + " " + field.Name + ";");
        }
        code.AppendLine(indent + "    private bool _contentLoaded;");
        code.AppendLine();
        code.AppendLine(indent + "    public void InitializeComponent()");
        code.AppendLine(indent + "    {");
        code.AppendLine(indent + "        if (_contentLoaded)");
        code.AppendLine(indent + "            return;");
        code.AppendLine(indent + "        _contentLoaded = true;");
        code.AppendLine(indent + "        global::Windows.UI.Xaml.Application.LoadComponent(this, new global::System.Uri(\"ms-appx:///" + relativePath
            + "\"), global::Windows.UI.Xaml.Controls.Primitives.ComponentResourceLocation.Application);");
        foreach (var field in fields)
        {
            code.AppendLine(indent + "        this." + field.Name + " = (" + field.Type + ")this.FindName(\"" + field.Name + "\");");
        }
        code.AppendLine(indent + "    }");
        code.AppendLine(indent + "}");
        if (isApplication && GenerateMain)
        {
            code.AppendLine();
            code.AppendLine("#if !DISABLE_XAML_GENERATED_MAIN");
            code.AppendLine(indent + "public static class Program");
            code.AppendLine(indent + "{");
            code.AppendLine(indent + "    static void Main(string[] args)");
            code.AppendLine(indent + "    {");
            code.AppendLine(indent + "        global::Windows.UI.Xaml.Application.Start((p) => new " + name + "());");
            code.AppendLine(indent + "    }");
            code.AppendLine(indent + "}");
            code.AppendLine("#endif");
        }
        if (classNamespace != null)
        {
            code.AppendLine("}");
        }
        return code.ToString();
    }

    /// <summary>
    /// Adds a field for each x:Name in the page's name scope: element and descendants, skipping the
    /// content of templates, and elements in the ignorable (mc:Ignorable) and compatibility namespaces.
    /// </summary>
    static void CollectFields(XElement element, HashSet<XNamespace> skipped, List<(string, string, string)> fields)
    {
        string ignorable = (string)element.Attribute(Compatibility + "Ignorable");
        if (ignorable != null)
        {
            skipped = new HashSet<XNamespace>(skipped);
            foreach (string prefix in ignorable.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                XNamespace ns = element.GetNamespaceOfPrefix(prefix);
                if (ns != null)
                {
                    skipped.Add(ns);
                }
            }
        }
        if (skipped.Contains(element.Name.Namespace))
        {
            return;
        }
        // A property element (<Grid.RowDefinitions>, <Page.BottomAppBar>) is not a type; x: elements
        // (x:String, ...) are not fields.
        bool isObject = !element.Name.LocalName.Contains(".") && element.Name.Namespace != X;
        if (isObject)
        {
            string name = (string)element.Attribute(X + "Name");
            if (name != null)
            {
                name = name.Trim();
                if (fields.Exists(field => field.Item3 == name))
                {
                    throw new XamlError(element, "x:Name '" + name + "' is used twice in the same name scope.");
                }
                fields.Add((Modifier(element), TypeOf(element), name));
            }
            if (element.Name.Namespace == Presentation && Templates.Contains(element.Name.LocalName))
            {
                return;
            }
        }
        foreach (XElement child in element.Elements())
        {
            CollectFields(child, skipped, fields);
        }
    }

    static string Modifier(XElement element)
    {
        string modifier = (string)element.Attribute(X + "FieldModifier");
        switch (modifier?.Trim().ToLowerInvariant())
        {
            case null: return "private";
            case "private": return "private";
            case "public": return "public";
            case "protected": return "protected";
            case "internal": return "internal";
            case "notpublic": return "internal";
            default: throw new XamlError(element, "Unknown x:FieldModifier '" + modifier + "'.");
        }
    }

    /// <summary>The C# type of an element: bare for the default XML namespace (the generated file has the
    /// usings), global::-qualified for a using: or clr-namespace: one.</summary>
    static string TypeOf(XElement element)
    {
        string uri = element.Name.NamespaceName;
        int condition = uri.IndexOf('?'); // conditional XAML: "...?IsApiContractPresent(...)"
        if (condition >= 0)
        {
            uri = uri.Substring(0, condition);
        }
        string clrNamespace = null;
        if (uri == Presentation.NamespaceName)
        {
            return element.Name.LocalName;
        }
        if (uri.StartsWith("using:", StringComparison.Ordinal))
        {
            clrNamespace = uri.Substring("using:".Length);
        }
        else if (uri.StartsWith("clr-namespace:", StringComparison.Ordinal))
        {
            clrNamespace = uri.Substring("clr-namespace:".Length).Split(';')[0];
        }
        if (string.IsNullOrWhiteSpace(clrNamespace))
        {
            throw new XamlError(element, "Cannot map the XML namespace '" + uri + "' of element '" + element.Name.LocalName + "' to a CLR namespace.");
        }
        return "global::" + clrNamespace.Trim() + "." + element.Name.LocalName;
    }

    class XamlError : Exception
    {
        public readonly int Line;
        public readonly int Column;

        public XamlError(XObject where, string message) : base(message)
        {
            var info = (IXmlLineInfo)where;
            Line = info.LineNumber;
            Column = info.LinePosition;
        }
    }
}
