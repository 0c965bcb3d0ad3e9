namespace Zenletia.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Commands {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Commands() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.Commands", typeof(Commands).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ActiveProcessStopped {
            get {
                return ResourceManager.GetString("ActiveProcessStopped", resourceCulture);
            }
        }
        
        public static string AddAspProject {
            get {
                return ResourceManager.GetString("AddAspProject", resourceCulture);
            }
        }
        
        public static string AddVb6Project {
            get {
                return ResourceManager.GetString("AddVb6Project", resourceCulture);
            }
        }
        
        public static string AllReferencesHaveBeenResolved {
            get {
                return ResourceManager.GetString("AllReferencesHaveBeenResolved", resourceCulture);
            }
        }
        
        public static string Binary {
            get {
                return ResourceManager.GetString("Binary", resourceCulture);
            }
        }
        
        public static string ConfirmOptions {
            get {
                return ResourceManager.GetString("ConfirmOptions", resourceCulture);
            }
        }
        
        public static string ConfirmedOptions {
            get {
                return ResourceManager.GetString("ConfirmedOptions", resourceCulture);
            }
        }
        
        public static string ContinueAnyway {
            get {
                return ResourceManager.GetString("ContinueAnyway", resourceCulture);
            }
        }
        
        public static string ContinuingMayResultInErrors {
            get {
                return ResourceManager.GetString("ContinuingMayResultInErrors", resourceCulture);
            }
        }
        
        public static string CreateNewSolution {
            get {
                return ResourceManager.GetString("CreateNewSolution", resourceCulture);
            }
        }
        
        public static string CreateObjectReferencesStillNeedToBeResolved {
            get {
                return ResourceManager.GetString("CreateObjectReferencesStillNeedToBeResolved", resourceCulture);
            }
        }
        
        public static string CreateSolution {
            get {
                return ResourceManager.GetString("CreateSolution", resourceCulture);
            }
        }
        
        public static string CurrentSolutionCannotBeProcessed {
            get {
                return ResourceManager.GetString("CurrentSolutionCannotBeProcessed", resourceCulture);
            }
        }
        
        public static string CurrentSolutionNotUpgradedExplanation {
            get {
                return ResourceManager.GetString("CurrentSolutionNotUpgradedExplanation", resourceCulture);
            }
        }
        
        public static string CustomFeaturesNone_Description {
            get {
                return ResourceManager.GetString("CustomFeaturesNone_Description", resourceCulture);
            }
        }
        
        public static string CustomFeatures_Description {
            get {
                return ResourceManager.GetString("CustomFeatures_Description", resourceCulture);
            }
        }
        
        public static string Details {
            get {
                return ResourceManager.GetString("Details", resourceCulture);
            }
        }
        
        public static string Disabled {
            get {
                return ResourceManager.GetString("Disabled", resourceCulture);
            }
        }
        
        public static string English {
            get {
                return ResourceManager.GetString("English", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string FilterOpenFileDialog {
            get {
                return ResourceManager.GetString("FilterOpenFileDialog", resourceCulture);
            }
        }
        
        public static string FixReferences {
            get {
                return ResourceManager.GetString("FixReferences", resourceCulture);
            }
        }
        
        public static string French {
            get {
                return ResourceManager.GetString("French", resourceCulture);
            }
        }
        
        public static string FullScope {
            get {
                return ResourceManager.GetString("FullScope", resourceCulture);
            }
        }
        
        public static string German {
            get {
                return ResourceManager.GetString("German", resourceCulture);
            }
        }
        
        public static string HidePhasesUpgradeProcess {
            get {
                return ResourceManager.GetString("HidePhasesUpgradeProcess", resourceCulture);
            }
        }
        
        public static string IncompleteSteps {
            get {
                return ResourceManager.GetString("IncompleteSteps", resourceCulture);
            }
        }
        
        public static string Italian {
            get {
                return ResourceManager.GetString("Italian", resourceCulture);
            }
        }
        
        public static string Japanese {
            get {
                return ResourceManager.GetString("Japanese", resourceCulture);
            }
        }
        
        public static string Korean {
            get {
                return ResourceManager.GetString("Korean", resourceCulture);
            }
        }
        
        public static string LoadSolutionFailed {
            get {
                return ResourceManager.GetString("LoadSolutionFailed", resourceCulture);
            }
        }
        
        public static string LoadSolutionFailedExplanation {
            get {
                return ResourceManager.GetString("LoadSolutionFailedExplanation", resourceCulture);
            }
        }
        
        public static string LocalScope {
            get {
                return ResourceManager.GetString("LocalScope", resourceCulture);
            }
        }
        
        public static string MissingFiles {
            get {
                return ResourceManager.GetString("MissingFiles", resourceCulture);
            }
        }
        
        public static string Name {
            get {
                return ResourceManager.GetString("Name", resourceCulture);
            }
        }
        
        public static string Nugets {
            get {
                return ResourceManager.GetString("Nugets", resourceCulture);
            }
        }
        
        public static string OpenExistingSolution {
            get {
                return ResourceManager.GetString("OpenExistingSolution", resourceCulture);
            }
        }
        
        public static string OpenSolution {
            get {
                return ResourceManager.GetString("OpenSolution", resourceCulture);
            }
        }
        
        public static string PostUpgrade {
            get {
                return ResourceManager.GetString("PostUpgrade", resourceCulture);
            }
        }
        
        public static string PostUpgradeDisabled {
            get {
                return ResourceManager.GetString("PostUpgradeDisabled", resourceCulture);
            }
        }
        
        public static string PostUpgradeInformationNotReviewedExplanation {
            get {
                return ResourceManager.GetString("PostUpgradeInformationNotReviewedExplanation", resourceCulture);
            }
        }
        
        public static string PostUpgradeInformationReviewed {
            get {
                return ResourceManager.GetString("PostUpgradeInformationReviewed", resourceCulture);
            }
        }
        
        public static string PostUpgradeNotReviewed {
            get {
                return ResourceManager.GetString("PostUpgradeNotReviewed", resourceCulture);
            }
        }
        
        public static string PostUpgradeReviewed {
            get {
                return ResourceManager.GetString("PostUpgradeReviewed", resourceCulture);
            }
        }
        
        public static string ProjectPresentsMissingFiles {
            get {
                return ResourceManager.GetString("ProjectPresentsMissingFiles", resourceCulture);
            }
        }
        
        public static string References {
            get {
                return ResourceManager.GetString("References", resourceCulture);
            }
        }
        
        public static string ReferencesAndCreateObjectReferencesStillNeedToBeResolved {
            get {
                return ResourceManager.GetString("ReferencesAndCreateObjectReferencesStillNeedToBeResolved", resourceCulture);
            }
        }
        
        public static string ReferencesCouldNotBeResolved {
            get {
                return ResourceManager.GetString("ReferencesCouldNotBeResolved", resourceCulture);
            }
        }
        
        public static string ReferencesDisabledExplanation {
            get {
                return ResourceManager.GetString("ReferencesDisabledExplanation", resourceCulture);
            }
        }
        
        public static string ReferencesResolved {
            get {
                return ResourceManager.GetString("ReferencesResolved", resourceCulture);
            }
        }
        
        public static string ReferencesStillUnresolved {
            get {
                return ResourceManager.GetString("ReferencesStillUnresolved", resourceCulture);
            }
        }
        
        public static string ReferencesUnresolved {
            get {
                return ResourceManager.GetString("ReferencesUnresolved", resourceCulture);
            }
        }
        
        public static string Russian {
            get {
                return ResourceManager.GetString("Russian", resourceCulture);
            }
        }
        
        public static string ShowPhasesUpgradeProcess {
            get {
                return ResourceManager.GetString("ShowPhasesUpgradeProcess", resourceCulture);
            }
        }
        
        public static string SimplifiedChinese {
            get {
                return ResourceManager.GetString("SimplifiedChinese", resourceCulture);
            }
        }
        
        public static string SolutionCorrect {
            get {
                return ResourceManager.GetString("SolutionCorrect", resourceCulture);
            }
        }
        
        public static string SolutionCreatedSuccessfully {
            get {
                return ResourceManager.GetString("SolutionCreatedSuccessfully", resourceCulture);
            }
        }
        
        public static string SolutionHasMissingFiles {
            get {
                return ResourceManager.GetString("SolutionHasMissingFiles", resourceCulture);
            }
        }
        
        public static string SolutionHasUnresolvedReferences {
            get {
                return ResourceManager.GetString("SolutionHasUnresolvedReferences", resourceCulture);
            }
        }
        
        public static string SolutionNotUpgraded {
            get {
                return ResourceManager.GetString("SolutionNotUpgraded", resourceCulture);
            }
        }
        
        public static string SolutionUpgraded {
            get {
                return ResourceManager.GetString("SolutionUpgraded", resourceCulture);
            }
        }
        
        public static string SourceCode {
            get {
                return ResourceManager.GetString("SourceCode", resourceCulture);
            }
        }
        
        public static string Spanish {
            get {
                return ResourceManager.GetString("Spanish", resourceCulture);
            }
        }
        
        public static string TheCurrentSolutionHasBeenUpgraded {
            get {
                return ResourceManager.GetString("TheCurrentSolutionHasBeenUpgraded", resourceCulture);
            }
        }
        
        public static string TraditionalChinese {
            get {
                return ResourceManager.GetString("TraditionalChinese", resourceCulture);
            }
        }
        
        public static string Upgrade {
            get {
                return ResourceManager.GetString("Upgrade", resourceCulture);
            }
        }
        
        public static string UpgradeDisabledExplanation {
            get {
                return ResourceManager.GetString("UpgradeDisabledExplanation", resourceCulture);
            }
        }
        
        public static string UpgradeOptions {
            get {
                return ResourceManager.GetString("UpgradeOptions", resourceCulture);
            }
        }
        
        public static string UpgradeOptionsConfirmed {
            get {
                return ResourceManager.GetString("UpgradeOptionsConfirmed", resourceCulture);
            }
        }
        
        public static string UpgradeOptionsDisabledExplanation {
            get {
                return ResourceManager.GetString("UpgradeOptionsDisabledExplanation", resourceCulture);
            }
        }
        
        public static string UpgradeOptionsNotConfirmed {
            get {
                return ResourceManager.GetString("UpgradeOptionsNotConfirmed", resourceCulture);
            }
        }
        
        public static string UpgradeOptionsNotConfirmedExplanation {
            get {
                return ResourceManager.GetString("UpgradeOptionsNotConfirmedExplanation", resourceCulture);
            }
        }
        
        public static string ViewSolution {
            get {
                return ResourceManager.GetString("ViewSolution", resourceCulture);
            }
        }
        
        public static string Warning {
            get {
                return ResourceManager.GetString("Warning", resourceCulture);
            }
        }
    }
}
