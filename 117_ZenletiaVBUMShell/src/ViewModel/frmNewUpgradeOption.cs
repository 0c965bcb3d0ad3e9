using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Zenletia.LocalizedUI;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Names a new upgrade option and the existing one it is based on (NewUpgradeOptionDialogService).
    /// result is OK once OK is pressed; UpgradeOptionName and BaseOn are read then.
    /// </summary>
    public class frmNewUpgradeOption : LocalizedUserForm
    {
        /// <summary>
        /// Stays Cancel unless btnOK_Click runs, so closing by Cancel, Escape or the title bar
        /// reports Cancel.
        /// </summary>
        public DialogResult result = DialogResult.Cancel;
        public string UpgradeOptionName;
        public string BaseOn;

        private Label lblName;
        private TextBox txtName;
        private Label lblBaseOn;
        private ComboBox cmbBaseOn;
        private Button btnOK;
        private Button btnCancel;

        public frmNewUpgradeOption(List<string> upgradeOptions, string currentUpgradeOption)
        {
            InitializeComponent();
            if (upgradeOptions != null)
                cmbBaseOn.Items.AddRange(upgradeOptions.ToArray());
            cmbBaseOn.SelectedItem = currentUpgradeOption;
            // A null or unlisted currentUpgradeOption leaves no selection, so the first option is
            // taken. An empty or null list keeps the index at -1.
            if (cmbBaseOn.SelectedIndex < 0 && cmbBaseOn.Items.Count > 0)
                cmbBaseOn.SelectedIndex = 0;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            UpgradeOptionName = txtName.Text;
            // Null when the list was empty.
            BaseOn = cmbBaseOn.SelectedItem as string;
            result = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            this.lblName = new Label();
            this.txtName = new TextBox();
            this.lblBaseOn = new Label();
            this.cmbBaseOn = new ComboBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            this.lblName.Location = new System.Drawing.Point(12, 15);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(80, 20);
            this.lblName.Text = "Name";
            this.txtName.Location = new System.Drawing.Point(100, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(272, 20);
            this.lblBaseOn.Location = new System.Drawing.Point(12, 45);
            this.lblBaseOn.Name = "lblBaseOn";
            this.lblBaseOn.Size = new System.Drawing.Size(80, 20);
            this.lblBaseOn.Text = "Based on";
            this.cmbBaseOn.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbBaseOn.Location = new System.Drawing.Point(100, 42);
            this.cmbBaseOn.Name = "cmbBaseOn";
            this.cmbBaseOn.Size = new System.Drawing.Size(272, 21);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(216, 76);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(297, 76);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.Text = "Cancel";
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(384, 111);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblBaseOn);
            this.Controls.Add(this.cmbBaseOn);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmNewUpgradeOption";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Zenletia.StringResources.VBUMShell.UpgradeOptionNew;
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
