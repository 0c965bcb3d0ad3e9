/*
 * Holds the text keys that name conversion features, each wrapped once in a shared StringAtom and
 * exposed as a public static field, so other code can refer to a feature by field name instead of
 * retyping its text. The static initializers build every atom before any field is first read, and
 * every reader then shares that same instance. Most keys are slash-separated paths of category,
 * group and option; a few are single flat names. Keys that share a group segment, such as the
 * three ErrorHandling ones, sit beside the alternatives of that group.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_txjudibcmf_gfbuvsft_mtq {
    [Serializable()]
	public class FeatureKeys {
		/// <summary>
		/// The On or Off suffix in the last segment names one state of a setting rather than the
		/// setting itself, so a key for the opposite state would be a separate string.
		/// </summary>
		public static StringAtom DiscardsOff = new StringAtom("CSharpFeatures/Discards/Off");
		public static StringAtom ExpressionBodiedMembersOn = new StringAtom("CSharpFeatures/ExpressionBodiedMembers/On");
		/// <summary>
		/// Three keys begin with DataAccess/ADODB/: this one, ADODBCommon and ADODB. They differ
		/// only in the last segment.
		/// </summary>
		public static StringAtom ADODBComInterop = new StringAtom("DataAccess/ADODB/COMInterop");
		public static StringAtom TyperConflictResolutionOn = new StringAtom("CodeConversion/TyperConflictResolution/TyperConflictResolutionOn");
		public static StringAtom TabControlExtensionOn = new StringAtom("CodeConversion/TabControlExtension/TabControlExtensionOn");
		public static StringAtom AutogeneratePInvokeOn = new StringAtom("CodeConversion/AutogeneratePInvoke/AutogeneratePInvokeOn");
		public static StringAtom CommonDialogDeclarationOn = new StringAtom("CodeConversion/CommonDialogDeclaration/CommonDialogDeclarationOn");
		public static StringAtom ThreedNative = new StringAtom("Sheridan/Threed/ThreedNative");
		public static StringAtom SSActiveTabPanelNative = new StringAtom("Sheridan/SSActiveTabPanel/SSActiveTabPanelNative");
		public static StringAtom GlobalInterfacesOn = new StringAtom("CodeConversion/GlobalInterfaces/GlobalInterfacesOn");
		public static StringAtom SharedFilesAdvanced = new StringAtom("CodeConversion/SharedFiles/Advanced");
		public static StringAtom PreprocessorConditionsAdvanced = new StringAtom("CodeConversion/PreprocessorConditions/Advanced");
		public static StringAtom SSPanelToLabelFeature = new StringAtom("Sheridan/SSPanelToLabel/SSPanelToLabelFeature");
		public static StringAtom SkeletonsGeneration = new StringAtom("CodeConversion/SkeletonsGeneration/SkeletonsGeneration");
		public static StringAtom OptionalParameter = new StringAtom("CodeConversion/OptionalParameter/OptionalParameter");
		public static StringAtom CodeOrganizationRegionsOrganize = new StringAtom("CodeConversion/CodeOrganizationRegions/CodeOrganizationRegionsOrganize");
		public static StringAtom LineAndShapeToPowerPacks = new StringAtom("CodeConversion/LineAndShape/LineAndShapeToPowerPacks");
		public static StringAtom GenerateProjectAsStubs = new StringAtom("CodeConversion/GenerateProjectAsStubs/GenerateProjectAsStubs");
		/// <summary>
		/// This key has no slash and no category, and its text equals the field name. The same
		/// holds for SharedProjects and CustomFeatures.
		/// </summary>
		public static StringAtom DefaultOptionalValue = new StringAtom("DefaultOptionalValue");
		public static StringAtom MSFlexGridToHelper = new StringAtom("Grids/MSFlexGrid/MSFlexGridToHelper");
		/// <summary>
		/// The stored text is the upper-case WEBGUITEST, not the field name, so text written
		/// elsewhere must match this spelling.
		/// </summary>
		public static StringAtom WebGuiTest = new StringAtom("WEBGUITEST");
		public static StringAtom FreeCOMObjectsMemory = new StringAtom("CodeConversion/FreeCOMObjects/FreeCOMObjectsMemory");
		public static StringAtom SSDesignerWidgetsTabsNative = new StringAtom("Sheridan/SSDesignerWidgetsTabs/SSDesignerWidgetsTabsNative");
		public static StringAtom RichTextBoxNative = new StringAtom("Microsoft/RichTextBox/RichTextBoxNative");
		public static StringAtom SSCalendarWidgetsNative = new StringAtom("Sheridan/SSCalendarWidgets/SSCalendarWidgetsNative");
		/// <summary>
		/// The two TrueDBGrid keys share the prefix Grids/TrueDBGrid/ and differ in the last
		/// segment, ToHelper against ToC1.
		/// </summary>
		public static StringAtom TrueDBGridToHelper = new StringAtom("Grids/TrueDBGrid/TrueDBGridToHelper");
		public static StringAtom TrueDBGridToC1 = new StringAtom("Grids/TrueDBGrid/TrueDBGridToC1");
		public static StringAtom MSACALNative = new StringAtom("Microsoft/MSACAL/MSACALNative");
		/// <summary>
		/// Its last segment keeps the underscore and spells the target out as _to_, while
		/// SSDataWidgetsBNative below uses the same group with a Native suffix.
		/// </summary>
		public static StringAtom SSDataWidgetsBToC1 = new StringAtom("Sheridan/SSDataWidgets_B/SSDataWidgets_B_to_C1");
		public static StringAtom SSListBarNative = new StringAtom("Sheridan/SSListBar/SSListBarNative");
		public static StringAtom VsOcxLibNative = new StringAtom("Others/VsOcxLib/VsOcxLibNative");
		public static StringAtom SSDataWidgetsBNative = new StringAtom("Sheridan/SSDataWidgets_B/SSDataWidgets_BNative");
		public static StringAtom SSSplitterNative = new StringAtom("Sheridan/SSSplitter/SSSplitterNative");
		public static StringAtom StubsExtensionMethods = new StringAtom("CodeConversion/StubsExtensionMethods/StubsExtensionMethods");
		public static StringAtom StubsGeneration = new StringAtom("CodeConversion/StubsGeneration/StubsGeneration");
		public static StringAtom MSComctlLibNative = new StringAtom("Microsoft/MSComctlLib/MSComctlLibNative");
		/// <summary>
		/// The three ErrorHandling keys share CodeConversion/ErrorHandling/. The full text of
		/// ErrorHandlingToTryCatch is a prefix of the WithLambdas key, so matching by prefix rather
		/// than by whole key would hit both.
		/// </summary>
		public static StringAtom ErrorHandlingNone = new StringAtom("CodeConversion/ErrorHandling/ErrorHandlingNone");
		public static StringAtom ErrorHandlingToTryCatchWithLambdas = new StringAtom("CodeConversion/ErrorHandling/ErrorHandlingToTryCatchWithLambdas");
		public static StringAtom ErrorHandlingToTryCatch = new StringAtom("CodeConversion/ErrorHandling/ErrorHandlingToTryCatch");
		/// <summary>
		/// The last segment FPSpread-Net-Direct uses hyphens, unlike the camel-cased options
		/// elsewhere, and is still a single path segment.
		/// </summary>
		public static StringAtom FPSpreadNetDirect = new StringAtom("Grids/FPSpread/FPSpread-Net-Direct");
		public static StringAtom FPSpreadHelper = new StringAtom("Grids/FPSpread/FPSpreadHelper");
		public static StringAtom MSDataGridLibToC1 = new StringAtom("Grids/MSDataGridLib/MSDataGridLibToC1");
		/// <summary>
		/// The field names drop the underscore that the key text keeps. For example,
		/// FormLoadByHelper holds CodeConversion/Form_Load/Form_LoadByHelper.
		/// </summary>
		public static StringAtom FormLoadByHelper = new StringAtom("CodeConversion/Form_Load/Form_LoadByHelper");
		public static StringAtom FormLoadToMethod = new StringAtom("CodeConversion/Form_Load/Form_LoadToMethod");
		public static StringAtom AccusoftNet = new StringAtom("Others/Accusoft/Accusoft-AccusoftNet");
		public static StringAtom ListProNative = new StringAtom("Others/ListPro/ListPro_Native");
		/// <summary>
		/// This key is a phrase with spaces and no slashes. It and ProjectInfoXmlGeneration are the
		/// only two keys written this way.
		/// </summary>
		public static StringAtom FullVersionGeneration = new StringAtom("Full Version Generation");
		/// <summary>
		/// This is one of two LateBindingAccess keys. The other, LateBindingAccessHelper, sits
		/// further down with the same CodeConversion/LateBindingAccess/ prefix.
		/// </summary>
		public static StringAtom LateBindingOnlyDynamic = new StringAtom("CodeConversion/LateBindingAccess/LateBindingOnlyDynamic");
		public static StringAtom DefaultPropertyHelper = new StringAtom("CodeConversion/DefaultProperty/DefaultPropertyHelper");
		public static StringAtom COMSVCSLibNative = new StringAtom("Others/COMSVCSLib/COMSVCSLibNative");
		/// <summary>
		/// The VBCollection pair and the MidLeftRight pair below each share a group and differ only
		/// in their To… suffix.
		/// </summary>
		public static StringAtom VBCollectionToNative = new StringAtom("CodeConversion/VBCollection/VBCollectionToNative");
		public static StringAtom VBCollectionToCompatibility = new StringAtom("CodeConversion/VBCollection/VBCollectionToCompatibility");
		public static StringAtom MidLeftRightToHelpers = new StringAtom("CodeConversion/MidLeftRight/MidLeftRightToHelpers");
		public static StringAtom MidLeftRightToSubString = new StringAtom("CodeConversion/MidLeftRight/MidLeftRightToSubString");
		/// <summary>
		/// Casing of the last segment is not uniform: DAOCOMMON and ADODBCOMMON are upper case,
		/// while RDOCommon is mixed. Edits should copy the text exactly rather than normalize it.
		/// </summary>
		public static StringAtom DAOCommon = new StringAtom("DataAccess/DAO/DAOCOMMON");
		public static StringAtom RDOCommon = new StringAtom("DataAccess/RDO/RDOCommon");
		public static StringAtom ADODBCommon = new StringAtom("DataAccess/ADODB/ADODBCOMMON");
		public static StringAtom XArrayNative = new StringAtom("Others/XArray/XArrayNative");
		public static StringAtom MSXML2Native = new StringAtom("Microsoft/MSXML2/MSXML2Native");
		public static StringAtom SharedProjects = new StringAtom("SharedProjects");
		public static StringAtom LateBindingAccessHelper = new StringAtom("CodeConversion/LateBindingAccess/LateBindingAccessHelper");
		/// <summary>
		/// The ".xml" inside this key is ordinary key text; nothing here treats it as a file name.
		/// </summary>
		public static StringAtom ProjectInfoXmlGeneration = new StringAtom("ProjectInfo.xml Generation");
		public static StringAtom HelpFilesSupportOn = new StringAtom("CodeConversion/HelpFilesSupport/HelpFilesSupportOn");
		public static StringAtom CustomFeatures = new StringAtom("CustomFeatures");
		public static StringAtom MSRDCToHelper = new StringAtom("Microsoft/MSRDC/MSRDCToHelper");
		/// <summary>
		/// AddCOMVisible and HelperClasses share the ActiveX group. Their last segments don't
		/// repeat the group name, unlike most CodeConversion keys.
		/// </summary>
		public static StringAtom AddCOMVisible = new StringAtom("CodeConversion/ActiveX/AddCOMVisible");
		public static StringAtom HelperClasses = new StringAtom("CodeConversion/ActiveX/HelperClasses");
		/// <summary>
		/// RDO and ADODB close the list. Their last segments repeat the group name, and each shares
		/// its group with the matching Common key above.
		/// </summary>
		public static StringAtom RDO = new StringAtom("DataAccess/RDO/RDO");
		public static StringAtom ADODB = new StringAtom("DataAccess/ADODB/ADODB");
	}
}
