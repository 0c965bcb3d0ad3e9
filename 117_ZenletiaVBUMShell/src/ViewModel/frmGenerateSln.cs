/*
 * Previews how a list of project paths will be grouped into solution folders, and lets the user
 * pick the solution name and how many folder levels to keep. The constructor stores the inputs,
 * Load chooses tree icons and builds the preview, and UpdatePreview rebuilds the whole tree each
 * time the depth changes. Projects with the same name under one folder node are counted as
 * conflicts and drawn red, and OK logs them. The caller reads slnName, depth, result and autoOpen
 * after the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Zenletia.LocalizedUI;
using System.IO;
using Zenletia.VBUpgrade;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel;

namespace Zenletia.VBUMShell.ViewModel
{
	public class frmGenerateSln : LocalizedUserForm
	{
		public frmGenerateSln(List<string> OutputPathList, string solutionName, int folderDepth, string outputBasePath, VisualStudioVersion vsVersion)
		{
			InitializeComponent();
			outputPaths = OutputPathList;
			outBasePath = outputBasePath;
			slnName = solutionName;

			if (string.IsNullOrEmpty(slnName))
			{
				// A null or empty name falls back to this default so the preview root always has a
				// label.
				slnName = "Solution";
			}
			// Values below the control's minimum are raised to it. Setting Value can fire
			// ValueChanged and so run UpdatePreview here, while depth itself keeps the passed
			// value until the control next changes.
			numericUpDown1.Value = (folderDepth < numericUpDown1.Minimum) ? numericUpDown1.Minimum : (decimal)folderDepth;
			depth = folderDepth;
			// With the box disabled the user cannot change autoOpen from this form.
			checkAutoOpen.Enabled = false;
		}

		private void numericUpDown1_ValueChanged(object sender, System.EventArgs e)
		{
			depth = (int)numericUpDown1.Value;
			UpdatePreview();
		}

		/// <summary>
		/// Clears and rebuilds the preview from outputPaths and depth, also resetting conflicts and
		/// conflictDetail. Any exception is logged at debug level and leaves the tree as far as it
		/// got.
		/// </summary>
		private void UpdatePreview()
		{
			try {
				conflicts = 0;
				conflictDetail.Clear();
				treeViewPreview.Nodes.Clear();
				TreeNode root = new TreeNode("Solution '" + slnName + "' (" + outputPaths.Count.ToString() + " projects)");
				if (iconsLoaded) {
					// Image indexes follow the order Load adds them: 0 empty, 1 project, 2
					// solution, 3 folder.
					root.SelectedImageIndex = root.ImageIndex = 2;
				}
				treeViewPreview.Nodes.Add(root);
				int uselessPaths = 0;
				foreach (string prjObj in outputPaths)
				{
					TreeNode current = root;
					string[] nodes = Zenletia.VBUMShell.SolutionManagement.GenerateSLN.GetValidSplit(prjObj);
					// subRoots drops the first and last split segments, so a split of ["x", "src",
					// "lib", "App.vbproj"] gives ["src", "lib"]. A split with fewer than two
					// segments asks for a negative array size and ends in the catch below.
					string[] subRoots = new string[nodes.Length - 2];

					for (int i = 1; i < nodes.Length - 1; i++)
					{
						subRoots[i - 1] = nodes[i];
					}

					// Walks down at most depth folder levels, reusing a child found by its Name
					// key, so projects sharing a prefix share folder nodes; with depth 1 the
					// example above lands under "src".
					for (int i = 0; i < depth && i < subRoots.Length; i++)
					{
						if (current.Nodes[subRoots[i]] != null)
						{
							current = current.Nodes[subRoots[i]];
						}
						else
						{
							TreeNode newTreeNode = new TreeNode(subRoots[i]);
							newTreeNode.Name = subRoots[i];
							if (iconsLoaded) {
								newTreeNode.SelectedImageIndex = newTreeNode.ImageIndex = 3;
							}
							current.Nodes.Add(newTreeNode);
							current = newTreeNode;
						}
					}

					if (depth > subRoots.Length)
					{
						uselessPaths++;
					}

					string projectName = Path.GetFileNameWithoutExtension(prjObj);
					// A second project with the same file name under the same folder node is a
					// conflict rather than a new entry.
					if (current.Nodes[projectName] == null)
					{
						TreeNode newChildNode = new TreeNode(projectName);
						newChildNode.Name = projectName;
						current.Nodes.Add(newChildNode);
						if (!File.Exists(Path.Combine(outBasePath, prjObj))) {
							newChildNode.Text = string.Format(Zenletia.StringResources.Default.PrjUnavailable, projectName);
						}
						if (iconsLoaded) {
							newChildNode.SelectedImageIndex = newChildNode.ImageIndex = 1;
						}
					}
					else
					{
						conflicts++;
						conflictDetail.Add(string.Format(Zenletia.StringResources.Default.PathHasConflict, prjObj));
						// The EndsWith check keeps the duplicate marker from being added to the
						// existing node more than once, however many duplicates follow.
						if (!current.Nodes[projectName].Text.EndsWith(string.Format(Zenletia.StringResources.Default.DuplicatedProjectError, string.Empty))) {
							current.Nodes[projectName].Text = string.Format(Zenletia.StringResources.Default.DuplicatedProjectError, current.Nodes[projectName].Text + " ");
						}
						current.Nodes[projectName].ForeColor = System.Drawing.Color.Red;
						TreeNode childAgain = new TreeNode(projectName);
						if (!File.Exists(Path.Combine(outBasePath, prjObj))) {
							childAgain.Text = string.Format(Zenletia.StringResources.Default.PrjUnavailable, childAgain.Text);
						}
						if (iconsLoaded) {
							childAgain.SelectedImageIndex = childAgain.ImageIndex = 1;
						}
						childAgain.Text = string.Format(Zenletia.StringResources.Default.DuplicatedProjectError, childAgain.Text + " ");
						childAgain.ForeColor = System.Drawing.Color.Red;
						current.Nodes.Add(childAgain);
					}
				}
				lbConflicts.Text = string.Format(Zenletia.StringResources.Default.Conflicts, conflicts);
				// When every project is shorter than depth, the depth drops by one. The resulting
				// ValueChanged calls UpdatePreview again, so depth 3 over paths with one folder
				// segment steps 3, 2, 1 and stops there or at the minimum.
				if (uselessPaths.Equals(outputPaths.Count))
				{
					numericUpDown1.Value = (numericUpDown1.Value - 1 >= numericUpDown1.Minimum) ? (numericUpDown1.Value - 1) : numericUpDown1.Value;
				}
				treeViewPreview.SelectedImageIndex = -1;
				treeViewPreview.Refresh();
				treeViewPreview.ExpandAll();
				numericUpDown1.Focus();
			} 
			catch (Exception e)
			{
				Logger.Instance.AddEntry(Zenletia.VBUMKernel.SolutionManagement.VBUCLoggingLevel.Debug, "Exception updating solution preview. " + e.Message);
			}
		}

		private void frmGenerateSln_Load(object sender, System.EventArgs e)
		{
			// Defaults to Cancel so closing the window any way other than a valid OK reports
			// Cancel.
			result = System.Windows.Forms.DialogResult.Cancel;
			System.Drawing.Icon baseIcon;
			System.Drawing.Icon slnIcon;
			foreach (string prj in outputPaths) {
				string fullPrjPath = Path.Combine(this.outBasePath, prj);
				// Icons come from the first existing project for which both a project and a
				// solution icon are found. If none qualifies, iconsLoaded stays false and the tree
				// has no images.
				if (File.Exists(fullPrjPath)) {
					baseIcon = GetSystemIcon.GetIconForExtension(fullPrjPath, false);
					slnIcon = GetSystemIcon.GetIconForExtension(Path.Combine(Path.GetDirectoryName(fullPrjPath), Path.GetFileNameWithoutExtension(fullPrjPath) + ".sln"), false);
					if (baseIcon != null && slnIcon != null) {
						iconList.Images.Add(Zenletia.StringResources.Default.EmptyIcon);
						iconList.Images.Add(baseIcon);
						iconList.Images.Add(slnIcon);
						iconList.Images.Add(Zenletia.StringResources.Default.FolderClosed16Icon);
						this.treeViewPreview.ImageList = iconList;
						iconsLoaded = true;
						break;
					}
				}
			}

			txtSlnName.Text = slnName;
			// Pinning both limits to the current size stops the user resizing the form.
			this.MaximumSize = this.Bounds.Size;
			this.MinimumSize = this.Bounds.Size;

			UpdatePreview();
			treeViewPreview.SelectedNode = null;
			treeViewPreview.ExpandAll();
			txtSlnName.Focus();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// An empty name keeps the dialog open and result at Cancel.
			if (string.IsNullOrEmpty(txtSlnName.Text))
			{
				Services.MessageBoxService.Show(Zenletia.StringResources.Default.SlnNameNotEmpty, Zenletia.StringResources.Default.EmptyName, System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Warning);
				result = System.Windows.Forms.DialogResult.Cancel;
				txtSlnName.Focus();
			}
			else 
			{
				result = System.Windows.Forms.DialogResult.OK;
				// Conflicts do not block OK. They are only written to the log: one summary line,
				// plus one indented line per duplicate path.
				if (conflicts > 0) {
					Logger.Instance.AddEntry(VBUCLoggingLevel.Success, string.Format(StringResources.Default.VsSlnGeneratedWith, conflicts));
					foreach (string details in conflictDetail) {
						Logger.Instance.AddEntry(VBUCLoggingLevel.Success, "     " + details);
					}
				}
				Close();
			}
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			result = System.Windows.Forms.DialogResult.Cancel;
			Close();
		}

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
			slnName = txtSlnName.Text;
			if (treeViewPreview.Nodes.Count > 0)
			{
				TreeNode rootNode = treeViewPreview.Nodes[0];
				if (rootNode != null)
				{
					// Only the root label is updated; the tree is not rebuilt on each keystroke.
					rootNode.Text = string.Format(Zenletia.StringResources.Default.SolutionProjects, slnName, outputPaths.Count);
				}
			}
		}

		private void treeViewPreview_Leave(object sender, System.EventArgs e)
		{
			treeViewPreview.Refresh();
		}

		private void checkAutoOpen_CheckedChanged(object sender, System.EventArgs e)
		{
			autoOpen = checkAutoOpen.Checked;
		}

		private void txtSlnName_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// Characters flagged by Utils.InvalidChar are swallowed, and a tooltip is shown near
			// the box for two seconds.
			if (VBUpgrade.Utils.InvalidChar(e.KeyChar)) {
				e.Handled = true;
				toolTip1.Show(string.Format(Zenletia.StringResources.Default.InvalidCharsMsg, Zenletia.StringResources.Commands.Name).ToLower(), this, txtSlnName.Location.X, txtSlnName.Location.Y + 65, 2000);
			} else {
				toolTip1.Tag = "";
			}
		}
			
		#region Microsoft form designer generated code
		//Form overrides dispose to clean up the component list.
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = this.LoadUIResources();
            this.resxContainerControl1 = new Zenletia.LocalizedUI.ResxContainerControl();
            this.btnOK = new System.Windows.Forms.Button();
            this.lblFolderDepth = new System.Windows.Forms.Label();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.btnCancel = new System.Windows.Forms.Button();
            this.txtSlnName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.layoutSlnTop = new System.Windows.Forms.TableLayoutPanel();
            this.lbConflicts = new System.Windows.Forms.Label();
            this.treeViewPreview = new System.Windows.Forms.TreeView();
            this.groupBoxPreview = new System.Windows.Forms.GroupBox();
            this.layoutGenerateSln = new System.Windows.Forms.TableLayoutPanel();
            this.layoutBottom = new System.Windows.Forms.TableLayoutPanel();
            this.checkAutoOpen = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.layoutSlnTop.SuspendLayout();
            this.groupBoxPreview.SuspendLayout();
            this.layoutGenerateSln.SuspendLayout();
            this.layoutBottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // resxContainerControl1
            // 
            resources.ApplyResources(this.resxContainerControl1, "resxContainerControl1");
            this.resxContainerControl1.Name = "resxContainerControl1";
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnOK.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnOK.Name = "btnOK";
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // lblFolderDepth
            // 
            resources.ApplyResources(this.lblFolderDepth, "lblFolderDepth");
            this.lblFolderDepth.Name = "lblFolderDepth";
            // 
            // numericUpDown1
            // 
            resources.ApplyResources(this.numericUpDown1, "numericUpDown1");
            this.numericUpDown1.BackColor = System.Drawing.SystemColors.Window;
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.ReadOnly = true;
            this.numericUpDown1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnCancel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(91)))), ((int)(((byte)(153)))));
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // txtSlnName
            // 
            resources.ApplyResources(this.txtSlnName, "txtSlnName");
            this.txtSlnName.Name = "txtSlnName";
            this.txtSlnName.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            this.txtSlnName.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSlnName_KeyPress);
            // 
            // lblName
            // 
            resources.ApplyResources(this.lblName, "lblName");
            this.lblName.Name = "lblName";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.White;
            this.groupBox1.Controls.Add(this.layoutSlnTop);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // layoutSlnTop
            // 
            resources.ApplyResources(this.layoutSlnTop, "layoutSlnTop");
            this.layoutSlnTop.Controls.Add(this.lbConflicts, 4, 0);
            this.layoutSlnTop.Controls.Add(this.lblName, 0, 0);
            this.layoutSlnTop.Controls.Add(this.numericUpDown1, 3, 0);
            this.layoutSlnTop.Controls.Add(this.lblFolderDepth, 2, 0);
            this.layoutSlnTop.Controls.Add(this.txtSlnName, 1, 0);
            this.layoutSlnTop.Name = "layoutSlnTop";
            // 
            // lbConflicts
            // 
            resources.ApplyResources(this.lbConflicts, "lbConflicts");
            this.lbConflicts.Name = "lbConflicts";
            // 
            // treeViewPreview
            // 
            resources.ApplyResources(this.treeViewPreview, "treeViewPreview");
            this.treeViewPreview.Name = "treeViewPreview";
            this.treeViewPreview.Leave += new System.EventHandler(this.treeViewPreview_Leave);
            // 
            // groupBoxPreview
            // 
            this.groupBoxPreview.BackColor = System.Drawing.Color.White;
            this.groupBoxPreview.Controls.Add(this.treeViewPreview);
            resources.ApplyResources(this.groupBoxPreview, "groupBoxPreview");
            this.groupBoxPreview.Name = "groupBoxPreview";
            this.groupBoxPreview.TabStop = false;
            // 
            // layoutGenerateSln
            // 
            resources.ApplyResources(this.layoutGenerateSln, "layoutGenerateSln");
            this.layoutGenerateSln.Controls.Add(this.layoutBottom, 0, 2);
            this.layoutGenerateSln.Controls.Add(this.groupBox1, 0, 0);
            this.layoutGenerateSln.Controls.Add(this.groupBoxPreview, 0, 1);
            this.layoutGenerateSln.Name = "layoutGenerateSln";
            // 
            // layoutBottom
            // 
            resources.ApplyResources(this.layoutBottom, "layoutBottom");
            this.layoutBottom.Controls.Add(this.btnCancel, 2, 0);
            this.layoutBottom.Controls.Add(this.btnOK, 1, 0);
            this.layoutBottom.Controls.Add(this.checkAutoOpen, 0, 0);
            this.layoutBottom.Name = "layoutBottom";
            // 
            // checkAutoOpen
            // 
            resources.ApplyResources(this.checkAutoOpen, "checkAutoOpen");
            this.checkAutoOpen.Name = "checkAutoOpen";
            this.checkAutoOpen.UseVisualStyleBackColor = true;
            this.checkAutoOpen.CheckedChanged += new System.EventHandler(this.checkAutoOpen_CheckedChanged);
            // 
            // frmGenerateSln
            // 
            this.AcceptButton = this.btnOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(235)))));
            this.CancelButton = this.btnCancel;
            this.Controls.Add(this.layoutGenerateSln);
            this.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(97)))), ((int)(((byte)(147)))));
            this.MinimizeBox = false;
            this.Name = "frmGenerateSln";
            this.ShowInTaskbar = false;
            this.Load += new System.EventHandler(this.frmGenerateSln_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.layoutSlnTop.ResumeLayout(false);
            this.layoutSlnTop.PerformLayout();
            this.groupBoxPreview.ResumeLayout(false);
            this.layoutGenerateSln.ResumeLayout(false);
            this.layoutBottom.ResumeLayout(false);
            this.layoutBottom.PerformLayout();
            this.ResumeLayout(false);

        }

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Label lblFolderDepth;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.TextBox txtSlnName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBoxPreview;
		private System.Windows.Forms.TreeView treeViewPreview;
		private System.Windows.Forms.Label lbConflicts;
		private System.Windows.Forms.TableLayoutPanel layoutGenerateSln;
		private System.Windows.Forms.TableLayoutPanel layoutSlnTop;
		private System.Windows.Forms.TableLayoutPanel layoutBottom;
		private System.Windows.Forms.CheckBox checkAutoOpen;
		private System.Windows.Forms.ToolTip toolTip1;
		private Zenletia.LocalizedUI.ResxContainerControl resxContainerControl1;
		#endregion
			
			
		/// <summary>
		/// Project paths joined to outBasePath when checking whether each file exists.
		/// </summary>
		private List<string> outputPaths = new List<string>();
		/// <summary>
		/// slnName, depth, result and autoOpen are public so the caller can read the user's choices
		/// after the form closes.
		/// </summary>
		public string slnName = "";
		public int depth;
		/// <summary>
		/// Number of duplicate projects found by the last UpdatePreview; conflictDetail holds one
		/// message per duplicate.
		/// </summary>
		private int conflicts;
		private List<string> conflictDetail = new List<string>();
		public DialogResult result;
		private ImageList iconList = new ImageList();
		/// <summary>
		/// Set once Load fills iconList; it guards every image index assignment.
		/// </summary>
		private bool iconsLoaded;
		private string outBasePath = "";
		public bool autoOpen;
	}
}
