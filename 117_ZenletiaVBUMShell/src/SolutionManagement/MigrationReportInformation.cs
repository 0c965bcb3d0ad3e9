/*
 * Locates the upgraded solution and the HTML upgrade report under the configured output folder,
 * and exposes fields of that report as strings. GenerateReport chooses multi-project mode when
 * there is more than one project, and builds the summary report first so that
 * UpgradeReportSummary.htm exists before the constructor looks for it. Single-project mode uses
 * the first *_UpgradeReport.htm it finds; if there is none, it sets AspFound and leaves the
 * document empty. Property getters read an element by id from the parsed HTML and cut its text
 * between markers.
 */
using System;
using System.Linq;
using System.IO;
using HtmlAgilityPack;

namespace Zenletia.VBUMShell.SolutionManagement
{
    /// <summary>
    /// Stores the information from the html upgrade report and creates a
    /// "MigrationSummaryInformation" object if necesary
    /// </summary>
    /// <remarks>
    /// Processes the html upgrade report with the corresponding "Migration" methods.
    /// </remarks>
    public class MigrationReportInformation 
    {

        private string _outputPath;
        private string _solutionFile;
        private string _upgradeReport;
        private bool _isMultipleProject;
        private bool _aspFound;
        /// <summary>
        /// Parsed report. It stays empty when no report file was found, so id lookups against it
        /// find nothing.
        /// </summary>
        HtmlAgilityPack.HtmlDocument document;        
        
        /// <summary>
        /// With more than one project, the summary report is written first, and the constructor
        /// then loads that file; the summary's AspProjectFound becomes AspFound. A single project
        /// skips the summary step.
        /// </summary>
        public static MigrationReportInformation GenerateReport(System.Collections.ObjectModel.ObservableCollection<ViewModel.ProjectViewModel> projects, string solutionName) {
            if (projects.Count > 1)                             //If solution has more than one project
            {
                MigrationSummaryInformation summaryInformation = new MigrationSummaryInformation();
                summaryInformation.Projects = projects;
                summaryInformation.GenerateSummaryReport();
                return new MigrationReportInformation(solutionName, true, summaryInformation.AspProjectFound);
            }
            else
            {
                return new MigrationReportInformation(solutionName, false, false);
            }
        }

        public MigrationReportInformation(string solutionName, bool pIsMultipleProject = false,  bool aspFound = false)
        {
            _isMultipleProject = pIsMultipleProject;
            _aspFound = aspFound;

            // OutputPath is combined with the solution file's folder; if OutputPath is rooted,
            // Path.Combine returns it unchanged.
            string solutionPath = new FileInfo(ViewModel.ViewModelLocator.MainStatic.SolutionVM.Solution.SolutionPath).Directory.FullName;
            _outputPath = Path.Combine(solutionPath, ViewModel.ViewModelLocator.MainStatic.SolutionVM.Solution.OutputPath);

            DirectoryInfo outputSolution = new DirectoryInfo(System.IO.Path.Combine(_outputPath, "Upgraded"));
            // Searches all subfolders for this solution's .sln. The first match wins, and no match
            // leaves SolutionFile empty.
            FileInfo[] solutionFiles = outputSolution.GetFiles(solutionName + ".sln", SearchOption.AllDirectories);
            if (solutionFiles.Length > 0)
            {
                _solutionFile = solutionFiles[0].FullName;
            }
            else
            {
                _solutionFile = String.Empty;
            }

            //Gets the upgrade report file
            if(_isMultipleProject){
                // Looks only in the Upgraded folder itself; if the summary file is absent,
                // indexing the empty array throws.
                _upgradeReport = outputSolution.GetFiles("UpgradeReportSummary.htm")[0].FullName;
            }
            else
            {
                // Uses the first matching project report anywhere below Upgraded. With none, the
                // project is marked as ASP and no HTML is loaded.
                FileInfo[] files = outputSolution.GetFiles("*_UpgradeReport.htm", SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    _upgradeReport = files[0].FullName;
                }
                else
                {
                    _aspFound = true;
                    _upgradeReport = null;
                }
            }

            document = new HtmlAgilityPack.HtmlDocument();
            if (_upgradeReport != null)
            {
                string html = File.ReadAllText(_upgradeReport);
                document.LoadHtml(html);
            }            
        }

