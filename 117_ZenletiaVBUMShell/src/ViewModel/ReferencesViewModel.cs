using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using System.Collections;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.SolutionManagement.References;
using System.IO;
using System.Windows.Forms;
using System.Windows;

using MsgBox = System.Windows.MessageBox;

namespace Zenletia.VBUMShell.ViewModel
{
	public class ReferencesViewModel : ViewModelBase
	{
		#region Variables Declaration

		ReferencesModel refManager = null;
		MainViewModel mainReference;

        public const string CreateObjectSearchOptionPropertyName = "CurrentCreateObjectSearchOption";

		CreateObjectSearchOption _currentCreateObjectSearchOption;
		bool _isRemoveBinDirEnabled = false;
		ReferenceViewModel internalRef = null;
        CreateObjectSearchOption Filter;
		ObservableCollection<ProjectViewModel> _projects;

		#endregion

		
		#region Properties

        //Filter for search box on Create Objects Tab
        public ObservableCollection<CreateObjectSearchOptionsInfo> CreateObjectSearchOptions { get; set; }
        public RelayCommand<CreateObjectSearchOptionsInfo> SetCreateObjectSearchOptionCommand { get; private set; }
        public RelayCommand<string> FilterCreateObject { get; private set; }
        public RelayCommand<string> FilterProjects { get; private set; }
      
        //Filter Text field for Projects
        public string FilterProjectsText { get; set; }
        public string currentTextFilter = "";

        #endregion

		#region Initialization

		public ReferencesViewModel(MainViewModel main)
		{
			//Sets the reference to the MainViewModel
			mainReference = main;

			//Initialize collections and reset references
			ResetElements();
			Reset = new RelayCommand(() => { ResetElements(); });

			//Disabled by default
			IsRemoveBinDirEnabled = false;

			SetRemoveBinDirEnabled = new RelayCommand<int>((selIndex) => 
				{
				},
				(selIndex) => 
				{   //Should be enabled or disabled depending if the index refers to a valid binary folder.
					// The can-execute check also stores its result in IsRemoveBinDirEnabled, so
					// the remove button's bound state follows whatever index the command was last
					// queried with. The execute action is empty on purpose, since only this check
					// matters.
					return IsRemoveBinDirEnabled = 
						(mainReference.SolutionVM.SolutionOpenedPassive & (selIndex != -1)); 
				}
			);

			SelectReference = new RelayCommand<ReferenceViewModel>((itemRef) => 
				{	//Fills the internal references list
					FillDataByRef(itemRef); 
				},
				(itemRef) => 
				{	//Allowed only when a solution is opened
					return (mainReference.SolutionVM.SolutionOpenedPassive); 
				}
			);

			SelectProjects = new RelayCommand<IList>((selPrj) => 
				{	//Fills the internal project lists and references
					FillWithProjects(selPrj); 
				},
				(selPrj) => 
				{	//Allowed only when a solution is opened
					return (mainReference.SolutionVM.SolutionOpenedPassive); 
				}
			);

			// Unlike SetReferenceManually, this command has no can-execute check, so it runs
			// regardless of the reference kind or the solution state.
			SetReferenceManuallyNoMatter = new RelayCommand<ReferenceViewModel>((itemRef) =>
				{   //Resolve the reference
                    ResolveReferenceManually(GetValidRef(itemRef));
				}
			);

			SetReferenceManually = new RelayCommand<ReferenceViewModel>((itemRef) => 
				{   //Resolve the reference
                    ResolveReferenceManually(GetValidRef(itemRef));
				},
				(itemRef) => 
				{	//Enable or disable the menu
					return EnableMenu(itemRef, RVMContextMenu.SetReferenceManually);
				}
			);

			SetReferenceManuallyCreateObj = new RelayCommand<ReferenceViewModel>((itemRef) => 
				{   //Resolve the reference
					ResolveReferenceManually(GetValidRef(itemRef));
				},
				(itemRef) => 
				{	//Enable or disable the menu
					return EnableMenu(itemRef, RVMContextMenu.SetReferenceManuallyCreateObj);
				}
			);

			SetMissingComponent = new RelayCommand<ReferenceViewModel>((itemRef) => 
				{	//Indicates that an installer or link.exe should be used to provide the missing project
					ResolveMissingComponent(GetValidRef(itemRef));
				},
				(itemRef) => 
				{	//Enable or disable the menu
					return EnableMenu(itemRef, RVMContextMenu.SetMissingComponent);
				}
			);

			
			OpenCodeViewer = new RelayCommand<ReferenceViewModel>((itemRef) => 
				{	//Opens the code viewer to inspect the dynamic reference code
					OpenCodeViewerFrm(GetValidRef(itemRef));
				},
				(itemRef) => 
				{	//Enable or disable the menu
					return EnableMenu(itemRef, RVMContextMenu.OpenCodeViewer);
				}
			);

			OpenReferenceVB6Project = new RelayCommand<ReferenceViewModel>((itemRef) => 
				{
					OpenRefVb6Project(GetValidRef(itemRef)); 
				},
				(itemRef) => 
				{	//Enable or disable the menu for the dynamic-project references
					return EnableMenu(itemRef, RVMContextMenu.OpenReferenceVB6Project);
				}
			);

			AddBinaryFolder = new RelayCommand(() => 
                { 
                    AddBinaryFolderToList(); 
                }
			);

			RemoveBinaryFolder = new RelayCommand<int>((binFolderIndex) => 
				{   //Remove the folder given the index
					RemoveBinaryFolderToList(binFolderIndex);
				}
			);

            //On Clik Ok of Search options window
            SetCreateObjectSearchOptionCommand = new RelayCommand<CreateObjectSearchOptionsInfo>((coso) =>
            {
                CurrentCreateObjectSearchOption = coso.CreateObjectOption;
            });

            //Time to filter on search box
            FilterCreateObject = new RelayCommand<string>((filterText) =>
            {
                FilterCreateObjectAction(filterText);                
            });

            //Time to filter Projects on search box
            FilterProjects = new RelayCommand<string>((filterText) =>
            {
                FilterProjectsAction(filterText);
            });
            
            // These three entries feed the search-options window. Each maps a display name to the
            // field that UnsolvedCreateObjectListFilter matches against.
            CreateObjectSearchOptions = new ObservableCollection<CreateObjectSearchOptionsInfo>();
            CreateObjectSearchOptions.Add(new CreateObjectSearchOptionsInfo() { Name = "Project", CreateObjectOption = CreateObjectSearchOption.ProjectName });
            CreateObjectSearchOptions.Add(new CreateObjectSearchOptionsInfo() { Name = "File", CreateObjectOption = CreateObjectSearchOption.File });
            CreateObjectSearchOptions.Add(new CreateObjectSearchOptionsInfo() { Name = "SourceCode", CreateObjectOption = CreateObjectSearchOption.SourceCode });
		}

