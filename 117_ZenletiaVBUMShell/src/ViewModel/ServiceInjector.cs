
/*
 * Defines the dialog services an application front end must provide and copies them into
 * ServiceContainer.Instance. Each subclass overrides the fifteen getters. InjectServices calls
 * every getter once and stores each result under that getter's return interface, which is the key
 * GetService later looks up. InjectServices must run before any code asks the container for a
 * dialog service, or that lookup returns null.
 */
namespace Zenletia.VBUMShell.ViewModel
{
    public abstract class ServiceInjector
    {
        /// <summary>
        /// AddService infers its generic argument from each getter's declared return type, so that
        /// return type sets the contract key under which the result is stored.
        /// </summary>
        internal abstract IMessageBoxDialogService getMessageBoxService();
        internal abstract IMessageBoxPlusService getMessageBoxPlusService();
        internal abstract IFileOpenDialogService getFileOpenDialogService();
        internal abstract ISaveFileDialogService getSaveFileDialogService();
        internal abstract INewSolutionDialogService getNewSolutionDialogService();
        internal abstract IFrmGenerateSlnDialogService getFrmGenerateSlnDialogService();
        internal abstract INewUpgradeOptionDialogService getNewUpgradeOptionDialogService();
        internal abstract IInputDialogService getInputDialogService();
        internal abstract IFolderBrowserDialogService getFolderBrowserDialogService();
        internal abstract ISetReferenceDialogService getSetReferenceDialogService();
        internal abstract IAboutDialogService getAboutDialogService();
        internal abstract IActivationWizardDialogService getActivationWizardDialogService();
        internal abstract ILicenseInfoDialogService getLicenseInfoDialogService();
        internal abstract IContactSupportDialogService getContactSupportDialogService();
        internal abstract IAssessmentDialogService getAssessmentDialogService();

        /// <summary>
        /// Inject services from Application into ServiceContainer
        /// </summary>
        public void InjectServices()
        {
            // Calling InjectServices again replaces every entry with the objects from the new
            // calls, since AddService overwrites by contract type. The order of these calls does
            // not matter, because each contract has its own key.
            ServiceContainer.Instance.AddService(getMessageBoxService());
            ServiceContainer.Instance.AddService(getMessageBoxPlusService());
            ServiceContainer.Instance.AddService(getFileOpenDialogService());
            ServiceContainer.Instance.AddService(getSaveFileDialogService());
            ServiceContainer.Instance.AddService(getFrmGenerateSlnDialogService());
            ServiceContainer.Instance.AddService(getNewSolutionDialogService());
            ServiceContainer.Instance.AddService(getNewUpgradeOptionDialogService());
            ServiceContainer.Instance.AddService(getInputDialogService());
            ServiceContainer.Instance.AddService(getFolderBrowserDialogService());
            ServiceContainer.Instance.AddService(getSetReferenceDialogService());
            ServiceContainer.Instance.AddService(getAboutDialogService());
            ServiceContainer.Instance.AddService(getActivationWizardDialogService());
            ServiceContainer.Instance.AddService(getLicenseInfoDialogService());
            ServiceContainer.Instance.AddService(getContactSupportDialogService());
            ServiceContainer.Instance.AddService(getAssessmentDialogService());
        }
    }
}
