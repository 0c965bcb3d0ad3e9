/*
 * Tracks five phases as StateAdvisor objects whose state, caption, explanation, title and link
 * text drive bound views. PhasesViewModel creates them all against one MainViewModel;
 * SetStartupView resets them to warnings, and SetPhasesView recomputes the references phase from
 * the references view model and marks the other three later phases unconfirmed. Subclasses fill in
 * their texts by overriding Initialize and choose what the link does by overriding ExecuteCmd,
 * which ExecCmd invokes.
 */
using GalaSoft.MvvmLight;
using System;
using GalaSoft.MvvmLight.Command;
using System.ComponentModel;

namespace Zenletia.VBUMShell.ViewModel
{
    public class PhasesViewModel : ViewModelBase
    {
        private MainViewModel mainReferece;

        public OpenSolutionStateAdvisor OpenSolutionPhase
        {
            get;
            set;
        }

        public ReferencesStateAdvisor ReferencesPhase
        {
            get;
            set;
        }

        public UpgradeOptionsStateAdvisor UpgradeOptionsPhase
        {
            get;
            set;
        }

        /// <summary>
        /// Both this and PostUpgradePhase are plain StateAdvisor instances: their ExecCmd runs the
        /// empty base ExecuteCmd, and their texts come only from SetStartupView, ConfirmUpgrade and
        /// ConfirmPostUpgrade.
        /// </summary>
        public StateAdvisor UpgradePhase
        {
            get;
            set;
        }

        public StateAdvisor PostUpgradePhase
        {
            get;
            set;
        }

        /// <summary>
        /// Each advisor's constructor already runs its Initialize, so the three specialised phases
        /// have their warning texts as soon as this returns, while the two plain ones only have
        /// DisplayExplanation set until SetStartupView or a Confirm method runs.
        /// </summary>
        public PhasesViewModel(MainViewModel main)
        {
            mainReferece = main;
            OpenSolutionPhase = new OpenSolutionStateAdvisor(main);
            ReferencesPhase = new ReferencesStateAdvisor(main);
            UpgradeOptionsPhase = new UpgradeOptionsStateAdvisor(main);
            UpgradePhase = new StateAdvisor(main);
            PostUpgradePhase = new StateAdvisor(main);
            
        }

        /// <summary>
        /// References are recomputed first, which executes the references view model's
        /// SelectProjects command; the remaining three are then reset to their not-confirmed
        /// warning texts regardless of earlier confirmations.
        /// </summary>
        public void SetPhasesView()
        {
            ReferencesPhase.ConfirmResolutionOfReferences();
            UpgradeOptionsPhase.ConfirmOptions(false);
            ConfirmPostUpgrade(false);
            ConfirmUpgrade(false);
        }

        /// <summary>
        /// Re-running Initialize rereads the recent-solution list, so the open-solution caption can
        /// switch between open and create on each call.
        /// </summary>
        public void SetStartupView()
        {
            OpenSolutionPhase.Initialize();
            ReferencesPhase.Initialize();
            UpgradeOptionsPhase.Initialize();

            // The two plain phases have no Initialize of their own, so their startup warning texts
            // are assigned here.
            UpgradePhase.CurrentState = HintNotification.Warning;
            UpgradePhase.StateExplanation = Zenletia.StringResources.Commands.UpgradeDisabledExplanation;
            UpgradePhase.StateExplanationTitle = Zenletia.StringResources.Commands.Upgrade;

            PostUpgradePhase.CurrentState = HintNotification.Warning;
            PostUpgradePhase.StateExplanation = Zenletia.StringResources.Commands.PostUpgradeDisabled;
            PostUpgradePhase.StateExplanationTitle = Zenletia.StringResources.Commands.PostUpgrade;
        }

        /// <summary>
        /// Sets the upgrade phase to Ok with the upgraded texts when confirmed, otherwise back to
        /// Warning; no other phase changes.
        /// </summary>
        public void ConfirmUpgrade(bool confirmed)
        {
            if (confirmed)
            {
                UpgradePhase.CurrentState = HintNotification.Ok;
                UpgradePhase.StateExplanation = Zenletia.StringResources.Commands.TheCurrentSolutionHasBeenUpgraded;
                UpgradePhase.StateExplanationTitle = Zenletia.StringResources.Commands.SolutionUpgraded;
            }
            else
            {
                UpgradePhase.CurrentState = HintNotification.Warning;
                UpgradePhase.StateExplanation = Zenletia.StringResources.Commands.CurrentSolutionNotUpgradedExplanation;
                UpgradePhase.StateExplanationTitle = Zenletia.StringResources.Commands.SolutionNotUpgraded;
            }
        }