		#endregion

       
        /// <summary>
        /// Excecutes after press OK on Search Option window, filter data on Create Object grid viwe.
        /// </summary>
        /// <param name="filterText">Text used to filter the create object entries.</param>
        private void FilterCreateObjectAction(string filterText)
        {
          // Only UnsolvedCreateObjectList is cleared here. The CreateObject entries come from the
          // model's current contents, which were built from the projects last passed to
          // FillInternalCollections.
          UnsolvedCreateObjectList.Clear();

          foreach (ReferenceModel itemRef in ReferencesModel.Instance.UnsolvedCreateObjects)
          {
              ReferenceViewModel refItem = new ReferenceViewModel(itemRef, mainReference.SolutionVM.Solution);

              if (refItem.Resolved == false)
              {
                UnsolvedCreateObjectListFilter(refItem, filterText);
              }
              else if (!ReferenceList.Any(r => r.Reference == refItem.Reference))
              {
                  ReferenceList.Add(refItem);
              }
          }
        }

        //This does the job to Filter Projects data grid.
        private void FilterProjectsAction(string filterText)
        {
          // Filtering only happens when the solution has at least one project. The text is saved
          // in FilterProjectsText, which FillInternalCollections also reads.
          if (mainReference.SolutionVM!= null && mainReference.SolutionVM.Projects != null && mainReference.SolutionVM.Projects.Count > 0)
            {
                FilterProjectsText = filterText;
                
                //Clean all projects items
                Projects.Clear();

                //If filterText is not empty or null search, otherwise we display everything
                foreach (var prj in mainReference.SolutionVM.Projects)
                {
                    if (!string.IsNullOrEmpty(filterText))
                    {
                        // The match is a case-insensitive substring of ProjectLocation. For
                        // example, "lib" matches "C:\Src\MyLib\a.vbp".
                        if (prj.ProjectLocation.IndexOf(filterText, StringComparison.OrdinalIgnoreCase) >= 0)
                        {
                            Projects.Add(prj);
                        }
                    }
                    else
                    {
                        Projects.Add(prj);
                    }
                }
                // Passing null makes FillWithProjects fall back to all of the solution's projects.
                // That rebuild then applies FilterProjectsText by project location.
                FillWithProjects(null);
                RaisePropertyChanged("Projects");
            }
        }

