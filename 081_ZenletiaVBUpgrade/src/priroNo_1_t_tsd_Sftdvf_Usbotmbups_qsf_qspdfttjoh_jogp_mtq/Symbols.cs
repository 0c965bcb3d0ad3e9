/*
 * Builds a fixed catalogue of runtime symbol atoms. Each public static field is set once by
 * passing its string literal to the parser symbol table's getSymbol and keeping the SymbolAtom it
 * returns, so other code can read a field such as Symbols.ForEach instead of repeating a literal
 * lookup. The class has no methods and no instance state; all of its data sits in these static
 * fields. There is no static constructor, so the runtime may run the initializers at any point
 * before the first field is read. They run in textual order, and if any lookup throws, the whole
 * class becomes unusable.
 */
using Zenletia.Kablok.Runtime.parser;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using RuntimeSymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    /// <summary>
    /// The class is marked serializable but declares no instance fields. Serializers that honour
    /// this attribute write only instance state, so a serialized Symbols object carries none of the
    /// atoms below, which are reached only through the type itself.
    /// </summary>
    [Serializable]
	public class Symbols
	{
        /// <summary>
        /// This lookup for "stats" is the first getSymbol call the class makes, because
        /// initializers run top to bottom. If this call or any later one throws, the type
        /// initializer fails, and every later access to any field of Symbols throws
        /// TypeInitializationException.
        /// </summary>
        public static SymbolAtom Stats = RuntimeSymbolTable.getSymbol("stats");
        /// <summary>
        /// The field name comes from the literal with its punctuation dropped: "&amp;for-each"
        /// becomes ForEach. Only the literal passed to getSymbol decides what is looked up, so
        /// renaming a field leaves its lookup unchanged, while editing a literal changes it.
        /// </summary>
        public static SymbolAtom ForEach = RuntimeSymbolTable.getSymbol("&for-each");
        /// <summary>
        /// Most fields use a literal that is the lowercase, hyphen-joined form of the field name,
        /// as "element" does for Element. The exceptions further down are worth checking before
        /// assuming a literal from a field name.
        /// </summary>
        public static SymbolAtom Element = RuntimeSymbolTable.getSymbol("element");
        public static SymbolAtom Group = RuntimeSymbolTable.getSymbol("group");
        public static SymbolAtom Step = RuntimeSymbolTable.getSymbol("step");
        /// <summary>
        /// For ("&amp;for") and ForEach ("&amp;for-each") are separate lookups with separate
        /// literals. Code that needs both must read both fields; one cannot be derived from the
        /// other.
        /// </summary>
        public static SymbolAtom For = RuntimeSymbolTable.getSymbol("&for");
        /// <summary>
        /// Counter, Start, End, Step and Next carry no ampersand in their literals, whereas For,
        /// ForEach, Seq, While, Do and If do. The ampersand is part of the string handed to
        /// getSymbol, not decoration on the field.
        /// </summary>
        public static SymbolAtom Counter = RuntimeSymbolTable.getSymbol("counter");
        public static SymbolAtom Start = RuntimeSymbolTable.getSymbol("start");
        public static SymbolAtom End = RuntimeSymbolTable.getSymbol("end");
        public static SymbolAtom Next = RuntimeSymbolTable.getSymbol("next");
        /// <summary>
        /// NextName is looked up with "next-name", separate from Next's "next". Each hyphen in a
        /// literal becomes a word boundary in the PascalCase field name, which is the usual mapping
        /// in this class.
        /// </summary>
        public static SymbolAtom NextName = RuntimeSymbolTable.getSymbol("next-name");
        public static SymbolAtom Seq = RuntimeSymbolTable.getSymbol("&seq");
        public static SymbolAtom While = RuntimeSymbolTable.getSymbol("&while");
        /// <summary>
        /// Do is looked up with "&amp;do". DoWhile further down uses "do-while" with no ampersand,
        /// and VbDoCondition uses "vb-do-condition", so these are three different strings.
        /// </summary>
        public static SymbolAtom Do = RuntimeSymbolTable.getSymbol("&do");
        public static SymbolAtom VbDoCondition = RuntimeSymbolTable.getSymbol("vb-do-condition");
        /// <summary>
        /// Stat ("stat"), ElseStat ("else-stat") and Statement ("statement") are three separate
        /// lookups. Statement and IsStatement differ only by the trailing question mark in their
        /// literals.
        /// </summary>
        public static SymbolAtom Stat = RuntimeSymbolTable.getSymbol("stat");
        public static SymbolAtom ElseStat = RuntimeSymbolTable.getSymbol("else-stat");
        public static SymbolAtom If = RuntimeSymbolTable.getSymbol("&if");
        /// <summary>
        /// A field name starting with Is usually stands for a literal ending in a question mark:
        /// IsLineIf is looked up with "line-if?". The pattern is loose, though: IsAPropWithLet's
        /// literal has no question mark, and SegmentIncludes's literal has one.
        /// </summary>
        public static SymbolAtom IsLineIf = RuntimeSymbolTable.getSymbol("line-if?");
        public static SymbolAtom Condition = RuntimeSymbolTable.getSymbol("condition");
        /// <summary>
        /// LineIf ("&amp;line-if") and IsLineIf ("line-if?") share the same words but differ in
        /// leading and trailing punctuation, so they are looked up with different strings.
        /// </summary>
        public static SymbolAtom LineIf = RuntimeSymbolTable.getSymbol("&line-if");
        public static SymbolAtom ElseIfPairs = RuntimeSymbolTable.getSymbol("else-if-pairs");
        /// <summary>
        /// The Ppinfo prefix on a field name mirrors the "ppinfo-" prefix of its literal. This
        /// literal and PpinfoCheckUcPropertiesMaps's literal further down differ only by the
        /// trailing "-elseifs".
        /// </summary>
        public static SymbolAtom PpinfoCheckUcPropertiesMapsElseifs = RuntimeSymbolTable.getSymbol("ppinfo-check-uc-properties-maps-elseifs");
        public static SymbolAtom Statement = RuntimeSymbolTable.getSymbol("statement");
        /// <summary>
        /// CallExplicit is looked up with "&amp;call-explicit". It shares the "&amp;call" start
        /// with Call two lines below, but the two are distinct strings.
        /// </summary>
        public static SymbolAtom CallExplicit = RuntimeSymbolTable.getSymbol("&call-explicit");
        /// <summary>
        /// CallTag is looked up with "call", and Call below with "&amp;call". The Tag suffix gives
        /// this field a different C# name from Call, whose literal carries the ampersand.
        /// </summary>
        public static SymbolAtom CallTag = RuntimeSymbolTable.getSymbol("call");
        public static SymbolAtom Call = RuntimeSymbolTable.getSymbol("&call");
        public static SymbolAtom IsStatement = RuntimeSymbolTable.getSymbol("statement?");
        /// <summary>
        /// ParamList ("&amp;param-list"), Params ("params") and MapParams ("map-params") are three
        /// unrelated strings, even though their field names share the Param stem.
        /// </summary>
        public static SymbolAtom ParamList = RuntimeSymbolTable.getSymbol("&param-list");
        /// <summary>
        /// Dot is looked up with "&amp;dot". CompleteNameToDot further down writes the "-&gt;" of
        /// "complete-name-&gt;dot" as To in its field name.
        /// </summary>
        public static SymbolAtom Dot = RuntimeSymbolTable.getSymbol("&dot");
        public static SymbolAtom Propbag = RuntimeSymbolTable.getSymbol("propbag");
        /// <summary>
        /// Here the "is-" belongs to the literal itself ("is-a-real-property?"), unlike IsLineIf,
        /// where Is stands only for the trailing question mark.
        /// </summary>
        public static SymbolAtom IsARealProperty = RuntimeSymbolTable.getSymbol("is-a-real-property?");
        public static SymbolAtom PropertyId = RuntimeSymbolTable.getSymbol("property-id");
        public static SymbolAtom Id = RuntimeSymbolTable.getSymbol("&id");
        /// <summary>
        /// Set uses "&amp;set". AssignCompound uses the two-character "&amp;=", and AssignOp
        /// further down uses the bare "=", so the ampersand is the only difference between those
        /// two lookups.
        /// </summary>
        public static SymbolAtom Set = RuntimeSymbolTable.getSymbol("&set");
        public static SymbolAtom AssignCompound = RuntimeSymbolTable.getSymbol("&=");
        /// <summary>
        /// DesignName is looked up with "designname", which has no hyphen. A search for
        /// "design-name" will not find this literal.
        /// </summary>
        public static SymbolAtom DesignName = RuntimeSymbolTable.getSymbol("designname");
        public static SymbolAtom PropName = RuntimeSymbolTable.getSymbol("prop-name");
        public static SymbolAtom PpinfoCheckUcPropertiesMaps = RuntimeSymbolTable.getSymbol("ppinfo-check-uc-properties-maps");
        public static SymbolAtom NewName = RuntimeSymbolTable.getSymbol("new-name");
        public static SymbolAtom PpinfoAddUcPropertiesMap = RuntimeSymbolTable.getSymbol("ppinfo-add-uc-properties-map");
        /// <summary>
        /// The Tag suffix follows no single rule. ObjectTag, StringTag and NamespaceTag use the
        /// plain word ("object", "string", "namespace"), but TypeTag is looked up with "t".
        /// </summary>
        public static SymbolAtom ObjectTag = RuntimeSymbolTable.getSymbol("object");
        /// <summary>
        /// FullTypeName's literal "fulltypename" has no hyphens, whereas FullName's literal is
        /// "full-name". The field names hide this difference.
        /// </summary>
        public static SymbolAtom FullTypeName = RuntimeSymbolTable.getSymbol("fulltypename");
        public static SymbolAtom PpinfoGetUcPropertiesMap = RuntimeSymbolTable.getSymbol("ppinfo-get-uc-properties-map");
        /// <summary>
        /// Literals wrapped in asterisks, such as "*ppinfo-uc-make-mapped-vars-public*", lose the
        /// asterisks in the field name. The asterisks are still part of the string passed to
        /// getSymbol, so leaving them out would look up a different name.
        /// </summary>
        public static SymbolAtom PpinfoUcMakeMappedVarsPublic = RuntimeSymbolTable.getSymbol("*ppinfo-uc-make-mapped-vars-public*");
        public static SymbolAtom PpinfoUcPropertiesMappedVars = RuntimeSymbolTable.getSymbol("*ppinfo-uc-properties-mapped-vars*");
        /// <summary>
        /// PpinfoUcPropertiesMapsTable is the asterisk-wrapped "*ppinfo-uc-properties-maps-table*".
        /// It is not the same string as PpinfoGetUcPropertiesMap or PpinfoAddUcPropertiesMap just
        /// above.
        /// </summary>
        public static SymbolAtom PpinfoUcPropertiesMapsTable = RuntimeSymbolTable.getSymbol("*ppinfo-uc-properties-maps-table*");
        /// <summary>
        /// The new- and old- literals come in matching pairs: "new-opt?" with "old-opt?",
        /// "new-byval?" with "old-byval?", "new-default-value" with "old-default-value", and
        /// NewArgName with OldArgName.
        /// </summary>
        public static SymbolAtom IsNewOpt = RuntimeSymbolTable.getSymbol("new-opt?");
        public static SymbolAtom IsNewByval = RuntimeSymbolTable.getSymbol("new-byval?");
        public static SymbolAtom NewDefaultValue = RuntimeSymbolTable.getSymbol("new-default-value");
        public static SymbolAtom IsOldOpt = RuntimeSymbolTable.getSymbol("old-opt?");
        public static SymbolAtom IsOldByval = RuntimeSymbolTable.getSymbol("old-byval?");
        public static SymbolAtom OldDefaultValue = RuntimeSymbolTable.getSymbol("old-default-value");
        public static SymbolAtom NewArgName = RuntimeSymbolTable.getSymbol("new-arg-name");
        /// <summary>
        /// Rest2 and Rest1 put the digit straight after the word with no hyphen, as FullArgName1
        /// and FullArgName2 do. MappingOleColor1 and MappingOleColor2 instead have a hyphen before
        /// the digit in their literals.
        /// </summary>
        public static SymbolAtom Rest2 = RuntimeSymbolTable.getSymbol("rest2");
        /// <summary>
        /// ArgParamarray is looked up with "&amp;arg-paramarray", which has an ampersand and a
        /// single hyphen. The field name capitalises only the first letter of paramarray.
        /// </summary>
        public static SymbolAtom ArgParamarray = RuntimeSymbolTable.getSymbol("&arg-paramarray");
        public static SymbolAtom Rest1 = RuntimeSymbolTable.getSymbol("rest1");
        public static SymbolAtom NewArgs = RuntimeSymbolTable.getSymbol("new-args");
        public static SymbolAtom OldArgs = RuntimeSymbolTable.getSymbol("old-args");
        /// <summary>
        /// IsOldType ("old-type?") and OldType ("old-type") below differ only by the question mark,
        /// and IsNewType ("new-type?") and NewType ("new-type") follow the same pattern.
        /// </summary>
        public static SymbolAtom IsOldType = RuntimeSymbolTable.getSymbol("old-type?");
        public static SymbolAtom IsNewType = RuntimeSymbolTable.getSymbol("new-type?");
        public static SymbolAtom OldArgName = RuntimeSymbolTable.getSymbol("old-arg-name");
        /// <summary>
        /// The two "ppinfo-add-changed-…-in-type-corrector-info" literals differ only in args
        /// versus type. PpinfoAddTypeCorrectorType and PpinfoGetTypeCorrectorType below also differ
        /// only in add versus get.
        /// </summary>
        public static SymbolAtom PpinfoAddChangedArgsInTypeCorrectorInfo = RuntimeSymbolTable.getSymbol("ppinfo-add-changed-args-in-type-corrector-info");
        public static SymbolAtom PpinfoAddChangedTypeInTypeCorrectorInfo = RuntimeSymbolTable.getSymbol("ppinfo-add-changed-type-in-type-corrector-info");
        public static SymbolAtom OldType = RuntimeSymbolTable.getSymbol("old-type");
        public static SymbolAtom PpinfoAddTypeCorrectorType = RuntimeSymbolTable.getSymbol("ppinfo-add-type-corrector-type");
        public static SymbolAtom ElementCompleteName = RuntimeSymbolTable.getSymbol("element-complete-name");
        public static SymbolAtom PpinfoGetTypeCorrectorType = RuntimeSymbolTable.getSymbol("ppinfo-get-type-corrector-type");
        /// <summary>
        /// Most load- literals have a save- literal that matches word for word, such as
        /// "load-type-corrector-info" and "save-type-corrector-info". LoadArrayDimensionUsage and
        /// LoadProjectBinaryName differ from the nearest save literals, "save-array-dimension-info"
        /// and "save-project-binary".
        /// </summary>
        public static SymbolAtom LoadTypeCorrectorInfo = RuntimeSymbolTable.getSymbol("load-type-corrector-info");
        public static SymbolAtom PpinfoTypeCorrectorTable = RuntimeSymbolTable.getSymbol("*ppinfo-type-corrector-table*");
        /// <summary>
        /// SegmentUnique ("segment-unique") and SegmentUniqueEqual ("segment-unique-equal") further
        /// down are separate lookups. The second only adds a suffix.
        /// </summary>
        public static SymbolAtom SegmentUnique = RuntimeSymbolTable.getSymbol("segment-unique");
        public static SymbolAtom VarName = RuntimeSymbolTable.getSymbol("var-name");
        public static SymbolAtom PpinfoAddControlArray = RuntimeSymbolTable.getSymbol("ppinfo-add-control-arrray");
        public static SymbolAtom PpinfoControlArrays = RuntimeSymbolTable.getSymbol("*ppinfo-control-arrays*");
        /// <summary>
        /// This literal ends in a question mark even though the field name has no Is prefix. Do not
        /// rely on the field name to tell whether a literal is a predicate-style name.
        /// </summary>
        public static SymbolAtom PpinfoExistsIndexerName = RuntimeSymbolTable.getSymbol("ppinfo-exists-indexer-name?");
        public static SymbolAtom PropertyCompleteName = RuntimeSymbolTable.getSymbol("property-complete-name");
        public static SymbolAtom PpinfoAddIndexerName = RuntimeSymbolTable.getSymbol("ppinfo-add-indexer-name");
        public static SymbolAtom PpinfoIndexersTable = RuntimeSymbolTable.getSymbol("*ppinfo-indexers-table*");
        /// <summary>
        /// GetNextUnmarkedElement and GetNextMarkedElement further down differ only by "un" in both
        /// the field name and the literal.
        /// </summary>
        public static SymbolAtom GetNextUnmarkedElement = RuntimeSymbolTable.getSymbol("get-next-unmarked-element");
        /// <summary>
        /// ByrefParamToByval ("byref-param-to-byval") has no plus sign.
        /// PpinfoByrefConvertParamToByval's literal "ppinfo-byref+convert-param-to-byval" has one,
        /// which its field name drops.
        /// </summary>
        public static SymbolAtom ByrefParamToByval = RuntimeSymbolTable.getSymbol("byref-param-to-byval");
        public static SymbolAtom UserLibraries = RuntimeSymbolTable.getSymbol("*user-libraries*");
        /// <summary>
        /// SegmentIncludes is looked up with "segment-includes?", a question-mark literal behind a
        /// field with no Is prefix. HashMultiElemIncludes follows the same pattern.
        /// </summary>
        public static SymbolAtom SegmentIncludes = RuntimeSymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom ParamChars = RuntimeSymbolTable.getSymbol("param-chars");
        public static SymbolAtom MethodChars = RuntimeSymbolTable.getSymbol("method-chars");
        /// <summary>
        /// ProjectName uses "project-name", while CurrentProjectName further down uses
        /// "*project-name*". The field names differ more than the literals, which differ only by
        /// the wrapping asterisks.
        /// </summary>
        public static SymbolAtom ProjectName = RuntimeSymbolTable.getSymbol("project-name");
        public static SymbolAtom PrjChars = RuntimeSymbolTable.getSymbol("prj-chars");
        /// <summary>
        /// StringTag uses "string", and IsStringQuery further down uses "string?". The two field
        /// names were kept apart with Tag and Query suffixes that the literals do not contain.
        /// </summary>
        public static SymbolAtom StringTag = RuntimeSymbolTable.getSymbol("string");
        public static SymbolAtom OtherFullName = RuntimeSymbolTable.getSymbol("other-full-name");
        public static SymbolAtom PpinfoByrefConvertParamToByval = RuntimeSymbolTable.getSymbol("ppinfo-byref+convert-param-to-byval");
        public static SymbolAtom CompleteNameToDot = RuntimeSymbolTable.getSymbol("complete-name->dot");
        public static SymbolAtom ReportErrorToConsole = RuntimeSymbolTable.getSymbol("report-error-to-console");
        public static SymbolAtom UnexpectedArgumentsInfo = RuntimeSymbolTable.getSymbol("unexpected-arguments-info");
        public static SymbolAtom UpdateArgumentsInfo = RuntimeSymbolTable.getSymbol("update-arguments-info");
        /// <summary>
        /// FirstParam and SecondParam are looked up with the short literals "p1" and "p2".
        /// Searching source for the field names will not show the strings used; the same holds for
        /// OptionSymbol with "opt".
        /// </summary>
        public static SymbolAtom FirstParam = RuntimeSymbolTable.getSymbol("p1");
        public static SymbolAtom SecondParam = RuntimeSymbolTable.getSymbol("p2");
        public static SymbolAtom OptionSymbol = RuntimeSymbolTable.getSymbol("opt");
        public static SymbolAtom GetArgumentsInfo = RuntimeSymbolTable.getSymbol("get-arguments-info");
        public static SymbolAtom ParamName = RuntimeSymbolTable.getSymbol("param-name");
        public static SymbolAtom MethodName = RuntimeSymbolTable.getSymbol("method-name");
        public static SymbolAtom FullName = RuntimeSymbolTable.getSymbol("full-name");
        /// <summary>
        /// This literal is the one above it, PpinfoByrefConvertParamToByval, with "-2" appended.
        /// The field name keeps the digit and drops the hyphen.
        /// </summary>
        public static SymbolAtom PpinfoByrefConvertParamToByval2 = RuntimeSymbolTable.getSymbol("ppinfo-byref+convert-param-to-byval-2");
        /// <summary>
        /// FullArgName2, FullArgName1 and FullArgName below are three separate lookups. The digits
        /// come straight after "name" with no hyphen.
        /// </summary>
        public static SymbolAtom FullArgName2 = RuntimeSymbolTable.getSymbol("full-arg-name2");
        public static SymbolAtom FullArgName1 = RuntimeSymbolTable.getSymbol("full-arg-name1");
        public static SymbolAtom SharedFileModules = RuntimeSymbolTable.getSymbol("*shared-file-modules*");
        public static SymbolAtom CurrentModuleName = RuntimeSymbolTable.getSymbol("*current-module-name*");
        public static SymbolAtom SubAndArgName = RuntimeSymbolTable.getSymbol("sub-and-arg-name");
        /// <summary>
        /// OriginalFileNameGlobal uses "*original-file-name*", while OriginalFileName further down
        /// uses "original-file-name". The Global suffix is in the field name only, not in the
        /// literal.
        /// </summary>
        public static SymbolAtom OriginalFileNameGlobal = RuntimeSymbolTable.getSymbol("*original-file-name*");
        public static SymbolAtom UniqueSharedFileParameterId = RuntimeSymbolTable.getSymbol("unique-shared-file-parameter-id");
        public static SymbolAtom FullArgName = RuntimeSymbolTable.getSymbol("full-arg-name");
        /// <summary>
        /// ByrefGraph ("*byref-graph*") and ConstantsGraph ("*constants-graph*") use asterisks, but
        /// DependencyGraph uses the "&gt;&gt;" prefix. The three graph fields do not share one
        /// literal style.
        /// </summary>
        public static SymbolAtom ByrefGraph = RuntimeSymbolTable.getSymbol("*byref-graph*");
        public static SymbolAtom GetNextMarkedElement = RuntimeSymbolTable.getSymbol("get-next-marked-element");
        public static SymbolAtom DoWhile = RuntimeSymbolTable.getSymbol("do-while");
        /// <summary>
        /// ConstantToReadonly's literal "constant-to-readonly" uses the singular and has no
        /// asterisks. PpinfoConstantsToReadonly further down uses "*ppinfo+constants-to-readonly*".
        /// </summary>
        public static SymbolAtom ConstantToReadonly = RuntimeSymbolTable.getSymbol("constant-to-readonly");
        public static SymbolAtom ProcessResults = RuntimeSymbolTable.getSymbol("process-results");
        public static SymbolAtom FullConstantName2 = RuntimeSymbolTable.getSymbol("full-constant-name2");
        public static SymbolAtom FullConstantName1 = RuntimeSymbolTable.getSymbol("full-constant-name1");
        public static SymbolAtom AddDependency = RuntimeSymbolTable.getSymbol("add-dependency");
        public static SymbolAtom MarkElement = RuntimeSymbolTable.getSymbol("mark-element");
        /// <summary>
        /// PreProcessingPhaseVar uses "*pre-processing-phase*", and PreProcessingPhase further down
        /// uses "pre-processing-phase". The Var suffix stands in for the asterisks, which the field
        /// name cannot contain.
        /// </summary>
        public static SymbolAtom PreProcessingPhaseVar = RuntimeSymbolTable.getSymbol("*pre-processing-phase*");
        public static SymbolAtom Modifiers = RuntimeSymbolTable.getSymbol("modifiers");
        public static SymbolAtom FullConstantName = RuntimeSymbolTable.getSymbol("full-constant-name");
        public static SymbolAtom RegisterElement = RuntimeSymbolTable.getSymbol("register-element");
        public static SymbolAtom PpinfoConstansAddInfo = RuntimeSymbolTable.getSymbol("ppinfo-constans+add-info");
        /// <summary>
        /// Literals that start with "&gt;&gt;", such as "&gt;&gt;dependency-graph", keep that
        /// prefix only in the string. The field name drops it, as ByrefInfoEntry,
        /// ConstantsInfoEntry and MultipleHashtable also do.
        /// </summary>
        public static SymbolAtom DependencyGraph = RuntimeSymbolTable.getSymbol(">>dependency-graph");
        public static SymbolAtom ConstantsGraph = RuntimeSymbolTable.getSymbol("*constants-graph*");
        public static SymbolAtom PpinfoConstantsToReadonly = RuntimeSymbolTable.getSymbol("*ppinfo+constants-to-readonly*");
        public static SymbolAtom PpinfoGetEnumAccessModifier = RuntimeSymbolTable.getSymbol("ppinfo-get-enum-access-modifier");
        public static SymbolAtom IsAClassWithInterface = RuntimeSymbolTable.getSymbol("is-a-class-with-interface?");
        public static SymbolAtom CoclassSufixStr = RuntimeSymbolTable.getSymbol("*coclass-sufix-str*");
        public static SymbolAtom PpinfoExistsEnumName = RuntimeSymbolTable.getSymbol("ppinfo-exists-enum-name?");
        /// <summary>
        /// PpinfoGetEnumClassName and PpinfoGetTargetEnumClassName differ only by "target-".
        /// PpinfoAddEnumClassName below is the add form of the first.
        /// </summary>
        public static SymbolAtom PpinfoGetEnumClassName = RuntimeSymbolTable.getSymbol("ppinfo-get-enum-class-name");
        public static SymbolAtom PpinfoGetTargetEnumClassName = RuntimeSymbolTable.getSymbol("ppinfo-get-target-enum-class-name");
        /// <summary>
        /// IsEmptySegment is looked up with "empty-segment?". The "is-" exists only in the field
        /// name here, unlike IsAClassWithInterface, whose literal starts with "is-".
        /// </summary>
        public static SymbolAtom IsEmptySegment = RuntimeSymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom AccessModifier = RuntimeSymbolTable.getSymbol("access-modifier");
        public static SymbolAtom SegmentFirst = RuntimeSymbolTable.getSymbol("segment-first");
        /// <summary>
        /// Public uses "&amp;public", and IsPublic further down uses "is-public?". Both the prefix
        /// and the suffix of the literals differ between these two fields.
        /// </summary>
        public static SymbolAtom Public = RuntimeSymbolTable.getSymbol("&public");
        public static SymbolAtom EnumName = RuntimeSymbolTable.getSymbol("enum-name");
        public static SymbolAtom PpinfoAddEnumClassName = RuntimeSymbolTable.getSymbol("ppinfo-add-enum-class-name");
        /// <summary>
        /// Functype and FunType further down differ in C# only by the case of one letter, yet they
        /// are looked up with "functype" and "&amp;fun-type". Picking the wrong one by autocomplete
        /// looks up a different string.
        /// </summary>
        public static SymbolAtom Functype = RuntimeSymbolTable.getSymbol("functype");
        /// <summary>
        /// ArgumentTypes is looked up with "argstypes", whereas ArgsTypes further down uses
        /// "args-types". NewArgType's literal "newargstype" has no hyphens either.
        /// </summary>
        public static SymbolAtom ArgumentTypes = RuntimeSymbolTable.getSymbol("argstypes");
        /// <summary>
        /// Arg uses "arg", and ArgMarker further down uses "&amp;arg". The Marker suffix marks the
        /// ampersand form, as TypeMarker does for "&amp;type".
        /// </summary>
        public static SymbolAtom Arg = RuntimeSymbolTable.getSymbol("arg");
        public static SymbolAtom NewArgType = RuntimeSymbolTable.getSymbol("newargstype");
        /// <summary>
        /// ArgumentName is looked up with "argname", and ArgName further down with "arg-name".
        /// These are two distinct strings behind very similar field names.
        /// </summary>
        public static SymbolAtom ArgumentName = RuntimeSymbolTable.getSymbol("argname");
        public static SymbolAtom IsOptional = RuntimeSymbolTable.getSymbol("optional?");
        /// <summary>
        /// Redim uses "&amp;redim", and IsRedim below uses "redim?". The same word carries
        /// different punctuation in each literal.
        /// </summary>
        public static SymbolAtom Redim = RuntimeSymbolTable.getSymbol("&redim");
        /// <summary>
        /// ParamSymbol is looked up with the single-character literal "p". The field name does not
        /// reveal the string.
        /// </summary>
        public static SymbolAtom ParamSymbol = RuntimeSymbolTable.getSymbol("p");
        public static SymbolAtom IsRedim = RuntimeSymbolTable.getSymbol("redim?");
        /// <summary>
        /// TypeTag is looked up with "t", not "type". The "type" literal belongs to TypeSlot, and
        /// "&amp;type" to TypeMarker.
        /// </summary>
        public static SymbolAtom TypeTag = RuntimeSymbolTable.getSymbol("t");
        /// <summary>
        /// Inside Symbols, the simple name Array now refers to this field, so any code added to
        /// this class that needs System.Array must qualify it.
        /// </summary>
        public static SymbolAtom Array = RuntimeSymbolTable.getSymbol("&array");
        public static SymbolAtom GetArraySizes = RuntimeSymbolTable.getSymbol("getarraysizes");
        public static SymbolAtom Sizes = RuntimeSymbolTable.getSymbol("sizes");
        public static SymbolAtom PpinfoExistsType = RuntimeSymbolTable.getSymbol("ppinfo-exists-type?");
        public static SymbolAtom OtherType = RuntimeSymbolTable.getSymbol("other-type");
        public static SymbolAtom FirstTypes = RuntimeSymbolTable.getSymbol("first-types");
        /// <summary>
        /// As with Array, this field named ValueType hides System.ValueType for simple-name lookups
        /// inside Symbols.
        /// </summary>
        public static SymbolAtom ValueType = RuntimeSymbolTable.getSymbol("value-type");
        /// <summary>
        /// IsAPropWithLet's literal "is-a-prop-with-let" has no question mark. IsPropWithLetOrSet's
        /// literal "prop-with-let-or-set?" has one but no "is-".
        /// </summary>
        public static SymbolAtom IsAPropWithLet = RuntimeSymbolTable.getSymbol("is-a-prop-with-let");
        public static SymbolAtom PropertiesTable = RuntimeSymbolTable.getSymbol("*properties-table*");
        public static SymbolAtom IsAPropWithSet = RuntimeSymbolTable.getSymbol("is-a-prop-with-set");
        public static SymbolAtom HashMultiElemIncludes = RuntimeSymbolTable.getSymbol("hash-multi-elem-includes?");
        public static SymbolAtom IsPropWithLetOrSet = RuntimeSymbolTable.getSymbol("prop-with-let-or-set?");
        public static SymbolAtom PpinfoGetPropertyType = RuntimeSymbolTable.getSymbol("ppinfo-get-property-type");
        public static SymbolAtom VbType = RuntimeSymbolTable.getSymbol("vb-type");
        /// <summary>
        /// Byval ("&amp;byval") and IsByval ("byval?") are separate strings. Optional
        /// ("&amp;optional") and IsOptional ("optional?") follow the same pattern.
        /// </summary>
        public static SymbolAtom Byval = RuntimeSymbolTable.getSymbol("&byval");
        public static SymbolAtom DefaultValue = RuntimeSymbolTable.getSymbol("default-value");
        public static SymbolAtom ArgName = RuntimeSymbolTable.getSymbol("arg-name");
        public static SymbolAtom IsByval = RuntimeSymbolTable.getSymbol("byval?");
        /// <summary>
        /// HasOptional's literal "has-optional?" keeps the "has-" prefix inside the string, unlike
        /// the Is prefix, which is often only in the field name.
        /// </summary>
        public static SymbolAtom HasOptional = RuntimeSymbolTable.getSymbol("has-optional?");
        public static SymbolAtom Optional = RuntimeSymbolTable.getSymbol("&optional");
        public static SymbolAtom ArgMarker = RuntimeSymbolTable.getSymbol("&arg");
        public static SymbolAtom Args = RuntimeSymbolTable.getSymbol("args");
        public static SymbolAtom ArgType = RuntimeSymbolTable.getSymbol("arg-type");
        public static SymbolAtom IsTyped = RuntimeSymbolTable.getSymbol("typed?");
        /// <summary>
        /// The two set-inner-collection literals add "set-" in front of the two inner-collection
        /// literals that follow, and the key-type variants add "-key" in both pairs.
        /// </summary>
        public static SymbolAtom SetInnerCollectionKeyType = RuntimeSymbolTable.getSymbol("set-inner-collection-key-type");
        public static SymbolAtom SetInnerCollectionType = RuntimeSymbolTable.getSymbol("set-inner-collection-type");
        public static SymbolAtom InnerCollectionKeyType = RuntimeSymbolTable.getSymbol("inner-collection-key-type");
        public static SymbolAtom InnerCollectionType = RuntimeSymbolTable.getSymbol("inner-collection-type");
        public static SymbolAtom EvalTypeInEnvironment = RuntimeSymbolTable.getSymbol("eval-type-in-environment");
        public static SymbolAtom PpinfoGetType = RuntimeSymbolTable.getSymbol("ppinfo-get-type");
        public static SymbolAtom ResultType = RuntimeSymbolTable.getSymbol("result-type");
        /// <summary>
        /// NewArgsTypes and NewRetType are the "new-" forms of ArgsTypes ("args-types") and RetType
        /// ("ret-type"), which follow FunType.
        /// </summary>
        public static SymbolAtom NewArgsTypes = RuntimeSymbolTable.getSymbol("new-args-types");
        public static SymbolAtom NewRetType = RuntimeSymbolTable.getSymbol("new-ret-type");
        public static SymbolAtom FunType = RuntimeSymbolTable.getSymbol("&fun-type");
        public static SymbolAtom ArgsTypes = RuntimeSymbolTable.getSymbol("args-types");
        public static SymbolAtom RetType = RuntimeSymbolTable.getSymbol("ret-type");
        public static SymbolAtom PpinfoMergeType = RuntimeSymbolTable.getSymbol("ppinfo-merge-type");
        public static SymbolAtom Variant = RuntimeSymbolTable.getSymbol("&variant");
        public static SymbolAtom IsPublic = RuntimeSymbolTable.getSymbol("is-public?");
        /// <summary>
        /// The literal "*symbols-diff-type-decl-in-vb6*" ends in a digit inside the asterisks. The
        /// field name keeps the digit as Vb6.
        /// </summary>
        public static SymbolAtom SymbolsDiffTypeDeclInVb6 = RuntimeSymbolTable.getSymbol("*symbols-diff-type-decl-in-vb6*");
        public static SymbolAtom PpinfoAddDimensionsForArray = RuntimeSymbolTable.getSymbol("ppinfo-add-dimensions-for-array");
        public static SymbolAtom OriginalType = RuntimeSymbolTable.getSymbol("original-type");
        public static SymbolAtom PpinfoPutType = RuntimeSymbolTable.getSymbol("ppinfo-put-type");
        /// <summary>
        /// Each option and mapping literal between here and StandardSubOptions, except
        /// StandardTypeOptionsWithInterfaceVerification, has a counterpart prefixed with "ppinfo-"
        /// in the block from PpinfoStandardFunOptionsForInterface to PpinfoStandardSubOptions, in
        /// the same relative order.
        /// </summary>
        public static SymbolAtom StandardFunOptionsForInterface = RuntimeSymbolTable.getSymbol("standard-fun-options-for-interface");
        public static SymbolAtom InterfaceName = RuntimeSymbolTable.getSymbol("interface-name");
        public static SymbolAtom ClassName = RuntimeSymbolTable.getSymbol("class-name");
        public static SymbolAtom StandardSubOptionsForInterface = RuntimeSymbolTable.getSymbol("standard-sub-options-for-interface");
        public static SymbolAtom MapParams = RuntimeSymbolTable.getSymbol("map-params");
        public static SymbolAtom MapId = RuntimeSymbolTable.getSymbol("map-id");
        public static SymbolAtom FunName = RuntimeSymbolTable.getSymbol("fun-name");
        public static SymbolAtom SpecialSharedFileMapping = RuntimeSymbolTable.getSymbol("special-shared-file-mapping");
        /// <summary>
        /// MappingOleColor2, MappingOleColor1 and MappingOleColor below are three separate lookups.
        /// The first two have a hyphen before the digit in their literals.
        /// </summary>
        public static SymbolAtom MappingOleColor2 = RuntimeSymbolTable.getSymbol("mapping-ole-color-2");
        public static SymbolAtom TargetPropName = RuntimeSymbolTable.getSymbol("target-prop-name");
        public static SymbolAtom OrigPropName = RuntimeSymbolTable.getSymbol("orig-prop-name");
        public static SymbolAtom MappingOleColor1 = RuntimeSymbolTable.getSymbol("mapping-ole-color-1");
        public static SymbolAtom MappingOleColor = RuntimeSymbolTable.getSymbol("mapping-ole-color");
        public static SymbolAtom FieldOptionsForActivexModules = RuntimeSymbolTable.getSymbol("field-options-for-activex-modules");
        public static SymbolAtom StandardFunOptionsDynamicName = RuntimeSymbolTable.getSymbol("standard-fun-options-dynamic-name");
        public static SymbolAtom Kind = RuntimeSymbolTable.getSymbol("kind");
        public static SymbolAtom CondForOverrideEvent = RuntimeSymbolTable.getSymbol("cond-for-override-event");
        public static SymbolAtom StandardSubOptionsDynamicName = RuntimeSymbolTable.getSymbol("standard-sub-options-dynamic-name");
        public static SymbolAtom StandardFieldOptionsForEnum = RuntimeSymbolTable.getSymbol("standard-field-options-for-enum");
        public static SymbolAtom NewType = RuntimeSymbolTable.getSymbol("new-type");
        public static SymbolAtom CondForOverrideProp = RuntimeSymbolTable.getSymbol("cond-for-override-prop");
        public static SymbolAtom StandardFieldOptionsDynamicName = RuntimeSymbolTable.getSymbol("standard-field-options-dynamic-name");
        /// <summary>
        /// IsRenames ("renames?") and Renames ("renames") differ only by the question mark.
        /// Renamings and RenamingTable further down use different stems again.
        /// </summary>
        public static SymbolAtom IsRenames = RuntimeSymbolTable.getSymbol("renames?");
        public static SymbolAtom StandardFunArgsForcedOptions = RuntimeSymbolTable.getSymbol("standard-fun-args-forced-options");
        public static SymbolAtom StandardSubArgsForcedOptions = RuntimeSymbolTable.getSymbol("standard-sub-args-forced-options");
        public static SymbolAtom StandardFunArgsForcedOptionsDynamicName = RuntimeSymbolTable.getSymbol("standard-fun-args-forced-options-dynamic-name");
        /// <summary>
        /// AccessLevel ("access-level") is separate from AccessModifier ("access-modifier")
        /// earlier, and from PpinfoGetEnumAccessModifier.
        /// </summary>
        public static SymbolAtom AccessLevel = RuntimeSymbolTable.getSymbol("access-level");
        public static SymbolAtom CurModule = RuntimeSymbolTable.getSymbol("cur-module");
        public static SymbolAtom CondForOverrideMethod = RuntimeSymbolTable.getSymbol("cond-for-override-method");
        public static SymbolAtom Name = RuntimeSymbolTable.getSymbol("name");
        public static SymbolAtom Renames = RuntimeSymbolTable.getSymbol("renames");
        public static SymbolAtom StandardSubArgsForcedOptionsDynamicName = RuntimeSymbolTable.getSymbol("standard-sub-args-forced-options-dynamic-name");
        public static SymbolAtom FieldName = RuntimeSymbolTable.getSymbol("field-name");
        public static SymbolAtom StandardFieldOptions = RuntimeSymbolTable.getSymbol("standard-field-options");
        public static SymbolAtom StandardFunOptions = RuntimeSymbolTable.getSymbol("standard-fun-options");
        public static SymbolAtom MemberName = RuntimeSymbolTable.getSymbol("member-name");
        public static SymbolAtom StandardSubOptions = RuntimeSymbolTable.getSymbol("standard-sub-options");
        /// <summary>
        /// TypeSlot holds the lookup for the plain "type". The C# name Type was not used, so
        /// System.Type is not hidden inside this class.
        /// </summary>
        public static SymbolAtom TypeSlot = RuntimeSymbolTable.getSymbol("type");
        /// <summary>
        /// This is the one option literal in this group with no "ppinfo-" counterpart further down.
        /// </summary>
        public static SymbolAtom StandardTypeOptionsWithInterfaceVerification = RuntimeSymbolTable.getSymbol("standard-type-options-with-interface-verification");
        /// <summary>
        /// "hash-table-equal" splits hash and table with a hyphen, whereas
        /// "segment-&gt;hashtable-equal" and "hashtable-&gt;segment" write hashtable as one word.
        /// Searches need both spellings.
        /// </summary>
        public static SymbolAtom HashTableEqual = RuntimeSymbolTable.getSymbol("hash-table-equal");
        public static SymbolAtom PpinfoStandardFunOptionsForInterface = RuntimeSymbolTable.getSymbol("ppinfo-standard-fun-options-for-interface");
        public static SymbolAtom PpinfoStandardSubOptionsForInterface = RuntimeSymbolTable.getSymbol("ppinfo-standard-sub-options-for-interface");
        public static SymbolAtom PpinfoSpecialSharedFileMapping = RuntimeSymbolTable.getSymbol("ppinfo-special-shared-file-mapping");
        public static SymbolAtom PpinfoMappingOleColor2 = RuntimeSymbolTable.getSymbol("ppinfo-mapping-ole-color-2");
        public static SymbolAtom PpinfoMappingOleColor1 = RuntimeSymbolTable.getSymbol("ppinfo-mapping-ole-color-1");
        public static SymbolAtom PpinfoMappingOleColor = RuntimeSymbolTable.getSymbol("ppinfo-mapping-ole-color");
        public static SymbolAtom PpinfoFieldOptionsForActivexModules = RuntimeSymbolTable.getSymbol("ppinfo-field-options-for-activex-modules");
        public static SymbolAtom PpinfoStandardFunOptionsDynamicName = RuntimeSymbolTable.getSymbol("ppinfo-standard-fun-options-dynamic-name");
        public static SymbolAtom PpinfoStandardSubOptionsDynamicName = RuntimeSymbolTable.getSymbol("ppinfo-standard-sub-options-dynamic-name");
        public static SymbolAtom PpinfoStandardFieldOptionsForEnum = RuntimeSymbolTable.getSymbol("ppinfo-standard-field-options-for-enum");
        public static SymbolAtom PpinfoStandardFieldOptionsDynamicName = RuntimeSymbolTable.getSymbol("ppinfo-standard-field-options-dynamic-name");
        public static SymbolAtom PpinfoStandardFunArgsForcedOptions = RuntimeSymbolTable.getSymbol("ppinfo-standard-fun-args-forced-options");
        public static SymbolAtom PpinfoStandardSubArgsForcedOptions = RuntimeSymbolTable.getSymbol("ppinfo-standard-sub-args-forced-options");
        public static SymbolAtom PpinfoStandardFunArgsForcedOptionsDynamicName = RuntimeSymbolTable.getSymbol("ppinfo-standard-fun-args-forced-options-dynamic-name");
        public static SymbolAtom PpinfoStandardSubArgsForcedOptionsDynamicName = RuntimeSymbolTable.getSymbol("ppinfo-standard-sub-args-forced-options-dynamic-name");
        public static SymbolAtom PpinfoStandardFieldOptions = RuntimeSymbolTable.getSymbol("ppinfo-standard-field-options");
        public static SymbolAtom PpinfoStandardFunOptions = RuntimeSymbolTable.getSymbol("ppinfo-standard-fun-options");
        public static SymbolAtom PpinfoStandardSubOptions = RuntimeSymbolTable.getSymbol("ppinfo-standard-sub-options");
        public static SymbolAtom PpinfoConstructor = RuntimeSymbolTable.getSymbol("ppinfo-constructor");
        /// <summary>
        /// MarkerSymbol and KeySymbol are looked up with the one-letter literals "m" and "k".
        /// SegmentSymbol ("s") and ExprSymbol ("x") follow the same style.
        /// </summary>
        public static SymbolAtom MarkerSymbol = RuntimeSymbolTable.getSymbol("m");
        /// <summary>
        /// PpinfoMappings ("*ppinfo-mappings*"), PpinfoMapping ("ppinfo-mapping") and Mapping
        /// ("mapping") are three distinct strings that differ by asterisks, plural and prefix.
        /// </summary>
        public static SymbolAtom PpinfoMappings = RuntimeSymbolTable.getSymbol("*ppinfo-mappings*");
        public static SymbolAtom KeySymbol = RuntimeSymbolTable.getSymbol("k");
        /// <summary>
        /// PpinfoPutMap, PpinfoPutTypeMap and PpinfoPutType earlier are separate "ppinfo-put-…"
        /// literals.
        /// </summary>
        public static SymbolAtom PpinfoPutMap = RuntimeSymbolTable.getSymbol("ppinfo-put-map");
        public static SymbolAtom PpinfoMapping = RuntimeSymbolTable.getSymbol("ppinfo-mapping");
        public static SymbolAtom Bag = RuntimeSymbolTable.getSymbol("bag");
        public static SymbolAtom Mapping = RuntimeSymbolTable.getSymbol("mapping");
        public static SymbolAtom PpinfoPutTypeMap = RuntimeSymbolTable.getSymbol("ppinfo-put-type-map");
        public static SymbolAtom GetResourcesNameFinal = RuntimeSymbolTable.getSymbol("get-resources-name-final");
        public static SymbolAtom NamespaceTag = RuntimeSymbolTable.getSymbol("namespace");
        public static SymbolAtom OriginalFileName = RuntimeSymbolTable.getSymbol("original-file-name");
        /// <summary>
        /// Gethash and Puthash use the unhyphenated "gethash" and "puthash", while MakehashEqual
        /// uses "makehash-equal".
        /// </summary>
        public static SymbolAtom Gethash = RuntimeSymbolTable.getSymbol("gethash");
        public static SymbolAtom SegmentUniqueEqual = RuntimeSymbolTable.getSymbol("segment-unique-equal");
        public static SymbolAtom ResultantNamespaces = RuntimeSymbolTable.getSymbol("resultant-namespaces");
        public static SymbolAtom PpinfoAddSharedFileNamespace = RuntimeSymbolTable.getSymbol("ppinfo-add-shared-file-namespace");
        public static SymbolAtom IsNull = RuntimeSymbolTable.getSymbol("null?");
        public static SymbolAtom BaseOutputPath = RuntimeSymbolTable.getSymbol("*base-output-path*");
        public static SymbolAtom AppendSegment = RuntimeSymbolTable.getSymbol("append-segment");
        /// <summary>
        /// Nextproj, CurProj and GetProject are looked up with the unhyphenated "nextproj",
        /// "curproj" and "getproject", unlike CurModule's "cur-module".
        /// </summary>
        public static SymbolAtom Nextproj = RuntimeSymbolTable.getSymbol("nextproj");
        public static SymbolAtom IsStringQuery = RuntimeSymbolTable.getSymbol("string?");
        public static SymbolAtom StringLength = RuntimeSymbolTable.getSymbol("string-length");
        public static SymbolAtom RetrieveNextProjectPpinfoPath = RuntimeSymbolTable.getSymbol("retrieve-next-project-ppinfo-path");
        public static SymbolAtom CurProj = RuntimeSymbolTable.getSymbol("curproj");
        public static SymbolAtom GetProject = RuntimeSymbolTable.getSymbol("getproject");
        /// <summary>
        /// The literal is "crsprojectinfo-getoption", with a single hyphen. The field name follows
        /// that split.
        /// </summary>
        public static SymbolAtom CrsprojectinfoGetoption = RuntimeSymbolTable.getSymbol("crsprojectinfo-getoption");
        public static SymbolAtom SolName = RuntimeSymbolTable.getSymbol("sol-name");
        public static SymbolAtom ProfPaths = RuntimeSymbolTable.getSymbol("prof-paths");
        public static SymbolAtom SegmentSymbol = RuntimeSymbolTable.getSymbol("s");
        public static SymbolAtom ModuleNames = RuntimeSymbolTable.getSymbol("module-names");
        public static SymbolAtom PrjName = RuntimeSymbolTable.getSymbol("prj-name");
        /// <summary>
        /// MName is looked up with "m-name", which is not the same string as ModuleName's
        /// "module-name".
        /// </summary>
        public static SymbolAtom MName = RuntimeSymbolTable.getSymbol("m-name");
        public static SymbolAtom SaveDuplicatedTypesWithProjectName = RuntimeSymbolTable.getSymbol("save-duplicated-types-with-project-name");
        public static SymbolAtom KeyValuePairSegment = RuntimeSymbolTable.getSymbol("key-value-pair-segment");
        public static SymbolAtom IsFromUserLibrary = RuntimeSymbolTable.getSymbol("is-from-user-library?");
        public static SymbolAtom IsCompleteNameFromOtherProject = RuntimeSymbolTable.getSymbol("is-complete-name-from-other-project?");
        public static SymbolAtom RemoveIfNotFound = RuntimeSymbolTable.getSymbol("remove-if-not-found?");
        public static SymbolAtom GetLastLeftSide = RuntimeSymbolTable.getSymbol("get-last-left-side");
        public static SymbolAtom TypeMarker = RuntimeSymbolTable.getSymbol("&type");
        public static SymbolAtom GetCompleteName = RuntimeSymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom IsEqual = RuntimeSymbolTable.getSymbol("equal?");
        public static SymbolAtom Value = RuntimeSymbolTable.getSymbol("value");
        public static SymbolAtom Key = RuntimeSymbolTable.getSymbol("key");
        public static SymbolAtom TableName = RuntimeSymbolTable.getSymbol("table-name");
        public static SymbolAtom Path = RuntimeSymbolTable.getSymbol("path");
        /// <summary>
        /// IsMultiProjectsActivated uses "is-multi-projects-activated?", and MultiProjectsActivated
        /// further down uses "multi-projects-activated?". The pair differs only by "is-".
        /// </summary>
        public static SymbolAtom IsMultiProjectsActivated = RuntimeSymbolTable.getSymbol("is-multi-projects-activated?");
        /// <summary>
        /// This field is named SymbolTable, so inside Symbols that simple name resolves to the
        /// field rather than to the parser's SymbolTable type. That is why every initializer calls
        /// getSymbol through the RuntimeSymbolTable alias. A bare SymbolTable.getSymbol here would
        /// be looked up on this field's SymbolAtom type.
        /// </summary>
        public static SymbolAtom SymbolTable = RuntimeSymbolTable.getSymbol("*symbol-table*");
        public static SymbolAtom UpdateByrefUserHints = RuntimeSymbolTable.getSymbol("update-byref-user-hints");
        /// <summary>
        /// CreateMultipleHashtable's literal "createmultiplehashtable" has no hyphens, whereas
        /// MultipleHashtable's is "&gt;&gt;multiple-hashtable".
        /// </summary>
        public static SymbolAtom SegmentToHashtableEqual = RuntimeSymbolTable.getSymbol("segment->hashtable-equal");
        public static SymbolAtom CreateMultipleHashtable = RuntimeSymbolTable.getSymbol("createmultiplehashtable");
        public static SymbolAtom Puthash = RuntimeSymbolTable.getSymbol("puthash");
        public static SymbolAtom MakehashEqual = RuntimeSymbolTable.getSymbol("makehash-equal");
        /// <summary>
        /// InnerHash and HashtableSegment below are plain hyphenated literals. HashtableToSegment
        /// writes "-&gt;" as To in the field name.
        /// </summary>
        public static SymbolAtom InnerHash = RuntimeSymbolTable.getSymbol("inner-hash");
        public static SymbolAtom HashtableSegment = RuntimeSymbolTable.getSymbol("hashtable-segment");
        public static SymbolAtom TypeName = RuntimeSymbolTable.getSymbol("type-name");
        public static SymbolAtom TypeInfo = RuntimeSymbolTable.getSymbol("type-info");
        public static SymbolAtom Modules = RuntimeSymbolTable.getSymbol("modules");
        public static SymbolAtom ModuleName = RuntimeSymbolTable.getSymbol("module-name");
        /// <summary>
        /// MergeValuesInTable, IncludeValuesInTableDeclLevel and IncludeValuesInTable are separate
        /// literals. The middle one only adds "-decl-level" to the last.
        /// </summary>
        public static SymbolAtom MergeValuesInTable = RuntimeSymbolTable.getSymbol("merge-values-in-table");
        public static SymbolAtom IsLoadingInfoForCurProject = RuntimeSymbolTable.getSymbol("loading-info-for-cur-project?");
        public static SymbolAtom IncludeValuesInTableDeclLevel = RuntimeSymbolTable.getSymbol("include-values-in-table-decl-level");
        /// <summary>
        /// TypeMapsTableToActivex, MapsTable, PpinfoMapsTable and PpinfoTypeMapsTable are all
        /// asterisk-wrapped literals with overlapping words, so check the exact string before
        /// reusing one.
        /// </summary>
        public static SymbolAtom TypeMapsTableToActivex = RuntimeSymbolTable.getSymbol("*type-maps-table-to-activex*");
        public static SymbolAtom ProcessMaps = RuntimeSymbolTable.getSymbol("process-maps");
        public static SymbolAtom MapsTable = RuntimeSymbolTable.getSymbol("*maps-table*");
        public static SymbolAtom LoadRenamingsInfo = RuntimeSymbolTable.getSymbol("load-renamings-info");
        public static SymbolAtom ByrefInfoEntry = RuntimeSymbolTable.getSymbol(">>byref-info-entry");
        /// <summary>
        /// PpinfoByrefAddInfo's literal keeps a plus sign after "byref". The field name drops it,
        /// as other "+" literals' field names do.
        /// </summary>
        public static SymbolAtom PpinfoByrefAddInfo = RuntimeSymbolTable.getSymbol("ppinfo-byref+add-info");
        public static SymbolAtom ConstantsInfoEntry = RuntimeSymbolTable.getSymbol(">>constants-info-entry");
        public static SymbolAtom Params = RuntimeSymbolTable.getSymbol("params");
        public static SymbolAtom PpinfoConstantsAddInfo = RuntimeSymbolTable.getSymbol("ppinfo-constants+add-info");
        public static SymbolAtom GlobalInterfacesAddProjectBinaryName = RuntimeSymbolTable.getSymbol("global-interfaces-add-project-binary-name");
        public static SymbolAtom IncludeValuesInTable = RuntimeSymbolTable.getSymbol("include-values-in-table");
        public static SymbolAtom ProbeFile = RuntimeSymbolTable.getSymbol("probe-file");
        /// <summary>
        /// LoadMultilingual, LoadClassesWithInterface, LoadRenamingsInfo and LoadUserHints have no
        /// save- literal in this class.
        /// </summary>
        public static SymbolAtom LoadMultilingual = RuntimeSymbolTable.getSymbol("load-multilingual");
        public static SymbolAtom LoadClassesWithInterface = RuntimeSymbolTable.getSymbol("load-classes-with-interface");
        public static SymbolAtom LoadDuplicatedTypesInfo = RuntimeSymbolTable.getSymbol("load-duplicated-types-info");
        public static SymbolAtom LoadArgumentsInfo = RuntimeSymbolTable.getSymbol("load-arguments-info");
        public static SymbolAtom LoadConstantsInfo = RuntimeSymbolTable.getSymbol("load-constants-info");
        public static SymbolAtom LoadSharedFilesInfo = RuntimeSymbolTable.getSymbol("load-shared-files-info");
        public static SymbolAtom RetrieveAllProjectPpinfoPath = RuntimeSymbolTable.getSymbol("retrieve-all-project-ppinfo-path");
        public static SymbolAtom ProjReferences = RuntimeSymbolTable.getSymbol("proj-references");
        public static SymbolAtom LoadControlArrayInfo = RuntimeSymbolTable.getSymbol("load-control-array-info");
        public static SymbolAtom LoadArrayDimensionUsage = RuntimeSymbolTable.getSymbol("load-array-dimension-usage");
        public static SymbolAtom LoadSharedFilesBridgeData = RuntimeSymbolTable.getSymbol("load-shared-files-bridge-data");
        public static SymbolAtom LoadNativeVarRenamings = RuntimeSymbolTable.getSymbol("load-native-var-renamings");
        /// <summary>
        /// PpinfoApplyAllProjects, PpinfoApplyBeforePreProcessing and PpinfoApply further down
        /// share the "ppinfo-apply" start but are separate strings.
        /// </summary>
        public static SymbolAtom PpinfoApplyAllProjects = RuntimeSymbolTable.getSymbol("ppinfo-apply-all-projects");
        /// <summary>
        /// CurrentPrjPreProcessPath's literal spells "pre-process" with a hyphen.
        /// SolutionPreprocessPath's literal spells "preprocess" as one word.
        /// </summary>
        public static SymbolAtom CurrentPrjPreProcessPath = RuntimeSymbolTable.getSymbol("*current-prj-pre-process-path*");
        public static SymbolAtom LoadUserDefinedEvents = RuntimeSymbolTable.getSymbol("load-user-defined-events");
        public static SymbolAtom LoadComponentServerInfo = RuntimeSymbolTable.getSymbol("load-component-server-info");
        public static SymbolAtom LoadEnumsQualificationInfo = RuntimeSymbolTable.getSymbol("load-enums-qualification-info");
        public static SymbolAtom LoadTypingInfo = RuntimeSymbolTable.getSymbol("load-typing-info");
        public static SymbolAtom LoadProjectBinaryName = RuntimeSymbolTable.getSymbol("load-project-binary-name");
        public static SymbolAtom LoadPublicClasses = RuntimeSymbolTable.getSymbol("load-public-classes");
        public static SymbolAtom LoadInterfacesInfo = RuntimeSymbolTable.getSymbol("load-interfaces-info");
        public static SymbolAtom PpinfoApplyBeforePreProcessing = RuntimeSymbolTable.getSymbol("ppinfo-apply-before-pre-processing");
        public static SymbolAtom LoadUserHints = RuntimeSymbolTable.getSymbol("load-user-hints");
        /// <summary>
        /// The byref and constants "…+process-info-and-get-results" literals differ only in the
        /// word before the plus sign.
        /// </summary>
        public static SymbolAtom PpinfoByrefProcessInfoAndGetResults = RuntimeSymbolTable.getSymbol("ppinfo-byref+process-info-and-get-results");
        public static SymbolAtom TargetDirectoryName = RuntimeSymbolTable.getSymbol("target-directory-name");
        public static SymbolAtom PpinfoConstantsProcessInfoAndGetResults = RuntimeSymbolTable.getSymbol("ppinfo-constants+process-info-and-get-results");
        /// <summary>
        /// IsSegment uses "segment?", and Segment further down uses "segment". The two differ only
        /// by the question mark.
        /// </summary>
        public static SymbolAtom IsSegment = RuntimeSymbolTable.getSymbol("segment?");
        public static SymbolAtom AssignOp = RuntimeSymbolTable.getSymbol("=");
        public static SymbolAtom ClearPpinfoTypesTables = RuntimeSymbolTable.getSymbol("clear-ppinfo-types-tables");
        /// <summary>
        /// StackTrace, ExceptionMessage, VbLogLevelError and Logmessage use hyphenated literals
        /// except "logmessage", which is one word.
        /// </summary>
        public static SymbolAtom StackTrace = RuntimeSymbolTable.getSymbol("stack-trace");
        public static SymbolAtom ExceptionMessage = RuntimeSymbolTable.getSymbol("exception-message");
        public static SymbolAtom VbLogLevelError = RuntimeSymbolTable.getSymbol("vb-log-level-error");
        public static SymbolAtom Logmessage = RuntimeSymbolTable.getSymbol("logmessage");
        public static SymbolAtom LoadUcPropertiesMapsInfo = RuntimeSymbolTable.getSymbol("load-uc-properties-maps-info");
        public static SymbolAtom LoadIndexersInfo = RuntimeSymbolTable.getSymbol("load-indexers-info");
        public static SymbolAtom Prj = RuntimeSymbolTable.getSymbol("prj");
        public static SymbolAtom LoadMappingsInfo = RuntimeSymbolTable.getSymbol("load-mappings-info");
        public static SymbolAtom TryCatch = RuntimeSymbolTable.getSymbol("try-catch");
        public static SymbolAtom ReferenceLibraries = RuntimeSymbolTable.getSymbol("reference-libraries");
        public static SymbolAtom InReferenceLibraries = RuntimeSymbolTable.getSymbol("in-reference-libraries");
        /// <summary>
        /// GreaterThan is looked up with the one-character "&gt;", and AssignOp with "=". These
        /// operator literals have no letters.
        /// </summary>
        public static SymbolAtom SegmentLength = RuntimeSymbolTable.getSymbol("segment-length");
        public static SymbolAtom GreaterThan = RuntimeSymbolTable.getSymbol(">");
        public static SymbolAtom PpinfoApply = RuntimeSymbolTable.getSymbol("ppinfo-apply");
        public static SymbolAtom NativeVarRenamings = RuntimeSymbolTable.getSymbol("*native-var-renamings*");
        /// <summary>
        /// GlobalVars ("--global-vars") and ProjectType ("--project-type") carry a double-hyphen
        /// prefix that their field names drop.
        /// </summary>
        public static SymbolAtom GlobalVars = RuntimeSymbolTable.getSymbol("--global-vars");
        public static SymbolAtom ActivexComponentsManager = RuntimeSymbolTable.getSymbol("*activex-components-manager*");
        public static SymbolAtom ProjectType = RuntimeSymbolTable.getSymbol("--project-type");
        public static SymbolAtom PpinfoEnumsQualificationTable = RuntimeSymbolTable.getSymbol("*ppinfo-enums-qualification-table*");
        /// <summary>
        /// The literal contains "-&amp;-" between namespaces and resxfullnames, and the field name
        /// drops that ampersand along with the asterisks.
        /// </summary>
        public static SymbolAtom SharedFilesNamespacesResxfullnames = RuntimeSymbolTable.getSymbol("*shared-files-namespaces-&-resxfullnames*");
        public static SymbolAtom SharedFilesBridgeData = RuntimeSymbolTable.getSymbol("*shared-files-bridge-data*");
        public static SymbolAtom ArrayDimensionUsage = RuntimeSymbolTable.getSymbol("*array-dimension-usage*");
        public static SymbolAtom PpinfoTypesTable = RuntimeSymbolTable.getSymbol("*ppinfo-types-table*");
        public static SymbolAtom PpinfoTypeMapsTable = RuntimeSymbolTable.getSymbol("*ppinfo-type-maps-table*");
        public static SymbolAtom PpinfoMapsTable = RuntimeSymbolTable.getSymbol("*ppinfo-maps-table*");
        public static SymbolAtom RenamingTable = RuntimeSymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom Renamings = RuntimeSymbolTable.getSymbol("renamings");
        public static SymbolAtom PpinfoByrefArgumentsTable = RuntimeSymbolTable.getSymbol("*ppinfo-byref-arguments-table*");
        public static SymbolAtom PpinfoConstantsTable = RuntimeSymbolTable.getSymbol("*ppinfo-constants-table*");
        /// <summary>
        /// ExposedUserTypes ("*exposed-user-types*") and UserTypes ("*user-types*") further down
        /// are separate asterisk-wrapped strings.
        /// </summary>
        public static SymbolAtom ExposedUserTypes = RuntimeSymbolTable.getSymbol("*exposed-user-types*");
        public static SymbolAtom InterfaceInfo = RuntimeSymbolTable.getSymbol("interface-info");
        public static SymbolAtom SaveSegmentWithProjectName = RuntimeSymbolTable.getSymbol("save-segment-with-project-name");
        public static SymbolAtom InterfacesManager = RuntimeSymbolTable.getSymbol("*interfaces-manager*");
        public static SymbolAtom ClassesWithInterface = RuntimeSymbolTable.getSymbol("classes-with-interface");
        /// <summary>
        /// ProjectBinaryName is the asterisk form "*project-binary-name*". LoadProjectBinaryName
        /// and GlobalInterfacesAddProjectBinaryName build longer literals around the same words.
        /// </summary>
        public static SymbolAtom ProjectBinaryName = RuntimeSymbolTable.getSymbol("*project-binary-name*");
        public static SymbolAtom SegmentFlatten = RuntimeSymbolTable.getSymbol("segment-flatten");
        public static SymbolAtom SaveFile = RuntimeSymbolTable.getSymbol("save-file");
        public static SymbolAtom UserTypes = RuntimeSymbolTable.getSymbol("*user-types*");
        public static SymbolAtom HashtableToSegment = RuntimeSymbolTable.getSymbol("hashtable->segment");
        public static SymbolAtom ToSegment = RuntimeSymbolTable.getSymbol("to-segment");
        /// <summary>
        /// CurrentProjectName is looked up with "*project-name*". The Current prefix in the field
        /// name has no counterpart in the literal.
        /// </summary>
        public static SymbolAtom CurrentProjectName = RuntimeSymbolTable.getSymbol("*project-name*");
        public static SymbolAtom StringAppend = RuntimeSymbolTable.getSymbol("string-append");
        /// <summary>
        /// ListStar's literal "list*" ends with a single asterisk and is not wrapped. The field
        /// name spells the asterisk out as Star.
        /// </summary>
        public static SymbolAtom ListStar = RuntimeSymbolTable.getSymbol("list*");
        /// <summary>
        /// Epair ("epair") and EpairName ("epair-name") are separate lookups. The literals keep
        /// epair as one word.
        /// </summary>
        public static SymbolAtom Epair = RuntimeSymbolTable.getSymbol("epair");
        public static SymbolAtom EpairName = RuntimeSymbolTable.getSymbol("epair-name");
        public static SymbolAtom TableInfo = RuntimeSymbolTable.getSymbol("table-info");
        public static SymbolAtom MultipleHashtable = RuntimeSymbolTable.getSymbol(">>multiple-hashtable");
        public static SymbolAtom ListName = RuntimeSymbolTable.getSymbol("list-name");
        public static SymbolAtom CurrentList = RuntimeSymbolTable.getSymbol("current-list");
        public static SymbolAtom FileContent = RuntimeSymbolTable.getSymbol("file-content");
        public static SymbolAtom NewFileInfoName = RuntimeSymbolTable.getSymbol("new-file-info-name");
        public static SymbolAtom FileInfoName = RuntimeSymbolTable.getSymbol("file-info-name");
        /// <summary>
        /// The save- block from here to SaveInterfacesInfo mostly mirrors the load- literals
        /// earlier. PpinfoSave afterwards is a separate literal without a "save-" start.
        /// </summary>
        public static SymbolAtom SaveUserDefinedEvents = RuntimeSymbolTable.getSymbol("save-user-defined-events");
        public static SymbolAtom SaveProjectBinary = RuntimeSymbolTable.getSymbol("save-project-binary");
        public static SymbolAtom SaveUcPropertiesMapsInfo = RuntimeSymbolTable.getSymbol("save-uc-properties-maps-info");
        public static SymbolAtom SaveTypeCorrectorInfo = RuntimeSymbolTable.getSymbol("save-type-corrector-info");
        public static SymbolAtom SaveIndexersInfo = RuntimeSymbolTable.getSymbol("save-indexers-info");
        public static SymbolAtom SaveControlArrayInfo = RuntimeSymbolTable.getSymbol("save-control-array-info");
        public static SymbolAtom SaveArrayDimensionInfo = RuntimeSymbolTable.getSymbol("save-array-dimension-info");
        public static SymbolAtom SaveSharedFilesBridgeData = RuntimeSymbolTable.getSymbol("save-shared-files-bridge-data");
        public static SymbolAtom SolutionPreprocessPath = RuntimeSymbolTable.getSymbol("*solution-preprocess-path*");
        public static SymbolAtom SaveNativeVarRenamings = RuntimeSymbolTable.getSymbol("save-native-var-renamings");
        public static SymbolAtom SaveDuplicatedTypesInfo = RuntimeSymbolTable.getSymbol("save-duplicated-types-info");
        public static SymbolAtom SaveComponentServerInfo = RuntimeSymbolTable.getSymbol("save-component-server-info");
        public static SymbolAtom SaveEnumsQualificationInfo = RuntimeSymbolTable.getSymbol("save-enums-qualification-info");
        public static SymbolAtom SaveSharedFilesInfo = RuntimeSymbolTable.getSymbol("save-shared-files-info");
        public static SymbolAtom SaveTypingInfo = RuntimeSymbolTable.getSymbol("save-typing-info");
        public static SymbolAtom SaveMappingsInfo = RuntimeSymbolTable.getSymbol("save-mappings-info");
        public static SymbolAtom SaveArgumentsInfo = RuntimeSymbolTable.getSymbol("save-arguments-info");
        public static SymbolAtom SaveConstantsInfo = RuntimeSymbolTable.getSymbol("save-constants-info");
        public static SymbolAtom SavePublicClasses = RuntimeSymbolTable.getSymbol("save-public-classes");
        /// <summary>
        /// TargetDir ("target-dir") and TargetDirectoryName ("target-directory-name") earlier are
        /// unrelated strings despite the shared start.
        /// </summary>
        public static SymbolAtom TargetDir = RuntimeSymbolTable.getSymbol("target-dir");
        public static SymbolAtom SaveInterfacesInfo = RuntimeSymbolTable.getSymbol("save-interfaces-info");
        public static SymbolAtom PpinfoSave = RuntimeSymbolTable.getSymbol("ppinfo-save");
        public static SymbolAtom MultiProjectsActivated = RuntimeSymbolTable.getSymbol("multi-projects-activated?");
        /// <summary>
        /// CurrentPhase is the asterisk-wrapped "*current-phase*". MigrationPhase and
        /// PreProcessingPhase below are plain literals.
        /// </summary>
        public static SymbolAtom CurrentPhase = RuntimeSymbolTable.getSymbol("*current-phase*");
        public static SymbolAtom MigrationPhase = RuntimeSymbolTable.getSymbol("migration-phase");
        public static SymbolAtom PreProcessingPhase = RuntimeSymbolTable.getSymbol("pre-processing-phase");
        public static SymbolAtom Segment = RuntimeSymbolTable.getSymbol("segment");
        /// <summary>
        /// CallxOperator is looked up with "callxoperator", which is one word with no hyphens.
        /// </summary>
        public static SymbolAtom CallxOperator = RuntimeSymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = RuntimeSymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = RuntimeSymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = RuntimeSymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = RuntimeSymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = RuntimeSymbolTable.getSymbol("new-rest");
        /// <summary>
        /// ExprSymbol is looked up with the one-letter "x".
        /// </summary>
        public static SymbolAtom ExprSymbol = RuntimeSymbolTable.getSymbol("x");
        /// <summary>
        /// Eval ("eval") and EvalDepthFirst ("eval-depth-first") are separate lookups. Result sits
        /// between them in declaration order but is unrelated to them.
        /// </summary>
        public static SymbolAtom Eval = RuntimeSymbolTable.getSymbol("eval");
        public static SymbolAtom Result = RuntimeSymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = RuntimeSymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// This is the last initializer, so the type's static initialization finishes only after
        /// this getSymbol call returns.
        /// </summary>
        public static SymbolAtom DeffIdentation = RuntimeSymbolTable.getSymbol("*deff-identation*");
	}
}
