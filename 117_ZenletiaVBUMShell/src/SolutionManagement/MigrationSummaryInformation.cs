/*
 * Builds the multi-project summary report. It fills a bundled HTML template with totals read from
 * each project's own report, writes it as UpgradeReportSummary.htm in the Upgraded folder, and
 * writes the stylesheet the report links to. GenerateSummaryReport takes the start time from the
 * first project's report. GatherInformationProjects then walks Projects, reusing one HtmlDocument
 * to parse each report and adding its counts to running totals and a link list. Projects must be
 * assigned before the summary is generated.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using Zenletia.VBUMKernel.SolutionManagement;
using System.Xml.Serialization;
using System.Xml.Schema;
using HtmlAgilityPack;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Stores the summarized information of the migration summary if necesary
    /// </summary>
    /// <remarks>
    /// Contains methods to generate a css file and a summary report, as well as gather 
    /// extra information to use in MigrationReportInformation.
    /// </remarks>
    public class MigrationSummaryInformation
    {
        /// <summary>
        /// Must be set before GenerateSummaryReport. Its first entry's report supplies the start
        /// time, and each entry's OutputPath is resolved against outputPath.
        /// </summary>
        public ObservableCollection<ViewModel.ProjectViewModel> Projects;

        /// <summary>
        /// Reused for each project's report in turn; the Get*Project helpers read whichever report
        /// was loaded last.
        /// </summary>
        private HtmlAgilityPack.HtmlDocument doc;
        private string outputPath;
        private string outputSolutionPath;       //Path "Output/Versions/Upgraded" where the solution is.
        /// <summary>
        /// Collects one list item per project report, linked by the report's full path.
        /// </summary>
        private string lineListProjects;
        private int fileCount;
        private int filesMigrated;
        private int filesNotMigrated;
        private bool aspProjectFound;

        public MigrationSummaryInformation()
        {
            outputPath = Path.Combine(new FileInfo(ViewModel.ViewModelLocator.MainStatic.SolutionVM.Solution.SolutionPath).Directory.FullName, ViewModel.ViewModelLocator.MainStatic.SolutionVM.Solution.OutputPath);
            doc = new HtmlAgilityPack.HtmlDocument();
            outputSolutionPath = Path.Combine(outputPath, "Upgraded");
            lineListProjects = "";
            fileCount = 0;
            filesMigrated = 0;
            filesNotMigrated = 0;
            aspProjectFound = false;
        }

        /* Copy the css file into the project results folder */
        public void GenerateCSSFile()
        {
            DirectoryInfo reportFilesFolder = Directory.CreateDirectory(Path.Combine(outputSolutionPath, "_UpgradeReport_Files"));
            using (StreamWriter writer = File.CreateText(Path.Combine(reportFilesFolder.FullName, "UpgradeReport.css")))
            {
                writer.Write(VBUMShell.Properties.Resources.cssFileContent);
            }
        }

        /// <summary>
        /// Requires a *_UpgradeReport.htm directly in the first project's output folder; without
        /// one, indexing the empty array throws.
        /// </summary>
        private string GetStartTimeProjects()
        {         
            HtmlAgilityPack.HtmlDocument docAux = new HtmlAgilityPack.HtmlDocument();
            DirectoryInfo projectFolder = new DirectoryInfo(Path.Combine(this.outputPath, Projects[0].OutputPath));

            string docAuxContext = System.IO.File.ReadAllText(projectFolder.GetFiles("*_UpgradeReport.htm")[0].FullName);
            docAux.LoadHtml(docAuxContext);

            return docAux.GetElementbyId("startTime").InnerHtml;
        }

        private int GetFilesCountProject()
        {
            return Convert.ToInt32(doc.GetElementbyId("fileCount").InnerHtml.Split(' ')[0]);
        }

        private int GetFilesMigratedProject()
        {
            return Convert.ToInt32(doc.GetElementbyId("filesMigrated").InnerHtml.Split(new string[] { "<br>" }, StringSplitOptions.None)[0].Split(' ')[1]);
        }

        private int GetFilesNotMigratedProject()
        {
            // Takes the text after "Not upgraded:" up to the next carriage return. For example, "
            // 2" parses to 2, since Convert.ToInt32 accepts surrounding white space.
            return Convert.ToInt32(doc.GetElementbyId("filesMigrated").InnerHtml.Split(new string[] { "Not upgraded:" }, StringSplitOptions.None)[1].Split('\r')[0]);
        }

        /// <summary>
        /// Adds to the totals without resetting them, so a second call counts every report again. A
        /// project without a report only sets aspProjectFound, yet it still counts in
        /// TOTAL_PROJECTS.
        /// </summary>
        private void GatherInformationProjects()
        {
            foreach (var project in Projects)
            {
                DirectoryInfo projectFolder = new DirectoryInfo(Path.Combine(outputPath, project.OutputPath));
                FileInfo[] reportFile = projectFolder.GetFiles("*_UpgradeReport.htm");
                if (reportFile.Length > 0)
                {
                    string historyFile = reportFile[0].FullName;

                    lineListProjects += "<li> <a href=\"" + historyFile + "\">" + projectFolder.GetFiles("*_UpgradeReport.htm")[0].Name + "</a> </li>\n";

                    string html = File.ReadAllText(historyFile);
                    doc.LoadHtml(html);

                    fileCount += GetFilesCountProject();
                    filesMigrated += GetFilesMigratedProject();
                    filesNotMigrated += GetFilesNotMigratedProject();
                }
                else
                {
                    aspProjectFound = true;
                }

            }
        }

        /// <summary>
        /// Returns the file name, with extension, of the first .sln found below Upgraded; with
        /// none, it throws.
        /// </summary>
        public string GenerateSolutionName()
        {
            DirectoryInfo solutionFolder = new DirectoryInfo(outputSolutionPath);
            return solutionFolder.GetFiles("*.sln", SearchOption.AllDirectories)[0].Name;
        }

        /* Creates the summary report in the upgraded folder */
        public void GenerateSummaryReport()
        {                      
                //Copying html template and replacing "tags"
                string reportHTML = VBUMShell.Properties.Resources.SummaryReportContent;
                // The link is relative to the summary file and matches the folder GenerateCSSFile
                // writes into.
                reportHTML = reportHTML.Replace("%CSS_FILE_PATH%", @"_UpgradeReport_Files\UpgradeReport.css");
                reportHTML = reportHTML.Replace("%UPGRADE_START_TIME%", GetStartTimeProjects());

                GatherInformationProjects();

                reportHTML = reportHTML.Replace("%LIST_PROJECTS%", lineListProjects);
                // Each token has percent signs on both sides, so %TOTAL_FILES% does not match
                // inside %TOTAL_FILES_MIGRATED%.
                reportHTML = reportHTML.Replace("%TOTAL_PROJECTS%", Projects.Count.ToString());
                reportHTML = reportHTML.Replace("%TOTAL_FILES%", fileCount.ToString());
                reportHTML = reportHTML.Replace("%TOTAL_FILES_MIGRATED%", filesMigrated.ToString());
                reportHTML = reportHTML.Replace("%TOTAL_FILES_NOT_MIGRATED%", filesNotMigrated.ToString());
                reportHTML = reportHTML.Replace("%OUTPUT_PATH%", outputSolutionPath);
                reportHTML = reportHTML.Replace("%OUTPUT_SOLUTION_NAME%", GenerateSolutionName());


                //Saving the summary document
                string summaryFile = "UpgradeReportSummary.htm";
                // The stylesheet is written while the summary writer is open; the summary text is
                // written out when that writer is disposed.
                using (StreamWriter writer = File.CreateText(Path.Combine(outputSolutionPath, summaryFile)))
                {
                    GenerateCSSFile();
                    writer.WriteLine(reportHTML);
                }
        }

        public bool AspProjectFound
        {
            get { return aspProjectFound; }
        }

    }
}
