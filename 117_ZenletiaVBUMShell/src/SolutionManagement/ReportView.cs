/*
 * Reports the end of activation as an "Activation End" telemetry event, with parameters taken from
 * the license attributes for an outcome message, and opens links.
 */
using Zenletia.VBUMKernel.SolutionManagement;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.SolutionManagement
{
    public class ReportView
    {
        public ReportView()
        {
        }

        public void ReportFinalization(string message)
        {
            // The outcome text, such as "Skip" or "Success. License: <id>", is turned into the
            // event's parameters.
            Dictionary<String, String> paradata = LicenseDetails.Instance.GetLicenseAttributes(message);
            Zenletia.VBUMKernel.SolutionManagement.TelemetriaProxy.Instance.ReportEvent("Activation End", paradata);
        }

        public void ReportSuccess()
        {
            ReportFinalization("Success. License: " + LicenseDetails.Instance.LicenseID);
        }

        public void ReportSkip()
        {
            ReportFinalization("Skip");
        }

        public void visitLink(string link)
        {
            try
            {
                // Failures are shown in an error box instead of being thrown.
                Process.Start(link);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, StringResources.Default.Error, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }

}
