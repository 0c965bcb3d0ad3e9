namespace Zenletia.StringResources {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class FeaturesCore {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public FeaturesCore() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Zenletia.StringResources.FeaturesCore", typeof(FeaturesCore).Assembly);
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
        
        public static string COM_Visible_Description {
            get {
                return ResourceManager.GetString("COM Visible_Description", resourceCulture);
            }
        }
        
        public static string COM_Visible_Name {
            get {
                return ResourceManager.GetString("COM Visible_Name", resourceCulture);
            }
        }
        
        public static string CustomMaps {
            get {
                return ResourceManager.GetString("CustomMaps", resourceCulture);
            }
        }
        
        public static string DefaultProperty_Description {
            get {
                return ResourceManager.GetString("DefaultProperty_Description", resourceCulture);
            }
        }
        
        public static string DefaultProperty_Name {
            get {
                return ResourceManager.GetString("DefaultProperty_Name", resourceCulture);
            }
        }
        
        public static string Form_Load_Event_to_Method_Description {
            get {
                return ResourceManager.GetString("Form_Load Event to Method_Description", resourceCulture);
            }
        }
        
        public static string Form_Load_Event_to_Method_Name {
            get {
                return ResourceManager.GetString("Form_Load Event to Method_Name", resourceCulture);
            }
        }
        
        public static string FreeCOMObjects_Description {
            get {
                return ResourceManager.GetString("FreeCOMObjects_Description", resourceCulture);
            }
        }
        
        public static string FreeCOMObjects_Name {
            get {
                return ResourceManager.GetString("FreeCOMObjects_Name", resourceCulture);
            }
        }
        
        public static string Full_Version_Generation_Description {
            get {
                return ResourceManager.GetString("Full Version Generation_Description", resourceCulture);
            }
        }
        
        public static string Full_Version_Generation_Name {
            get {
                return ResourceManager.GetString("Full Version Generation_Name", resourceCulture);
            }
        }
        
        public static string Generate_ActiveX_EXE_projects_as_Windows_EXE_Description {
            get {
                return ResourceManager.GetString("Generate ActiveX-EXE projects as Windows EXE_Description", resourceCulture);
            }
        }
        
        public static string Generate_ActiveX_EXE_projects_as_Windows_EXE_Name {
            get {
                return ResourceManager.GetString("Generate ActiveX-EXE projects as Windows EXE_Name", resourceCulture);
            }
        }
        
        public static string Generate_ReflectionHelper_Description {
            get {
                return ResourceManager.GetString("Generate ReflectionHelper_Description", resourceCulture);
            }
        }
        
        public static string Generate_ReflectionHelper_Name {
            get {
                return ResourceManager.GetString("Generate ReflectionHelper_Name", resourceCulture);
            }
        }
        
        public static string Generate_Shared_Files_Project_Description {
            get {
                return ResourceManager.GetString("Generate Shared Files Project_Description", resourceCulture);
            }
        }
        
        public static string Generate_Shared_Files_Project_Name {
            get {
                return ResourceManager.GetString("Generate Shared Files Project_Name", resourceCulture);
            }
        }
        
        public static string HelpFiles_Description {
            get {
                return ResourceManager.GetString("HelpFiles_Description", resourceCulture);
            }
        }
        
        public static string HelpFiles_Name {
            get {
                return ResourceManager.GetString("HelpFiles_Name", resourceCulture);
            }
        }
        
        public static string High {
            get {
                return ResourceManager.GetString("High", resourceCulture);
            }
        }
        
        public static string IsMissing_Description {
            get {
                return ResourceManager.GetString("IsMissing_Description", resourceCulture);
            }
        }
        
        public static string IsMissing_Name {
            get {
                return ResourceManager.GetString("IsMissing_Name", resourceCulture);
            }
        }
        
        public static string Low {
            get {
                return ResourceManager.GetString("Low", resourceCulture);
            }
        }
        
        public static string Map {
            get {
                return ResourceManager.GetString("Map", resourceCulture);
            }
        }
        
        public static string MapsTo {
            get {
                return ResourceManager.GetString("MapsTo", resourceCulture);
            }
        }
        
        public static string Medium {
            get {
                return ResourceManager.GetString("Medium", resourceCulture);
            }
        }
        
        public static string Mid__Left_and_Right_to_SubString_Description {
            get {
                return ResourceManager.GetString("Mid, Left and Right to SubString_Description", resourceCulture);
            }
        }
        
        public static string Mid__Left_and_Right_to_SubString_Name {
            get {
                return ResourceManager.GetString("Mid, Left and Right to SubString_Name", resourceCulture);
            }
        }
        
        public static string MoveFormConstructor_Description {
            get {
                return ResourceManager.GetString("MoveFormConstructor_Description", resourceCulture);
            }
        }
        
        public static string MoveFormConstructor_Name {
            get {
                return ResourceManager.GetString("MoveFormConstructor_Name", resourceCulture);
            }
        }
        
        public static string On_Error_To_Try_Catch_Description {
            get {
                return ResourceManager.GetString("On Error To Try Catch_Description", resourceCulture);
            }
        }
        
        public static string On_Error_To_Try_Catch_Name {
            get {
                return ResourceManager.GetString("On Error To Try Catch_Name", resourceCulture);
            }
        }
        
        public static string PowerPacks_Description {
            get {
                return ResourceManager.GetString("PowerPacks_Description", resourceCulture);
            }
        }
        
        public static string PowerPacks_Name {
            get {
                return ResourceManager.GetString("PowerPacks_Name", resourceCulture);
            }
        }
        
        public static string ProjectInfo_xml_Generation_Description {
            get {
                return ResourceManager.GetString("ProjectInfo.xml Generation_Description", resourceCulture);
            }
        }
        
        public static string ProjectInfo_xml_Generation_Name {
            get {
                return ResourceManager.GetString("ProjectInfo.xml Generation_Name", resourceCulture);
            }
        }
        
        public static string Rule {
            get {
                return ResourceManager.GetString("Rule", resourceCulture);
            }
        }
        
        public static string StructForAPI_Description {
            get {
                return ResourceManager.GetString("StructForAPI_Description", resourceCulture);
            }
        }
        
        public static string StructForAPI_Name {
            get {
                return ResourceManager.GetString("StructForAPI_Name", resourceCulture);
            }
        }
        
        public static string Stubs_Extension_Methods_Description {
            get {
                return ResourceManager.GetString("Stubs Extension Methods_Description", resourceCulture);
            }
        }
        
        public static string Stubs_Extension_Methods_Name {
            get {
                return ResourceManager.GetString("Stubs Extension Methods_Name", resourceCulture);
            }
        }
        
        public static string Stubs_Generation_Description {
            get {
                return ResourceManager.GetString("Stubs Generation_Description", resourceCulture);
            }
        }
        
        public static string Stubs_Generation_Name {
            get {
                return ResourceManager.GetString("Stubs Generation_Name", resourceCulture);
            }
        }
        
        public static string Use_Component_Server_for_ActiveX_EXE_DLL_Description {
            get {
                return ResourceManager.GetString("Use Component Server for ActiveX EXE/DLL_Description", resourceCulture);
            }
        }
        
        public static string Use_Component_Server_for_ActiveX_EXE_DLL_Name {
            get {
                return ResourceManager.GetString("Use Component Server for ActiveX EXE/DLL_Name", resourceCulture);
            }
        }
        
        public static string VB_Collection_Special_Maps_Description {
            get {
                return ResourceManager.GetString("VB.Collection Special Maps_Description", resourceCulture);
            }
        }
        
        public static string VB_Collection_Special_Maps_Name {
            get {
                return ResourceManager.GetString("VB.Collection Special Maps_Name", resourceCulture);
            }
        }
        
        public static string WEBGUITEST_Description {
            get {
                return ResourceManager.GetString("WEBGUITEST_Description", resourceCulture);
            }
        }
        
        public static string WEBGUITEST_Name {
            get {
                return ResourceManager.GetString("WEBGUITEST_Name", resourceCulture);
            }
        }
    }
}
