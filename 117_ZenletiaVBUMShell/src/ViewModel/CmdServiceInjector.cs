/*
 * Supplies the command-line set of dialog services, in which every getter returns null. When
 * InjectServices runs on this injector, each contract is stored in ServiceContainer with a null
 * value. Later GetService lookups then yield null, and callers that check for null, such as
 * LicenseViewModel.ShowLicenseInfo, show nothing. The lazily created Instance is the object whose
 * InjectServices call performs that registration.
 */
using Zenletia.VBUMShell.ViewModel;

namespace Zenletia.VBUMShell.ViewModel
{
    public class CmdServiceInjector : ServiceInjector
    {
        /// <summary>
        /// Backing field for Instance, typed as the base class so the injector is handed out
        /// wherever a ServiceInjector is expected.
        /// </summary>
        private static ServiceInjector _instance;

        internal override IMessageBoxDialogService getMessageBoxService()
        {
            return null;
        }

        internal override IMessageBoxPlusService getMessageBoxPlusService()
        {
            return null;
        }

        internal override IFileOpenDialogService getFileOpenDialogService()
        {
            return null;
        }

        internal override ISaveFileDialogService getSaveFileDialogService()
        {
            return null;
        }

        internal override INewSolutionDialogService getNewSolutionDialogService()
        {
            return null;
        }

        internal override IFrmGenerateSlnDialogService getFrmGenerateSlnDialogService()
        {
            return null;
        }

        internal override INewUpgradeOptionDialogService getNewUpgradeOptionDialogService()
        {
            return null;
        }

        internal override IInputDialogService getInputDialogService()
        {
            return null;
        }

        internal override IFolderBrowserDialogService getFolderBrowserDialogService()
        {
            return null;
        }

        internal override ISetReferenceDialogService getSetReferenceDialogService()
        {
            return null;
        }

        internal override IAboutDialogService getAboutDialogService()
        {
            return null;
        }

        internal override IActivationWizardDialogService getActivationWizardDialogService()
        {
            return null;
        }

        internal override ILicenseInfoDialogService getLicenseInfoDialogService()
        {
            return null;
        }

        internal override IContactSupportDialogService getContactSupportDialogService()
        {
            return null;
        }

        internal override IAssessmentDialogService getAssessmentDialogService()
        {
            return null;
        }

        /// <summary>
        /// Builds the injector on the first read and returns that same object on every later read.
        /// </summary>
        public static ServiceInjector Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new CmdServiceInjector();
                }
                return _instance;
            }
        }


    }
}
