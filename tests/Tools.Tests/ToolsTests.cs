using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using ExtractedDesignInfoFeeder;
using Miberia.VBUC.DLLExtractor;
using Miberia.VBUC.DLLFinder;
using Microsoft.CSharp;
using Microsoft.Win32;
using Xunit;
using Zenletia.VBUpgrade;

namespace Tools.Tests
{
    public class ToolsTests
    {
        static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vbuc-tools-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        // The programs end with Environment.Exit, so they run in their own process from the product folder,
        // as their callers start them.
        static int Run(string program, string args, string workDir, out string output)
        {
            // Walk up from the test assembly's folder until one holds build/product, where the
            // tools are run from.
            string dir = Path.GetDirectoryName(new Uri(typeof(ToolsTests).Assembly.CodeBase).LocalPath);
            while (!Directory.Exists(Path.Combine(dir, "build", "product")))
                dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("mono", "\"" + Path.Combine(dir, "build", "product", "Tools", program) + "\" " + args)
            {
                WorkingDirectory = workDir,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process p = Process.Start(start))
            {
                // Standard output is read to the end before WaitForExit, so a full pipe cannot
                // stall the child process.
                output = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return p.ExitCode;
            }
        }

        [Fact]
        public void ProjectFilesUpdaterTurnsTheSolutionsProjectsIntoSdkStyleWithPackages()
        {
            string dir = TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "App"));
            File.WriteAllText(Path.Combine(dir, "Sol.sln"), "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"App\", \"App\\App.csproj\", \"{11111111-1111-1111-1111-111111111111}\"\nEndProject\n");
            string csproj = Path.Combine(dir, "App", "App.csproj");
            File.WriteAllText(csproj, @"<Project ToolsVersion=""15.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup><OutputType>WinExe</OutputType><TargetFrameworkVersion>v4.8</TargetFrameworkVersion></PropertyGroup>
  <ItemGroup>
    <Reference Include=""Microsoft.VisualBasic.Compatibility"" /><Reference Include=""Microsoft.VisualBasic"" /><Reference Include=""System.Data"" />
    <Reference Include=""UpgradeHelpers.Gui""><HintPath>..\UpgradeSupport\UpgradeHelpers.Gui.dll</HintPath></Reference>
  </ItemGroup>
  <ItemGroup><Compile Include=""Form1.cs"" /></ItemGroup>
  <Import Project=""$(MSBuildToolsPath)\Microsoft.VisualBasic.targets"" />
</Project>");

            string output;
            // The last argument, 10.2.0, becomes the version of the Miberia.VBUC.Helpers.Gui
            // package, while Microsoft.VisualBasic gets 10.3.0. System.Data stays a plain
            // Reference.
            Assert.Equal(0, Run("ProjectFiles_Updater/ProjectFiles_Updater.exe", "\"" + Path.Combine(dir, "Sol.sln") + "\" true net8.0-windows true 10.2.0", dir, out output));
            Assert.Contains("finished correctly", output);
            XElement project = XElement.Load(csproj);
            Assert.Equal("Microsoft.NET.Sdk.WindowsDesktop", (string)project.Attribute("Sdk"));
            Assert.Equal("net8.0-windows", (string)project.Element("PropertyGroup").Element("TargetFramework"));
            string text = project.ToString();
            Assert.Contains("<PackageReference Include=\"Microsoft.VisualBasic\" Version=\"10.3.0\" />", text);
            Assert.Contains("<PackageReference Include=\"Miberia.VBUC.Helpers.Gui\" Version=\"10.2.0\" />", text);
            Assert.Contains("<Reference Include=\"System.Data\" />", text);
            // The pattern comes from the solution name: "Sol" plus "Support" gives SolSupport\**.
            Assert.Contains("<None Remove=\"SolSupport\\**\" />", text);
            Assert.DoesNotContain("Compatibility", text);
            Assert.DoesNotContain("Import", text);
            Assert.DoesNotContain("Form1.cs", text);
        }

        [Fact]
        public void ProjectFilesUpdaterWithTooFewArgumentsOrNoTransformationPrintsUsage()
        {
            string output;
            // Two arguments are too few and "false false" asks for no transformation. Both must
            // print the help and exit with 1.
            Assert.Equal(1, Run("ProjectFiles_Updater/ProjectFiles_Updater.exe", "Sol.sln true", TempDir(), out output));
            Assert.Contains("ProjectFiles_Updater Help", output);
            Assert.Equal(1, Run("ProjectFiles_Updater/ProjectFiles_Updater.exe", "Sol.sln false false", TempDir(), out output));
            Assert.Contains("ProjectFiles_Updater Help", output);
        }

