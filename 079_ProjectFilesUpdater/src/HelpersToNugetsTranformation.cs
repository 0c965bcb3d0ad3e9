/*
 * Replaces project references to helper assemblies whose Include contains "UpgradeHelpers." with
 * NuGet package references. Transform walks the project's assembly references. For each matching
 * reference it removes the XML element and records a name taken from the hint path; all other
 * references are kept. It then rebuilds the package list as the old packages followed by one new
 * package per recorded helper, each carrying the version passed to the constructor. The
 * useNewNETNugets flag, fixed at construction, decides which package id getNugetName produces.
 */
using Project2015To2017.Definition;
using Project2015To2017.Transforms;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;

namespace ProjectFiles_Updater
{
    public class HelpersToNugetsTranformation : ILegacyOnlyProjectTransformation
    {
        public TargetTransformationExecutionMoment ExecutionMoment = TargetTransformationExecutionMoment.Normal;
        public bool useNewNETNugets;
        string helpersNugetVersion;

        public HelpersToNugetsTranformation(bool usingNewNETNugets, string nugetVersion)
        {
            useNewNETNugets = usingNewNETNugets;
            helpersNugetVersion = nugetVersion;
        }

        string getNugetName(string helperAssemblyName)
        {
            string nugetName = helperAssemblyName;
            if (useNewNETNugets)
            {
                // With the new package names, "UpgradeHelpers.Gui" becomes
                // "Miberia.VBUC.Helpers.Gui"; otherwise the assembly name is used unchanged as
                // the package id.
                nugetName = helperAssemblyName.Replace("UpgradeHelpers", "Miberia.VBUC.Helpers");
            }
            return nugetName;
        }

        /// <summary>
        /// Old package references come first in their original order, and helpers follow in the
        /// order they were met, so a helper recorded twice yields two entries.
        /// </summary>
        private List<PackageReference> createNewPackageReferenceList(IReadOnlyList<PackageReference> oldPackageRefs, List<string> usedHelpers)
        {
            List<PackageReference> newPackageReferences = new List<PackageReference>();

            foreach (var oldPackageRef in oldPackageRefs)
            {
                newPackageReferences.Add(oldPackageRef);
            }

            foreach (var usedHelper in usedHelpers)
            {
                newPackageReferences.Add(new PackageReference() { Id = getNugetName(usedHelper), Version = helpersNugetVersion });
            }

            return newPackageReferences;
        }

        public void Transform(Project project)
        {
            // delete UpgradeHelpers references and replace them with package references
            List<string> usedHelpers = new List<string>();
            List<AssemblyReference> assemblyReferences = new List<AssemblyReference>();
            foreach (var reference in project.AssemblyReferences)
            {
                if (reference.Include.Contains("UpgradeHelpers."))
                {
                    // Keeps the hint path text after the last "UpgradeSupport\" and drops ".dll",
                    // so "..\UpgradeSupport\UpgradeHelpers.Gui.dll" gives "UpgradeHelpers.Gui";
                    // the hint path must be non-null because Regex.Replace rejects null input.
                    var helperName = Regex.Replace(reference.HintPath, ".*UpgradeSupport\\\\", "").Replace(".dll", "");
                    usedHelpers.Add(helperName);
                    if (reference.DefinitionElement != null)
                        reference.DefinitionElement.Remove();
                } else
                {
                    assemblyReferences.Add(reference);
                }
            }
            // Only non-helper references survive in the new list, and the helper elements were
            // already detached from the XML above.
            project.AssemblyReferences = assemblyReferences;

            project.PackageReferences = createNewPackageReferenceList(project.PackageReferences, usedHelpers);
        }
    }
}
