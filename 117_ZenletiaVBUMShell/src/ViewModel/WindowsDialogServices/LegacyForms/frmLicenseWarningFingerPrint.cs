using System;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    /// <summary>
    /// Licence warning for a solution that does not match the licence fingerprint
    /// (UpgradeCommand.FingerPrintMatches): the reason and the projects that did not match.
    /// </summary>
    public class frmLicenseWarningFingerPrint : frmLicenseWarning
    {
        public string sFingerPrintDetails;

        private TextBox txtDetails;

        public frmLicenseWarningFingerPrint()
        {
            this.txtDetails = new TextBox();
            this.txtDetails.Location = new System.Drawing.Point(12, 80);
            this.txtDetails.Multiline = true;
            this.txtDetails.Name = "txtDetails";
            this.txtDetails.ReadOnly = true;
            this.txtDetails.ScrollBars = ScrollBars.Vertical;
            this.txtDetails.Size = new System.Drawing.Size(420, 110);
            this.Controls.Add(this.txtDetails);
            this.Name = "frmLicenseWarningFingerPrint";
        }

        protected override void OnLoad(EventArgs e)
        {
            txtDetails.Text = sFingerPrintDetails;
            base.OnLoad(e);
        }
    }
}
