namespace Zenletia.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Default {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Default() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.Default", typeof(Default).Assembly);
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
        
        public static string AccessDenied {
            get {
                return ResourceManager.GetString("AccessDenied", resourceCulture);
            }
        }
        
        public static string ActiveWarnings1 {
            get {
                return ResourceManager.GetString("ActiveWarnings1", resourceCulture);
            }
        }
        
        public static string AddingSubfolderOfExistingProject {
            get {
                return ResourceManager.GetString("AddingSubfolderOfExistingProject", resourceCulture);
            }
        }
        
        public static string AlreadyExists {
            get {
                return ResourceManager.GetString("AlreadyExists", resourceCulture);
            }
        }
        
        public static string AnotherInstanceRunning {
            get {
                return ResourceManager.GetString("AnotherInstanceRunning", resourceCulture);
            }
        }
        
        public static string ApplyChanges {
            get {
                return ResourceManager.GetString("ApplyChanges", resourceCulture);
            }
        }
        
        public static string AsessmentProject {
            get {
                return ResourceManager.GetString("AsessmentProject", resourceCulture);
            }
        }
        
        public static string AspProject_FolderAlreadyIncluded {
            get {
                return ResourceManager.GetString("AspProject_FolderAlreadyIncluded", resourceCulture);
            }
        }
        
        public static string AspProject_RootSelection {
            get {
                return ResourceManager.GetString("AspProject_RootSelection", resourceCulture);
            }
        }
        
        public static string AspProjectsNotValid {
            get {
                return ResourceManager.GetString("AspProjectsNotValid", resourceCulture);
            }
        }
        
        public static string AssessmentStatusBarMsg {
            get {
                return ResourceManager.GetString("AssessmentStatusBarMsg", resourceCulture);
            }
        }
        
        public static string BinFileAddedAsIntRef {
            get {
                return ResourceManager.GetString("BinFileAddedAsIntRef", resourceCulture);
            }
        }
        
        public static string BinaryFileNotFound {
            get {
                return ResourceManager.GetString("BinaryFileNotFound", resourceCulture);
            }
        }
        
        public static string BinaryReferenceNotSet {
            get {
                return ResourceManager.GetString("BinaryReferenceNotSet", resourceCulture);
            }
        }
        
        public static string CancelActiveProcess {
            get {
                return ResourceManager.GetString("CancelActiveProcess", resourceCulture);
            }
        }
        
        public static string CannotDeleteDirectory {
            get {
                return ResourceManager.GetString("CannotDeleteDirectory", resourceCulture);
            }
        }
        
        public static string CannotDeleteDirectoryCaption {
            get {
                return ResourceManager.GetString("CannotDeleteDirectoryCaption", resourceCulture);
            }
        }
        
        public static string CannotExecute {
            get {
                return ResourceManager.GetString("CannotExecute", resourceCulture);
            }
        }
        
        public static string CannotRemoveProject {
            get {
                return ResourceManager.GetString("CannotRemoveProject", resourceCulture);
            }
        }
        
        public static string CannotRunRegsvr32 {
            get {
                return ResourceManager.GetString("CannotRunRegsvr32", resourceCulture);
            }
        }
        
        public static string CircularProjectReference {
            get {
                return ResourceManager.GetString("CircularProjectReference", resourceCulture);
            }
        }
        
        public static string ClassIdLocation {
            get {
                return ResourceManager.GetString("ClassIdLocation", resourceCulture);
            }
        }
        
        public static string CmdBinaryHelpers {
            get {
                return ResourceManager.GetString("CmdBinaryHelpers", resourceCulture);
            }
        }
        
        public static string CmdDisplay1 {
            get {
                return ResourceManager.GetString("CmdDisplay1", resourceCulture);
            }
        }
        
        public static string CmdDisplay10 {
            get {
                return ResourceManager.GetString("CmdDisplay10", resourceCulture);
            }
        }
        
        public static string CmdDisplay11 {
            get {
                return ResourceManager.GetString("CmdDisplay11", resourceCulture);
            }
        }
        
        public static string CmdDisplay12 {
            get {
                return ResourceManager.GetString("CmdDisplay12", resourceCulture);
            }
        }
        
        public static string CmdDisplay13 {
            get {
                return ResourceManager.GetString("CmdDisplay13", resourceCulture);
            }
        }
        
        public static string CmdDisplay14 {
            get {
                return ResourceManager.GetString("CmdDisplay14", resourceCulture);
            }
        }
        
        public static string CmdDisplay15 {
            get {
                return ResourceManager.GetString("CmdDisplay15", resourceCulture);
            }
        }
        
        public static string CmdDisplay16 {
            get {
                return ResourceManager.GetString("CmdDisplay16", resourceCulture);
            }
        }
        
        public static string CmdDisplay17 {
            get {
                return ResourceManager.GetString("CmdDisplay17", resourceCulture);
            }
        }
        
        public static string CmdDisplay18 {
            get {
                return ResourceManager.GetString("CmdDisplay18", resourceCulture);
            }
        }
        
        public static string CmdDisplay19 {
            get {
                return ResourceManager.GetString("CmdDisplay19", resourceCulture);
            }
        }
        
        public static string CmdDisplay2 {
            get {
                return ResourceManager.GetString("CmdDisplay2", resourceCulture);
            }
        }
        
        public static string CmdDisplay20 {
            get {
                return ResourceManager.GetString("CmdDisplay20", resourceCulture);
            }
        }
        
        public static string CmdDisplay21 {
            get {
                return ResourceManager.GetString("CmdDisplay21", resourceCulture);
            }
        }
        
