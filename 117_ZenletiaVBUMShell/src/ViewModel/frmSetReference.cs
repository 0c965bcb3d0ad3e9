/*
 * Runs a modal dialog that resolves one reference warning by pointing it at either another project
 * of the solution (internal) or a binary file on disk (external). The constructor builds a Warning
 * from the given ReferenceViewModel and fills the labels, the list of affected projects, the
 * internal-project combo and the external-file combo from the warning's include matches. The radio
 * buttons, combo events and browse button keep the isToInternal flag and the extRef field in step
 * with what the user picked. OK first checks the selection, then calls the solution's resolve
 * methods or the TUser command actions for the warning's kind. Every button stores its outcome in
 * a field that callers read through Result after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Zenletia.LocalizedUI;
using Zenletia.VBUMKernel.Interfaces;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUMShell.Properties;
namespace Zenletia.VBUMShell.ViewModel
{
	/// <summary>
	/// Most fields carry state from the constructor and the event handlers to btnOK_Click, so the
	/// handlers must keep isToInternal, extRef and the combo selections consistent with each other.
	/// </summary>
	public class frmSetReference : LocalizedUserForm
	{
		/// <summary>
		/// Solution whose projects are searched and changed; the Load handler closes the dialog if
		/// it is null.
		/// </summary>
		public VBUpgradeSolution solution;
		/// <summary>
		/// Set only for the referenceWithoutStorage and referenceWithDifferentVersion warnings;
		/// stays null for a referencedBinaryComponent warning.
		/// </summary>
		private IReference initialReference;
		/// <summary>
		/// True while the internal choice is active; the radio handlers, UpdateInternalRefInfo and
		/// the browse handler flip it, and ValidSelection and btnOK_Click branch on it.
		/// </summary>
		public bool isToInternal = true;
		/// <summary>
		/// True when the initial reference is a TDynamicReference; it makes any external reference
		/// built later get RefType "dynamic".
		/// </summary>
		private bool dynamic;
		/// <summary>
		/// Built by UpdateExternalRefInfo from a chosen file and reset to null when that file is
		/// missing, so a null value makes ValidSelection refuse an external choice.
		/// </summary>
		private TExternalReference extRef;
		/// <summary>
		/// The warning's project paths, split on ';', e.g. "A.vbp;B.vbp" gives ["A.vbp", "B.vbp"].
		/// </summary>
		private List<string> projects;
		private Warning warning;
		private ReferenceViewModel internalRVM;
		/// <summary>
		/// Full sorted list of candidate internal projects; cmbInternalRefs_TextChanged rebuilds
		/// the combo items from it while the user types.
		/// </summary>
		private List<string> internalRefs;
		private string internalReference = "";
		/// <summary>
		/// Starts as Cancel, so closing the dialog any way other than a successful OK leaves Cancel
		/// unless Skip or a failure set another value.
		/// </summary>
		private DialogResult result = DialogResult.Cancel;
		/// <summary>
		/// Set to a ".vbp" include match; SelectInternalMatch selects it only when it is also in
		/// the internal combo.
		/// </summary>
		private string internalSuggestion = string.Empty;

		private System.ComponentModel.IContainer components;
		private ComboBox cmbInternalRefs;
		private Button btnBrowseRef;
		private RadioButton radioInternal;
		private RadioButton radioExternal;
		private Label label1;
		private Label label2;
		private GroupBox groupBox1;
		private Label lblInitRefInfo;
		private TableLayoutPanel layoutSelectReference;
		private TableLayoutPanel layoutBottom;
		private TableLayoutPanel layoutMain;
		private TableLayoutPanel layoutTop;
		private Label lblProject;
		private Label lblRefType;
		private Label lblRefInfo;
		private ComboBox cmbExternalRefs;
		private ListBox listBoxProjects;
		private FlowLayoutPanel flowButtons;
		private Button btnOK;
		private Button btnSkip;
		private Button btnCancel;
		private Button btnSuggestion;
		private ToolTip toolTip1;
		private ResxContainerControl resxContainerControl1;

		/// <summary>
		/// Any exception is caught, shown and logged, and the form stays in whatever state it had
		/// reached at that point.
		/// </summary>
		public frmSetReference(VBUpgradeSolution solution, Zenletia.VBUMShell.ViewModel.ReferenceViewModel reference, Warning.warningNames warningType, bool showSkip, System.Collections.Generic.List<Zenletia.VBUMKernel.SolutionManagement.TUpgradeProject> projectsByRef)
		{
			
			try
			{
				InitializeComponent();
				this.internalRVM = reference;
				btnSkip.Visible = showSkip;
				this.solution = solution;
				listBoxProjects.Items.Clear();
				warning = new Warning(reference.ProjectName, warningType, reference.Reference);
				// Both these warning kinds describe the initial reference in the labels; the label
				// text depends on whether the reference is dynamic (class id and source file) or
				// external (name and version).
				if (warning.WarningName == Warning.warningNames.referenceWithoutStorage || warning.WarningName == Warning.warningNames.referenceWithDifferentVersion)
				{
					initialReference = warning.WarningRef;
					if (initialReference is TDynamicReference)
					{
						lblRefType.Text = _globalResx.LoadString("CreateObjectReference");
						lblInitRefInfo.Text = String.Format(_globalResx.LoadString("ClassIdLocation"), ((TDynamicReference)initialReference).ClassId, ((TDynamicReference)initialReference).SourceFile);
						dynamic = true;
					}
					else if (initialReference is TExternalReference)
					{
						lblRefType.Text = _globalResx.LoadString("ExternalReference");
						lblInitRefInfo.Text = String.Format(_globalResx.LoadString("ObjectRefenceVersion"), ((TExternalReference)initialReference).FriendlyName, ((TExternalReference)initialReference).MajorVersion, ((TExternalReference)initialReference).MinorVersion);
						dynamic = false;
					}
					Text = Zenletia.StringResources.Default.SetReferenceManually;
				}
				else if (warning.WarningName == Warning.warningNames.referencedBinaryComponent)
				{
					// If the suggested binary belongs to a project of the solution, the internal
					// choice and the suggestion button are disabled and the text names that
					// project.
					string vbpPath = solution.Projects.GetVbpOfExe(warning.SuggestionInfo, null);
					if (!string.IsNullOrEmpty(vbpPath))
					{
						cmbInternalRefs.Enabled = false;
						radioInternal.Enabled = false;
						btnSuggestion.Enabled = false;
						Text = _globalResx.LoadString("LocateBinaryProject");
						lblRefType.Text = _globalResx.LoadString("LocateProjectBinaryFile");
						lblInitRefInfo.Text = String.Format(_globalResx.LoadString("SuggestionInfoBinComp"), warning.SuggestionInfo, vbpPath);
					}
					else
					{
						Text = _globalResx.LoadString("LocateComponent");
						lblRefType.Text = _globalResx.LoadString("LocateMissingComponent");
						lblInitRefInfo.Text = warning.SuggestionInfo;
					}
				}
				// The split happens after the branches above, and these names decide whether the
				// ASP placeholder entry is listed.
				projects = new List<string>(warning.Project.Split(";".ToCharArray()));
				internalRefs = new List<string>();
				// Projects that use the reference go to the list box; every other project of the
				// DRARIFENProject type becomes a candidate internal reference, so a project that
				// uses the reference is never offered as its own target.
				foreach (TUpgradeProject p in solution.Projects)
				{
					if (projectsByRef.Contains(p))
					{
						if (p is DRARIFENProject)
							listBoxProjects.Items.Add(p.Path);
						else
						if (p is TASPProject && projects.Contains(TUpgradeProject.EMPTY_ASP))
							listBoxProjects.Items.Add(TUpgradeProject.EMPTY_ASP);
					}
					else
					if (p is DRARIFENProject)
						internalRefs.Add(p.Path);
				}
				// String.CompareTo compares by the current culture, so the combo is listed
				// alphabetically in that culture.
				internalRefs.Sort(
				delegate(string p1, string p2)
				{
					return p1.CompareTo(p2);
				});
				foreach (string proj in internalRefs)
					cmbInternalRefs.Items.Add(proj);
				// Chooses the singular or plural label from the number of listed projects.
				if (listBoxProjects.Items.Count > 1)
					lblProject.Text = _globalResx.LoadString("Projects");
				else
					lblProject.Text = _globalResx.LoadString("Project");
				// Matches are read in order. With ["a.dll", "b.vbp", "c.dll"], a.dll is added and
				// selected with the external radio, b.vbp becomes the suggestion and switches to
				// internal if it is present, and c.dll is added but does not take the selection.
				bool exactMatchForExternal = false;
				foreach (string m in warning.IncludeMatches)
				{
					if (m.EndsWith(".vbp", StringComparison.InvariantCultureIgnoreCase))
					{
						internalSuggestion = m;
						SelectInternalMatch();
						exactMatchForExternal = true;
						btnSuggestion.Visible = true;
					}
					else if (!cmbExternalRefs.Items.Contains(m))
					{
						cmbExternalRefs.Items.Add(m);
						if (!exactMatchForExternal)
						{
							radioExternal.Checked = true;
							cmbExternalRefs.SelectedItem = m;
						}
					}
				}
				// With no candidate projects the internal choice cannot be used, so external is
				// forced and the internal controls are disabled.
				if (cmbInternalRefs.Items.Count == 0)
				{
					radioExternal.Checked = true;
					radioInternal.Enabled = false;
					cmbInternalRefs.Enabled = false;
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(_globalResx.LoadString("ErrorLoadingManulRefForm"));
				Logger.Instance.AddEntry(VBUCLoggingLevel.Error, "Exception set reference constructor. " + ex.Message);
			}
		}
		
		/// <summary>
		/// Adding the file and selecting it raises cmbExternalRefs_SelectedIndexChanged, which
		/// already reads the file's info before the checks below run.
		/// </summary>
		private void btnBrowse_Click(System.Object sender, System.EventArgs e)
		{
			try
			{
				OpenFileDialog openFileDialog = new OpenFileDialog();
				// The dialog starts in the solution's source folder only when that folder exists.
				if (Directory.Exists(this.solution.SourcePath))
				{
					openFileDialog.InitialDirectory = this.solution.SourcePath;
				}
				openFileDialog.Filter = this._globalResx.LoadString("LibrariesFilter");
				if (openFileDialog.ShowDialog().Equals(DialogResult.OK))
				{
					this.isToInternal = false;
					this.cmbExternalRefs.Items.Add(openFileDialog.FileName);
					this.cmbExternalRefs.SelectedIndex = this.cmbExternalRefs.Items.IndexOf(openFileDialog.FileName);
					string vbpPath;
					// A chosen file that is the binary of a project in the solution is treated as
					// that project rather than as an external file.
					if (!string.IsNullOrEmpty(vbpPath = this.solution.Projects.GetVbpOfExe(openFileDialog.FileName, null)))
					{
						// The binary belongs to one of the projects that raised the warning, so it
						// is rejected and the choice stays external.
						if (this.projects.Contains(vbpPath))
						{
							MessageBox.Show(this._globalResx.LoadString("PrjInvalidOwnBinary"), this._globalResx.LoadString("InvalidReference"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
						}
						else
						{
							MessageBox.Show(string.Format(this._globalResx.LoadString("BinFileAddedAsIntRef"), vbpPath), this._globalResx.LoadString("MatchesInternalReference"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
							// Checking the internal radio fires both radio handlers, which clear
							// the external text and set isToInternal before the matching project
							// is selected.
							this.radioInternal.Checked = true;
							int index;
							if ((index = this.cmbInternalRefs.Items.IndexOf(vbpPath)) != -1)
							{
								this.cmbInternalRefs.SelectedIndex = index;
							}
							this.UpdateInternalRefInfo();
						}
					}
					else
					{
						string pathExternalBinary = openFileDialog.FileName;
						this.UpdateExternalRefInfo(pathExternalBinary);
					}
					this.btnOK.Focus();
				}
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Error, "Exception setting reference manually. " + ex.Message);
			}
		}
		/// <summary>
		/// Loads the file as an assembly and fills name, major and minor version from its name; the
		/// GUID comes from the first GuidAttribute, wrapped in braces and upper-cased, so "ab-cd"
		/// becomes "{AB-CD}". It returns null when any of these four values is empty or when
		/// loading throws.
		/// </summary>
		private TExternalReference TryToGetBinaryInfoNET(string refPath)
		{
			try
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Verbose, "Trying to set reference to a .NET component.");
				TExternalReference ret = new TExternalReference();
				System.Reflection.Assembly a = System.Reflection.Assembly.LoadFrom(refPath);
				ret.AbsolutePath = refPath;
				ret.MajorVersion = a.GetName().Version.Major.ToString();
				ret.MinorVersion = a.GetName().Version.Minor.ToString();
				ret.FriendlyName = a.GetName().Name.ToString();
				// Falls back to the file name without extension when the assembly name is empty.
				if (string.IsNullOrEmpty(ret.FriendlyName))
					ret.FriendlyName = Path.GetFileNameWithoutExtension(refPath);
				object[] atts = a.GetCustomAttributes(true);
				foreach (System.Attribute attr in atts)
				{
					if (attr is System.Runtime.InteropServices.GuidAttribute)
					{
						ret.Guid = "{" + ((GuidAttribute)attr).Value.ToString().ToUpper() + "}";
						break;
					}
				}
				if (string.IsNullOrEmpty(ret.Guid) || string.IsNullOrEmpty(ret.FriendlyName) || string.IsNullOrEmpty(ret.MajorVersion) || string.IsNullOrEmpty(ret.MinorVersion))
					return null;
				return ret;
			}
			catch (Exception ex)
			{
				Logger.Instance.AddEntry(VBUCLoggingLevel.Error, "Exception trying to set reference to .NET component. " + ex.Message);
				return null;
			}
		}
		/// <summary>
		/// Closes at once when the constructor received no solution, because every handler depends
		/// on it.
		/// </summary>
		private void frmSetReference_Load(System.Object sender, System.EventArgs e)
		{
			if (solution == null)
				Close();
		}

		private void btnCancel_Click(System.Object sender, System.EventArgs e)
		{
			result = DialogResult.Cancel;
			Close();
		}

		/// <summary>
		/// Returns true only when the target project exists and has a binary, and, for a dynamic
		/// reference, when the type library GUID derived from the class id equals the GUID read
		/// from the project's binary. Each failure shows its own message box and returns false.
		/// </summary>
		public static bool ValidateDynamicToInternalReference(IReference reference, string internalRefPath, VBUpgradeSolution solution)
		{
			bool result = false;
			//
			// validate the reference to component, to make sure the current
			// binary is coherent with the reference data
			//
			TDynamicReference dynRefRef = null;
			// A resolved reference counts as dynamic only when RefType is exactly "dynamic"; in
			// that case its first dynamic reference supplies the class id.
			if (reference is TResolvedReference && (reference as TResolvedReference).RefType == "dynamic")
				dynRefRef = (reference as TResolvedReference).DynamicReferences[0];
			else if (reference is TDynamicReference)
				dynRefRef = (TDynamicReference)reference;
			var vbupProj = (solution.Projects.GetProjectFromPath(internalRefPath) as DRARIFENUpgradeProject);
			if (vbupProj == null)
			{ 
				System.Windows.Forms.MessageBox.Show(string.Format(Zenletia.StringResources.Default.InvalidProject, internalRefPath), Zenletia.StringResources.Default.Error);			
			}
			else if (vbupProj.IsBinaryFileMissing || string.IsNullOrEmpty(vbupProj.ExeName))
			{
				System.Windows.Forms.MessageBox.Show(string.Format(Zenletia.StringResources.Default.BinaryFileNotFound, vbupProj.ExeName), Zenletia.StringResources.Default.Error);			
			}
			else if (dynRefRef == null)
			{	//It is a regular External Reference, there is no need to perform the validation.
				result = true;
			}
			else
			{
				//Solution exist, Project exist and It is a dynamic or new keyword clasic instantiation.
				string classId = dynRefRef.ClassId;			
				// A relative ExeName is taken relative to the solution's source path, e.g.
				// "bin\x.dll" with source path "C:\src" becomes "C:\src\bin\x.dll".
				var internalPath = Path.IsPathRooted(vbupProj.ExeName) 
							? vbupProj.ExeName 
							: Path.Combine(solution.SourcePath, vbupProj.ExeName);
				if (!File.Exists(internalPath))
				{
					System.Windows.Forms.MessageBox.Show(string.Format(Zenletia.StringResources.Default.BinaryFileNotFound, vbupProj.ExeName), Zenletia.StringResources.Default.Error);
				}
				else
				{						
					// The binary is registered before its GUID is compared.
					solution.RegisterBinary(internalPath);					
					string typeLibGuid;
					string progId;
					string version;
					string objectName;
					//reference to internal component is type library guid
					result = TUpgradeProject.GetProjectTypeLibGuidProgID(classId, out typeLibGuid, out progId, out version, out objectName) == GetBinaryInfo.GetGuidFromBinary(internalPath);
					if(!result)
						System.Windows.Forms.MessageBox.Show(string.Format(Zenletia.StringResources.Default.ReferencedBinaryNotRegistered, vbupProj.ExeName), Zenletia.StringResources.Default.Error);					
				}
			}
			return result;
		}
		/// <summary>
		/// An invalid selection returns before Close, so the dialog stays open for another try; in
		/// every other case it closes, with result OK only when ok ended true.
		/// </summary>
		private void btnOK_Click(System.Object sender, System.EventArgs e)
		{
			if (!ValidSelection())
			   return;
			
			try
			{
				bool ok = false;
				// For these two warning kinds an external target is resolved by the initial
				// reference's GUID or, for a dynamic reference, by its class id.
				if (this.warning.WarningName == Warning.warningNames.referenceWithoutStorage || this.warning.WarningName == Warning.warningNames.referenceWithDifferentVersion)
				{
					if (this.isToInternal)
					{
						var refPath = this.cmbInternalRefs.SelectedItem.ToString();
						// Internal resolution runs only after ValidateDynamicToInternalReference
						// has accepted the chosen project.
						if(ValidateDynamicToInternalReference(this.warning.WarningRef, refPath, solution))
							ok = this.solution.ResolveReferenceToInternal(this.warning, this.initialReference, refPath);
					}
					else
					if (initialReference is TExternalReference)
						ok = this.solution.ResolveReferenceToExternal(((TExternalReference)initialReference).Guid, this.extRef);
					else
					if(initialReference is TDynamicReference)
						ok = this.solution.ResolveReferenceToExternal(((TDynamicReference)initialReference).ClassId, this.extRef);
				}
				else
				if (warning.WarningName == Warning.warningNames.referencedBinaryComponent)
				{
					if (isToInternal)
					{ //set reference to internal project
						if (warning.WarningRef != null)
						{
							var refPath = this.cmbInternalRefs.SelectedItem.ToString();
							if (ValidateDynamicToInternalReference(this.warning.WarningRef, refPath, solution))
							{
								var resRef = warning.WarningRef as TResolvedReference;
								if (resRef != null)
								{
									// Each project that uses the reference is redirected
									// separately, and one success is enough to set ok.
									foreach(var project in ViewModelLocator.MainStatic.ReferencesVM.ProjectsUsedByRef )
		            			  {
		            			  	if (this.solution.SetResRefToInternal(project.Path, resRef, refPath))
										ok = true; //it must be true if at least one project success
		            			  }
								}
							}
						}
						else
						{
							ok = false;
						}
					}
					else
					if(warning.WarningRef == null)
					{ //set reference to internal project
						// With no warning reference, the project that owns the suggested binary
						// gets its binary set through SetProjectBinaryFile.
						string vbpPath = this.solution.Projects.GetVbpOfExe(warning.SuggestionInfo, null);
						//Update reference with new internal component
						if (this.SetProjectBinaryFile(vbpPath))
							ok = true;						
					}
					else
					if (warning.WarningRef is TResolvedReference)
					{
						var resRef = warning.WarningRef as TResolvedReference;
						if (resRef.Internal)
						{
							if (this.SetProjectBinaryFile(resRef.RefId))
								ok = true;
						}
						else
						{
							// Opens a command group so that the remove and add actions below are
							// gathered together.
							TUser.Instance.NewCommandGroup("Locate referenced component", true);
							//set reference to publish (external) component
							if (warning.WarningRef is TResolvedReference && extRef != null)
							{
								TResolvedReference res = warning.WarningRef as TResolvedReference;
								if (res != null && !res.Internal && File.Exists(extRef.AbsolutePath))
								{
									foreach (var project in ViewModelLocator.MainStatic.ReferencesVM.ProjectsUsedByRef)
									{
										// Each project that uses the reference has the old
										// reference removed and extRef added in its place.
										Zenletia.VBUMKernel.SolutionManagement.TUser.Instance.Compute(ActionType.RemoveReference, warning.WarningRef, project.Path);
										Zenletia.VBUMKernel.SolutionManagement.TUser.Instance.Compute(ActionType.AddReference, extRef, project.Path);
									}
									Zenletia.VBUMKernel.SolutionManagement.TUser.Instance.Compute(ActionType.ermbr,warning.WarningRef,warning.Project);
									Zenletia.VBUMKernel.SolutionManagement.TUser.Instance.Compute(ActionType.aoerur,extRef,extRef.AbsolutePath);
									// An empty group is discarded; otherwise ok becomes true only
									// if the user is an administrator and registering the binary
									// succeeds, so for any other user ok stays false.
									if (TUser.Instance.CurrentCommandGroup.Commands.Count == 0)
									{
										TUser.Instance.RemoveCurrentCommandGroup();
									}
									else
									{
										//register might be unncessary if you are already a admin and the binary is been already registered
										var principal = new System.Security.Principal.WindowsPrincipal(System.Security.Principal.WindowsIdentity.GetCurrent());
										if (principal.IsInRole(System.Security.Principal.WindowsBuiltInRole.Administrator))
										{
											ok = solution.RegisterBinary(extRef.AbsolutePath);
										}
									}
								}
							}
						}
					}
				}
				if (ok)
					this.result = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// A failure sets result No, which callers can tell apart from Cancel and Ignore.
				this.result = DialogResult.No;
				Logger.Instance.AddEntry(Zenletia.VBUMKernel.SolutionManagement.VBUCLoggingLevel.Error, "Exception trying to set reference manually." + ex.Message);
				MessageBox.Show(_globalResx.LoadString("ErrorSettingManualReference"), _globalResx.LoadString("ReferenceNotSetCorrectly"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
			}
			Close();
		}
		/// <summary>
		/// An internal choice needs a selected project, and a project with no binary name passes
		/// only if the user answers Yes; an external choice needs a loaded extRef.
		/// </summary>
		private bool ValidSelection()
		{
			if (this.isToInternal)
			{
				if (cmbInternalRefs.SelectedItem == null)
					return false;
				// A project that is not a DRARIFENProject passes without the ExeName check.
				DRARIFENProject intProject = solution.Projects.GetProjectFromPath(cmbInternalRefs.SelectedItem.ToString()) as DRARIFENProject;
				if (intProject != null && string.IsNullOrEmpty(intProject.ExeName))
				{
					string warningMsg = string.Format(_globalResx.LoadString("BinaryReferenceNotSet"), intProject.Path);
					DialogResult diagRes = MessageBox.Show(warningMsg, _globalResx.LoadString("InvalidProject"), MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
					Logger.Instance.AddEntry(VBUCLoggingLevel.Warning, warningMsg);
					if (diagRes == DialogResult.Yes)
						return true;
					return false;
				}
			}
			else
			{
				if(this.extRef == null)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Only an empty path returns false; any other path returns true, whether or not a binary
		/// name was set.
		/// </summary>
		private bool SetProjectBinaryFile(string vbpPath)
		{
			if (!string.IsNullOrEmpty(vbpPath))
			{
				// In external mode the chosen file becomes the binary of the project at vbpPath,
				// when that project is a DRARIFENProject and extRef is loaded.
				if (!this.isToInternal)
				{
					TUpgradeProject intProject = solution.Projects.GetProjectFromPath(vbpPath);
					if (intProject != null)
					{
						if (intProject is DRARIFENProject)
						{
							DRARIFENProject intVBProject = intProject as DRARIFENProject;
							if (this.extRef != null)
								solution.SetBinaryName(intVBProject, this.extRef.AbsolutePath);
						}
					}
					else
					{
						MessageBox.Show(_globalResx.LoadString("BinaryFileNotFound"), _globalResx.LoadString("Error"));
					}
				}
				else
				{
					MessageBox.Show(_globalResx.LoadString("MissingBinaryNotSetToProject"),
					                _globalResx.LoadString("Error"),
					                MessageBoxButtons.OK, MessageBoxIcon.Stop);
					return true;
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// The internal and external radios fire together on each change, so both handlers run for
		/// every switch.
		/// </summary>
		private void radioInternal_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioInternal.Checked)
			{
				this.isToInternal = true;
				this.lblRefInfo.Text = "";
				this.UpdateInternalRefInfo();
			}
			else
			{
				this.isToInternal = false;
			}
		}

		private void radioExternal_CheckedChanged(object sender, EventArgs e)
		{
			if (this.radioExternal.Checked)
			{
				this.isToInternal = false;
				this.lblRefInfo.Text = "";
				// Switching to external clears the internal selection, so the Activated focus
				// check and the text filter start from an empty selection.
				this.cmbInternalRefs.SelectedIndex = -1;
			}
			else
			{
				// When external is unchecked, only the combo text is cleared; extRef keeps its
				// last value.
				this.cmbExternalRefs.Text= "";
			}
		}
		
		/// <summary>
		/// Callers read this rather than the form's DialogResult: the Skip and Cancel buttons both
		/// have DialogResult Cancel, while Skip stores Ignore here.
		/// </summary>
		public DialogResult Result 
		{
			get { return result; }
		}

		private void cmbInternalRefs_SelectionChangeCommitted(object sender, EventArgs e)
		{
			this.UpdateInternalRefInfo();
		}
		/// <summary>
		/// Does nothing when no project is selected; the GUID text appears only when the path maps
		/// to a DRARIFENProject.
		/// </summary>
		private void UpdateInternalRefInfo()
		{
			if (this.cmbInternalRefs.SelectedItem != null)
			{
				this.isToInternal = true;
				this.internalReference = this.cmbInternalRefs.SelectedItem.ToString();
				DRARIFENProject intProject = solution.Projects.GetProjectFromPath(this.internalReference) as DRARIFENProject;
				if (intProject != null)
				{
					lblRefInfo.Text = String.Format(_globalResx.LoadString("InternalReferenceInfo"), cmbInternalRefs.SelectedItem.ToString(), intProject.ReferenceGuid);
				}
			}
		}
		
		/// <summary>
		/// Returns true when the original reference, resolved or external, has RefType "object" in
		/// any letter case.
		/// </summary>
		private bool IsOriginalRefObject()
		{
			if (this.internalRVM == null)
				return false;
			if (internalRVM.Reference is TResolvedReference && (internalRVM.Reference as TResolvedReference).RefType.ToLower() == "object")
				return true;
			if (internalRVM.Reference is TExternalReference && (internalRVM.Reference as TExternalReference).RefType.ToLower() == "object")
				return true;
			return false;
		}
		/// <summary>
		/// Checking the external radio first clears lblRefInfo through its handler, so the text set
		/// below is not overwritten. The new extRef gets RefType "dynamic" for a dynamic initial
		/// reference, otherwise "object" when IsOriginalRefObject holds, otherwise "external".
		/// </summary>
		private bool UpdateExternalRefInfo(string pathExternalBinary)
		{
			if (string.IsNullOrEmpty(pathExternalBinary))
				return false;
			this.radioExternal.Checked = true;
			if (System.IO.File.Exists(pathExternalBinary))
			{
				string fileName = pathExternalBinary;
				extRef = GetBinaryInfo.TryToGetBinaryInfo(fileName);
				if (extRef == null)
				{
					MessageBox.Show(_globalResx.LoadString("ErrorReadReferenceFile"), _globalResx.LoadString("MissingInfo"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
					lblRefInfo.Text = _globalResx.LoadString("ExternalReferenceInfoNotFound");
				}
				else
				{
					extRef.RefType = dynamic ? "dynamic" : (IsOriginalRefObject() ? "object" : "external");
					lblRefInfo.Text = String.Format(_globalResx.LoadString("ExternalReferenceInfo"), extRef.Guid, extRef.FriendlyName, extRef.MajorVersion, extRef.MinorVersion);
					return true;
				}
			}
			else
			{
				MessageBox.Show(string.Format(_globalResx.LoadString("FileNotFound_SelectValid"), pathExternalBinary), _globalResx.LoadString("FileNotFound"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				// A missing file clears extRef, so ValidSelection blocks OK until a valid file is
				// chosen.
				extRef = null;
				cmbExternalRefs.Focus();
			}
			return false;
		}

		/// <summary>
		/// The mouse-down handlers switch the radio to the side of the control that was clicked
		/// before that control handles the click.
		/// </summary>
		private void txtExternalRefPath_MouseDown(object sender, MouseEventArgs e)
		{
			if (!radioExternal.Checked)
				radioExternal.Checked = true;
		}

		private void btnBrowseRef_MouseDown(object sender, MouseEventArgs e)
		{
			if (!radioExternal.Checked)
				radioExternal.Checked = true;
		}

		private void cmbInternalRefs_MouseDown(object sender, MouseEventArgs e)
		{
			if (!radioInternal.Checked)
				radioInternal.Checked = true;
		}

		private void cmbExternalRefs_MouseDown(object sender, MouseEventArgs e)
		{
			if (!radioExternal.Checked)
				radioExternal.Checked = true;
		}

		private void btnSkip_Click(object sender, EventArgs e)
		{
			result = DialogResult.Ignore;
			Close();
		}

		private void cmbExternalRefs_SelectedIndexChanged(object sender, EventArgs e)
		{
			UpdateExternalRefInfo(cmbExternalRefs.Text);
		}

		private void btnSuggestion_Click(object sender, EventArgs e)
		{
			SelectInternalMatch();
		}

		/// <summary>
		/// Selects the suggested ".vbp" project and switches to internal only when it is a current
		/// combo item.
		/// </summary>
		private void SelectInternalMatch()
		{
			if (!string.IsNullOrEmpty(internalSuggestion) && cmbInternalRefs.Items.Contains(internalSuggestion))
			{
				cmbInternalRefs.SelectedItem = internalSuggestion;
				radioInternal.Checked = true;
			}
		}

		private void cmbExternalRefs_Enter(object sender, EventArgs e)
		{
			radioExternal.Checked = true;
		}

		private void cmbExternalRefs_Leave(object sender, EventArgs e)
		{
			// Checks only typed text that is not already an item, because chosen items were read
			// through SelectedIndexChanged; it is skipped while Cancel has focus, so pressing
			// Cancel does not show a file-not-found box first.
			if (!btnCancel.Focused && !string.IsNullOrEmpty(cmbExternalRefs.Text) && !cmbExternalRefs.Items.Contains(cmbExternalRefs.Text))
				UpdateExternalRefInfo(cmbExternalRefs.Text);
		}

		private void cmbExternalRefs_KeyDown(object sender, KeyEventArgs e)
		{
			// Moving focus to OK raises Leave on this combo, which reads the typed path before the
			// user confirms.
			if (e.KeyCode == Keys.Return)
				btnOK.Focus();
		}

		/// <summary>
		/// Focus goes to OK when either combo already holds a selection, otherwise to the browse
		/// button.
		/// </summary>
		private void frmSetReference_Activated(object sender, EventArgs e)
		{
			//Focus first control
			if ((cmbInternalRefs.SelectedItem != null && !string.IsNullOrEmpty(cmbInternalRefs.SelectedItem.ToString()))
                || (cmbExternalRefs.SelectedItem != null && !string.IsNullOrEmpty(cmbExternalRefs.SelectedItem.ToString())))
                btnOK.Focus(); //if user has selected a result
			 else
				btnBrowseRef.Focus(); //if the combos are empty
		}
		/// <summary>
		/// Last text handled by cmbInternalRefs_TextChanged; setting Text inside that handler
		/// raises the event again, and this comparison stops the second pass.
		/// </summary>
		private string cmbInternalRefs_currentText;

		/// <summary>
		/// Widens the drop-down to the widest item plus the scrollbar width when the items exceed
		/// MaxDropDownItems, e.g. 20 items against 14 adds
		/// SystemInformation.VerticalScrollBarWidth; it never shrinks below the current width.
		/// </summary>
		private void cmbInternalRefs_DropDown(object sender, EventArgs e)
		{
			ComboBox snd = (ComboBox)sender;
			int intWidth = snd.DropDownWidth;
			System.Drawing.Graphics g = snd.CreateGraphics();
			System.Drawing.Font f = snd.Font;

			int vertScrollBarWidth =
				(snd.Items.Count > snd.MaxDropDownItems)
				? SystemInformation.VerticalScrollBarWidth : 0;
			int newWidth;

			foreach (string s in ((ComboBox)sender).Items)
			{  //Force widening of combo boxes
				newWidth = (int)g.MeasureString(s, f).Width + vertScrollBarWidth;
				if (intWidth < newWidth)
				{
					intWidth = newWidth;
				}
			}
			snd.DropDownWidth = intWidth;

		}

		private void cmbInternalRefs_TextChanged(object sender, EventArgs e)
		{
			if (this.cmbInternalRefs_currentText != this.cmbInternalRefs.Text)
			{
				this.cmbInternalRefs_currentText = this.cmbInternalRefs.Text;
				// Text that exactly equals an item is left alone; any other text rebuilds the
				// items from internalRefs, keeping those that contain it, ignoring case.
				if(this.cmbInternalRefs.Items.IndexOf(this.cmbInternalRefs_currentText) == -1)
				{
					// The caret position is saved because clearing the items and reopening the
					// list move it; it is put back afterwards.
					int s = this.cmbInternalRefs.SelectionStart;
					if (!this.cmbInternalRefs.DroppedDown)
					{
						this.cmbInternalRefs.DroppedDown = true;
						this.cmbInternalRefs.Text = this.cmbInternalRefs_currentText;
						System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
					}
					this.cmbInternalRefs.SelectedIndex = -1;
					this.cmbInternalRefs.Items.Clear();
					foreach (string s2 in this.internalRefs)
					{
						if (s2.IndexOf(this.cmbInternalRefs_currentText, StringComparison.CurrentCultureIgnoreCase) != -1)
						{
							this.cmbInternalRefs.Items.Add(s2);
						}
					}
					this.cmbInternalRefs.SelectionStart = s;
				}
			}
		}

		/// <summary>
		/// When the filter left no items, any stale selection is cleared so OK sees no internal
		/// project.
		/// </summary>
		private void cmbInternalRefs_DropDownClosed(object sender, EventArgs e)
		{
			if (this.cmbInternalRefs.Items.Count == 0)
				this.cmbInternalRefs.SelectedIndex = -1;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls, places them in the nested table layouts and wires the event
		/// handlers; layout is suspended while controls are added and resumed at the end so it runs
		/// once. OK is the accept button and Cancel the cancel button, so Enter and Escape reach
		/// their click handlers.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = this.LoadUIResources();
			this.resxContainerControl1 = new ResxContainerControl();
			this.cmbInternalRefs = new ComboBox();
			this.btnBrowseRef = new Button();
			this.radioInternal = new RadioButton();
			this.radioExternal = new RadioButton();
			this.label1 = new Label();
			this.label2 = new Label();
			this.groupBox1 = new GroupBox();
			this.layoutSelectReference = new TableLayoutPanel();
			this.cmbExternalRefs = new ComboBox();
			this.btnSuggestion = new Button();
			this.lblInitRefInfo = new Label();
			this.layoutMain = new TableLayoutPanel();
			this.layoutTop = new TableLayoutPanel();
			this.lblProject = new Label();
			this.lblRefType = new Label();
			this.listBoxProjects = new ListBox();
			this.layoutBottom = new TableLayoutPanel();
			this.lblRefInfo = new Label();
			this.flowButtons = new FlowLayoutPanel();
			this.btnOK = new Button();
			this.btnSkip = new Button();
			this.btnCancel = new Button();
			this.toolTip1 = new ToolTip(this.components);
			this.groupBox1.SuspendLayout();
			this.layoutSelectReference.SuspendLayout();
			this.layoutMain.SuspendLayout();
			this.layoutTop.SuspendLayout();
			this.layoutBottom.SuspendLayout();
			this.flowButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// resxContainerControl1
			// 
			resources.ApplyResources(this.resxContainerControl1, "resxContainerControl1");
			this.resxContainerControl1.Name = "resxContainerControl1";
			// 
			// cmbInternalRefs
			// 
			resources.ApplyResources(this.cmbInternalRefs, "cmbInternalRefs");
			this.cmbInternalRefs.FormattingEnabled = true;
			this.cmbInternalRefs.Name = "cmbInternalRefs";
			this.cmbInternalRefs.MaxDropDownItems = 14;
			this.cmbInternalRefs.DropDown += new System.EventHandler(this.cmbInternalRefs_DropDown);
			this.cmbInternalRefs.SelectionChangeCommitted += new System.EventHandler(this.cmbInternalRefs_SelectionChangeCommitted);
			this.cmbInternalRefs.DropDownClosed += new System.EventHandler(this.cmbInternalRefs_DropDownClosed);
			this.cmbInternalRefs.TextChanged += new System.EventHandler(this.cmbInternalRefs_TextChanged);
			this.cmbInternalRefs.MouseDown += new MouseEventHandler(this.cmbInternalRefs_MouseDown);
			// 
			// btnBrowseRef
			// 
			resources.ApplyResources(this.btnBrowseRef, "btnBrowseRef");
			this.btnBrowseRef.BackColor = Color.FromArgb(250, 250, 250);
			this.btnBrowseRef.FlatAppearance.BorderColor = Color.FromArgb(3, 97, 147);
			this.btnBrowseRef.ForeColor = Color.FromArgb(3, 97, 147);
			this.btnBrowseRef.Name = "btnBrowseRef";
			this.toolTip1.SetToolTip(this.btnBrowseRef, resources.GetString("btnBrowseRef.ToolTip"));
			this.btnBrowseRef.UseVisualStyleBackColor = false;
			this.btnBrowseRef.Click += new System.EventHandler(this.btnBrowse_Click);
			this.btnBrowseRef.MouseDown += new MouseEventHandler(this.btnBrowseRef_MouseDown);
			// 
			// radioInternal
			// 
			resources.ApplyResources(this.radioInternal, "radioInternal");
			this.radioInternal.Name = "radioInternal";
			this.radioInternal.UseVisualStyleBackColor = true;
			this.radioInternal.CheckedChanged += new System.EventHandler(this.radioInternal_CheckedChanged);
			// 
			// radioExternal
			// 
			resources.ApplyResources(this.radioExternal, "radioExternal");
			this.radioExternal.Name = "radioExternal";
			this.radioExternal.UseVisualStyleBackColor = true;
			this.radioExternal.CheckedChanged += new System.EventHandler(this.radioExternal_CheckedChanged);
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.ForeColor = Color.FromArgb(0, 91, 153);
			this.label2.Name = "label2";
			// 
			// groupBox1
			// 
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.BackColor = Color.FromArgb(235, 235, 235);
			this.groupBox1.Controls.Add(this.layoutSelectReference);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.TabStop = false;
			// 
			// layoutSelectReference
			// 
			resources.ApplyResources(this.layoutSelectReference, "layoutSelectReference");
			this.layoutSelectReference.Controls.Add(this.radioExternal, 0, 1);
			this.layoutSelectReference.Controls.Add(this.btnBrowseRef, 2, 1);
			this.layoutSelectReference.Controls.Add(this.cmbInternalRefs, 1, 0);
			this.layoutSelectReference.Controls.Add(this.radioInternal, 0, 0);
			this.layoutSelectReference.Controls.Add(this.cmbExternalRefs, 1, 1);
			this.layoutSelectReference.Controls.Add(this.btnSuggestion, 2, 0);
			this.layoutSelectReference.Name = "layoutSelectReference";
			// 
			// cmbExternalRefs
			// 
			this.cmbExternalRefs.AutoCompleteMode = AutoCompleteMode.SuggestAppend;
			this.cmbExternalRefs.AutoCompleteSource = AutoCompleteSource.FileSystem;
			resources.ApplyResources(this.cmbExternalRefs, "cmbExternalRefs");
			this.cmbExternalRefs.FormattingEnabled = true;
			this.cmbExternalRefs.Name = "cmbExternalRefs";
			this.cmbExternalRefs.SelectedIndexChanged += new System.EventHandler(this.cmbExternalRefs_SelectedIndexChanged);
			this.cmbExternalRefs.Enter += new System.EventHandler(this.cmbExternalRefs_Enter);
			this.cmbExternalRefs.KeyDown += new KeyEventHandler(this.cmbExternalRefs_KeyDown);
			this.cmbExternalRefs.Leave += new System.EventHandler(this.cmbExternalRefs_Leave);
			this.cmbExternalRefs.MouseDown += new MouseEventHandler(this.cmbExternalRefs_MouseDown);
			// 
			// btnSuggestion
			// 
			this.btnSuggestion.BackColor = Color.FromArgb(250, 250, 250);
			this.btnSuggestion.ForeColor = Color.FromArgb(3, 97, 147);
			resources.ApplyResources(this.btnSuggestion, "btnSuggestion");
			this.btnSuggestion.Name = "btnSuggestion";
			this.toolTip1.SetToolTip(this.btnSuggestion, resources.GetString("btnSuggestion.ToolTip"));
			this.btnSuggestion.UseVisualStyleBackColor = false;
			this.btnSuggestion.Click += new System.EventHandler(this.btnSuggestion_Click);
			// 
			// lblInitRefInfo
			// 
			resources.ApplyResources(this.lblInitRefInfo, "lblInitRefInfo");
			this.lblInitRefInfo.Name = "lblInitRefInfo";
			// 
			// layoutMain
			// 
			this.layoutMain.BackColor = Color.FromArgb(235, 235, 235);
			resources.ApplyResources(this.layoutMain, "layoutMain");
			this.layoutMain.Controls.Add(this.layoutTop, 0, 0);
			this.layoutMain.Controls.Add(this.layoutBottom, 0, 2);
			this.layoutMain.Controls.Add(this.groupBox1, 0, 1);
			this.layoutMain.Name = "layoutMain";
			// 
			// layoutTop
			// 
			this.layoutTop.BackColor = Color.FromArgb(235, 235, 235);
			resources.ApplyResources(this.layoutTop, "layoutTop");
			this.layoutTop.Controls.Add(this.lblProject, 0, 0);
			this.layoutTop.Controls.Add(this.lblInitRefInfo, 1, 1);
			this.layoutTop.Controls.Add(this.lblRefType, 0, 1);
			this.layoutTop.Controls.Add(this.listBoxProjects, 1, 0);
			this.layoutTop.Name = "layoutTop";
			// 
			// lblProject
			// 
			resources.ApplyResources(this.lblProject, "lblProject");
			this.lblProject.ForeColor = Color.FromArgb(0, 91, 153);
			this.lblProject.Name = "lblProject";
			// 
			// lblRefType
			// 
			resources.ApplyResources(this.lblRefType, "lblRefType");
			this.lblRefType.ForeColor = Color.FromArgb(0, 91, 153);
			this.lblRefType.Name = "lblRefType";
			// 
			// listBoxProjects
			// 
			resources.ApplyResources(this.listBoxProjects, "listBoxProjects");
			this.listBoxProjects.FormattingEnabled = true;
			this.listBoxProjects.Name = "listBoxProjects";
			this.listBoxProjects.TabStop = false;
			// 
			// layoutBottom
			// 
			resources.ApplyResources(this.layoutBottom, "layoutBottom");
			this.layoutBottom.Controls.Add(this.label2, 0, 0);
			this.layoutBottom.Controls.Add(this.lblRefInfo, 0, 1);
			this.layoutBottom.Controls.Add(this.flowButtons, 1, 0);
			this.layoutBottom.Name = "layoutBottom";
			// 
			// lblRefInfo
			// 
			resources.ApplyResources(this.lblRefInfo, "lblRefInfo");
			this.lblRefInfo.BackColor = Color.White;
			this.lblRefInfo.Name = "lblRefInfo";
			this.layoutBottom.SetRowSpan(this.lblRefInfo, 2);
			// 
			// flowButtons
			// 
			this.flowButtons.Controls.Add(this.btnOK);
			this.flowButtons.Controls.Add(this.btnSkip);
			this.flowButtons.Controls.Add(this.btnCancel);
			resources.ApplyResources(this.flowButtons, "flowButtons");
			this.flowButtons.Name = "flowButtons";
			this.layoutBottom.SetRowSpan(this.flowButtons, 3);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.BackColor = Color.FromArgb(250, 250, 250);
			this.btnOK.FlatAppearance.BorderColor = Color.FromArgb(3, 97, 147);
			this.btnOK.ForeColor = Color.FromArgb(3, 97, 147);
			this.btnOK.Name = "btnOK";
			this.btnOK.UseVisualStyleBackColor = false;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSkip
			// 
			resources.ApplyResources(this.btnSkip, "btnSkip");
			this.btnSkip.BackColor = Color.FromArgb(250, 250, 250);
			this.btnSkip.DialogResult = DialogResult.Cancel;
			this.btnSkip.FlatAppearance.BorderColor = Color.FromArgb(3, 97, 147);
			this.btnSkip.ForeColor = Color.FromArgb(3, 97, 147);
			this.btnSkip.Name = "btnSkip";
			this.btnSkip.UseVisualStyleBackColor = false;
			this.btnSkip.Click += new System.EventHandler(this.btnSkip_Click);
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.BackColor = Color.FromArgb(250, 250, 250);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.FlatAppearance.BorderColor = Color.FromArgb(3, 97, 147);
			this.btnCancel.ForeColor = Color.FromArgb(3, 97, 147);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.UseVisualStyleBackColor = false;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// frmSetReference
			// 
			this.AcceptButton = this.btnOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = Color.White;
			this.CancelButton = this.btnCancel;
			this.Controls.Add(this.layoutMain);
			this.Controls.Add(this.label1);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Icon = (Icon)resources.GetObject("$this.Icon");
			this.Name = "frmSetReference";
			this.ShowInTaskbar = false;
			this.Activated += new System.EventHandler(this.frmSetReference_Activated);
			this.Load += new System.EventHandler(this.frmSetReference_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.layoutSelectReference.ResumeLayout(false);
			this.layoutSelectReference.PerformLayout();
			this.layoutMain.ResumeLayout(false);
			this.layoutTop.ResumeLayout(false);
			this.layoutTop.PerformLayout();
			this.layoutBottom.ResumeLayout(false);
			this.layoutBottom.PerformLayout();
			this.flowButtons.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
