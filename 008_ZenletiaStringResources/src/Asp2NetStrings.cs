namespace Zenletia.StringResources {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Asp2NetStrings {
        
        private static System.Resources.ResourceManager resourceMan;
        
        private static System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Asp2NetStrings() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Zenletia.StringResources.Asp2NetStrings", typeof(Asp2NetStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string ASP_PACKAGES_CONFIG {
            get {
                return ResourceManager.GetString("ASP_PACKAGES_CONFIG", resourceCulture);
            }
        }
        
        public static string CS_ASSEMBLY_INFO {
            get {
                return ResourceManager.GetString("CS_ASSEMBLY_INFO", resourceCulture);
            }
        }
        
        public static string CS_PROJECT_TEMPLATE {
            get {
                return ResourceManager.GetString("CS_PROJECT_TEMPLATE", resourceCulture);
            }
        }
        
        public static string CS_WEB_CONFIG {
            get {
                return ResourceManager.GetString("CS_WEB_CONFIG", resourceCulture);
            }
        }
        
        public static string CSASP_MARKUP_WEB_CONFIG {
            get {
                return ResourceManager.GetString("CSASP_MARKUP_WEB_CONFIG", resourceCulture);
            }
        }

        public static string DUPLICATED_FUNCTION_COMMENT {
            get {
                return ResourceManager.GetString("DUPLICATED_FUNCTION_COMMENT", resourceCulture);
            }
        }

        public static string EWI_1000 {
            get {
                return ResourceManager.GetString("EWI_1000", resourceCulture);
            }
        }
        
        public static string EWI_1001 {
            get {
                return ResourceManager.GetString("EWI_1001", resourceCulture);
            }
        }
        
        public static string EWI_1002 {
            get {
                return ResourceManager.GetString("EWI_1002", resourceCulture);
            }
        }
        
        public static string EWI_1003 {
            get {
                return ResourceManager.GetString("EWI_1003", resourceCulture);
            }
        }
        
        public static string EWI_1004 {
            get {
                return ResourceManager.GetString("EWI_1004", resourceCulture);
            }
        }
        
        public static string EWI_1005 {
            get {
                return ResourceManager.GetString("EWI_1005", resourceCulture);
            }
        }
        
        public static string EWI_1006 {
            get {
                return ResourceManager.GetString("EWI_1006", resourceCulture);
            }
        }
        
        public static string EWI_1007 {
            get {
                return ResourceManager.GetString("EWI_1007", resourceCulture);
            }
        }
        
        public static string EWI_1008 {
            get {
                return ResourceManager.GetString("EWI_1008", resourceCulture);
            }
        }
        
        public static string EWI_1009 {
            get {
                return ResourceManager.GetString("EWI_1009", resourceCulture);
            }
        }
        
        public static string EWI_1009_KIND_FUNCTION {
            get {
                return ResourceManager.GetString("EWI_1009_KIND_FUNCTION", resourceCulture);
            }
        }
        
        public static string EWI_1009_KIND_SUBRUTINE {
            get {
                return ResourceManager.GetString("EWI_1009_KIND_SUBRUTINE", resourceCulture);
            }
        }
        
        public static string EWI_101 {
            get {
                return ResourceManager.GetString("EWI_101", resourceCulture);
            }
        }
        
        public static string EWI_1010 {
            get {
                return ResourceManager.GetString("EWI_1010", resourceCulture);
            }
        }
        
        public static string EWI_1011 {
            get {
                return ResourceManager.GetString("EWI_1011", resourceCulture);
            }
        }
        
        public static string EWI_1012 {
            get {
                return ResourceManager.GetString("EWI_1012", resourceCulture);
            }
        }
        
        public static string EWI_1013 {
            get {
                return ResourceManager.GetString("EWI_1013", resourceCulture);
            }
        }
        
        public static string EWI_1014 {
            get {
                return ResourceManager.GetString("EWI_1014", resourceCulture);
            }
        }
        
        public static string EWI_1015 {
            get {
                return ResourceManager.GetString("EWI_1015", resourceCulture);
            }
        }
        
        public static string EWI_1016 {
            get {
                return ResourceManager.GetString("EWI_1016", resourceCulture);
            }
        }
        
        public static string EWI_1017 {
            get {
                return ResourceManager.GetString("EWI_1017", resourceCulture);
            }
        }
        
        public static string EWI_1018 {
            get {
                return ResourceManager.GetString("EWI_1018", resourceCulture);
            }
        }
        
        public static string EWI_1019 {
            get {
                return ResourceManager.GetString("EWI_1019", resourceCulture);
            }
        }
        
        public static string EWI_102 {
            get {
                return ResourceManager.GetString("EWI_102", resourceCulture);
            }
        }
        
        public static string EWI_1020 {
            get {
                return ResourceManager.GetString("EWI_1020", resourceCulture);
            }
        }
        
        public static string EWI_1020_REGEXP {
            get {
                return ResourceManager.GetString("EWI_1020_REGEXP", resourceCulture);
            }
        }
        
        public static string EWI_1021 {
            get {
                return ResourceManager.GetString("EWI_1021", resourceCulture);
            }
        }
        
        public static string EWI_1021_REGEXP {
            get {
                return ResourceManager.GetString("EWI_1021_REGEXP", resourceCulture);
            }
        }
        
        public static string EWI_1022 {
            get {
                return ResourceManager.GetString("EWI_1022", resourceCulture);
            }
        }
        
        public static string EWI_1022_REGEXP {
            get {
                return ResourceManager.GetString("EWI_1022_REGEXP", resourceCulture);
            }
        }
        
        public static string EWI_1023 {
            get {
                return ResourceManager.GetString("EWI_1023", resourceCulture);
            }
        }
        
        public static string EWI_1023_REGEXP {
            get {
                return ResourceManager.GetString("EWI_1023_REGEXP", resourceCulture);
            }
        }
        
        public static string EWI_1024 {
            get {
                return ResourceManager.GetString("EWI_1024", resourceCulture);
            }
        }
        
        public static string EWI_103 {
            get {
                return ResourceManager.GetString("EWI_103", resourceCulture);
            }
        }
        
        public static string EWI_104 {
            get {
                return ResourceManager.GetString("EWI_104", resourceCulture);
            }
        }

        public static string EWI_206 {
            get {
                return ResourceManager.GetString("EWI_206", resourceCulture);
            }
        }

        public static string EWI_4 {
            get {
                return ResourceManager.GetString("EWI_4", resourceCulture);
            }
        }
        
        public static string EWI_4003 {
            get {
                return ResourceManager.GetString("EWI_4003", resourceCulture);
            }
        }
        
        public static string EWI_4005 {
            get {
                return ResourceManager.GetString("EWI_4005", resourceCulture);
            }
        }
        
        public static string EWI_6 {
            get {
                return ResourceManager.GetString("EWI_6", resourceCulture);
            }
        }
        
        public static string IDS_ASPUPGRADE_BANNER {
            get {
                return ResourceManager.GetString("IDS_ASPUPGRADE_BANNER", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_INVALID_DESTINATION_FOLDER {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_INVALID_DESTINATION_FOLDER", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_INVALID_SOURCE_ERROR {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_INVALID_SOURCE_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_INVALID_VALUE_ERROR {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_INVALID_VALUE_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_MIGRATION_MESSAGE {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_MIGRATION_MESSAGE", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_MISSING_VALUE_ERROR {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_MISSING_VALUE_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_NOLOG_LOGFILE_ERROR {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_NOLOG_LOGFILE_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_OVERWRITE_NO {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_OVERWRITE_NO", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_OVERWRITE_QUESTION {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_OVERWRITE_QUESTION", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_OVERWRITE_SHORT_NO {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_OVERWRITE_SHORT_NO", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_OVERWRITE_SHORT_YES {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_OVERWRITE_SHORT_YES", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_OVERWRITE_YES {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_OVERWRITE_YES", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_SINTAX_ERROR {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_SINTAX_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_TARGET_SOURCE_EQUAL {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_TARGET_SOURCE_EQUAL", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_URIFILE_NOT_FOUND {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_URIFILE_NOT_FOUND", resourceCulture);
            }
        }
        
        public static string IDS_CMDLINE_USAGE {
            get {
                return ResourceManager.GetString("IDS_CMDLINE_USAGE", resourceCulture);
            }
        }
        
        public static string IDS_DEFAULT {
            get {
                return ResourceManager.GetString("IDS_DEFAULT", resourceCulture);
            }
        }
        
        public static string IDS_EWI {
            get {
                return ResourceManager.GetString("IDS_EWI", resourceCulture);
            }
        }
        
        public static string IDS_EWITOKEN_ERROR {
            get {
                return ResourceManager.GetString("IDS_EWITOKEN_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_EWITOKEN_ISSUE {
            get {
                return ResourceManager.GetString("IDS_EWITOKEN_ISSUE", resourceCulture);
            }
        }
        
        public static string IDS_EWITOKEN_NOTE {
            get {
                return ResourceManager.GetString("IDS_EWITOKEN_NOTE", resourceCulture);
            }
        }
        
        public static string IDS_EWITOKEN_TODO {
            get {
                return ResourceManager.GetString("IDS_EWITOKEN_TODO", resourceCulture);
            }
        }
        
        public static string IDS_EWITOKEN_WARNING {
            get {
                return ResourceManager.GetString("IDS_EWITOKEN_WARNING", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_COMPILE {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_COMPILE", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_DESIGN {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_DESIGN", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_ERROR {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_ERROR", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_GERROR {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_GERROR", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_GNOTE {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_GNOTE", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_GWARNING {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_GWARNING", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_NOTE {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_NOTE", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_RUNTIME {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_RUNTIME", resourceCulture);
            }
        }
        
        public static string IDS_EWITYPE_TODO {
            get {
                return ResourceManager.GetString("IDS_EWITYPE_TODO", resourceCulture);
            }
        }
        
        public static string IDS_HELPFILE_LOCATION {
            get {
                return ResourceManager.GetString("IDS_HELPFILE_LOCATION", resourceCulture);
            }
        }
        
        public static string IDS_INVALID_PROJECT_NAME {
            get {
                return ResourceManager.GetString("IDS_INVALID_PROJECT_NAME", resourceCulture);
            }
        }
        
        public static string LOG_DECLARATIONS {
            get {
                return ResourceManager.GetString("LOG_DECLARATIONS", resourceCulture);
            }
        }
        
        public static string LOG_GLOBAL {
            get {
                return ResourceManager.GetString("LOG_GLOBAL", resourceCulture);
            }
        }
        
        public static string LOG_STATIC_BLOCK {
            get {
                return ResourceManager.GetString("LOG_STATIC_BLOCK", resourceCulture);
            }
        }
        
        public static string MAIN_SUB_NAME_LOG_MAPPED_NAME {
            get {
                return ResourceManager.GetString("MAIN_SUB_NAME_LOG_MAPPED_NAME", resourceCulture);
            }
        }
        
        public static string TASK_COPY_OTHER_FILES_ERROR {
            get {
                return ResourceManager.GetString("TASK_COPY_OTHER_FILES_ERROR", resourceCulture);
            }
        }
        
        public static string TASK_FAILED_FILE_TASK {
            get {
                return ResourceManager.GetString("TASK_FAILED_FILE_TASK", resourceCulture);
            }
        }
        
        public static string TASK_FAILED_TASK {
            get {
                return ResourceManager.GetString("TASK_FAILED_TASK", resourceCulture);
            }
        }
        
        public static string TASK_INIT_ASP_LOG_MERGE {
            get {
                return ResourceManager.GetString("TASK_INIT_ASP_LOG_MERGE", resourceCulture);
            }
        }
        
        public static string TASK_INIT_ASP_REBUILD {
            get {
                return ResourceManager.GetString("TASK_INIT_ASP_REBUILD", resourceCulture);
            }
        }
        
        public static string TASK_INIT_ASP_RELOCATE {
            get {
                return ResourceManager.GetString("TASK_INIT_ASP_RELOCATE", resourceCulture);
            }
        }
        
        public static string TASK_INIT_ASP_SPLIT {
            get {
                return ResourceManager.GetString("TASK_INIT_ASP_SPLIT", resourceCulture);
            }
        }
        
        public static string TASK_INIT_ASP_TAG_PROCESSOR {
            get {
                return ResourceManager.GetString("TASK_INIT_ASP_TAG_PROCESSOR", resourceCulture);
            }
        }
        
        public static string TASK_INIT_COPY_MIGRATED_FILES {
            get {
                return ResourceManager.GetString("TASK_INIT_COPY_MIGRATED_FILES", resourceCulture);
            }
        }
        
        public static string TASK_INIT_COPY_OTHER_FILES {
            get {
                return ResourceManager.GetString("TASK_INIT_COPY_OTHER_FILES", resourceCulture);
            }
        }
        
        public static string TASK_INIT_DUPLICITY_REMOVER_COLLECT {
            get {
                return ResourceManager.GetString("TASK_INIT_DUPLICITY_REMOVER_COLLECT", resourceCulture);
            }
        }
        
        public static string TASK_INIT_DUPLICITY_REMOVER_COLLECT_ORIGINAL_INFO {
            get {
                return ResourceManager.GetString("TASK_INIT_DUPLICITY_REMOVER_COLLECT_ORIGINAL_INFO", resourceCulture);
            }
        }
        
        public static string TASK_INIT_DUPLICITY_REMOVER_DELETE {
            get {
                return ResourceManager.GetString("TASK_INIT_DUPLICITY_REMOVER_DELETE", resourceCulture);
            }
        }
        
        public static string TASK_INIT_DUPLICITY_REMOVER_MARK {
            get {
                return ResourceManager.GetString("TASK_INIT_DUPLICITY_REMOVER_MARK", resourceCulture);
            }
        }
        
        public static string TASK_INIT_GENERATE_REPORTS {
            get {
                return ResourceManager.GetString("TASK_INIT_GENERATE_REPORTS", resourceCulture);
            }
        }
        
        public static string TASK_INIT_INCLUDE_ANALYSER {
            get {
                return ResourceManager.GetString("TASK_INIT_INCLUDE_ANALYSER", resourceCulture);
            }
        }
        
        public static string TASK_INIT_INCLUDE_POSPROCESSOR {
            get {
                return ResourceManager.GetString("TASK_INIT_INCLUDE_POSPROCESSOR", resourceCulture);
            }
        }
        
        public static string TASK_INIT_INCLUDE_PREPROCESSOR {
            get {
                return ResourceManager.GetString("TASK_INIT_INCLUDE_PREPROCESSOR", resourceCulture);
            }
        }
        
        public static string TASK_INIT_MESSAGE {
            get {
                return ResourceManager.GetString("TASK_INIT_MESSAGE", resourceCulture);
            }
        }
        
        public static string TASK_INIT_REFERENCES_UPDATER {
            get {
                return ResourceManager.GetString("TASK_INIT_REFERENCES_UPDATER", resourceCulture);
            }
        }
        
        public static string TASK_INIT_VAR_DECLARATION {
            get {
                return ResourceManager.GetString("TASK_INIT_VAR_DECLARATION", resourceCulture);
            }
        }
        
        public static string TASK_INIT_VAR_UNDECLARATION {
            get {
                return ResourceManager.GetString("TASK_INIT_VAR_UNDECLARATION", resourceCulture);
            }
        }
        
        public static string TASK_INIT_VB_MIGRATION {
            get {
                return ResourceManager.GetString("TASK_INIT_VB_MIGRATION", resourceCulture);
            }
        }
        
        public static string TASK_INIT_VB_POSTPROCESSOR {
            get {
                return ResourceManager.GetString("TASK_INIT_VB_POSTPROCESSOR", resourceCulture);
            }
        }
        
        public static string TASK_INIT_VB_PREPROCESSOR {
            get {
                return ResourceManager.GetString("TASK_INIT_VB_PREPROCESSOR", resourceCulture);
            }
        }
        
        public static string TASK_INIT_VB7PROJ_GENERATION {
            get {
                return ResourceManager.GetString("TASK_INIT_VB7PROJ_GENERATION", resourceCulture);
            }
        }
        
        public static string TASK_MODULE_VARIABLES {
            get {
                return ResourceManager.GetString("TASK_MODULE_VARIABLES", resourceCulture);
            }
        }
        
        public static string VB6_CLASS_HEADER {
            get {
                return ResourceManager.GetString("VB6_CLASS_HEADER", resourceCulture);
            }
        }
        
        public static string VB7_ASSEMBLY_INFO {
            get {
                return ResourceManager.GetString("VB7_ASSEMBLY_INFO", resourceCulture);
            }
        }
        
        public static string VB7_PROJECT_TEMPLATE {
            get {
                return ResourceManager.GetString("VB7_PROJECT_TEMPLATE", resourceCulture);
            }
        }
        
        public static string VB7_STYLESHEET {
            get {
                return ResourceManager.GetString("VB7_STYLESHEET", resourceCulture);
            }
        }
        
        public static string VB7_WEB_CONFIG {
            get {
                return ResourceManager.GetString("VB7_WEB_CONFIG", resourceCulture);
            }
        }
        
        public static string VB8_ASSEMBLY_INFO {
            get {
                return ResourceManager.GetString("VB8_ASSEMBLY_INFO", resourceCulture);
            }
        }
        
        public static string VB8_PROJECT_TEMPLATE {
            get {
                return ResourceManager.GetString("VB8_PROJECT_TEMPLATE", resourceCulture);
            }
        }
        
        public static string VB8_WEB_CONFIG {
            get {
                return ResourceManager.GetString("VB8_WEB_CONFIG", resourceCulture);
            }
        }
        
        public static string VBASP_MARKUP_WEB_CONFIG {
            get {
                return ResourceManager.GetString("VBASP_MARKUP_WEB_CONFIG", resourceCulture);
            }
        }
    }
}
