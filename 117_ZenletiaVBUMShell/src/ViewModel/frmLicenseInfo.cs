using System.Windows.Forms;
using Zenletia.LocalizedUI;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Licence details opened by LicenseInfoDialogService: the text of LicenseDetails.Description().
    /// </summary>
    public class frmLicenseInfo : LocalizedUserForm
    {
        private TextBox txtDetails;
        private Button btnOK;

        public frmLicenseInfo()
        {
            InitializeComponent();
            // CRLF is collapsed first so existing pairs don't become "\r\r\n". For example,
            // "a\r\nb\nc" ends as "a\r\nb\r\nc", which the multiline box breaks on.
            txtDetails.Text = LicenseDetails.Instance.Description().Replace("\r\n", "\n").Replace("\n", "\r\n");
        }

        private void InitializeComponent()
        {
            this.txtDetails = new TextBox();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.txtDetails.Location = new System.Drawing.Point(12, 12);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(420, 260);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(357, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(444, 317);
            this.Controls.Add(this.txtDetails);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseInfo";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Zenletia.StringResources.CmdLineStrings.LicenseDetails;
            this.ResumeLayout(false);
        }
    }
}