        /// <summary>
        /// CreateObject Filter variable to allow search different options.
        /// </summary>
        public CreateObjectSearchOption CurrentCreateObjectSearchOption
        {
            get
            {
                return _currentCreateObjectSearchOption;
            }
            set
            {
                _currentCreateObjectSearchOption = value;
                RaisePropertyChanged(CreateObjectSearchOptionPropertyName);
            }
        }

        #region Reset Command

		public RelayCommand Reset { get; private set; }

		private void ResetElements()
		{
			// The collections are created only once and cleared afterwards, so bindings keep
			// pointing at the same instances. ResetElements must run before any command uses them.
			refManager = ReferencesModel.Instance;
			internalRef = null;

			if (ReferenceList == null)
			{
				ReferenceList = new ObservableCollection<ReferenceViewModel>();
				
			}
			ReferenceList.Clear();

			if (UnsolvedCreateObjectList == null)
			{
				UnsolvedCreateObjectList = new ObservableCollection<ReferenceViewModel>();
			}
			UnsolvedCreateObjectList.Clear();

			if (ProjectsUsedByRef == null)
			{
				ProjectsUsedByRef = new ObservableCollection<TUpgradeProject>();
			}
			ProjectsUsedByRef.Clear();
		}

		#endregion

		#region Remove Binary Folders Button command

		public RelayCommand<int> SetRemoveBinDirEnabled { get; set; }
	
		public bool IsRemoveBinDirEnabled
		{
			get { return _isRemoveBinDirEnabled;  }
			private set
			{
				_isRemoveBinDirEnabled = value;
				RaisePropertyChanged("IsRemoveBinDirEnabled");
			}
		}

		#endregion

		#region Selected Reference command

		public RelayCommand<ReferenceViewModel> SelectReference { get; private set; }

		/// <summary>
		/// Fills the list of projects used by the selected reference.
		/// </summary>
		/// <param name="selectedRef">Selected reference.</param>
		private void FillDataByRef(ReferenceViewModel selectedRef)
		{
			// The selection is remembered even when it is null. GetValidRef falls back to this
			// value when a context-menu command is given no parameter.
			internalRef = selectedRef;
			if (selectedRef != null)
			{
				ProjectsUsedByRef.Clear();
				// The projects are sorted by path before they are copied into the bound
				// collection.
				List<TUpgradeProject> listPrjByRef = refManager.GetProjectsByRef(selectedRef.Reference);
				//Sorting
				listPrjByRef.Sort(TUpgradeProject.PathASC);
				if (listPrjByRef != null)
				{
					foreach (TUpgradeProject prj in listPrjByRef)
					{
						ProjectsUsedByRef.Add(prj);
					}
				}
			}
		}

		#endregion

		#region ProjectView Model

		/// <summary>
		/// Gets the list of projects.
		/// </summary>
		public ObservableCollection<ProjectViewModel> Projects
		{
			get 
			{
				// The getter sorts the backing collection in place by ProjectLocation every time
				// it is read, so each binding read or each Projects.Clear/Add reorders the shared
				// collection.
				UtilFunctions.Sort<ProjectViewModel>(
					this._projects,
					(a, b) => a.ProjectLocation.CompareTo(b.ProjectLocation));
				return this._projects; 
			}
			set
			{
				this._projects = value;
				this.RaisePropertyChanged("Projects");
			}
		}

		#endregion

		#region Selected Projects command

		public RelayCommand<IList> SelectProjects { get; private set; }