        /// <summary>
        /// Same pattern for the post-upgrade phase: reviewed gives the Ok texts, false gives the
        /// Warning texts.
        /// </summary>
        public void ConfirmPostUpgrade(bool reviewed)
        {
            if (reviewed)
            {
                PostUpgradePhase.CurrentState = HintNotification.Ok;
                PostUpgradePhase.StateExplanation = Zenletia.StringResources.Commands.PostUpgradeInformationReviewed;
                PostUpgradePhase.StateExplanationTitle = Zenletia.StringResources.Commands.PostUpgradeReviewed;
            }
            else
            {
                PostUpgradePhase.CurrentState = HintNotification.Warning;
                PostUpgradePhase.StateExplanation = Zenletia.StringResources.Commands.PostUpgradeInformationNotReviewedExplanation;
                PostUpgradePhase.StateExplanationTitle = Zenletia.StringResources.Commands.PostUpgradeNotReviewed;
            }
        }

        public override void Cleanup()
        {
            base.Cleanup();
        }
    }

    /// <summary>
    /// Observable holder for one phase's display state. Every setter raises PropertyChanged even
    /// when the value is unchanged, unlike DirectoryViewModel, so assigning the same text again
    /// still refreshes bindings.
    /// </summary>
    public class StateAdvisor : INotifyPropertyChanged
    {
        protected MainViewModel main;

        private HintNotification _currentState;
        private string _caption;
        private string _stateExplanation;
        private string _stateExplanationTitle;
        private bool _displayExplanation;
        private string _linkText;


        public RelayCommand ExecCmd
        {
            get;
            set;
        }

        /// <summary>
        /// Private, so every instance has to receive a MainViewModel through the public
        /// constructor.
        /// </summary>
        private StateAdvisor() { }

        /// <summary>
        /// Initialize is virtual and is called here, before a derived constructor body runs; the
        /// overrides in this file use only inherited setters and static resources, so they work at
        /// this point.
        /// </summary>
        public StateAdvisor(MainViewModel mainReference)
        {
            this.main = mainReference;
            this.Initialize();
            // The lambda calls the virtual ExecuteCmd, so the override of the concrete type
            // decides what the link does.
            this.ExecCmd = new RelayCommand(() =>
            {
                this.ExecuteCmd();
            });
        }

        /// <summary>
        /// Shared first step of every override: shows the explanation before state and texts are
        /// set.
        /// </summary>
        public virtual void Initialize()
        {
            DisplayExplanation = true;
        }

        protected virtual void ExecuteCmd()
        {
        }

        /// <summary>
        /// Raises nothing when no handler is attached.
        /// </summary>
        protected void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public HintNotification CurrentState
        {
            get
            {
                return _currentState;
            }
            set
            {
                _currentState = value;
                NotifyPropertyChanged("CurrentState");
            }
        }

        public string Caption
        {
            get
            {
                return _caption;
            }
            set
            {
                _caption = value;
                NotifyPropertyChanged("Caption");
            }
        }
        public string StateExplanation
        {
            get
            {
                return _stateExplanation;
            }
            set
            {
                _stateExplanation = value;
                NotifyPropertyChanged("StateExplanation");
            }
        }
        public string StateExplanationTitle
        {
            get
            {
                return _stateExplanationTitle;
            }
            set
            {
                _stateExplanationTitle = value;
                NotifyPropertyChanged("StateExplanationTitle");
            }
        }
        public bool DisplayExplanation
        {
            get
            {
                return _displayExplanation;
            }
            set
            {
                _displayExplanation = value;
                NotifyPropertyChanged("DisplayExplanation");
            }
        }
        public virtual string LinkText
        {
            get { return _linkText; }
            set { _linkText = value; NotifyPropertyChanged("LinkText"); }
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion
    }

    /// <summary>
    /// Advisor for opening or creating a solution; its Caption, chosen in Initialize, later decides
    /// which solution command ExecuteCmd runs.
    /// </summary>
    public class OpenSolutionStateAdvisor : StateAdvisor
    {
        public OpenSolutionStateAdvisor(MainViewModel mainReference)
            : base(mainReference)
        {
        }

