/*
 * View models for a WPF shell that lists upgrade projects and their references, plus a lazily
 * cached message box service. ProjectViewModel wraps a TUpgradeProject and passes most properties
 * straight through to it. It turns the project's PropertyChanged notifications into view-model
 * notifications and into a derived ItemStatus. It also mirrors the project's supported source
 * files into an ObservableCollection, which is refilled on the captured synchronization context
 * whenever the project's collection changes. ReferenceViewModel resolves its reference once, in
 * the constructor, into an external reference, a dynamic reference and a Resolved flag; its
 * display properties then only read those fields. Services fetches the message box dialog service
 * from ServiceContainer the first time it is requested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.ComponentModel;
using System.IO;
using GalaSoft.MvvmLight;
using Zenletia.VBUMKernel.SolutionManagement;
using System.Threading;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMShell.SolutionManagement;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Zenletia.VBUMKernel.Interfaces;

using Microsoft.Win32;
using System.Collections;
using Zenletia.VBUMKernel.SolutionManagement.References;
namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Represents a VB 6.0 project to be parsed
    /// </summary>
    public class ProjectViewModel : ViewModelBase
    {
        /// <summary>
        /// Names passed to RaisePropertyChanged. PreprocessProgress and UpgradeProgress double as
        /// case labels in OnTUpgradeProjectPropertyChanged, so they must keep matching the names
        /// the wrapped project raises.
        /// </summary>
        public const string BinaryFileMenuVisibilityPropertyName = "BinaryFileMenuVisibility";
        public const string BinaryFileNamePropertyName = "BinaryFileName";
        public const string TypeInferencePropertyName = "TypeInference";
        public const string PreprocessProgressPropertyName = "PreprocessProgress";
        public const string UpgradeProgressPropertyName = "UpgradeProgress";

        public const string StatusPropertyName = "Status";
        /// <summary>
        /// Status lives here, not on the project; it is derived from the project's progress and
        /// completion notifications.
        /// </summary>
        private ItemStatus _projectStatus;

        public const string TotalLinesPropertyName = "TotalLines";

        public const string NamePropertyName = "Name";
        public const string ProjectLocationPropertyName = "ProjectLocation";
        /// <summary>
        /// Most members dereference _project without a null check, so it must be assigned (the
        /// constructor does this) before any other member is used.
        /// </summary>
        private TUpgradeProject _project;

        public const string IsSelectedPropertyName = "IsSelected";
        public const string IsVisiblePropertyName = "IsVisible";
        private bool _isVisible;

        /// <summary>
        /// When true, a PreprocessProgress notification averages preprocess and upgrade progress,
        /// and PreprocessDone reports Pending rather than Error when preprocessing stopped short of
        /// 100.
        /// </summary>
        public bool FullModeUpgrade { get; set; }

        public TUpgradeProject Project
        {
            get
            {
                return _project;
            }
            set
            {
                // Assigning the same instance again returns early, so event handlers are not
                // attached twice.
                if (_project == value)
                {
                    return;
                }

                #region Unsubscribe old Project Und Project File Event
                // Detaches the collection handler from the previous project so its file changes no
                // longer refill this view model's list.
                if (_project != null && _project.SourceFilesSupported != null)
                {
                    _project.SourceFilesSupported.CollectionChanged -= SourceFilesSupported_CollectionChanged;
                }
                #endregion
                _project = value;
                // Every new project starts the view at Pending; the Status setter raises the
                // notification.
                Status = ItemStatus.Pending;
                
                #region Subscribe to new Project and subscribe to its Files

                // The new value must not be null, because it is dereferenced here.
                _project.PropertyChanged += OnTUpgradeProjectPropertyChanged;
                // Seeds the mirror with the project's current files; later changes arrive through
                // SourceFilesSupported_CollectionChanged, which is attached afterwards.
                _sourceFilesSupported.Clear();
                
                foreach (SourceFileBasic sfb in _project.SourceFilesSupported.Values)
                {
                    _sourceFilesSupported.Add(sfb);
                }
                _project.SourceFilesSupported.CollectionChanged += SourceFilesSupported_CollectionChanged;

                #endregion
            }
        }

        public string ReferenceGuid
        {
            get
            {
                // Only DRARIFENProject carries a reference GUID. Other project types read as an empty
                // string and ignore writes.
                if ((_project as DRARIFENProject) == null)
                    return string.Empty;
                else
                    return (_project as DRARIFENProject).ReferenceGuid;
            }
            set
            {
                if ((_project as DRARIFENProject) != null)
                    (_project as DRARIFENProject).ReferenceGuid = value;
            }
        }

        /// <summary>
        /// Visible when the binary is missing and is registered neither in the project path nor in
        /// another path, i.e. the user can only reopen the VB6 project.
        /// </summary>
        [DefaultValue(Visibility.Collapsed)]
        public Visibility OpenVb6PrjVisibility
        {
            get
            {
                return _project != null && _project.IsBinaryFileMissing && !_project.IsRegisteredInProjectPath && !_project.IsRegisteredInAnotherPath ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visible when the binary is missing from the project path but is registered in another
        /// path, so the file can be copied into the source path.
        /// </summary>
        [DefaultValue(Visibility.Collapsed)]
        public Visibility CopyFileToSrcPathVisibility
        {
            get
            {
                return _project != null && _project.IsBinaryFileMissing && !_project.IsRegisteredInProjectPath && _project.IsRegisteredInAnotherPath ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Visible only for a project with a non-empty ReferenceGuid (only DRARIFENProject has one)
        /// whose binary is present and is registered in neither path.
        /// </summary>
        [DefaultValue(Visibility.Collapsed)]
        public Visibility RegisteredComponentVisibility
        {
            get
            {
                bool valVisibility = _project != null && !string.IsNullOrEmpty(this.ReferenceGuid);
                if (valVisibility)
                {
                    valVisibility &= !_project.IsBinaryFileMissing && !_project.IsRegisteredInProjectPath && !_project.IsRegisteredInAnotherPath;
                }

                return valVisibility ? Visibility.Visible : Visibility.Collapsed;
            }
        }


        private Visibility _binFileMenuVisibility = Visibility.Collapsed;
        /// <summary>
        /// Reads DisplayWarning on every access; bindings refresh when IsBinaryFileMissing,
        /// IsRegisteredInProjectPath or IsRegisteredInAnotherPath changes on the project.
        /// </summary>
        public Visibility BinaryFileMenuVisibility
        {
            get
            {
                return _project.DisplayWarning ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// Maps to ExeName of a DRARIFENProject; for other project types it reads as empty and
        /// writes are dropped.
        /// </summary>
        public string BinaryFileName
        {
            get
            {
                return (_project as DRARIFENProject) == null ? string.Empty : (_project as DRARIFENProject).ExeName;
            }
            set
            {
                if ((_project as DRARIFENProject) != null)
                    (_project as DRARIFENProject).ExeName = value;
            }
        }
        public string Path
        {
            get
            {
                return _project.Path;
            }
            set
            {
                _project.Path = value;
            }
        }

        public string OutputPath
        {
            get
            {
                return _project.OutputPath;
            }
            set
            {
                _project.OutputPath = value;
            }
        }

        public string Type
        {
            get
            {
                return _project.Type;
            }
            set
            {
                _project.Type = value;
            }
        }

        /// <summary>
        /// Folds two project flags into one three-valued setting, and NoTyper takes precedence. For
        /// example, NoTyper=false and LocalTyping=true give LocalScope, while NoTyper=true gives
        /// Disabled whatever LocalTyping is.
        /// </summary>
        public TypeInferenceEnum TypeInference
        {
            get
            {
                // The initial value is always overwritten by one of the branches below.
                TypeInferenceEnum result = TypeInferenceEnum.Disabled;
                if (_project.NoTyper)
                    result = TypeInferenceEnum.Disabled;
                else if (_project.LocalTyping)
                    result = TypeInferenceEnum.LocalScope;
                else
                    result = TypeInferenceEnum.FullScope;

                return result;
            }
            set
            {
                // Each case writes both flags, so no contradictory pair is left behind. The view
                // refreshes when the project reports NoTyper or LocalTyping, which the handler
                // forwards as TypeInference.
                switch (value)
                {
                    case TypeInferenceEnum.FullScope:
                        {
                            _project.NoTyper = false;
                            _project.LocalTyping = false;
                        }
                        break;
                    case TypeInferenceEnum.LocalScope:
                        {
                            _project.NoTyper = false;
                            _project.LocalTyping = true;
                        }
                        break;
                    case TypeInferenceEnum.Disabled:
                        {
                            _project.NoTyper = true;
                            _project.LocalTyping = false;
                        }
                        break;
                    // An unrecognized enum value leaves both flags untouched.
                    default:
                        {
                            return;
                        }
                }
            }
        }

        public int Order
        {
            get
            {
                return _project.Order;
            }
            set
            {
                _project.Order = value;
            }
        }

        public float OldPreprocessProgress
        {
            get
            {
                // Rounded to two decimals for display, e.g. 33.3333 becomes 33.33.
                return (float)Math.Round(_project.OldPreprocessProgress, 2);
            }
        }

        public float PreprocessProgress
        {
            get
            {
                return (float)Math.Round(_project.PreprocessProgress, 2);
            }
            set
            {
                // Compares the raw, unrounded value exactly; an equal value skips the write.
                if (_project.PreprocessProgress == value)
                {
                    return;
                }

                // This setter raises nothing itself. The PreprocessProgress case of
                // OnTUpgradeProjectPropertyChanged raises the notification when the project
                // reports the change.
                _project.PreprocessProgress = value;
            }
        }

        public float OldUpgradeProgress
        {
            get
            {
                return (float)Math.Round(_project.OldUpgradeProgress, 2);
            }
        }

        public float UpgradeProgress
        {
            get
            {
                // Rounded to two decimals, like PreprocessProgress.
                return (float)Math.Round(_project.UpgradeProgress, 2);
            }
            set
            {
                if (_project.UpgradeProgress == value)
                {
                    return;
                }

                // As with PreprocessProgress, the notification comes from the project's change
                // event, not from here.
                _project.UpgradeProgress = value;
            }
        }

        public ItemStatus Status
        {
            get
            {
                return _projectStatus;
            }
            set
            {
                // Raises only on an actual change, so repeated progress events carrying the same
                // status don't flood the view.
                if (_projectStatus == value) return;
                _projectStatus = value;
                this.RaisePropertyChanged(StatusPropertyName);
            }
        }

        //Checks if any source file didn't completed its upgrade and marks it as failed
        private void CheckFailedSourceFiles()
        {
            // Every file whose status is anything other than COMPLETED, including pending or
            // in-progress ones, is set to FAILED.
            foreach (SourceFileBasic sourceFile in _project.SourceFilesSupported.Values)
            {
                if (sourceFile.UpgradeStatus != SourceStatus.COMPLETED)
                {
                    sourceFile.UpgradeStatus = SourceStatus.FAILED;
                }
            }
        }

        /// <summary>
        /// The UI binds to this copy rather than to the project's dictionary. It is rebuilt
        /// wholesale, never patched item by item.
        /// </summary>
        private ObservableCollection<SourceFileBasic> _sourceFilesSupported = new ObservableCollection<SourceFileBasic>();
        public ObservableCollection<SourceFileBasic> SourceFilesSupported
        {
            get { return _sourceFilesSupported; }
        }
        /// <summary>
        /// The event arguments are ignored and the list is rebuilt from the project's current
        /// Values.
        /// </summary>
        void SourceFilesSupported_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Send runs the rebuild synchronously on the context captured when this instance was
            // created, so bound ObservableCollection changes happen on that context's thread. The
            // view model therefore has to be constructed on the UI thread.
            syncContext.Send( (x) => {
                _sourceFilesSupported.Clear();
                foreach (SourceFileBasic sfb in _project.SourceFilesSupported.Values)
                {
                    _sourceFilesSupported.Add(sfb);
                }
            },null);
        }

        public int TotalLines
        {
            get
            {
                // Computed on each read from SupportedLOCCounts; the view is told to re-read it
                // when the project reports TotalCodeLines.
                return _project.SupportedLOCCounts.GetEffectiveLines();
            }
        }

        public string Name
        {
            get
            {
                return _project.Name;
            }
            set
            {
                if (_project.Name == value)
                {
                    return;
                }

                _project.Name = value;
            }
        }

        public string ProjectLocation
        {
            get
            {
                // Returns Path, except for an ASP project with an empty Path, which shows its Name
                // instead.
                return (!_project.isAspProject() || !string.IsNullOrEmpty(_project.Path)) ? _project.Path : _project.Name;
            }
            set
            {
                if (_project.Path == value)
                {
                    return;
                }

                // The setter writes Path, so for an ASP project shown by Name, setting a location
                // replaces the empty Path.
                _project.Path = value;
            }
        }

        private string _projectLocation = string.Empty;

        #region Init Service
        /// <summary>
        /// Field initializers run before the constructor body, so this captures the context of the
        /// thread that creates the view model.
        /// </summary>
        readonly SynchronizationContext syncContext = SynchronizationContext.Current;
        public ProjectViewModel(TUpgradeProject project)
        {
            // The Project setter subscribes to the project, fills SourceFilesSupported and resets
            // Status to Pending.
            this.Project = project; _isVisible = true;
        }
        #endregion
        /// <summary>
        /// Maps project property names to view-model property names and derives Status from
        /// progress. Names not listed in the switch are re-raised unchanged, which suits
        /// pass-through properties such as Name, Path, Order or IsSelected.
        /// </summary>
        private void OnTUpgradeProjectPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The sender is expected to be a TUpgradeProject; the progress and completion cases
            // dereference it.
            TUpgradeProject updProj = sender as TUpgradeProject;
            float newValue = 0;
            switch (e.PropertyName)
            {
                case "NoTyper":
                case "LocalTyping":
                    {
                        this.RaisePropertyChanged(TypeInferencePropertyName);
                    }
                    break;
                // newValue only decides Status; the raised PreprocessProgress is still read from
                // the getter. For example, in full mode with preprocess at 60 and upgrade at 20,
                // (60+20)/2 = 40, so Status becomes InProgress.
                case PreprocessProgressPropertyName:
                    {
                        newValue = updProj.PreprocessProgress;
                        if (FullModeUpgrade)
                        {
                            newValue += updProj.UpgradeProgress;
                            newValue /= 2;
                        }
                        Status = newValue == 0 ? ItemStatus.Pending : ItemStatus.InProgress;
                        this.RaisePropertyChanged(PreprocessProgressPropertyName);
                    }
                    break;

                case UpgradeProgressPropertyName:
                    {
                        // For a DRARIFENUpgradeProject in a solution with more than one project,
                        // both phases count. For example, preprocess 100 and upgrade 50 give 75.
                        if (updProj is DRARIFENUpgradeProject && ViewModelLocator.SolutionStatic.Projects.Count>1)
                        {
                            newValue = (updProj.PreprocessProgress + updProj.UpgradeProgress) / 2;
                        }
                        else
                        {
                            newValue = updProj.UpgradeProgress;
                        }

                        // Status is Pending only when the combined value is exactly 0; any
                        // positive progress means InProgress.
                        Status = newValue == 0 ? ItemStatus.Pending : ItemStatus.InProgress;
                        this.RaisePropertyChanged(UpgradeProgressPropertyName);
                    }
                    break;

                case "PreprocessDone":
                    {
                        if (FullModeUpgrade)
                        {
                            // In full mode, finishing preprocessing at exactly 100 gives
                            // Completed; anything less falls back to Pending rather than Error.
                            Status = updProj.PreprocessProgress == 100 ? ItemStatus.Completed : ItemStatus.Pending;
                        }
                        else
                        {

                            // Outside full mode, preprocessing that ends below 100 is treated as
                            // an error.
                            if (updProj.PreprocessProgress != 100f)
                            {
                                Status = ItemStatus.Error;
                            }
                            else
                            {
                                Status = ItemStatus.Completed;
                            }
                        }
                    }
                    break;

                case "UpgradeDone":
                    {
                        if (updProj is DRARIFENUpgradeProject)
                        {
                            // A DRARIFENUpgradeProject needs both phases at exactly 100 to
                            // succeed. The comparisons are exact float equality, so 99.99 counts
                            // as Failed.
                            Status = updProj.UpgradeProgress == 100 && updProj.PreprocessProgress == 100 ? ItemStatus.Succeeded : ItemStatus.Failed;
                        }
                        else
                        {
                            Status = updProj.UpgradeProgress == 100 ? ItemStatus.Succeeded : ItemStatus.Failed;
                        }
                    }
                    break;
                // These three project flags only refresh BinaryFileMenuVisibility; the OpenVb6Prj,
                // CopyFileToSrcPath and RegisteredComponent visibilities are not raised by these
                // cases.
                case "IsBinaryFileMissing":
                case "IsRegisteredInProjectPath":
                    {
                        this.RaisePropertyChanged(BinaryFileMenuVisibilityPropertyName);
                    }
                    break;

                case "IsRegisteredInAnotherPath":
                    {
                        this.RaisePropertyChanged(BinaryFileMenuVisibilityPropertyName);
                    }
                    break;
                // DisplayWarning and ExeName both refresh BinaryFileName.
                case "DisplayWarning":
                    {
                        this.RaisePropertyChanged(BinaryFileNamePropertyName);
                    }
                    break;

                case "ExeName":
                    {
                        this.RaisePropertyChanged(BinaryFileNamePropertyName);
                    }
                    break;
                // The project's TotalCodeLines change is surfaced as this view model's TotalLines.
                case "TotalCodeLines":
                    {
                        this.RaisePropertyChanged(TotalLinesPropertyName);
                    }
                    break;

                default:
                    {
                        // Forwards the project's own name, so view-model properties with the same
                        // name refresh without a dedicated case.
                        this.RaisePropertyChanged(e.PropertyName);
                    }
                    break;
            }
        }

        public bool IsSelected
        {
            get
            {
                return _project.IsSelected;
            }
            set
            {
                // The selection is stored on the project. Bindings learn of it only if the project
                // raises IsSelected, which the default case forwards.
                if (_project.IsSelected == value) return;
                _project.IsSelected = value;
            }
        }
        /// <summary>
        /// Purely view-side state, not stored on the project; the constructor sets it to true.
        /// </summary>
        public bool IsVisible
        {
            get
            {
                return _isVisible;
            }
            set
            {
                if (_isVisible == value)
                {
                    return;
                }

                _isVisible = value;
                this.RaisePropertyChanged(IsVisiblePropertyName);
            }
        }

        /// <summary>
        /// Checks whether a project or solution file is missing. Takes the fullpath of the project files.
        /// </summary>
        public bool IsPrjFileMissing
        {
            get
            {
                bool result = false;
                // Starts from the solution's source path. A non-empty Path is treated as relative
                // to it and combined through ProjectLocation, which equals Path in that case.
                string prjFullpath = ViewModelLocator.SolutionStatic.Solution.SourcePath;

                if (!string.IsNullOrEmpty(_project.Path))
                {
                    // In this case Path is always a relative value.
                    prjFullpath = System.IO.Path.Combine(prjFullpath, this.ProjectLocation);
                    // VB projects are checked as files and other types as directories. For
                    // example, Path "App\App.vbp" under source root R is reported missing when
                    // file R\App\App.vbp does not exist.
                    result = _project.isVbProject() ? !System.IO.File.Exists(prjFullpath) : !System.IO.Directory.Exists(prjFullpath);
                }
                else
                {
                    // With an empty Path, only ASP projects are checked, against their SourcePath;
                    // other project types report not missing.
                    if (_project.isAspProject())
                    {
                        result = !System.IO.Directory.Exists(_project.SourcePath);
                    }
                }
                return result;
            }
        }

        public override void Cleanup()
        {
            // Clean up if needed

            base.Cleanup();
        }
        public int Comparer(string s1, string s2)
        {
            // Culture-sensitive string comparison; a null first argument throws.
            return s1.CompareTo(s2);
        }
        public int Comparer(int i1, int i2)
        {
            return i1.CompareTo(i2);
        }
    }

    /// <summary>
    /// Represents a reference used by a VB 6.0 project
    /// </summary>
    public class ReferenceViewModel
    {
        /// <summary>
        /// All resolution happens here, once; later property reads don't recheck the disk. Any
        /// exception leaves extRef and dynRef null and Resolved false.
        /// </summary>
        public ReferenceViewModel(ReferenceModel referenceModel, VBUpgradeSolution vbuSolution)
        {
            try
            {
                refModel = referenceModel;
                this.vbuSolution = vbuSolution;
                if (Reference is TResolvedReference)
                {
                    // refId is the key matched against project paths if the solution has no
                    // resolved external reference for it.
                    var refId = (Reference as TResolvedReference).RefId;

                    extRef = vbuSolution.GetResolvedExternalRef(Reference as TResolvedReference);
                    
                    if (extRef != null)
                    {/*If it already exists then don't try to provide local reference it is already solved*/
                        // An external reference the solution already resolved only needs its file
                        // found; ReferenceFound may rewrite its AbsolutePath to a file found in an
                        // include folder.
                        Resolved = ReferenceFound(extRef, vbuSolution);
                    }
                    else
                    {
                        
                        Resolved = false;
                        /*Not found, then look into projects to find the same name*/
                        foreach (DRARIFENProject p in vbuSolution.Projects.Where(p => p is DRARIFENProject))
                        {

                            // Matches a DRARIFENProject whose Path exactly equals the reference id
                            // (a case-sensitive Equals). The first match ends the search, whether
                            // or not it resolves.
                            if (p.Path.Equals(refId))
                            {
                                refId = p.SourcePath;
                                // Resolved only when the project's binary is not flagged missing
                                // and its project file exists. A rooted ExeName is used as is;
                                // otherwise it is taken relative to the project's SourcePath.
                                if (!p.IsBinaryFileMissing && System.IO.File.Exists(Path.Combine(p.SourcePath, p.Path)))
                                {
                                    var filepath=(Path.IsPathRooted(p.ExeName))?p.ExeName:Path.Combine(p.SourcePath, p.ExeName);
                                    extRef = GetBinaryInfo.TryToGetBinaryInfo(filepath,"");
                                    Resolved = true;
                                }
                                break;
                            }

                        }
                    }

                    // Only the first dynamic reference is examined. Because it is combined with
                    // &=, it can turn a resolved reference unresolved but never the reverse, and
                    // an empty source file forces false.
                    if ((Reference as TResolvedReference).DynamicReferences.Count > 0)
                    {
                        dynRef = (Reference as TResolvedReference).DynamicReferences[0];
                        if (!string.IsNullOrEmpty(dynRef.SourceFile))
                        {
                            Resolved &= System.IO.File.Exists(Path.Combine(refModel.Project.SourcePath, dynRef.SourceFile));
                        }
                        else
                        {
                            Resolved &= false;
                        }
                    }

                }
                else if (Reference is TExternalReference)
                {
                    // External references prefer the solution's resolved copy with the same Guid,
                    // so paths fixed elsewhere in the solution are reused.
                    extRef = Reference as TExternalReference;

                    var guid = extRef.Guid;
                    // we need to check at this point if this reference exists as resolve reference
                    TExternalReference resolvedExtRef = vbuSolution.GetResolvedExternalRef(guid);

                    //if it's found update the reference otherwise mark it as unresolved
                    if (resolvedExtRef != null)
                    {
                        extRef = resolvedExtRef;
                    }

                    dynRef = null;
                    Resolved = ReferenceFound(extRef, vbuSolution);



                }
                else
                {
                    // Any other reference is handled as a dynamic one; the as-cast yields null if
                    // it isn't a TDynamicReference, and it always counts as unresolved.
                    extRef = null;
                    dynRef = Reference as TDynamicReference;
                    Resolved = false;
                }
            }
            catch
            {
                extRef = null;
                dynRef = null;
                Resolved = false;
            }
        }

        /// <summary>
        /// First tries the recorded absolute path. Failing that, it looks for the same file name in
        /// each include folder, in order, and writes the first hit back into extRef.AbsolutePath,
        /// changing the shared reference object. An empty or invalid path throws from FileInfo,
        /// which the constructor's catch turns into unresolved.
        /// </summary>
        private bool ReferenceFound(TExternalReference extRef, VBUpgradeSolution solution)
        {
            if (System.IO.File.Exists(extRef.AbsolutePath))
                return true;

            var filename = new System.IO.FileInfo(extRef.AbsolutePath).Name;

            foreach (var directory in solution.IncludeFolders)
            {
                var fullFilePath = System.IO.Path.Combine(directory, filename);
                if (System.IO.File.Exists(fullFilePath))
                {
                    extRef.AbsolutePath = fullFilePath;
                    return true;
                }
            }

            return false;
        }

        private VBUpgradeSolution vbuSolution;

        /// <summary>
        /// The three fields below are filled once by the constructor; at most one of extRef and
        /// dynRef is set by each branch.
        /// </summary>
        private ReferenceModel refModel;
        private TExternalReference extRef;
        private TDynamicReference dynRef;




        public bool Resolved
        {
            get;
            set;
        }

        public bool Ignore
        {
            get;
            set;
        }

        public IReference Reference
        {
            get
            {
                return refModel != null ? refModel.Reference : null;
            }
        }
        protected TUpgradeProject Project
        {
            get
            {
                return refModel != null ? refModel.Project : null;
            }
        }

        public bool IsCreateObject
        {
            get
            {
                return refModel != null ? refModel.IsCreateObject : false;
            }
        }

        public string Name
        {
            get
            {
                string name = string.Empty;
                // Picks the first non-empty of: file name of the absolute path, friendly name,
                // complete name, Guid. If all are empty the name stays empty.
                if (extRef != null)
                {
                    if (!string.IsNullOrEmpty(extRef.AbsolutePath))
                        name = Path.GetFileName(extRef.AbsolutePath);
                    else if (!string.IsNullOrEmpty(extRef.FriendlyName))
                        name = extRef.FriendlyName;
                    else if (!string.IsNullOrEmpty(extRef.CompleteName))
                        name = extRef.CompleteName;
                    else if (!string.IsNullOrEmpty(extRef.Guid))
                        name = extRef.Guid;
                }
                else
                {
                    // Without an external reference, only internal resolved references get a name,
                    // taken from the file name of RefId.
                    if (Reference is TResolvedReference && this.Internal)
                    {
                        name = Path.GetFileName((Reference as TResolvedReference).RefId);
                    }
                }
                return name;
            }
        }

        public string Directory
        {
            get
            {
                string dir = string.Empty;
                // Follows the same order as Name: the external path first, then RefId for internal
                // resolved references; otherwise empty.
                if (extRef != null && !string.IsNullOrEmpty(extRef.AbsolutePath))
                {
                    dir = Path.GetDirectoryName(extRef.AbsolutePath);
                }
                else
                {
                    if (Reference is TResolvedReference && this.Internal)
                    {
                        dir = Path.GetDirectoryName((Reference as TResolvedReference).RefId);
                    }
                }
                return dir;
            }
        }

        public string FriendlyName
        {
            get
            {
                // Trimmed for display; empty when there is no external reference.
                return extRef != null ? extRef.FriendlyName.Trim() : string.Empty;
            }
        }

        public bool Internal
        {
            get
            {
                // Only a TResolvedReference carries an Internal flag; every other kind reads as
                // false.
                if (Reference != null && Reference is TResolvedReference)
                {
                    return (Reference as TResolvedReference).Internal;
                }
                return false;
            }
        }

        public string Version
        {
            get
            {
                return extRef != null ? extRef.Version : string.Empty;
            }
        }

        public string Guid
        {
            get
            {
                return extRef != null ? extRef.Guid : string.Empty;
            }
        }

        public string ProjectName
        {
            get
            {
                // Shows the owning project's Path, not its Name.
                return Project != null ? Project.Path : string.Empty;
            }
        }
        public string File
        {
            get
            {
                string file = string.Empty;
                // Prefers the external absolute path and falls back to the dynamic reference's
                // source file; the result is trimmed.
                if (extRef != null)
                {
                    file = extRef.AbsolutePath;
                }
                else if (dynRef != null)
                {
                    file = dynRef.SourceFile;
                }
                file = file.Trim();
                return file;
            }
        }
        public string SourceCode
        {
            get
            {
                string sourceCode = string.Empty;
                try
                {
                    // The path is built before the null check, so a missing dynamic reference
                    // throws here; the catch below turns that into an empty result.
                    string sourceFile = Path.Combine(refModel.Project.SourcePath, dynRef.SourceFile);  

                    if (dynRef != null && System.IO.File.Exists(sourceFile))
                    {
                        FileStream fsLog = System.IO.File.Open(sourceFile, FileMode.Open, FileAccess.Read);
                        StreamReader srLog = new StreamReader(fsLog);
                        // Reads lines until the count reaches LineNumber, keeping the last line
                        // read, so the result is that 1-based line: LineNumber 3 yields the third
                        // line. A shorter file yields its last line, and LineNumber 0 yields
                        // empty.
                        for (int lineNum = 0; lineNum < Convert.ToInt32(dynRef.LineNumber) && !srLog.EndOfStream; lineNum++)
                            sourceCode = srLog.ReadLine();
                        fsLog.Close();
                        srLog.Close();
                    }


                }
                catch
                {
                    sourceCode = string.Empty;
                }
                return sourceCode.Trim();
            }
        }


        public bool EnableSuggestionCtxMenu
        {
            get
            {
                // The suggestions menu is enabled when either of the two specific actions applies.
                return EnableRegCompCtxMenu || EnableMissingCompCtxMenu;
            }
        }

        public bool EnableRegCompCtxMenu
        {
            get
            {
                bool result = false;
                // Looks up the external reference's Guid, or else the dynamic reference's ClassId,
                // in the warning manager's table of resolved references that are not registered.
                var buildManager = vbuSolution != null ? vbuSolution.WarningManager : null;
                if (buildManager != null)
                {
                    if (extRef != null && buildManager.resRefsNotRegistered.ContainsKey(extRef.Guid))
                    {
                        result = true;
                    }
                    else if (dynRef != null && buildManager.resRefsNotRegistered.ContainsKey(dynRef.ClassId))
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        public bool EnableMissingCompCtxMenu
        {
            get
            {
                bool result = false;
                // Same lookup as EnableRegCompCtxMenu, but against the warning manager's table of
                // components not found.
                var buildManager = vbuSolution != null ? vbuSolution.WarningManager : null;
                if (buildManager != null)
                {
                    if (extRef != null && buildManager.componentsNotFound.ContainsKey(extRef.Guid))
                    {
                        result = true;
                    }
                    else if (dynRef != null && buildManager.componentsNotFound.ContainsKey(dynRef.ClassId))
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        public bool EnableVb6OptCtxMenu
        {
            get
            {
                bool result = false;
                // Available for dynamic references and for resolved references that carry at least
                // one dynamic reference.
                if (Reference != null)
                {
                    if (Reference is TDynamicReference)
                    {
                        result = true;
                    }
                    else if (Reference is TResolvedReference && (Reference as TResolvedReference).DynamicReferences.Count > 0)
                    {
                        result = true;
                    }
                }

                return result;
            }
        }

        public string ErrorHint
        {
            get
            {
                // Starts from the generic unresolved text, which is kept only when there is
                // neither an external nor a dynamic reference.
                string strHint = Zenletia.StringResources.Default.UnresolvedReferences;

                if (extRef != null)
                {
                    // Picks the identifying text in the same order as Name, except that it uses
                    // the full absolute path rather than just the file name.
                    if (!string.IsNullOrEmpty(extRef.AbsolutePath))
                        strHint = extRef.AbsolutePath;
                    else if (!string.IsNullOrEmpty(extRef.FriendlyName))
                        strHint = extRef.FriendlyName;
                    else if (!string.IsNullOrEmpty(extRef.CompleteName))
                        strHint = extRef.CompleteName;
                    else if (!string.IsNullOrEmpty(extRef.Guid))
                        strHint = extRef.Guid;
                }
                else if (dynRef != null)
                {
                    strHint = dynRef.ClassId;
                }

                // The warning-manager classifications take precedence; without one, external
                // references get the locate message and dynamic references get the not-registered
                // message.
                if (EnableMissingCompCtxMenu)
                {
                    // The identifying text is appended after the locate message, separated by a
                    // space.
                    strHint = string.Format(StringResources.Default.LocateMissingComponent + " {0}", strHint);
                }

                else if (EnableRegCompCtxMenu)
                {
                    // The not-registered resource is used as the format string itself, so it
                    // receives the identifying text as {0}.
                    strHint = string.Format(StringResources.Default.ReferencedBinaryNotRegistered, strHint);
                }

                else if (extRef != null)
                {
                    strHint = string.Format(StringResources.Default.LocateMissingComponent + " {0}", strHint);
                }
                else if (dynRef != null)
                {
                    strHint = string.Format(StringResources.Default.ReferencedBinaryNotRegistered, strHint);
                }

                return strHint;
            }
        }
    }

    /// <summary>
    /// Singleton object providing services to ViewModel objects.
    /// </summary>
    public static class Services
    {
        static Zenletia.VBUMShell.ViewModel.IMessageBoxDialogService _messageBoxService;
        public static Zenletia.VBUMShell.ViewModel.IMessageBoxDialogService MessageBoxService
        {
            get
            {
                // Resolved on first access and cached. If the container returns null, the lookup
                // is repeated on the next access.
                if (_messageBoxService == null)
                {
                    _messageBoxService = ServiceContainer.Instance.GetService<IMessageBoxDialogService>();
                }
                return _messageBoxService;
            }
        }
    }
}
