/*
 * Holds the license state shown in the license popup and drives license checks. PerformValidation
 * refreshes LicenseDetails.Instance, uses its error code and current reason to decide whether to
 * show a warning and the activation, then refreshes the status. SetInfo maps a LicenseWizardReason
 * to explanation text and a LicenseState, which bindings observe through property-change
 * notifications. PopupDirectly opens the popup and, when AutoClosePopup is on, starts a timer that
 * clears it after IntervalToAutoClose milliseconds. Cleanup detaches that timer, and
 * ShowLicenseInfo hands display to whatever ILicenseInfoDialogService ServiceContainer holds.
 */
using System;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using Timer = System.Timers.Timer;

namespace Zenletia.VBUMShell.ViewModel
{
    public class LicenseViewModel : ViewModelBase
    {
        /// <summary>
        /// Shared instance, set by whichever comes first: the first read of Instance or the first
        /// constructor call.
        /// </summary>
        private static LicenseViewModel _instance;

        /// <summary>
        /// Gets the Instance property to be used from the "locator" view.
        /// </summary>
        public static LicenseViewModel Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new LicenseViewModel();
                }
                return _instance;
            }
        }

        /// <summary>
        /// Initializes a new instance of the LicenseViewModel class.
        /// </summary>
        public LicenseViewModel()
        {
            // Makes the first directly constructed object the shared instance, so Instance returns
            // it instead of building a second one. Later constructions leave the field unchanged.
            if (_instance == null)
            {
                _instance = this;
            }
            AutoClosePopup = true;
            // System.Timers.Timer takes milliseconds, so the popup closes three seconds after it
            // is shown.
            IntervalToAutoClose = 3000;
            // Bound command that opens the license information dialog through ShowLicenseInfo.
            MoreInfoRequired = new RelayCommand(
                () =>
                    {
                        ShowLicenseInfo();
                    });
        }

        /// <summary>
        /// Performs the validation of the license, showing the activation when needed.
        /// </summary>
        public void PerformValidation()
        {
            // Parameterless overload that always allows the warning and the activation to be
            // shown.
            PerformValidation(true);
        }
        /// <summary>
        /// Performs the validation of the license. Shows the License Warning Message
        /// </summary>
        public void PerformValidation(bool showActivation)
        {
            LicenseDetails.Instance.Refresh();
            // With showActivation, error code 0 goes straight to the activation, and any other
            // code except 6 shows the warning for the current reason first. With showActivation
            // false, neither dialog appears and only the two refreshes run.
            if (showActivation && LicenseDetails.Instance.ErrorCode == 0)
            {
                LicenseDetails.Instance.ShowActivation();
            }
            else
            {
                if (showActivation && LicenseDetails.Instance.ErrorCode != 6)
                {
                    LicenseDetails.Instance.ShowLicenseWarningMessage(LicenseDetails.Instance.CurrentReason);
                    // After the warning, the activation is also shown unless the reason is
                    // LicenseFileWillExpireSoon, in which case only the warning appears.
                    if (LicenseDetails.Instance.CurrentReason != LicenseWizardReason.LicenseFileWillExpireSoon)
                    {
                        LicenseDetails.Instance.ShowActivation();
                    }
                }
            }
            // Finally refresh the license status
            LicenseDetails.Instance.RefreshStatus(LicenseDetails.Instance.Trial);
        }

        /// <summary>
        /// Opens the License Info Dialog. If a custom license info service was injected let that class handle the display.
        /// </summary>
        public void ShowLicenseInfo()
        {
            // The lookup gives null when nothing was registered for ILicenseInfoDialogService or
            // when CmdServiceInjector registered null, and in that case the dialog is skipped.
            var liceseInfoService = ServiceContainer.Instance.GetService<ILicenseInfoDialogService>();
            if (liceseInfoService != null)
            {
                liceseInfoService.ShowDialog();
            }
        }

        /// <summary>
        /// Gets the MoreInfoRequired.
        /// </summary>
        public RelayCommand MoreInfoRequired { get; private set; }
        public override void Cleanup()
        {
            // Detaching the handler means a later timer tick no longer sets PopupDirectly, and
            // nulling the field lets the next popup create a fresh timer.
            if (timerToClose != null)
            {
                timerToClose.Elapsed -= timerToClose_Elapsed;
                timerToClose = null;
            }
            base.Cleanup();
        }


        #region [License Status]
        private bool _autoClosePopup;
        private int _intervalToAutoClose;
        private Timer timerToClose;

        public bool AutoClosePopup
        {
            get { return _autoClosePopup; }
            set
            {
                _autoClosePopup = value;
                RaisePropertyChanged("AutoClosePopup");
            }
        }

        public int IntervalToAutoClose
        {
            get
            {
                return _intervalToAutoClose;
            }
            set
            {
                _intervalToAutoClose = value;
                RaisePropertyChanged("IntervalToAutoClose");
            }
        }

        private bool _popupDirectly;
        /// <summary>
        /// Gets or sets the PopupDirectly value.
        /// False will hide the popup
        /// True will show the popup and start the timer to close (if enabled)
        /// </summary>
        public bool PopupDirectly
        {
            get
            {
                return _popupDirectly;
            }
            set
            {
                _popupDirectly = value;
                // Only setting true touches the timer. Any previous timer is stopped and discarded
                // first, so reopening the popup restarts the countdown instead of letting an older
                // timer close it early. Setting false just stores the value and notifies.
                if (value)
                {
                    if (timerToClose != null)
                    {
                        timerToClose.Stop();
                        timerToClose.Elapsed -= timerToClose_Elapsed;
                        timerToClose = null;
                    }
                    if (AutoClosePopup)
                    {
                        // A timer is created only if AutoClosePopup is true at the moment the
                        // popup opens; changing that flag later does not affect a running timer.
                        timerToClose = new Timer(IntervalToAutoClose);
                        timerToClose.Elapsed += timerToClose_Elapsed;
                        timerToClose.Start();
                    }
                }
                RaisePropertyChanged("PopupDirectly");
            }

        }

        private void timerToClose_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Elapsed is raised on a thread-pool thread, so this setter and its PropertyChanged
            // notification run off the thread that opened the popup.
            PopupDirectly = false;
        }

        #region [LicensePopupBinding]
        private string _licenseExplanation;
        /// <summary>
        /// Gets or sets the LicenseExplanation.
        /// </summary>
        public string LicenseExplanation
        {
            get
            {
                return _licenseExplanation;
            }
            set
            {
                // Equal values return early, so bindings receive no notification for an assignment
                // that changes nothing.
                if (_licenseExplanation == value)
                {
                    return;
                }
                _licenseExplanation = value;
                RaisePropertyChanged("LicenseExplanation");
            }
        }

        private LicenseState _licenseCurrentState;
        /// <summary>
        /// Gets or sets the LicenseCurrentState.
        /// </summary>
        public LicenseState LicenseCurrentState
        {
            get
            {
                return _licenseCurrentState;
            }
            set
            {
                if (_licenseCurrentState == value)
                {
                    return;
                }
                _licenseCurrentState = value;
                RaisePropertyChanged("LicenseCurrentState");
            }
        }
        #endregion
        /// <summary>
        /// Validates the received <see cref="LicenseWizardReason"/> and sets up all information accordingly
        /// </summary>
        /// <param name="reason"></param>
        public void SetInfo(LicenseWizardReason reason)
        {
            // Warning is the default state. Only LicenseNoValid, LicenseCorrupted and
            // LicenseEarlyDate set Error, and only LicenseOk sets Ok. A reason with no case, such
            // as LicenseFileWillExpireSoon, leaves LicenseExplanation unchanged and still ends in
            // Warning.
            LicenseState state = LicenseState.Warning;
            switch (reason)
            {
                case LicenseWizardReason.LicenseExpired:
                    LicenseExplanation = StringResources.Default.LicPopMessageExpired;
                    break;
                case LicenseWizardReason.LicenseLinesPerSolution:
                    LicenseExplanation = StringResources.Default.LicPopMessageSolution;
                    break;
                case LicenseWizardReason.LicenseLinesOfCode:
                    LicenseExplanation = StringResources.Default.LicPopMessageLines;
                    break;
                case LicenseWizardReason.LicenseNoValid:
                    state = LicenseState.Error;
                    LicenseExplanation = StringResources.Default.LicPopMessageNoInstalled;
                    break;
                case LicenseWizardReason.LicenseTrial:
                    LicenseExplanation = StringResources.Default.LicPopMessageTriel;
                    break;
                case LicenseWizardReason.LicenseCorrupted:
                    LicenseExplanation = StringResources.Default.LicPopMessageCorrupt;
                    state = LicenseState.Error;
                    break;
                case LicenseWizardReason.LicenseOk:
                    LicenseExplanation = StringResources.Default.LicPopMessageOK;
                    state = LicenseState.Ok;
                    break;
                case LicenseWizardReason.LicenseEarlyDate:
                    TimeSpan delay = LicenseDetails.Instance.StartDate - DateTime.Now;
                    // Partial days round up: a start 2.3 days ahead gives 3, and a start 0.5 days
                    // in the past gives 0.
                    int daysDelay = Convert.ToInt32(Math.Ceiling(delay.TotalDays));
                    LicenseExplanation = string.Format(Zenletia.StringResources.CmdLineStrings.TheLicenseIsNotValidYetItWillBeValidIn, daysDelay);
                    state = LicenseState.Error;

                    break;
            }
            // Assigned last, so the state notification follows the explanation text.
            LicenseCurrentState = state;
        }
        #endregion
    }
}
