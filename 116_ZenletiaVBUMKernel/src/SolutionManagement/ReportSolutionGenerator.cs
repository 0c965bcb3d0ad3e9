/*
 * Builds report artifacts for an upgrade solution. ReportDescriptor collects named
 * ReportDescriptorPage tables and writes them as worksheets of one XML spreadsheet.
 * XmlToHtmlTransform maps XML report paths to HTML paths and runs an XSLT on the flagged ones.
 * ReportSolutionStructure renders the solution's projects, library usage and file line counts as
 * an XmlDocument. ReportUtilities works out two lookups once, in its constructor: the extra
 * projects that hold each shared file, and groups of possibly duplicated source files.
 * TelemetriaProxy is a lazily created singleton that logs every event and forwards it to telemetry
 * collectors only when the user setting leaves telemetry on.
 */
using Zenletia.VBUMKernel.SolutionBackwardCompatibility;
using Zenletia.VBUMReportGenerator;
using Zenletia.VBUpgrade;
using Assessment.Report;
using MemberData = Assessment.Report.MemberData;
using ProjectData = Assessment.Report.ProjectData;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	/// <summary>
	/// Holds report pages keyed by page name, which becomes the worksheet name; lookups ignore
	/// case, so "Summary" and "SUMMARY" are the same key and adding both throws.
	/// </summary>
	public class ReportDescriptor
	{
		private Dictionary<string, ReportDescriptorPage> pages;

		public ReportDescriptor()
		{
			pages = new Dictionary<string, ReportDescriptorPage>(StringComparer.InvariantCultureIgnoreCase);
		}

		/// <summary>
		/// Returns a snapshot copy of the names, so later Add or Clear calls do not change a list
		/// already handed out.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<string> Names => pages.Keys.ToList().AsReadOnly();

        /// <summary>
        /// Throws KeyNotFoundException for an unknown name rather than returning null.
        /// </summary>
        public ReportDescriptorPage Item(string name)
		{
			return pages[name];
		}

		public void Add(string name, ReportDescriptorPage value)
		{
			pages.Add(name, value);
		}

		public void Clear()
		{
			pages.Clear();
		}

		public System.Collections.ObjectModel.ReadOnlyCollection<ReportDescriptorPage> Pages => pages.Values.ToList().AsReadOnly();

        /// <summary>
        ///     Generates a XML file containing all T-UP-M project pages with report info
        /// </summary>
        public bool GenerateXmlReport(string targetFilePath)
		{
			// Needs at least one page, because First throws on an empty dictionary. The first page
			// in enumeration order seeds the spreadsheet and names its first worksheet. Every page
			// is written in the same order: header rows, column titles, data rows, totals row,
			// footer rows.
			var page = pages.First().Value;
			var report = (new XMLSpreadsheetReport(targetFilePath, pages.First().Key, page.TableColumnAttributes))
				.Append(page.HeaderRows)
				.AddTable(page.TableColumnTitles)
				.AddTableRows(page.TableRows)
				.AddTableLastRow(page.TableTotalsRow)
				.Append(page.FooterRows);

		    // Pairs each entry with its position and keeps positions above zero, which leaves
		    // every page after the one already written; each gets its own worksheet.
		    var other = pages.Select((Page, Index) => new {Page, Index}).Where(page=>page.Index > 0); ;

		    foreach (var pageData in other)
		    {
		        var desc = pageData.Page.Value;
                var name = pageData.Page.Key;
                report.NewWorksheet(name, desc.TableColumnAttributes)
                    .Append(desc.HeaderRows)
                    .AddTable(desc.TableColumnTitles)
                    .AddTableRows(desc.TableRows)
                    .AddTableLastRow(desc.TableTotalsRow)
                    .Append(desc.FooterRows);
            }

		    // The method's result is whatever SaveReport returns.
		    return report.SaveReport();
        }
	}

	/// <summary>
	/// One worksheet's content, with a column count fixed at construction. Every column-shaped
	/// array (attributes, titles, totals and each data row) must have exactly that length, or an
	/// exception with ColumnsDoNotMatch is thrown. For example, with 3 columns TableRowAdd(new[]
	/// {"a", "b"}) throws, while a three-element row is stored.
	/// </summary>
	public class ReportDescriptorPage
	{
		private const string ColumnsDoNotMatch = "Element is null or number of subelements do not match with predefined columns for item";

		private int columns;
		private List<string> headerRows;
		private string[] tableColumnAttributes;
		private string[] tableColumnTitles;
		private List<string[]> tableRows;
		private string[] tableTotalsRow;
		private List<string> footerRows;

		public ReportDescriptorPage(int columns)
		{
			this.columns = columns;
			headerRows = new List<string>();
			// Defaults are arrays of the right length filled with nulls, so a page whose
			// attributes, titles or totals are never set hands nulls to the report.
			tableColumnAttributes = new string[columns];
			tableColumnTitles = new string[columns];
			tableRows = new List<string[]>();
			tableTotalsRow = new string[columns];
			footerRows = new List<string>();
		}

		/// <summary>
		/// Unlike the column arrays, header and footer lists are replaced without any check, so
		/// null can be assigned here.
		/// </summary>
		public List<string> HeaderRows {
			get => headerRows;
            set => headerRows = value;
        }

		public string[] TableColumnAttributes {
			get => tableColumnAttributes;
            set
			{
				if (value == null || value.Length != columns)
				{
					throw new Exception(ColumnsDoNotMatch);
				}
				tableColumnAttributes = value;
			}
		}

		public string[] TableColumnTitles {
			get => tableColumnTitles;
            set
			{
				if (value == null || value.Length != columns)
				{
					throw new Exception(ColumnsDoNotMatch);
				}
				tableColumnTitles = value;
			}
		}

		public string[] TableTotalsRow {
			get => tableTotalsRow;
            set
			{
				if (value == null || value.Length != columns)
				{
					throw new Exception(ColumnsDoNotMatch);
				}
				tableTotalsRow = value;
			}
		}

		public List<string> FooterRows {
			get => footerRows;
            set => footerRows = value;
        }

		public void TableRowAdd(string[] newElement)
		{
			if (newElement == null || newElement.Length != columns)
			{
				throw new Exception(ColumnsDoNotMatch);
			}
			tableRows.Add(newElement);
		}

		/// <summary>
		/// Read-only wrapper over the live list: later TableRowAdd calls show up in it, and the row
		/// arrays inside can still be edited.
		/// </summary>
		public System.Collections.ObjectModel.ReadOnlyCollection<string[]> TableRows => tableRows.AsReadOnly();
    }

	/// <summary>
	///     Manages the conversion from XML to HTML using XSLT.
	/// </summary>
	public class XmlToHtmlTransform
	{
		// string XML File path
		// string HTML File path
		Dictionary<Tuple<string, bool>, string> paths;

		public XmlToHtmlTransform()
		{
			paths = new Dictionary<Tuple<string, bool>, string>();
		}

		/// <summary>
		/// The key is the pair of path and flag, so the same XML path may be added once as
		/// convertible and once as not, while adding the same pair twice throws. The HTML path is
		/// computed at this point.
		/// </summary>
		public void Add(string xmlPath, bool isConvertibleToHtml = false)
		{
			var str = "";
			str = HtmlPath(xmlPath);
			paths.Add(new Tuple<string, bool>(xmlPath, isConvertibleToHtml), str);
		}

		public Dictionary<string, string> XmlPathList()
		{
			// Flattens the entries to XML path → HTML path; if one XML path was added under both
			// flags, ToDictionary throws on the repeated key.
			return paths.Select(item => new { Key = item.Key.Item1, Value = item.Value }).ToDictionary(k => k.Key, v => v.Value);
		}

		public IEnumerable<string> XmlPaths(bool isConvertibleToHtml)
		{
			return paths.Where(item => item.Key.Item2 == isConvertibleToHtml)
				.Select(item => item.Key.Item1);
		}

		public IEnumerable<string> HtmlPaths(bool isConvertibleToHtml)
		{
			return paths.Where(item => item.Key.Item2 == isConvertibleToHtml)
				.Select(item => item.Value);
		}

		/// <summary>
		/// Puts the HTML file in a subfolder named by ReportGenerator.HtmlDirectoryName beside the
		/// XML file, e.g. "C:\out\Summary.xml" becomes "C:\out\&lt;that folder&gt;\Summary.html".
		/// </summary>
		private string HtmlPath(string currentPath)
		{
			return Path.Combine(
				Path.GetDirectoryName(currentPath),
				ReportGenerator.HtmlDirectoryName,
				Path.GetFileNameWithoutExtension(currentPath) + ".html");
		}

		/// <summary>
		/// Only entries added with isConvertibleToHtml true are transformed. For each one, progress
		/// is reported through the callback before the XSLT runs. An INFO log entry is written only
		/// when XslTransform returns true; on a false result the loop simply continues.
		/// </summary>
		public void TransformToHtml(Action<string> ReportProgress)
		{
			int fileCount = 0;
			foreach (var item in paths.Where(item => item.Key.Item2))
			{
				string xmlPath = item.Key.Item1;
				string htmlPath = HtmlPath(xmlPath);

				string report = string.Format("[{0}] do transform to [{1}]", Path.GetFileName(xmlPath), Path.GetFileName(htmlPath));
				ReportProgress(report);
				if (XSLTUtils.XslTransform(xmlPath, "XMLSpreadsheet.xslt", htmlPath))
					Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, string.Format("Generated [{0}]-->[{1}]", Path.GetFileName(xmlPath), Path.GetFileName(htmlPath)));
				fileCount++;
			}
		}
	}

	/// <summary>
	/// Builds an XML description from the VBSolution and the assessment ReportData: a Solution root
	/// holding one Project element per project, and each Project holding a LibraryElements
	/// container followed by a Files container.
	/// </summary>
	public class ReportSolutionStructure
	{
		private const string NodeSolution = "Solution";
		private const string NodeProject = "Project";
		private const string NodeFileContainer = "Files";
		private const string NodeFile = "File";
		private const string NodeLibraryElement = "LibraryElement";
		private const string NodeLibraryElementContainer = "LibraryElements";

		private ReportData reportData;
		private VBSolution solution;
		private XmlDocument xmlDoc;

		public ReportSolutionStructure(VBSolution solution, ReportData reportData)
		{
			this.reportData = reportData;
			this.solution = solution;
			xmlDoc = new XmlDocument();
		}

		/// <summary>
		///     Generates a XML document containing all solution files, projects and their files
		/// </summary>
		public XmlDocument GetSolutionStructureReport()
		{
			//<?xml version="1.0" encoding="UTF-8"?>
			XmlNode xmlHeader = xmlDoc.CreateXmlDeclaration("1.0", "UTF-8", null);
			// Call this once per instance. The document is a field, so a second call would try to
			// add another declaration and another root element, which XmlDocument rejects.
			xmlDoc.AppendChild(xmlHeader);

			XmlNode solutionNode = GetSolutionNode(solution);
			xmlDoc.AppendChild(solutionNode);

			// Projects are sorted by their Order value, so the XML lists them in that order
			// whatever the collection order is.
			foreach (var proj in solution.Projects.OrderBy(p => p.Order))
			{
				XmlNode projnode = GetProjectNode(proj);
				solutionNode.AppendChild(projnode);
			}
			return xmlDoc;
		}

		/// <summary>
		/// Finds the assessment data whose Location ends with the given path, ignoring case, so a
		/// full location such as "D:\Sol\App\App.vbp" matches "App\App.vbp". The first match wins.
		/// Null means no data, and the LibraryElements container is then left empty.
		/// </summary>
		private ProjectData GetDataProject(string projectRelativePath) => reportData.Projects.OfType<ProjectData>().Where(member => member.Location.EndsWith(projectRelativePath, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

		private void AddLibraryElementNamesNode(XmlNode projectNode, string tUpgradeProjectPath)
		{
			var libraryElementContainerNode = xmlDoc.CreateElement(NodeLibraryElementContainer);
			AddLibraryElementNames(libraryElementContainerNode, tUpgradeProjectPath);
			projectNode.AppendChild(libraryElementContainerNode);
		}

		private void AddLibraryElementNames(XmlNode libraryElementContainerNode, string tUpgradeProjectPath)
		{
			ProjectData projectData = GetDataProject(tUpgradeProjectPath);
			if (projectData!=null && projectData.Libraries != null)
			{
				foreach (var libraryData in projectData.Libraries.OfType<LibraryData>())
				{
					// A library whose name equals the project's own name, ignoring case, is marked
					// internal, and every element taken from it gets IsInternal True.
					bool isInternal = string.Equals(libraryData.Name, projectData.Name, StringComparison.InvariantCultureIgnoreCase);
					if (libraryData.Members != null)
					{
						foreach (var member in libraryData.Members.OfType<LibraryMemberData>())
						{
							// Members whose Members collection is null produce no element at all.
							if (member.Members != null)
							{
								// A member with referenced sub-members yields one element per
								// sub-member, named "Library.Member.Referenced", with usage summed
								// from its references. A member without them yields a single
								// "Library.Member" element counted as 1 code use and 0 design
								// uses. For example, library "Lib" with member "Form1" referencing
								// "Show" and "Hide" gives "Lib.Form1.Show" and "Lib.Form1.Hide".
								if (member.Members.OfType<ReferencedMemberData>().Count() > 0)
								{
									foreach (var referencedMemberData in member.Members.OfType<ReferencedMemberData>())
									{
										string data = string.Format("{0}.{1}.{2}", libraryData.Name, member.Name, referencedMemberData.Name);
										AddReferencedMemberData(libraryElementContainerNode, referencedMemberData, data, isInternal);
									}
								}
								else
								{
									string data = string.Format("{0}.{1}", libraryData.Name, member.Name);
									AddlibraryElementNode(libraryElementContainerNode, 1, 0, data, isInternal);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Sums code and design uses over all references of one referenced member, e.g. references
		/// with CodeUses 2 and 3 give CodeUses 5.
		/// </summary>
		private void AddReferencedMemberData(XmlNode libraryElementContainerNode, ReferencedMemberData referencedMemberData, string libraryElementName, bool isInternal)
		{
			int codeUsesTotal = 0;
			int designUsesTotal = 0;
			foreach (var reference in referencedMemberData.References.OfType<ReferenceData>())
			{
				codeUsesTotal += Convert.ToInt32(reference.CodeUses);
				designUsesTotal += Convert.ToInt32(reference.DesignUses);
			}
			AddlibraryElementNode(libraryElementContainerNode, codeUsesTotal, designUsesTotal, libraryElementName, isInternal);
		}

		private void AddlibraryElementNode(XmlNode libraryElementContainerNode, int codeUsesTotal, int designUsesTotal, string libraryElementName, bool isInternal)
		{
			var libraryElementNode = xmlDoc.CreateElement(NodeLibraryElement);
			AddAttribute(libraryElementNode, "Name", libraryElementName);
			AddAttribute(libraryElementNode, "CodeUses", Convert.ToString(codeUsesTotal));
			AddAttribute(libraryElementNode, "DesignUses", Convert.ToString(designUsesTotal));
			// Booleans are written by Convert.ToString, so the attribute reads "True" or "False".
			AddAttribute(libraryElementNode, "IsInternal", Convert.ToString(isInternal));

			libraryElementContainerNode.AppendChild(libraryElementNode);
		}

		private XmlNode GetSolutionNode(VBSolution solution)
		{
			var solutionNode = xmlDoc.CreateElement(NodeSolution);
			AddAttribute(solutionNode, "Name", solution.Name);
			AddAttribute(solutionNode, "SourcePath", solution.SourcePath);

			return solutionNode;
		}

		private void AddChildFiles(XmlNode containerNode, IEnumerable<SourceFileBasic> files)
		{
			var projectFilesNode = xmlDoc.CreateElement(NodeFileContainer);
			// Files are sorted by full file name, and the Files container is appended even when a
			// project has no files.
			foreach (var item in files.OrderBy(s => s.Filename))
			{
				var node = GetFileNode(item);
				projectFilesNode.AppendChild(node);
			}
			containerNode.AppendChild(projectFilesNode);
		}

		/// <summary>
		/// Makes a file name relative to the solution source path: with SourcePath "C:\Src", the
		/// name "C:\Src\App\Form1.frm" becomes "App\Form1.frm". Names outside that path are
		/// returned as given. The prefix test is case-sensitive, and Trim removes backslashes from
		/// both ends.
		/// </summary>
		private string ExtractProjectPath(string sourceFilename)
		{
			if (!sourceFilename.StartsWith(solution.SourcePath))
			{
				return sourceFilename;
			}
			return sourceFilename.Remove(0, solution.SourcePath.Length).Trim('\\');
		}

		private XmlNode GetProjectNode(TUpgradeProject proj)
		{
			var projectNode = xmlDoc.CreateElement(NodeProject);
			AddAttribute(projectNode, "Name", proj.Name);
			AddAttribute(projectNode, "Type", proj.Type);
			AddAttribute(projectNode, "Path", proj.Path);

			// Only DRARIFEN projects get a real DateModified, written with a 12-hour clock and an
			// AM/PM marker (hh and tt). TASP projects get an empty attribute, and other project
			// types get none.
			if (proj is DRARIFENProject)
			{
				AddAttribute(projectNode, "DateModified", (((DRARIFENProject)proj).DateModified.ToString("yyyy-MM-dd hh:mm:ss tt")));
			}
			else if (proj is TASPProject)
			{
				AddAttribute(projectNode, "DateModified", "");
			}
			// Library elements are appended before the files, so within each Project the
			// LibraryElements container comes before Files.
			AddLibraryElementNamesNode(projectNode, proj.Path);
			AddChildFiles(projectNode, proj.SourceFilesAll.Values);
			return projectNode;
		}

		private XmlNode GetFileNode(SourceFileBasic currentSourceFile)
		{
			var fileNode = xmlDoc.CreateElement(NodeFile);
			AddAttribute(fileNode, "Filename", ExtractProjectPath(currentSourceFile.Filename));
			// Enum.GetName writes the member name of the source type, not its number.
			AddAttribute(fileNode, "SourceType", Enum.GetName(typeof(SourceTypeFromVBProject), currentSourceFile.SourceType));
			AddAttribute(fileNode, "Missing", Convert.ToString(currentSourceFile.Missing));
			AddAttribute(fileNode, "Supported", Convert.ToString(currentSourceFile.Supported));
			AddAttribute(fileNode, "CodeLines", Convert.ToString(currentSourceFile.CodeLines));
			AddAttribute(fileNode, "Blanks", Convert.ToString(currentSourceFile.LineCounts.Blanks));
			AddAttribute(fileNode, "Comments", Convert.ToString(currentSourceFile.LineCounts.Comments));
			AddAttribute(fileNode, "HTMLCode", Convert.ToString(currentSourceFile.LineCounts.HTMLCode));
			AddAttribute(fileNode, "JavaScript", Convert.ToString(currentSourceFile.LineCounts.JavaScript));
			AddAttribute(fileNode, "VB6Code", Convert.ToString(currentSourceFile.LineCounts.VB6Code));
			AddAttribute(fileNode, "VB6Design", Convert.ToString(currentSourceFile.LineCounts.VB6Design));
			AddAttribute(fileNode, "VBScript", Convert.ToString(currentSourceFile.LineCounts.VBScript));
			return fileNode;
		}

		/// <summary>
		/// The attribute is created by this class's document, so the node passed in must belong to
		/// that same document.
		/// </summary>
		public void AddAttribute(XmlNode node, string attributeName, string attributeValue)
		{
			var attribute = xmlDoc.CreateAttribute(attributeName);
			attribute.Value = attributeValue;
			node.Attributes.Append(attribute);
		}
	}

	/// <summary>
	/// Both results are built once, in the constructor. The properties return the live collections,
	/// so a caller that modifies one changes what later callers see.
	/// </summary>
	public class ReportUtilities
	{
		private VBSolution solution;
		private Dictionary<SourceFileBasic, List<SourceFileBasic>> duplicateGroups;
		private Dictionary<string, List<string>> sharedFiles = new Dictionary<string, List<string>>(StringComparer.InvariantCultureIgnoreCase);
		private List<SourceFileBasic> allDuplicates = new List<SourceFileBasic>();

		public ReportUtilities(VBSolution solution)
		{
			this.solution = solution;

			InitSharedFileCache();
			InitDuplicateFileLists();
		}

		public Dictionary<string, List<string>> SharedFiles {
			get { return sharedFiles; }
		}

		public Dictionary<SourceFileBasic, List<SourceFileBasic>> DuplicateGroups {
			get { return duplicateGroups; }
		}

		public List<SourceFileBasic> AllDuplicates {
			get { return allDuplicates; }
		}

		/// <summary>
		/// Each shared file name is handled once: a later shared-files project listing the same
		/// name is ignored, and a file with no source projects gets no entry.
		/// </summary>
		private void InitSharedFileCache()
		{
			foreach (VBSharedFilesProject project in solution.SharedFilesProjects)
			{
				foreach (VBSharedFile s in project.SharedFiles)
				{
					if (!sharedFiles.ContainsKey(s.FileName))
					{
						if (s.SourceProjects.Count > 0)
						{
							TUpgradeProject firstProject = null;

							foreach (string path in s.SourceProjects)
							{
								TUpgradeProject p = solution.Projects.GetProjectFromPath(path);
								if (p != null)
								{
									// Fills a missing line count from a resolved project that has
									// the file, looking it up under SourcePath joined with the
									// file name. The count is written back onto the shared-file
									// object.
									if (s.LinesOfCode == 0)
									{
										String fname = Path.Combine(solution.SourcePath, s.FileName);
										if (p.SourceFilesAll.ContainsKey(fname))
										{
											s.LinesOfCode = p.SourceFilesAll[fname].LineCounts.GetEffectiveLines();
										}
									}

									// Keeps the project with the lowest Order; on equal Order the
									// earlier one in SourceProjects stays. The saved list holds
									// the other source paths, e.g. sources P1 (Order 2) and P2
									// (Order 1) leave only P1. Removal matches firstProject.Path
									// exactly as a string.
									if (firstProject == null || p.Order < firstProject.Order)
									{
										firstProject = p;
									}
								}
							}

							List<string> projectsWithSharedFile = new List<string>(s.SourceProjects);
							// If no source project path resolves to a project, firstProject is
							// still null here and the list is kept whole.
							if (firstProject != null)
								projectsWithSharedFile.Remove(firstProject.Path);
							sharedFiles.Add(s.FileName, projectsWithSharedFile);
						}
					}
				}
			}
		}

		private void InitDuplicateFileLists()
		{
			//Identifying possible duplicated files 
			Dictionary<string, List<SourceFileBasic>> shortNameFileDictionary = new Dictionary<string, List<SourceFileBasic>>(StringComparer.InvariantCultureIgnoreCase);
			Dictionary<string, List<SourceFileBasic>> possibleDuplicatesFilesDictionary = new Dictionary<string, List<SourceFileBasic>>(StringComparer.InvariantCultureIgnoreCase);

			// Projects are walked through the collection's cursor: ResetProjectIndex comes first,
			// then GetNextProjectInOrder is called until it returns null.
			solution.Projects.ResetProjectIndex();
			TUpgradeProject project = solution.Projects.GetNextProjectInOrder();

			// We separate the files by their short name, so we can easily do a comparison only
			//	of files that have the same short name. (As the Files.IsPossibleDuplicate function requests)
			while (project != null)
			{
				foreach (SourceFileBasic sourceFile in project.SourceFilesAll.Values)
				{
					string shortName = Path.GetFileName(sourceFile.Filename);
					if (!shortNameFileDictionary.ContainsKey(shortName))
					{
						shortNameFileDictionary.Add(shortName, new List<SourceFileBasic>());
					}
					shortNameFileDictionary[shortName].Add(sourceFile);
				}
				project = solution.Projects.GetNextProjectInOrder();
			}

			//Add the elements into the possibleDuplicatesFilesDictionary only if there are more than one
			//	file with the same name
			foreach (string shortName in shortNameFileDictionary.Keys)
			{
				// Short names held by a single file are dropped here, so unique files never become
				// group keys.
				if (shortNameFileDictionary[shortName].Count > 1)
				{
					if (!possibleDuplicatesFilesDictionary.ContainsKey(shortName))
						possibleDuplicatesFilesDictionary.Add(shortName, new List<SourceFileBasic>());
					possibleDuplicatesFilesDictionary[shortName].AddRange(shortNameFileDictionary[shortName]);
				}
			}

			//Inspect the files in the possibleDuplicatesFilesDictionary to see if any of those are possible duplicates.
			//The keys of this dictionary are to be the main file of a future duplicate group, the lists are supposed to be
			//files that will be added onto duplicate groups or converted to other keys if they can't be part of the
			//already added groups
			duplicateGroups = new Dictionary<SourceFileBasic, List<SourceFileBasic>>();
			foreach (string shortName in possibleDuplicatesFilesDictionary.Keys)
			{
				foreach (SourceFileBasic sourceFile in possibleDuplicatesFilesDictionary[shortName])
				{
					bool wasAddedToDuplicateGroup = false;
					// Each file is tested against every key created so far, including keys from
					// earlier short names, and joins the first key that accepts it; otherwise it
					// becomes a new key. For example, three "Module1.bas" files A, B and C in
					// project order, where A accepts B and C, give the group A → [B, C].
					foreach (SourceFileBasic key in duplicateGroups.Keys)
					{
						//If the file is considered a possible duplicate, add it to the list
						if (key.IsPossibleDuplicate(sourceFile))
						{
							wasAddedToDuplicateGroup = true;
							duplicateGroups[key].Add(sourceFile);
							break;
						}
					}
					//If it wasn't added to any group, create a new one with its key, and an empty list
					if (!wasAddedToDuplicateGroup)
					{
						duplicateGroups.Add(sourceFile, new List<SourceFileBasic>());
					}
				}
			}

			//Remove the elements that were not duplicated
			List<SourceFileBasic> toRemove = new List<SourceFileBasic>();
			// Keys with an empty list matched nothing and are removed after the scan, because
			// changing a Dictionary while enumerating its keys throws. What remains maps each
			// group's first file to its other members. AllDuplicates gathers only those members,
			// never the keys: in the example it is [B, C].
			foreach (SourceFileBasic key in duplicateGroups.Keys)
			{
				if (duplicateGroups[key].Count == 0)
					toRemove.Add(key);
			}
			foreach (SourceFileBasic key in toRemove)
			{
				duplicateGroups.Remove(key);
			}

			//Get the list of all duplicates
			foreach (List<SourceFileBasic> l in duplicateGroups.Values)
			{
				allDuplicates.AddRange(l);
			}
		}
	}

	/// <summary>
	/// Every call is logged at DEBUG, and events reach the collectors only while telemetry is on.
	/// </summary>
	public class TelemetriaProxy
	{
		bool usingTelemetria;
		#region Singleton
		private TelemetriaProxy()
		{
			// Telemetry is decided once, at the first use of Instance: any setting other than
			// exactly "false" (case-sensitive) turns it on.
			usingTelemetria = UserSettings.Instance.TelemetriaActive != "false";
		}

		private TeleCollector.Collector telemetriaCollector;
		private TeleCollector.Collector TelemetriaCollector
		{
			get
			{
				// The collector is created on first access while telemetry is on. With telemetry
				// off this returns null, but it is only used inside usingTelemetria checks.
				if (telemetriaCollector == null && usingTelemetria)
				{
					Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "Telemetria - CreateSession", (object[])null);
					telemetriaCollector = new TeleCollector.Collector();
				}
				return telemetriaCollector;
			}
		}

		private static TelemetriaProxy instance;
		public static TelemetriaProxy Instance
		{
			get
			{
				if (instance == null)
					instance = new TelemetriaProxy();
				return instance;
			}
		}

		#endregion

		public void ReportEvent(string eventName, Dictionary<string, string> attributes = null)
		{
			Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "Telemetria - " + eventName, attributes);
			if (usingTelemetria) 
			{
				TelemetriaCollector.ReportEvent(eventName, attributes);
				// The second client is optional, and the event goes to it only when it is set.
				if (VBUC.Telemetry.VBUCTelemetryClass.VBUCTelemetryClient != null)
					VBUC.Telemetry.VBUCTelemetryClass.VBUCTelemetryClient.ReportEvent(eventName, attributes);
			}
		}

		/// <summary>
		/// cierrre de sesión en modo telemetria
		/// </summary>
		public void TelemetriaCloseSession()
		{
			Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "Telemetria - CloseSession", (object[])null);
			if (usingTelemetria)
			{
				// Closes the collector session and then, if set, the second client's session. The
				// DEBUG entries before and after are written whether or not telemetry is on.
				TelemetriaCollector.CloseSession(2000);
				if (VBUC.Telemetry.VBUCTelemetryClass.VBUCTelemetryClient != null)
					VBUC.Telemetry.VBUCTelemetryClass.VBUCTelemetryClient.TelemetriaCloseSession();
			}
			Logger.Instance.AddEntry(VBUCLoggingLevel.DEBUG, "Telemetria Session Closed", (object[])null);
		}
	}
}