        public string OutputPath
        {
            get { return _outputPath; }
            set { _outputPath = value; }
        }

        public string SolutionFile
        {
            get { return _solutionFile; }
            set { _solutionFile = value; }
        }

        public string UpgradeReport {
            get { return _upgradeReport; }
            set { _upgradeReport = value; }
        }

        public bool IsMultipleProject
        {
            get { return _isMultipleProject; }
            set { _isMultipleProject = value; }
        }

        /// <summary>
        /// Gather the specific information to be shown in the upgrade report window given a tag (tagToGet),
        /// an initial tag (initialTag) and a final tag (finalTag)
        /// </summary>
        /// <param name="tagToGet">Tag from where to start retrieving information</param>
        /// <param name="initialTag">Tag from where to begin extracting information</param>
        /// <param name="finalTag">Tag from where to stop extracting information</param>
        /// <returns>The information from tagToGet between initialTag-finalTag</returns>
        private string gatherInfoBetweenTags (string tagToGet, string initialTag, string finalTag){
            string tagInformation;

            try
            {
                // Takes the element's inner HTML, keeps what follows the first initialTag, and
                // stops at the next finalTag. For example, "<b>Files:</b> 12<br>" with </b> and
                // <br> gives " 12", leading space kept.
                tagInformation = document.GetElementbyId(tagToGet).InnerHtml;
                tagInformation = tagInformation.Split(new string[] { initialTag }, StringSplitOptions.None)[1];
                tagInformation = tagInformation.Split(new string[] { finalTag }, StringSplitOptions.None)[0];
            }
            catch
            {
                // A missing element, a missing initialTag or an unloaded report all end up here
                // and yield an empty string.
                tagInformation = "";
            }
            
            return tagInformation;
        }

        public string FilesCount
        {
            get {
                string totalFilesCount;

                // The two modes parse differently: the summary value sits between </b> and <br>,
                // while the project value is the first space-separated word.
                if (_isMultipleProject){
                    totalFilesCount = gatherInfoBetweenTags("fileCount", "</b>", "<br>");
                }
                else{
                    // This path is outside the helper's catch, so a missing fileCount element
                    // throws to the caller.
                    totalFilesCount = document.GetElementbyId("fileCount").InnerHtml;
                    totalFilesCount = totalFilesCount.Split(' ')[0];
                }

                return totalFilesCount;
            }
            
        }

        public string FilesMigratedCount
        {
            get {
                string filesMigratedCount;

                if (_isMultipleProject)
                {
                    filesMigratedCount = gatherInfoBetweenTags("filesMigrated", "</b>", "<br>");
                }
                else
                {
                    filesMigratedCount = document.GetElementbyId("filesMigrated").InnerHtml;
                    // Keeps the text before the first <br>, then takes its second space-separated
                    // word; for example, "Upgraded: 10<br>..." gives "10".
                    filesMigratedCount = filesMigratedCount.Split(new string[] { "<br>" }, StringSplitOptions.None)[0];
                    filesMigratedCount = filesMigratedCount.Split(' ')[1];
                }

                return filesMigratedCount;
            }
            
        }

        public string StartTime
        {
            // Used in both modes with the same markers.
            get { return gatherInfoBetweenTags("startTime", "</b>", "<br>"); }
            
        }

        public string OutputName
        {
            get { return gatherInfoBetweenTags("outputName", "</b>", "</td>"); }            
        }

        public string ProjectCount
        {
            get { return gatherInfoBetweenTags("projectCount", "</b>", "</td>"); }            
        }


        public string ProjectName
        {
            get { return gatherInfoBetweenTags("projectName", "</b>", "</td>"); }            
        }

        public string SolutionName
        {
            get { return gatherInfoBetweenTags("solutionName", "</b>", "</td>"); }            
        }

        public string LogFileName
        {
            get { return gatherInfoBetweenTags("logFile", "</b>", "</td>"); }            
        }

        public bool AspFound
        {
            get { return _aspFound; }
        }
    }
}