        public static string CmdDisplay22 {
            get {
                return ResourceManager.GetString("CmdDisplay22", resourceCulture);
            }
        }
        
        public static string CmdDisplay23 {
            get {
                return ResourceManager.GetString("CmdDisplay23", resourceCulture);
            }
        }
        
        public static string CmdDisplay24 {
            get {
                return ResourceManager.GetString("CmdDisplay24", resourceCulture);
            }
        }
        
        public static string CmdDisplay25 {
            get {
                return ResourceManager.GetString("CmdDisplay25", resourceCulture);
            }
        }
        
        public static string CmdDisplay26 {
            get {
                return ResourceManager.GetString("CmdDisplay26", resourceCulture);
            }
        }
        
        public static string CmdDisplay27 {
            get {
                return ResourceManager.GetString("CmdDisplay27", resourceCulture);
            }
        }
        
        public static string CmdDisplay29 {
            get {
                return ResourceManager.GetString("CmdDisplay29", resourceCulture);
            }
        }
        
        public static string CmdDisplay3 {
            get {
                return ResourceManager.GetString("CmdDisplay3", resourceCulture);
            }
        }
        
        public static string CmdDisplay30 {
            get {
                return ResourceManager.GetString("CmdDisplay30", resourceCulture);
            }
        }
        
        public static string CmdDisplay31 {
            get {
                return ResourceManager.GetString("CmdDisplay31", resourceCulture);
            }
        }
        
        public static string CmdDisplay32 {
            get {
                return ResourceManager.GetString("CmdDisplay32", resourceCulture);
            }
        }
        
        public static string CmdDisplay33 {
            get {
                return ResourceManager.GetString("CmdDisplay33", resourceCulture);
            }
        }
        
        public static string CmdDisplay34 {
            get {
                return ResourceManager.GetString("CmdDisplay34", resourceCulture);
            }
        }
        
        public static string CmdDisplay4 {
            get {
                return ResourceManager.GetString("CmdDisplay4", resourceCulture);
            }
        }
        
        public static string CmdDisplay5 {
            get {
                return ResourceManager.GetString("CmdDisplay5", resourceCulture);
            }
        }
        
        public static string CmdDisplay6 {
            get {
                return ResourceManager.GetString("CmdDisplay6", resourceCulture);
            }
        }
        
        public static string CmdDisplay7 {
            get {
                return ResourceManager.GetString("CmdDisplay7", resourceCulture);
            }
        }
        
        public static string CmdDisplay8 {
            get {
                return ResourceManager.GetString("CmdDisplay8", resourceCulture);
            }
        }
        
        public static string CmdDisplay9 {
            get {
                return ResourceManager.GetString("CmdDisplay9", resourceCulture);
            }
        }
        
        public static string CmdHelpersTitle {
            get {
                return ResourceManager.GetString("CmdHelpersTitle", resourceCulture);
            }
        }
        
        public static string CmdLineException {
            get {
                return ResourceManager.GetString("CmdLineException", resourceCulture);
            }
        }
        
        public static string CmdNugetsHelpers {
            get {
                return ResourceManager.GetString("CmdNugetsHelpers", resourceCulture);
            }
        }
        
        public static string CmdSourceCodeHelpers {
            get {
                return ResourceManager.GetString("CmdSourceCodeHelpers", resourceCulture);
            }
        }
        
        public static string CmdUpgradeOption1 {
            get {
                return ResourceManager.GetString("CmdUpgradeOption1", resourceCulture);
            }
        }
        
        public static string CmdUpgradeOption2 {
            get {
                return ResourceManager.GetString("CmdUpgradeOption2", resourceCulture);
            }
        }
        
        public static string ComponentLicenseProblem {
            get {
                return ResourceManager.GetString("ComponentLicenseProblem", resourceCulture);
            }
        }
        
        public static string ComponentLicenseProblemCaption {
            get {
                return ResourceManager.GetString("ComponentLicenseProblemCaption", resourceCulture);
            }
        }
        
        public static string ConfirmAction {
            get {
                return ResourceManager.GetString("ConfirmAction", resourceCulture);
            }
        }
        
        public static string ConfirmCancel {
            get {
                return ResourceManager.GetString("ConfirmCancel", resourceCulture);
            }
        }
        
        public static string ConfirmDelete {
            get {
                return ResourceManager.GetString("ConfirmDelete", resourceCulture);
            }
        }
        
        public static string Conflicts {
            get {
                return ResourceManager.GetString("Conflicts", resourceCulture);
            }
        }
        
        public static string ContainingFolderNotExist {
            get {
                return ResourceManager.GetString("ContainingFolderNotExist", resourceCulture);
            }
        }
        
        public static string CopyrightInfo {
            get {
                return ResourceManager.GetString("CopyrightInfo", resourceCulture);
            }
        }
        
        public static string CreateObjectReference {
            get {
                return ResourceManager.GetString("CreateObjectReference", resourceCulture);
            }
        }
        
        public static string CreatingNewUpgradeSolution {
            get {
                return ResourceManager.GetString("CreatingNewUpgradeSolution", resourceCulture);
            }
        }
        
        public static string DeleteUncompletePhasesDirectory {
            get {
                return ResourceManager.GetString("DeleteUncompletePhasesDirectory", resourceCulture);
            }
        }
        
        public static string DirectoryDeleted {
            get {
                return ResourceManager.GetString("DirectoryDeleted", resourceCulture);
            }
        }
        
