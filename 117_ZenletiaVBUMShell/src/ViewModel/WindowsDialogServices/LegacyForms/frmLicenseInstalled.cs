using System.Windows.Forms;
using Zenletia.LocalizedUI;
using Zenletia.StringResources;

namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    /// <summary>
    /// Shown by frmLicenseActivator once a licence has been accepted: whether it is a trial and its
    /// line limit.
    /// </summary>
    public class frmLicenseInstalled : LocalizedUserForm
    {
        private Label lblMessage;
        private Label lblLines;
        private Button btnOK;

        public frmLicenseInstalled(bool trial, string lines)
        {
            InitializeComponent();
            lblMessage.Text = trial ? CmdLineStrings.TrialVersion : Default.LicPopMessageOK;
            // lines is shown as given, after the LinesLimit text and a space; nothing here formats
            // or checks it.
            lblLines.Text = CmdLineStrings.LinesLimit + " " + lines;
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.lblLines = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(360, 40);
            this.lblLines.Location = new System.Drawing.Point(12, 56);
            this.lblLines.Name = "lblLines";
            this.lblLines.Size = new System.Drawing.Size(360, 20);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(297, 88);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(384, 123);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblLines);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseInstalled";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = CmdLineStrings.LicenseDetails;
            this.ResumeLayout(false);
        }
    }
}
