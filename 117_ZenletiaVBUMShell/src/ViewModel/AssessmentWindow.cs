/*
 * Runs a two-stage assessment on a BackgroundWorker and mirrors its progress on the form. Clicking
 * Run starts the Light stage. When RunWorkerCompleted sees that Light finished without
 * cancellation, it switches currentProgressStep to Full and starts the same worker again. Full
 * completing returns the form to its idle layout. The Stop/Close button, closing the window and
 * the completion handler all share the flags isAssessmentRunning, isProcessStopping and
 * currentProgressStep. Those flags decide whether a click stops the run or closes the form, and
 * whether closing is allowed.
 */
using Zenletia.VBUMKernel.Enums;
using Zenletia.VBUMKernel.SolutionManagement;
using Zenletia.VBUMShell.Implementations;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Zenletia.VBUMShell.ViewModel
{
    /// <summary>
    /// Dislpay the contents of an assessment 
    /// </summary>
    public partial class AssessmentWindow : LocalizedUI.LocalizedUserForm
    {
        /// <summary>
        /// Selects which branch DoWork runs and how RunWorkerCompleted reacts; None makes DoWork
        /// report cancellation straight away.
        /// </summary>
        enum AssessmentProgressSteps
        {
            None,
            Light,
            Full
        }

        /// <summary>
        /// Backs the DialogResult property: None until the form closes, OK when closed while idle,
        /// Abort when closing stopped a running assessment.
        /// </summary>
        private DialogResult dialogResult;
        private ProgressViewModel currentViewModel;
        /// <summary>
        /// Set by GeneratingHTML progress reports; Show results opens this path, and the button is
        /// only made visible when it is non-empty.
        /// </summary>
        private string assessmentHtmlPath = "";
        /// <summary>
        /// Written both by DoWork on the worker thread and by UI handlers; while true, the
        /// Stop/Close button and closing the window try to stop the run instead of closing.
        /// </summary>
        private bool isAssessmentRunning;
        /// <summary>
        /// True from an accepted stop request until RunWorkerCompleted handles the cancellation;
        /// while true, closing the window is refused.
        /// </summary>
        private bool isProcessStopping;
        /// <summary>
        /// Step counts used as divisors that scale each Light sub-phase's 0..100 percentage into a
        /// share of the single Light progress bar.
        /// </summary>
        private int stepsLightCount;
        private int stepsFullCount;
        private AssessmentProgressSteps currentProgressStep;
        /// <summary>
        /// Index 0 holds the bar value reached by the Analysing phase; ConvertingVBasic6 adds its
        /// own scaled progress on top of that base.
        /// </summary>
        private int[] lastProgress = new int[2];

        public AssessmentWindow()
        {
            InitializeComponent();
            dialogResult = System.Windows.Forms.DialogResult.None;
            // Read once here, so the step counts stay fixed for the lifetime of the form.
            stepsLightCount = VBUMKernel.SolutionManagement.AssessmentProgressState.CountLightSteps();
            stepsFullCount = VBUMKernel.SolutionManagement.AssessmentProgressState.CountFullSteps();

            currentProgressStep = AssessmentProgressSteps.None;
        }

        /// <summary>
        /// Gets the DialogResult  of this form
        /// </summary>
        public new DialogResult DialogResult
        {
            get
            {
                return dialogResult;
            }
        }

        public ProgressViewModel CurrentViewModel
        {
            get
            {
                return currentViewModel;
            }
            set
            {
                currentViewModel = value;
            }
        }

        /// <summary>
        /// Load handler of assessment dialog
        /// </summary>
        private void AssessmentWindow_Load(object sender, EventArgs e)
        {
            // Resets the form to idle: only Run and Close are usable, and the progress widgets
            // stay hidden until a run starts.
            isAssessmentRunning = false;
            uxShowResults.Visible = false;
            PaintPercentaje(pbAssessmentLight);
            uxStopFinnish.Text = "Close";
            pbAssessmentFull.Visible = false;
            pbAssessmentLight.Visible = false;
            uxCurrentStepText.Text = "";
            uxMessage.Visible = false;
            backgroundWorker.WorkerSupportsCancellation = true;
        }

        private void AssessmentWindow_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // If a stop is already in progress, closing is refused. Otherwise a stop is attempted,
            // and the window only closes when StopProcess accepts it. During the Light stage that
            // means the user answered Yes to the confirmation.
            if (isAssessmentRunning)
            {
                if (isProcessStopping)
                {
                    MessageBox.Show(this, "Please wait while execution process is finished?", "Stopping process", MessageBoxButtons.OK);
                    e.Cancel = true;
                }
                else
                {
                    if (StopProcess(true))
                    {
                        dialogResult = DialogResult.Abort;
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
            else
            {
                dialogResult = System.Windows.Forms.DialogResult.OK;
            }
        }

        /// <summary>
        /// Only iterates the form's direct child controls; every control here is added directly to
        /// the form.
        /// </summary>
        private void SetAllControlsWaitCursor(Boolean value)
        {
            foreach (Control ctrl in this.Controls)
            {
                ctrl.UseWaitCursor = value;
            }
            this.UseWaitCursor = value;
            this.Cursor = (value) ? Cursors.WaitCursor : Cursors.Default;
        }

        private void uxRunAssessment_Click(object sender, EventArgs e)
        {
            // Run is disabled until RunWorkerCompleted re-enables it, so the worker cannot be
            // started twice.
            uxRunAssessment.Enabled = false;
            uxShowResults.Visible = false;
            isAssessmentRunning = true;
            isProcessStopping = false;
            uxStopFinnish.Text = "Stop";
            pbAssessmentLight.Value = 0;
            backgroundWorker.WorkerSupportsCancellation = true;
            // Must be set before RunWorkerAsync, because DoWork picks its branch from this field.
            currentProgressStep = AssessmentProgressSteps.Light;
            pbAssessmentLight.Visible = true;
            backgroundWorker.RunWorkerAsync();

        }

        private void uxStopFinnish_Click(object sender, EventArgs e)
        {
            // The same button acts as Stop while a run is active and as Close otherwise; its text
            // is switched to match.
            if (isAssessmentRunning)
            {
                StopProcess(true);
            }
            else
            {
                this.Close();
            }
        }

        private void uxShowResults_Click(object sender, EventArgs e)
        {
            LaunchBrowser(assessmentHtmlPath);
        }

        private Boolean StopProcess(bool requestLightConfirmation)
        {
            // Returns true when cancellation was requested and false when the user declined the
            // Light confirmation. FormClosing relies on this value to allow or refuse closing.
            bool flagCancelSuccess = false;

            // The Full stage is stopped without asking. The view model is told to stop, and the
            // form shows the wait message with every control disabled until RunWorkerCompleted
            // restores it.
            if (currentProgressStep == AssessmentProgressSteps.Full)
            {
                isProcessStopping = true;
                backgroundWorker.CancelAsync();
                SetVisualAspectOfControls(true);
                currentViewModel.StopUpgrade();
                flagCancelSuccess = true;
            }
            else
            {
                if (requestLightConfirmation)
                {
                    // Answering Yes re-enters with requestLightConfirmation false, which takes the
                    // else branch below and requests cancellation; answering No leaves
                    // flagCancelSuccess false.
                    if (MessageBox.Show(this, "Are you sure stop asessessment light generation?", "Alert",
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        return StopProcess(false);
                    }
                }
                else
                {
                    isProcessStopping = true;
                    backgroundWorker.CancelAsync();
                    flagCancelSuccess = true;
                }
            }

            return flagCancelSuccess;
        }

        /// <summary>
        /// True shows the "Cancelling" message with a wait cursor and hides or disables everything
        /// else; false reverses exactly these settings.
        /// </summary>
        void SetVisualAspectOfControls(bool forWaitingTask)
        {
            SetAllControlsWaitCursor(forWaitingTask);
            uxMessage.Visible = forWaitingTask;
            UxAssessmentFull.Visible = !forWaitingTask;
            UxAssessmentLight.Visible = !forWaitingTask;
            pbAssessmentLight.Visible = !forWaitingTask;
            pbAssessmentFull.Visible = !forWaitingTask;
            uxRunAssessment.Enabled = !forWaitingTask;
            uxShowResults.Enabled = !forWaitingTask;
            uxStopFinnish.Enabled = !forWaitingTask;
        }

        private void PaintPercentaje(ProgressBar progressBar)
        {
            // Refresh repaints the bar first, so the previously drawn percentage text is cleared
            // before the new one is drawn.
            progressBar.Refresh();

            // Maps the value onto 0..100 within the bar's range; for example, Minimum 0, Maximum
            // 100 and Value 45 give 45, and the cast truncates any fraction.
            int percent = (int)(((double)(progressBar.Value - progressBar.Minimum)
                                     / (double)(progressBar.Maximum - progressBar.Minimum)) * 100);

            using (Graphics g = progressBar.CreateGraphics())
            {
                // Centres the text by subtracting half the measured string size from half the
                // bar's width and height.
                g.DrawString(percent.ToString() + "%", SystemFonts.DefaultFont, System.Drawing.Brushes.Black,
                new PointF(progressBar.Width / 2 - (g.MeasureString(percent.ToString() + "%",
                    System.Drawing.SystemFonts.DefaultFont)).Width / 2.0F,
                    progressBar.Height / 2 - (g.MeasureString(percent.ToString() + "%",
                    System.Drawing.SystemFonts.DefaultFont)).Height / 2.0F));
            }
        }

        #region BackgroundWorker handlers
        private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            BackgroundWorker worker = sender as BackgroundWorker;

            // Runs on the worker thread. Cancellation is only checked after the view model call
            // returns, and a pending cancel is then reported through e.Cancel.
            switch (currentProgressStep)
            {
                case AssessmentProgressSteps.Light:
                    {
                        isAssessmentRunning = true;
                        // The worker is handed to the view model, which is where ReportProgress
                        // calls for this stage come from.
                        currentViewModel.StartProcess(VBUMKernel.Enums.UpgradeStep.ASSESSMENT, true, worker);
                        if (worker.CancellationPending == true)
                        {
                            isAssessmentRunning = false;
                            e.Cancel = true;
                        }
                        e.Result = null;
                        break;
                    }
                case AssessmentProgressSteps.Full:
                    {
                        isAssessmentRunning = true;
                        var res = currentViewModel.DoAssessmentFullProcessProject(worker);
                        if (worker.CancellationPending == true)
                        {
                            isAssessmentRunning = false;
                            e.Cancel = true;
                            e.Result = null;
                        }
                        else
                        {
                            // A null result leaves e.Result unset.
                            if (res != null)
                            {
                                e.Result = res.Value;
                            }
                        }
                        break;
                    }
                default:
                    {
                        isAssessmentRunning = false;
                        e.Result = null;
                        e.Cancel = true;
                        break;
                    }
            }//end switch
        }

        private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Once cancellation is requested, further reports are ignored so the bar stops moving
            // while the stop is handled.
            if ((sender as BackgroundWorker).CancellationPending)
            {
                return;
            }
            // The "as" cast to a nullable struct yields null for any other UserState type, and
            // such reports are skipped.
            var stateProgress = (e.UserState as AssessmentProgressState?);
            if (!stateProgress.HasValue)
            {
                return;
            }
            AssessmentProgressState state = stateProgress.Value;
            switch (state.CurrentAssessmentStep)
            {
                case AssessmentStep.Analysing:
                    // A percentage of -1 keeps the current bar value and only repaints the text
                    // and the message.
                    if (e.ProgressPercentage != -1)
                    {
                        // Example with stepsLightCount 2: a report of 80 sets the bar to 40. The
                        // division is integer, so 80 with 3 steps gives 26.
                        pbAssessmentLight.Value = e.ProgressPercentage / stepsLightCount;
                    }
                    PaintPercentaje(pbAssessmentLight);
                    lastProgress[0] = pbAssessmentLight.Value;
                    uxCurrentStepText.Text = state.Message;
                    break;

                case AssessmentStep.ConvertingVBasic6:
                    if (e.ProgressPercentage != -1)
                    {
                        // Continuing the example, a report of 100 gives 40 + 100 / 2 = 90.
                        pbAssessmentLight.Value = lastProgress[0] + e.ProgressPercentage / stepsLightCount;
                    }
                    PaintPercentaje(pbAssessmentLight);
                    lastProgress[1] = pbAssessmentLight.Value;
                    uxCurrentStepText.Text = state.Message;
                    break;

                case AssessmentStep.GeneratingHTML:
                    if (e.ProgressPercentage != -1)
                    {
                        // Unlike the earlier phases, this percentage is applied unscaled, and the
                        // message carries the generated report path instead of display text.
                        pbAssessmentLight.Value = e.ProgressPercentage;
                    }
                    PaintPercentaje(pbAssessmentLight);
                    assessmentHtmlPath = state.Message;
                    break;

                case AssessmentStep.ConversionStarted:
                    pbAssessmentFull.Visible = true;
                    uxCurrentStepText.Text = state.Message;
                    break;
            }//end switch
        }

        private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            //Reset progress message
            uxCurrentStepText.Text = "";
            // RunWorkerCompleted runs on the UI thread, and the worker is no longer busy by then,
            // so starting it again from here is allowed.
            switch (currentProgressStep)
            {
                case AssessmentProgressSteps.Light:
                    // A cancelled Light stage goes straight back to the idle layout and never
                    // starts the Full stage.
                    if (e.Cancelled)
                    {
                        SetVisualAspectOfControls(false);
                        uxShowResults.Visible = false;
                        uxRunAssessment.Enabled = true;
                        pbAssessmentFull.Visible = false;
                        pbAssessmentLight.Visible = false;
                        uxStopFinnish.Text = "Close";
                        isProcessStopping = false;
                        isAssessmentRunning = false;
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(assessmentHtmlPath))
                        {
                            uxShowResults.Visible = true;
                        }
                        pbAssessmentFull.Visible = true;
                        uxStopFinnish.Text = "Stop";
                        // The stage is switched before RunWorkerAsync so the next DoWork takes the
                        // Full branch.
                        currentProgressStep = AssessmentProgressSteps.Full;
                        backgroundWorker.RunWorkerAsync();
                    }
                    break;
                case AssessmentProgressSteps.Full:
                    {
                        isAssessmentRunning = false;
                        uxRunAssessment.Enabled = true;
                        pbAssessmentFull.Visible = false;
                        uxStopFinnish.Text = "Close";
                        pbAssessmentLight.Visible = false;
                        // Only a cancelled Full run hides Show results and undoes the wait layout
                        // that StopProcess applied. A completed run leaves Show results as the
                        // Light stage set it.
                        if (e.Cancelled == true)
                        {
                            SetVisualAspectOfControls(false);
                            pbAssessmentFull.Visible = false;
                            pbAssessmentLight.Visible = false;
                            uxShowResults.Visible = false;
                            isProcessStopping = false;
                            currentViewModel.CleanStatusText();
                        }
                        break;
                    }//end case current Full
            }
        }
        #endregion

        #region Open assessment report code (Browser)
        /// <summary>
        /// Launch browser to display the report on a browser
        /// </summary>
        private void LaunchBrowser(string url)
        {
            // Captured for the context that is attached to logged exceptions.
            string currentMethod = System.Reflection.MethodBase.GetCurrentMethod().Name;
            const string defaultBrowserName = "iexplore.exe";

            // Missing or non-file paths return silently without any message.
            if (!File.Exists(url))
                return;

            // A null from ObtainBrowser falls back to the fixed default executable name.
            string browserName = ObtainBrowser() ?? defaultBrowserName;
            // enclose the path in quotation marks
            string fileReference = String.Format("\"{0}\"", url);
            try
            {
                // A Win32Exception (for example, an executable that cannot be found) retries once
                // with the default browser. Any other failure is logged together with the browser
                // name that was used.
                Process.Start(new ProcessStartInfo(browserName, fileReference));
            }
            catch (System.ComponentModel.Win32Exception)
            {  // this is in case the "Progid" has delivered gibberish
                // A failure of the fallback browser is logged here and does not escape this
                // method.
                try
                {
                    Process.Start(new ProcessStartInfo(defaultBrowserName, fileReference));
                }
                catch (Exception fallbackEx)
                {
                    // Save context before logging the exception
                    fallbackEx.Data.Add("CurrentMethod", String.Format("{0}(\"{1})\"", currentMethod, url));
                    fallbackEx.Data.Add("browserName", defaultBrowserName);

                    Logger.Instance.AddEntry(fallbackEx);
                }
            }
            catch (Exception ex)
            {
                // Save context before logging the exception
                ex.Data.Add("CurrentMethod", String.Format("{0}(\"{1})\"", currentMethod, url));
                ex.Data.Add("browserName", browserName);

                Logger.Instance.AddEntry(ex);
            }
        }

        /// <summary>
        /// This method Gets the command that is used to open the default browser
        /// </summary>
        /// <returns>Full command</returns>
        private string ObtainBrowser()
        {
            // Stays null when any key or value is missing. Every exception inside the try,
            // including one from splitting the command, is swallowed, so callers only ever see a
            // command or null.
            string command = null;
            // This code will extract the Default browser key
            try
            {
                using (Microsoft.Win32.RegistryKey userChoiceKey =
                    Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                        @"Software\Microsoft\Windows\Shell\Associations\UrlAssociations\http\UserChoice"))
                {
                    if (userChoiceKey != null)
                    {
                        string progIdValue = (string)userChoiceKey.GetValue("Progid");
                        if (!String.IsNullOrEmpty(progIdValue))
                        {
                            // Get default browser Opening command.
                            using (Microsoft.Win32.RegistryKey browserKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(
                                string.Format(@"Software\Classes\{0}\shell\open\command", progIdValue)))
                            {
                                if (browserKey != null)
                                {
                                    string browserValue = (string)browserKey.GetValue("");
                                    if (!String.IsNullOrEmpty(browserValue))
                                    {
                                        // For a command such as "C:\dir\browser.exe" -- "%1",
                                        // splitting on quotes puts the executable path at index 1,
                                        // which is then wrapped in quotes again.
                                        string[] parts = browserValue.Split('"');
                                        if (parts.Length >= 1)
                                        {
                                            command = String.Format("\"{0}\"", parts[1]);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch
            {
            }
            return command;
        }

        #endregion
    }//eof form
}
