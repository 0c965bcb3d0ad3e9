/*
 * Holds a fixed set of symbol atoms, one per public static field, each produced by passing a
 * literal name string to SymbolTable.getSymbol. Other code reads these fields rather than
 * repeating the lookup with the same text. Every lookup runs during the class's static
 * initialization, in the order the fields are written, the first time any member of the class is
 * touched. None of the fields is readonly, so an assignment anywhere replaces the atom that every
 * later reader sees.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_txjudibcmf_gfbuvsft_mtq{
/// <summary>
/// The attribute carries no data here: the class declares no instance fields, and static fields are
/// not part of a serialized object, so none of these atoms is written or restored through
/// serialization.
/// </summary>
[Serializable]
public class FeatureSymbols
{
    /// <summary>
    /// This initializer runs first. If getSymbol throws here or in any later initializer, the type
    /// initializer fails, and from then on every access to any field of this class throws
    /// TypeInitializationException instead of retrying the lookups.
    /// </summary>
    public static SymbolAtom TSwitchableFeatureManager /*"t-switchable-feature-manager"*/ = SymbolTable.getSymbol("t-switchable-feature-manager");
    /// <summary>
    /// The trailing question mark is part of the looked-up string, so any other lookup meant to
    /// reach the same name must include it. The C# field name leaves it out, so the string, not the
    /// field name, is what has to match.
    /// </summary>
    public static SymbolAtom IsOptionalParameterFeatureActive /*"is-optional-parameter-feature-active?"*/ = SymbolTable.getSymbol("is-optional-parameter-feature-active?");
    public static SymbolAtom IsGenerateCodeRegionsFeatureActive /*"is-generate-code-regions-feature-active?"*/ = SymbolTable.getSymbol("is-generate-code-regions-feature-active?");
    public static SymbolAtom GeneratesSharedProject /*"generates-shared-project?"*/ = SymbolTable.getSymbol("generates-shared-project?");
    public static SymbolAtom IsReflectionHelperActive /*"is-reflection-helper-active?"*/ = SymbolTable.getSymbol("is-reflection-helper-active?");
    /// <summary>
    /// This string differs from TSwitchableFeatureManager's only by the surrounding asterisks and
    /// the missing t- prefix. SwitchableFeatureManagerForward further down uses a third spelling,
    /// and each of the three is a separate getSymbol call with different text.
    /// </summary>
    public static SymbolAtom SwitchableFeatureManagerGlobal /*"*switchable-feature-manager*"*/ = SymbolTable.getSymbol("*switchable-feature-manager*");
    /// <summary>
    /// Most strings from here down to AdodbFeature start with sw-feature+ and join their words with
    /// plus signs. Separators are not uniform, though: some use hyphens or underscores inside a
    /// segment, so each string has to be copied exactly rather than rebuilt from its field name.
    /// </summary>
    public static SymbolAtom DiscardsOffFeature /*"sw-feature+discards+off"*/ = SymbolTable.getSymbol("sw-feature+discards+off");
    public static SymbolAtom ExpressionBodiedMembersOnFeature /*"sw-feature+expression+bodied+members+on"*/ = SymbolTable.getSymbol("sw-feature+expression+bodied+members+on");
    public static SymbolAtom AdodbComInteropFeature /*"sw-feature+adodb+cominterop"*/ = SymbolTable.getSymbol("sw-feature+adodb+cominterop");
    public static SymbolAtom TyperConflictResolutionFeature /*"sw-feature+typer+conflict+resolution"*/ = SymbolTable.getSymbol("sw-feature+typer+conflict+resolution");
    public static SymbolAtom TabControlExtensionFeature /*"sw-feature+tabcontrol+extension"*/ = SymbolTable.getSymbol("sw-feature+tabcontrol+extension");
    public static SymbolAtom AutogeneratePinvokeFeature /*"sw-feature+autogenerate+pinvoke"*/ = SymbolTable.getSymbol("sw-feature+autogenerate+pinvoke");
    public static SymbolAtom CommonDialogDeclarationsFeature /*"sw-feature+common+dialog+declarations"*/ = SymbolTable.getSymbol("sw-feature+common+dialog+declarations");
    public static SymbolAtom SheridanThreeDFeature /*"sw-feature+sheridan+threed"*/ = SymbolTable.getSymbol("sw-feature+sheridan+threed");
    public static SymbolAtom SheridanSsActiveTabPanelFeature /*"sw-feature+sheridan+ssactivetabpanel"*/ = SymbolTable.getSymbol("sw-feature+sheridan+ssactivetabpanel");
    public static SymbolAtom GlobalInterfacesFeature /*"sw-feature+global+interfaces"*/ = SymbolTable.getSymbol("sw-feature+global+interfaces");
    public static SymbolAtom AdvancedSharedFilesGenerationFeature /*"sw-feature+advanced+sharedfiles+generation"*/ = SymbolTable.getSymbol("sw-feature+advanced+sharedfiles+generation");
    public static SymbolAtom AdvancedPreprocessorDirectivesFeature /*"sw-feature+advanced+preprocessor+directives"*/ = SymbolTable.getSymbol("sw-feature+advanced+preprocessor+directives");
    /// <summary>
    /// The words after the plus are joined by hyphens, unlike the plus-separated strings around it.
    /// Code that splits or compares these names on plus signs alone would treat sspanel-to-label as
    /// one word.
    /// </summary>
    public static SymbolAtom SspanelToLabelFeature /*"sw-feature+sspanel-to-label"*/ = SymbolTable.getSymbol("sw-feature+sspanel-to-label");
    public static SymbolAtom SkeletonsFeature /*"sw-feature+skeletons"*/ = SymbolTable.getSymbol("sw-feature+skeletons");
    /// <summary>
    /// This string and the one on the next field lack the feature+ segment. Any code that selects
    /// feature names by the sw-feature+ prefix would not pick up these two.
    /// </summary>
    public static SymbolAtom OptionalParameterSwitch /*"sw-optionalparameter"*/ = SymbolTable.getSymbol("sw-optionalparameter");
    public static SymbolAtom CodeRegionsSwitch /*"sw-coderegions"*/ = SymbolTable.getSymbol("sw-coderegions");
    public static SymbolAtom PowerpacksFeature /*"sw-feature+powerpacks"*/ = SymbolTable.getSymbol("sw-feature+powerpacks");
    public static SymbolAtom ProjectAsStubsFeature /*"sw-feature+project-as-stubs"*/ = SymbolTable.getSymbol("sw-feature+project-as-stubs");
    public static SymbolAtom DefaultOptionalValueFeature /*"sw-feature+default-optional-value"*/ = SymbolTable.getSymbol("sw-feature+default-optional-value");
    public static SymbolAtom MsFlexGridToExtendedDataGridViewFlexFeature /*"sw-feature+msflexgrid+to+extendeddatagridviewflex"*/ = SymbolTable.getSymbol("sw-feature+msflexgrid+to+extendeddatagridviewflex");
    public static SymbolAtom WebGuiTestFeature /*"sw-feature+webguitest"*/ = SymbolTable.getSymbol("sw-feature+webguitest");
    public static SymbolAtom FreeComObjectsFeature /*"sw-feature+free-com-objects"*/ = SymbolTable.getSymbol("sw-feature+free-com-objects");
    public static SymbolAtom SsDesignerWidgetsTabsFeature /*"sw-feature+ssdesignerwidgetstabs"*/ = SymbolTable.getSymbol("sw-feature+ssdesignerwidgetstabs");
    public static SymbolAtom RichTextBoxFeature /*"sw-feature+richtextbox"*/ = SymbolTable.getSymbol("sw-feature+richtextbox");
    public static SymbolAtom SsCalendarWidgetsFeature /*"sw-feature+sscalendarwidgets"*/ = SymbolTable.getSymbol("sw-feature+sscalendarwidgets");
    /// <summary>
    /// The strings here and on the next field differ only by the trailing db. Swapping the two
    /// initializers would silently exchange which name each field holds, because both have the same
    /// type.
    /// </summary>
    public static SymbolAtom TrueDbGridLibDbFeature /*"sw-feature+truedbgridlibdb"*/ = SymbolTable.getSymbol("sw-feature+truedbgridlibdb");
    public static SymbolAtom TrueDbGridLibFeature /*"sw-feature+truedbgridlib"*/ = SymbolTable.getSymbol("sw-feature+truedbgridlib");
    public static SymbolAtom MsAcalFeature /*"sw-feature+msacal"*/ = SymbolTable.getSymbol("sw-feature+msacal");
    /// <summary>
    /// The segment uses underscores where most neighbours use plus signs. SsDataWidgetsBFeature
    /// further down shares the same stem without the _to_c1 part, so the two are easy to confuse
    /// when editing.
    /// </summary>
    public static SymbolAtom SsDataWidgetsBToC1Feature /*"sw-feature+ssdatawidgets_b_to_c1"*/ = SymbolTable.getSymbol("sw-feature+ssdatawidgets_b_to_c1");
    public static SymbolAtom SsListBarFeature /*"sw-feature+sslistbar"*/ = SymbolTable.getSymbol("sw-feature+sslistbar");
    public static SymbolAtom VsOcxLibFeature /*"sw-feature+vsocxlib"*/ = SymbolTable.getSymbol("sw-feature+vsocxlib");
    public static SymbolAtom SsDataWidgetsBFeature /*"sw-feature+ssdatawidgets_b"*/ = SymbolTable.getSymbol("sw-feature+ssdatawidgets_b");
    public static SymbolAtom SsSplitterFeature /*"sw-feature+sssplitter"*/ = SymbolTable.getSymbol("sw-feature+sssplitter");
    /// <summary>
    /// This field and StubsGenerationFeature on the next line share the sw-feature+stubs- stem.
    /// ProjectAsStubsFeature and SkeletonsFeature above are spelled independently, so a search on
    /// one stem does not find all of them.
    /// </summary>
    public static SymbolAtom StubsExtensionMethodsFeature /*"sw-feature+stubs-extension-methods"*/ = SymbolTable.getSymbol("sw-feature+stubs-extension-methods");
    public static SymbolAtom StubsGenerationFeature /*"sw-feature+stubs-generation"*/ = SymbolTable.getSymbol("sw-feature+stubs-generation");
    public static SymbolAtom MsComctlLibFeature /*"sw-feature+mscomctllib"*/ = SymbolTable.getSymbol("sw-feature+mscomctllib");
    public static SymbolAtom OnErrorLeaveSameFeature /*"sw-feature+on-error-leave-same"*/ = SymbolTable.getSymbol("sw-feature+on-error-leave-same");
    /// <summary>
    /// The fpspread-direct string extends the fpspread string on the next field. A prefix match on
    /// sw-feature+fpspread would match both.
    /// </summary>
    public static SymbolAtom FpSpreadDirectFeature /*"sw-feature+fpspread-direct"*/ = SymbolTable.getSymbol("sw-feature+fpspread-direct");
    public static SymbolAtom FpSpreadFeature /*"sw-feature+fpspread"*/ = SymbolTable.getSymbol("sw-feature+fpspread");
    public static SymbolAtom MsDataGridLibFeature /*"sw-feature+msdatagridlib"*/ = SymbolTable.getSymbol("sw-feature+msdatagridlib");
    public static SymbolAtom LoadByHelperFeature /*"sw-feature+load-by-helper"*/ = SymbolTable.getSymbol("sw-feature+load-by-helper");
    public static SymbolAtom LoadToMethodFeature /*"sw-feature+load-to-method"*/ = SymbolTable.getSymbol("sw-feature+load-to-method");
    public static SymbolAtom AccusoftFeature /*"sw-feature+accusoft"*/ = SymbolTable.getSymbol("sw-feature+accusoft");
    public static SymbolAtom ListProFeature /*"sw-feature+listpro"*/ = SymbolTable.getSymbol("sw-feature+listpro");
    public static SymbolAtom FullVersionGenerationFeature /*"sw-feature+full-version-generation"*/ = SymbolTable.getSymbol("sw-feature+full-version-generation");
    public static SymbolAtom DynamicVarsOnlyFeature /*"sw-feature+dynamic-vars-only"*/ = SymbolTable.getSymbol("sw-feature+dynamic-vars-only");
    public static SymbolAtom DefaultPropertyFeature /*"sw-feature+default-property"*/ = SymbolTable.getSymbol("sw-feature+default-property");
    public static SymbolAtom ComSvcsLibFeature /*"sw-feature+comsvcslib"*/ = SymbolTable.getSymbol("sw-feature+comsvcslib");
    public static SymbolAtom CollectionToNativeFeature /*"sw-feature+collection-to-native"*/ = SymbolTable.getSymbol("sw-feature+collection-to-native");
    public static SymbolAtom CollectionSpecMapsFeature /*"sw-feature+collection-spec-maps"*/ = SymbolTable.getSymbol("sw-feature+collection-spec-maps");
    /// <summary>
    /// This field and the next share every word except the last, helpers versus substring. Each is
    /// looked up separately, so both names exist side by side regardless of which one other code
    /// checks.
    /// </summary>
    public static SymbolAtom MidLeftRightToHelpersFeature /*"sw-feature+mid+left+right+to+helpers"*/ = SymbolTable.getSymbol("sw-feature+mid+left+right+to+helpers");
    public static SymbolAtom MidLeftRightToSubstringFeature /*"sw-feature+mid+left+right+to+substring"*/ = SymbolTable.getSymbol("sw-feature+mid+left+right+to+substring");
    public static SymbolAtom DaoCommonFeature /*"sw-feature+daocommon"*/ = SymbolTable.getSymbol("sw-feature+daocommon");
    public static SymbolAtom RdoCommonFeature /*"sw-feature+rdocommon"*/ = SymbolTable.getSymbol("sw-feature+rdocommon");
    public static SymbolAtom AdoCommonFeature /*"sw-feature+adocommon"*/ = SymbolTable.getSymbol("sw-feature+adocommon");
    public static SymbolAtom XArrayObjectFeature /*"sw-feature+xarrayobject"*/ = SymbolTable.getSymbol("sw-feature+xarrayobject");
    public static SymbolAtom MsXml2Feature /*"sw-feature+msxml2"*/ = SymbolTable.getSymbol("sw-feature+msxml2");
    public static SymbolAtom SharedFilesPrjFeature /*"sw-feature+shared-files-prj"*/ = SymbolTable.getSymbol("sw-feature+shared-files-prj");
    public static SymbolAtom ReflectionHelperFeature /*"sw-feature+reflection-helper"*/ = SymbolTable.getSymbol("sw-feature+reflection-helper");
    public static SymbolAtom PrjInfoGenerationFeature /*"sw-feature+prj-info-generation"*/ = SymbolTable.getSymbol("sw-feature+prj-info-generation");
    public static SymbolAtom HelpFilesFeature /*"sw-feature+help-files"*/ = SymbolTable.getSymbol("sw-feature+help-files");
    public static SymbolAtom CustomMapsFeature /*"sw-feature+custom-maps"*/ = SymbolTable.getSymbol("sw-feature+custom-maps");
    public static SymbolAtom MsRdcFeature /*"sw-feature+msrdc"*/ = SymbolTable.getSymbol("sw-feature+msrdc");
    public static SymbolAtom ComVisibleFeature /*"sw-feature+com-visible"*/ = SymbolTable.getSymbol("sw-feature+com-visible");
    /// <summary>
    /// As with the fpspread pair above, the activex-exe-as-exe string extends the activex-exe
    /// string on the next field. A prefix test on the shorter one also matches the longer.
    /// </summary>
    public static SymbolAtom ActiveXExeAsExeFeature /*"sw-feature+activex-exe-as-exe"*/ = SymbolTable.getSymbol("sw-feature+activex-exe-as-exe");
    public static SymbolAtom ActiveXExeFeature /*"sw-feature+activex-exe"*/ = SymbolTable.getSymbol("sw-feature+activex-exe");
    public static SymbolAtom RdoFeature /*"sw-feature+rdo"*/ = SymbolTable.getSymbol("sw-feature+rdo");
    public static SymbolAtom AdodbFeature /*"sw-feature+adodb"*/ = SymbolTable.getSymbol("sw-feature+adodb");
    /// <summary>
    /// The leading &gt;&gt; is part of the string. This is the third spelling built around
    /// switchable-feature-manager in this class, after the t- prefixed and asterisk-wrapped ones.
    /// </summary>
    public static SymbolAtom SwitchableFeatureManagerForward /*">>switchable-feature-manager"*/ = SymbolTable.getSymbol(">>switchable-feature-manager");
    /// <summary>
    /// This string and equal? further down have no sw- prefix even though they sit among feature
    /// names. Their position in the list only decides when their lookup runs during static
    /// initialization.
    /// </summary>
    public static SymbolAtom CallXOperator /*"callxoperator"*/ = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OnErrorToTryCatchFeature /*"sw-feature+on-error-to-try-catch"*/ = SymbolTable.getSymbol("sw-feature+on-error-to-try-catch");
    public static SymbolAtom EqualP /*"equal?"*/ = SymbolTable.getSymbol("equal?");
    /// <summary>
    /// The asterisk-wrapped form matches SwitchableFeatureManagerGlobal's pattern. The asterisks
    /// are part of the text handed to getSymbol, so a lookup without them is a different string.
    /// </summary>
    public static SymbolAtom GenerateCSharpGlobal /*"*generate-csharp*"*/ = SymbolTable.getSymbol("*generate-csharp*");
    /// <summary>
    /// The on-error-resume-next-to-try-catch string starts with the same words as
    /// OnErrorToTryCatchFeature's, sw-feature+on-error-, and OnErrorLeaveSameFeature above shares
    /// that stem too. Compare whole strings, not prefixes, to tell these three apart.
    /// </summary>
    public static SymbolAtom OnErrorResumeNextToTryCatchFeature /*"sw-feature+on-error-resume-next-to-try-catch"*/ = SymbolTable.getSymbol("sw-feature+on-error-resume-next-to-try-catch");
    public static SymbolAtom RString /*"r-string"*/ = SymbolTable.getSymbol("r-string");
    public static SymbolAtom FeatureId /*"feature-id"*/ = SymbolTable.getSymbol("feature-id");
    public static SymbolAtom IsFeatureOn /*"is-feature-on?"*/ = SymbolTable.getSymbol("is-feature-on?");
    /// <summary>
    /// This is the last initializer. Once it has run, each field holds whatever getSymbol returned
    /// for its string, and nothing in this class checks those results for null.
    /// </summary>
    public static SymbolAtom FeaturesTable /*"<features-table>"*/ = SymbolTable.getSymbol("<features-table>");
}
}
