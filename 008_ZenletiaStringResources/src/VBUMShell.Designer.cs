namespace Zenletia.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class VBUMShell {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public VBUMShell() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.VBUMShell", typeof(VBUMShell).Assembly);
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
        
        public static string E_VBU_COM_FAILURE {
            get {
                return ResourceManager.GetString("E_VBU_COM_FAILURE", resourceCulture);
            }
        }
        
        public static string E_VBU_ERROR_READING_FILE {
            get {
                return ResourceManager.GetString("E_VBU_ERROR_READING_FILE", resourceCulture);
            }
        }
        
        public static string E_VBU_INVALID_PATH_FILENAME {
            get {
                return ResourceManager.GetString("E_VBU_INVALID_PATH_FILENAME", resourceCulture);
            }
        }
        
        public static string E_VBU_INVALIDPROJECT {
            get {
                return ResourceManager.GetString("E_VBU_INVALIDPROJECT", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_EARLY_DATE {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_EARLY_DATE", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_EXPIRED_DATE {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_EXPIRED_DATE", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_EXPIRED_LINES {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_EXPIRED_LINES", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_INVALID {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_INVALID", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_NOT_ASP {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_NOT_ASP", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_NOT_CSHARP {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_NOT_CSHARP", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_NOT_PRESENT {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_NOT_PRESENT", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_PROJECT_LINES {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_PROJECT_LINES", resourceCulture);
            }
        }
        
        public static string E_VBU_LICENSE_USE_INVALID {
            get {
                return ResourceManager.GetString("E_VBU_LICENSE_USE_INVALID", resourceCulture);
            }
        }
        
        public static string E_VBU_NOT_REGISTERED {
            get {
                return ResourceManager.GetString("E_VBU_NOT_REGISTERED", resourceCulture);
            }
        }
        
        public static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }
        
        public static string ExceptionCodes_Default {
            get {
                return ResourceManager.GetString("ExceptionCodes_Default", resourceCulture);
            }
        }
        
        public static string ExceptionCodes_IDS_USER_ABORT {
            get {
                return ResourceManager.GetString("ExceptionCodes_IDS_USER_ABORT", resourceCulture);
            }
        }
        
        public static string ExceptionCodes_OutLanguage {
            get {
                return ResourceManager.GetString("ExceptionCodes_OutLanguage", resourceCulture);
            }
        }
        
        public static string ExceptionCodes_OutOfMemory {
            get {
                return ResourceManager.GetString("ExceptionCodes_OutOfMemory", resourceCulture);
            }
        }
        
        public static string ExceptionCodes_StackOverflow {
            get {
                return ResourceManager.GetString("ExceptionCodes_StackOverflow", resourceCulture);
            }
        }
        
        public static string ExceptionCodes_UserDefined {
            get {
                return ResourceManager.GetString("ExceptionCodes_UserDefined", resourceCulture);
            }
        }
        
        public static string UnknowError {
            get {
                return ResourceManager.GetString("UnknowError", resourceCulture);
            }
        }
        
        public static string UpgradeOptionExistsNotAdded {
            get {
                return ResourceManager.GetString("UpgradeOptionExistsNotAdded", resourceCulture);
            }
        }
        
        public static string UpgradeOptionNew {
            get {
                return ResourceManager.GetString("UpgradeOptionNew", resourceCulture);
            }
        }
        
        public static string VbucInterrupted {
            get {
                return ResourceManager.GetString("VbucInterrupted", resourceCulture);
            }
        }
        
        public static string VbucInterrupted2 {
            get {
                return ResourceManager.GetString("VbucInterrupted2", resourceCulture);
            }
        }
    }
}
