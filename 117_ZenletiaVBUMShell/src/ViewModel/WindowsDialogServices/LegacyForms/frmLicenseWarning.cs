using System;
using System.Windows.Forms;
using Zenletia.LocalizedUI;
using Zenletia.StringResources;

namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    /// <summary>
    /// Tells why the licence does not allow the operation (LicenseDetails.ShowLicenseWarningMessage);
    /// warningReason is set before it is shown.
    /// </summary>
    public class frmLicenseWarning : LocalizedUserForm
    {
        /// <summary>
        /// Read only once, in OnLoad; assigning it after the form has loaded leaves the label
        /// unchanged.
        /// </summary>
        public LicenseWizardReason warningReason;

        protected Label lblMessage;
        protected Button btnOK;

        public frmLicenseWarning()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad so that Load handlers already see the message.
            lblMessage.Text = ReasonText(warningReason);
            base.OnLoad(e);
        }

        /// <summary>The licence pop-up message of a reason; the reason's name where none is written.</summary>
        protected static string ReasonText(LicenseWizardReason reason)
        {
            switch (reason)
            {
                case LicenseWizardReason.LicenseExpired: return Default.LicPopMessageExpired;
                case LicenseWizardReason.LicenseLinesPerSolution: return Default.LicPopMessageSolution;
                case LicenseWizardReason.LicenseLinesOfCode:
                case LicenseWizardReason.LicenseNotEnoughLines: return Default.LicPopMessageLines;
                case LicenseWizardReason.LicenseNoValid:
                case LicenseWizardReason.LicenseFileMissing: return Default.LicPopMessageNoInstalled;
                case LicenseWizardReason.LicenseCorrupted: return Default.LicPopMessageCorrupt;
                case LicenseWizardReason.LicenseTrial: return Default.LicPopMessageTriel;
                case LicenseWizardReason.LicenseCSharp: return Default.LicenseVBOnly;
                case LicenseWizardReason.LicenseFingerPrintMismatch: return CmdLineStrings.SoftwareSystemIdentityDoesntMatch;
                case LicenseWizardReason.LicenseFileWillExpireSoon: return string.Format(CmdLineStrings.TheLicenseWillExpire, LicenseDetails.Instance.NotifyDaysBefore);
                case LicenseWizardReason.LicenseNotAsp: return Warnings.LicenseNotAspWarningMessage;
                // Days until StartDate, rounded up: 1.2 days left shows 2. Once StartDate has
                // passed, the number is zero or negative.
                case LicenseWizardReason.LicenseEarlyDate: return string.Format(CmdLineStrings.TheLicenseIsNotValidYetItWillBeValidIn, Convert.ToInt32(Math.Ceiling((LicenseDetails.Instance.StartDate - DateTime.Now).TotalDays)));
                // Reasons without a case show the enum member's name, or its number when the value
                // is not a defined member.
                default: return reason.ToString();
            }
        }

        private void InitializeComponent()
        {
            this.lblMessage = new Label();
            this.btnOK = new Button();
            this.SuspendLayout();
            this.lblMessage.Location = new System.Drawing.Point(12, 12);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(420, 60);
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new System.Drawing.Point(357, 202);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(444, 237);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseWarning";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = Default.LicWizardErrorDialogCaption;
            this.ResumeLayout(false);
        }
    }
}
