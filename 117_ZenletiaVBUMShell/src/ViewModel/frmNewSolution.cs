/*
 * A dialog that collects a solution name, a source folder, an output folder and a list of include
 * folders, and hands them back through public fields once OK succeeds. The constructor with
 * arguments opens in edit mode, with the source path locked, and drops include folders that no
 * longer exist. The parameterless constructor opens in create mode. Leaving or browsing the source
 * box runs CommitSourcePath, which resets the include list to that folder and proposes an output
 * path. OK runs ValidData, which can prompt, create the output folder or refuse. Only when
 * ValidData passes are the fields copied and result set to OK before Close, so callers should read
 * them after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUpgrade;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// The form to create a new solution or edit a existing one
    /// </summary>
    public class frmNewSolution : Zenletia.LocalizedUI.LocalizedUserForm
	{
		/// <summary>
		/// Setting txtName in the constructor fires txtName_TextChanged, so the constructor resets
		/// this to false straight after. ValidData only checks for an existing .VBCSln file when
		/// this is true.
		/// </summary>
		public bool nameChanged;
		
		/// <summary>
		/// The result of the form execution
		/// </summary>
		public DialogResult result;

        /// <summary>
        /// Set by a successful AddFolder through btnAdd and by btnRemove. The |= in btnAdd_Click
        /// keeps it true once set. CommitSourcePath rebuilds the list without touching it.
        /// </summary>
        public bool IncludeFoldersChanged { get; set; }

		#region InternalVariables

		/// <summary>
		/// Container for all the <see cref="Control"/> objects.
		/// </summary>
		private IContainer components;

        /// <summary>
        /// The solution name
        /// </summary>
        public string solutionName = "";

        /// <summary>
        /// The source folder
        /// </summary>
        public string sourceFolder = "";

        /// <summary>
        /// The output path
        /// </summary>
        public string outputPath = "";

        /// <summary>
        /// The include folders
        /// </summary>
        public List<string> includeFolderList = new List<string>();

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="SourcePath">Source path of the file to be upgraded</param>
		/// <param name="OutputPath">the default output path</param>
		/// <param name="SolutionName">the solution name</param>
		/// <param name="IncludeFolders">The paths of all the include folders</param>
		public frmNewSolution(string SourcePath, string OutputPath, string SolutionName, List<string> IncludeFolders)
		{
            this.IncludeFoldersChanged = false;
			// Gathers one tab-indented line per include folder that is missing on disk, for a
			// single warning.
			string notFoundFolder = "";

			// Must run before any control is touched, because it creates them all.
			InitializeComponent();
			// Edit mode: the source folder of an existing solution can't be changed, so
			// CommitSourcePath never runs from the box.
			txtSourcePath.Enabled = false;
			btnBrowseSource.Enabled = false;
			txtName.Text = SolutionName;
			nameChanged = false;
			txtSourcePath.Text = SourcePath;
			txtOutputPath.Text = OutputPath;
			// Missing folders are skipped in the list box but stay in this shared list until OK
			// rebuilds it from the list box.
			includeFolderList = IncludeFolders;
			foreach (string folder in IncludeFolders)
			{
				//Validate if folder exist
				if (Directory.Exists(folder))
				{
					listIncludeFolders.Items.Add(folder);
				}
				else
				{
					notFoundFolder += "\t- " + folder + "\n";
				}
			}
			if (!string.IsNullOrEmpty(notFoundFolder))
			{
                // Shown only if at least one folder was dropped. With two missing folders the text
                // gets two lines of the form "\t- path\n".
                MessageBox.Show(this._globalResx.LoadString("RemovedIncludeFolders") + notFoundFolder, this._globalResx.LoadString("IncludeFoldersNotFound"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
		}

		/// <summary>
		/// Parametless Constructor
		/// </summary>
		public frmNewSolution()
		{
			// The name box is left empty here; frmNewSolution_Load then fills in a default name.
			InitializeComponent();
			txtSourcePath.Enabled = true;
		}
		#endregion

		#region Events
		/// <summary>
		/// Browse for a source path
		/// </summary>
		/// <param name="sender">Calling object</param>
		/// <param name="e">Event parameters</param>
		private void btnBrowseSource_Click(object sender, EventArgs e)
		{
			// Once a folder is picked, CommitSourcePath runs at once, so the include list and
			// output path are rebuilt without waiting for the box to lose focus.
			folderBrowserDialog1.ShowNewFolderButton = false;
			folderBrowserDialog1.Description = this._globalResx.LoadString("SrcFolderToUpgrade");
			string currentFolder = browseFolder();
			if (!string.IsNullOrEmpty(currentFolder))
			{
				txtSourcePath.Text = currentFolder;
				CommitSourcePath();
				txtOutputPath.Focus();
			}
		}

		private void btnBrowseOutput_Click(object sender, EventArgs e)
		{
			// The output folder may be new, and nothing checks it until ValidData runs on OK.
			folderBrowserDialog1.ShowNewFolderButton = true;
			folderBrowserDialog1.Description = this._globalResx.LoadString("OutputFolderForUpgradedCode");
			string currentFolder = browseFolder();
			if (!string.IsNullOrEmpty(currentFolder))
			{
				txtOutputPath.Text = currentFolder;
			}
		}

		/// <summary>
		/// Browse for an include path
		/// </summary>
		/// <param name="sender">Calling object</param>
		/// <param name="e">Event parameters</param>
		private void btnBrowseInclude_Click(object sender, EventArgs e)
		{
			folderBrowserDialog1.ShowNewFolderButton = false;
			string currentFolder = browseFolder();
			if (!string.IsNullOrEmpty(currentFolder))
			{
				listIncludeFolders.Items.Add(currentFolder);
			}
		}

		#region Buttons

		/// <summary>
		/// It shows the "Browse for a folder" dialog and get the selected folder and return it
		/// </summary>
		public string browseFolder()
		{
			// Returns "" when the dialog is cancelled or the folder is gone. Callers test
			// IsNullOrEmpty for that.
			string selectFolder = "";
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
			{
				string currentFolder = folderBrowserDialog1.SelectedPath;
				// Normalises to a trailing separator, e.g. "C:\src" becomes "C:\src\". The prefix
				// tests in ValidateOutputDir and AddFolder depend on this.
				currentFolder = currentFolder + (currentFolder.EndsWith(Path.DirectorySeparatorChar.ToString()) ? "" : Path.DirectorySeparatorChar.ToString());
				if (Directory.Exists(currentFolder))
				{
					selectFolder = currentFolder;
				}
			}
			return selectFolder;
		}

		/// <summary>
		/// Exits the form and knows the data
		/// </summary>
		/// <param name="sender">Object that have invoked this method</param>
		/// <param name="e">Event fired the method</param>
		private void btnOK_Click(object sender, EventArgs e)
		{
			// ValidData shows its own messages. On failure the form stays open with the fields
			// unchanged.
			if (ValidData())
			{
				// The list box is the working copy; it is copied back here, and only here.
				includeFolderList.Clear();
				foreach (string currentFolder in listIncludeFolders.Items)
				{
					includeFolderList.Add(currentFolder);
				}
				sourceFolder = txtSourcePath.Text;
				solutionName = txtName.Text;
				outputPath = txtOutputPath.Text;
				// Set before Close so the caller sees OK once the form has closed.
				this.result = DialogResult.OK;
                Close();
			}
		}

		/// <summary>
		/// Validates if the data is valid
		/// </summary>
		private bool ValidData()
		{
			// Each problem appends one "- ..." line. Any text left here at the end leads to one
			// summary box and a false result.
			string invalidInfo = "";
			if (string.IsNullOrEmpty(txtSourcePath.Text))
			{
				invalidInfo += "- " + this._globalResx.LoadString("EmptySourcePath") + ".\n";
				this.errorProvider1.SetError(txtSourcePath, this._globalResx.LoadString("EmptySourcePath") + ".");
			}
			else
			{
				this.errorProvider1.SetError(txtSourcePath, "");
				// The path must exist and begin with a logical drive root, so a path such as
				// "\\server\share" fails ValidDrive.
				if (!Directory.Exists(txtSourcePath.Text) || !ValidDrive(txtSourcePath.Text))
				{
					invalidInfo += "- " + this._globalResx.LoadString("SourcePathNotExist") + ".\n";
					this.errorProvider1.SetError(txtSourcePath, this._globalResx.LoadString("SourcePathNotExist") + ".");
				}
				else if (!string.IsNullOrEmpty(txtName.Text) && nameChanged)
				{
					// With source "C:\src\" and name "App" this gives "C:\src\App.VBCSln".
					// Answering No clears the name and returns false at once, with no summary box.
					var solutionFile = Path.Combine(txtSourcePath.Text, txtName.Text + ".VBCSln");
					if (File.Exists(solutionFile) && MessageBox.Show(string.Format(_globalResx.LoadString("AlreadyExists"), solutionFile), _globalResx.LoadString("ReplaceIt"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
					{
						txtName.Text = "";
						txtName.Focus();
						return false;
					}
				}
			}
            // The name must be a valid C# identifier, so "My App" or "1App" is rejected.
            CodeDomProvider provider = CodeDomProvider.CreateProvider("C#");
            if (!provider.IsValidIdentifier(txtName.Text))
            {
                invalidInfo += "- " + this._globalResx.LoadString("InvalidSolName_Validate") + "\n";
				this.errorProvider1.SetError(txtName, this._globalResx.LoadString("InvalidSolName_Validate"));
			}
			else if (string.IsNullOrEmpty(txtName.Text))
			{
				invalidInfo += "- " + this._globalResx.LoadString("EmptySolutionName") + "\n";
				this.errorProvider1.SetError(txtName, this._globalResx.LoadString("FillSolutionName"));
			}
			else
			{
				this.errorProvider1.SetError(txtName, "");
			}
			if (string.IsNullOrEmpty(txtOutputPath.Text))
			{
				invalidInfo += "- " + this._globalResx.LoadString("EmptyOutputPath") + "\n";
				this.errorProvider1.SetError(txtOutputPath, this._globalResx.LoadString("EmptyOutputPath"));
			}
			else
			{
				// Drive and folder checks run only if nothing else has failed yet.
				// ValidateOutputDir can prompt and create a folder, which should not happen when
				// OK will fail anyway.
				if (string.IsNullOrEmpty(invalidInfo))
				{
					if (!ValidDrive(txtOutputPath.Text))
					{
						invalidInfo += "- " + this._globalResx.LoadString("OutputPathNotExist") + ".\n";
						this.errorProvider1.SetError(txtOutputPath, this._globalResx.LoadString("OutputPathNotExist") + ".");
					}
					else if(!ValidateOutputDir(txtOutputPath.Text))
					{
						// ValidateOutputDir has already shown its own message, so this returns
						// without the summary box.
						txtOutputPath.Focus();
						return false;
					}
				}
			}
		    // The length estimate runs only when every other check passed, because it scans the
		    // whole source tree.
		    if (string.IsNullOrEmpty(invalidInfo))
		    {
                bool deepNesting = false;
                string fullPath = this.txtOutputPath.Text.Trim();
		        string srcPath  = this.txtSourcePath.Text.Trim();

		        int max = fullPath.Trim().Length;
		        // Whichever is longer, the output path or a temp-folder path with "_vbu0000"
		        // appended, becomes the base length. deepNesting records that the temp path won.
		        string possibleFolder = System.IO.Path.Combine(System.IO.Path.GetTempPath() + "_vbu0000");
		        if (possibleFolder.Length > max)
		        {
		            max = possibleFolder.Length;
		            deepNesting = true;
		        }

                // Base length plus the longest path relative to the source must not exceed 256.
                // For example, a base of 40 plus a relative 220 gives 260, which blocks OK with a
                // warning.
                if (max + GetLongestFileName(srcPath) > 256)
		        {
                    if (deepNesting)
                        invalidInfo += "- Input path contains deeply-nested projects and files that may not be processed correctly.\n";
                    else
                        invalidInfo += "- Output path is too long (some files will not be created).\n";
                    invalidInfo += "  Windows file paths cannot be longer than 260 characters.\n";
                }
		    }

			if (!string.IsNullOrEmpty(invalidInfo))
			{
				MessageBox.Show(this._globalResx.LoadString("FixProblemList") + "\n\n" + invalidInfo, this._globalResx.LoadString("InvalidInfo"), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns the longest path length below the source folder, measured from its end. A .vbp
		/// folder counts with the report-file suffix added. Example: path "C:\src\" (7), longest
		/// file "C:\src\a\b.frm" (14), .vbp folder "C:\src\a" (8) plus 45 gives 53. The max is 53,
		/// and 53 - 7 returns 46.
		/// </summary>
		private int GetLongestFileName(string path)
		{
			try
			{
				var longestPath = Directory.GetFiles(path, "*", SearchOption.AllDirectories)
					.OrderByDescending(p => p.Length)
					.FirstOrDefault().Length;

				var longestDirectoryPath = Directory.GetFiles(path, "*.vbp", SearchOption.AllDirectories)
					.Select(p => new FileInfo(p).Directory.FullName)
					.OrderByDescending(p => p.Length)
					.FirstOrDefault().Length;

			    var max = Math.Max(longestPath, longestDirectoryPath + (@"\_UpgradeReport_Files\UpgradeReport_Minus.gif".Length));

                return max - path.Length;
			}
			catch (Exception)
			{
			    // Used when there are no files or no .vbp (FirstOrDefault yields null and .Length
			    // throws) or when the scan fails. A result of 0 lets the length check pass.
			    return 0;
			}

		}

		/// <summary>
		/// Returns true only when diagResult is still Yes at the end. Each refusal shows its own
		/// message box first.
		/// </summary>
		private bool ValidateOutputDir(string folder)
		{
			try
			{
				DirectoryInfo outputFolder = new DirectoryInfo(folder);
				DialogResult diagResult = DialogResult.Yes;
				// Directory "c:" and "c:\" would be evaluated as the Root directory
				// So do not allow user to select Root (i.e. as Drive Letter) as target folder!
				if (outputFolder.Root.ToString() == outputFolder.FullName)
				{
					MessageBox.Show(this._globalResx.LoadString("InvalidOutputPath_DriveUnit"), this._globalResx.LoadString("InvalidSelection"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					diagResult = DialogResult.No;
				}
				// Cannot be a subfolder or the same folder of the SourcePath
				else if (folder.Equals(this.txtSourcePath.Text, StringComparison.OrdinalIgnoreCase) || folder.StartsWith(this.txtSourcePath.Text, StringComparison.OrdinalIgnoreCase))
				{
					MessageBox.Show(this._globalResx.LoadString("InvalidOutputPath_SubSourceFolder"), this._globalResx.LoadString("InvalidData"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					diagResult = DialogResult.No;
				}
				// Directory exist, no need to validate if writable
				else if (outputFolder.Exists)
				{
					// Any file anywhere below the folder triggers the Yes/No prompt. An existing
					// empty folder passes with no prompt.
					if (outputFolder.GetFiles("*.*", SearchOption.AllDirectories).Length > 0)
					{
						diagResult = MessageBox.Show(this._globalResx.LoadString("InvalidOutputPath_NotEmpty"), this._globalResx.LoadString("FolderNotEmpty"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
					}
				}
				else
				{
					//Prompt to create the Folder if not exists
					diagResult = MessageBox.Show(string.Format(_globalResx.LoadString("DirectoryNotExist_CreateIt"), folder), this._globalResx.LoadString("InvalidDirectory"), MessageBoxButtons.YesNo);
					if (diagResult == DialogResult.Yes)
					{
						if (!Path.IsPathRooted(folder))
						{
							// A relative path is placed under the folder that
							// Utils.GetAllUsersVbucAppDataPath returns before it is created.
							folder = Path.Combine(Utils.GetAllUsersVbucAppDataPath(), folder);
						}
						//Create the folder
						DirectoryInfo outputFolderCreated = Directory.CreateDirectory(folder);
						folder = outputFolderCreated.FullName;
						if (!outputFolderCreated.Exists)
						{
							// Inform username that folder could no be created
							MessageBox.Show(string.Format(_globalResx.LoadString("DirectoryNotCreated"), folder), this._globalResx.LoadString("ErrorPathFormat"),
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							diagResult = DialogResult.No;
						}
					}
				}

				if (diagResult == DialogResult.Yes)
				{
					return true;
				}
				return false;
			}
			catch
			{
				// Any exception, such as a bad path format or a denied create, clears the output
				// box and ends in false.
				this.txtOutputPath.Text = "";
				// Inform username that folder could no be created
				MessageBox.Show(string.Format(_globalResx.LoadString("DirectoryNotCreated"), folder), this._globalResx.LoadString("ErrorPathFormat"),
						MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			return false;
		}


		private void btnCancel_Click(object sender, EventArgs e)
		{
			// btnCancel is also the form's CancelButton, so Esc comes through here too.
			this.result = DialogResult.Cancel;
            Close();
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			string folder = browseFolder();
			if (!string.IsNullOrEmpty(folder))
			{
				// Ignores an empty pick from browseFolder. The flag changes only when AddFolder
				// accepts the folder.
				this.IncludeFoldersChanged |= AddFolder(folder);
			}
		}

		/// <summary>
		/// Validates if the include path is valid before add it to the include path list
		/// </summary>
		/// <param name="addFolder">The path of the folder to add in the include path list</param>
		/// <returns>True if all is okay and adds the folder or false if any error</returns>
		private bool AddFolder(string addFolder)
		{
			// Returns false for an empty path, for an exact duplicate (ignoring case), or for a
			// folder under an existing entry. Otherwise it adds the folder and returns true.
			if (!string.IsNullOrEmpty(addFolder))
			{
				foreach (string existingFolder in listIncludeFolders.Items)
				{
					// Add validation to prevent users from adding an existent folder to Include list
					if (addFolder.Equals(existingFolder, StringComparison.OrdinalIgnoreCase))
					{
						MessageBox.Show(this._globalResx.LoadString("IncludeFoldersExist") + ".", this._globalResx.LoadString("DuplicateFolder"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return false;
					}
					// Prevent from including a subfolder of a parent include folder as it is already included
					else if(addFolder.StartsWith(existingFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
					{
						MessageBox.Show(string.Format(this._globalResx.LoadString("SubfolderExist"), addFolder, existingFolder), this._globalResx.LoadString("ParentFolderExist"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
						return false;
					}
				}
				listIncludeFolders.Items.Add(addFolder);
				//Remove all the subfolders wich its parent folder have been added
				int i = 0;
				string folder = "";
				string removedFolder = "";
				// Drops entries that sit below the new folder. With list ["C:\a\b\"], adding
				// "C:\a\" keeps "C:\a\" and removes "C:\a\b\".
				for (; i < listIncludeFolders.Items.Count; i++)
				{
					folder = listIncludeFolders.Items[i].ToString();
					if (folder.StartsWith(addFolder, StringComparison.OrdinalIgnoreCase) && !folder.Equals(addFolder, StringComparison.OrdinalIgnoreCase))
					{
						removedFolder += folder + "\n";
						listIncludeFolders.Items.RemoveAt(i);
						Logger.Instance.AddEntry(VBUCLoggingLevel.Changed, "Automatically removing include folder " + addFolder);
						// Steps back after RemoveAt so the item that moved into slot i is not
						// skipped.
						i--;
					}
				}
                return true;
			}
			return false;
		}

		private void btnRemove_Click(object sender, EventArgs e)
		{
			// -1 means nothing is selected, so the click does nothing.
			if (listIncludeFolders.SelectedIndex != -1)
			{
				listIncludeFolders.Items.RemoveAt(listIncludeFolders.SelectedIndex);

                IncludeFoldersChanged = true;
			}
		}
		#endregion

		#region Check source and output paths
		private void txtSourcePath_Leave(object sender, EventArgs e)
		{
			CommitSourcePath();
		}

		/// <summary>
		/// Checks that the source folder specified by the user actually exists.
		/// </summary>
		private void CommitSourcePath()
		{
			if (!string.IsNullOrEmpty(txtSourcePath.Text))
			{
				if (!Directory.Exists(txtSourcePath.Text) || !ValidDrive(txtSourcePath.Text))
				{
					// Shows a hint below the box for 2000 ms. The list and output path are left as
					// they were.
					toolTip1.Show(this._globalResx.LoadString("DirectoryNotExist_SelectValid"), this, this.txtSourcePath.Location.X, this.txtSourcePath.Location.Y + 50, 2000);
				}
				else
				{
					//Add a slash to the path
					txtSourcePath.Text = txtSourcePath.Text + (txtSourcePath.Text.EndsWith(Path.DirectorySeparatorChar.ToString()) ? "" : Path.DirectorySeparatorChar.ToString());
					//Clear all the includePaths
					listIncludeFolders.Items.Clear();
					//Add the source path as include folder when the user select it
					listIncludeFolders.Items.Add(txtSourcePath.Text);
					this.errorProvider1.SetError(txtSourcePath, "");

					string retToOutputPath = "_.Net";
					try
					{
						// auto-add "_.Net" suffix to destination path
						if (!string.IsNullOrEmpty(txtSourcePath.Text))
						{
							if (txtSourcePath.Text.EndsWith(Path.DirectorySeparatorChar.ToString()))
							{
								// For source "C:\src\" the output becomes "C:\src_.Net\".
								txtOutputPath.Text = txtSourcePath.Text.Remove(txtSourcePath.Text.Length - 1) + retToOutputPath + Path.DirectorySeparatorChar;
							}
							else
							{
								txtOutputPath.Text = txtSourcePath.Text + retToOutputPath + Path.DirectorySeparatorChar;
							}
						}

						//After Users selects SourcePath, the Output Path value will have "..._.Net" appended automatically.
						if (txtOutputPath.Text.Contains(retToOutputPath))
						{
							// For "C:\src_.Net\" (length 12) this selects from index 7 for 4
							// characters, which is ".Net", so typing replaces it.
							txtOutputPath.Select(txtOutputPath.Text.Length - retToOutputPath.Length, retToOutputPath.Length - 1);
						}
					}
					catch
					{ }
					// Kept in sync before OK, so sourceFolder can change even if the dialog is
					// later cancelled.
					this.sourceFolder = this.txtSourcePath.Text;
				}
			}
			else
			{
				listIncludeFolders.Items.Clear();
			}
		}

		/// <summary>
		/// Case-insensitive prefix match against each drive root, so "c:\x" matches "C:\". A
		/// relative path matches none and returns false.
		/// </summary>
		private bool ValidDrive(string sourcePath)
		{
			foreach (string drive in Directory.GetLogicalDrives())
			{
				if (sourcePath.StartsWith(drive, StringComparison.OrdinalIgnoreCase))
				{
					return true;
				}
			}
			return false;
		}

		private void txtOutputPath_Leave(object sender, EventArgs e)
		{
			if (!string.IsNullOrEmpty(txtOutputPath.Text))
			{
				//Add a slash to the path
				txtOutputPath.Text = txtOutputPath.Text + (txtOutputPath.Text.EndsWith(Path.DirectorySeparatorChar.ToString()) ? "" : Path.DirectorySeparatorChar.ToString());
			}
		}
		#endregion

		#region KeyPress
		private void txtName_KeyPress(object sender, KeyPressEventArgs e)
		{
			// When Utils.InvalidChar flags the key, Handled drops the keystroke and a 2000 ms hint
			// appears below the box.
			if (Utils.InvalidChar(e.KeyChar))
			{
				e.Handled = true;
                toolTip1.Show(string.Format(this._globalResx.LoadString("InvalidCharsMsg"), ""), this, txtName.Location.X, txtName.Location.Y + 50, 2000);
            }
			else
			{
				toolTip1.Tag = "";
				// Enter (char 13) moves focus to the source box, which will fire its Leave handler
				// later.
				if (e.KeyChar == ((char)13))
				{
					txtSourcePath.Focus();
				}
			}
		}

		private void txtSourcePath_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Backslash and colon always pass here, so drive letters and separators can be typed
			// even if InvalidChar rejects them.
			if (e.KeyChar != '\\' && e.KeyChar != ':')
			{
				if (Utils.InvalidChar(e.KeyChar))
				{
					e.Handled = true;
                    toolTip1.Show(string.Format(this._globalResx.LoadString("InvalidCharsMsg"), this._globalResx.LoadString("Path") + " "), this, txtSourcePath.Location.X, txtSourcePath.Location.Y + 50, 2000);
                }
				else
				{
					toolTip1.Tag = "";
					if (e.KeyChar == ((char)13))
					{
						// Enter moves focus on to the output box, which makes txtSourcePath_Leave
						// commit the source path.
						txtOutputPath.Focus();
					}
				}
			}
		}

		private void txtOutputPath_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar != '\\' && e.KeyChar != ':')
			{
				if (Utils.InvalidChar(e.KeyChar))
				{
					e.Handled = true;
                    toolTip1.Show(string.Format(this._globalResx.LoadString("InvalidCharsMsg"), this._globalResx.LoadString("Path") + " "), this, txtOutputPath.Location.X, txtOutputPath.Location.Y + 50, 2000); 
                }
				else
				{
					toolTip1.Tag = "";
				}
			}
		}
		#endregion

		/// <summary>
		/// Initialize the nbame textbox if it is empty
		/// </summary>
		/// <param name="sender">Calling object</param>
		/// <param name="e">Event parameters</param>
		private void frmNewSolution_Load(object sender, EventArgs e)
		{
			// Setting this text fires txtName_TextChanged, so nameChanged becomes true and the
			// replace-file check in ValidData applies to the default name.
			if (string.IsNullOrEmpty(txtName.Text))
			{
				txtName.Text = Zenletia.StringResources.Default.UpgradeSolutionFile + "1";
				txtName.Focus();
			}
		}

		#region Name Change Event Handling
		private void txtSourcePath_TextChanged(object sender, EventArgs e)
		{			
			// Clearing the source box empties the include list right away, without waiting for
			// Leave.
			if (string.IsNullOrEmpty(txtSourcePath.Text))
			{
				listIncludeFolders.Items.Clear();
			}
		}

		private void txtName_TextChanged(object sender, EventArgs e)
		{
			nameChanged = true;
		}

		private void txtName_Enter(object sender, EventArgs e)
		{
			// Selecting all on entry lets typing replace the whole name.
			txtName.SelectAll();
		}
		#endregion Name Change Event Handling

		#endregion

		#region Designer code

		/// <summary>
		/// Release the allocated resources for form components.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components owns toolTip1 and errorProvider1, which InitializeComponent constructs
			// with it.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize the form components.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = this.LoadUIResources();
            this.resxContainerControl1 = new Zenletia.LocalizedUI.ResxContainerControl();
            this.lblName = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtSourcePath = new System.Windows.Forms.TextBox();
            this.lblSourcePath = new System.Windows.Forms.Label();
            this.lblOutputPath = new System.Windows.Forms.Label();
            this.txtOutputPath = new System.Windows.Forms.TextBox();
            this.btnBrowseSource = new System.Windows.Forms.Button();
            this.btnBrowseOutput = new System.Windows.Forms.Button();
            this.listIncludeFolders = new System.Windows.Forms.ListBox();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.groupIncludeFolders = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnRemove = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupIncludeFolders.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // resxContainerControl1
            // 
            resources.ApplyResources(this.resxContainerControl1, "resxContainerControl1");
            this.resxContainerControl1.Name = "resxContainerControl1";
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // txtName
            // 
            resources.ApplyResources(this.txtName, "txtName");
            this.txtName.Name = "txtName";
            this.txtName.ShortcutsEnabled = false;
            this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
            this.txtName.Enter += new System.EventHandler(this.txtName_Enter);
            this.txtName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtName_KeyPress);
            // 
            // txtSourcePath
            // 
            resources.ApplyResources(this.txtSourcePath, "txtSourcePath");
            this.txtSourcePath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtSourcePath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtSourcePath.Name = "txtSourcePath";
            this.txtSourcePath.TextChanged += new System.EventHandler(this.txtSourcePath_TextChanged);
            this.txtSourcePath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSourcePath_KeyPress);
            this.txtSourcePath.Leave += new System.EventHandler(this.txtSourcePath_Leave);
            // 
            // lblSourcePath
            // 
            resources.ApplyResources(this.lblSourcePath, "lblSourcePath");
            this.lblSourcePath.Name = "lblSourcePath";
            // 
            // lblOutputPath
            // 
            resources.ApplyResources(this.lblOutputPath, "lblOutputPath");
            this.lblOutputPath.Name = "lblOutputPath";
            // 
            // txtOutputPath
            // 
            resources.ApplyResources(this.txtOutputPath, "txtOutputPath");
            this.txtOutputPath.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.txtOutputPath.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.FileSystemDirectories;
            this.txtOutputPath.Name = "txtOutputPath";
            this.txtOutputPath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtOutputPath_KeyPress);
            this.txtOutputPath.Leave += new System.EventHandler(this.txtOutputPath_Leave);
            // 
            // btnBrowseSource
            // 
            resources.ApplyResources(this.btnBrowseSource, "btnBrowseSource");
            this.btnBrowseSource.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnBrowseSource.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnBrowseSource.Name = "btnBrowseSource";
            this.btnBrowseSource.UseVisualStyleBackColor = false;
            this.btnBrowseSource.Click += new System.EventHandler(this.btnBrowseSource_Click);
            // 
            // btnBrowseOutput
            // 
            resources.ApplyResources(this.btnBrowseOutput, "btnBrowseOutput");
            this.btnBrowseOutput.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnBrowseOutput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnBrowseOutput.Name = "btnBrowseOutput";
            this.btnBrowseOutput.UseVisualStyleBackColor = false;
            this.btnBrowseOutput.Click += new System.EventHandler(this.btnBrowseOutput_Click);
            // 
            // listIncludeFolders
            // 
            resources.ApplyResources(this.listIncludeFolders, "listIncludeFolders");
            this.listIncludeFolders.FormattingEnabled = true;
            this.listIncludeFolders.Name = "listIncludeFolders";
            this.tableLayoutPanel2.SetRowSpan(this.listIncludeFolders, 2);
            // 
            // groupIncludeFolders
            // 
            this.groupIncludeFolders.Controls.Add(this.tableLayoutPanel2);
            resources.ApplyResources(this.groupIncludeFolders, "groupIncludeFolders");
            this.groupIncludeFolders.Name = "groupIncludeFolders";
            this.groupIncludeFolders.TabStop = false;
            // 
            // tableLayoutPanel2
            // 
            resources.ApplyResources(this.tableLayoutPanel2, "tableLayoutPanel2");
            this.tableLayoutPanel2.Controls.Add(this.btnRemove, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.listIncludeFolders, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnAdd, 1, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            // 
            // btnRemove
            // 
            this.btnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.btnRemove, "btnRemove");
            this.btnRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnRemove.Name = "btnRemove";
            this.btnRemove.UseVisualStyleBackColor = false;
            this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this.btnAdd, "btnAdd");
            this.btnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtSourcePath, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtOutputPath, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnBrowseOutput, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblOutputPath, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btnBrowseSource, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSourcePath, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // tableLayoutPanel3
            // 
            resources.ApplyResources(this.tableLayoutPanel3, "tableLayoutPanel3");
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.groupIncludeFolders, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            // 
            // tableLayoutPanel4
            // 
            resources.ApplyResources(this.tableLayoutPanel4, "tableLayoutPanel4");
            this.tableLayoutPanel4.Controls.Add(this.btnOK, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnCancel, 1, 1);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // frmNewSolution
            //
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.tableLayoutPanel3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewSolution";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmNewSolution_Load);
            this.groupIncludeFolders.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private Label lblName;
		private TextBox txtName;
		private TextBox txtSourcePath;
		private Label lblSourcePath;
		private Label lblOutputPath;
		private TextBox txtOutputPath;
		private Button btnBrowseSource;
		private Button btnBrowseOutput;
		/// <summary>
		/// Holds the working include list that the handlers edit. includeFolderList catches up only
		/// in btnOK_Click.
		/// </summary>
		private ListBox listIncludeFolders;
		// Control declaration
		private FolderBrowserDialog folderBrowserDialog1;
		private GroupBox groupIncludeFolders;
		private Button btnRemove;
		private Button btnAdd;
		/// <summary>
		/// Shared by every input hint. Each Show call places it below the control and hides it
		/// after 2000 ms.
		/// </summary>
		private ToolTip toolTip1;
		private TableLayoutPanel tableLayoutPanel1;
		private TableLayoutPanel tableLayoutPanel2;
		private TableLayoutPanel tableLayoutPanel3;
		private TableLayoutPanel tableLayoutPanel4;
		private Button btnCancel;
		private Button btnOK;
		private ErrorProvider errorProvider1;
		private LocalizedUI.ResxContainerControl resxContainerControl1;
		#endregion
	}
}
