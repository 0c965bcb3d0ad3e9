/*
 * Builds the assessment reports for a solution of VB6 and ASP projects. The reports cover lines of
 * code per file and per project, shared and possibly duplicated files, design controls, API
 * declarations, references, dependency trees and solution summaries, plus CSV edge lists for a
 * dependency graph. The constructor first tags each resolved and external reference with managed
 * type-library info and an InternalProbably guess, which the summary and reference reports later
 * turn into comments. Each report method reads the VBSolution, writes its file under the
 * assessment folder, and mostly copies the same figures into VBUCConnectorManager inventories;
 * connector failures are logged and never stop the report. Most written files are recorded in a
 * shared XmlToHtmlTransform that ReportCreated lists and DoTransformToHtml processes, so reports
 * should be generated before those two calls.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

using Zenletia.VBUMReportGenerator;
using Zenletia.VBUMKernel.SolutionManagement.VBUCConnector;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// One instance is tied to one VBSolution and one output folder. Its state is the registry of
    /// report files written so far and the root project that the dependency report is currently
    /// printing; every Generate method reads the solution and adds to that registry, and none of
    /// them resets it.
    /// </summary>
    public class ReportGenerator
    {
        /// <summary>
        /// Used twice: as the base file name of the XML summary in the assessment folder, and with
        /// ".html" appended as the HTML summary page inside the HTMLReports subfolder.
        /// </summary>
        public static String SUMMARY_NAME = "Summary";
        /// <summary>
        /// Base file name of the separate external-references spreadsheet that
        /// GenerateSummaryReport writes next to the HTML summary; SUMMARY_REF_XML_TITTLE below is
        /// that spreadsheet's title.
        /// </summary>
        public static String SUMMARY_REF_XML = "External_References";

        public static String ASSESSMENT_LOC_NAME = "Assessment_LOC_Report";

        public static String SUMMARY_REF_XML_TITTLE = "External References";
        public static String ASSESSMENT_DEPENDENCY_TITTLE = "Assessment - Dependency Report";
        /// <summary>
        /// Title of the per-project LOC spreadsheet that GenerateLinesOfCodeReport writes into the
        /// source folder rather than the assessment folder.
        /// </summary>
        public static String LOC_DETAILED_TITTLE = "Detailed LOC Report";
        public static String ASSESSMENT_LOC_TITLE = "Assessment LOC Report";

        /// <summary>
        /// The one-argument constructor and CopyStyleFilesToFolder both append
        /// AssessmentDirectoryName to solution.OutputPath. HtmlDirectoryName is the subfolder that
        /// holds the HTML pages and their style files.
        /// </summary>
        public static String AssessmentDirectoryName = "Assessment";
        public static String HtmlDirectoryName = "HTMLReports";

        /// <summary>
        /// Formatter for FormatNum. With zero decimal digits and a comma group separator, 1234567
        /// becomes "1,234,567" and 12 stays "12".
        /// </summary>
        private static NumberFormatInfo NUM_FORMAT = new NumberFormatInfo() { NumberDecimalDigits = 0, NumberGroupSeparator = "," };
        /// <summary>
        /// Base name of References.xml in the assessment folder. The HTML reference page links to
        /// it as ..\References.xml because that page sits one folder deeper, in HTMLReports.
        /// </summary>
        public const string ReferencesName = "References";
        /// <summary>
        /// Base file name of the dependency-tree spreadsheet written by GenerateDependencyReport.
        /// </summary>
        public const string AssessmentDependencyName = "Dependency_Report";
        /// <summary>
        /// The solution every report reads from. The constructor also changes ManagedTlbInfo and
        /// InternalProbably on its references.
        /// </summary>
        private VBSolution solution;
        /// <summary>
        /// Folder that receives almost every report. Only GenerateLinesOfCodeReport writes
        /// elsewhere, and CopyStyleFilesToFolder builds its own target from solution.OutputPath.
        /// </summary>
        private string outputAssessmentPath;

        #region DependenctGraph
        /// <summary>
        /// These four CSV paths are relative to outputAssessmentPath and share the DependenctGraph
        /// subfolder, which SaveStringBuilder creates on demand. Each file starts with a header
        /// line, and the two reference files hold one "From,To" pair per line.
        /// </summary>
        public const string csvInternalNodes = "DependenctGraph\\InternalProject.csv";
        public const string csvExternalNodes = "DependenctGraph\\ExternalRefs.csv";
        public const string csvInternalReferences = "DependenctGraph\\InternalReferences.csv";
        public const string csvExternalReferences = "DependenctGraph\\ExternalReferences.csv";
        #endregion
        /// <summary>
        /// Registry of report files that were written successfully. Each Add carries a boolean
        /// flag, and ReportCreated filters on a flag of the same kind.
        /// GenerateSolutionStructureReport, GenerateSummaryReport, GenerateReferenceReport and
        /// GenerateLinesOfCodeReport never add to it.
        /// </summary>
        private XmlToHtmlTransform reportsCreated;

        /// <summary>
        /// Defaults the output folder to &lt;solution.OutputPath&gt;\Assessment, the same folder
        /// CopyStyleFilesToFolder targets.
        /// </summary>
        public ReportGenerator(VBSolution solution) : this(solution, Path.Combine(solution.OutputPath, AssessmentDirectoryName)) { }

        /// <summary>
        /// Because ProbablyInternalUpdate runs here, every new generator queries the binary behind
        /// each reference again. Report methods that print ".Net Library" or "Probably Internal"
        /// depend on the values it sets.
        /// </summary>
        public ReportGenerator(VBSolution solution, String outputAssessmentPath)
        {
            this.solution = solution;
            this.outputAssessmentPath = outputAssessmentPath;
            reportsCreated = new XmlToHtmlTransform();
            ProbablyInternalUpdate();
        }

        /// <summary>
        /// ToList copies the paths, so the returned read-only list does not change when later
        /// reports are added to the registry.
        /// </summary>
        public ReadOnlyCollection<String> ReportCreated(bool isConvertibleToHtml)
        {
            return reportsCreated.XmlPaths(isConvertibleToHtml).ToList().AsReadOnly();
        }

        /// <summary>
        /// Fills ManagedTlbInfo for each resolved reference of DRARIFENProject projects and for
        /// each solution-level external reference. When no managed info is found and the binary's
        /// file name without extension matches a project name (case-insensitive), InternalProbably
        /// is set true; when managed info is found it is set false. When info is empty and no name
        /// matches, InternalProbably keeps whatever value it had.
        /// </summary>
        private void ProbablyInternalUpdate()
        {
            // Only DRARIFENProject projects take part: their references are scanned and only their
            // names count as matches, so an ASP project never marks a reference as internal.
            List<TUpgradeProject> projects = solution.Projects.Where(project => project is DRARIFENProject).ToList();
            var projectsName = projects.Select(project => project.Name).ToList();
            foreach (var p in projects)
            {
                foreach (var reference in p.References.Where(r=>r is TResolvedReference).Select(r=>r as TResolvedReference))
                {
                    // The lookup reads the binary at AbsolutePath. A non-empty result is later
                    // shown as ".Net Library" and takes priority over the internal guess.
                    reference.ManagedTlbInfo = NativeMethods.GetManagedTlbInfoFromBinary(reference.AbsolutePath);
                    if (String.IsNullOrEmpty(reference.ManagedTlbInfo))
                    {
                        // References already flagged Internal are skipped. For example, a
                        // reference to C:\bin\Billing.dll in a solution that has a project named
                        // "billing" becomes InternalProbably.
                        if (!reference.Internal && projectsName.Any(x=>x.Equals(Path.GetFileNameWithoutExtension(reference.AbsolutePath),StringComparison.InvariantCultureIgnoreCase)))
                        {
                            reference.InternalProbably = true;
                        }
                    }
                    else
                    {
                        // A reference with managed type-library info is never shown as probably
                        // internal, even when its name matches a project.
                        reference.InternalProbably = false;
                    }
                }
            }
            // The same rule is applied to solution-level external references, without the Internal
            // check, because TExternalReference is not tested for it here.
            foreach (TExternalReference extRef in solution.ExternalReferences)
            {
                extRef.ManagedTlbInfo = NativeMethods.GetManagedTlbInfoFromBinary(extRef.AbsolutePath);
                if (String.IsNullOrEmpty(extRef.ManagedTlbInfo))
                {
                    if (projectsName.Any(x => x.Equals(Path.GetFileNameWithoutExtension(extRef.AbsolutePath), StringComparison.InvariantCultureIgnoreCase)))
                    {
                        extRef.InternalProbably = true;
                    }
                }
                else
                {
                    extRef.InternalProbably = false;
                }
            }
        }

        /// <summary>
        /// Passes ReportProgress straight to the transformer; only reports already in
        /// reportsCreated can be part of it.
        /// </summary>
        public void DoTransformToHtml(Action<String> ReportProgress)
        {
            reportsCreated.TransformToHtml(ReportProgress);
        }

        #region Report generation

        #region  Potential Duplicated Files

        /// <summary>
        /// Groups every source file of every project by the pair (file name, LineCounts), compared
        /// with Tuple's element equality. It yields one row per file for each group that has more
        /// than one distinct relative path. Groups are numbered from 1 in the order the dictionary
        /// enumerates them, and only groups with duplicates are counted. The method is lazy
        /// (yield), so every enumeration rebuilds the dictionary.
        /// </summary>
        private IEnumerable<PotentialDuplicatedFileGroup> GetPotentialDuplicatedFiles()
        {
            var allFilesGroups = new Dictionary<Tuple<string, LOCCounts>, List<string>>();
            foreach (TUpgradeProject project in solution.Projects.OrderBy(item => item.Order))
            {
                foreach (SourceFileBasic file in project.SourceFilesAll.Values.OrderBy(s => s.Filename))
                {
                    // Removes the solution source folder from the path so the same file name from
                    // different folders gives different entries. For example, C:\src\A\x.bas
                    // becomes \A\x.bas when SourcePath is C:\src.
                    string relativePath = file.Filename.Replace(this.solution.SourcePath, "");
                    // Only the file name part goes into the key, so files in different folders
                    // with the same name and equal counts fall into one group.
                    Tuple<string, LOCCounts> groupKey = new Tuple<string, LOCCounts>(Path.GetFileName(relativePath), file.LineCounts);
                    List<string> group;
                    if (allFilesGroups.TryGetValue(groupKey, out group))
                    {
                        // A path already in the group, even in different letter case, is not added
                        // twice. This can happen when two projects include the same file.
                        if (!group.Contains(relativePath, StringComparer.InvariantCultureIgnoreCase))
                        {
                            group.Add(relativePath);
                        }
                    }
                    else
                    {
                        allFilesGroups.Add(groupKey, new List<string>() { relativePath });
                    }
                }
            }
            // Single-member groups are dropped, so a file with no same-named twin never appears in
            // the report.
            var groupsWithMoreThanOne = allFilesGroups.Where(p => p.Value.Count() > 1);
            int index = 0;
            int effectiveLines;
            bool isFirst;
            foreach (var kv in groupsWithMoreThanOne)
            {
                index++;
                effectiveLines = kv.Key.Item2.GetEffectiveLines();
                isFirst = true;
                foreach (var fileName in kv.Value)
                {
                    // The first member of a group gets 0 as the potential duplicated count and
                    // every later member gets the group's ELOC. For example, three x.bas files
                    // with 100 ELOC give rows 100/0, 100/100 and 100/100, which adds up to 200
                    // lines that could be removed.
                    yield return new PotentialDuplicatedFileGroup(index, effectiveLines, isFirst ? 0 : effectiveLines, fileName);
                    isFirst = false;
                }
            }
        }

        /// <summary>
        /// Delegates the content to ReportSolutionStructure and saves it as
        /// SolutionStructureReport.xml. The path is returned to the caller but not added to
        /// reportsCreated, and exceptions from Save reach the caller.
        /// </summary>
        public string GenerateSolutionStructureReport(Assessment.Report.ReportData reportData)
        {
            var report = new ReportSolutionStructure(this.solution, reportData);
            var srucReportDoc = report.GetSolutionStructureReport();
            string reportPath = Path.Combine(outputAssessmentPath, "SolutionStructureReport.xml");
            srucReportDoc.Save(reportPath);
            return reportPath;
        }


        /// <summary>
        /// Writes ASPFiles.xml with one row per source file of each TASPProject, sorted by project
        /// Order and then by file name. The same figures go to the LinesByAspFile inventory, and
        /// each file is also registered with the connector through AddFile. It returns the result
        /// of GenerateXmlReport, and only a true result registers the path.
        /// </summary>
        public bool GenerateLineOfCodeAsp()
        {
            string sheetName = "ASP Files";
            ReportDescriptor reportDoc = new ReportDescriptor();
            // The 7 passed here equals the number of column titles, column attributes and cells
            // per row below; a column change has to update all four together.
            ReportDescriptorPage reportPage = new ReportDescriptorPage(7);
            reportPage.TableColumnTitles = new string[]{"Project Root", "File", "VBScript", "Comment", "Blank", "Html", "Javascript"};

            reportPage.TableColumnAttributes = new string[] { "ss:AutoFitWidth=\"1\" ss:Width=\"175\"", "ss:AutoFitWidth=\"1\" ss:Width=\"120\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"",
													"ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"","ss:AutoFitWidth=\"1\" ss:Width=\"70\""};
            // The inventory is created only when the first ASP project is met, so a solution
            // without ASP projects never creates it.
            bool inventoryHasBeenCreated = false;
            foreach (TASPProject project in this.solution.Projects.OfType<TASPProject>().OrderBy(item => item.Order))
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {
                        VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.LinesByAspFile, new[] { "VBScript", "Comment", "Blank", "Html", "Javascript" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
                    
                    // The flag is set even when AddInventory threw, so a failed creation is not
                    // retried for later projects.
                    inventoryHasBeenCreated = true;
                }
                // For ASP projects the combined source and project path is used as the root
                // directly, while VB6 projects take its directory part. File names in rows are
                // shown relative to this root.
                string projectAbsolutePath = Path.Combine(project.SourcePath, project.Path);
                foreach (SourceFileBasic file in project.SourceFilesAll.Values.OrderBy(s => s.Filename))
                {
                    // The "VBScript" column shows GetEffectiveLines and not a raw VBScript count,
                    // which matches the "(vbscript)" label on the footer's effective-lines total.
                    reportPage.TableRowAdd(new string[] { project.Path, 
                                                    ExtractProjectPath(file.Filename, projectAbsolutePath), 
                                                    file.LineCounts.GetEffectiveLines().ToString(), 
                                                    file.LineCounts.Comments.ToString(), 
                                                    file.LineCounts.Blanks.ToString(), 
                                                    file.LineCounts.HTMLCode.ToString(), 
                                                    file.LineCounts.JavaScript.ToString() });

                    try
                    {
                        // Connector failures for one file are logged and the loop goes on to the
                        // next file. A file that no longer exists on disk is registered with size
                        // 0.
                        VBUCConnectorManager.getInstance().AddFile(
                                        file.Filename,
                                        "ASP",
                                        VBUCConnectorManager.getInstance().ObtainsFileKind(
                                            file.SourceTypeDetail.Description()),
                                        "Binary",
                                        File.Exists(file.Filename) ? (Int32)new FileInfo(file.Filename).Length : 0,
                                        file.Supported ? "Supported" : "NotSupported",
                                        "Success");

                        VBUCConnectorManager.getInstance().AddInventoryEntry(
                                        VBUCConnectorManager.InventoryName.LinesByAspFile,
                                        ExtractProjectPath(file.Filename, projectAbsolutePath),
                                        project.Path,
                                        file.Filename, 1,
                                        new[] { file.LineCounts.GetEffectiveLines().ToString(), 
                                            file.LineCounts.Comments.ToString(), 
                                            file.LineCounts.Blanks.ToString(), 
                                            file.LineCounts.HTMLCode.ToString(), 
                                            file.LineCounts.JavaScript.ToString()});
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
                }
            }

            // Totals come from the project collection's aggregate ASP properties, not from adding
            // up the rows above. The second cell is blank because the File column has no total.
            reportPage.TableTotalsRow = new string[] { "Totals:", "",solution.Projects.ASPCodeLines.ToString(), solution.Projects.ASPCommentLines.ToString(), solution.Projects.ASPBlankLines.ToString(), solution.Projects.ASPHTMLLines.ToString(), solution.Projects.ASPJavascriptLines.ToString()};
            reportPage.FooterRows.Add(ExcelExportUtils.GetEmptyRow());
            reportPage.FooterRows.Add(ExcelExportUtils.GetRowH2("ASP Effective LOC Count"));
            // The bold footer line shows the solution-level ASP effective total.
            reportPage.FooterRows.Add(ExcelExportUtils.GetBoldRow("Total ASP Effective Lines: ", solution.TotalASPCodeLines, " (vbscript)"));

            reportDoc.Add(sheetName, reportPage);
            string xmllocReportPath = Path.Combine(outputAssessmentPath, "ASPFiles.xml");
            bool result = reportDoc.GenerateXmlReport(xmllocReportPath);
            if (result)
            {
                // The flag passed here is true. GenerateDesignControlsSummaryReport,
                // GenerateFileApiSignatureReport, the two project LOC reports and the dependency
                // report also pass true; the duplicate and XML summary reports pass false.
                reportsCreated.Add(xmllocReportPath, true);
            }
            return result;
        }

        /// <summary>
        /// Returns the file path relative to projPath with backslashes trimmed from both ends. For
        /// example, C:\src\App\Forms\Main.frm under C:\src\App gives Forms\Main.frm. A path that
        /// does not start with projPath (case-sensitive) is returned unchanged, and Replace removes
        /// every occurrence of projPath, not only the leading one.
        /// </summary>
        private string ExtractProjectPath(string sourceFilename, string projPath)
        {
            if(!sourceFilename.StartsWith(projPath))
            {
                return sourceFilename;
            }
            return sourceFilename.Replace(projPath, "").Trim(new char[] { '\\' });;
        }

        /// <summary>
        /// Writes VBFiles.xml with one row per file of each DRARIFENProject and sums the shared
        /// lines per project and for the solution. These sums feed the footer's "Upgrade VB6
        /// effective lines". Rows are also sent to the LinesByVb6File inventory and to AddFile.
        /// </summary>
        public bool GenerateLineOfCodeVb()
        {
            string sheetName = "Visual Basic 6 Files";
            ReportDescriptor reportDoc = new ReportDescriptor();
            ReportDescriptorPage reportPage = new ReportDescriptorPage(10);
            // SharedFiles maps a path relative to the solution source folder to a collection of
            // project paths. The same type builds the shared sums in
            // GetFileProjectLineOfCodeReportVb, so the two reports use the same shared figures.
            ReportUtilities reportUtilities = new ReportUtilities(solution);

            reportPage.TableColumnTitles = new string[]{"Project", "File", "Code", "Design", "Blank", "Comment", "Shared", "Is Shared", "Supported", "Type"};

            reportPage.TableColumnAttributes = new string[] {"ss:AutoFitWidth=\"1\" ss:Width=\"175\"", "ss:AutoFitWidth=\"1\" ss:Width=\"120\"", "ss:AutoFitWidth=\"1\" ss:Width=\"45\"",
													"ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"",
													"ss:AutoFitWidth=\"1\" ss:Width=\"60\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"65\"",
													"ss:AutoFitWidth=\"1\" ss:Width=\"40\""};
            Int32 totalShared = 0;
            bool inventoryHasBeenCreated = false;
            foreach (DRARIFENProject project in this.solution.Projects.OfType<DRARIFENProject>().OrderBy(item => item.Order))
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {
                            
                        VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.LinesByVb6File, new[] { "Code", "Design", "Blank", "Comment", "Shared", "IsShared", "Supported", "Type" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
					
                    inventoryHasBeenCreated = true;
                }
                string projectAbsolutePath = Path.Combine(project.SourcePath, project.Path);
                // For VB6 projects Path.Combine gives the project file itself, so the directory
                // part is taken as the root for relative file names.
                projectAbsolutePath = Path.GetDirectoryName(projectAbsolutePath);
                Int32 projectShared = 0;
                foreach (SourceFileBasic file in project.SourceFilesAll.Values.OrderBy(s=>s.Filename))
                {
                    // This key must be built the same way as the keys of SharedFiles: the full
                    // name with the solution source folder removed.
                    string sourceFilename = file.Filename.Replace(solution.SourcePath, "");
                    // A file counts as shared for this project only when SharedFiles lists it and
                    // lists this project's path under it. Then its whole ELOC counts, otherwise 0.
                    // For example, a 300-ELOC module listed for this project adds 300 to
                    // projectShared.
                    int fileShared = (reportUtilities.SharedFiles.ContainsKey(sourceFilename) &&
                                     reportUtilities.SharedFiles[sourceFilename].Contains(project.Path)) ?file.LineCounts.GetEffectiveLines() : 0;

                    // "Shared" holds the line count for this project, while "Is Shared" shows X
                    // whenever the file is shared by any project, so a row can show X next to 0.
                    // The span tags around "No" and the type are only in the spreadsheet rows.
                    reportPage.TableRowAdd(new[]{ project.Path,
												ExtractProjectPath(file.Filename, projectAbsolutePath), 
                                                file.LineCounts.VB6Code.ToString(),
                                                file.LineCounts.VB6Design.ToString(),
                                                file.LineCounts.Blanks.ToString(),
                                                file.LineCounts.Comments.ToString(),
                                                fileShared.ToString(),
                                                (reportUtilities.SharedFiles.ContainsKey(sourceFilename) ? "   X" : ""),
                                                (file.Supported ? "Yes"  : "<span>No</span>"),
                                                String.Format("<span>{0}</span>", file.SourceTypeDetail.Description())});

                    projectShared += fileShared;
                    try
                    {
                        VBUCConnectorManager.getInstance().AddFile(
                                        file.Filename,
                                        "VisualBasic6",
                                        VBUCConnectorManager.getInstance().ObtainsFileKind(
                                            file.SourceTypeDetail.Description()),
                                        "Binary",
                                        File.Exists(file.Filename) ? (Int32)new FileInfo(file.Filename).Length : 0,
                                        file.Supported ? "Supported" : "NotSupported",
                                        "Success");

                        // The inventory gets plain Yes/No values and the bare type description
                        // instead of the X mark and span-wrapped text used in the spreadsheet row.
                        VBUCConnectorManager.getInstance().AddInventoryEntry(
                                        VBUCConnectorManager.InventoryName.LinesByVb6File,
                                        ExtractProjectPath(file.Filename, projectAbsolutePath),
                                        project.Path,
                                        file.Filename, 1,
                                        new[] { file.LineCounts.VB6Code.ToString(),
                                                file.LineCounts.VB6Design.ToString(),
                                                file.LineCounts.Blanks.ToString(),
                                                file.LineCounts.Comments.ToString(),
                                                fileShared.ToString(),
                                                (reportUtilities.SharedFiles.ContainsKey(sourceFilename) ? "Yes" : "No"),file.Supported ? "Yes"  : "No",file.SourceTypeDetail.Description()});
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
                }
                // The per-project sum is added only after all of the project's files, so
                // totalShared is the sum of every row's Shared cell.
                totalShared += projectShared;
              
            }
            // Code, design, blank and comment totals come from collection aggregates, while the
            // shared total is the one added up in this method.
            reportPage.TableTotalsRow = new string[] { "Totals:", "", solution.Projects.VB6CodeLines.ToString(), solution.Projects.VB6DesignLines.ToString(), solution.Projects.VB6BlankLines.ToString(), solution.Projects.VB6CommentLines.ToString(), totalShared.ToString(),"","","" };
            reportPage.FooterRows.Add(ExcelExportUtils.GetEmptyRow());
            reportPage.FooterRows.Add(ExcelExportUtils.GetRowH2("VB6 Effective LOC Count"));
            reportPage.FooterRows.Add(ExcelExportUtils.GetRow("Total VB6 Effective lines: ", solution.TotalVBCodeLines, " (code + design)"));
            reportPage.FooterRows.Add(ExcelExportUtils.GetRow("Shared VB6 lines: ", totalShared));
            // Upgrade lines equal the VB6 effective total minus the shared lines found above. For
            // example, 10,000 effective lines with 1,200 shared give 8,800.
            reportPage.FooterRows.Add(ExcelExportUtils.GetBoldRow("Upgrade VB6 effective lines: ", (solution.TotalVBCodeLines)-totalShared, " (code + design - shared)"));


            reportDoc.Add(sheetName, reportPage);
            string xmllocReportPath = Path.Combine(outputAssessmentPath, "VBFiles.xml");
		    bool result = reportDoc.GenerateXmlReport(xmllocReportPath);
            if (result)
            {
                reportsCreated.Add(xmllocReportPath, true);
            }
             return result;
        }

        /// <summary>
        /// Turns GetPotentialDuplicatedFiles into a four-column sheet and the DuplicatedFiles
        /// inventory, totalling both the ELOC and the potential duplicated columns. It registers
        /// the result with the flag false.
        /// </summary>
        public bool GeneratePotentialDuplicatedFilesReports()
        {
            string sheetName = "Potential Duplicated Files";
            ReportDescriptor reportDoc = new ReportDescriptor();
            // Four columns: group number, relative path, ELOC and potential duplicated lines. The
            // header rows add a title line and an empty line above the table.
            ReportDescriptorPage reportPage = new ReportDescriptorPage(4);
            reportPage.TableColumnAttributes = new[] { "ss:AutoFitWidth=\"1\" ss:Width=\"35\"", "ss:AutoFitWidth=\"1\" ss:Width=\"300\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"140\"" };
            reportPage.HeaderRows.Add(ExcelExportUtils.GetHeaderRow("Potential Duplicated File Groups"));
            reportPage.HeaderRows.Add(String.Empty);
            reportPage.TableColumnTitles = new string[] { "Group", "File", "ELOC", "Potencial Duplicated Lines" };
            int effectiveLines = 0;
            int potentialDuplicated = 0;
            bool inventoryHasBeenCreated = false;
            // The enumeration runs GetPotentialDuplicatedFiles once. The inventory is created only
            // when at least one duplicate group exists.
            foreach (PotentialDuplicatedFileGroup potentialDuplicated_group in GetPotentialDuplicatedFiles())
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {
                        VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.DuplicatedFiles, new[] { "Group", "File", "ELOC", "Potencial Duplicated Lines" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    } 
                    
                    inventoryHasBeenCreated = true;
                }
                // The ELOC total counts every member of a group, so it is larger than the
                // potential total by exactly one ELOC per group.
                effectiveLines += potentialDuplicated_group.effectiveLines;
                potentialDuplicated += potentialDuplicated_group.potentialDuplicatedLines;
                reportPage.TableRowAdd(new[] { potentialDuplicated_group.group.ToString(), potentialDuplicated_group.filename,
                                               potentialDuplicated_group.effectiveLines.ToString(),potentialDuplicated_group.potentialDuplicatedLines.ToString() });

                try
                {
                    // The inventory entry is keyed by the group number as text, and the full row
                    // goes in the values.
                    VBUCConnectorManager.getInstance().AddInventoryEntry(
                                    VBUCConnectorManager.InventoryName.DuplicatedFiles,
                                    potentialDuplicated_group.group.ToString(), 
                                    String.Empty, 
                                    String.Empty, 
                                    1, new[] { potentialDuplicated_group.group.ToString(), 
                                              potentialDuplicated_group.filename, 
                                              potentialDuplicated_group.effectiveLines.ToString(),
                                              potentialDuplicated_group.potentialDuplicatedLines.ToString()});
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(e);
                }
            }
            // Following the earlier example, a single group of three 100-ELOC files gives totals
            // of 300 and 200.
            reportPage.TableTotalsRow = new[] { "Total", "", effectiveLines.ToString() ,potentialDuplicated.ToString()};
            reportDoc.Add(sheetName, reportPage);
            string xmlPotentialDuplicatedFileGroupReportPath = Path.Combine(outputAssessmentPath, "PotentialDuplicatedFileGroupReport");
            bool result = reportDoc.GenerateXmlReport(xmlPotentialDuplicatedFileGroupReportPath);
            if (result)
            {
                reportsCreated.Add(xmlPotentialDuplicatedFileGroupReportPath, false);
            }
            return result;
        }
        #endregion
        #region Design Controls Summary
        
        /// <summary>
        /// Lists every source file of every DRARIFENProject. Because the query is deferred, the
        /// project list is read again each time a caller enumerates it.
        /// </summary>
        private IEnumerable<SourceFileBasic> SourceFileBasics()
        {
            return from project in solution.Projects.Where(project=> project is DRARIFENProject).ToList()
                   from sourceFile in project.SourceFilesAll.Values
                   select sourceFile;
        }
        
        /// <summary>
        /// Flattens the design controls of all VB6 files and sums the count per control name. For
        /// example, Form1 {TextBox:3} and Form2 {TextBox:2, Label:1} give (Label, 1) and (TextBox,
        /// 5).
        /// </summary>
        private IEnumerable<Tuple<String,Int32>> CalculateControlSummary()
		{
            var designControlsSummaryList =                       
                        from sourceFile in SourceFileBasics()
                        from designControl in sourceFile.DesignControlList
                        orderby designControl.Key
                        select new
                        {
                            sourceFile,
                            designControl,
                        };
            var allControls =
                    from a in designControlsSummaryList
                    select new { a.designControl.Key, a.designControl.Value };

            // The pairs are sorted by name before grouping, and GroupBy keeps the order in which
            // keys first appear, so the result comes out alphabetical by control name.
            var groupAllControls =
                from ac in allControls
                group ac by ac.Key
                    into allControlOnce
                    select allControlOnce;


            return from groupAllControl in groupAllControls
                   select new Tuple<String, int>(groupAllControl.Key, groupAllControl.Sum((c) => c.Value));
		}

        /// <summary>
        /// Writes DesignControls.xml with a summary sheet and a detail sheet. The summary page is
        /// built first, so its inventory is created before the detail inventory.
        /// </summary>
        public bool GenerateDesignControlsSummaryReport()
        {
            ReportDescriptor reportDoc = new ReportDescriptor();
            reportDoc.Add("Design Controls Summary", GetDesignControlsSummaryPage());
            reportDoc.Add("Design Controls Detail", GetDesignControlsDetailPage());
            string path = Path.Combine(outputAssessmentPath, "DesignControls.xml");
            bool result = reportDoc.GenerateXmlReport(path);
            if (result)
            {
                reportsCreated.Add(path, true);
            }
            return result;
        }

        /// <summary>
        /// One row per control name with its total count over all VB6 files. The totals row is
        /// blank because the counts are already totals.
        /// </summary>
        private ReportDescriptorPage GetDesignControlsSummaryPage()
        {
            ReportDescriptorPage designControlsSummaryPage;
            designControlsSummaryPage = new ReportDescriptorPage(2);
            designControlsSummaryPage.TableColumnAttributes = new[] { "ss:AutoFitWidth=\"1\" ss:Width=\"200\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"" };
            designControlsSummaryPage.TableColumnTitles = new[] { "Design Control", "Count" };
            try
            {
                // Unlike the other pages, this inventory is created every time the method runs,
                // with no column titles, and whether any control exists makes no difference.
                VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.DesignControlsSummary);
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            } 
            
            foreach (var group in CalculateControlSummary())
            {
                designControlsSummaryPage.TableRowAdd(new[] { group.Item1, group.Item2.ToString() });
                try
                {
                    // The control name is the entry key and the summed count goes in the count
                    // argument; no extra values are passed.
                    VBUCConnectorManager.getInstance().AddInventoryEntry(VBUCConnectorManager.InventoryName.DesignControlsSummary,
                                               group.Item1, String.Empty, String.Empty, group.Item2);
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(e);
                }
            }
            designControlsSummaryPage.TableTotalsRow = new[] { "", "" };
            return designControlsSummaryPage;
        }

        /// <summary>
        /// One row for each (project, file, control) with that file's count. The detail inventory
        /// receives the same rows with the file path relative to its project.
        /// </summary>
        private ReportDescriptorPage GetDesignControlsDetailPage()
        {
            ReportDescriptorPage designControlsSummaryPage;
            designControlsSummaryPage = new ReportDescriptorPage(4);
            designControlsSummaryPage.TableColumnTitles = new[] { "Project", "File", "Design control", "Count" };
            designControlsSummaryPage.TableColumnAttributes = new[] { "ss:AutoFitWidth=\"1\" ss:Width=\"200\"", "ss:AutoFitWidth=\"1\" ss:Width=\"200\"", 
                                                                  "ss:AutoFitWidth=\"1\" ss:Width=\"200\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"" };
            bool inventoryHasBeenCreated = false;
            // OfType<TUpgradeProject> keeps every project, ASP ones included, so the inventory is
            // created as soon as the solution has any project.
            foreach (TUpgradeProject project in solution.Projects.OfType<TUpgradeProject>().OrderBy(item => item.Order))
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {
                        VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.DesignControlsDetail, new[] { "Design control", "Count" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
                    
                    inventoryHasBeenCreated = true;
                }
                string projectAbsolutePath = Path.Combine(project.SourcePath, project.Path);
                // Only VB6 project paths name a file, so only for them is the directory part taken
                // before files are made relative.
                if (project is DRARIFENProject)
                {
                    projectAbsolutePath = Path.GetDirectoryName(projectAbsolutePath);
                }
                foreach (SourceFileBasic file in project.SourceFilesAll.Values.OrderBy(s => s.Filename))
                {
                    string sourceFilename = ExtractProjectPath(file.Filename, projectAbsolutePath);
                    // Controls inside a file are listed alphabetically; files are already in name
                    // order and projects in Order.
                    foreach (var designControl in file.DesignControlList.OrderBy(s => s.Key))
                    {
                        designControlsSummaryPage.TableRowAdd(new[] { project.Path, sourceFilename, 
                                                                      designControl.Key, designControl.Value.ToString() });
                        try
                        {
                            VBUCConnectorManager.getInstance().AddInventoryEntry(VBUCConnectorManager.InventoryName.DesignControlsDetail,
                                                       sourceFilename, project.Path, String.Empty, 1,
                                                       new[] { designControl.Key, designControl.Value.ToString() });
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.AddEntry(e);
                        }
                    }
                }
            }
            designControlsSummaryPage.TableTotalsRow = new[] { "", "", "","" };
            return designControlsSummaryPage;
        }

        #endregion

        #region API File Function
        /// <summary>
        /// Writes APISignatures.xml with a summary sheet grouped by library and function and a
        /// detail sheet listing each declaration with its line.
        /// </summary>
        public bool GenerateFileApiSignatureReport()
        {
            ReportDescriptor reportDoc = new ReportDescriptor();
            reportDoc.Add("API Signatures Summary", GetFileApiSignatureSummaryPage());
            reportDoc.Add("API Signatures Detail", GetFileApiSignatureDetailPage());
            string path = Path.Combine(outputAssessmentPath, "APISignatures.xml");
            bool result = reportDoc.GenerateXmlReport(path);
            if (result)
            {
                reportsCreated.Add(path, true);
            }
            return result;
        }
        
        /// <summary>
        /// Counts how often each (Library, FunctionName) pair is declared across all VB6 files. For
        /// example, two files declaring the same function of one library give one row with Count 2.
        /// </summary>
        private ReportDescriptorPage GetFileApiSignatureSummaryPage()
        {
            ReportDescriptorPage apiSignaturesSummaryPage;
            apiSignaturesSummaryPage = new ReportDescriptorPage(3);
            apiSignaturesSummaryPage.TableColumnAttributes = new[] { "ss:AutoFitWidth=\"1\" ss:Width=\"150\"", "ss:AutoFitWidth=\"1\" ss:Width=\"70\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"" };
            apiSignaturesSummaryPage.TableColumnTitles = new[] { "Library", "Function", "Count" };

            // Sorting happens before grouping, so the groups come out in the order that the
            // signatures' own comparison gives.
            var allApiSignatures = from sourceFile in SourceFileBasics()
                                   from apiSignature in sourceFile.ApiSignatureList
                                   orderby apiSignature
                                   select new
                                   {
                                       apiSignature
                                   };

            var allLibraries = from a in allApiSignatures
                               select a.apiSignature;

            // The anonymous key compares Library and FunctionName by value, so equal pairs from
            // different files fall into one group. Line numbers do not affect the grouping.
            var groupAllLibraries = from ac in allLibraries
                                    group ac by new { ac.Library, ac.FunctionName } into allApiSignaturesOnce
                                    select allApiSignaturesOnce;

            var clearList = from groupAllLibrary in groupAllLibraries
                            select new { groupAllLibrary.Key.Library, groupAllLibrary.Key.FunctionName, Count = groupAllLibrary.Count() };
            bool inventoryHasBeenCreated = false;
            foreach (var group in clearList)
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {
                        VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.ApiSignatureSummary, new[] { "Library", "Function", "Count" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
                    
                    inventoryHasBeenCreated = true;
                }
                apiSignaturesSummaryPage.TableRowAdd(new[] { group.Library, group.FunctionName, group.Count.ToString() });
                try
                {
                    // The library is the entry key and the occurrence count goes in the count
                    // argument, with the full row as values.
                    VBUCConnectorManager.getInstance().AddInventoryEntry(VBUCConnectorManager.InventoryName.ApiSignatureSummary, 
                                               group.Library, String.Empty, String.Empty, group.Count,
                                               new[] { group.Library, group.FunctionName, group.Count.ToString() });
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(e);
                }
            }
            apiSignaturesSummaryPage.TableTotalsRow = new[] { "", "", "" };

            // Two empty footer lines follow the blank totals row, as on the detail page.
            apiSignaturesSummaryPage.FooterRows.Add("");
            apiSignaturesSummaryPage.FooterRows.Add("");


            return apiSignaturesSummaryPage;
        }

        /// <summary>
        /// One row for each API declaration in each VB6 file, with the file path relative to its
        /// project folder and the declaration's line number.
        /// </summary>
        private ReportDescriptorPage GetFileApiSignatureDetailPage()
        {
            ReportDescriptorPage apiSignaturesSummaryPage;
            apiSignaturesSummaryPage = new ReportDescriptorPage(5);
            apiSignaturesSummaryPage.TableColumnAttributes = new[] {   "ss:AutoFitWidth=\"1\" ss:Width=\"150\"",
                                                                       "ss:AutoFitWidth=\"1\" ss:Width=\"150\"",
                                                                       "ss:AutoFitWidth=\"1\" ss:Width=\"70\"", 
                                                                       "ss:AutoFitWidth=\"1\" ss:Width=\"70\"",
                                                                       "ss:AutoFitWidth=\"1\" ss:Width=\"45\"" };
            apiSignaturesSummaryPage.TableColumnTitles = new[] { "Project", "File", "Library", "Function", "Line" };

           
            bool inventoryHasBeenCreated = false;
            // Only DRARIFENProject projects are scanned, the same set that SourceFileBasics feeds
            // to the summary page.
            foreach (DRARIFENProject project in solution.Projects.OfType<DRARIFENProject>().OrderBy(item => item.Order))
            {
                string projectAbsolutePath = Path.Combine(project.SourcePath, project.Path);
                projectAbsolutePath = Path.GetDirectoryName(projectAbsolutePath);

                foreach (SourceFileBasic file in project.SourceFilesAll.Values.OrderBy(s => s.Filename))
                {
                    // Here the inventory is created on the first file rather than the first
                    // project, so a VB6 project with no files does not create it.
                    if (!inventoryHasBeenCreated)
                    {
                        try
                        {
                            VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.ApiSignatureDetail, new[] { "Project", "File", "Library", "Function", "Line" });
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.AddEntry(e);
                        }
                        
                        inventoryHasBeenCreated = true;
                    }
                    string sourceFilename = ExtractProjectPath(file.Filename, projectAbsolutePath); 
                    // Declarations in one file are sorted by an ApiSignatureKind built from
                    // library, function and line.
                    foreach (var apiSignature in file.ApiSignatureList.OrderBy(o => new ApiSignatureKind(o.Library, o.FunctionName, o.Line)))
                    {
                        apiSignaturesSummaryPage.TableRowAdd(new[] {project.Path, sourceFilename,
                                                                  apiSignature.Library, apiSignature.FunctionName, 
                                                                  apiSignature.Line.ToString() });
                        try
                        {
                            VBUCConnectorManager.getInstance().AddInventoryEntry(VBUCConnectorManager.InventoryName.ApiSignatureDetail,
                                                      sourceFilename, project.Path, String.Empty, 1,
                                                      new[] { project.Path, sourceFilename,
                                                              apiSignature.Library, apiSignature.FunctionName, 
                                                              apiSignature.Line.ToString() });
                        }
                        catch (Exception e)
                        {
                            Logger.Instance.AddEntry(e);
                        }
                    }
                }
            }
            apiSignaturesSummaryPage.TableTotalsRow = new[] { "", "", "","","" };
            apiSignaturesSummaryPage.FooterRows.Add("");
            apiSignaturesSummaryPage.FooterRows.Add("");
            return apiSignaturesSummaryPage;
        }
        #endregion

        /// <summary>
        /// Writes VBProjects.xml with one row per DRARIFENProject, using the project's AllLOCCounts
        /// and the shared lines added up from its files. It also registers each project with the
        /// connector through AddProject and fills the LinesByVb6Project inventory.
        /// </summary>
        public bool GetFileProjectLineOfCodeReportVb()
        {
            ReportDescriptorPage reportPage = new ReportDescriptorPage(7);
            ReportDescriptor reportDoc = new ReportDescriptor();
            ReportUtilities reportUtilities = new ReportUtilities(solution);
            reportPage.TableColumnAttributes = new string[] {"ss:AutoFitWidth=\"1\" ss:Width=\"200\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", 
																"ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"40\"", "ss:AutoFitWidth=\"1\" ss:Width=\"50\"",
                                                                "ss:AutoFitWidth=\"1\" ss:Width=\"45\""};

            reportPage.TableColumnTitles = new string[]{"Project", "Type", "Code", "Design", "Blank", "Comment", "Shared"};
            Int32 totalShared = 0;
            bool inventoryHasBeenCreated = false;

            foreach (DRARIFENProject project in solution.Projects.OfType<DRARIFENProject>().OrderBy(item => item.Order))
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {                        
                            VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.LinesByVb6Project, new[] { "Type", "Code", "Design", "Blank", "Comment", "Shared" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }
                    
                    inventoryHasBeenCreated = true;
                }
                Int32 projectShared = 0;
                foreach (SourceFileBasic file in project.SourceFilesAll.Values.OrderBy(s => s.Filename))
                {
                    string sourceFilename = file.Filename.Replace(solution.SourcePath, "");
                    // The same shared rule as in GenerateLineOfCodeVb: full ELOC for a file only
                    // when SharedFiles lists this project's path for it.
                    Int32 fileShared = (reportUtilities.SharedFiles.ContainsKey(sourceFilename) &&
                                     reportUtilities.SharedFiles[sourceFilename].Contains(project.Path)) ?
                                     file.LineCounts.GetEffectiveLines() : 0;
                    projectShared += fileShared;
                }
                // Code, design, blank and comment cells come from the project's AllLOCCounts,
                // while the shared cell comes from the per-file loop above.
                reportPage.TableRowAdd(new[] { 
                                        project.Path,
                                        project.Type,
                                        project.AllLOCCounts.VB6Code.ToString(),
                                        project.AllLOCCounts.VB6Design.ToString(),
                                        project.AllLOCCounts.Blanks.ToString(),
                                        project.AllLOCCounts.Comments.ToString(),
                                        projectShared.ToString()                                                                                   });
                totalShared += projectShared;
                try
                {
                    // If AddProject throws, the inventory entry below is skipped for that project
                    // because both calls share one try block.
                    VBUCConnectorManager.getInstance().AddProject(
                                        project.Path, project.Name,
                                        VBUCConnectorManager.getInstance().ObtainsProjectKind(
                                            project.Type),
                                        VBUCConnectorManager.getInstance().ObtainsProjectSupportedStatus(
                                                project.SupportedLOCCounts,
                                                project.UnsupportedLOCCounts),
                                        VBUCConnectorManager.getInstance().ObtainsProjectProcessedStatus());

                    VBUCConnectorManager.getInstance().AddInventoryEntry(
                                        VBUCConnectorManager.InventoryName.LinesByVb6Project,
                                        project.Name, project.Path, String.Empty, 1,
                                        new[] { project.Type,
                                                project.AllLOCCounts.VB6Code.ToString(),
                                                project.AllLOCCounts.VB6Design.ToString(),
                                                project.AllLOCCounts.Blanks.ToString(),
                                                project.AllLOCCounts.Comments.ToString(),
                                                projectShared.ToString()});
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(e);
                }
            }
            // As in the file-level VB6 report, the totals come from collection aggregates and
            // totalShared from this method, and the footer subtracts the shared lines from the VB6
            // effective total.
            reportPage.TableTotalsRow = new string[] { "Totals:", "", solution.Projects.VB6CodeLines.ToString(), solution.Projects.VB6DesignLines.ToString(), solution.Projects.VB6BlankLines.ToString(), solution.Projects.VB6CommentLines.ToString(), totalShared.ToString()};
            reportPage.FooterRows.Add(ExcelExportUtils.GetEmptyRow());
            reportPage.FooterRows.Add(ExcelExportUtils.GetRowH2("VB6 Effective LOC Count"));
            reportPage.FooterRows.Add(ExcelExportUtils.GetRow("Total VB6 Effective lines: ", solution.TotalVBCodeLines, " (code + design)"));
            reportPage.FooterRows.Add(ExcelExportUtils.GetRow("Shared VB6 lines: ", totalShared));
            reportPage.FooterRows.Add(ExcelExportUtils.GetBoldRow("Upgrade VB6 effective lines: ", (solution.TotalVBCodeLines) - totalShared, " (code + design - shared)"));
            reportDoc.Add("Visual Basic 6 Projects", reportPage);
            string xmlfile = Path.Combine(outputAssessmentPath, "VBProjects.xml");
            bool result = reportDoc.GenerateXmlReport(xmlfile);
            if (result)
            {
                reportsCreated.Add(xmlfile, true);
            }
            return result;
        }

        /// <summary>
        /// Writes ASPProjects.xml with one row per TASPProject from its AllLOCCounts. It also
        /// registers each ASP project with the connector and fills the LinesByAspProject inventory.
        /// </summary>
        public bool GetFileProjectLineOfCodeReportAsp()
        {
            ReportDescriptorPage reportPage = new ReportDescriptorPage(6);
            ReportDescriptor reportDoc = new ReportDescriptor();
            reportPage.TableColumnAttributes = new string[] {"ss:AutoFitWidth=\"1\" ss:Width=\"150\"", "ss:AutoFitWidth=\"1\" ss:Width=\"60\"", "ss:AutoFitWidth=\"1\" ss:Width=\"60\"", 
																"ss:AutoFitWidth=\"1\" ss:Width=\"60\"", "ss:AutoFitWidth=\"1\" ss:Width=\"60\"", "ss:AutoFitWidth=\"1\" ss:Width=\"60\""};
            reportPage.TableColumnTitles = new string[]{"Project Root", "VBScript", "Comment", "Blank", "Html", "Javascript"};
            bool inventoryHasBeenCreated = false;
            foreach (TASPProject project in solution.Projects.OfType<TASPProject>().OrderBy(item => item.Order))
            {
                if (!inventoryHasBeenCreated)
                {
                    try
                    {
                        VBUCConnectorManager.getInstance().AddInventory(
                            VBUCConnectorManager.InventoryName.LinesByAspProject,
                            new[] { "VBScript", "Comment", "Blank", "Html", "Javascript" });
                    }
                    catch (Exception e)
                    {
                        Logger.Instance.AddEntry(e);
                    }

                    inventoryHasBeenCreated = true;
                }
                // The "VBScript" cell again holds the project's effective lines.
                reportPage.TableRowAdd(new[] { 
                                        project.Path, 
                                        project.AllLOCCounts.GetEffectiveLines().ToString(), 
                                        project.AllLOCCounts.Comments.ToString(), 
                                        project.AllLOCCounts.Blanks.ToString(), 
                                        project.AllLOCCounts.HTMLCode.ToString(), 
                                        project.AllLOCCounts.JavaScript.ToString()
                                                                                           });
                try
                {
                    // The connector key is the project path unless the path is null or only
                    // spaces, in which case the project name is used. For example, a path of "  "
                    // becomes empty once spaces are removed, so Name is sent. Other whitespace,
                    // such as tabs, is not removed.
                    VBUCConnectorManager.getInstance().AddProject(
                                        !String.IsNullOrEmpty(project.Path != null ? project.Path.Replace(" ", String.Empty) : null) ? project.Path : project.Name,
                                        project.Name,
                                        VBUCConnectorManager.getInstance().ObtainsProjectKind(
                                            project.Type),
                                        VBUCConnectorManager.getInstance().ObtainsProjectSupportedStatus(
                                                project.SupportedLOCCounts,
                                                project.UnsupportedLOCCounts),
                                        VBUCConnectorManager.getInstance().ObtainsProjectProcessedStatus());

                    VBUCConnectorManager.getInstance().AddInventoryEntry(
                                        VBUCConnectorManager.InventoryName.LinesByAspProject,
                                        project.Name, 
                                        !String.IsNullOrEmpty(project.Path != null ? project.Path.Replace(" ", String.Empty) : null) ? project.Path : project.Name, 
                                        String.Empty, 1,
                                        new[] { project.AllLOCCounts.GetEffectiveLines().ToString(), 
                                                project.AllLOCCounts.Comments.ToString(), 
                                                project.AllLOCCounts.Blanks.ToString(), 
                                                project.AllLOCCounts.HTMLCode.ToString(), 
                                                project.AllLOCCounts.JavaScript.ToString()});
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(e);
                }

            }
            // Unlike the file report, there is no File column, so the numbers start at the second
            // cell.
            reportPage.TableTotalsRow = new string[] { "Totals:", solution.Projects.ASPCodeLines.ToString(), solution.Projects.ASPCommentLines.ToString(), solution.Projects.ASPBlankLines.ToString(), solution.Projects.ASPHTMLLines.ToString(), solution.Projects.ASPJavascriptLines.ToString()};
            reportPage.FooterRows.Add(ExcelExportUtils.GetEmptyRow());
            reportPage.FooterRows.Add(ExcelExportUtils.GetRowH2("ASP Effective LOC Count"));
            reportPage.FooterRows.Add(ExcelExportUtils.GetBoldRow("Total ASP Effective Lines: ", solution.TotalASPCodeLines, " (vbscript)"));
            reportDoc.Add("ASP Projects", reportPage);
            string xmlfile = Path.Combine(outputAssessmentPath, "ASPProjects.xml");
            bool result = reportDoc.GenerateXmlReport(xmlfile);
            if (result)
            {
                reportsCreated.Add(xmlfile, true);
            }
            return result;
        }

        /// <summary>
        /// Formats whole numbers with comma grouping for the HTML summary, for example 45210 as
        /// "45,210".
        /// </summary>
        private String FormatNum(Int32 number)
        {
            return number.ToString("N", NUM_FORMAT);
        }

		/// <summary>
		/// Writes the Summary spreadsheet with several worksheets: header info, project counts,
		/// supported ELOC, totals with unsupported lines, per-file-type counts and external
		/// references. It also fills the SupportedEloc, UnsupportedEloc,
		/// EstimatedLinesOfCodeSummary and EstimatedLinesOfCodeSummaryByFileType inventories. The
		/// file is registered with the flag false only when SaveReport succeeds.
		/// </summary>
		public void GenerateXMLSummary()
        {
            #region VBUCollector logging
            // The three inventories are created together before any row is written. If the first
            // call throws, the ones after it in this block are not created, and the later entries
            // for them go into the separate try blocks below.
            try
            {
                VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummary,
                                new[] { "VB6 Code", "VB6 Desgin", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks", "order" });
                VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.SupportedEloc,
                                new[] { "Total ASP (VBScript)", "Total VB6 (Design+Code)", "Total supported ELOC", "Additional Shared", "Total Supported" });

                VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.UnsupportedEloc,
                                new[] { "Total ASP (VBScript)", "TotalVB6 (Design+Code)", "Total ELOC", "Additional Shared", "Total" });
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }
            
            #endregion

            // AddRow calls go to the worksheet opened most recently; this first one is the
            // "Summary" sheet.
            XMLSpreadsheetReport report = new XMLSpreadsheetReport(Path.Combine(outputAssessmentPath, SUMMARY_NAME), "Summary", null);
			report.AddRow(new object[] { "Source Folder:", this.solution.SourcePath });
			// The date uses the current machine's local time and culture short formats.
			report.AddRow(new object[] { "Date:", DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() });

			report.NewWorksheet("Projects", null);
			report.AddRow(new object[] { "VB6 Projects:", solution.Projects.GetVb6ProjectCount() });
			report.AddRow(new object[] { "ASP Roots:", solution.Projects.GetAspProjectCount() });
			report.AddRow(new object[] { "Total:", solution.Projects.Count });

			// Supported lines are ASP plus supported VB6; shared supported VB6 lines are added
			// only for "Total Supported", so "Total Supported ELOC" leaves them out.
			LOCCounts supportedLinesTotal = (solution.Summary.ASPLines + solution.Summary.VB6Supported);
			LOCCounts totalSupported = (supportedLinesTotal + solution.Summary.SharedVB6Supported);

			report.NewWorksheet("Only Supported ELOC", null);
			report.AddRow(new object[] { "Total ASP (VBScript):", solution.Summary.ASPLines.GetEffectiveLines(), "" });
			report.AddRow(new object[] { "Total VB6 (Design+Code):", this.solution.Summary.VB6Supported.GetEffectiveLines(), "" });
			report.AddRow(new object[] { "Total Supported ELOC:", supportedLinesTotal.GetEffectiveLines(), "(for VBUC license)" });
			report.AddRow(new object[] { "Total Supported Shared:", solution.Summary.SharedVB6Supported.GetEffectiveLines(), "" });
			report.AddRow(new object[] { "Total Supported: ", totalSupported.GetEffectiveLines(), "" });

            #region VBUCollector logging

            try
            {
                // One entry holds all five supported figures, in the same order as the inventory's
                // columns.
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                    VBUCConnectorManager.InventoryName.SupportedEloc,
                    "SupportedELOC", String.Empty, String.Empty, 1,
                    new[] {solution.Summary.ASPLines.GetEffectiveLines().ToString(),
                        this.solution.Summary.VB6Supported.GetEffectiveLines().ToString(),
                        supportedLinesTotal.GetEffectiveLines().ToString(),
                        solution.Summary.SharedVB6Supported.GetEffectiveLines().ToString(),
                        totalSupported.GetEffectiveLines().ToString()});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            #endregion

			// The detail table lists ASP and supported VB6 counts per category, and then their
			// combined total as the last row.
			report.AddRow(new object[] { "Detail", "", "" });
			report.AddTable(new object[]{"Type", "Count", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks"});
			report.AddTableRow(new object[] { SourceTypeEnum.ASP_AspFile.Description(), this.solution.Summary.ASPLines.FileCount, this.solution.Summary.ASPLines.VB6Code, this.solution.Summary.ASPLines.VB6Design, this.solution.Summary.ASPLines.VBScript, this.solution.Summary.ASPLines.HTMLCode, this.solution.Summary.ASPLines.JavaScript, this.solution.Summary.ASPLines.Comments, this.solution.Summary.ASPLines.Blanks });

            #region VBUCollector logging
            try
            {
                // The last value is the "order" column: 0 for ASP, then 1, 2, 3 and 4 for the VB6,
                // Total Supported, Total Unsupported and Total rows below.
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummary,
                SourceTypeEnum.ASP_AspFile.Description(), String.Empty, String.Empty, this.solution.Summary.ASPLines.FileCount,
                new[] { solution.Summary.ASPLines.VB6Code.ToString(), 
                        solution.Summary.ASPLines.VB6Design.ToString(),
                        solution.Summary.ASPLines.VBScript.ToString(),
                        solution.Summary.ASPLines.HTMLCode.ToString(),
                        solution.Summary.ASPLines.JavaScript.ToString(),
                        solution.Summary.ASPLines.Comments.ToString(),
                        solution.Summary.ASPLines.Blanks.ToString(),
                        "0"});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            #endregion

			report.AddTableRow(new object[] { "VB6 File", this.solution.Summary.VB6Supported.FileCount, this.solution.Summary.VB6Supported.VB6Code, this.solution.Summary.VB6Supported.VB6Design, this.solution.Summary.VB6Supported.VBScript, this.solution.Summary.VB6Supported.HTMLCode, this.solution.Summary.VB6Supported.JavaScript, this.solution.Summary.VB6Supported.Comments, this.solution.Summary.VB6Supported.Blanks });

            #region VBUCollector logging
            try
            {
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummary,
                "VB6 File",String.Empty,String.Empty, this.solution.Summary.VB6Supported.FileCount,
                new[] { this.solution.Summary.VB6Supported.VB6Code.ToString(), 
                        this.solution.Summary.VB6Supported.VB6Design.ToString(),
                        this.solution.Summary.VB6Supported.VBScript.ToString(),
                        this.solution.Summary.VB6Supported.HTMLCode.ToString(),
                        this.solution.Summary.VB6Supported.JavaScript.ToString(),
                        this.solution.Summary.VB6Supported.Comments.ToString(),
                        this.solution.Summary.VB6Supported.Blanks.ToString(),
                        "1"});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            #endregion

			// This spreadsheet total row is not logged. Its figures reach the inventory later as
			// the "Total Supported" entry with order 2.
			report.AddTableLastRow(new object[] { "Total", supportedLinesTotal.FileCount, supportedLinesTotal.VB6Code, supportedLinesTotal.VB6Design, supportedLinesTotal.VBScript, supportedLinesTotal.HTMLCode, supportedLinesTotal.JavaScript, supportedLinesTotal.Comments, supportedLinesTotal.Blanks });

			// Only VB6 has an unsupported part here; ASP lines are added unchanged to the full
			// total.
			LOCCounts vb6Total = solution.Summary.VB6Supported + solution.Summary.VB6Unsupported;
			LOCCounts fullTotal = vb6Total + solution.Summary.ASPLines;

			// Shared lines of both kinds are kept out of fullTotal ("Total ELOC") and are added
			// only in superTotal.
			LOCCounts sharedTotal = this.solution.Summary.SharedVB6Supported + solution.Summary.SharedVB6Unsupported;
			LOCCounts superTotal = fullTotal + sharedTotal;

			// This worksheet repeats the supported layout but includes unsupported VB6 lines, and
			// its ELOC row is the one marked for the migration project.
			report.NewWorksheet("Total Lines (With unsupported)", null);
			report.AddRow(new object[] { "Total ASP (VBScript):", this.solution.Summary.ASPLines.GetEffectiveLines(), "" });
			report.AddRow(new object[] { "Total VB6 (Design+Code): ", vb6Total.GetEffectiveLines(), "" });
			report.AddRow(new object[] { "Total ELOC: ", fullTotal.GetEffectiveLines(), " (for migration project)" });
			report.AddRow(new object[] { "Total Shared: ", sharedTotal.GetEffectiveLines(), "" });
			report.AddRow(new object[] { "Total: ", superTotal.GetEffectiveLines(), "" });

            #region VBUCollector logging
            try
            {
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                    VBUCConnectorManager.InventoryName.UnsupportedEloc,
                    "UnsupportedELOC", String.Empty, String.Empty, 1,
                    new[] {
                    solution.Summary.ASPLines.GetEffectiveLines().ToString(),
					vb6Total.GetEffectiveLines().ToString(),
					fullTotal.GetEffectiveLines().ToString(),
					sharedTotal.GetEffectiveLines().ToString(),
					superTotal.GetEffectiveLines().ToString()});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }
            #endregion

			report.AddRow(new object[] { "Detail", "", "" });
			report.AddTable(new object[]{"Type", "Count", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks"});
			report.AddTableRow(new object[] { "Total Supported", supportedLinesTotal.FileCount, supportedLinesTotal.VB6Code, supportedLinesTotal.VB6Design, supportedLinesTotal.VBScript, supportedLinesTotal.HTMLCode, supportedLinesTotal.JavaScript, supportedLinesTotal.Comments, supportedLinesTotal.Blanks });

            #region VBUCollector logging
            try
            {
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummary,
                "Total Supported", String.Empty, String.Empty, supportedLinesTotal.FileCount,
                new[] { supportedLinesTotal.VB6Code.ToString(), 
                        supportedLinesTotal.VB6Design.ToString(),
                        supportedLinesTotal.VBScript.ToString(),
                        supportedLinesTotal.HTMLCode.ToString(),
                        supportedLinesTotal.JavaScript.ToString(),
                        supportedLinesTotal.Comments.ToString(),
                        supportedLinesTotal.Blanks.ToString(),
                        "2"});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            #endregion

			// Only VB6Unsupported forms the unsupported row, which matches the way fullTotal was
			// built above.
			report.AddTableRow(new object[] { "Total Unsupported", this.solution.Summary.VB6Unsupported.FileCount, this.solution.Summary.VB6Unsupported.VB6Code, this.solution.Summary.VB6Unsupported.VB6Design, this.solution.Summary.VB6Unsupported.VBScript, this.solution.Summary.VB6Unsupported.HTMLCode, this.solution.Summary.VB6Unsupported.JavaScript , this.solution.Summary.VB6Unsupported.Comments, this.solution.Summary.VB6Unsupported.Blanks});

            #region VBUCollector logging
            try
            {
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummary,
                "Total Unsupported", String.Empty, String.Empty, solution.Summary.VB6Unsupported.FileCount,
                new[] { solution.Summary.VB6Unsupported.VB6Code.ToString(), 
                        solution.Summary.VB6Unsupported.VB6Design.ToString(),
                        solution.Summary.VB6Unsupported.VBScript.ToString(),
                        solution.Summary.VB6Unsupported.HTMLCode.ToString(),
                        solution.Summary.VB6Unsupported.JavaScript.ToString(),
                        solution.Summary.VB6Unsupported.Comments.ToString(),
                        solution.Summary.VB6Unsupported.Blanks.ToString(),
                        "3"});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            #endregion

			report.AddTableLastRow(new object[] { "Total", fullTotal.FileCount, fullTotal.VB6Code, fullTotal.VB6Design, fullTotal.VBScript, fullTotal.HTMLCode, fullTotal.JavaScript, fullTotal.Comments, fullTotal.Blanks });

            #region VBUCollector logging
            try
            {
                // The grand total goes to the inventory with order 4, after the four category
                // rows.
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummary,
                "Total", String.Empty, String.Empty, fullTotal.FileCount,
                new[] { fullTotal.VB6Code.ToString(), 
                        fullTotal.VB6Design.ToString(),
                        fullTotal.VBScript.ToString(),
                        fullTotal.HTMLCode.ToString(),
                        fullTotal.JavaScript.ToString(),
                        fullTotal.Comments.ToString(),
                        fullTotal.Blanks.ToString(),
                        "4"});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            #endregion

            #region VBUCollector logging
            try
            {
                // Created separately, after the other summary inventories, just before the
                // file-type worksheet.
                VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummaryByFileType,
                            new[]{ "Supported", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks" });
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            } 
            #endregion
            
            report.NewWorksheet("File Types Summary",null);
            report.AddTable(new object[] { "Type", "Supported", "Count", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks" });
			// One row per source type with its supported flag and counts. An empty list writes
			// only the table header and no last row.
			foreach (var k in this.solution.Summary.FileTypeSummaryList)
			{
			    string support = k.Key.Supported() ? "Yes" : "No";
				string[] rowValues = new string[] {k.Key.Description(),support, 
						Convert.ToString(k.Value.FileCount),
						Convert.ToString(k.Value.VB6Code),
						Convert.ToString( k.Value.VB6Design),
						Convert.ToString( k.Value.VBScript),
						Convert.ToString( k.Value.HTMLCode),
						Convert.ToString( k.Value.JavaScript),
						Convert.ToString( k.Value.Comments),
						Convert.ToString( k.Value.Blanks) };
                #region VBUCollector logging
                try
                {
                    VBUCConnectorManager.getInstance().AddInventoryEntry(
                        VBUCConnectorManager.InventoryName.EstimatedLinesOfCodeSummaryByFileType,
                        k.Key.Description(), String.Empty, String.Empty, k.Value.FileCount, 
                        new[] { 
                            support,
                            Convert.ToString(k.Value.VB6Code),
						    Convert.ToString( k.Value.VB6Design),
						    Convert.ToString( k.Value.VBScript),
						    Convert.ToString( k.Value.HTMLCode),
						    Convert.ToString( k.Value.JavaScript),
						    Convert.ToString( k.Value.Comments),
						    Convert.ToString( k.Value.Blanks)});
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(e);
                }

                #endregion
				// The row whose key equals the last entry's key is written with AddTableLastRow
				// and the rest with AddTableRow. Last() is evaluated again on each pass.
				if (solution.Summary.FileTypeSummaryList.Last().Key == k.Key)
				{
					report.AddTableLastRow(rowValues);
				}
				else
				{
					report.AddTableRow(rowValues);
				}
			}
            // Both dictionaries are keyed by reference Guid: one holds a single reference object
            // per Guid, the other the number of project references to it.
            Dictionary<String, TExternalReference> externalReferences = new Dictionary<String, TExternalReference>();
            Dictionary<string, int> referenceCount = new Dictionary<String, Int32>();

            this.GetExternalReferenceList(externalReferences, referenceCount);
            report.NewWorksheet("External References", null);
            report.AddTable(new object[] { "Friendly Name", "Version", "Name", "Projects", "Comment" });
            foreach (var r in externalReferences.Values)
            {
                string comment = "";
                // ".Net Library" takes priority over "Probably Internal"; a reference with neither
                // gets an empty comment.
                if(!String.IsNullOrEmpty(r.ManagedTlbInfo))
                {
                    comment = ".Net Library";
                }
                else if (r.InternalProbably)
                {
                    comment = "Probably Internal";
                }
                // Every Guid that GetExternalReferenceList puts into externalReferences also gets
                // a referenceCount entry, so this lookup finds its key.
                string[] row = new string[] {r.FriendlyName, 
					r.Version,
					r.CompleteName, 
					referenceCount[r.Guid].ToString(),
                    comment
                };
                // Last-row detection compares reference objects with Equals against the last value
                // of the dictionary.
                if (externalReferences.Values.Last().Equals(r))
                {
                    report.AddTableLastRow(row);
                }
                else
                {
                    report.AddTableRow(row);
                }
            }

            // A failed save leaves the summary out of reportsCreated without logging anything.
            if (report.SaveReport())
            {
                reportsCreated.Add(report.ReportPath, false);
            }
        }

	    /// <summary>
	    /// Builds the HTML summary page HTMLReports\Summary.html with the same figures as the XML
	    /// summary, formatted with FormatNum. It also writes the External_References spreadsheet in
	    /// the assessment folder. It returns the HTML page path, or an empty string if anything
	    /// throws, since the whole body sits in one try block whose catch only logs.
	    /// </summary>
	    public string GenerateSummaryReport()
        {
            
            // The HTML page goes into the HTMLReports subfolder of the output folder given to this
            // instance.
            string htmlReportsPath = Path.Combine(outputAssessmentPath, HtmlDirectoryName);
            string htmlReportPath = String.Empty;
            try
            {
                HTMLReport report = new HTMLReport(Path.Combine(htmlReportsPath, SUMMARY_NAME + ".html"), "Summary Report");
                report.AppendHtml("<h2>Summary</h2>");
                report.AppendHtml("<p>");
                report.AppendLine("Source Folder: " + this.solution.SourcePath);
                report.AppendLine("Date: " + DateTime.Now.ToShortDateString() + "  " + DateTime.Now.ToShortTimeString());

                report.AppendHtml("</p>");
                report.AddListHeader("Projects");
                report.AddListItem("VB6 Projects: " + FormatNum(solution.Projects.GetVb6ProjectCount()));
                report.AddListItem("ASP Roots: " + FormatNum(solution.Projects.GetAspProjectCount()));
                report.AddListItem("Total: " + FormatNum(solution.Projects.Count));
                report.EndList();

                report.AddListHeader("Only Supported ELOC:");
                LOCCounts onlySupported = this.solution.Summary.ASPLines + this.solution.Summary.VB6Supported;
                LOCCounts totalSupported = onlySupported + this.solution.Summary.SharedVB6Supported;
                report.AddListItem("Total ASP (VBScript): " + FormatNum(solution.Summary.ASPLines.GetEffectiveLines()));
                report.AddListItem("Total VB6 (Design+Code): " + FormatNum(this.solution.Summary.VB6Supported.GetEffectiveLines()));
                // The supported total is bolded through HTMLElementExtended, and plain string
                // items get no style.
                report.AddListItem(new HTMLElementExtended { Value = "Total Supported ELOC: " + FormatNum(onlySupported.GetEffectiveLines()) + " (for VBUC license)", Style = "font-weight:800;" });
                report.AddListItem("Additional Shared: " + FormatNum(this.solution.Summary.SharedVB6Supported.GetEffectiveLines()));
                report.AddListItem("Total Supported: " + FormatNum(totalSupported.GetEffectiveLines()));
                report.AddListItem("Detail");
                report.AddTableNoMargin("Type", "Count", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks");
                report.AddTableRow(
                    SourceTypeEnum.ASP_AspFile.Description(),
                    FormatNum(solution.Summary.ASPLines.FileCount),
                    FormatNum(solution.Summary.ASPLines.VB6Code),
                    FormatNum(solution.Summary.ASPLines.VB6Design),
                    FormatNum(solution.Summary.ASPLines.VBScript),
                    FormatNum(solution.Summary.ASPLines.HTMLCode),
                    FormatNum(solution.Summary.ASPLines.JavaScript),
                    FormatNum(solution.Summary.ASPLines.Comments),
                    FormatNum(solution.Summary.ASPLines.Blanks));
                report.AddTableRow("VB6 File",
                    FormatNum(solution.Summary.VB6Supported.FileCount),
                    FormatNum(solution.Summary.VB6Supported.VB6Code),
                    FormatNum(solution.Summary.VB6Supported.VB6Design),
                    FormatNum(solution.Summary.VB6Supported.VBScript),
                    FormatNum(solution.Summary.VB6Supported.HTMLCode),
                    FormatNum(solution.Summary.VB6Supported.JavaScript),
                    FormatNum(solution.Summary.VB6Supported.Comments),
                    FormatNum(solution.Summary.VB6Supported.Blanks));
                // The total row bolds every cell by giving each its own HTMLElementExtended.
                report.AddTableRow(new HTMLElementExtended { Style = "font-weight:800; ", Value = "Total" },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.FileCount) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.VB6Code) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.VB6Design) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.VBScript) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.HTMLCode) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.JavaScript) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.Comments) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(onlySupported.Blanks) });
                report.EndTable();
                report.EndList();

                // Same composition as the XML summary: fullTotal is VB6 supported plus unsupported
                // plus ASP, and superTotal adds the shared lines of both kinds.
                report.AddListHeader("Total Lines (With unsupported):");
                LOCCounts vb6Totals = this.solution.Summary.VB6Supported + this.solution.Summary.VB6Unsupported;
                LOCCounts fullTotal = vb6Totals + this.solution.Summary.ASPLines;
                LOCCounts totalShared = this.solution.Summary.SharedVB6Supported + this.solution.Summary.SharedVB6Unsupported;
                LOCCounts superTotal = fullTotal + totalShared;
                report.AddListItem("Total ASP (VBScript): " + FormatNum(this.solution.Summary.ASPLines.GetEffectiveLines()));
                report.AddListItem("Total VB6 (Design+Code): " + FormatNum(vb6Totals.GetEffectiveLines()));
                report.AddListItem(new HTMLElementExtended { Value = "Total ELOC: " + FormatNum(fullTotal.GetEffectiveLines()) + " (for migration project)", Style = "font-weight:800;" });
                report.AddListItem("Additional Shared: " + FormatNum(totalShared.GetEffectiveLines()));
                report.AddListItem("Total: " + FormatNum(superTotal.GetEffectiveLines()));


                report.AddListItem("Detail");
                report.AddTableNoMargin("Type", "Count", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks");

                report.AddTableRow("Total Supported", FormatNum(onlySupported.FileCount), FormatNum(onlySupported.VB6Code), FormatNum(onlySupported.VB6Design), FormatNum(onlySupported.VBScript), FormatNum(onlySupported.HTMLCode), FormatNum(onlySupported.JavaScript), FormatNum(onlySupported.Comments), FormatNum(onlySupported.Blanks));
                report.AddTableRow("Total Unsupported", FormatNum(this.solution.Summary.VB6Unsupported.FileCount), FormatNum(this.solution.Summary.VB6Unsupported.VB6Code), FormatNum(this.solution.Summary.VB6Unsupported.VB6Design), FormatNum(this.solution.Summary.VB6Unsupported.VBScript), FormatNum(this.solution.Summary.VB6Unsupported.HTMLCode), FormatNum(this.solution.Summary.VB6Unsupported.JavaScript), FormatNum(this.solution.Summary.VB6Unsupported.Comments), FormatNum(this.solution.Summary.VB6Unsupported.Blanks));
                report.AddTableRow(new HTMLElementExtended { Style = "font-weight:800; ", Value = "Total" },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.FileCount) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.VB6Code) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.VB6Design) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.VBScript) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.HTMLCode) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.JavaScript) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.Comments) },
                    new HTMLElementExtended { Style = "font-weight:800; ", Value = FormatNum(fullTotal.Blanks) });
                report.EndTable();
                report.EndList();

                report.AddH2("File Types Summary");
                report.AddTable("Type", "Supported", "Count", "VB6 Code", "VB6 Design", "VBScript", "HTML Code", "JavaScript", "Comments", "Blanks");
                foreach (KeyValuePair<SourceTypeEnum, LOCCounts> k in this.solution.Summary.FileTypeSummaryList)
                {                   
                    // Unsupported types show No wrapped in a span, while supported ones show plain
                    // Yes.
                    string supported = k.Key.Supported() ? "Yes" : "<span>No</span>";
                    report.AddTableRow(k.Key.Description(), supported, FormatNum(k.Value.FileCount),
                             FormatNum(k.Value.VB6Code),
                             FormatNum(k.Value.VB6Design),
                             FormatNum(k.Value.VBScript),
                             FormatNum(k.Value.HTMLCode),
                             FormatNum(k.Value.JavaScript),
                             FormatNum(k.Value.Comments),
                             FormatNum(k.Value.Blanks));
                }
                report.EndTable();

                Dictionary<String, TExternalReference> externalReferences = new Dictionary<String, TExternalReference>();
                Dictionary<string, int> referenceCount = new Dictionary<String, Int32>();
                this.GetExternalReferenceList(externalReferences, referenceCount);
                // A separate spreadsheet gets the same external-reference table. It is saved below
                // but never added to reportsCreated.
                XMLSpreadsheetReport reportReferencesXml = new XMLSpreadsheetReport(Path.Combine(outputAssessmentPath, SUMMARY_REF_XML), SUMMARY_REF_XML_TITTLE, null);


                var sheetName = "External References";
                var tableTittles = new[] { "Friendly Name", "Version", "Library Name", "Projects", "Comment" };
                report.AddH2(sheetName);
                report.AddTable(tableTittles);

                //Xml
                reportReferencesXml.AddRow(new object[] {sheetName});
                reportReferencesXml.AddTable(tableTittles);
                foreach (var r in externalReferences.Values)
                {
                    // Comments are wrapped in span tags in both outputs. An empty CompleteName
                    // adds " unresolved", so a managed reference with no name becomes "<span>.Net
                    // Library unresolved</span>" and one with nothing else becomes "<span>
                    // unresolved</span>".
                    var comment = "<span>";
                    if (!String.IsNullOrEmpty(r.ManagedTlbInfo))
                    {
                        comment += ".Net Library";
                    }
                    else if (r.InternalProbably)
                    {
                        comment += "Probably Internal";
                    }
                    if (string.IsNullOrEmpty(r.CompleteName))
                    {
                        comment += " unresolved";
                    }
                    comment += "</span>";
                    report.AddTableRow(r.FriendlyName,
                                        r.Version,
                                        r.CompleteName,
                                        referenceCount[r.Guid].ToString(),
                                        comment);
                    // The spreadsheet receives the count as a number, while the HTML row receives
                    // it as text.
                    reportReferencesXml.AddTableRow(r.FriendlyName,
                                       r.Version,
                                       r.CompleteName,
                                       referenceCount[r.Guid],
                                       comment);
                }
                // An all-empty last row closes the spreadsheet table, so every reference row is
                // written with AddTableRow.
                reportReferencesXml.AddTableLastRow("","","","","");
                
                reportReferencesXml.SaveReport();

                report.AddH2(" ");
                report.EndTable();
                report.AppendLine("");
                report.Save();
                // The path is taken only after Save, so an exception in Save leaves the method
                // returning an empty string.
                htmlReportPath = report.ReportPath;
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            return htmlReportPath;
        }

	    /// <summary>
	    /// Turns a braced id, one that starts with "{", into the project description stored in
	    /// guidsAndProjects. Any other id, an unknown braced id or null is returned as is.
	    /// </summary>
	    public String GetReferenceString(String refId)
        {
            if (refId!=null && refId.StartsWith("{")){
                String desc;
                if (solution.Projects.guidsAndProjects.TryGetValue(refId, out desc))
                {
                    return desc;
                }
            }
            return refId;
        }

		/// <summary>
		/// Writes References.html, References.xml and the four DependenctGraph CSV files, listing
		/// each project's internal, resolved external and unresolved references. Resolved libraries
		/// go to the connector as external libraries, internal ones as project references, and
		/// unresolved ones to the UnresolvedReferences inventory. It returns SaveStringBuilder's
		/// result for the HTML page.
		/// </summary>
		public bool GenerateReferenceReport()
        {
            // The HTML page lives in HTMLReports and the XML one folder up, which is why the page
            // links to ..\References.xml.
            String htmlReportPath = Path.Combine(outputAssessmentPath, HtmlDirectoryName, "References.html");
            String xmllocReportPath = Path.Combine(outputAssessmentPath, ReferencesName + ".xml");

            // The node lists hold one name per line under a single header word, and the edge lists
            // hold "From,To" pairs. Values are written without quoting.
            StringBuilder internalProjects = new StringBuilder("InternalProject\n");
            StringBuilder externalProjects = new StringBuilder("ExternalRef\n");

            StringBuilder internalDepGraph = new StringBuilder("From,To\n");
            StringBuilder externalDepGraph = new StringBuilder("From,To\n");

            XMLSpreadsheetReport xmlReport = new XMLSpreadsheetReport(xmllocReportPath, "Reference Report", null);

            StringBuilder htmlBuilder = new StringBuilder();

            htmlBuilder.Append(HTMLExportUtils.GetHtmlResource("header"));
            htmlBuilder.AppendLine("<h2>References</h2>");
            htmlBuilder.AppendLine("<a href=\"..\\References.xml\"> <img src=\"css/images/excel.gif\" alt=\"Xml Spreadsheet\" />Xml Spreadsheet</a>");		
		
			xmlReport.AddRowH2("Reference Report");

			StringBuilder internalRefs = new StringBuilder();
			StringBuilder externalRefs = new StringBuilder();
            StringBuilder externalResolvedRefs = new StringBuilder();
            StringBuilder referenceInternalRows = new StringBuilder();
			StringBuilder referenceExternalResolvedRows = new StringBuilder();
			StringBuilder referenceExternalUnresolvedRows = new StringBuilder();

            bool inventoryHasBeenCreated = false;

            // Projects are visited in the collection's own order, not sorted by Order as in the
            // LOC reports.
            foreach (TUpgradeProject project in this.solution.Projects)
            {
                internalProjects.AppendLine(project.Path);
                // The per-project builders are recreated here, so each project's three sections
                // hold only its own references.
                internalRefs = new StringBuilder("<h3>Internal References</h3><ul>");
                externalResolvedRefs = new StringBuilder("<h3>External References</h3><ul>");
                externalRefs = new StringBuilder("<h3>Unresolved References</h3><ul>");

				referenceInternalRows = new StringBuilder(ExcelExportUtils.GetRowH2("Internal References"));
				referenceExternalResolvedRows = new StringBuilder(ExcelExportUtils.GetRowH2("External References"));
				referenceExternalUnresolvedRows = new StringBuilder(ExcelExportUtils.GetRowH2("Unresolved References"));
                htmlBuilder.Append(HTMLExportUtils.AddListHeader(project.Path).ToString());
                xmlReport.AddEmptyRow();
                xmlReport.AddHeaderRow(project.Path);
                foreach (Zenletia.VBUMKernel.Interfaces.IReference reference in project.References)
                {
                    if (reference is TResolvedReference)
                    {
                        TResolvedReference tRef = reference as TResolvedReference;
                        if (tRef.Internal)
                        {
                            // Internal edges name the target through GetReferenceString, so a
                            // braced project id appears as its description, and the connector
                            // receives the same name.
                            internalDepGraph.AppendLine(String.Format("{0},{1}", project.Path, GetReferenceString(tRef.RefId)));
                            internalRefs.AppendLine("<li>" + tRef.RefId + "</li>");
                            referenceInternalRows.AppendLine(ExcelExportUtils.GetRow(tRef.RefId));
                            try
                            {
                                VBUCConnectorManager.getInstance().AddProjectReference(
                                    project.Path,
                                    GetReferenceString(tRef.RefId));
                            }
                            catch (Exception e)
                            {
                                Logger.Instance.AddEntry(e);
                            }
                        }
                        else
                        {
                            // A resolved non-internal reference is matched to the solution's
                            // external reference. If none is found, nothing is recorded for it
                            // anywhere.
                            TExternalReference externalRef = solution.GetResolvedExternalRef(tRef);
                            if (externalRef != null)
                            {
                                externalDepGraph.AppendLine(String.Format("{0},{1}", project.Path, externalRef.FriendlyName));
                                // A matched reference whose binary is missing on disk is listed
                                // and reported as unresolved, while its graph edge is still
                                // written without the "(unresolved)" prefix.
                                if (!File.Exists(externalRef.AbsolutePath))
                                {
                                    externalRefs.AppendLine("<li>" + externalRef.FriendlyName + " " + externalRef.Version + "</li>");
                                    referenceExternalUnresolvedRows.AppendLine(ExcelExportUtils.GetRow(externalRef.FriendlyName + " " + externalRef.Version));
                                    ReportUnresolvedReferenceToAssessmentModel(
                                        ref inventoryHasBeenCreated,
                                        externalRef.FriendlyName,//SourceFile,
                                        project.Path, 
                                        externalRef.FriendlyName,//ClassId,
                                        externalRef.Version,
                                        project.Name);
                                }
                                else
                                {
                                    // The same precedence as in the summaries, but read from the
                                    // project's reference rather than the solution-level one, and
                                    // it appears only in the HTML list.
                                    string comment = "";
                                    if (!String.IsNullOrEmpty(tRef.ManagedTlbInfo))
                                    {
                                        comment = "<span> * .Net Library</span>";
                                    }
                                    else if (tRef.InternalProbably)
                                    {
                                        comment = "<span> * Probably Internal</span>";
                                    }
                                    externalResolvedRefs.AppendLine("<li>" + externalRef.FriendlyName + " " + externalRef.Version + comment + "</li>");
                                    referenceExternalResolvedRows.AppendLine(ExcelExportUtils.GetRow(externalRef.FriendlyName + " " + externalRef.Version));
                                    try
                                    {
                                        // CompleteName is passed both as the library key and as
                                        // its name, and the project link uses the same key.
                                        VBUCConnectorManager.getInstance().AddExternalLibrary(
                                            externalRef.CompleteName,
                                            externalRef.Version,
                                            externalRef.FriendlyName,
                                            externalRef.CompleteName,
                                            "Dll");
                                        VBUCConnectorManager.getInstance().AddExternalLibraryReferences(
                                            project.Path,
                                            externalRef.CompleteName);
                                    }
                                    catch (Exception e)
                                    {
                                        Logger.Instance.AddEntry(e);
                                    }
                                }
                            }
                        }
                    }
                    else if (reference is TExternalReference)
                    {
                        TExternalReference etRef = reference as TExternalReference;
                        if (etRef != null || etRef.RefType == "unresolved")
                        {
                            // Unresolved external references get "(unresolved)" before the name in
                            // the graph edge, which keeps them apart from resolved libraries of
                            // the same name.
                            externalDepGraph.AppendLine(String.Format("{0},(unresolved){1}", project.Path, etRef.FriendlyName));
                            externalRefs.AppendLine("<li>" + etRef.FriendlyName + " " + etRef.Version + "</li>");
                            referenceExternalUnresolvedRows.AppendLine(ExcelExportUtils.GetRow(etRef.FriendlyName + " " + etRef.Version));
                            ReportUnresolvedReferenceToAssessmentModel(
                                ref inventoryHasBeenCreated,
                                etRef.FriendlyName,//SourceFile,
                                project.Path, 
                                etRef.FriendlyName,//ClassId,
                                 etRef.Version,
                                 project.Name);
                        }
                    }else if(reference is TDynamicReference)
                    {
                        // Dynamic references are listed by ClassId only and add no graph edge.
                        // Their inventory entry leaves version at its default of "1".
                        TDynamicReference etRef = reference as TDynamicReference;
                        if (etRef != null)
                        {
                            externalRefs.AppendLine("<li>" + etRef.ClassId + "</li>");
                            referenceExternalUnresolvedRows.AppendLine(ExcelExportUtils.GetRow(etRef.ClassId));
                            ReportUnresolvedReferenceToAssessmentModel(
                                ref inventoryHasBeenCreated,
                                etRef.SourceFile,
                                project.Path,
                                etRef.ClassId,
                                projectName: project.Name);
                        }
                    }
                }
                // Each section closes its own list, and one more closing tag follows for the
                // project's list header.
                htmlBuilder.Append(internalRefs + "</ul>");
                htmlBuilder.Append(externalResolvedRefs + "</ul>");
                htmlBuilder.Append(externalRefs + "</ul>");
                htmlBuilder.AppendLine("</ul>");
                htmlBuilder.AppendLine("<br/>");
				// The spreadsheet gets all internal rows, then resolved ones, then unresolved ones
				// for each project, whatever order the references were met in.
				xmlReport.Append(referenceInternalRows);
				xmlReport.Append(referenceExternalResolvedRows);
				xmlReport.Append(referenceExternalUnresolvedRows);
				xmlReport.AddEmptyRow();				   
           }

            htmlBuilder.Append(HTMLExportUtils.GetHtmlResource("footer"));
            xmlReport.SaveReport();
   
            // The CSVs are written after the HTML and XML content is complete. The external node
            // file holds only its header because nothing is appended to externalProjects.
            SaveStringBuilder(internalProjects, Path.Combine(outputAssessmentPath, csvInternalNodes));
            SaveStringBuilder(externalProjects, Path.Combine(outputAssessmentPath, csvExternalNodes));
            SaveStringBuilder(internalDepGraph, Path.Combine(outputAssessmentPath, csvInternalReferences));
            SaveStringBuilder(externalDepGraph, Path.Combine(outputAssessmentPath, csvExternalReferences));

            return SaveStringBuilder(htmlBuilder, htmlReportPath);
        }

        /// <summary>
        /// Adds one entry to the UnresolvedReferences inventory and creates that inventory on the
        /// first call. The ref flag is shared by every call in one GenerateReferenceReport run and
        /// becomes true even when creation throws, so creation is tried only once.
        /// </summary>
        private void ReportUnresolvedReferenceToAssessmentModel(
                                                                ref bool inventoryHasBeenCreated,
                                                                String sourceFile,
                                                                String path,
                                                                String classId,
                                                                String version = "1",
                                                                String projectName = null)
        {
            try
            {
                if (!inventoryHasBeenCreated)
                {
                    VBUCConnectorManager.getInstance().AddInventory(
                        VBUCConnectorManager.InventoryName.UnresolvedReferences,
                        new[] { "Project", "LibraryName", "Version" });
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }
            finally
            {
                inventoryHasBeenCreated = true;
            }
            try
            {
                // The first value is the project name unless the name is null or only spaces, in
                // which case the project path is used; then the library or class id and the
                // version follow.
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                    VBUCConnectorManager.InventoryName.UnresolvedReferences,
                    sourceFile, path, String.Empty, 1,
                    new[] { 
                            ( !String.IsNullOrEmpty(projectName != null? projectName.Replace(" ", String.Empty):null) ? projectName : path 
                            ),
                            classId,
                            version});
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }
        }

        /// <summary>
        /// Creates the target folder when missing, which the DependenctGraph and HTMLReports
        /// subfolders need, then overwrites the file. The result is always true; I/O errors are
        /// thrown to the caller rather than returned as false.
        /// </summary>
        private bool SaveStringBuilder(StringBuilder content, String savePath)
        {
            string directory = Path.GetDirectoryName(savePath);
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            // Encoding.UTF8 makes StreamWriter write a byte-order mark before the content.
            using (StreamWriter stwrt = new StreamWriter(savePath, false, Encoding.UTF8))
            {
                stwrt.Write(content.ToString());
                stwrt.Flush();
                stwrt.Close();
            }
            return true;
        }

        /// <summary>
        /// Fills two dictionaries keyed by Guid: one reference object per Guid, and how many
        /// project references point to it. Solution-level references start at 0 and are increased
        /// by each matching project reference. A project-level TExternalReference that the solution
        /// does not list enters with count 1 and grows on later matches.
        /// </summary>
        private void GetExternalReferenceList(Dictionary<String, TExternalReference> externalReferences, Dictionary<String, Int32> referenceCount)
        {
            try
            {
                // Duplicate Guids in the solution list keep the first object and a single counter.
                foreach (TExternalReference extRef in solution.ExternalReferences)
                {
                    if (!externalReferences.ContainsKey(extRef.Guid))
                    {
                        externalReferences.Add(extRef.Guid, extRef);
                    }
                    if (!referenceCount.ContainsKey(extRef.Guid))
                    {
                        referenceCount.Add(extRef.Guid, 0);
                    }
                }
                foreach (TUpgradeProject proj in this.solution.Projects)
                {
                    foreach (Zenletia.VBUMKernel.Interfaces.IReference reference in proj.References)
                    {
                        TResolvedReference tRef = reference as TResolvedReference;
                        if (tRef != null)
                        {
                            // A resolved reference counts only when it is not internal and its
                            // RefId equals one of the Guid keys added above, so unmatched resolved
                            // references are ignored.
                            if (!tRef.Internal && referenceCount.ContainsKey(tRef.RefId))
                            {
                                referenceCount[tRef.RefId]++;
                            }
                        }
                        else if (reference is TExternalReference)
                        {
                            TExternalReference etRef = reference as TExternalReference;
                            if (etRef != null)
                            {
                                // For example, a Guid listed once by the solution and referenced
                                // by two projects ends with a count of 2.
                                if (referenceCount.ContainsKey(etRef.Guid))
                                {
                                    referenceCount[etRef.Guid]++;
                                }
                                else
                                {
                                    if (!externalReferences.ContainsKey(etRef.Guid))
                                    {
                                        externalReferences.Add(etRef.Guid, etRef);
                                    }
                                    // The InternalProbably value of the project's reference is
                                    // copied onto the stored entry, so the comment column shows
                                    // that reference's value.
                                    externalReferences[etRef.Guid].InternalProbably = etRef.InternalProbably;
                                    if (!referenceCount.ContainsKey(etRef.Guid))
                                    {
                                        referenceCount.Add(etRef.Guid, 1);
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception bigex)
            {
                throw bigex;
            }
        }

        /// <summary>
        /// Writes &lt;solution name&gt;_LOC_Report into the solution's source folder, with one
        /// section per project giving each file's code, comment, blank and design counts and a
        /// grand total. Any exception is logged with a fixed message and no report is saved or
        /// registered.
        /// </summary>
        public void GenerateLinesOfCodeReport()
        {
            try
            {
                // This is the only report whose path starts from solution.SourcePath instead of
                // the output folder.
                XMLSpreadsheetReport logReportGenerator = new XMLSpreadsheetReport(Path.Combine(this.solution.SourcePath, this.solution.Name + "_LOC_Report"), LOC_DETAILED_TITTLE, null);
                logReportGenerator.AddHeaderRow("Lines of code per project", "LOC");


                // Unlike GenerateDependencyReport, this loop does not call ResetProjectIndex
                // before reading projects with GetNextProjectInOrder.
                TUpgradeProject project = solution.Projects.GetNextProjectInOrder();
                while (project != null)
                {
                    logReportGenerator.AddRowH2(project.Path, project.AllLOCCounts.GetEffectiveLines());
                    logReportGenerator.AddRowH2("", "", "Code", "Comment", "Blank", "Design", "Supported");
                    // The directory of the combined path is taken for every project, ASP ones
                    // included, unlike the other reports, where ASP roots are used as they are.
                    string root = Path.Combine(project.SourcePath, project.Path);
                    root = Path.GetDirectoryName(root);
                    foreach (SourceFileBasic file in project.SourceFilesAll.Values)
                    {
                        string sourceFilename = String.Empty;
                        // No backslashes are trimmed here, so C:\src\App\Mod.bas under the root
                        // C:\src\App is shown as \Mod.bas.
                        if (file.Filename.StartsWith(root))
                        {
                            sourceFilename = file.Filename.Replace(root, "");
                        }
                        else
                        {
                            sourceFilename = file.Filename;
                        }
                        string supported = file.Supported ? "Yes" : "No";
                        // ASP files report their VBScript count in the Code column and all other
                        // files their VB6 code count.
                        int code = (file.SourceTypeDetail == SourceTypeEnum.ASP_AspFile) ? file.LineCounts.VBScript : file.LineCounts.VB6Code;
                        logReportGenerator.AddRow(sourceFilename, "", code, file.LineCounts.Comments, file.LineCounts.Blanks, file.LineCounts.VB6Design, supported);
                    }

                    logReportGenerator.AddEmptyRow();
                    project = solution.Projects.GetNextProjectInOrder();
                }
                // The grand total is the solution's TotalCodeLines, not a sum of the project rows
                // above.
                logReportGenerator.AddRowH2("Total lines of code:", "", solution.TotalCodeLines);

                logReportGenerator.AddEmptyRow();
                logReportGenerator.SaveReport();
            }
            catch (Exception)
            {
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "Could not auto generate the LOC report");
            }
        }

        /// <summary>
        /// Name of the root project whose tree is being printed. GenerateDependencyReport sets it
        /// and ProcessNode reads it, so ProcessNode is only meaningful inside that loop.
        /// </summary>
        string currentProjectForDependency;
        /// <summary>
        /// Builds one tree of reachable internal projects per project and prints each tree as
        /// indented rows in Dependency_Report. Each edge goes to the DependencyReport inventory
        /// with its depth. The file is registered only if SaveReport succeeds, and any exception is
        /// logged with its message.
        /// </summary>
        public void GenerateDependencyReport()
        {
            try
            {
                currentProjectForDependency = String.Empty;
                string reportPath = Path.Combine(outputAssessmentPath, AssessmentDependencyName);
                Dictionary<string, TreeNode> processed = new Dictionary<string, TreeNode>();
                List<TreeNode> nodes = new List<TreeNode>();

                // The index is reset so the loop below starts from the first project in order.
                solution.Projects.ResetProjectIndex();
                TUpgradeProject proj = solution.Projects.GetNextProjectInOrder();
                while (proj != null)
                {
                    // Clearing the processed map for every root gives each root a full tree of its
                    // own, instead of later roots meeting projects that earlier roots had already
                    // expanded.
                    processed.Clear();
                    // Every project yields a node, including projects without internal references,
                    // which appear as a heading with no rows.
                    TreeNode node = GetReachableProjectsNode(proj.Path, processed);
                    if (node != null)
                    {
                        nodes.Add(node);
                    }

                    proj = solution.Projects.GetNextProjectInOrder();
                }

                XMLSpreadsheetReport report = new XMLSpreadsheetReport(reportPath, ASSESSMENT_DEPENDENCY_TITTLE, null);
                report.AddEmptyRow();
                bool inventoryHasBeenCreated = false;
                foreach (TreeNode node in nodes)
                {
                    currentProjectForDependency = node.Text;
                    report.AddRowH2(node.Text);
                    // The inventory is created at the first root, even if no root has children.
                    // The finally block stops it from being tried again after a failure.
                    if (!inventoryHasBeenCreated)
                    {
                        try
                        {
                            try
                            {
                                VBUCConnectorManager.getInstance().AddInventory(VBUCConnectorManager.InventoryName.DependencyReport,new string[3] { 
                        "Project" ,
                        "Dependency",
                        "level" });
                            }
                            catch (Exception e)
                            {
                                Logger.Instance.AddEntry(e);
                            }
                        }
                        finally
                        {
                            inventoryHasBeenCreated = true;
                        }
                    }
                    // Direct children start at level 1, so the root name is the heading row and
                    // its dependencies are indented one cell.
                    foreach (TreeNode child in node.Nodes)
                    {
                        ProcessNode(report, child, 1);
                    }

                    report.AddEmptyRow();
                }

                if (report.SaveReport())
                {
                    reportsCreated.Add(report.ReportPath, true);
                }
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(
                    VBUCLoggingLevel.ERROR,
                    "Exception generating report " + e.Message);
            }
        }

        /// <summary>
        /// Writes one row with `level` empty cells before the node text, so depth becomes
        /// indentation, and recurses into children with level + 1. For example, level 2 gives ["",
        /// "", "C"]. Each row also goes to the inventory with the current root and the level as
        /// decimal text.
        /// </summary>
        private void ProcessNode(XMLSpreadsheetReport report, TreeNode child, int level)
        {
            List<String> cols = new List<string>();
            for (int i = 0; i < level; i++)
            {
                cols.Add(String.Empty);
            }
            cols.Add(child.Text);

            try
            {
                VBUCConnectorManager.getInstance().AddInventoryEntry(
                                    VBUCConnectorManager.InventoryName.DependencyReport,
                                    child.Text, currentProjectForDependency, String.Empty, 1,
                                    new[] { currentProjectForDependency,
                                            child.Text,
                                            level.ToString("D") });
            }
            catch (Exception e)
            {
                Logger.Instance.AddEntry(e);
            }

            object[] row = cols.ToArray();
            report.AddRow(row);
            foreach (TreeNode child1 in child.Nodes)
            {
                ProcessNode(report, child1, level + 1);
            }
        }

        /// <summary>
        /// Builds the tree of internal references under projPath, depth first. A project already
        /// expanded in this root's map comes back as a leaf "Processed reference to X", which also
        /// stops cycles. For example, with A→B, A→C and B→C, the tree for A is B→C, then a leaf for
        /// C.
        /// </summary>
        private TreeNode GetReachableProjectsNode(String projPath, Dictionary<String, TreeNode> processed)
        {
            // The node is recorded before its references are visited, so a cycle back to a project
            // still being expanded hits this check and becomes a processed leaf.
            if (!processed.ContainsKey(projPath))
            {
                TreeNode node = new TreeNode(projPath);
                processed.Add(projPath, node);
                try
                {
                    // A path that is not a known project gives a node without children. Lookup
                    // errors are logged, and the node built so far is still returned.
                    TUpgradeProject project = solution.Projects.GetProjectFromPath(projPath);
                    if (project != null)
                    {
                        foreach (Zenletia.VBUMKernel.Interfaces.IReference reference in project.References)
                        {
                            // Only internal resolved references are followed, and the RefId is
                            // looked up as a project path. A reference to the project itself is
                            // skipped by a case-insensitive comparison.
                            if (reference is TResolvedReference
                                && (reference as TResolvedReference).Internal
                                && !((reference as TResolvedReference).RefId.Equals(projPath,StringComparison.InvariantCultureIgnoreCase)))
                            {
                                TreeNode childNode = GetReachableProjectsNode((reference as TResolvedReference).RefId, processed);
                                if (childNode != null)
                                {
                                    node.Nodes.Add(childNode);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    Logger.Instance.AddEntry(
                        VBUCLoggingLevel.ERROR,
                        "Exception getting references from project." + e.Message);
                }
                return node;
            }
            return new TreeNode("Processed reference to " + projPath);
        }

        /// <summary>
        /// Copies the style files into &lt;solution.OutputPath&gt;\Assessment\HTMLReports. This
        /// matches the folder of the HTML reports only when the output folder is the default one
        /// set by the one-argument constructor.
        /// </summary>
        public void CopyStyleFilesToFolder()
        {
            HTMLExportUtils.CopyStyleFilesToFolder(Path.Combine(solution.OutputPath,AssessmentDirectoryName,HtmlDirectoryName));
        }

        #endregion Report generation

    }
}
