namespace Zenletia.StringResources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FeaturesRule {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public FeaturesRule() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.FeaturesRule", typeof(FeaturesRule).Assembly);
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
        
        public static string ADOCOMMON_Description {
            get {
                return ResourceManager.GetString("ADOCOMMON_Description", resourceCulture);
            }
        }
        
        public static string ADOCOMMON_Name {
            get {
                return ResourceManager.GetString("ADOCOMMON_Name", resourceCulture);
            }
        }
        
        public static string ADODB_Description {
            get {
                return ResourceManager.GetString("ADODB_Description", resourceCulture);
            }
        }
        
        public static string ADODB_Name {
            get {
                return ResourceManager.GetString("ADODB_Name", resourceCulture);
            }
        }
        
        public static string ADODB_RDO_Description {
            get {
                return ResourceManager.GetString("ADODB-RDO_Description", resourceCulture);
            }
        }
        
        public static string ADODB_RDO_Name {
            get {
                return ResourceManager.GetString("ADODB-RDO_Name", resourceCulture);
            }
        }
        
        public static string ADOR_Description {
            get {
                return ResourceManager.GetString("ADOR_Description", resourceCulture);
            }
        }
        
        public static string ADOR_Name {
            get {
                return ResourceManager.GetString("ADOR_Name", resourceCulture);
            }
        }
        
        public static string DAOCOMMON_Name {
            get {
                return ResourceManager.GetString("DAOCOMMON_Name", resourceCulture);
            }
        }
        
        public static string DAOHELPER_Name {
            get {
                return ResourceManager.GetString("DAOHELPER_Name", resourceCulture);
            }
        }
        
        public static string FPSpread_Name {
            get {
                return ResourceManager.GetString("FPSpread_Name", resourceCulture);
            }
        }
        
        public static string MSFlexGridLibToDataGridView_Name {
            get {
                return ResourceManager.GetString("MSFlexGridLibToDataGridView_Name", resourceCulture);
            }
        }
        
        public static string Naming_Conventions_Description {
            get {
                return ResourceManager.GetString("Naming Conventions_Description", resourceCulture);
            }
        }
        
        public static string Naming_Conventions_Name {
            get {
                return ResourceManager.GetString("Naming Conventions_Name", resourceCulture);
            }
        }
        
        public static string RDOCOMMON_Name {
            get {
                return ResourceManager.GetString("RDOCOMMON_Name", resourceCulture);
            }
        }
        
        public static string TrueDBGridToDataGridViewTrueDB_Name {
            get {
                return ResourceManager.GetString("TrueDBGridToDataGridViewTrueDB_Name", resourceCulture);
            }
        }
    }
}