        public static string DirectoryNotCreated {
            get {
                return ResourceManager.GetString("DirectoryNotCreated", resourceCulture);
            }
        }
        
        public static string DirectoryNotExist_CreateIt {
            get {
                return ResourceManager.GetString("DirectoryNotExist_CreateIt", resourceCulture);
            }
        }
        
        public static string DirectoryNotExist_SelectValid {
            get {
                return ResourceManager.GetString("DirectoryNotExist_SelectValid", resourceCulture);
            }
        }
        
        public static string DisplaySolution {
            get {
                return ResourceManager.GetString("DisplaySolution", resourceCulture);
            }
        }
        
        public static string DoYouWishToContinue {
            get {
                return ResourceManager.GetString("DoYouWishToContinue", resourceCulture);
            }
        }
        
        public static string DuplicateFolder {
            get {
                return ResourceManager.GetString("DuplicateFolder", resourceCulture);
            }
        }
        
        public static string DuplicateProject {
            get {
                return ResourceManager.GetString("DuplicateProject", resourceCulture);
            }
        }
        
        public static string DuplicatedProjectError {
            get {
                return ResourceManager.GetString("DuplicatedProjectError", resourceCulture);
            }
        }
        
        public static string EmptyName {
            get {
                return ResourceManager.GetString("EmptyName", resourceCulture);
            }
        }
        
        public static string EmptyOutputPath {
            get {
                return ResourceManager.GetString("EmptyOutputPath", resourceCulture);
            }
        }
        
        public static string EmptySolutionName {
            get {
                return ResourceManager.GetString("EmptySolutionName", resourceCulture);
            }
        }
        
        public static string EmptySourcePath {
            get {
                return ResourceManager.GetString("EmptySourcePath", resourceCulture);
            }
        }
        
        public static string EndLoadingRuleAssemblies {
            get {
                return ResourceManager.GetString("EndLoadingRuleAssemblies", resourceCulture);
            }
        }
        
        public static string EnterSolutionName {
            get {
                return ResourceManager.GetString("EnterSolutionName", resourceCulture);
            }
        }
        
        public static string Error {
            get {
                return ResourceManager.GetString("Error", resourceCulture);
            }
        }
        
        public static string ErrorCancelling {
            get {
                return ResourceManager.GetString("ErrorCancelling", resourceCulture);
            }
        }
        
        public static string ErrorCreatingNewUpgradeSolution {
            get {
                return ResourceManager.GetString("ErrorCreatingNewUpgradeSolution", resourceCulture);
            }
        }
        
        public static string ErrorCreatingUpgradeSolution {
            get {
                return ResourceManager.GetString("ErrorCreatingUpgradeSolution", resourceCulture);
            }
        }
        
        public static string ErrorCreatingZip {
            get {
                return ResourceManager.GetString("ErrorCreatingZip", resourceCulture);
            }
        }
        
        public static string ErrorLoadingManulRefForm {
            get {
                return ResourceManager.GetString("ErrorLoadingManulRefForm", resourceCulture);
            }
        }
        
        public static string ErrorLoadingSolution {
            get {
                return ResourceManager.GetString("ErrorLoadingSolution", resourceCulture);
            }
        }
        
        public static string ErrorLoadingSolution_CheckFormat {
            get {
                return ResourceManager.GetString("ErrorLoadingSolution_CheckFormat", resourceCulture);
            }
        }
        
        public static string ErrorOccurredSavingSolution {
            get {
                return ResourceManager.GetString("ErrorOccurredSavingSolution", resourceCulture);
            }
        }
        
        public static string ErrorParsingLogLevel {
            get {
                return ResourceManager.GetString("ErrorParsingLogLevel", resourceCulture);
            }
        }
        
        public static string ErrorParsingOption {
            get {
                return ResourceManager.GetString("ErrorParsingOption", resourceCulture);
            }
        }
        
        public static string ErrorPathFormat {
            get {
                return ResourceManager.GetString("ErrorPathFormat", resourceCulture);
            }
        }
        
        public static string ErrorProcessingProject {
            get {
                return ResourceManager.GetString("ErrorProcessingProject", resourceCulture);
            }
        }
        
        public static string ErrorReadReferenceFile {
            get {
                return ResourceManager.GetString("ErrorReadReferenceFile", resourceCulture);
            }
        }
        
        public static string ErrorSavingSolution {
            get {
                return ResourceManager.GetString("ErrorSavingSolution", resourceCulture);
            }
        }
        
        public static string ErrorSettingManualReference {
            get {
                return ResourceManager.GetString("ErrorSettingManualReference", resourceCulture);
            }
        }
        
        public static string ErrorSettingReference {
            get {
                return ResourceManager.GetString("ErrorSettingReference", resourceCulture);
            }
        }
        
        public static string ErrorsDeletingDirectory {
            get {
                return ResourceManager.GetString("ErrorsDeletingDirectory", resourceCulture);
            }
        }
        
        public static string ExistingInstance {
            get {
                return ResourceManager.GetString("ExistingInstance", resourceCulture);
            }
        }
        
        public static string ExternalReference {
            get {
                return ResourceManager.GetString("ExternalReference", resourceCulture);
            }
        }
        
        public static string ExternalReferenceInfo {
            get {
                return ResourceManager.GetString("ExternalReferenceInfo", resourceCulture);
            }
        }
        
        public static string ExternalReferenceInfoNotFound {
            get {
                return ResourceManager.GetString("ExternalReferenceInfoNotFound", resourceCulture);
            }
        }
        
        public static string FailedDeletingDirectory {
            get {
                return ResourceManager.GetString("FailedDeletingDirectory", resourceCulture);
            }
        }
        