		/// <summary>
		/// Fills the internal collections using the text filter and the selected projects.
		/// </summary>
		private void FillWithProjects(IList prjViewModels)
		{
			if (BinaryFolderList == null)
			{
				BinaryFolderList = new ObservableCollection<string>();
			}
			BinaryFolderList.Clear();

			// An empty or null selection is treated as all projects in the solution.
			if (prjViewModels == null || prjViewModels.Count == 0)
			{
				prjViewModels = mainReference.SolutionVM.Projects;
			}

			FillInternalCollections(prjViewModels, false, false);
			RefreshBinaryFolderList();
		}

		#endregion

		#region ReferenceView Model Commands

		public RelayCommand<ReferenceViewModel> SetMissingComponent { get; private set; }

		/// <summary>
		/// Resolve the missing component.
		/// </summary>
		private void ResolveMissingComponent(ReferenceViewModel selReference)
		{
			this.SolveWarningUsingSuggestion(selReference, 
				Zenletia.VBUMKernel.SolutionManagement.Warning.warningNames.MissingProjectReferenceComponent, false);
			FillWithProjects(null);
		}

        public RelayCommand<ReferenceViewModel> SetReferenceManuallyCreateObj { get; private set; }

		public RelayCommand<ReferenceViewModel> SetReferenceManually { get; private set; }

		public RelayCommand<ReferenceViewModel> SetReferenceManuallyNoMatter { get; private set; }
        
		private void ResolveReferenceManually(ReferenceViewModel selReference)
		{
			try
			{
				// The reference kind picks the warning the dialog resolves: resolved references
				// use MissingProjectReferenceComponent, external ones ExternalReference, and
				// dynamic ones DynamicReference. Any other kind skips the dialog but still
				// confirms resolution.
				if (selReference.Reference is TResolvedReference)
				{	//Registered - uses link.exe
					ResolveMissingComponent(selReference);
				}
				else if (selReference.Reference is TExternalReference)
				{	//External - uses InstalllShield
					SolveWarningUsingSuggestion(selReference,
						VBUMKernel.SolutionManagement.Warning.warningNames.ExternalReference, false);
				}
				else if (selReference.Reference is TDynamicReference)
				{	//Dynamic - uses InstalllShield
					SolveWarningUsingSuggestion(selReference,
						VBUMKernel.SolutionManagement.Warning.warningNames.DynamicReference, false);
				}
				mainReference.PhasesVM.ReferencesPhase.ConfirmResolutionOfReferences();
			}
			catch (Exception ex)
			{
				Services.MessageBoxService.Show(
					Zenletia.StringResources.Default.ErrorSettingManualReference + "\r\n" + ex.Message,
					Zenletia.StringResources.Default.ErrorSettingReference, MessageBoxButton.OK, MessageBoxImage.Error);

				Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "An exception occured when trying to set reference manually.\r\n");
			}
			FillWithProjects(null);
		}

		#endregion

		#region OpenReference Module Viewer (.CS) command

		public RelayCommand<ReferenceViewModel> OpenCodeViewer { get; private set; }

		/// <summary>
		/// Opens the code viewer on the source file of the dynamic reference.
		/// </summary>
		/// <param name="selReference">Selected reference.</param>
		private void OpenCodeViewerFrm(ReferenceViewModel selReference)
		{
            try
            {
			    // Only unresolved references open the viewer. For a resolved-type reference, the
			    // first of its dynamic references supplies the source file, line and class id.
			    if (selReference != null && !selReference.Resolved)
			    {	//Obtains the dynamic reference object
				    TDynamicReference dynReference = null;
				    if (selReference.Reference is TDynamicReference)
				    {
					    dynReference = (selReference.Reference as TDynamicReference);
				    }
				    else if (selReference.Reference is TResolvedReference && (selReference.Reference as TResolvedReference).DynamicReferences.Count > 0)
				    {
					    dynReference = (selReference.Reference as TResolvedReference).DynamicReferences[0];
				    }

				    if (dynReference != null)
				    {	//Tries to open the file with path
					    // SourceFile is taken as relative to the solution's source path.
					    // Path.Combine returns SourceFile as it is if that is already rooted.
					    string file = Path.Combine(mainReference.SolutionVM.Solution.SourcePath, dynReference.SourceFile);
                        Form frmCodeV = new PresentationLayer.frmCodeViewer(file,
                            Convert.ToInt32(dynReference.LineNumber), dynReference.ClassId);
                        frmCodeV.ShowDialog();
				    }
			    }
            }
            catch (Exception ex)
            {
                Services.MessageBoxService.Show(ex.Message, string.Empty,
                        MessageBoxButton.OK, MessageBoxImage.Error);
                Logger.Instance.AddEntry(VBUCLoggingLevel.ERROR, "EXCEPTION in OpenFile_Click " + ex.Message);                                        
            }

		}

