/*
 * Tracks one source file of an upgrade project: its detected type, its preprocess and upgrade
 * status and progress, its line counts, the designer controls it uses and the API declarations it
 * contains. Setting a status derives the matching progress value. Progress changes raise
 * PropertyChanged for both the progress and the derived Status, so bound views refresh.
 * InspectSourceCode reads the file line by line. CountLine splits designer header lines from code,
 * blank and comment lines, and InspectLine collects API signatures and feeds the code-review
 * plugins. Static comparisons and SortSourceFileList order a bound list by column.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUpgrade.Extensions;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMKernel.SolutionManagement
{
	public class SourceFileBasic : INotifyPropertyChanged
	{
		private const int MAX_LINE_CHARS = 512;
		private const int MAX_CHARS = 1024;

		private Dictionary<string, int> designControlList;
		private List<ApiSignatureKind> apiSignatureList;
		private SourceStatus upgradeStatus;
		private SourceStatus preprocessStatus;
		private bool supported = true;
		private bool missing = true;
		private SourceTypeFromVBProject type;
		SourceTypeEnum sourceTypeDetail = SourceTypeEnum.UnknownDesigner;
		private float upgradeProgress;
		private float preprocessProgress;
		private string filename;
		private TUpgradeProject project;
		private CodeInspector lineInspector;
		private LOCCounts lineCounts;

		/// <summary>
		/// Line-scan state for CountLine: whether the designer header is over, how deeply Begin
		/// blocks are nested, and whether a comment continues onto the next line.
		/// </summary>
		private bool _codeBegins;
		private int _beginsOpened;
		private bool _inComment;

		private const string UpgradeProgressPropertyName = "UpgradeProgress";
		private const string PreprocessProgressPropertyName = "PreprocessProgress";
		private SourceStatus _status;
		public const string StatusPropertyName = "Status";

		public event PropertyChangedEventHandler PropertyChanged;
		private void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
				// Status is computed from the progress-related fields, so every progress change
				// also raises Status.
				if (propertyName.Equals(UpgradeProgressPropertyName, StringComparison.CurrentCultureIgnoreCase) ||
					propertyName.Equals(PreprocessProgressPropertyName, StringComparison.CurrentCultureIgnoreCase))
				{
					PropertyChanged(this, new PropertyChangedEventArgs(StatusPropertyName));
				}
			}
		}
		public Dictionary<string, int> DesignControlList { get => designControlList; set => designControlList = value; }

		/// <summary>
		/// Designer keys beginning with "{" are treated as CLSIDs and resolved to ProgIDs through
		/// the registry. Their counts are merged into the ProgID key, and the CLSID key is removed.
		/// Example: {"{A}":2, "Lib.Ctl":1} where {A} resolves to Lib.Ctl becomes {"Lib.Ctl":3}.
		/// Keys that do not resolve stay as they are. The list is built before the loop, so the
		/// dictionary can be changed while iterating.
		/// </summary>
		public void UpdateClsidClassName()
		{
			List<Tuple<string, string>> listOfTuples = designControlList.Keys.ToList().Where(k => k.StartsWith("{"))
				.Select(k => new Tuple<string, string>(k, RegistryUtils.ProgIDFromCLSID(k)))
				.Where(t => !String.IsNullOrEmpty(t.Item2)).ToList();
			foreach (var item in listOfTuples)
			{
				string clsId = item.Item1;
				string clsName = item.Item2;
				if (designControlList.ContainsKey(clsName))
				{
					designControlList[clsName] = designControlList[clsName] + designControlList[clsId];
				}
				else
				{
					designControlList[clsName] = designControlList[clsId];
				}
				designControlList.Remove(clsId);
			}
		}
		public LOCCounts LineCounts { get => lineCounts; set => lineCounts = value; }
		public List<ApiSignatureKind> ApiSignatureList { get => apiSignatureList; set => apiSignatureList = value; }

		public bool Missing
		{
			get { return missing; }
			set { missing = value; }
		}

		public float UpgradeProgress
		{
			get
			{
				string extension = Path.GetExtension(Filename);
				// Unsupported files report -1, which places them before every real value in an
				// ascending Upgrade sort.
				if(!Supported)
				{
					return -1;
				}
				return upgradeProgress;
			}
			set
			{
				if (upgradeProgress == value) return;

				upgradeProgress = value;
				NotifyPropertyChanged(UpgradeProgressPropertyName);
			}
		}

		public float PreprocessProgress
		{
			get
			{
				string extension = Path.GetExtension(Filename);
				// Unsupported files and .asp files have no preprocess step, so their stored value
				// is reset to 0 on every read.
				if (!Supported || extension.Equals(".asp", StringComparison.InvariantCultureIgnoreCase))
				{
					preprocessProgress = 0;
				}
				return preprocessProgress;
			}
			set
			{
				if (preprocessProgress == value) return;

				preprocessProgress = value;
				NotifyPropertyChanged(PreprocessProgressPropertyName);
			}
		}
		/// <summary>
		/// _status holds whichever of the two statuses was set last, and the other field decides
		/// between the preprocess and the upgrade result. Values of _status other than NotUpgraded,
		/// EndPrint and Failed map to NotStarted.
		/// </summary>
		public ItemStatus Status
		{
			get
			{
				var itemStatus = ItemStatus.NotStarted;
				if (_status == SourceStatus.NotUpgraded)
				{
					if (preprocessStatus == SourceStatus.EndAnalysis)
					{
						itemStatus = ItemStatus.FinishedPreprocess;
					}
					else
					{
						itemStatus = ItemStatus.NotStarted;
					}
				}
				else if (_status == SourceStatus.EndPrint)
				{
					if (upgradeStatus == SourceStatus.EndPrint)
					{
						itemStatus = ItemStatus.FinishedUpgrade;
					}
					else
					{
						itemStatus = ItemStatus.FinishedPreprocess;
					}
				}
				else if (_status == SourceStatus.Failed)
				{
					if (upgradeStatus == SourceStatus.Failed)
					{
						itemStatus = ItemStatus.FailedUpgrade;
					}
					else
					{
						itemStatus = ItemStatus.FailedPreprocess;
					}
				}
				return itemStatus;
			}
		}
		public SourceStatus UpgradeStatus
		{
			get
			{
				return upgradeStatus;
			}


			set
			{
				if (upgradeStatus == value) return;
				// Recording the upgrade status as the latest status is what lets Status report an
				// upgrade outcome.
				_status = upgradeStatus = value;

				// The numeric value of the enum is used directly as the progress figure.
				UpgradeProgress = (float)Math.Round(Convert.ToDouble(upgradeStatus), 2);
			}
		}

		public SourceStatus PreprocessStatus
		{
			get
			{
				return preprocessStatus;
			}


			set
			{
				if (preprocessStatus == value) return;

				_status = preprocessStatus = value;
				// The enum value is scaled against 39 and capped at 100. Example: value 13 gives
				// 13/39*100 = 33.33 after rounding, and any value of 39 or more gives 100.
				float _preprocessProgress = ((int)preprocessStatus / 39f) * 100f;
				_preprocessProgress = Math.Min(_preprocessProgress, 100f);
				_preprocessProgress = (float)Math.Round(_preprocessProgress, 2);
				if (_preprocessProgress == 100f)
				{
					// A full preprocess is recorded as EndPrint, so Status reports
					// FinishedPreprocess unless the upgrade status is also EndPrint.
					_status = SourceStatus.EndPrint;
				}
				PreprocessProgress = _preprocessProgress;
			}
		}

		public bool Supported
		{
			get
			{
                return this.SourceTypeDetail.Supported();
			}
		}

		public SourceFileBasic(string name, SourceTypeFromVBProject sourceType, TUpgradeProject parentProject)
		{
			lineCounts = new LOCCounts();
			designControlList = new Dictionary<string, int>();
			apiSignatureList = new List<ApiSignatureKind>();
			lineInspector = CodeInspector.GetInstance();
			// The detailed type must be known before any read of Supported, which depends only on
			// it.
			sourceTypeDetail = IdentifyFileType(sourceType, name);
			ResetLineCounters();
			Filename = name;
			project = parentProject;
			type = sourceType;
			// Set through the properties so that the progress values and notifications follow from
			// the initial status.
			UpgradeStatus = SourceStatus.NotUpgraded;
			PreprocessStatus = SourceStatus.NotUpgraded;
		}

        public SourceTypeEnum SourceTypeDetail
        {
            get
            {
                return this.sourceTypeDetail;
            }
            set
            {
                this.sourceTypeDetail = value;
            }
        }

        /// <summary>
        /// Reads the whole file and compares the component ID taken from it, ignoring case, with
        /// the GUID or name of each designer type; the first match wins. A missing file gives
        /// FileNotFound. No match, or any exception, gives UnknownDesigner.
        /// </summary>
        private SourceTypeEnum IdentifyDesignerTypeFromFileContents(string fileName)
		{
			SourceTypeEnum returnSourceType = SourceTypeEnum.UnknownDesigner;
			try
			{
				if (!File.Exists(fileName))
				{
					returnSourceType = SourceTypeEnum.FileNotFound;
				}
				else
				{
					var designersList = SourceTypeEnumExtension.AllAttributes(SourceTypeEnum.UnknownDesigner).Where(x => !String.IsNullOrEmpty(x.GuidOrName())).ToList();
					using (var fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read, MAX_LINE_CHARS))
					{
						var sr = new StreamReader(fileStream);
						var designerClassGuidLine = sr.ReadToEnd();
						foreach (var designerType in designersList)
						{
							var SupportedDesignerCode = designerType.GuidOrName();
							if (string.Compare(lineInspector.ComponentExtract(designerClassGuidLine), SupportedDesignerCode, true) == 0)
							{
								returnSourceType = designerType;
								break;
							}
						}
						sr.Close();
					}
				}
			}
			catch { }
			return returnSourceType;
		}

		/// <summary>
		/// Only designer files need their contents read; every other declared kind maps straight to
		/// a fixed type.
		/// </summary>
		private SourceTypeEnum IdentifyFileType(SourceTypeFromVBProject sourceTypeFromVBProject, string fileName)
		{
			switch (sourceTypeFromVBProject)
			{
				case SourceTypeFromVBProject.Asp:
					return SourceTypeEnum.ASP_AspFile;
				case SourceTypeFromVBProject.Class:
					return SourceTypeEnum.CLS_ClassFile;
				case SourceTypeFromVBProject.Designer:
					return IdentifyDesignerTypeFromFileContents(fileName);
				case SourceTypeFromVBProject.Form:
					return SourceTypeEnum.FRM_FormFile;
				case SourceTypeFromVBProject.Module:
					return SourceTypeEnum.BAS_ModuleFile;
				case SourceTypeFromVBProject.PropertyPage:
					return SourceTypeEnum.PAG_PropertyPageFile;
				case SourceTypeFromVBProject.UserControl:
					return SourceTypeEnum.CTL_UserControlFile;
				case SourceTypeFromVBProject.UserDocument:
					return SourceTypeEnum.DOB_UserDocument;
				default:
					return SourceTypeEnum.UnknownDesigner;
			}
		}

		public void ResetLineCounters()
		{
			lineCounts.Reset();
			lineCounts.FileCount = 1;
			// Module files have no designer header, so counting starts in the code section.
			_codeBegins = SourceType == SourceTypeFromVBProject.Module; //no designer headers available in module files
			_beginsOpened = 0;
			_inComment = false;
			designControlList.Clear();
			apiSignatureList.Clear();
		}
		public string Filename
		{
			get { return filename; }
			// Missing is re-evaluated only when the name changes; assigning the same name again
			// does not recheck the disk.
			set
			{
				if (value != filename)
				{
					filename = value;
					if (!File.Exists(filename))
					{
						Missing = true;
						return;
					}

					Missing = false;
				}
			}
		}

		protected string FilenameOnly
		{
			get { return Path.GetFileName(filename); }
		}
		protected string DirectoryName
		{
			get { return Path.GetDirectoryName(filename); }
		}
		public int CodeLines
		{
			get
			{
				return lineCounts.GetEffectiveLines();
			}
		}

		public string ProjectLocation
		{
			get { return project.Path; }
			set { project.Path = value; }
		}

		public SourceTypeFromVBProject SourceType
		{
			get { return type; }
		}
		/// <summary>
		/// Replaces all counts with figures produced by the ASP line counter; the VB6 counts are
		/// zeroed because ASP pages have none.
		/// </summary>
		public void SetASPCodeLinesInfo(int vbScriptLines, int blankLines, int commentLines, int pJavaScriptLines, int htmlLines)
		{
			LineCounts.FileCount = 1;
			LineCounts.VB6Code = 0;
			LineCounts.VB6Design = 0;
			LineCounts.VBScript = vbScriptLines;
			LineCounts.Blanks = blankLines;
			LineCounts.Comments = commentLines;
			LineCounts.JavaScript = pJavaScriptLines;
			LineCounts.HTMLCode = htmlLines;
			NotifyPropertyChanged("CodeLines");
		}
		public static Comparison<SourceFileBasic> FilenameASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.Filename.CompareTo(s2.Filename); };
		public static Comparison<SourceFileBasic> FilenameDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.Filename.CompareTo(s1.Filename); };

		public static Comparison<SourceFileBasic> PreprocessASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.PreprocessProgress.CompareTo(s2.PreprocessProgress); };
		public static Comparison<SourceFileBasic> PreprocessDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.PreprocessProgress.CompareTo(s1.PreprocessProgress); };

		public static Comparison<SourceFileBasic> UpgradeASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.UpgradeProgress.CompareTo(s2.UpgradeProgress); };
		public static Comparison<SourceFileBasic> UpgradeDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.UpgradeProgress.CompareTo(s1.UpgradeProgress); };

		/// <summary>
		/// Code line sorts use the effective line count that CodeLines also shows.
		/// </summary>
		public static Comparison<SourceFileBasic> CodeLinesASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.lineCounts.GetEffectiveLines().CompareTo(s2.lineCounts.GetEffectiveLines()); };
		public static Comparison<SourceFileBasic> CodeLinesDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.lineCounts.GetEffectiveLines().CompareTo(s1.lineCounts.GetEffectiveLines()); };

		public static Comparison<SourceFileBasic> CommentASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.lineCounts.Comments.CompareTo(s2.lineCounts.Comments); };
		public static Comparison<SourceFileBasic> CommentDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.lineCounts.Comments.CompareTo(s1.lineCounts.Comments); };

		public static Comparison<SourceFileBasic> BlankASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.LineCounts.Blanks.CompareTo(s2.LineCounts.Blanks); };
		public static Comparison<SourceFileBasic> BlankDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.LineCounts.Blanks.CompareTo(s1.LineCounts.Blanks); };

		public static Comparison<SourceFileBasic> ProjectASC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s1.ProjectLocation.CompareTo(s2.ProjectLocation); };
		public static Comparison<SourceFileBasic> ProjectDESC = delegate (SourceFileBasic s1, SourceFileBasic s2) { return s2.ProjectLocation.CompareTo(s1.ProjectLocation); };

		/// <summary>
		/// Returns a new sorted list and leaves the input untouched. An unknown column name returns
		/// a copy in the original order. List.Sort is not stable, so items that compare equal may
		/// change places.
		/// </summary>
		public static BindingList<SourceFileBasic> SortSourceFileList(BindingList<SourceFileBasic> list, string columnName, bool ascending)
		{
			BindingList<SourceFileBasic> unsortedList = new BindingList<SourceFileBasic>();
			List<SourceFileBasic> lstLocal = new List<SourceFileBasic>();

			lstLocal.AddRange(list);

			switch (columnName)
			{
				case "Filename":
					if (ascending)
						lstLocal.Sort(FilenameASC);
					else
						lstLocal.Sort(FilenameDESC);
					break;
				case "Preprocess":
					if (ascending)
						lstLocal.Sort(PreprocessASC);
					else
						lstLocal.Sort(PreprocessDESC);
					break;
				case "Upgrade":
					if (ascending)
						lstLocal.Sort(UpgradeASC);
					else
						lstLocal.Sort(UpgradeDESC);
					break;
				case "CodeLines":
					if (ascending)
						lstLocal.Sort(CodeLinesASC);
					else
						lstLocal.Sort(CodeLinesDESC);
					break;
				case "CommentLines":
					if (ascending)
						lstLocal.Sort(CommentASC);
					else
						lstLocal.Sort(CommentDESC);
					break;
				case "BlankLines":
					if (ascending)
						lstLocal.Sort(BlankASC);
					else
						lstLocal.Sort(BlankDESC);
					break;
				case "ProjectLocation":
					if (ascending)
						lstLocal.Sort(ProjectASC);
					else
						lstLocal.Sort(ProjectDESC);
					break;
				default: break;
			}

			foreach (SourceFileBasic item in lstLocal)
			{
				unsortedList.Add(item);
			}

			return unsortedList;
		}

		/// <summary>
		/// Flags a file with the same name, ignoring case, and identical line counts but a
		/// different directory, as likely a copy of this one.
		/// </summary>
		public bool IsPossibleDuplicate(SourceFileBasic compare)
		{
			if (compare == null)
				return false;

			if (lineCounts.Equals(compare.lineCounts))
			{
				if (!DirectoryName.Equals(compare.DirectoryName, StringComparison.InvariantCultureIgnoreCase))
				{
					if (FilenameOnly.Equals(compare.FilenameOnly, StringComparison.InvariantCultureIgnoreCase))
					{
						return true;
					}
				}
			}

			return false;
		}

		private void InspectLine(string line, string pathSourceFile, int lineNumber, TUpgradeProject proj, bool isCodeLine)
		{
			// API declarations are collected only from lines after the designer header.
			if (isCodeLine && lineInspector.IsApi(line))
			{
				apiSignatureList.Add(lineInspector.ApiExtract(line, lineNumber));
			}
			if (Global.Plugins.CodeReviewEnabled)
			{
				foreach (ICodeReviewPlugin plugin in Global.Plugins.CodePlugins)
				{
					plugin.ProcessLine(line, pathSourceFile, lineNumber, proj);
				}
			}
		}

		/// <summary>
		/// Counts only for DRARIFENProject projects; other projects leave the counters unchanged.
		/// In the header, every line is a design line. Each "Begin" line deepens the nesting and
		/// each bare "End" line closes a level. When the nesting returns to 0, the code section
		/// starts.
		/// </summary>
		private void CountLine(string line)
		{
			var trimLine = line.Trim();
			if (project is DRARIFENProject)
			{
				if (!_codeBegins)
				{
					lineCounts.VB6Design++;
					if (!String.IsNullOrEmpty(line))
					{
						if (trimLine.Length >= 5 && trimLine.StartsWith("begin", StringComparison.InvariantCultureIgnoreCase))
						{
							var fields = trimLine.ToLower().Split(new char[] { ' ', '\t' });
							// Only the exact word "begin" counts, so "BeginProperty" lines do not
							// change the nesting, and "EndProperty" fails the length test below.
							if (fields[0] == "begin")
							{
								_beginsOpened++;
								// Depth 1 is the outer object itself; nested blocks record their
								// lowercased control type. Example: "Begin VB.CommandButton Cmd1"
								// at depth 2 passes "vb.commandbutton".
								if (fields.Length > 1 && _beginsOpened > 1)
								{
									designControlList.AddUnique(fields[1], 1);
								}
							}
						}
						else if (trimLine.Length == 3 && String.Compare(trimLine, "end", true) == 0)
						{
							_beginsOpened--;
							if (_beginsOpened == 0)
							{
								_codeBegins = true;
							}
						}
					}
				}
				else
				{
					if (!_inComment)
					{
						if (String.IsNullOrEmpty(trimLine))
						{
							lineCounts.Blanks++;
							_inComment = false;
						}
						else if (lineInspector.IsComment(trimLine))
						{
							lineCounts.Comments++;
							// A comment ending in " _" continues onto the next line, so that line
							// is also counted as a comment whatever it contains.
							_inComment = trimLine.EndsWith(" _");
						}
						else
						{
							lineCounts.VB6Code++;
						}
					}
					else
					{
						lineCounts.Comments++;
						// A line holding only an indented underscore also carries the comment
						// forward.
						_inComment = trimLine.EndsWith(" _") || (trimLine == "_" && line[0] != '_');
					}
				}
			}
		}

		/// <summary>
		/// Counters are reset before reading, so repeated inspections do not add up. Plugins get
		/// InitFile before any ProcessLine call for this file.
		/// </summary>
		public void InspectSourceCode(TUpgradeProject proj)
		{
			if (new FileInfo(Filename).Exists)
			{
				ResetLineCounters();
				int lineNumber = 0;
				var sourceFileStream = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read, MAX_CHARS);
				//System.Text.Encoding.Default is using Encoding.GetEncoding(0) (ANSI)
				var sr = new StreamReader(sourceFileStream, System.Text.Encoding.Default);
				string projectFile = Filename.Replace(proj.SourcePath, "");
				if (Global.Plugins.CodeReviewEnabled)
				{
					foreach (ICodeReviewPlugin plugin in Global.Plugins.CodePlugins)
					{
						plugin.InitFile(this);
					}
				}
				while (!sr.EndOfStream)
				{
					var line = sr.ReadLine();
					lineNumber = lineNumber + 1;
					CountLine(line);
					// Checked after CountLine, so a comment line that continues onto the next
					// line, and any carried line that continues further, is skipped; the last line
					// of a continued comment is still inspected.
					if (!_inComment)
					{
						InspectLine(line, projectFile, lineNumber, project, _codeBegins);
					}
				}
				sourceFileStream.Close();
				sr.Close();
			}
			// Raised even when the file does not exist, so views refresh the displayed counts
			// either way.
			NotifyPropertyChanged("CodeLines");
		}
	}
}
