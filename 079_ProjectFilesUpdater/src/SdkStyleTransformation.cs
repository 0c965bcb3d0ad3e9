/*
 * Rewrites a legacy project as an SDK-style Windows desktop project and, when asked, swaps
 * selected assembly references for NuGet packages. The constructor loads an optional mapping file,
 * NugetUsedVersion.json, from the application's base directory. Transform sets the SDK and adds
 * Windows Forms and assembly-info properties to the first property group. It then adds warning
 * suppression for some targets and appends an item group that excludes upgrade artifacts and
 * folders. Finally, if transformReferences is set, it filters imports and references. Across
 * projects it keeps only its constructor arguments and the loaded mapping.
 */
using Project2015To2017.Definition;
using Project2015To2017.Transforms;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Xml.Linq;

namespace ProjectFiles_Updater
{
    class SdkStyleTransformation : ILegacyOnlyProjectTransformation
    {
        public TargetTransformationExecutionMoment ExecutionMoment;

        bool transformReferences;
        string supportProjectName;
        string targetFramework;
        /// <summary>
        /// Outer keys are '|'-separated assembly names and inner keys are '|'-separated target
        /// frameworks, each inner value being the package to use; the field is null when the
        /// mapping file is absent, which leaves every reference unmapped.
        /// </summary>
        IDictionary<string, Dictionary<string, PackageReference>> assemblyToNugetMappings;

        // VB6 general stuff
        IReadOnlyList<string> assembliesToRemove = new List<string>()
        {
            "System.Windows.Forms",
            "Microsoft.CSharp",
            "System.XML",
            "MSDATASRC",
             //some vb6 projects trigger the error "The COM class factory for CLSID 00000300 - 0000 - 0000 - C000 - 000000000046 with COM server extension "none" and additional context "000000" is unavailable because its implementation assembly "Microsoft.VisualBasic.Compatibility, Version=17.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", version 17.0.0.0, type "Microsoft.VisualBasic.Compatibility.VB6.Support" or version 17.0.0.0 is not installed."
            "Microsoft.VisualBasic.Compatibility",
            "Microsoft.VisualBasic.Compatibility.Data",
        };

        // VB6 general stuff
        IReadOnlyList<string> importsToRemove = new List<string>()
        {
            "$(MSBuildToolsPath)\\Microsoft.VisualBasic.targets",
            "$(MSBuildBinPath)\\Microsoft.VisualBasic.targets"
        };

        const string NET_6_PLATFORM = "net6.0-windows";
        const string NET_8_PLATFORM = "net8.0-windows";
        const string NET_9_PLATFORM = "net9.0-windows";
        const string ALL_PLATFORM = "net6.0-windows|net8.0-windows|net9.0-windows";

        public SdkStyleTransformation(bool transformReferences, string supportProjectName, string targetFramework)
        {
            this.transformReferences = transformReferences;
            this.supportProjectName = supportProjectName;
            this.targetFramework = targetFramework;


            // The file is looked up next to the executable, not next to the solution, so the same
            // mapping applies to every solution the tool processes.
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NugetUsedVersion.json");
            if (File.Exists(filePath))

            {
                string jsonString = File.ReadAllText(filePath);
                // A file such as {"A|B": {"net6.0-windows|net8.0-windows": {...}}} maps references
                // A and B to one package for both of those targets.
                assemblyToNugetMappings = JsonSerializer.Deserialize<Dictionary<string, Dictionary<string, PackageReference>>>(jsonString);
            }
            else
            {
                assemblyToNugetMappings = null;
            }
        }

        /// <summary>
        /// Suppresses warnings 1701, 1702 and WFO1000 by adding a NoWarn property to the first
        /// property group.
        /// </summary>
        private void AddNoWarningsGroup(Project project)
        {
            var propertyGroup2 = new XElement(project.XmlNamespace + "PropertyGroup");
            project.PropertyGroups.Append(propertyGroup2);
            project.PropertyGroups[0].Add(new XElement("NoWarn")
            {
                Value = "1701;1702;WFO1000"
            });
        }

       /// <summary>
       /// Builds one item group that keeps upgrade leftovers out of the SDK's default item globs.
       /// These are report, status and migration-status files, the project's own
       /// "&lt;ProjectName&gt;.log", and everything under the report folder, the support project
       /// folder and "packages".
       /// </summary>
       private void AddRemoveItemGroup(Project project)
        {
            var itemGroupToRemove = new XElement(project.XmlNamespace + "ItemGroup");
            var noneUpgradeReportToRemove = new XElement(project.XmlNamespace + "None");
            noneUpgradeReportToRemove.Add(new XAttribute("Remove", "*_UpgradeReport.htm"));
            itemGroupToRemove.Add(noneUpgradeReportToRemove);

            var noneUpgradeStatusToRemove = new XElement(project.XmlNamespace + "None");
            noneUpgradeStatusToRemove.Add(new XAttribute("Remove", "*_status.xml"));
            itemGroupToRemove.Add(noneUpgradeStatusToRemove);

            var noneMigrationStatusToRemove = new XElement(project.XmlNamespace + "None");
            noneMigrationStatusToRemove.Add(new XAttribute("Remove", "*.migrationstatus"));
            itemGroupToRemove.Add(noneMigrationStatusToRemove);

            var noneLogFileToRemove = new XElement(project.XmlNamespace + "None");
            noneLogFileToRemove.Add(new XAttribute("Remove", project.ProjectName + ".log"));
            itemGroupToRemove.Add(noneLogFileToRemove);

            AddElementsToIgnoreFolder("_UpgradeReport_Files",  project.XmlNamespace, itemGroupToRemove);

            AddElementsToIgnoreFolder(supportProjectName, project.XmlNamespace, itemGroupToRemove);

            AddElementsToIgnoreFolder("packages", project.XmlNamespace, itemGroupToRemove);


            project.ItemGroups.Add(itemGroupToRemove);

        }