        public override void Initialize()
        {
            base.Initialize();
            this.CurrentState = HintNotification.Warning;

            // With at least one recent solution every text offers opening, with none every text
            // offers creating. Example: an empty recent list gives the CreateSolution caption, so
            // the link later runs New.
            if (Zenletia.VBUpgrade.UserSettings.Instance.RecentSolutions.Count > 0)
            {
                this.Caption = Zenletia.StringResources.Commands.OpenSolution;
                this.StateExplanation = Zenletia.StringResources.Commands.OpenExistingSolution;
                this.StateExplanationTitle = Zenletia.StringResources.Commands.OpenSolution;
                this.LinkText = Zenletia.StringResources.Commands.OpenSolution;
            }
            else
            {
                this.Caption = Zenletia.StringResources.Commands.CreateSolution;
                this.StateExplanation = Zenletia.StringResources.Commands.CreateNewSolution;
                this.StateExplanationTitle = Zenletia.StringResources.Commands.CreateSolution;
                this.LinkText = Zenletia.StringResources.Commands.CreateSolution;
            }
        }

        public override string LinkText
        {
            get
            {
                return base.LinkText;
            }
            set
            {
                base.LinkText = value;
            }
        }

        protected override void ExecuteCmd()
        {
            // A passively opened solution only needs its view activated; otherwise the view is
            // activated first and then the Open or New command runs inside it.
            if (main.SolutionVM.SolutionOpenedPassive)
            {
                main.ActivateSolutionCommand.Execute(null);
            }
            else
            {
                /// Workflow: 1st: Activate the Solution UC, 2nd: Activate the New or Open SolutionCommand 
                main.ActivateSolutionCommand.Execute(null);
                // Compares the caption with the localised OpenSolution text, case-insensitively in
                // the current culture; any other caption, including CreateSolution, runs New.
                if (this.Caption.Equals(Zenletia.StringResources.Commands.OpenSolution, StringComparison.CurrentCultureIgnoreCase))
                    main.SolutionVM.Open.Execute(null);
                else
                    main.SolutionVM.New.Execute(null);
            }
        }

        /// <summary>
        /// Failure and success change state and texts but leave Caption alone, so the link keeps
        /// choosing the command that Initialize picked.
        /// </summary>
        public void OpenSolutionFailed()
        {
            this.CurrentState = HintNotification.Warning;
            this.StateExplanation = Zenletia.StringResources.Commands.LoadSolutionFailedExplanation;
            this.StateExplanationTitle = Zenletia.StringResources.Commands.LoadSolutionFailed;
            this.LinkText = Zenletia.StringResources.Commands.ViewSolution;
        }

        public void OpenSolutionSucceeded()
        {
            this.CurrentState = HintNotification.Ok;
            this.StateExplanation = Zenletia.StringResources.Commands.SolutionCreatedSuccessfully;
            this.StateExplanationTitle = Zenletia.StringResources.Commands.SolutionCorrect;
            this.LinkText = Zenletia.StringResources.Commands.ViewSolution;
        }
    }

    /// <summary>
    /// Advisor for the references phase; its status comes from counts held by the references view
    /// model, reached through ViewModelLocator.MainStatic rather than the main field.
    /// </summary>
    public class ReferencesStateAdvisor : StateAdvisor
    {
        public ReferencesStateAdvisor(MainViewModel mainReference)
            : base(mainReference)
        {

        }

        /// <summary>
        /// LinkText stays empty until ConfirmResolutionOfReferences sets it.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            this.CurrentState = HintNotification.Warning;
            this.StateExplanation = Zenletia.StringResources.Commands.ReferencesDisabledExplanation;
            this.StateExplanationTitle = Zenletia.StringResources.Commands.References;
            this.LinkText = string.Empty;
        }

        /// <summary>
        /// True only when the unresolved count is exactly zero; CreateObject counts are not
        /// considered here.
        /// </summary>
        public bool ReferencesResolved()
        {
            return ViewModelLocator.MainStatic.ReferencesVM.ReferencesUnsolvedCount == 0;
        }

        /// <summary>
        /// Builds a header line followed by one tab-indented ErrorHint line per unresolved
        /// reference. Example: two unresolved out of five gives three lines; none unresolved gives
        /// only the header.
        /// </summary>
        public string GetUnresolvedReferencesInformation()
        {
            var message = Zenletia.StringResources.Commands.ReferencesCouldNotBeResolved + "\n";
            foreach (var current in ViewModelLocator.MainStatic.ReferencesVM.ReferenceList)
            {
                if (!current.Resolved)
                {
                    message += "\t" + current.ErrorHint + "\n";
                }
            }

            return message;
        }