        public static string FileNotFound {
            get {
                return ResourceManager.GetString("FileNotFound", resourceCulture);
            }
        }
        
        public static string FileNotFound_SelectValid {
            get {
                return ResourceManager.GetString("FileNotFound_SelectValid", resourceCulture);
            }
        }
        
        public static string FillSolutionName {
            get {
                return ResourceManager.GetString("FillSolutionName", resourceCulture);
            }
        }
        
        public static string FixProblemList {
            get {
                return ResourceManager.GetString("FixProblemList", resourceCulture);
            }
        }
        
        public static string FolderDeleting {
            get {
                return ResourceManager.GetString("FolderDeleting", resourceCulture);
            }
        }
        
        public static string FolderNotEmpty {
            get {
                return ResourceManager.GetString("FolderNotEmpty", resourceCulture);
            }
        }
        
        public static string FolderNotFound {
            get {
                return ResourceManager.GetString("FolderNotFound", resourceCulture);
            }
        }
        
        public static string FolderValueNotValid {
            get {
                return ResourceManager.GetString("FolderValueNotValid", resourceCulture);
            }
        }
        
        public static string FrameworkIncompatibleOptions {
            get {
                return ResourceManager.GetString("FrameworkIncompatibleOptions", resourceCulture);
            }
        }
        
        public static string FrameworkOptions {
            get {
                return ResourceManager.GetString("FrameworkOptions", resourceCulture);
            }
        }
        
        public static string GeneratingConfiguration {
            get {
                return ResourceManager.GetString("GeneratingConfiguration", resourceCulture);
            }
        }
        
        public static string GeneratingMainSlnFile {
            get {
                return ResourceManager.GetString("GeneratingMainSlnFile", resourceCulture);
            }
        }
        
        public static string GeneratingMainSlnFile_Done {
            get {
                return ResourceManager.GetString("GeneratingMainSlnFile_Done", resourceCulture);
            }
        }
        
        public static string GeneratingSLN {
            get {
                return ResourceManager.GetString("GeneratingSLN", resourceCulture);
            }
        }
        
        public static string GettingProjectsInformation {
            get {
                return ResourceManager.GetString("GettingProjectsInformation", resourceCulture);
            }
        }
        
        public static string GuestAccountUser {
            get {
                return ResourceManager.GetString("GuestAccountUser", resourceCulture);
            }
        }
        
        public static string GuestAccountUserCaption {
            get {
                return ResourceManager.GetString("GuestAccountUserCaption", resourceCulture);
            }
        }
        
        public static string IgnoreWarningsIsActive {
            get {
                return ResourceManager.GetString("IgnoreWarningsIsActive", resourceCulture);
            }
        }
        
        public static string IncludeFoldersExist {
            get {
                return ResourceManager.GetString("IncludeFoldersExist", resourceCulture);
            }
        }
        
        public static string IncludeFoldersNotFound {
            get {
                return ResourceManager.GetString("IncludeFoldersNotFound", resourceCulture);
            }
        }
        
        public static string IncludePrjs_MoreToIncBySelection {
            get {
                return ResourceManager.GetString("IncludePrjs_MoreToIncBySelection", resourceCulture);
            }
        }
        
        public static string IncludePrjs_MoreToInclude {
            get {
                return ResourceManager.GetString("IncludePrjs_MoreToInclude", resourceCulture);
            }
        }
        
        public static string IncludePrjs_PreprocessPhase {
            get {
                return ResourceManager.GetString("IncludePrjs_PreprocessPhase", resourceCulture);
            }
        }
        
        public static string InfoRetrievedFor {
            get {
                return ResourceManager.GetString("InfoRetrievedFor", resourceCulture);
            }
        }
        
        public static string InternalReferenceInfo {
            get {
                return ResourceManager.GetString("InternalReferenceInfo", resourceCulture);
            }
        }
        
        public static string InvalidCharsMsg {
            get {
                return ResourceManager.GetString("InvalidCharsMsg", resourceCulture);
            }
        }
        
        public static string InvalidCharsMsgPath {
            get {
                return ResourceManager.GetString("InvalidCharsMsgPath", resourceCulture);
            }
        }
        
        public static string InvalidData {
            get {
                return ResourceManager.GetString("InvalidData", resourceCulture);
            }
        }
        
        public static string InvalidDirectory {
            get {
                return ResourceManager.GetString("InvalidDirectory", resourceCulture);
            }
        }
        
        public static string InvalidInfo {
            get {
                return ResourceManager.GetString("InvalidInfo", resourceCulture);
            }
        }
        
        public static string InvalidOutputPath_DriveUnit {
            get {
                return ResourceManager.GetString("InvalidOutputPath_DriveUnit", resourceCulture);
            }
        }
        
        public static string InvalidOutputPath_NotEmpty {
            get {
                return ResourceManager.GetString("InvalidOutputPath_NotEmpty", resourceCulture);
            }
        }
        
        public static string InvalidOutputPath_SubSourceFolder {
            get {
                return ResourceManager.GetString("InvalidOutputPath_SubSourceFolder", resourceCulture);
            }
        }
        
        public static string InvalidProject {
            get {
                return ResourceManager.GetString("InvalidProject", resourceCulture);
            }
        }
        
        public static string InvalidProjectSelection {
            get {
                return ResourceManager.GetString("InvalidProjectSelection", resourceCulture);
            }
        }
        
        public static string InvalidReference {
            get {
                return ResourceManager.GetString("InvalidReference", resourceCulture);
            }
        }
        
