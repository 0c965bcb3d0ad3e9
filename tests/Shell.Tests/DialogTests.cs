using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using Zenletia.VBUMKernel;
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMKernel.SolutionManagement.References;
using Zenletia.VBUMShell;
using Zenletia.VBUMShell.ViewModel;
using Zenletia.VBUMShell.ViewModel.WindowsDialogServices.LegacyForms;

namespace Shell.Tests
{
    /// <summary>
    /// xUnit calls Dispose after each test in this class.
    /// </summary>
    public class DialogTests : IDisposable
    {
        // Loading a solution creates the kernel's tray icon; left alive it keeps Mono's X11
        // connection busy when the test domain unloads.
        public void Dispose()
        {
            // Tests that load no solution leave notify null. Resetting it to null stops a later
            // Dispose from disposing it twice.
            if (VBSolution.notify != null) VBSolution.notify.Dispose();
            VBSolution.notify = null;
        }

        /// <summary>
        /// These flags reach private instance fields and methods of the forms under test.
        /// </summary>
        const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance;

        static Control Find(Form form, string name)
        {
            // The search covers nested controls, and Single requires exactly one control with the
            // name.
            return form.Controls.Find(name, true).Single();
        }

        /// <summary>Runs a modal call; onModal acts on each modal window it opens, then it is closed.</summary>
        static void WithModals(Action call, Action<Form> onModal)
        {
            // A WinForms timer ticks through the message loop that a modal window pumps, so the
            // handler runs while call() is blocked.
            var timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                // The modal forms are copied to a list first, because closing one changes
                // OpenForms during the loop.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    onModal(f);
                    // onModal may already have closed the window, for example by clicking a
                    // button, so only a still-open one is closed.
                    if (!f.IsDisposed && f.Visible) f.Close();
                }
            };
            timer.Start();
            // The timer is disposed even if call throws, so no later tick touches another test's
            // windows.
            try { call(); } finally { timer.Dispose(); }
        }

        [Fact]
        public void DialogsShowWithTheirData()
        {
            string src;
            var solution = UpgradeCommandTests.LoadTwoProjects(out src,
                "Reference=*\\G{00000201-0000-0010-8000-00AA006D2EA4}#2.1#0#..\\missing\\msado21.tlb#Microsoft ActiveX Data Objects 2.1 Library\r\n");
            var project = solution.Projects.First();
            var reference = new ReferenceViewModel(new ReferenceModel(project.References.First(), project), solution);
            var outputs = solution.Projects.Select(p => Path.Combine(solution.OutputPath, p.OutputPath)).ToList();
            var forms = new Dictionary<Form, Func<Form, bool>>
            {
                { new frmNewSolution(src, solution.OutputPath, "Sln", new List<string> { src }), f => ((ListBox)Find(f, "listIncludeFolders")).Items.Count == 1 },
                { new frmSetReference(solution, reference, Warning.warningNames.referenceWithoutStorage, true, new List<TUpgradeProject> { project }),
                    f => ((ListBox)Find(f, "listBoxProjects")).Items.Contains(project.Path) },
                { new frmGenerateSln(outputs, "Sln", 1, solution.OutputPath, VisualStudioVersion.VS15), f => ((TreeView)Find(f, "treeViewPreview")).Nodes.Count == 1 },
                { new frmContactSupport(src, new List<string>()), f => Find(f, "bCollectLogs").Text.Length > 0 },
                { new AssessmentWindow(), f => f.Icon != null },
                { new frmLicenseActivator(), f => Find(f, "btnActivateLicense").Text == Zenletia.StringResources.Default.VBUCActivateLicense },
                { new frmBeginAssessmentTutorial(), f => f.Text == Zenletia.StringResources.Default.VBUCAssessmentTutorialTitle },
                { new frmAbout(), f => Find(f, "lblVersion").Text == "11.0.3.0" },
            };
            foreach (var form in forms)
            {
                form.Key.Show();
                // DoEvents lets Load and layout finish before the check.
                Application.DoEvents();
                // The form's type name is the assertion message, so a failure names the form.
                Assert.True(form.Key.Visible && form.Value(form.Key), form.Key.GetType().Name);
                form.Key.Close();
            }

            var extra = MessageBoxExtra.Result.ExtraButton;
            // The start value differs from the expected one, so the assertion proves that Show set
            // it. A box closed without a click gives Accept.
            WithModals(() => extra = MessageBoxExtra.Show("info", "caption", "line 1\nline 2", "", null),
                f => Assert.Equal("line 1\nline 2", Find(f, "txtContent").Text));
            Assert.Equal(MessageBoxExtra.Result.Accept, extra);
            // Cancel differs from the expected No, so the result must come from the btnNo click.
            var plus = MessageBoxPlus.Result.Cancel;
            WithModals(() => plus = MessageBoxPlus.Show("info", "caption", "line 1\nline 2", "Upgrade?", true, true), f =>
            {
                Assert.Equal("line 1\nline 2", Find(f, "txtContent").Text);
                ((Button)Find(f, "btnNo")).PerformClick();
            });
            Assert.Equal(MessageBoxPlus.Result.No, plus);

            // The support zip: collected into the file chosen in the save dialog.
            string zip = Path.Combine(src, "support.zip");
            var support = new frmContactSupport(src, new List<string> { Path.Combine(src, "P1", "P1.vbp") });
            support.Show();
            // The private save dialog is read, so its own fields can be driven from the modal
            // handler.
            var save = (SaveFileDialog)typeof(frmContactSupport).GetField("saveFileDialog1", Private).GetValue(support);
            WithModals(() => ((Button)Find(support, "bCollectLogs")).PerformClick(), f =>
            {
                // Only the Save As window is filled in; any other modal is just closed.
                if (f.Text != "Save As") return;
                // Types the name into the dialog (Mono's FileDialog) and presses its Save button.
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Private).GetValue(save)).Text = zip;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Private).GetValue(save)).PerformClick();
            });
            support.Close();
            Assert.True(File.Exists(zip));

            // frmNewSolution refuses an empty name: OK leaves it open with the error set.
            var newSolution = new frmNewSolution(src, solution.OutputPath, "", new List<string>());
            newSolution.Show();
            // Any modal opened on OK, such as an error box, is closed untouched.
            WithModals(() => ((Button)Find(newSolution, "btnOK")).PerformClick(), f => { });
            Assert.NotEqual(DialogResult.OK, newSolution.result);
            Assert.True(newSolution.Visible);
            newSolution.Close();
        }

        [Fact]
        public void LicencePopUpShowsTheReasonText()
        {
            var shown = new List<string>();
            // The reasons are shown in this order, so shown[0..2] line up with the checks below.
            foreach (var reason in new[] { LicenseWizardReason.LicenseFileWillExpireSoon, LicenseWizardReason.LicenseNotAsp, LicenseWizardReason.LicenseEarlyDate })
                WithModals(() => LicenseDetails.Instance.ShowLicenseWarningMessage(reason), f => shown.Add(Find(f, "lblMessage").Text));
            // Only the text before the first '{' is compared, because the message is filled with
            // values.
            Assert.StartsWith(Zenletia.StringResources.CmdLineStrings.TheLicenseWillExpire.Split('{')[0], shown[0]);
            Assert.Equal(Zenletia.StringResources.Warnings.LicenseNotAspWarningMessage, shown[1]);
            Assert.StartsWith(Zenletia.StringResources.CmdLineStrings.TheLicenseIsNotValidYetItWillBeValidIn.Split('{')[0], shown[2]);
        }

        [Fact]
        public void ShowResultsWithoutABrowserDoesNotThrow()
        {
            string report = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName() + ".html");
            File.WriteAllText(report, "<html></html>");
            using (var window = new AssessmentWindow())
            {
                // The private report path is set, so the click handler has a file to open.
                typeof(AssessmentWindow).GetField("assessmentHtmlPath", Private).SetValue(window, report);
                // No browser is installed here: the first launch and the fallback both fail.
                typeof(AssessmentWindow).GetMethod("uxShowResults_Click", Private).Invoke(window, new object[] { null, EventArgs.Empty });
            }
        }

        [Fact]
        public void EditingASolutionKeepsItsNameWithoutAReplacePrompt()
        {
            // An existing solution is edited and confirmed with its name unchanged: its own
            // .VBCSln file is there, and OK must not ask to replace it.
            string src = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            string output = Path.Combine(Path.GetTempPath(), "shelltests_" + Path.GetRandomFileName()) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(src);
            Directory.CreateDirectory(output);
            // The solution's own .VBCSln already sits in the folder under the unchanged name.
            File.WriteAllText(Path.Combine(src, "Sln.VBCSln"), "");
            var form = new frmNewSolution(src, output, "Sln", new List<string> { src });
            form.Show();
            var prompts = new List<string>();
            WithModals(() => ((Button)Find(form, "btnOK")).PerformClick(), f => prompts.Add(f.Text));
            // Not even one modal window may open on OK.
            Assert.Empty(prompts);
            Assert.Equal(DialogResult.OK, form.result);
            Assert.Equal("Sln", form.solutionName);
        }
    }
}
