/*
 * Abstract base for a project being migrated, holding the per-project state a solution tracks:
 * paths, names, user options, preprocess and upgrade progress with change notifications,
 * line-count totals, references, settings and the supported and unsupported source file maps. For
 * each inspected file, CountCurrentFileLines adds its counts to the project totals and, when a
 * Solution is attached, to the solution's totals as well. Those totals only accumulate, so
 * ResetLineCounts must run before a recount or the numbers double. Static Comparison delegates let
 * a list of projects be sorted by any shown column in either direction. Reference helpers look up,
 * match and remove references. A static routine resolves a COM ProgID to its type library GUID
 * through the registry, falling back to runtime type information and then to a full CLSID scan.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUpgrade;
using Microsoft.Win32;
using Zenletia.StringResources;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Enums;
using System.Xml;

namespace Zenletia.VBUMKernel.SolutionManagement
{
    /// <summary>
    /// Lets the SOAP serializer emit the concrete DRARIFENProject and TASPProject subclasses when a
    /// member is typed as this abstract base.
    /// </summary>
    [SoapInclude(typeof(DRARIFENProject)), SoapInclude(typeof(TASPProject))]
    public abstract class TUpgradeProject : IComparable<TUpgradeProject>, INotifyPropertyChanged
    {
        #region Constants

        /// <summary>
        /// Default value of helpFile, marking a project with no help file; since it is an ordinary
        /// string, HelpFileASC sorts it among real file names.
        /// </summary>
        public static string EMPTY_HELPFILE = "-empty-";
        public static string EMPTY_ASP = "*ASPProject*";

        #endregion

        #region Ordering comparers

        /// <summary>
        /// Each comparer below is a Comparison delegate for List.Sort or similar. The ASC form
        /// compares p1 against p2 on one column, here the Order value, so a lower Order sorts
        /// first.
        /// </summary>
        public static Comparison<TUpgradeProject> OrderASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            return p1.Order.CompareTo(p2.Order);
        };

        /// <summary>
        /// Every DESC comparer keeps the ASC body but lists its parameters in swapped order, so the
        /// first argument is bound to p2 and the sign is reversed. For Order 1 and 3, OrderASC
        /// gives a negative result and OrderDESC a positive one.
        /// </summary>
        public static Comparison<TUpgradeProject> OrderDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.Order.CompareTo(p2.Order);
        };

        public static Comparison<TUpgradeProject> TypeASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Projects are bucketed only as TASPProject or not, and every other subclass counts as
            // VB. Because "ASP" precedes "VB", TypeASC puts ASP projects first, and two projects
            // in the same bucket tie with 0.
            String p1Type = (p1 is TASPProject) ? "ASP" : "VB";
            String p2Type = (p2 is TASPProject) ? "ASP" : "VB";
            return p1Type.CompareTo(p2Type);
        };

        public static Comparison<TUpgradeProject> TypeDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            String p1Type = (p1 is TASPProject) ? "ASP" : "VB";
            String p2Type = (p2 is TASPProject) ? "ASP" : "VB";
            return p1Type.CompareTo(p2Type);
        };

        public static Comparison<TUpgradeProject> NameASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Uses culture-sensitive String.CompareTo. Name is never null here, because its setter
            // ignores null and empty values and the field starts as "".
            return p1.Name.CompareTo(p2.Name);
        };

        public static Comparison<TUpgradeProject> NameDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.Name.CompareTo(p2.Name);
        };

        public static Comparison<TUpgradeProject> PathASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Same culture-sensitive string order as NameASC; Path is likewise never null, because
            // its setter ignores null and empty values.
            return p1.Path.CompareTo(p2.Path);
        };

        public static Comparison<TUpgradeProject> PathDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.Path.CompareTo(p2.Path);
        };

        public static Comparison<TUpgradeProject> NumWarningsASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // NumWarnings is never negative, because its setter drops negative values, so this is
            // a plain integer order.
            return p1.NumWarnings.CompareTo(p2.NumWarnings);
        };
        public static Comparison<TUpgradeProject> NumWarningsDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.NumWarnings.CompareTo(p2.NumWarnings);
        };

        /// <summary>
        /// Both sides read totalCodeLines, so the two projects are measured by the same value;
        /// NumLinesDESC uses totalCodeLines on both sides as well.
        /// </summary>
        public static Comparison<TUpgradeProject> NumLinesASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            return p1.totalCodeLines.CompareTo(p2.totalCodeLines);
        };
        public static Comparison<TUpgradeProject> NumLinesDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.totalCodeLines.CompareTo(p2.totalCodeLines);
        };

        public static Comparison<TUpgradeProject> PreprocessedASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // bool.CompareTo orders false before true, so projects not yet preprocessed come first
            // in ASC order; UpgradedASC works the same way on UpgradeDone.
            return p1.PreprocessDone.CompareTo(p2.PreprocessDone);
        };
        public static Comparison<TUpgradeProject> PreprocessedDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.PreprocessDone.CompareTo(p2.PreprocessDone);
        };

        public static Comparison<TUpgradeProject> UpgradedASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            return p1.UpgradeDone.CompareTo(p2.UpgradeDone);
        };
        public static Comparison<TUpgradeProject> UpgradedDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.UpgradeDone.CompareTo(p2.UpgradeDone);
        };

        public static Comparison<TUpgradeProject> TypingASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Typing modes rank as neither flag first, then LocalTyping, then NoTyper. LocalTyping
            // is tested first, so a project with both flags set ranks as LocalTyping. Example: p1
            // LocalTyping against p2 NoTyper returns -1, placing p1 first.
            if (p1.LocalTyping)
            {
                if (p2.LocalTyping)
                    return 0;
                else if (p2.NoTyper)
                    return -1;
                else
                    return 1;
            }
            else if (p1.NoTyper)
            {
                // A NoTyper project sorts after both other modes and ties only with another
                // NoTyper project.
                if (p2.NoTyper)
                    return 0;
                else
                    return 1;
            }
            else
            {
                // Here p1 has neither flag, the lowest rank, so it precedes any project with a
                // typing flag and ties with another plain project.
                if (p2.LocalTyping || p2.NoTyper)
                    return -1;
                else
                    return 0;
            }
        };
        public static Comparison<TUpgradeProject> TypingDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            // Same ranking as TypingASC, reversed by the swapped parameter names.
            if (p1.LocalTyping)
            {
                if (p2.LocalTyping)
                    return 0;
                else if (p2.NoTyper)
                    return -1;
                else
                    return 1;
            }
            else if (p1.NoTyper)
            {
                if (p2.NoTyper)
                    return 0;
                else
                    return 1;
            }
            else
            {
                if (p2.LocalTyping || p2.NoTyper)
                    return -1;
                else
                    return 0;
            }
        };

        public static Comparison<TUpgradeProject> BinaryASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Only DRARIFENProject has an ExeName; every other project kind compares as "", so in
            // ASC order it sorts before every non-empty binary name.
            String p1Exe = "";
            String p2Exe = "";
            if (p1 is DRARIFENProject)
                p1Exe = (p1 as DRARIFENProject).ExeName;
            if (p2 is DRARIFENProject)
                p2Exe = (p2 as DRARIFENProject).ExeName;
            return p1Exe.CompareTo(p2Exe);
        };
        public static Comparison<TUpgradeProject> BinaryDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            String p1Exe = "";
            String p2Exe = "";
            if (p1 is DRARIFENProject)
                p1Exe = (p1 as DRARIFENProject).ExeName;
            if (p2 is DRARIFENProject)
                p2Exe = (p2 as DRARIFENProject).ExeName;
            return p1Exe.CompareTo(p2Exe);
        };

        public static Comparison<TUpgradeProject> OutputPathASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // OutputPath's setter accepts null, unlike Path's. A null on the left side makes this
            // call throw, while a null on the right compares as smaller.
            return p1.OutputPath.CompareTo(p2.OutputPath);
        };
        public static Comparison<TUpgradeProject> OutputPathDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.OutputPath.CompareTo(p2.OutputPath);
        };

        public static Comparison<TUpgradeProject> PreprocessPathASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Only DRARIFENProject carries PreProcessPath; every other project kind is treated as ""
            // for ordering.
            String p1PrePath = "";
            String p2PrePath = "";
            if (p1 is DRARIFENProject)
                p1PrePath = (p1 as DRARIFENProject).PreProcessPath;
            if (p2 is DRARIFENProject)
                p2PrePath = (p2 as DRARIFENProject).PreProcessPath;
            return p1PrePath.CompareTo(p2PrePath);
        };
        public static Comparison<TUpgradeProject> PreprocessPathDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            String p1PrePath = "";
            String p2PrePath = "";
            if (p1 is DRARIFENProject)
                p1PrePath = (p1 as DRARIFENProject).PreProcessPath;
            if (p2 is DRARIFENProject)
                p2PrePath = (p2 as DRARIFENProject).PreProcessPath;
            return p1PrePath.CompareTo(p2PrePath);
        };

        public static Comparison<TUpgradeProject> ReferenceGuidASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // Only DRARIFENProject carries ReferenceGuid; every other project kind is treated as "" for
            // ordering.
            String p1Ref = "";
            String p2Ref = "";
            if (p1 is DRARIFENProject)
                p1Ref = (p1 as DRARIFENProject).ReferenceGuid;
            if (p2 is DRARIFENProject)
                p2Ref = (p2 as DRARIFENProject).ReferenceGuid;
            return p1Ref.CompareTo(p2Ref);
        };
        public static Comparison<TUpgradeProject> ReferenceGuidDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            String p1Ref = "";
            String p2Ref = "";
            if (p1 is DRARIFENProject)
                p1Ref = (p1 as DRARIFENProject).ReferenceGuid;
            if (p2 is DRARIFENProject)
                p2Ref = (p2 as DRARIFENProject).ReferenceGuid;
            return p1Ref.CompareTo(p2Ref);
        };

        public static Comparison<TUpgradeProject> HelpFileASC = delegate(TUpgradeProject p1, TUpgradeProject p2)
        {
            // HelpFile starts as EMPTY_HELPFILE and its setter stores any value, so the same null
            // behaviour as OutputPathASC applies.
            return p1.HelpFile.CompareTo(p2.HelpFile);
        };
        public static Comparison<TUpgradeProject> HelpFileDESC = delegate(TUpgradeProject p2, TUpgradeProject p1)
        {
            return p1.HelpFile.CompareTo(p2.HelpFile);
        };

        #endregion

        #region Abstract
        /// <summary>
        /// Zeroes the three running totals of this project only; the solution-wide totals are not
        /// touched. CountCurrentFileLines only adds, so this must run before a fresh pass over the
        /// files or the counts accumulate across passes.
        /// </summary>
        protected internal void ResetLineCounts()
        {
            SupportedLOCCounts.Reset();
            UnsupportedLOCCounts.Reset();
            AllLOCCounts.Reset();
        }

        internal void CountCurrentFileLines(SourceFileBasic file)
        {
            // Every file adds to AllLOCCounts and to exactly one of the supported or unsupported
            // totals, chosen by the file's Supported flag.
            AllLOCCounts += file.LineCounts;
            if (file.Supported)
                SupportedLOCCounts += file.LineCounts;
            else
                UnsupportedLOCCounts += file.LineCounts;
            // The solution totals receive the file only while the project is attached to a
            // Solution; a detached project keeps its counts local.
            if (Solution != null)
                Solution.AddLOCCounts(file);
            // Runs after the counts are recorded, once for each counted file.
            file.UpdateClsidClassName();
        }

        /// <summary>
        /// Back reference to the owning solution. It is left out of the XML, so after
        /// deserialization it stays null until it is assigned again.
        /// </summary>
        [XmlIgnore] // Do not output it in the XML.
        public VBSolution Solution { get; set; }

        /// <summary>
        /// Abstract so that each subclass supplies its own inspection of source files; nothing in
        /// this base class calls it.
        /// </summary>
        public abstract void InspectSourceCodeFiles();

        [XmlIgnore] // Do not output it in the XML.
        public LOCCounts SupportedLOCCounts { get; set; }

        [XmlIgnore] // Do not output it in the XML.
        public LOCCounts UnsupportedLOCCounts { get; set; }

        [XmlIgnore] // Do not output it in the XML.
        public LOCCounts AllLOCCounts { get; set; }

        // Count only the supported source files.
        public bool AllFilesFound()
        {
            // Starts true and is ANDed with each file's not-missing state, so it stays true only
            // when no supported file has Missing set. Unsupported files are never checked, and an
            // empty map gives true.
            bool projectOk = true;
            foreach (SourceFileBasic currentSourceFile in SourceFilesSupported.Values)
            {
                // Despite its name, fileOk holds the Missing flag itself, so true here means the
                // file was not found.
                bool fileOk = currentSourceFile.Missing;

                projectOk = projectOk && !fileOk;
            }

            return projectOk;
        }

        // Returns the name of source files that haven't been found.
        public string GetMissingFileInformation()
        {
            // Collects one tab-indented, newline-terminated line per missing supported file.
            // Example: missing a.frm and b.bas give the localized header built from Name, a
            // newline, then "\ta.frm\n\tb.bas\n".
            string missingFiles = string.Empty;

            foreach (SourceFileBasic currentSourceFile in SourceFilesSupported.Values)
            {
                string currentFileInfo = string.Empty;

                if (currentSourceFile.Missing)
                {
                    currentFileInfo = currentSourceFile.Filename;

                    // A missing entry with an empty Filename adds nothing, so it never produces a
                    // blank line.
                    if (currentFileInfo.Length != 0)
                        missingFiles += "\t" + currentFileInfo + "\n";
                }
            }

            // When no file is missing the result stays string.Empty, with no header, so callers
            // can test it for emptiness.
            if (missingFiles != string.Empty)
                missingFiles = string.Format(Commands.ProjectPresentsMissingFiles, Name) +
                    "\n" + missingFiles;

            return missingFiles;
        }

        #endregion
        #region Paths
        [XmlAttribute]
        public string Path
        {
            get
            {
                return path;
            }
            set
            {
                // A null or empty value is ignored, and so is one that differs only in letter
                // case. For example, changing "C:\App" to "c:\app" keeps the old text and raises
                // no PropertyChanged event.
                if (!String.IsNullOrEmpty(value) && !value.Equals(path, StringComparison.InvariantCultureIgnoreCase))
                {
                    path = value;
                    NotifyPropertyChanged(PathPropertyName);
                }
            }
        }
        private string path = "";

        [XmlAttribute]
        public string Name
        {
            get
            {
                return name;
            }
            set
            {
                // Same rule as Path: null, empty or case-only changes are dropped, so Name never
                // becomes null or empty through this setter.
                if (!String.IsNullOrEmpty(value) && !value.Equals(name, StringComparison.InvariantCultureIgnoreCase))
                {
                    name = value;
                    NotifyPropertyChanged(NamePropertyName);
                }
            }
        }
        private string name = "";

        [XmlAttribute]
        public string OutputPath
        {
            get
            {
                return outputPath;
            }
            // Stores any value, null included, and raises no change notification, unlike Path and
            // Name.
            set
            {
                outputPath = value;
            }
        }
        private string outputPath = "";

        [XmlIgnore] // Do not output it in the XML.
        public UpgradeStep CurrentStep
        {
            get
            {
                return currentStep;
            }
            // CurrentStep is not serialized, and each new instance starts at UpgradeStep.None.
            set
            {
                currentStep = value;
            }
        }
        #endregion
        #region User Configs for each project
        [XmlAttribute]
        public bool IncludeInUpgrade
        {
            get
            {
                return includeInUpgrade;
            }
            set
            {
                // When the project is not Available, the flag is forced to false whatever is
                // assigned. The check happens only at assignment, so turning Available off later
                // leaves an earlier true in place.
                if (Available)
                    includeInUpgrade = value;
                else
                    includeInUpgrade = false;
            }
        }
        private bool includeInUpgrade = true;

        [XmlAttribute]
        public bool PreProcess
        {
            get
            {
                return preProcess;
            }
            set
            {
                // Same guard as IncludeInUpgrade. Available starts true on a new instance, so
                // values read from XML are kept unless Available was already false.
                if (Available)
                    preProcess = value;
                else
                    preProcess = false;
            }
        }
        private bool preProcess = true;

        [XmlAttribute]
        public bool VerboseOutput
        {
            get
            {
                return verboseOutput;
            }
            set
            {
                verboseOutput = value;

            }
        }
        private bool verboseOutput = true;

        [XmlAttribute]
        public bool GenerateCS
        {
            get
            {
                return generateCS;
            }
            set
            {
                generateCS = value;
            }
        }
        private bool generateCS = false;

        [XmlAttribute]
        public bool NoTyper
        {
            get
            {
                return noTyper;
            }
            set
            {
                // Notifies only on a real change. NoTyper and LocalTyping are independent flags,
                // and when both are set the Typing comparers rank the project as LocalTyping.
                if (noTyper != value)
                {
                    noTyper = value;
                    NotifyPropertyChanged(NoTyperPropertyName);
                }
            }
        }
        private bool noTyper = false;

        [XmlAttribute]
        public bool LocalTyping
        {
            get
            {
                return localTyping;
            }
            set
            {
                if (localTyping != value)
                {
                    localTyping = value;
                    NotifyPropertyChanged(LocalTypingPropertyName);
                }
            }
        }
        private bool localTyping = false;

        /// <summary>
        /// Position used by OrderASC and OrderDESC; it is not serialized, so it restarts at 0 after
        /// reading XML.
        /// </summary>
        private int order = 0;
        [XmlIgnore] // Do not output it in the XML.
        public int Order
        {
            get
            {
                return order;
            }
            set
            {
                order = value;
            }
        }

        [XmlIgnore] // Do not output it in the XML.
        [DefaultValue(false)]
        public bool IsSelected
        {
            get
            {
                return _isSelected;
            }
            set
            {
                // Returns early on an unchanged value, so setting the same selection twice raises
                // no event.
                if (_isSelected == value)
                    return;

                _isSelected = value;
                NotifyPropertyChanged(IsSelectedPropertyName);
            }
        }
        public const string IsSelectedPropertyName = "IsSelected";
        bool _isSelected = false;

        [XmlAttribute]
        public String Type
        {
            get
            {
                // An explicit type wins. Otherwise the default follows the runtime subclass, and
                // any subclass other than DRARIFENProject reports "ASP".
                if (!String.IsNullOrEmpty(type))
                    return type;

                if (this is DRARIFENProject)
                    return "WinExe";
                else
                    return "ASP";
            }
            set
            {
                // Stores the value as given; assigning null or an empty value brings back the
                // subclass-based default on the next read, e.g. "WinExe" for a DRARIFENProject.
                type = value;
            }
        }
        private String type = "";
        #endregion
        #region Upgrade progress

        int numWarnings = 0;
        [XmlIgnore] // Do not output it in the XML.
        public int NumWarnings
        {
            get
            {
                return numWarnings;
            }
            set
            {
                // Negative values are ignored rather than clamped, so setting -1 leaves the
                // previous count.
                if (value >= 0)
                {
                    numWarnings = value;
                }
            }
        }
        [XmlIgnore] // Do not output it in the XML.
        [DefaultValue(0)]
        public float OldPreprocessProgress
        {
            get
            {
                return this.oldPreprocessProgress;
            }
            // Sets the previous value directly and raises the event under the PreprocessProgress
            // name, so listeners of that name see both kinds of change.
            set
            {
                this.oldPreprocessProgress = value;

                NotifyPropertyChanged(PreprocessProgressPropertyName);
            }
        }
        [XmlIgnore] // Do not output it in the XML.
        [DefaultValue(0)]
        public float PreprocessProgress
        {
            get
            {
                return preprocessProgress;
            }
            set
            {
                // The test uses the unrounded value. With 33.46 stored, assigning 33.456 still
                // counts as a change, rounds back to 33.46 and raises the event again.
                if (preprocessProgress != value)
                {
                    // Assigning 0 clears the previous value as well. Any other change moves the
                    // current value into it, so 40 followed by 55 leaves the old value at 40.
                    if (value == 0)
                        this.oldPreprocessProgress = 0;
                    else
                        this.oldPreprocessProgress = preprocessProgress;

                    // Rounded to two decimals through double, so 33.456 is stored as 33.46.
                    this.preprocessProgress = (float)Math.Round((double)value, 2);

                    // This class only ever sets the flag to true; clearing it is left to other
                    // code through the public setter.
                    ProgressChanged = true;

                    NotifyPropertyChanged(PreprocessProgressPropertyName);
                }
            }
        }
        [XmlIgnore] // Do not output it in the XML.
        [DefaultValue(0)]
        public float OldUpgradeProgress
        {
            get
            {
                return this.oldUpgradeProgress;
            }
            set
            {
                this.oldUpgradeProgress = value;

                NotifyPropertyChanged(UpgradeProgressPropertyName);
            }
        }
        [XmlIgnore] // Do not output it in the XML.
        [DefaultValue(0)]
        public float UpgradeProgress
        {
            get
            {
                return upgradeProgress;
            }
            set
            {
                // Same bookkeeping as PreprocessProgress: the old value takes the last one, 0
                // clears both, and the new value is rounded to two decimals and marks
                // ProgressChanged.
                if (upgradeProgress != value)
                {
                    if (value == 0)
                        this.oldUpgradeProgress = 0;
                    else
                        this.oldUpgradeProgress = upgradeProgress;

                    this.upgradeProgress = (float)Math.Round((double)value, 2);

                    ProgressChanged = true;

                    NotifyPropertyChanged(UpgradeProgressPropertyName);
                }
            }
        }

        [XmlIgnore] // Do not output it in the XML.
        public bool ProgressChanged
        {
            get
            {
                return progressChanged;
            }
            set
            {
                progressChanged = value;
            }
        }

        [XmlIgnore] // Do not output it in the XML.
        public bool Available
        {
            get
            {
                return available;
            }
            // Plain flag with no event; IncludeInUpgrade and PreProcess consult it only at the
            // moment they are assigned.
            set
            {
                available = value;
            }
        }

        [XmlIgnore] // Do not output it in the XML.
        public int TotalCodeLines
        {
            get { return totalCodeLines; }
            // Only subclasses may change it, and an unchanged value raises no event. The comparers
            // read the backing field directly, which holds the same value.
            protected set
            {
                if (totalCodeLines != value)
                {
                    totalCodeLines = value;
                    NotifyPropertyChanged(TotalCodeLinesPropertyName);
                }
            }
        }
        [XmlIgnore] // Do not output it in the XML.
        public TargetLanguage LastUpgradedTarget { get; set; }
        [XmlIgnore] // Do not output it in the XML.
        public VisualStudioVersion LastUpgradedVSVersion { get; set; }
        [XmlIgnore] // Do not output it in the XML.
        public bool PreprocessDone
        {
            get
            {
                return preprocessedDone;
            }
            set
            {
                // Raises an event only on a real change. SetPreprocessStatus writes this before
                // PreprocessProgress, so listeners see the done flag first.
                if (preprocessedDone != value)
                {
                    preprocessedDone = value;
                    NotifyPropertyChanged(PreprocessDonePropertyName);
                }
            }
        }
        [XmlIgnore] // Do not output it in the XML.
        public bool UpgradeDone
        {
            get
            {
                return upgradedDone;
            }
            set
            {
                if (upgradedDone != value)
                {
                    upgradedDone = value;
                    NotifyPropertyChanged(UpgradeDonePropertyName);
                }
            }
        }
        private bool preprocessedDone = false;
        private bool upgradedDone = false;
        protected int totalCodeLines = 0;
        private float preprocessProgress = 0;
        private float oldPreprocessProgress = 0;
        private float upgradeProgress = 0;
        private float oldUpgradeProgress = 0;
        private bool progressChanged = false;
        private bool available = true;
        private UpgradeStep currentStep = UpgradeStep.None;

        #endregion
        #region Files
        /// <summary>
        /// Each XmlElement attribute ties an element name to one reference type, so items of those
        /// types are written and read back under their own element names.
        /// </summary>
        [XmlElement("Reference", typeof(IReference))]
        [XmlElement("ResolvedReference", typeof(TResolvedReference))]
        [XmlElement("ExternalReference", typeof(TExternalReference))]
        [XmlElement("DynamicReference", typeof(TDynamicReference))]
        public List<IReference> References
        {
            get { return references; }
            set { references = value; }
        }
        private List<IReference> references = new List<IReference>();

        /// <summary>
        /// SettingEntry and BinaryProps items get separate element names, so each is read back as
        /// its own type.
        /// </summary>
        [XmlElement("SettingEntry", typeof(SettingEntry))]
        [XmlElement("BinaryProps", typeof(BinaryProps))]
        public List<SettingEntry> Settings
        {
            get { return settings; }
            set { settings = value; }
        }
        private List<SettingEntry> settings = new List<SettingEntry>();

        private List<VBSharedFile> sharedFiles = new List<VBSharedFile>();

        [XmlIgnore] // Do not include this in the serialized XML.
        public Dictionary<string, SourceFileBasic> SourceFilesAll
        {
            get
            {
                // Builds a fresh dictionary on every read, so changes to the result do not reach
                // either map. The copy uses the default, case-sensitive key comparer, and
                // ToDictionary throws ArgumentException if the same key is present in both maps.
                return sourceFilesSupported.Concat(sourceFilesUnsupported).
                    ToDictionary(k => k.Key, v => v.Value);
            }
        }

        /// <summary>
        /// Keys are compared case-insensitively, so "Form1.frm" and "form1.FRM" name the same file.
        /// </summary>
        private ObservableDictionary<string, SourceFileBasic> sourceFilesSupported = new ObservableDictionary<String, SourceFileBasic>(
            StringComparer.InvariantCultureIgnoreCase);
        [XmlIgnore] // Do not include this in the serialized XML.
        public ObservableDictionary<string, SourceFileBasic> SourceFilesSupported
        {
            set
            {
                // The setter copies entries into the existing dictionary instead of replacing it,
                // so handlers attached to this ObservableDictionary stay attached. If the field is
                // null, the replacement instance uses the default comparer rather than the
                // case-insensitive one from the initializer.
                if (sourceFilesSupported == null)
                    sourceFilesSupported = new ObservableDictionary<string, SourceFileBasic>();

                // Clearing first makes the map mirror value exactly. A null value throws in the
                // foreach after the map has already been cleared.
                sourceFilesSupported.Clear();

                foreach(KeyValuePair<string, SourceFileBasic> sourceFile in value){
                    sourceFilesSupported.Add(sourceFile.Key, sourceFile.Value);
                }
            }
            get
            {
                return sourceFilesSupported;
            }
        }

        /// <summary>
        /// Also case-insensitive at first, but its setter swaps in the given dictionary as is, so
        /// the comparer and identity become those of the caller's instance.
        /// </summary>
        Dictionary<string, SourceFileBasic> sourceFilesUnsupported = new Dictionary<String, SourceFileBasic>(
            StringComparer.InvariantCultureIgnoreCase);
        [XmlIgnore] // Do not include this in the serialized XML.
        public Dictionary<string, SourceFileBasic> SourceFilesUnsupported
        {
            set
            {
                sourceFilesUnsupported = value;
            }
            get
            {
                return sourceFilesUnsupported;
            }
        }
        #endregion
        #region Helpfile
        [XmlIgnore] // Do not include this in the serialized XML.
        public string HelpFile
        {
            get { return helpFile; }
            set { helpFile = value; }
        }
        private string helpFile = EMPTY_HELPFILE;
        #endregion
        #region Sourcepath
        [XmlIgnore] // Do not include this in the serialized XML.
        public string SourcePath
        {
            get { return sourcePath; }
            set { sourcePath = value; }
        }
        private string sourcePath = "";
        #endregion


        public event PropertyChangedEventHandler PropertyChanged;
        public const string PreprocessProgressPropertyName = "PreprocessProgress";
        public const string UpgradeProgressPropertyName = "UpgradeProgress";
        [XmlIgnore]
        public const string TotalCodeLinesPropertyName = "TotalCodeLines";
        public const string PreprocessDonePropertyName = "PreprocessDone";
        public const string UpgradeDonePropertyName = "UpgradeDone";
        public const string PathPropertyName = "Path";
        public const string ExeNamePropertyName = "ExeName";
        public const string NamePropertyName = "Name";
        public const string NoTyperPropertyName = "NoTyper";
        public const string LocalTypingPropertyName = "LocalTyping";
        /// <summary>
        /// Raises PropertyChanged with the given name only when a handler is attached; every
        /// notifying setter in the class goes through here.
        /// </summary>
        protected void NotifyPropertyChanged(String propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        [XmlIgnore] // Do not output it in the XML.
        public virtual bool IsBinaryFileMissing
        {
            // Only subclasses can change it, and because it is virtual they may also override how
            // it is reported.
            get { return _isBinaryFileMissing; }
            protected set
            {
                if (_isBinaryFileMissing != value)
                {
                    _isBinaryFileMissing = value;
                    NotifyPropertyChanged(IsBinaryFileMissingPropertyName);
                }
            }
        }
        [XmlIgnore]
        public const string IsBinaryFileMissingPropertyName = "IsBinaryFileMissing";
        [DefaultValue(false)]
        protected bool _isBinaryFileMissing = false;

        [XmlIgnore] // Do not output it in the XML.
        public bool IsRegisteredInProjectPath
        {
            get { return _isRegisteredInProjectPath; }
            set
            {
                if (_isRegisteredInProjectPath != value)
                {
                    _isRegisteredInProjectPath = value;
                    NotifyPropertyChanged(IsRegisteredInProjectPathPropertyName);
                }
            }
        }
        [XmlIgnore]
        public const string IsRegisteredInProjectPathPropertyName = "IsRegisteredInProjectPath";
        [DefaultValue(false)]
        bool _isRegisteredInProjectPath = false;

        [XmlIgnore] // Do not output it in the XML.
        public bool IsRegisteredInAnotherPath
        {
            get { return _isRegisteredInAnotherPath; }
            set
            {
                if (_isRegisteredInAnotherPath != value)
                {
                    _isRegisteredInAnotherPath = value;
                    NotifyPropertyChanged(IsRegisteredInAnotherPathPropertyName);
                }
            }
        }
        [XmlIgnore]
        public const string IsRegisteredInAnotherPathPropertyName = "IsRegisteredInAnotherPath";
        [DefaultValue(false)]
        bool _isRegisteredInAnotherPath = false;

        [XmlIgnore] // Do not output it in the XML.
        public bool DisplayWarning
        {
            get { return _displayWarning; }
            set
            {
                if (_displayWarning != value)
                {
                    _displayWarning = value;
                    NotifyPropertyChanged(DisplayWarningPropertyName);
                }
            }
        }
        [XmlIgnore]
        public const string DisplayWarningPropertyName = "DisplayWarning";
        [DefaultValue(false)]
        bool _displayWarning = false;

        /// <summary>
        /// With PreserveSig false, a failing HRESULT from ole32 is thrown as an exception instead
        /// of being returned, and the try block in GetProjectTypeLibGuidProgID catches it.
        /// </summary>
        [DllImport("ole32.dll", CharSet = CharSet.Unicode,
            SetLastError = false, PreserveSig = false)]
        private static extern void CLSIDFromProgID(string lpszProgId,
            out Guid pclsid);

        /// <summary>
        /// Creates the three line-count totals so ResetLineCounts and CountCurrentFileLines can run
        /// on a new instance; their public setters can still replace them.
        /// </summary>
        public TUpgradeProject()
        {
            SupportedLOCCounts = new LOCCounts();
            UnsupportedLOCCounts = new LOCCounts();
            AllLOCCounts = new LOCCounts();
        }

        public int CompareTo(TUpgradeProject other)
        {
            // Default ordering is by Name with culture-sensitive comparison, the same as NameASC;
            // a null other throws.
            return Name.CompareTo(other.Name);
        }

        #region Utility methods
        /// <summary>
        /// Checks whether this instance is an upgrade project.
        /// </summary>
        public bool isUpgradeProject()
        {
            return (this != null);
        }
        /// <summary>
        /// Checks whether this instance is a VB project.
        /// </summary>
        public bool isVbProject()
        {
            // A type test only, so subclasses of DRARIFENProject also count as VB projects.
            return (this is DRARIFENProject);
        }
        /// <summary>
        /// Checks whether this instance is an ASP project.
        /// </summary>
        public bool isAspProject()
        {
            return (this is TASPProject);
        }

        /// <summary>
        /// Returns the TResolvedReference in newRefs whose RefId equals theRefId
        /// </summary>
        public TResolvedReference GetResolvedRef(String theRefId, List<IReference> newRefs)
        {
            // Returns the first TResolvedReference whose RefId matches theRefId with ordinal,
            // case-sensitive String.Equals. Other reference kinds are skipped, and null means no
            // match.
            foreach (IReference currentRef in newRefs)
            {
                if (currentRef is TResolvedReference)
                {
                    TResolvedReference theResolvedRef = (TResolvedReference)currentRef;
                    if ((currentRef as TResolvedReference).RefId.Equals(theRefId))
                    {
                        return (currentRef as TResolvedReference);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the TResolvedReference in newRefs that equals theRefId
        /// </summary>
        public TResolvedReference GetResolvedRef(TResolvedReference theRefId, List<IReference> newRefs)
        {
            // Same search, but matching relies on TResolvedReference.Equals against the given
            // object, so the result follows whatever equality that type defines.
            foreach (IReference currentRef in newRefs)
            {
                if (currentRef is TResolvedReference)
                {
                    TResolvedReference theResolvedRef = (TResolvedReference)currentRef;
                    if ((currentRef as TResolvedReference).Equals(theRefId))
                    {
                        return (currentRef as TResolvedReference);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Removes an inernal reference form this project and returns if a 
        /// reference was removed or not
        /// </summary>
        /// <param name="vbpProject">path to the vbp project</param>
        public bool RemoveInternalRef(String vbpProject)
        {
            // Only the position of the last matching internal reference is kept, so a call removes
            // at most one reference even when several match.
            bool removed = false;
            int index = -1;

            foreach (IReference myRef in this.References)
            {
                // Exact type comparison, unlike the is tests elsewhere, so a subclass of
                // TResolvedReference is never removed here.
                if (myRef.GetType().Equals(typeof(TResolvedReference)))
                {
                    TResolvedReference myTheResolvedRef = (TResolvedReference)myRef;
                    // RefId is compared with the given project path using ordinal, case-sensitive
                    // equality.
                    if (myTheResolvedRef.RefId.Equals(vbpProject))
                    {
                        if (myTheResolvedRef.Internal)
                        {
                            index = this.references.IndexOf(myRef);
                            removed = true;
                        }
                    }
                }
            }
            // Removal waits until after the loop, because changing the list inside foreach would
            // throw InvalidOperationException.
            if (index >= 0)
                this.references.RemoveAt(index);
            return removed;
        }


        /// <summary>
        /// Resolves a COM ProgID to a type library GUID string. The out parameters report the
        /// in-process server file name, the major and minor version, and the server executable path
        /// found by the fallback route. Any exception is swallowed, so the result is empty on
        /// failure, and outputs filled before the failure keep their values.
        /// </summary>
        public static string GetProjectTypeLibGuidProgID(string progId, out String absoluteExe, out String name, out String major, out String minor)
        {
            string id = string.Empty;
            absoluteExe = string.Empty;
            name = string.Empty;
            major = string.Empty;
            minor = string.Empty;

            // Get CLSID from the registry.
            try
            {
                // Get CLSID from ProgID
                Guid guid = new Guid();
                // CLSIDFromProgID throws for an unknown ProgID, which ends the lookup with an
                // empty result.
                CLSIDFromProgID(progId, out guid);

                // Get CLSID/TypeLib
                using (RegistryKey key = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\{" + guid + @"}\TypeLib"))
                {
                    // Finds whether the DLL is registred or not
                    RegistryKey inprocSvrKey = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\{" + guid + @"}\InprocServer32");
                    if (inprocSvrKey != null)
                    {
                        // The file name is taken from the InprocServer32 default value, so
                        // "C:\Lib\foo.dll" yields "foo.dll".
                        name = System.IO.Path.GetFileName((String)inprocSvrKey.GetValue(""));
                    }

                    // Finds the version...
                    RegistryKey versionKey = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\{" + guid + @"}\Version");
                    // A version without a dot is ignored, and both parts stay empty. For "2.8" the
                    // split gives major "2" and minor "8", and for "1.0.3" only the first two
                    // parts are used. A missing default value throws and is caught below.
                    if (versionKey != null && versionKey.GetValue("").ToString().Contains("."))
                    {
                        string[] versArray = versionKey.GetValue("").ToString().Split('.');
                        major = versArray[0];
                        if (versArray.Length > 1)
                        {
                            minor = versArray[1];
                        }
                    }
                    // ... finally
                    if (key != null)
                    {
                        // When the CLSID has a TypeLib subkey, its default value is the answer and
                        // no fallback runs.
                        id = (string)key.GetValue("");
                    }
                    else
                    {
                        // Peform special case for ADODB.Connection clsid
                        RegistryKey inproc32Key = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\{" + guid + @"}\InprocHandler32");
                        // Fallbacks run in a fixed order: a handler of ole32.dll with a
                        // LocalServer32 entry is tried first, then the InprocServer32 path if
                        // nothing was found yet.
                        if ((inproc32Key != null) && ((string)inproc32Key.GetValue("")).Equals("ole32.dll"))
                        {
                            RegistryKey localServerKey32 = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\{" + guid + @"}\LocalServer32");
                            if ((localServerKey32 != null) && (localServerKey32.GetValue("") != null))
                            {
                                // Peform workaround for COM-Object located in the GAC
                                absoluteExe = (string)localServerKey32.GetValue("");
                                // LocalServer32 may hold a quoted path followed by switches, so
                                // only the first parsed token is kept as the executable.
                                absoluteExe = ParseArguments(absoluteExe)[0];
                                // Each step runs only while id is still empty: first the binary's
                                // own type library, then runtime type info for the ProgID, then a
                                // full registry scan for the executable.
                                id = GetBinaryInfo.GetGuidFromBinary(absoluteExe, "");
                                if (String.IsNullOrEmpty(id))
                                    id = GetTypeLibForSpecialCase(progId);
                                if(String.IsNullOrEmpty(id))
                                    id = GetTypeLibForSpecialCase2(absoluteExe);
                                localServerKey32.Close();
                            }
                            else
                            {
                                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_WARNING, "localServer32Key is null");
                            }
                        }
                        // Reached when the out-of-process route found nothing or was skipped; it
                        // retries with the in-process server path using the same three lookups.
                        if (inprocSvrKey != null && String.IsNullOrEmpty(id))
                        {
                            // Overwrites any executable path found above, so absoluteExe reports
                            // the in-process server when this branch runs.
                            absoluteExe = (string)inprocSvrKey.GetValue("");
                            // Solve the reference (Uses OLEAut32. GetTypeLibGuidForAssembly )
                            id = GetBinaryInfo.GetGuidFromBinary(absoluteExe, "");
                            if (String.IsNullOrEmpty(id))
                                id = GetTypeLibForSpecialCase(progId);
                            if (String.IsNullOrEmpty(id))
                                id = GetTypeLibForSpecialCase2(absoluteExe);
                        }
                        // Only this branch closes these keys; the TypeLib key is released by its
                        // using block.
                        if (inprocSvrKey != null)
                            inprocSvrKey.Close();
                        if (inproc32Key != null)
                            inproc32Key.Close();
                    }
                }
            }
            catch (Exception)
            {
                //Something wrong in the project reference registry, but continue the upgrade.
            }

            // Returns the GUID in the form the registry or the lookup produced;
            // GetTypeLibForSpecialCase adds braces itself.
            return id;
        }

        static string[] ParseArguments(string commandLine)
        {
            // Turns each space outside double quotes into a newline, strips the quotes, then
            // splits. Example: "\"C:\Program Files\app.exe\" /automation" gives "C:\Program
            // Files\app.exe" and "/automation". Two spaces in a row give an empty entry, and an
            // empty line gives one empty string.
            char[] parmChars = commandLine.ToCharArray();
            bool inQuote = false;
            for (int index = 0; index < parmChars.Length; index++)
            {
                if (parmChars[index] == '"')
                    inQuote = !inQuote;
                if (!inQuote && parmChars[index] == ' ')
                    parmChars[index] = '\n';
            }
            return (new string(parmChars)).Replace("\"", "").Split('\n');
        }

        // Do not remove this method.
        // CLSIDFromProgID is not reliable.
        public static string GetTypeLibForSpecialCase(string progid)
        {
            try
            {
                // Gets the runtime type for the ProgID, asks for its ITypeInfo pointer and wraps
                // that pointer as a managed ITypeInfo; a null result leads to an empty string.
                System.Runtime.InteropServices.ComTypes.ITypeInfo targetTypeInfo =
                    Marshal.GetObjectForIUnknown(
                    Marshal.GetITypeInfoForType(
                        System.Type.GetTypeFromProgID(progid))) as System.Runtime.InteropServices.ComTypes.ITypeInfo;

                if (targetTypeInfo != null)
                {
                    System.Runtime.InteropServices.ComTypes.ITypeLib typeLib;
                    int index;
                    // ToString formats the containing library's GUID without braces, so braces are
                    // added around it.
                    targetTypeInfo.GetContainingTypeLib(out typeLib, out index);
                    string libid = Marshal.GetTypeLibGuid(typeLib).ToString();
                    return "{" + libid + "}";
                }
                else
                    return "";
            }
            catch (Exception e)
            {
                // Failures are logged and turned into an empty string, so the caller moves on to
                // its next lookup.
                Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_ERROR,
                    "EXCEPTION in getTypeLibForSpecialCase " + e.Message);
                return "";
            }
        }

        private static string GetTypeLibForSpecialCase2(string absolutePath)
        {
            // Scans every subkey under HKEY_CLASSES_ROOT\CLSID, which can take a while on a
            // machine with many COM registrations.
            Logger.Instance.AddEntry(VBUCLoggingLevel.GUI_INFO,
                "Solving special case for " + absolutePath);
            //special registry search
            RegistryKey clsidKey = PridalinReg.OpenRead(Registry.ClassesRoot, @"CLSID\");
            if (clsidKey != null)
            {
                foreach (string clsid in clsidKey.GetSubKeyNames())
                {
                    using (RegistryKey clsid32Key = PridalinReg.OpenRead(clsidKey, clsid))
                    {
                        RegistryKey localServer32 = PridalinReg.OpenRead(clsid32Key, "LocalServer32");
                        RegistryKey typeLib = PridalinReg.OpenRead(clsid32Key, "TypeLib");
                        // Only CLSIDs with both a LocalServer32 and a TypeLib subkey are
                        // candidates.
                        if (localServer32 != null && typeLib != null)
                        {
                            // A null default value in either key makes ToString throw. This method
                            // has no try block, so the exception reaches the caller.
                            string localServer32Value = localServer32.GetValue("").ToString();
                            string typeLibValue = typeLib.GetValue("").ToString();
                            localServer32.Close();
                            typeLib.Close();
                            // The full LocalServer32 value is compared exactly and
                            // case-sensitively with the given path, so a stored value that
                            // includes quotes or switches does not match. The first match wins.
                            if (localServer32Value.Equals(absolutePath) && !String.IsNullOrEmpty(typeLibValue))
                                return typeLibValue;
                        }
                    }
                }
            }
            return "";
        }

        #endregion
        #region Serializer hack to solve the TResolvedReference (Internal & Old) problem

        #region Helper Methods. Not Allowed to modify this region
        /// <summary>
        /// Returns the number of internal resolved references as text rather than as a number.
        /// </summary>
        public string CountInternal()
        {
            int count = 0;
            foreach (IReference myRef in this.References)
            {
                if (myRef is TResolvedReference)
                {
                    if (((TResolvedReference)myRef).Internal)
                    {
                        count++;
                    }
                }
            }
            return count.ToString();
        }

        public IReference GetUnresolvedRef(IReference iReference, VBSolution currentSolution)
        {
            // Dynamic references are matched first by Equals, then by the same class id, column,
            // line and source file; the first hit in References order is returned.
            if (iReference is TDynamicReference)
            {
                foreach (IReference myRef in this.References)
                {
                    if (myRef is TDynamicReference)
                    {
                        if (myRef.Equals(iReference))
                        {
                            Console.WriteLine("references equals");
                            return myRef;
                        }
                        else
                        {
                            if (((TDynamicReference)myRef).ClassId == ((TDynamicReference)iReference).ClassId &&
                                ((TDynamicReference)myRef).ColumnNumber == ((TDynamicReference)iReference).ColumnNumber &&
                                ((TDynamicReference)myRef).LineNumber == ((TDynamicReference)iReference).LineNumber &&
                                ((TDynamicReference)myRef).SourceFile == ((TDynamicReference)iReference).SourceFile)
                            {
                                return myRef;
                            }
                        }
                    }
                }
            }
            else if (iReference is TExternalReference)
            {
                // An external reference can match an external reference with the same Guid, path
                // and version, or a resolved reference checked below.
                foreach (IReference myRef in this.References)
                {
                    TExternalReference currentExtRef = iReference as TExternalReference;
                    if (myRef is TExternalReference)
                    {
                        TExternalReference extRef = myRef as TExternalReference;
                        if (currentExtRef.Guid == extRef.Guid &&
                                currentExtRef.AbsolutePath == extRef.AbsolutePath &&
                                currentExtRef.MajorVersion == extRef.MajorVersion &&
                                currentExtRef.MinorVersion == extRef.MinorVersion)
                        {
                            return myRef;
                        }
                    }
                    if (myRef is TResolvedReference)
                    {
                        TResolvedReference resolvedRef = myRef as TResolvedReference;
                        // A RefId containing a directory separator is treated as a path and
                        // matched by file name; one without a separator is compared with the Guid
                        // directly.
                        bool hasSlash = resolvedRef.RefId.Contains(System.IO.Path.DirectorySeparatorChar);

                        string itemFileName = System.IO.Path.GetFileName(currentExtRef.AbsolutePath);
                        string resItemFileName = System.IO.Path.GetFileName(resolvedRef.AbsolutePath);

                        // GUID form: the Guid must equal RefId, with the same absolute path and
                        // the same major and minor version.
                        if (!hasSlash && currentExtRef.Guid == resolvedRef.RefId &&
                                currentExtRef.AbsolutePath == resolvedRef.AbsolutePath &&
                                currentExtRef.MajorVersion == resolvedRef.MajorVersion &&
                                currentExtRef.MinorVersion == resolvedRef.MinorVersion)
                        {
                            return myRef;
                        }
                        else if (hasSlash && itemFileName.Equals(resItemFileName) &&
                            currentExtRef.MajorVersion == resolvedRef.MajorVersion &&
                            currentExtRef.MinorVersion == resolvedRef.MinorVersion)
                        {
                            // Path form: the same file name and version are not enough on their
                            // own; the reference's Guid must also belong to some VB project in
                            // currentSolution.
                            string theRefIdSolution = string.Empty;
                            theRefIdSolution = GetGUIDFromProject(currentSolution, currentExtRef, theRefIdSolution);

                            if (currentExtRef.Guid == theRefIdSolution)
                            {
                                return myRef;
                            }
                        }
                    }
                }
            }
            // Null when no reference matches, and always null for reference kinds other than
            // dynamic or external.
            return null;
        }

        private static string GetGUIDFromProject(VBSolution currentSolution, TExternalReference theRef, string theRefIdSolution)
        {
            // Only the solution's DRARIFENProject entries are checked; an ASP project is skipped.
            foreach (DRARIFENProject proj in currentSolution.Projects.OfType<DRARIFENProject>())
            {
                // Returns the first project ReferenceGuid equal to theRef.Guid, otherwise the
                // passed-in value unchanged, so the caller's equality test succeeds when such a
                // project exists.
                if (proj != null && theRef.Guid == proj.ReferenceGuid)
                {
                    theRefIdSolution = proj.ReferenceGuid;
                    break;
                }
            }
            return theRefIdSolution;
        }
        #endregion

        #endregion

        /// <summary>
        /// Writes the done flag, then the progress, then recomputes each supported file's status.
        /// </summary>
        protected void SetPreprocessStatus(bool done, float progress)
        {
            PreprocessDone = done;
            PreprocessProgress = progress;

            foreach (SourceFileBasic file in SourceFilesSupported.Values)
            {
                // For a percent from 0 to 100, each file's progress is scaled to 0..39 and
                // truncated before the cast: 50 gives 19.5 and so status 19, and 100 gives 39.
                file.PreprocessStatus = (SourceStatus)
                    (int)(file.PreprocessProgress * 39f / 100f);
            }
        }

        public virtual void DeletePreviousStatusFile(string solutionOutputPath)
        {
            // The base version always throws, so only subclasses that override it can be asked to
            // delete a status file.
            throw new Exception("The method or operation is not implemented on base class.");
        }

        public bool Upgraded(string outputPath, bool generateCS)
        {
            // Shortcut that always asks for the upgrade progress to be reset.
            return Upgraded(outputPath, generateCS, true);
        }

        public virtual bool Upgraded(string outputPath, bool generateCS, bool resetUpgProgress)
        {
            // The base answer is false; subclasses override it to report their own result.
            return false;
        }
    }

}