        public static string InvalidSelection {
            get {
                return ResourceManager.GetString("InvalidSelection", resourceCulture);
            }
        }
        
        public static string InvalidSolName_Validate {
            get {
                return ResourceManager.GetString("InvalidSolName_Validate", resourceCulture);
            }
        }
        
        public static string IsInvalidSolutionName {
            get {
                return ResourceManager.GetString("IsInvalidSolutionName", resourceCulture);
            }
        }
        
        public static string LanguageChangedMessage {
            get {
                return ResourceManager.GetString("LanguageChangedMessage", resourceCulture);
            }
        }
        
        public static string LanguageChangedTitle {
            get {
                return ResourceManager.GetString("LanguageChangedTitle", resourceCulture);
            }
        }
        
        public static string LibrariesFilter {
            get {
                return ResourceManager.GetString("LibrariesFilter", resourceCulture);
            }
        }
        
        public static string LicPopMessageCorrupt {
            get {
                return ResourceManager.GetString("LicPopMessageCorrupt", resourceCulture);
            }
        }
        
        public static string LicPopMessageExpired {
            get {
                return ResourceManager.GetString("LicPopMessageExpired", resourceCulture);
            }
        }
        
        public static string LicPopMessageLines {
            get {
                return ResourceManager.GetString("LicPopMessageLines", resourceCulture);
            }
        }
        
        public static string LicPopMessageNoInstalled {
            get {
                return ResourceManager.GetString("LicPopMessageNoInstalled", resourceCulture);
            }
        }
        
        public static string LicPopMessageOK {
            get {
                return ResourceManager.GetString("LicPopMessageOK", resourceCulture);
            }
        }
        
        public static string LicPopMessageSolution {
            get {
                return ResourceManager.GetString("LicPopMessageSolution", resourceCulture);
            }
        }
        
        public static string LicPopMessageTriel {
            get {
                return ResourceManager.GetString("LicPopMessageTriel", resourceCulture);
            }
        }
        
        public static string LicWizardErrorDialogCaption {
            get {
                return ResourceManager.GetString("LicWizardErrorDialogCaption", resourceCulture);
            }
        }
        
        public static string LicWizardExpiredLicenseMessage {
            get {
                return ResourceManager.GetString("LicWizardExpiredLicenseMessage", resourceCulture);
            }
        }
        
        public static string LicWizardInvalidLicenseMessage {
            get {
                return ResourceManager.GetString("LicWizardInvalidLicenseMessage", resourceCulture);
            }
        }
        
        public static string LicWizardNoLicensePathMessage {
            get {
                return ResourceManager.GetString("LicWizardNoLicensePathMessage", resourceCulture);
            }
        }
        
        public static string LicWizardUnableToCopyMessage {
            get {
                return ResourceManager.GetString("LicWizardUnableToCopyMessage", resourceCulture);
            }
        }
        
        public static string LicenseStatusLabel {
            get {
                return ResourceManager.GetString("LicenseStatusLabel", resourceCulture);
            }
        }
        
        public static string LicenseVBOnly {
            get {
                return ResourceManager.GetString("LicenseVBOnly", resourceCulture);
            }
        }
        
        public static string LoadingSolutionFile {
            get {
                return ResourceManager.GetString("LoadingSolutionFile", resourceCulture);
            }
        }
        
        public static string LocateBinaryProject {
            get {
                return ResourceManager.GetString("LocateBinaryProject", resourceCulture);
            }
        }
        
        public static string LocateComponent {
            get {
                return ResourceManager.GetString("LocateComponent", resourceCulture);
            }
        }
        
        public static string LocateMissingComponent {
            get {
                return ResourceManager.GetString("LocateMissingComponent", resourceCulture);
            }
        }
        
        public static string LocateProjectBinaryFile {
            get {
                return ResourceManager.GetString("LocateProjectBinaryFile", resourceCulture);
            }
        }
        
        public static string Location {
            get {
                return ResourceManager.GetString("Location", resourceCulture);
            }
        }
        
        public static string MatchesInternalReference {
            get {
                return ResourceManager.GetString("MatchesInternalReference", resourceCulture);
            }
        }
        
        public static string MaximumLinesExceeded {
            get {
                return ResourceManager.GetString("MaximumLinesExceeded", resourceCulture);
            }
        }
        
        public static string MissingBinaryNotSetToProject {
            get {
                return ResourceManager.GetString("MissingBinaryNotSetToProject", resourceCulture);
            }
        }
        
        public static string MissingInfo {
            get {
                return ResourceManager.GetString("MissingInfo", resourceCulture);
            }
        }
        
        public static string MissingReferenceServer {
            get {
                return ResourceManager.GetString("MissingReferenceServer", resourceCulture);
            }
        }
        
        public static string MsCopyrightInfo {
            get {
                return ResourceManager.GetString("MsCopyrightInfo", resourceCulture);
            }
        }
        
        public static string NewDotNETIncompatibleOptions {
            get {
                return ResourceManager.GetString("NewDotNETIncompatibleOptions", resourceCulture);
            }
        }
        
        public static string NoAspFilesFound {
            get {
                return ResourceManager.GetString("NoAspFilesFound", resourceCulture);
            }
        }
        
        public static string NoAspFilesFound_SelectValidFolder {
            get {
                return ResourceManager.GetString("NoAspFilesFound_SelectValidFolder", resourceCulture);
            }
        }
        
        public static string NoProjectsDirectory {
            get {
                return ResourceManager.GetString("NoProjectsDirectory", resourceCulture);
            }
        }
        
