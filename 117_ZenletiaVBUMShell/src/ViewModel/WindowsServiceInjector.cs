
/*
 * Provides the windowed front end's dialog services, where every getter builds a new concrete
 * service object, unlike the command-line injector, which supplies none. Calling InjectServices on
 * this injector stores, for each interface, the object created during that call. Every later
 * GetService then returns that same object until the next injection. Instance gives one shared
 * injector, created on first use.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public class WindowsServiceInjector : ServiceInjector
    {
        /// <summary>
        /// Backing field for Instance, filled on the first read.
        /// </summary>
        private static ServiceInjector _instance;

        internal override IMessageBoxDialogService getMessageBoxService()
        {
            // Each call returns a fresh object; one shared object per contract comes only from
            // ServiceContainer keeping the one created during InjectServices.
            return new MessageBoxService();
        }

        internal override IMessageBoxPlusService getMessageBoxPlusService()
        {
            return new MessageBoxPlusService();
        }

        internal override IFileOpenDialogService getFileOpenDialogService()
        {
            return new FileOpenDialogService();
        }

        internal override ISaveFileDialogService getSaveFileDialogService()
        {
            return new SaveFileDialogService();
        }

        internal override INewSolutionDialogService getNewSolutionDialogService()
        {
            return new NewSolutionDialogService();
        }

        internal override IFrmGenerateSlnDialogService getFrmGenerateSlnDialogService()
        {
            return new frmGenerateSlnDialogService();
        }

        internal override INewUpgradeOptionDialogService getNewUpgradeOptionDialogService()
        {
            return new NewUpgradeOptionDialogService();
        }

        internal override IInputDialogService getInputDialogService()
        {
            return new InputDialogService();
        }

        internal override IFolderBrowserDialogService getFolderBrowserDialogService()
        {
            return new FolderBrowserDialogService();
        }

        internal override ISetReferenceDialogService getSetReferenceDialogService()
        {
            return new SetReferenceDialogService();
        }

        internal override IAboutDialogService getAboutDialogService()
        {
            return new AboutDialogService();
        }

        internal override IActivationWizardDialogService getActivationWizardDialogService()
        {
            // Stored under IActivationWizardDialogService even though the class name lacks the
            // word Dialog, because the key comes from this method's return type.
            return new ActivationWizardService();
        }

        internal override ILicenseInfoDialogService getLicenseInfoDialogService()
        {
            return new LicenseInfoDialogService();
        }

        internal override IContactSupportDialogService getContactSupportDialogService()
        {
            return new ContactSupportDialogService();
        }

        internal override IAssessmentDialogService getAssessmentDialogService()
        {
            return new AssessmentDialogService();
        }

        /// <summary>
        /// Creates the injector the first time it is read and returns the same object afterwards.
        /// </summary>
        public static ServiceInjector Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new WindowsServiceInjector();
                }
                return _instance;
            }
        }
    }
}