		#endregion

		#region Open Reference vb6 Project command

		public RelayCommand<ReferenceViewModel> OpenReferenceVB6Project { get; private set; }

		/// <summary>
		/// Opens the found vb6 project file in a new instance of the VBUC.Shell.
		/// </summary>
		/// <param name="selReference">Selected Reference.</param>
		private void OpenRefVb6Project(ReferenceViewModel selReference)
		{
			if (selReference != null && !selReference.Resolved)
			{	//Obtains the dynamic reference object
				TDynamicReference dynReference = null;
				if (selReference.Reference is TDynamicReference)
				{
					dynReference = (selReference.Reference as TDynamicReference);
				}
				else if (selReference.Reference is TResolvedReference && (selReference.Reference as TResolvedReference).DynamicReferences.Count > 0)
				{
					dynReference = (selReference.Reference as TResolvedReference).DynamicReferences[0];
				}

				if (dynReference != null)
				{	//Tries to open the project file as a new instance of VBUC.Shell.
					// The project file path is built from the reference's ProjectName, not from
					// the dynamic reference. The dynamic reference only decides whether the
					// project can be opened.
					string file = Path.Combine(mainReference.SolutionVM.Solution.SourcePath, selReference.ProjectName);
					mainReference.SolutionVM.OpenVb6ProjectFile(file);
				}
			}
		}

		#endregion

		#region AddBinaryFolder and RemoveBinaryFolder commands

		public RelayCommand AddBinaryFolder { get; private set; }