        public static string NoUpgradedProjectsAvailable {
            get {
                return ResourceManager.GetString("NoUpgradedProjectsAvailable", resourceCulture);
            }
        }
        
        public static string NotUpgradePrjOpenedOrCreated {
            get {
                return ResourceManager.GetString("NotUpgradePrjOpenedOrCreated", resourceCulture);
            }
        }
        
        public static string NugetsIncompatibleOptions {
            get {
                return ResourceManager.GetString("NugetsIncompatibleOptions", resourceCulture);
            }
        }
        
        public static string NugetsSelectedButNoVSSpecified {
            get {
                return ResourceManager.GetString("NugetsSelectedButNoVSSpecified", resourceCulture);
            }
        }
        
        public static string ObjectRefenceVersion {
            get {
                return ResourceManager.GetString("ObjectRefenceVersion", resourceCulture);
            }
        }
        
        public static string OptionTwice {
            get {
                return ResourceManager.GetString("OptionTwice", resourceCulture);
            }
        }
        
        public static string Options {
            get {
                return ResourceManager.GetString("Options", resourceCulture);
            }
        }
        
        public static string OutputFolderForUpgradedCode {
            get {
                return ResourceManager.GetString("OutputFolderForUpgradedCode", resourceCulture);
            }
        }
        
        public static string OutputPathNotExist {
            get {
                return ResourceManager.GetString("OutputPathNotExist", resourceCulture);
            }
        }
        
        public static string OverwriteOutputFolders {
            get {
                return ResourceManager.GetString("OverwriteOutputFolders", resourceCulture);
            }
        }
        
        public static string ParamOnlyAccepts {
            get {
                return ResourceManager.GetString("ParamOnlyAccepts", resourceCulture);
            }
        }
        
        public static string ParentFolderExist {
            get {
                return ResourceManager.GetString("ParentFolderExist", resourceCulture);
            }
        }
        
        public static string Path {
            get {
                return ResourceManager.GetString("Path", resourceCulture);
            }
        }
        
        public static string PathHasConflict {
            get {
                return ResourceManager.GetString("PathHasConflict", resourceCulture);
            }
        }
        
        public static string PendingTasks {
            get {
                return ResourceManager.GetString("PendingTasks", resourceCulture);
            }
        }
        
        public static string PreprocessEnded {
            get {
                return ResourceManager.GetString("PreprocessEnded", resourceCulture);
            }
        }
        
        public static string PreprocessingProject {
            get {
                return ResourceManager.GetString("PreprocessingProject", resourceCulture);
            }
        }
        
        public static string PreprocessingStatusBarMsg {
            get {
                return ResourceManager.GetString("PreprocessingStatusBarMsg", resourceCulture);
            }
        }
        
        public static string PrjInvalidOwnBinary {
            get {
                return ResourceManager.GetString("PrjInvalidOwnBinary", resourceCulture);
            }
        }
        
        public static string PrjUnavailable {
            get {
                return ResourceManager.GetString("PrjUnavailable", resourceCulture);
            }
        }
        
        public static string ProblemActivationVBUC {
            get {
                return ResourceManager.GetString("ProblemActivationVBUC", resourceCulture);
            }
        }
        
        public static string ProblemsSolutionFile {
            get {
                return ResourceManager.GetString("ProblemsSolutionFile", resourceCulture);
            }
        }
        
        public static string ProblemsWritingDirectory {
            get {
                return ResourceManager.GetString("ProblemsWritingDirectory", resourceCulture);
            }
        }
        
        public static string ProcessAbortedByUser {
            get {
                return ResourceManager.GetString("ProcessAbortedByUser", resourceCulture);
            }
        }
        
        public static string ProductName {
            get {
                return ResourceManager.GetString("ProductName", resourceCulture);
            }
        }
        
        public static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        public static string ProjectAlreadyExistsInSolution {
            get {
                return ResourceManager.GetString("ProjectAlreadyExistsInSolution", resourceCulture);
            }
        }
        
        public static string ProjectCanNotRemoved {
            get {
                return ResourceManager.GetString("ProjectCanNotRemoved", resourceCulture);
            }
        }
        
        public static string ProjectNotInSourcePath {
            get {
                return ResourceManager.GetString("ProjectNotInSourcePath", resourceCulture);
            }
        }
        
        public static string Projects {
            get {
                return ResourceManager.GetString("Projects", resourceCulture);
            }
        }
        
        public static string ProjectsFound {
            get {
                return ResourceManager.GetString("ProjectsFound", resourceCulture);
            }
        }
        
        public static string ProjectsNotFound {
            get {
                return ResourceManager.GetString("ProjectsNotFound", resourceCulture);
            }
        }
        
        public static string ProjectsNotFound_SelectSourceFolder {
            get {
                return ResourceManager.GetString("ProjectsNotFound_SelectSourceFolder", resourceCulture);
            }
        }
        
        public static string ProjectsOutputFolderNotEmpty {
            get {
                return ResourceManager.GetString("ProjectsOutputFolderNotEmpty", resourceCulture);
            }
        }
        
        public static string ProjectsResolvedRefToInternalRef {
            get {
                return ResourceManager.GetString("ProjectsResolvedRefToInternalRef", resourceCulture);
            }
        }
        
        public static string ReadOnlySolution {
            get {
                return ResourceManager.GetString("ReadOnlySolution", resourceCulture);
            }
        }
        
        public static string ReadOnlySolutionCaption {
            get {
                return ResourceManager.GetString("ReadOnlySolutionCaption", resourceCulture);
            }
        }
        
