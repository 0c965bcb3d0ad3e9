/*
 * A post-migration step that rewrites every project file under the output's UpgradeSupport folder.
 * It strips NoWarn settings, and for .NET 5 or later targets it puts back a single fixed NoWarn
 * list in the first PropertyGroup. Each file is then rewritten indented and without an XML
 * declaration. Progress lines accumulate in a builder exposed through ExecutionMessage, and
 * per-file failures are appended to ErrorMessage while the loop goes on to the remaining files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class HelpersProjectsModification : PostMigrationAction
    {
        /// <summary>
        /// Backing field for DefaultInstance; created on first access.
        /// </summary>
        private static HelpersProjectsModification _defInstance;

        public string Title { get; set; }
        public bool Enabled { get; set; }
        public string ExecutionMessage { get; set; }
        public string ErrorMessage { get; set; }

        /// <summary>
        /// Starts with a newline and is never cleared, so each Execute on the same instance appends
        /// to the lines earlier runs wrote.
        /// </summary>
        private readonly System.Text.StringBuilder MessageBuilder = new System.Text.StringBuilder(Environment.NewLine);

        public HelpersProjectsModification(string title, bool enabled = false)
        {
            Title = title;
            Enabled = enabled;
        }
        /// <summary>
        /// Returns one shared instance, disabled by default, creating it on first access.
        /// </summary>
        public static HelpersProjectsModification DefaultInstance
        {
            get
            {
                if (_defInstance == null)
                {
                    _defInstance = new HelpersProjectsModification("New .NET Helpers Projects Modification", enabled: false);
                }
                return _defInstance;
            }
        }
        /// <summary>
        /// Prefixes four tabs and a space, and ends each message with a newline.
        /// </summary>
        private void AppendMessage(string newMessage)
        {
            MessageBuilder.Append("\t\t\t\t ");
            MessageBuilder.Append(newMessage);
            MessageBuilder.Append(Environment.NewLine);
        }
        /// <summary>
        /// Processes every file with an extension ending in proj below UpgradeSupport, at any
        /// depth. The &amp;= keeps success false after the first failure, but the remaining files
        /// are still processed. A missing folder leaves success true.
        /// </summary>
        public bool Execute(VBUpgradeSolution upgradeSolution)
        {
            bool success = true;
            DirectoryInfo di = new DirectoryInfo(
                Path.Combine(upgradeSolution.OutputPath, "UpgradeSupport")); //Works for each platform
            if (di.Exists)
            {
                AppendMessage("Reading project files to be modified");
                foreach (FileInfo projectFile in di.EnumerateFiles("*.*proj", SearchOption.AllDirectories))
                {
                    success &= AddNoWarningTagToProject(projectFile.FullName, upgradeSolution.NETFrameworkVersion);
                    AppendMessage(string.Format("{0} file modified", projectFile));
                }

            }
            AppendMessage(success ? "All projects were successfully modified" : "One or more files could not be modified");

            ExecutionMessage = MessageBuilder.ToString();
            return success;
        }

        private bool AddNoWarningTagToProject(string fullName, DotNETFrameworkVersion targetFramework)
        {
            var success = true;
            try
            {
                var projectFile = fullName;
                XDocument prjDoc = XDocument.Load(projectFile);
                // Every NoWarn element, and any PropertyGroup holding nothing else, is removed for all
                // frameworks, so each project ends with a single NoWarn set, or none for older targets.
                RemoveUnnecesaryPropertyGroups(prjDoc);
                if (targetFramework >= DotNETFrameworkVersion.Net_5)
                {
                    //Add No Warning Tag 
                    AddNoWarnTagToProjectFile(prjDoc);                      
                }
                SaveNewProjectFile(projectFile, prjDoc);
            }
            catch (Exception ex)
            {
                // Any load, parse or write failure is appended to ErrorMessage with the file name
                // and the reason, and the method returns false instead of throwing.
                ErrorMessage += string.Format("{0}, Error processing file: {1}, Reason: {2}", Environment.NewLine, fullName, ex.Message);
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Works only on the first PropertyGroup in document order. The unqualified names match
        /// only elements with no XML namespace, as in SDK-style projects. An existing NoWarn with a
        /// different value is overwritten.
        /// </summary>
        private static void AddNoWarnTagToProjectFile(XDocument doc)
        {
                var firstPropertyGroup = doc.Descendants("PropertyGroup").FirstOrDefault();

                if (firstPropertyGroup != null)
                {
                    var noWarn = "NoWarn";
                    var noWarnNode = firstPropertyGroup.Element(noWarn);
                    var noWarnValue = "1701;1702;WFO1000";
                    if (noWarnNode == null)
                    {
                        var newNoWarn = new XElement(noWarn, noWarnValue);
                        firstPropertyGroup.Add(newNoWarn);
                    }
                    else if (noWarnNode.Value != noWarnValue)
                    {
                        noWarnNode.Value = noWarnValue;
                    }
                }
        }

        /// <summary>
        /// The whole document is serialized to a string before the file is touched, so a
        /// serialization error leaves the original file in place.
        /// </summary>
        private static void SaveNewProjectFile(string projectFile, XDocument doc)
        {
            using (var stringWriter = new StringWriter())
            {
                var settings = new XmlWriterSettings
                {
                    OmitXmlDeclaration = true,
                    Indent = true
                };

                using (var xmlTextWriter = XmlWriter.Create(stringWriter, settings))
                {
                    doc.Save(xmlTextWriter);
                }

                File.Delete(projectFile);
                File.WriteAllText(projectFile, stringWriter.ToString());
            }
        }

        /// <summary>
        /// Groups are collected into a list first so that removing elements does not disturb the
        /// query. A group whose children are all NoWarn is dropped whole. In other groups only
        /// NoWarn goes; for example, a group holding OutputType and NoWarn keeps OutputType.
        /// </summary>
        private static void RemoveUnnecesaryPropertyGroups(XDocument doc)
        {
            var groups = doc.Descendants("PropertyGroup")
                                .Where(pg => pg.Element("NoWarn") != null)
                                .ToList();
            groups.Where(pg => pg.Elements().All(e => e.Name == "NoWarn")).Remove();
            groups.Elements("NoWarn").Remove();
        }
    }
}
