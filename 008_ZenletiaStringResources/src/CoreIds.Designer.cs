namespace Zenletia.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class CoreIds {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public CoreIds() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.CoreIds", typeof(CoreIds).Assembly);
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
        
        public static string IDS_LICENSE_ASP_DISABLED {
            get {
                return ResourceManager.GetString("IDS_LICENSE_ASP_DISABLED", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_CSHARP_DISABLED {
            get {
                return ResourceManager.GetString("IDS_LICENSE_CSHARP_DISABLED", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_EARLY_DATE {
            get {
                return ResourceManager.GetString("IDS_LICENSE_EARLY_DATE", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_EXPIRED_DATE {
            get {
                return ResourceManager.GetString("IDS_LICENSE_EXPIRED_DATE", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_EXPIRED_LINES {
            get {
                return ResourceManager.GetString("IDS_LICENSE_EXPIRED_LINES", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_INVALID {
            get {
                return ResourceManager.GetString("IDS_LICENSE_INVALID", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_NOT_PRESENT {
            get {
                return ResourceManager.GetString("IDS_LICENSE_NOT_PRESENT", resourceCulture);
            }
        }
        
        public static string IDS_LICENSE_USE_INVALID {
            get {
                return ResourceManager.GetString("IDS_LICENSE_USE_INVALID", resourceCulture);
            }
        }
        
        public static string PRODUCTNAME {
            get {
                return ResourceManager.GetString("PRODUCTNAME", resourceCulture);
            }
        }
    }
}