        public static string ReferenceNotSetCorrectly {
            get {
                return ResourceManager.GetString("ReferenceNotSetCorrectly", resourceCulture);
            }
        }
        
        public static string ReferencedBinaryNotRegistered {
            get {
                return ResourceManager.GetString("ReferencedBinaryNotRegistered", resourceCulture);
            }
        }
        
        public static string RegisterBinaryFile {
            get {
                return ResourceManager.GetString("RegisterBinaryFile", resourceCulture);
            }
        }
        
        public static string RemoveProject {
            get {
                return ResourceManager.GetString("RemoveProject", resourceCulture);
            }
        }
        
        public static string RemoveProjects {
            get {
                return ResourceManager.GetString("RemoveProjects", resourceCulture);
            }
        }
        
        public static string RemovedIncludeFolders {
            get {
                return ResourceManager.GetString("RemovedIncludeFolders", resourceCulture);
            }
        }
        
        public static string ReplaceIt {
            get {
                return ResourceManager.GetString("ReplaceIt", resourceCulture);
            }
        }
        
        public static string ReportNotFound {
            get {
                return ResourceManager.GetString("ReportNotFound", resourceCulture);
            }
        }
        
        public static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        public static string SaveAs {
            get {
                return ResourceManager.GetString("SaveAs", resourceCulture);
            }
        }
        
        public static string SaveAs_Solution {
            get {
                return ResourceManager.GetString("SaveAs_Solution", resourceCulture);
            }
        }
        
        public static string SaveAs_WithDots {
            get {
                return ResourceManager.GetString("SaveAs_WithDots", resourceCulture);
            }
        }
        
        public static string SaveChangesTo {
            get {
                return ResourceManager.GetString("SaveChangesTo", resourceCulture);
            }
        }
        
        public static string SaveError {
            get {
                return ResourceManager.GetString("SaveError", resourceCulture);
            }
        }
        
        public static string Saved {
            get {
                return ResourceManager.GetString("Saved", resourceCulture);
            }
        }
        
        public static string SelectTheVB6Project {
            get {
                return ResourceManager.GetString("SelectTheVB6Project", resourceCulture);
            }
        }
        
        public static string SetReferenceManually {
            get {
                return ResourceManager.GetString("SetReferenceManually", resourceCulture);
            }
        }
        
        public static string SlnError_AspProjects {
            get {
                return ResourceManager.GetString("SlnError_AspProjects", resourceCulture);
            }
        }
        
        public static string SlnError_NoUpgradedProjects {
            get {
                return ResourceManager.GetString("SlnError_NoUpgradedProjects", resourceCulture);
            }
        }
        
        public static string SlnFileNotCreated_NoPrjUpgraded {
            get {
                return ResourceManager.GetString("SlnFileNotCreated_NoPrjUpgraded", resourceCulture);
            }
        }
        
        public static string SlnNameNotEmpty {
            get {
                return ResourceManager.GetString("SlnNameNotEmpty", resourceCulture);
            }
        }
        
        public static string SolutionCouldNotSaved {
            get {
                return ResourceManager.GetString("SolutionCouldNotSaved", resourceCulture);
            }
        }
        
        public static string SolutionFileNotLoaded {
            get {
                return ResourceManager.GetString("SolutionFileNotLoaded", resourceCulture);
            }
        }
        
        public static string SolutionNameCannotContain {
            get {
                return ResourceManager.GetString("SolutionNameCannotContain", resourceCulture);
            }
        }
        
        public static string SolutionNotSaved {
            get {
                return ResourceManager.GetString("SolutionNotSaved", resourceCulture);
            }
        }
        
        public static string SolutionProjects {
            get {
                return ResourceManager.GetString("SolutionProjects", resourceCulture);
            }
        }
        
        public static string SolutionSavedAs {
            get {
                return ResourceManager.GetString("SolutionSavedAs", resourceCulture);
            }
        }
        
        public static string SourceDirectoryNotFound {
            get {
                return ResourceManager.GetString("SourceDirectoryNotFound", resourceCulture);
            }
        }
        
        public static string SourcePathNotExist {
            get {
                return ResourceManager.GetString("SourcePathNotExist", resourceCulture);
            }
        }
        
        public static string SrcFolderToUpgrade {
            get {
                return ResourceManager.GetString("SrcFolderToUpgrade", resourceCulture);
            }
        }
        
        public static string StartLoadingRuleAssemblies {
            get {
                return ResourceManager.GetString("StartLoadingRuleAssemblies", resourceCulture);
            }
        }
        
        public static string StartingAt {
            get {
                return ResourceManager.GetString("StartingAt", resourceCulture);
            }
        }
        
        public static string StopProcess {
            get {
                return ResourceManager.GetString("StopProcess", resourceCulture);
            }
        }
        
        public static string SubfolderExist {
            get {
                return ResourceManager.GetString("SubfolderExist", resourceCulture);
            }
        }
        
        public static string SuggestionInfoBinComp {
            get {
                return ResourceManager.GetString("SuggestionInfoBinComp", resourceCulture);
            }
        }
        
        public static string TaskStatusBarMsg {
            get {
                return ResourceManager.GetString("TaskStatusBarMsg", resourceCulture);
            }
        }
        
        public static string TotalElapsed {
            get {
                return ResourceManager.GetString("TotalElapsed", resourceCulture);
            }
        }
        
        public static string UnavailableProjectsNotBeUpgraded {
            get {
                return ResourceManager.GetString("UnavailableProjectsNotBeUpgraded", resourceCulture);
            }
        }
        
