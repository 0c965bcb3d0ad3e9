using System.Collections.Generic;
using Xunit;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMShell;
using Zenletia.VBUMShell.Events;
using Zenletia.VBUMShell.Implementations;

namespace Shell.Tests
{
    public class LicenceTests
    {
        [Fact]
        public void WithoutLicenceDetailsAndUpgradeRefuse()
        {
            bool cSharp = false, asp = false;
            // Without a licence file, validation fails and leaves cSharp false.
            Assert.False(LicenseDetails.Instance.ValidateLicenseInfo(true, ref cSharp, ref asp));
            Assert.False(LicenseDetails.Instance.LicenseFileAccepted);
            Assert.False(cSharp);

            string src;
            var solution = UpgradeCommandTests.LoadTwoProjects(out src);
            var command = new UpgradeCommand();
            var events = new List<UpgradeFeedbackEventArgs>();
            command.UpgradeFeedbackHandler += (s, e) => events.Add(e);
            // The licence gate ends the step with an Errors-level Exit, and no Upgraded folder is
            // created.
            command.Execute(solution, UpgradeStep.MigrateCode);

            Assert.Contains(events, e => e.Type == UpgradeFeedbackEventTypes.Exit && e.Level == Zenletia.VBUMKernel.SolutionManagement.VBUCLoggingLevel.Errors);
            Assert.False(System.IO.Directory.Exists(System.IO.Path.Combine(solution.OutputPath, "Upgraded")));
        }
    }
}