        [Fact]
        public void OcxStateGeneratorLoadsTheAxWrapperAndKeepsTheFormResources()
        {
            // The translator records a control with its ProgID type and the OCX that type is registered in.
            string clsid = Guid.NewGuid().ToString("B");
            // The ProgID and its CLSID with an InprocServer32 path are written to the registry so
            // the translator can resolve the control to its OCX.
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"MSComctlLib.ProgressBar\CLSID"))
                key.SetValue("", clsid);
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(@"CLSID\" + clsid + @"\InprocServer32"))
                key.SetValue("", @"C:\Windows\MSCOMCTL.OCX");
            try
            {
                // Both resets clear state left by any earlier call in the same process before this
                // control is recorded.
                Utils.ResetOcxStateGeneration();
                Utils.ResetOcxStateProps();
                Utils.SaveOcxStateProp("Max", "50");
                Assert.True(Utils.SaveOcxStateData("ProgressBar1", "MSComctlLib.ProgressBar", TempDir(), "Form1"));
                Assert.True(Utils.GenerateOcxStates());
            }
            finally
            {
                // Removed in finally so the registration does not outlive the test even when an
                // assertion fails.
                Registry.ClassesRoot.DeleteSubKeyTree("MSComctlLib.ProgressBar", false);
                Registry.ClassesRoot.DeleteSubKeyTree(@"CLSID\" + clsid, false);
            }

            string dir = TempDir();
            string outDir = Path.Combine(dir, "out");
            Directory.CreateDirectory(outDir);
            string wrapper = new Uri(typeof(AxMSComctlLib.AxProgressBar).Assembly.CodeBase).LocalPath;
            File.Copy(wrapper, Path.Combine(dir, Path.GetFileName(wrapper)));
            // props.xml and the wrapper assembly are copied into dir, which is the tool's working
            // directory.
            File.Copy(Path.Combine(Utils.OcxStatesPath, "props.xml"), Path.Combine(dir, "props.xml"));
            string resx = Path.Combine(outDir, "Form1.resx");
            using (var writer = new System.Resources.ResXResourceWriter(resx))
                writer.AddResource("Title", "Hello");

            string output;
            Assert.Equal(0, Run("OcxStateGenerator/083_OcxStateGenerator.exe", "\"" + outDir + "\"", dir, out output));
            Assert.DoesNotContain("unexpected error", output);
            // The file="Form1" entry is matched to Form1.resx in the output folder, and that full
            // path is printed.
            Assert.Contains("ProgressBar1 (" + resx + ")...", output);
            // Mono's AxHost cannot create an ActiveX control, so the state is reported as not generated.
            Assert.Contains("[ERROR] There was an error processing ProgressBar1", output);
            // The resources already in the resx must survive even when no state is generated.
            Assert.Contains("<data name=\"Title\"", File.ReadAllText(resx));
        }

        [Fact]
        public void OcxStateGeneratorWithAMissingOutputFolderFails()
        {
            string output;
            // The argument ends in a backslash before the closing quote, which command-line
            // parsing can turn into a literal quote. The tool must still report the folder as
            // missing and exit with 1.
            Assert.Equal(1, Run("OcxStateGenerator/083_OcxStateGenerator.exe", "\"/nonexistent/out\\\"\"", TempDir(), out output));
            Assert.Contains("[ERROR] OcxStateGenerator output path not found.", output);
        }

        [Fact]
        public void OcxStateGeneratorReadsAPropsFileThatStartsWithAnXmlDeclaration()
        {
            string dir = TempDir();
            string resx = Path.Combine(dir, "Form1.resx");
            using (var writer = new System.Resources.ResXResourceWriter(resx))
                writer.AddResource("Title", "Hello");
            // props.xml starts with an XML declaration ahead of the root element, and the tool
            // must still read the ax entry after it.
            File.WriteAllText(Path.Combine(dir, "props.xml"), "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<root><ax name=\"ProgressBar1\" type=\"MSComctlLib.ProgressBar\" dll=\"C:\\Windows\\MSCOMCTL.OCX\" file=\"Form1\" /></root>");

            string output;
            Assert.Equal(0, Run("OcxStateGenerator/083_OcxStateGenerator.exe", "\"" + dir + "\"", dir, out output));
            Assert.Contains("ProgressBar1 (" + resx + ")...", output);
        }

        [Fact]
        public void DLLExtractorWritesTheEnumsInterfacesAndCoclassesOfAComLibrary()
        {
            string dir = TempDir();
            var options = new CompilerParameters(new[] { "System.dll" }, Path.Combine(dir, "Shapes.Lib.dll"));
            // AutoDual gives Shape the class interface _Shape. IShape, which Shape does not
            // implement, must not appear in the XML.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, @"
using System.Runtime.InteropServices;
[assembly: ComVisible(true)]
namespace Shapes {
    public enum ShapeKind { Circle = 1, Square = 2 }
    public interface IShape { int Sides { get; } }
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class Shape { public string Name; public int Scale(ref int factor, double[] weights) { return factor; } public ShapeKind Kind { get { return ShapeKind.Circle; } } }
}");
            Assert.Empty(built.Errors);

            // The key argument names the XML file, {LIBKEY}.xml, inside the given ManagedTLB
            // folder.
            string xmlPath = new DLLExtractor().ExtractXMLData(options.OutputAssembly, Path.Combine(dir, "Shapes.tlb"), "{LIBKEY}", Path.Combine(dir, "ManagedTLB"));
            Assert.EndsWith("\\{LIBKEY}.xml", xmlPath);
            string xml = File.ReadAllText(xmlPath);
            Assert.Contains("name=\"Shapes_Lib\"", xml);
            Assert.Contains("<field name=\"Square\" value=\"2\" />", xml);
            Assert.Contains("<interface name=\"_Shape\" library=\"Shapes\">", xml);
            Assert.Contains("<field name=\"Name\">", xml);
            Assert.Contains("<coclass name=\"Shape\" interface_library=\"_Shape\">", xml);
            Assert.DoesNotContain("IShape", xml);
            XElement scale = XElement.Parse(xml).Descendants("method").Single(m => (string)m.Attribute("name") == "Scale");
            // The ref int parameter must become VT_INT marked out, and the double[] must become an
            // array whose items are VT_R8.
            XElement factor = scale.Descendants("parameter").First();
            Assert.Equal("VT_INT", (string)factor.Element("type").Attribute("name"));
            Assert.Equal("true", (string)factor.Element("flags").Attribute("out"));
            Assert.Equal("VT_R8", (string)scale.Descendants("parameter").Last().Element("type").Element("array_item_type").Attribute("name"));
        }

        [Fact]
        public void DLLExtractorWritesSetOnlyPropertiesInterfaceFieldsAndEnumsOfAnyWidth()
        {
            string dir = TempDir();
            var options = new CompilerParameters(new[] { "System.dll" }, Path.Combine(dir, "Parts.dll"));
            // The enum's underlying type is byte, so Large = 200 has to be written as 200,
            // whatever the enum's width.
            CompilerResults built = new CSharpCodeProvider().CompileAssemblyFromSource(options, @"
namespace Parts {
    public enum Size : byte { Small = 1, Large = 200 }
    public interface IPart { }
    public class Part { public IPart Inner; public short Count; public string[] Tags { set { } } public void Resize(Size size) { } }
}");
            Assert.Empty(built.Errors);

            XElement xml = XElement.Load(new DLLExtractor().ExtractXMLData(options.OutputAssembly, Path.Combine(dir, "Parts.tlb"), "{PARTS}", dir));
            Assert.Equal("200", (string)xml.Descendants("field").Single(f => (string)f.Attribute("name") == "Large").Attribute("value"));
            // Single throws if two elements share a name. Names are matched case-sensitively,
            // which keeps the parameter "size" apart from the enum "Size".
            Func<string, XElement> type = name => xml.Descendants().Single(e => (string)e.Attribute("name") == name).Element("type");
            Assert.Equal("VT_I2", (string)type("Count").Attribute("name"));
            Assert.Equal("VT_BSTR", (string)type("Tags").Element("array_item_type").Attribute("name"));
            Assert.Equal("enum", (string)type("size").Attribute("kind"));
            Assert.NotNull(type("Inner"));
        }

        [Fact]
        public void ProjectFilesUpdaterKeepsAReferenceWithNoPackageForTheFrameworkAndFailsOnAMissingSolution()
        {
            string dir = TempDir();
            Directory.CreateDirectory(Path.Combine(dir, "App"));
            File.WriteAllText(Path.Combine(dir, "Sol.sln"), "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"App\", \"App\\App.csproj\", \"{11111111-1111-1111-1111-111111111111}\"\nEndProject\n");
            string csproj = Path.Combine(dir, "App", "App.csproj");
            File.WriteAllText(csproj, @"<Project ToolsVersion=""15.0"" xmlns=""http://schemas.microsoft.com/developer/msbuild/2003"">
  <PropertyGroup><OutputType>WinExe</OutputType><TargetFrameworkVersion>v4.8</TargetFrameworkVersion></PropertyGroup>
  <ItemGroup><Reference Include=""Microsoft.VisualBasic"" /></ItemGroup>
</Project>");

            string output;
            // With net7.0-windows and false as the last argument, Microsoft.VisualBasic must stay
            // a plain Reference.
            Assert.Equal(0, Run("ProjectFiles_Updater/ProjectFiles_Updater.exe", "\"" + Path.Combine(dir, "Sol.sln") + "\" true net7.0-windows false", dir, out output));
            Assert.Contains("<Reference Include=\"Microsoft.VisualBasic\" />", File.ReadAllText(csproj));

            // A missing solution must exit with 1 and must not print the success message.
            Assert.Equal(1, Run("ProjectFiles_Updater/ProjectFiles_Updater.exe", "\"" + Path.Combine(dir, "Missing.sln") + "\" true net8.0-windows false", dir, out output));
            Assert.Contains("An error ocurred", output);
            Assert.DoesNotContain("finished correctly", output);
        }

        // A type library in the MSFT format with one coclass, as the TypeLib Information object reads it.
        static void WriteTypeLibrary(string path, Guid library, Guid coclass)
        {
            // typeInfos = 84 + 4 + 240 = 328, guids = 328 + 100 = 428 and names = 428 + 48 = 476,
            // so each block starts right after the one before.
            int typeInfos = 0x54 + 4 + 15 * 16, guids = typeInfos + 0x64, names = guids + 48;
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // These 22 ints are 88 bytes, the 0x54 + 4 in the typeInfos offset.
                foreach (int v in new[] { 0x5446534D, 0x00010002, 0, 0, 0, 0, 0, 0, 1, -1, 0, 0, 2, 0, 0, -1, -1, 0x20, 0x80, -1, 0, 0 })
                    w.Write(v);
                // There are 15 directory entries of four ints, 16 bytes each. Entries 0, 5 and 7
                // point at the type info, GUID and name blocks; the others are -1.
                for (int i = 0; i < 15; i++)
                    foreach (int v in new[] { i == 0 ? typeInfos : i == 5 ? guids : i == 7 ? names : -1, 0, -1, 0xF })
                        w.Write(v);
                // 25 ints are 100 bytes, the 0x64 between typeInfos and guids.
                var typeInfo = new int[25];
                typeInfo[0] = 5;     // TKIND_COCLASS
                // Each GUID entry is 16 + 4 + 4 = 24 bytes and the library GUID comes first, so
                // the coclass entry is at 24.
                typeInfo[11] = 24;   // its GUID entry
                typeInfo[13] = 16;   // its name entry
                foreach (int v in typeInfo)
                    w.Write(v);
                // Two GUID entries of 24 bytes make the 48 between guids and names.
                foreach (Guid g in new[] { library, coclass })
                {
                    w.Write(g.ToByteArray()); w.Write(-1); w.Write(-1);
                }
                foreach (string name in new[] { "Lib", "Cls" })
                {
                    // "Lib" takes 4 + 4 + 4 + 4 = 16 bytes, so "Cls" starts at 16.
                    w.Write(-1); w.Write(-1); w.Write(name.Length); w.Write(Encoding.ASCII.GetBytes(name + "\0"));
                }
            }
        }

        [Fact]
        public void DLLFinderFindsTheDllBesideATypeLibraryNotRegistered()
        {
            string dir = TempDir();
            Guid library = Guid.NewGuid(), coclass = Guid.NewGuid();
            string tlb = Path.Combine(dir, "Shapes.tlb");
            WriteTypeLibrary(tlb, library, coclass);

            // The library is not registered, so the DLL is found only by sitting beside the .tlb.
            // An empty file is enough.
            Assert.Null(new DLLFinder().GetDLLPath(tlb));
            File.WriteAllText(Path.Combine(dir, "Shapes.dll"), "");
            TLBinfo info = new DLLFinder().GetDLLPath(tlb);
            Assert.Equal(Path.Combine(dir, "Shapes.dll"), info.DLLPath);
            // Both keys come back braced and in upper case.
            Assert.Equal(coclass.ToString("B").ToUpperInvariant(), info.DLLKey);
            Assert.Equal(library.ToString("B").ToUpperInvariant(), info.TLBKey);
        }

        [Fact]
        public void DesignInfoFeederGivesTheSkeletonAndFullTextOfAControl()
        {
            string dir = TempDir();
            string extractor = Path.Combine(dir, "Extractor_Files");
            Directory.CreateDirectory(extractor);
            File.WriteAllBytes(Path.Combine(extractor, "frm1.bmp"), new byte[] { 66, 77, 1, 2 });
            File.WriteAllText(Path.Combine(extractor, "Extractor_Proj_PropertiesValuesReport.xml"), @"<properties_values_report name=""Proj"">
 <designers><designer library=""VB"" type=""Form"" name=""Form1""><controls>
  <control library=""MSComctlLib"" type=""ListView"" name=""lv(2)""><members>
   <member kind=""vb"" type=""String"" name=""Caption""><value>Save.As</value></member>
   <member kind=""vb"" type=""Boolean"" name=""Enabled""><value>True</value></member>
   <member kind=""Enum"" type=""AlignConst"" name=""Align""><value>2</value></member>
   <member kind=""class"" library=""MSComctlLib"" type=""ColumnHeaders"" name=""ColumnHeaders""><members>
    <member kind=""vb"" type=""Integer"" name=""Count""><value>3</value></member></members></member>
   <member kind=""interface"" library=""stdole"" type=""StdPicture"" name=""Picture""><members>
    <member kind=""vb"" type=""String"" name=""__Extractor_Picture" + @"FilePath__""><value>frm1.bmp</value></member></members></member>
  </members></control>
 </controls></designer></designers>
</properties_values_report>");
            string project = Path.Combine(dir, "Proj.vbp");

            // The skeleton lists only the class and interface members (ColumnHeaders, Picture).
            // The designer name "form1" still matches "Form1" in the report.
            Assert.Equal("(segment (&dim-list (&with-events) (&public) (&dim (&type-dot (&id \"MSComctlLib\") (&id \"ColumnHeaders\")) \"ColumnHeaders\"))"
                + " (&dim-list (&with-events) (&public) (&dim (&type-dot (&id \"stdole\") (&id \"StdPicture\")) \"Picture\")))",
                ExtractedDesignInfoFeederApp.GetAmpersandSkeletonControlText(project, "form1", "lv", 2));

            string pvres = Path.Combine(dir, "Proj.pvres");
            // In the full text the dot in "Save.As" is escaped, True becomes #t, nested members go
            // under &begin-property, and the picture path frm1.bmp becomes frm1.Image.
            Assert.Equal("(segment (&vb-prop \"Caption\" \"Save\\.As\") (&vb-prop \"Enabled\" #t) (&vb-prop \"Align\" 2)"
                + " (&begin-property \"ColumnHeaders\" (&type-dot (&id \"MSComctlLib\") (&id \"ColumnHeaders\")) (&vb-prop \"Count\" 3))"
                + " (&vb-prop \"__Extractor_PictureFilePath__\" \"frm1.Image\"))",
                ExtractedDesignInfoFeederApp.GetAmpersandFullControlText(project, "Form1", "lv", 2, pvres, false));
            byte[] written = File.ReadAllBytes(pvres);
            // The .pvres file starts with the name frm1.Image, and the expected length and the '4'
            // at offset 272 pin its layout.
            Assert.Equal(564 + 4, written.Length);
            Assert.Equal("frm1.Image", Encoding.ASCII.GetString(written, 0, 10));
            Assert.Equal((byte)'4', written[256 + 16]);
            Assert.Null(ExtractedDesignInfoFeederApp.GetAmpersandSkeletonControlText(project, "Form1", "lv", 3));
        }
    }
}