       /// <summary>
       /// Adds None, Compile and EmbeddedResource removals for "&lt;folder&gt;\**"; with
       /// "mySolutionSupport" each one removes "mySolutionSupport\**", covering every file below
       /// that folder.
       /// </summary>
       private void AddElementsToIgnoreFolder(string folderNameToIgnore, XNamespace xmlProjectNamespace, XElement itemGroup)
        {
            var noneElementToRemove = new XElement(xmlProjectNamespace + "None");
            noneElementToRemove.Add(new XAttribute("Remove", folderNameToIgnore + "\\**"));
            itemGroup.Add(noneElementToRemove);

            var compileElementToRemove = new XElement(xmlProjectNamespace + "Compile");
            compileElementToRemove.Add(new XAttribute("Remove", folderNameToIgnore + "\\**"));
            itemGroup.Add(compileElementToRemove);

            var embeddedResElementToRemove = new XElement(xmlProjectNamespace + "EmbeddedResource");
            embeddedResElementToRemove.Add(new XAttribute("Remove", folderNameToIgnore + "\\**"));
            itemGroup.Add(embeddedResElementToRemove);
        }

       public void Transform(Project project)
        {
            project.ProjectSdk = "Microsoft.NET.Sdk.WindowsDesktop";

            // Properties are written into the first property group, and indexing [0] requires the
            // project to have at least one.
            if (project.PropertyGroups[0] != null)
            {
                project.PropertyGroups[0].Add(new XElement("UseWindowsForms")
                {
                    Value = "True"
                });
                project.PropertyGroups[0].Add(new XElement("GenerateAssemblyInfo")
                {
                    Value = "False"
                });
                project.PropertyGroups[0].Add(new XElement("GenerateTargetFrameworkAttribute")
                {
                    Value = "False"
                });
                if (project.TargetFrameworks.Contains(NET_6_PLATFORM) || project.TargetFrameworks.Contains(NET_8_PLATFORM) || project.TargetFrameworks.Contains(NET_9_PLATFORM) ) 
                {
                    project.PropertyGroups[0].Add(new XElement("ImplicitUsings")
                    {
                        Value = "enable"
                    });
                }
            }

            // NoWarn is added for any target other than net6.0-windows and net8.0-windows,
            // including net9.0-windows.
            if (!project.TargetFrameworks.Contains(NET_6_PLATFORM) && !project.TargetFrameworks.Contains(NET_8_PLATFORM))
            {
                AddNoWarningsGroup(project);
            }

            AddRemoveItemGroup(project);

            if (transformReferences)
            {
                //remove vb specifica pacakges and hint paths and import targets
                List<AssemblyReference> references = new List<AssemblyReference>();
                // The cast requires PackageReferences to hold a List<PackageReference>; new
                // packages are added to that same list, which is then assigned back.
                List<PackageReference> packageReferences = (List<PackageReference>)project.PackageReferences;
                var importElemnts = project.Imports;
                List<XElement> newImports = new List<XElement>();
                foreach (var importStatement in importElemnts)
                {
                    // Imports are matched against importsToRemove by the exact value of their
                    // first attribute, and kept imports preserve their order.
                    if (!importsToRemove.Contains(importStatement.FirstAttribute.Value))
                    {
                        newImports.Add(importStatement);
                    }
                }
                ReadOnlyCollection<XElement> imports = newImports.AsReadOnly();
                foreach (var reference in project.AssemblyReferences)
                {
                    // Include is matched exactly and case-sensitively, so a reference is removed
                    // only when its name is written exactly as in assembliesToRemove.
                    if (assembliesToRemove.Contains(reference.Include))
                    {
                        if (reference.DefinitionElement != null)
                            reference.DefinitionElement.Remove();
                    }
                    else
                    {
                        // SingleOrDefault finds the outer key whose '|'-separated names contain
                        // this Include, and it throws if two keys list the same name; with no
                        // mapping loaded, the ?. gives null and the reference is kept.
                        var newtReferenceNugetName = assemblyToNugetMappings?.Keys.SingleOrDefault(assemblyNuget => assemblyNuget.Split('|').Contains(reference.Include));
                        if (!String.IsNullOrEmpty(newtReferenceNugetName))
                        {
                            // If no framework key includes the target, the version key is null and
                            // the reference is kept as it is.
                            var newNugetVersion = assemblyToNugetMappings[newtReferenceNugetName].Keys.SingleOrDefault(assemblyNuget => assemblyNuget.Split('|').Contains(targetFramework));
                            if (newNugetVersion == null)
                            {
                                references.Add(reference);
                                continue;
                            }
                            PackageReference newPackageReference = assemblyToNugetMappings[newtReferenceNugetName][newNugetVersion];
                            // A mapped reference is replaced: its package joins the list and its
                            // element is removed from the XML, so it is absent from the rebuilt
                            // reference list.
                            packageReferences.Add(newPackageReference);
                            if (reference.DefinitionElement != null)
                                reference.DefinitionElement.Remove();
                        } else
                        {
                            references.Add(reference);
                        }
                    }
                }

                // Only references that were neither removed nor mapped are written back, together
                // with the filtered imports.
                project.AssemblyReferences = references;
                project.PackageReferences = packageReferences;
                project.Imports = imports;
            }
        }
    }
}
