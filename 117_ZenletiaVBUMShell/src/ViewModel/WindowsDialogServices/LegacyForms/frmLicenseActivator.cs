/*
 * Drives the license activation window, which has three paths. One downloads a trial license by
 * email, one picks a local license file, and one hands off to the assessment tutorial. Both
 * license paths end in AcceptNewLicenseFile. It validates the file through
 * LicenseDetails.Instance, copies it into the shared License folder with CopyLicenseFile, shows an
 * error box for each failure, sends a TelemetriaProxy event for each outcome, and then refreshes
 * LicenseDetails. When a license is accepted, the form sets DialogResult to OK. The trial path
 * also hides this form and shows frmLicenseInstalled.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Windows.Forms;
using Zenletia.LocalizedUI;
using Zenletia.VBUC;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.SolutionManagement;
using Zenletia.VBUpgrade;
using Zenletia.StringResources;
using System.Globalization;

namespace Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms
{
    public partial class frmLicenseActivator : LocalizedUserForm
    {
        /// <summary>
        /// Every link opened by this form goes through this single instance, and so do the success
        /// reports.
        /// </summary>
        private ReportView reportView = new ReportView();
        /// <summary>
        /// These two constants give the link range within the localized description text: 10
        /// characters starting at character index 211. They override the designer's LinkArea of (0,
        /// 18).
        /// </summary>
        private const int contactUsLabelPosition = 211;
        private const int contactUsLabelSize = 10;

        public frmLicenseActivator()
        {
            InitializeComponent();
            addingTextForm();
        }
        private void addingTextForm()
        {
            this.Text = Default.VBUCLicenseActivationTitle;
            label3.Text = Default.VBUCLicenseActivation;
            label4.Text = Default.VBUCLicenseActivationDescription;
            lnlLicenseActivationDescription.Text = Default.VBUCLicenseActivationDescription;
            lnlLicenseActivationDescription.LinkArea = new LinkArea(contactUsLabelPosition, contactUsLabelSize);
            btnGetFreeLicense.Text = Default.VBUCGetFreeLicense;
            btnActivateLicense.Text = Default.VBUCActivateLicense;
            lnlAssessment.Text = Default.VBUCRunAssessment;
            lnlHelp.Text = Default.VBUCNeedHelp;
            // The title label shows the running application's product name, not the designer text.
            lblVBUCTitle.Text = Application.ProductName;
        }
        /// <summary>
        /// Returns the chosen path, or null if the dialog ends with anything other than OK. The
        /// filename argument pre-fills the name box, for example "*.lic".
        /// </summary>
        private string InvokeFileDialogAndSet(string filter, string filename)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.FileName = filename;
            dialog.Filter = filter;
            DialogResult result = DialogResult.None;
            // The dialog runs on a new thread set to the STA apartment, which the common file
            // dialogs need. Join blocks the calling thread until the dialog closes, so the result
            // is ready when it is read below.
            System.Threading.Thread STAThread = new System.Threading.Thread(
            delegate()
            {
                result = dialog.ShowDialog(this);
            });
            STAThread.SetApartmentState(System.Threading.ApartmentState.STA);
            STAThread.Start();
            STAThread.Join();
            if(result == DialogResult.OK)
                return dialog.FileName;

            return null;
        }

        /// <summary>
        /// Grants FullControl on the file to the well-known world SID. This happens only when the
        /// current process is in the Administrators role; otherwise the method does nothing.
        /// </summary>
        private void ChangeLicenseFileAccess(FileInfo target)
        {
            WindowsPrincipal pricipal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            bool hasAdministrativeRight = pricipal.IsInRole(WindowsBuiltInRole.Administrator);

            if (hasAdministrativeRight)
            {
                FileSecurity fileSecurity = target.GetAccessControl(AccessControlSections.Access);

                // Everyone
                SecurityIdentifier everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);

                // The SID is translated to an account name, and the rule is built from that name.
                string identifiter = (everyone.Translate(typeof(NTAccount)) as NTAccount).ToString();
                FileSystemAccessRule rule = new FileSystemAccessRule(
                    identifiter,
                    FileSystemRights.FullControl,
                    AccessControlType.Allow);
                fileSecurity.AddAccessRule(rule);
                File.SetAccessControl(target.FullName, fileSecurity);
            }
        }

        /// <summary>
        /// Returns true if the license file ends up at the fixed License path, and false on any
        /// exception, which is swallowed. If the source already is the target, compared
        /// case-insensitively with the current culture, nothing is copied and the result is still
        /// true.
        /// </summary>
        private bool CopyLicenseFile(string licenseFile)
        {
            var success = false;

            try
            {
                // The folder is created on demand under the all-users app data path returned by
                // Utils.
                var licDir = new DirectoryInfo(Utils.GetAllUsersVbucAppDataPath() + "\\License");
                if (!licDir.Exists)
                {
                    licDir.Create();
                }

                // Copy file to License folder
                FileInfo origin = new FileInfo(licenseFile);
                FileInfo target = new FileInfo(Path.Combine(licDir.FullName, "VBUC.lic"));
                if (!origin.FullName.Equals(target.FullName, StringComparison.CurrentCultureIgnoreCase))
                {

                    // Before an existing target is overwritten, its access is widened and its
                    // read-only bit is cleared, so that CopyTo can replace it.
                    if (target.Exists)
                    {
                        ChangeLicenseFileAccess(target);
                        target.Attributes &= ~FileAttributes.ReadOnly;
                    }
                    // Copy the file to the target.
                    origin.CopyTo(target.FullName, target.Exists);
                    // Grant permissions to all users for newly added files.
                    ChangeLicenseFileAccess(target);
                }

                success = true;
            }
            catch (Exception)
            {
            }
            return success;
        }

        /// <summary>
        /// Checks run in a fixed order: missing path, expired license, any other validation error,
        /// failed copy, and success. Only the first failure is shown. Every branch except the
        /// missing path sends an "Activation Validation" event. Returns true only in the success
        /// branch.
        /// </summary>
        public bool AcceptNewLicenseFile(string licenseFilePath)
        {
            bool success = false;
            // If the file path is null or the file does not exist.
            if (string.IsNullOrEmpty(licenseFilePath) || !File.Exists(licenseFilePath))
            {
                MessageBox.Show(this, Default.LicWizardNoLicensePathMessage, 
                    Default.LicWizardErrorDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                // Testing the license file to determine its validity.
                LicenseErrors err = LicenseDetails.Instance.IsValidLicenseFile(licenseFilePath);
                // An expired license is checked before the general not-OK case, so it gets its own
                // message and telemetry text.
                if (err == LicenseErrors.LicenseExpiredDate)
                {
                    MessageBox.Show(this, Default.LicWizardExpiredLicenseMessage,
                        Default.LicWizardErrorDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    TelemetriaProxy.Instance.ReportEvent("Activation Validation", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", "License Expired" },});
                }
                else if (err != LicenseErrors.LicenseOk)
                {
                    MessageBox.Show(this, Default.LicWizardInvalidLicenseMessage,
                        Default.LicWizardErrorDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    TelemetriaProxy.Instance.ReportEvent("Activation Validation", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", "Invalid File" }});
                }
                // Copy the license file to the VBUC License location.
                else if (!CopyLicenseFile(licenseFilePath))
                {
                    MessageBox.Show(this, Default.LicWizardUnableToCopyMessage,
                        Default.LicWizardErrorDialogCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                    TelemetriaProxy.Instance.ReportEvent("Activation Validation", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", "Cannot Copy File" }});
                }
                else
                {
                    TelemetriaProxy.Instance.ReportEvent("Activation Validation", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", "Success" }});
                    success = true;
                }
            }

            // This runs on every path, including failures, so LicenseDetails always reloads its
            // state after an attempt.
            LicenseDetails.Instance.Refresh();
            return success;
        }

        /// <summary>
        /// Sends the email as Base64 of its UTF-8 bytes; for example, "a@b" becomes "YUBi". It
        /// saves the response body to a new temp file and returns that file's path. The method
        /// returns null if an exception is thrown before the temp file is created.
        /// </summary>
        private string RequestLicenseFromPRIDALINSite(string email)
        {
            string downloadPath = null;
            try
            {
                System.Net.WebRequest requestObj = System.Net.WebRequest.Create(
        @"http://licenses.vendor.example/Licenses/Download?email=" + Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(email)));
                using (var resultObj = requestObj.GetResponse())
                {
                    // GetTempFileName creates an empty file, and the response stream is then
                    // written over it.
                    downloadPath = System.IO.Path.GetTempFileName();
                    var responseStream = resultObj.GetResponseStream();
                    var filestream = new System.IO.StreamWriter(downloadPath).BaseStream;
                    responseStream.CopyTo(filestream);
                    filestream.Close();
                }
            }
            catch (Exception)
            {
                // Any exception from the request or the download lands here. Choosing OK opens the
                // contact page; choosing Cancel only returns.
                if (MessageBox.Show(this, "We couldn't find that email in our records or your firewall is blocking the download request.\n\nClick OK to open the contact form to request a license or Cancel to try a different activation method.", "Problem downloading your trial license", MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    reportView.visitLink("https://vendor.example/contact");
                }
            }
            // The outcome is judged only by whether a temp path was set. The event carries that
            // outcome and the email that was entered.
            var message = downloadPath == null ? "not found" : "found";
            TelemetriaProxy.Instance.ReportEvent(
                "Activation Download Trial", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", message },
                    { "email", email }
                    }
                );
            return downloadPath;
        }

        private string DownloadLicenseFile()
        {
            var inputDialogService = new Zenletia.VBUMShell.ViewModel.InputDialogService() as IInputDialogService;
            inputDialogService.ShowDialog("Please specify the email that you registered to obtain your free VBUC trial license:", "Download your previously requested VBUC trial license");
            // An empty or missing value ends the process with null and no request is made.
            if (!string.IsNullOrEmpty(inputDialogService.Value))
            {
                return RequestLicenseFromPRIDALINSite(inputDialogService.Value);
            }
            return null;
        }

        /// <summary>
        /// Formats the per-solution line limit with a space as the thousands separator, so 1234567
        /// becomes "1 234 567".
        /// </summary>
        private string FormatLinesLicense()
        {
            int lines = LicenseDetails.Instance.MaxLinesPerSolution;
            // The invariant NumberFormatInfo is read-only, so it is cloned before its group
            // separator is changed.
            NumberFormatInfo info = (NumberFormatInfo)CultureInfo.InvariantCulture.NumberFormat.Clone();
            info.NumberGroupSeparator = " ";
            return lines.ToString("#,0", info);
        }
        private void btnGetFreeLicense_Click(object sender, EventArgs e)
        {
            var filepath = DownloadLicenseFile();
            if (!string.IsNullOrEmpty(filepath))
            {
                bool accepted = AcceptNewLicenseFile(filepath);
                // The downloaded temp file is deleted whether or not it was accepted, and any
                // deletion error is ignored.
                try
                {
                    File.Delete(filepath);
                }
                catch
                {
                }
                if (accepted)
                {
                    reportView.ReportSuccess();
                    // DialogResult is set before Hide, so the caller of this form's ShowDialog
                    // gets OK. The confirmation form then runs modally on its own.
                    DialogResult = DialogResult.OK;

                    Hide();
                    frmLicenseInstalled view = new frmLicenseInstalled(LicenseDetails.Instance.Trial, FormatLinesLicense());
                    view.ShowDialog();
                }
            }
        }
        /// <summary>
        /// Either sends "File Chosen" and tries to accept the picked file, or sends "Aborted" if no
        /// file was picked. An accepted file sets DialogResult to OK; a rejected one leaves the
        /// form open.
        /// </summary>
        private void btnActivateLicense_Click(object sender, EventArgs e)
        {
            string licFile = InvokeFileDialogAndSet(Default.VBUCLicenseFileFilter, "*.lic");
            if (!string.IsNullOrEmpty(licFile))
            {
                TelemetriaProxy.Instance.ReportEvent("Activation Browse License", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", "File Chosen" }});
                if (AcceptNewLicenseFile(licFile))
                {
                    reportView.ReportSuccess();
                    DialogResult = DialogResult.OK;
                }
            }
            else
            {
                TelemetriaProxy.Instance.ReportEvent("Activation Browse License", new System.Collections.Generic.Dictionary<string, string>(){
                    { "Message", "Aborted" }});
            }
        }

        /// <summary>
        /// The tutorial is shown modally, and this form closes afterwards whatever the tutorial
        /// returns.
        /// </summary>
        private void lnlAssessment_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            frmBeginAssessmentTutorial tutorial = new frmBeginAssessmentTutorial(); ;
            tutorial.ShowDialog();
            Close();
        }

        private void lnlHelp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TelemetriaProxy.Instance.ReportEvent("Activation Help", null);
            reportView.visitLink("https://www.vendor.example/support");
        }

        /// <summary>
        /// Adds nothing to the base closing behavior.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            base.OnFormClosing(e);
        }

        /// <summary>
        /// Does the same as the help link: it sends "Activation Help" and opens the support page.
        /// </summary>
        private void lnlLicenseActivationDescription_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            TelemetriaProxy.Instance.ReportEvent("Activation Help", null);
            reportView.visitLink("https://www.vendor.example/support");
        }
    }
}