        public static string UnresolvedReferences {
            get {
                return ResourceManager.GetString("UnresolvedReferences", resourceCulture);
            }
        }
        
        public static string Untitled {
            get {
                return ResourceManager.GetString("Untitled", resourceCulture);
            }
        }
        
        public static string UpdatingLineCount {
            get {
                return ResourceManager.GetString("UpdatingLineCount", resourceCulture);
            }
        }
        
        public static string UpdatingReferences {
            get {
                return ResourceManager.GetString("UpdatingReferences", resourceCulture);
            }
        }
        
        public static string UpdatingUpgradeSolutionWarnings {
            get {
                return ResourceManager.GetString("UpdatingUpgradeSolutionWarnings", resourceCulture);
            }
        }
        
        public static string UpgradeEnded {
            get {
                return ResourceManager.GetString("UpgradeEnded", resourceCulture);
            }
        }
        
        public static string UpgradeOptionErrorSaving {
            get {
                return ResourceManager.GetString("UpgradeOptionErrorSaving", resourceCulture);
            }
        }
        
        public static string UpgradeOptionNotFound_Param {
            get {
                return ResourceManager.GetString("UpgradeOptionNotFound_Param", resourceCulture);
            }
        }
        
        public static string UpgradeReportNotExist_AutoCreation {
            get {
                return ResourceManager.GetString("UpgradeReportNotExist_AutoCreation", resourceCulture);
            }
        }
        
        public static string UpgradeSolutionFile {
            get {
                return ResourceManager.GetString("UpgradeSolutionFile", resourceCulture);
            }
        }
        
        public static string UpgradingProject {
            get {
                return ResourceManager.GetString("UpgradingProject", resourceCulture);
            }
        }
        
        public static string UpgradingStatusBarMsg {
            get {
                return ResourceManager.GetString("UpgradingStatusBarMsg", resourceCulture);
            }
        }
        
        public static string Usage {
            get {
                return ResourceManager.GetString("Usage", resourceCulture);
            }
        }
        
        public static string VBUCActivateLicense {
            get {
                return ResourceManager.GetString("VBUCActivateLicense", resourceCulture);
            }
        }
        
        public static string VBUCActivationFailure {
            get {
                return ResourceManager.GetString("VBUCActivationFailure", resourceCulture);
            }
        }
        
        public static string VBUCAssessmentTutorialDescription {
            get {
                return ResourceManager.GetString("VBUCAssessmentTutorialDescription", resourceCulture);
            }
        }
        
        public static string VBUCAssessmentTutorialSkip {
            get {
                return ResourceManager.GetString("VBUCAssessmentTutorialSkip", resourceCulture);
            }
        }
        
        public static string VBUCAssessmentTutorialStarted {
            get {
                return ResourceManager.GetString("VBUCAssessmentTutorialStarted", resourceCulture);
            }
        }
        
        public static string VBUCAssessmentTutorialTitle {
            get {
                return ResourceManager.GetString("VBUCAssessmentTutorialTitle", resourceCulture);
            }
        }
        
        public static string VBUCGetFreeLicense {
            get {
                return ResourceManager.GetString("VBUCGetFreeLicense", resourceCulture);
            }
        }
        
        public static string VBUCLicenseActivation {
            get {
                return ResourceManager.GetString("VBUCLicenseActivation", resourceCulture);
            }
        }
        
        public static string VBUCLicenseActivationDescription {
            get {
                return ResourceManager.GetString("VBUCLicenseActivationDescription", resourceCulture);
            }
        }
        
        public static string VBUCLicenseActivationTitle {
            get {
                return ResourceManager.GetString("VBUCLicenseActivationTitle", resourceCulture);
            }
        }
        
        public static string VBUCLicenseFileFilter {
            get {
                return ResourceManager.GetString("VBUCLicenseFileFilter", resourceCulture);
            }
        }
        
        public static string VBUCNeedHelp {
            get {
                return ResourceManager.GetString("VBUCNeedHelp", resourceCulture);
            }
        }
        
        public static string VBUCRunAssessment {
            get {
                return ResourceManager.GetString("VBUCRunAssessment", resourceCulture);
            }
        }
        
        public static string VbpFileFilter {
            get {
                return ResourceManager.GetString("VbpFileFilter", resourceCulture);
            }
        }
        
        public static string VbpPath_ProjectPath {
            get {
                return ResourceManager.GetString("VbpPath_ProjectPath", resourceCulture);
            }
        }
        
        public static string VbucActivationProblem {
            get {
                return ResourceManager.GetString("VbucActivationProblem", resourceCulture);
            }
        }
        
        public static string VsSlnGeneratedWith {
            get {
                return ResourceManager.GetString("VsSlnGeneratedWith", resourceCulture);
            }
        }
        
        public static string WillHaveNoEffect {
            get {
                return ResourceManager.GetString("WillHaveNoEffect", resourceCulture);
            }
        }
        
        public static string ZipFileCreated {
            get {
                return ResourceManager.GetString("ZipFileCreated", resourceCulture);
            }
        }
        
        public static global::System.Drawing.Bitmap EmptyIcon {
            get {
                return new global::System.Drawing.Bitmap(typeof(Default).Assembly.GetManifestResourceStream("Zenletia.StringResources.EmptyIcon.png"));
            }
        }
        
        public static global::System.Drawing.Bitmap FolderClosed16Icon {
            get {
                return new global::System.Drawing.Bitmap(typeof(Default).Assembly.GetManifestResourceStream("Zenletia.StringResources.FolderClosed16Icon.png"));
            }
        }
    }
}
