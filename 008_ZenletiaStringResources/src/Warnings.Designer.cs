namespace Zenletia.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Warnings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public Warnings() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.Warnings", typeof(Warnings).Assembly);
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
        
        public static string BuildBinaryFile {
            get {
                return ResourceManager.GetString("BuildBinaryFile", resourceCulture);
            }
        }
        
        public static string componentNotFound {
            get {
                return ResourceManager.GetString("componentNotFound", resourceCulture);
            }
        }
        
        public static string ErrorDetail {
            get {
                return ResourceManager.GetString("ErrorDetail", resourceCulture);
            }
        }
        
        public static string LicenseContactUs {
            get {
                return ResourceManager.GetString("LicenseContactUs", resourceCulture);
            }
        }
        
        public static string LicenseCorruptedContactMessage {
            get {
                return ResourceManager.GetString("LicenseCorruptedContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseCorruptedTitle {
            get {
                return ResourceManager.GetString("LicenseCorruptedTitle", resourceCulture);
            }
        }
        
        public static string LicenseCorruptedWarningMessage {
            get {
                return ResourceManager.GetString("LicenseCorruptedWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseCSharpContactMessage {
            get {
                return ResourceManager.GetString("LicenseCSharpContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseCSharpWarningMessage {
            get {
                return ResourceManager.GetString("LicenseCSharpWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseExpiredContactMessage {
            get {
                return ResourceManager.GetString("LicenseExpiredContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseExpiredTitle {
            get {
                return ResourceManager.GetString("LicenseExpiredTitle", resourceCulture);
            }
        }
        
        public static string LicenseExpiredWarningMessage {
            get {
                return ResourceManager.GetString("LicenseExpiredWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseFileMissingContactMessage {
            get {
                return ResourceManager.GetString("LicenseFileMissingContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseFileMissingTitle {
            get {
                return ResourceManager.GetString("LicenseFileMissingTitle", resourceCulture);
            }
        }
        
        public static string LicenseFileMissingWarningMessage {
            get {
                return ResourceManager.GetString("LicenseFileMissingWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseFileWillExpireSoonContactMessage {
            get {
                return ResourceManager.GetString("LicenseFileWillExpireSoonContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseFileWillExpireSoonTitle {
            get {
                return ResourceManager.GetString("LicenseFileWillExpireSoonTitle", resourceCulture);
            }
        }
        
        public static string LicenseFileWillExpireSoonWarningMessage {
            get {
                return ResourceManager.GetString("LicenseFileWillExpireSoonWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseFingerPrintMismatchContactMessage {
            get {
                return ResourceManager.GetString("LicenseFingerPrintMismatchContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseFingerPrintMismatchTitle {
            get {
                return ResourceManager.GetString("LicenseFingerPrintMismatchTitle", resourceCulture);
            }
        }
        
        public static string LicenseFingerPrintMismatchWarningMessage {
            get {
                return ResourceManager.GetString("LicenseFingerPrintMismatchWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseLinesOfCodeContactMessage {
            get {
                return ResourceManager.GetString("LicenseLinesOfCodeContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseLinesOfCodeTitle {
            get {
                return ResourceManager.GetString("LicenseLinesOfCodeTitle", resourceCulture);
            }
        }
        
        public static string LicenseLinesOfCodeWarningMessage {
            get {
                return ResourceManager.GetString("LicenseLinesOfCodeWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseLinesPerSolutionContactMessage {
            get {
                return ResourceManager.GetString("LicenseLinesPerSolutionContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseLinesPerSolutionTitle {
            get {
                return ResourceManager.GetString("LicenseLinesPerSolutionTitle", resourceCulture);
            }
        }
        
        public static string LicenseLinesPerSolutionWarningMessage {
            get {
                return ResourceManager.GetString("LicenseLinesPerSolutionWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseNotAspContactMessage {
            get {
                return ResourceManager.GetString("LicenseNotAspContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseNotAspTitle {
            get {
                return ResourceManager.GetString("LicenseNotAspTitle", resourceCulture);
            }
        }
        
        public static string LicenseNotAspWarningMessage {
            get {
                return ResourceManager.GetString("LicenseNotAspWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseNotCSharpTitle {
            get {
                return ResourceManager.GetString("LicenseNotCSharpTitle", resourceCulture);
            }
        }
        
        public static string LicenseNotEnoughLinesContactMessage {
            get {
                return ResourceManager.GetString("LicenseNotEnoughLinesContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseNotEnoughLinesTitle {
            get {
                return ResourceManager.GetString("LicenseNotEnoughLinesTitle", resourceCulture);
            }
        }
        
        public static string LicenseNotEnoughLinesWarningMessage {
            get {
                return ResourceManager.GetString("LicenseNotEnoughLinesWarningMessage", resourceCulture);
            }
        }
        
        public static string licenseNotFound {
            get {
                return ResourceManager.GetString("licenseNotFound", resourceCulture);
            }
        }
        
        public static string LicenseNotValidContactMessage {
            get {
                return ResourceManager.GetString("LicenseNotValidContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseNotValidTitle {
            get {
                return ResourceManager.GetString("LicenseNotValidTitle", resourceCulture);
            }
        }
        
        public static string LicenseNotValidWarningMessage {
            get {
                return ResourceManager.GetString("LicenseNotValidWarningMessage", resourceCulture);
            }
        }
        
        public static string LicenseOk {
            get {
                return ResourceManager.GetString("LicenseOk", resourceCulture);
            }
        }
        
        public static string LicenseUnknownErrorContactMessage {
            get {
                return ResourceManager.GetString("LicenseUnknownErrorContactMessage", resourceCulture);
            }
        }
        
        public static string LicenseUnknownErrorTitle {
            get {
                return ResourceManager.GetString("LicenseUnknownErrorTitle", resourceCulture);
            }
        }
        
        public static string LicenseUnknownErrorWarningMessage {
            get {
                return ResourceManager.GetString("LicenseUnknownErrorWarningMessage", resourceCulture);
            }
        }
        
        public static string missingFile {
            get {
                return ResourceManager.GetString("missingFile", resourceCulture);
            }
        }
        
        public static string outNotEmptyASP {
            get {
                return ResourceManager.GetString("outNotEmptyASP", resourceCulture);
            }
        }
        
        public static string outNotEmptyVB {
            get {
                return ResourceManager.GetString("outNotEmptyVB", resourceCulture);
            }
        }
        
        public static string prePathNotEmpty {
            get {
                return ResourceManager.GetString("prePathNotEmpty", resourceCulture);
            }
        }
        
        public static string Project {
            get {
                return ResourceManager.GetString("Project", resourceCulture);
            }
        }
        
        public static string refGuidEmpty {
            get {
                return ResourceManager.GetString("refGuidEmpty", resourceCulture);
            }
        }
        
        public static string resRefMoreThanOneMatch {
            get {
                return ResourceManager.GetString("resRefMoreThanOneMatch", resourceCulture);
            }
        }
        
        public static string Suggestion {
            get {
                return ResourceManager.GetString("Suggestion", resourceCulture);
            }
        }
        
        public static string Suggestion1 {
            get {
                return ResourceManager.GetString("Suggestion1", resourceCulture);
            }
        }
        
        public static string Suggestion10 {
            get {
                return ResourceManager.GetString("Suggestion10", resourceCulture);
            }
        }
        
        public static string Suggestion11 {
            get {
                return ResourceManager.GetString("Suggestion11", resourceCulture);
            }
        }
        
        public static string Suggestion2 {
            get {
                return ResourceManager.GetString("Suggestion2", resourceCulture);
            }
        }
        
        public static string Suggestion3 {
            get {
                return ResourceManager.GetString("Suggestion3", resourceCulture);
            }
        }
        
        public static string Suggestion5 {
            get {
                return ResourceManager.GetString("Suggestion5", resourceCulture);
            }
        }
        
        public static string Suggestion6 {
            get {
                return ResourceManager.GetString("Suggestion6", resourceCulture);
            }
        }
        
        public static string Suggestion7 {
            get {
                return ResourceManager.GetString("Suggestion7", resourceCulture);
            }
        }
        
        public static string Suggestion8 {
            get {
                return ResourceManager.GetString("Suggestion8", resourceCulture);
            }
        }
        
        public static string Suggestion9 {
            get {
                return ResourceManager.GetString("Suggestion9", resourceCulture);
            }
        }
        
        public static string unResDynRef {
            get {
                return ResourceManager.GetString("unResDynRef", resourceCulture);
            }
        }
        
        public static string unResExtRef {
            get {
                return ResourceManager.GetString("unResExtRef", resourceCulture);
            }
        }
        
        public static string VBUCWarningTitle {
            get {
                return ResourceManager.GetString("VBUCWarningTitle", resourceCulture);
            }
        }
        
        public static string WarningFingerPrintTitle {
            get {
                return ResourceManager.GetString("WarningFingerPrintTitle", resourceCulture);
            }
        }
        
        public static string WarningTitle {
            get {
                return ResourceManager.GetString("WarningTitle", resourceCulture);
            }
        }
    }
}