		/// <summary>
		/// Adds a new binary folder if it doesn't exist already.
		/// </summary>
		private void AddBinaryFolderToList()
		{
            IFolderBrowserDialogService folderDialog = WindowsServiceInjector.Instance.getFolderBrowserDialogService();
            folderDialog.ShowNewFolderButton = false;
            if (folderDialog.ShowDialog() == true)
            {
                string path = folderDialog.SelectedPath;

			    if (!String.IsNullOrEmpty(path))
			    {
                    List<string> folderList = mainReference.SolutionVM.Solution.IncludeFolders;
				    bool skipAdd = false;
				    //Verification code
				    foreach (string strfile in folderList)
				    {
					    if (path.Equals(strfile, StringComparison.OrdinalIgnoreCase))
					    {
						    WindowsServiceInjector.Instance.getMessageBoxService().Show(Zenletia.StringResources.Default.IncludeFoldersExist + ".",
							    Zenletia.StringResources.Default.DuplicateFolder, MessageBoxButton.OK, MessageBoxImage.Error);
						    skipAdd = true;
						    break;
					    }
					    else if (path.StartsWith(strfile.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
					    {
						    WindowsServiceInjector.Instance.getMessageBoxService().Show(string.Format(Zenletia.StringResources.Default.SubfolderExist, path, strfile),
							    Zenletia.StringResources.Default.ParentFolderExist, MessageBoxButton.OK, MessageBoxImage.Warning);
						    skipAdd = true;
						    break;
					    }
				    }
				    if (!skipAdd)
				    {	//Add directory and update list
					    folderList.Add(path);
					    //Remove repeated folders
					    int counter = 0;
					    string strFolder = "";
					    string strRemoved = "";
					    // Any folder that sits under the newly added path is removed from the list
					    // here, so only the parent folder is kept and searched. For example,
					    // adding "C:\Libs" when "C:\Libs\Old" is listed drops "C:\Libs\Old" and
					    // logs an info entry for it.
					    while (counter < folderList.Count)
					    {
						    strFolder = folderList[counter];
						    if (strFolder.StartsWith(path.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase) && !strFolder.Equals(path, StringComparison.OrdinalIgnoreCase))
						    {
							    strRemoved = strRemoved + strFolder + "\n";
							    folderList.RemoveAt(counter);
							    Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "Automatically removing include folder " + path);
							    // The index is stepped back after RemoveAt because the following
							    // items shift down by one; the increment below then lands on the
							    // item that moved into this slot.
							    counter--;
						    }
						    counter++;
					    }
				    }
			    }
            }
            //reload search
			RefreshBinaryFolderList();
			mainReference.SolutionVM.AnalyzeReferences.Execute(null);
		}

		/// <summary>
		/// Updates the binary list using the internal model's folder list.
		/// </summary>
		private void RefreshBinaryFolderList()
		{
			if (BinaryFolderList != null && mainReference.SolutionVM.SolutionOpened)
			{
				BinaryFolderList.Clear();
				List<string> binFolderList = mainReference.SolutionVM.Solution.IncludeFolders;
				// This sorts the solution's own IncludeFolders list in place, not a copy, so the
				// index order used by RemoveBinaryFolderToList matches what the grid shows.
				binFolderList.Sort();
				//Insert new data
				foreach (string strPath in binFolderList)
				{
					BinaryFolderList.Add(strPath);
				}
			}

		}

		public RelayCommand<int> RemoveBinaryFolder { get; private set; }

		/// <summary>
		/// Removes a binary folder.
		/// </summary>
		private void RemoveBinaryFolderToList(int binFolderIndex)
		{
            List<string> folderList = mainReference.SolutionVM.Solution.IncludeFolders;
			// An index of -1 means no row is selected. The solution's folder list and the bound
			// BinaryFolderList are removed at the same index, so the two must stay in the same
			// order. RefreshBinaryFolderList keeps them aligned by sorting the source list before
			// copying it.
			if (binFolderIndex != -1)
			{
				folderList.RemoveAt(binFolderIndex);
				if (BinaryFolderList != null)
				{
					BinaryFolderList.RemoveAt(binFolderIndex);
				}
			}
		}

		#endregion

		#region UnsolvedReferences

		/// <summary>
		/// Counts the references that are not yet resolved.
		/// </summary>
		private int GetUnsolvedRefCounter(ObservableCollection<ReferenceViewModel> referencesList)
		{
			int countUnsolved = 0;
			foreach (ReferenceViewModel reference in referencesList)
			{
				if (!reference.Resolved)
				{
					countUnsolved++;
				}
			}
			return countUnsolved;
		}

		/// <summary>
		/// Gets the count of unresolved references.
		/// </summary>
		public int ReferencesUnsolvedCount
		{
			get { return (GetUnsolvedRefCounter(this.ReferenceList)); }
		}

		/// <summary>
		/// Returns the amount of unresolved CreateObjects.
		/// </summary>
		public int CreateObjUnsolvedCount
		{
			get { return (GetUnsolvedRefCounter(this.UnsolvedCreateObjectList)); }
		}

		#endregion

		#region General functions

		/// <summary>
		/// Returns the valid reference. Selected by user or the last reference used.
		/// </summary>
		private ReferenceViewModel GetValidRef(ReferenceViewModel selectedRef)
		{
			// A reference passed by the command wins. Otherwise the last reference chosen through
			// SelectReference is used. The result is null when neither exists.
			ReferenceViewModel referenceVM = null;
			if (selectedRef != null)
			{
				referenceVM = selectedRef;
			}
			else if (this.internalRef != null)
			{
				referenceVM = internalRef;
			}
			return referenceVM;
		}


		/// <summary>
		/// Enable or disable menu commands based on the type of reference.
		/// </summary>
		/// <param name="selectedRef">Selected reference.</param>
		/// <param name="ctxMnu">Command that will be evaluated.</param>
		private bool EnableMenu(ReferenceViewModel selectedRef, RVMContextMenu ctxMnu)
		{
			bool enableMnuCommand = false;
			ReferenceViewModel referenceVM = GetValidRef(selectedRef);
			// Every menu item is disabled while no reference is available or the solution is not
			// passively opened.
			if (referenceVM != null && mainReference.SolutionVM.SolutionOpenedPassive)
			{
				switch (ctxMnu)
				{
					case RVMContextMenu.SetReferenceManually:
						enableMnuCommand = !referenceVM.IsCreateObject;
						break;
					case RVMContextMenu.SetReferenceManuallyCreateObj:
						enableMnuCommand = referenceVM.IsCreateObject;
						break;
					case RVMContextMenu.SetRegisterComponent:
						enableMnuCommand = referenceVM.EnableRegCompCtxMenu;
						break;
					case RVMContextMenu.SetMissingComponent:
						enableMnuCommand = referenceVM.EnableMissingCompCtxMenu;
						break;
					case RVMContextMenu.OpenCodeViewer:
					// Both the code viewer and the VB6 project menu items share the
					// EnableVb6OptCtxMenu flag.
					case RVMContextMenu.OpenReferenceVB6Project:
						enableMnuCommand = referenceVM.EnableVb6OptCtxMenu;
						break;
					default:
						break;
				}
			}
			return (enableMnuCommand);
		}

		/// <summary>
		/// Enum that represents the menu items used by the Reference ViewModel.
		/// </summary>
		private enum RVMContextMenu
		{
			SetReferenceManually,
			SetReferenceManuallyCreateObj,
			SetRegisterComponent,
			SetMissingComponent,
			OpenCodeViewer,
			OpenReferenceVB6Project
		}

		#endregion

		#region FillInternalCollections

		public ObservableCollection<ReferenceViewModel> ReferenceList { get; private set; }

		public ObservableCollection<ReferenceViewModel> UnsolvedCreateObjectList { get; private set; }

		public ObservableCollection<TUpgradeProject> ProjectsUsedByRef { get; private set; }
		
		/// <summary>
		/// Gets the binary folder list.
		/// </summary>
		public ObservableCollection<string> BinaryFolderList { get; private set; }

		/// <summary>
		/// Fills an internal ReferenceVM collection using the project VMs.
		/// </summary>
		/// <param name="prjViewModelList">Project view models whose references are loaded.</param>
		private void FillInternalCollections(IList prjViewModelList, bool ignoreNoSelected, bool skipeOnFirstPrj)
		{
			// With a null or empty list, the current collections and the model's contents are left
			// exactly as they were. Otherwise everything is cleared, and ReferencesModel is
			// rebuilt from the projects that pass the checks below.
			if (prjViewModelList != null && prjViewModelList.Count > 0)
			{
				ReferenceList.Clear();
				UnsolvedCreateObjectList.Clear();
				ProjectsUsedByRef.Clear();
				refManager.Clear();

				//Create and insert the TProyectos using the project view model
				foreach (ProjectViewModel projVM in prjViewModelList)
				{
					// When ignoreNoSelected is false, every project given is taken. When it is
					// true, only projects that are both selected and visible are taken.
					if ((!ignoreNoSelected) || (projVM.IsSelected && projVM.IsVisible))
					{
						//filtering on project field
						if (!string.IsNullOrEmpty(FilterProjectsText))
						{
						  // Like FilterProjectsAction, this check matches on ProjectLocation
						  // ignoring case.
						  if (projVM.ProjectLocation.IndexOf(FilterProjectsText, StringComparison.OrdinalIgnoreCase) >= 0)
						  {
                            ReferencesModel.Instance.AddProject(projVM.Project);
						  }
						}
						else
						{
							ReferencesModel.Instance.AddProject(projVM.Project);
						}
						// When skipeOnFirstPrj is true, the loop stops after the first project
						// that passes the selection test, even if the location filter rejected that
						// project.
						if (skipeOnFirstPrj)
						{
							break;
						}
					}
				}

				//Insert the references
				foreach (ReferenceModel refItem in ReferencesModel.Instance.References)
				{
					ReferenceViewModel itemRef = new ReferenceViewModel(refItem, mainReference.SolutionVM.Solution);
					if (itemRef.Resolved == false)
					{
						// The file is used as the marker when it is present, otherwise the
						// friendly name. An unresolved reference with neither still gets listed,
						// but it marks no projects.
						string strMarker = (!String.IsNullOrEmpty(itemRef.File)) ? itemRef.File : itemRef.FriendlyName;
						if (!String.IsNullOrEmpty(strMarker))
						{
							ReferencesModel.Instance.MarkProjects(strMarker);
						}
						// Unresolved references are inserted at the front and resolved ones
						// appended at the end, so unresolved entries appear first. Among
						// themselves, the unresolved entries end up in reverse of the model's
						// order.
						ReferenceList.Insert(0, itemRef);   //Insert the reference

					}
					else
					{
						ReferenceList.Add(itemRef);         //Insert the reference
					}
				}

				//CreateObject entries are also references, since they depend on external components.
				//Insert the create object entries
				ReferenceViewModel itemRef2 = null;
				// Resolved CreateObject entries go into ReferenceList together with the ordinary
				// references. Only the unresolved ones go through the search-box filter into
				// UnsolvedCreateObjectList.
				foreach (ReferenceModel refItem in ReferencesModel.Instance.UnsolvedCreateObjects)
				{
					itemRef2 = new ReferenceViewModel(refItem, mainReference.SolutionVM.Solution);
					if (itemRef2.Resolved == false)
					{   
                        // This overload uses the last filter text stored in currentTextFilter, so
                        // a rebuild keeps whatever filter the search box last applied.
                        UnsolvedCreateObjectListFilter(itemRef2);
					}
					else
					{
						ReferenceList.Add(itemRef2);        //Insert the reference
					}
				}

				
			}
		}

        /// <summary>
        /// Add item to Grid Collection if it matches filtering specified.
        /// </summary>
        /// <param name="refItem">Create object entry to add.</param>
        /// <param name="filterText">Text used to filter the entries.</param> 
        public void UnsolvedCreateObjectListFilter(ReferenceViewModel refItem, string filterText)
        {
          // The text is stored so that later rebuilds through FillInternalCollections apply the
          // same filter.
          this.currentTextFilter = filterText; 
          UnsolvedCreateObjectListFilter(refItem);
        }

        /// <summary>
        /// Add item to Grid Collection if it matches filtering specified.
        /// </summary>
        /// <param name="refItem">Create object entry to add.</param>
        public void UnsolvedCreateObjectListFilter(ReferenceViewModel refItem)
        {
          // With no filter text every entry is added. Otherwise only the field chosen by
          // CurrentCreateObjectSearchOption is matched, as a substring, ignoring case. An option
          // without a case here adds the entry unfiltered.
          if (!string.IsNullOrEmpty(currentTextFilter))        
            {                
              //Checks if current filter is related with what's going to be added or not
              switch(CurrentCreateObjectSearchOption)
              {
                case CreateObjectSearchOption.ProjectName:
                  if (refItem.ProjectName.IndexOf(currentTextFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                  {
                    UnsolvedCreateObjectList.Add(refItem);
                  }
                break;
                case CreateObjectSearchOption.File:
                  if (refItem.File.IndexOf(currentTextFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                  {
                    UnsolvedCreateObjectList.Add(refItem);
                  }
                break;
                case CreateObjectSearchOption.SourceCode:
                  if (refItem.SourceCode.IndexOf(currentTextFilter, StringComparison.OrdinalIgnoreCase) >= 0)
                  {
                    UnsolvedCreateObjectList.Add(refItem);
                  }
                break;
              default:
                  UnsolvedCreateObjectList.Add(refItem); 
                break;
              }
            }
            else
            {
              UnsolvedCreateObjectList.Add(refItem);
            }
        }

		#endregion

		#region Search Suggestions

		/// <summary>
		/// Resolve an specific warning in the project throug the reference manager
		/// </summary>
		/// <param name="selectedRef">The selected reference</param>
		/// <param name="warningType">the warning kind in the project</param>
		/// <param name="multiple">enables, display the SkipShow checkbox.</param>
		public DialogResult SolveWarningUsingSuggestion(ReferenceViewModel selectedRef, Warning.warningNames warningType, bool multiple)
		{
			DialogResult result = DialogResult.No;
			
			ISetReferenceDialogService dialog = mainReference.GetService<ISetReferenceDialogService>();

			dialog.Reference = selectedRef;
			dialog.SkipShow = false;
			dialog.Solution = this.mainReference.SolutionVM;
			dialog.WarningType = warningType;
			dialog.ProjectsByRef = refManager.GetProjectsByRef(selectedRef.Reference);
			result = dialog.Show();
			// An OK answer is reported to callers as Yes, after the collections are rebuilt from
			// the first selected, visible project. Any other dialog result is passed through
			// unchanged.
			if (result.Equals(DialogResult.OK))
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.INFO, "Reference resolved using the warning suggestion.");
				FillInternalCollections(mainReference.SolutionVM.Projects, true, true);
				result = DialogResult.Yes;
			}

			return result;
		}

        

		public bool HasThisReference(string Guid)
		{
			foreach (ReferenceViewModel refItem in this.ReferenceList)
			{
				// The GUIDs are compared without regard to case.
				if (refItem.Guid.ToLower().Equals(Guid.ToLower()))
				{
					return true;
				}
			}

			return false;
		}

		#endregion
	}
}