        /// <summary>
        /// Reads both counts only after running SelectProjects. Four outcomes: 0 and 0 gives Ok
        /// with the all-resolved text; 0 references and 3 CreateObject gives Ok with 3 formatted
        /// in; 2 and 0 gives Warning with 2 formatted in; 2 and 3 gives Warning with both,
        /// references first. The link reads Details when Ok and the other link text otherwise.
        /// </summary>
        public void ConfirmResolutionOfReferences()
        {
            ViewModelLocator.MainStatic.ReferencesVM.SelectProjects.Execute(null);
            var unsolvedReferencesCount = ViewModelLocator.MainStatic.ReferencesVM.ReferencesUnsolvedCount;
            var createObjUnsolvedCount = ViewModelLocator.MainStatic.ReferencesVM.CreateObjUnsolvedCount;
            if (unsolvedReferencesCount == 0)
            {
                this.CurrentState = HintNotification.Ok;
                this.StateExplanationTitle = Zenletia.StringResources.Commands.ReferencesResolved;
                if (createObjUnsolvedCount == 0)
                {
                    this.StateExplanation = Zenletia.StringResources.Commands.AllReferencesHaveBeenResolved;
                }
                else
                {
                    this.StateExplanation = string.Format(Zenletia.StringResources.Commands.CreateObjectReferencesStillNeedToBeResolved, createObjUnsolvedCount);
                }
                this.LinkText = Zenletia.StringResources.Commands.Details;
            }
            else
            {
                this.CurrentState = HintNotification.Warning;
                this.StateExplanationTitle = Zenletia.StringResources.Commands.ReferencesUnresolved;

                var explanation = string.Empty;

                if (createObjUnsolvedCount != 0)
                {
                    explanation = string.Format(Zenletia.StringResources.Commands.ReferencesAndCreateObjectReferencesStillNeedToBeResolved, unsolvedReferencesCount, createObjUnsolvedCount);
                }
                else
                {
                    explanation = string.Format(Zenletia.StringResources.Commands.ReferencesStillUnresolved, unsolvedReferencesCount);
                }

                this.StateExplanation = explanation;

                this.LinkText = Zenletia.StringResources.Commands.FixReferences;
            }
        }

        protected override void ExecuteCmd()
        {
            main.ActivateReferencesCommand.Execute(null);
        }
    }

    /// <summary>
    /// Advisor for the upgrade options phase; ConfirmOptions switches it between Ok with a Details
    /// link and Warning with a ConfirmOptions link.
    /// </summary>
    public class UpgradeOptionsStateAdvisor : StateAdvisor
    {
        public UpgradeOptionsStateAdvisor(MainViewModel mainReference)
            : base(mainReference)
        {

        }

        /// <summary>
        /// LinkText is emptied here and only filled again by ConfirmOptions.
        /// </summary>
        public override void Initialize()
        {
            base.Initialize();
            this.CurrentState = HintNotification.Warning;
            this.StateExplanation = Zenletia.StringResources.Commands.UpgradeOptionsDisabledExplanation;
            this.StateExplanationTitle = Zenletia.StringResources.Commands.UpgradeOptions;
            this.LinkText = string.Empty;
        }

        protected override void ExecuteCmd()
        {
            main.ActivateReferencesCommand.Execute(null);
        }

        public void ConfirmOptions(bool confirmed)
        {
            if (confirmed)
            {
                this.CurrentState = HintNotification.Ok;
                this.StateExplanation = Zenletia.StringResources.Commands.UpgradeOptionsConfirmed;
                this.StateExplanationTitle = Zenletia.StringResources.Commands.UpgradeOptionsConfirmed;
                this.LinkText = Zenletia.StringResources.Commands.Details;
            }
            else
            {
                this.CurrentState = HintNotification.Warning;
                this.StateExplanation = Zenletia.StringResources.Commands.UpgradeOptionsNotConfirmedExplanation;
                this.StateExplanationTitle = Zenletia.StringResources.Commands.UpgradeOptionsNotConfirmed;
                this.LinkText = Zenletia.StringResources.Commands.ConfirmOptions;
            }
        }
    }
}
