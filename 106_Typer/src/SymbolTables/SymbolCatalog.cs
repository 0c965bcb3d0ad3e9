/*
 * Resolves a long, fixed list of script-level names into SymbolAtom values once, by passing each
 * string literal to the runtime parser's SymbolTable.getSymbol inside a static field initializer,
 * so other code can read a prepared atom instead of looking the name up itself. All state lives in
 * public static fields. The instance constructor sets nothing, and instances carry no data. No
 * initializer reads another field, so declaration order changes only the order in which the
 * lookups run, not the value any field holds. None of the fields is readonly, so an assignment
 * anywhere replaces the atom that every later reader of that field sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Typer.SymbolTables {
    /// <summary>
    /// The attribute lets instances pass through serialization, but serializers of this kind record
    /// instance fields only. Every field in this class is static, so a serialized SymbolCatalog
    /// carries none of the atoms. After deserialization, readers see whatever the static fields
    /// hold in the receiving process.
    /// </summary>
    [Serializable()]
    public class SymbolCatalog {
        /// <summary>
        /// Has nothing to assign, because the class declares no instance fields. Every atom is
        /// produced by the static initializers. Constructing an instance neither repeats a lookup
        /// nor refreshes a field that has been reassigned.
        /// </summary>
        public SymbolCatalog() {
        }
        /// <summary>
        /// One of three atoms built from the same stem. This one passes plain "utilfuncs",
        /// UtilFuncsGlobal passes the asterisk-wrapped form, and UtilFuncsOperator passes the
        /// ampersand form. They come from three separate getSymbol calls with three different
        /// strings, so a caller must use the field whose exact spelling it intends to match.
        /// </summary>
        public static SymbolAtom UtilFuncs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("utilfuncs");
        /// <summary>
        /// Like every initializer in this class, this runs once, in declaration order, during the
        /// type's static initialization. The runtime completes that before any of these fields can
        /// be read and blocks other threads that reach the type meanwhile. After that, reading a
        /// field is a plain static load, with no further getSymbol call.
        /// </summary>
        public static SymbolAtom FlagCallingFromTyperEnvironment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag-calling-from-typer-environment");
        /// <summary>
        /// If getSymbol throws for any entry in this list, static initialization of the whole class
        /// fails. The runtime then raises TypeInitializationException on every later access to any
        /// field here, not only on the entry that failed.
        /// </summary>
        public static SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
        /// <summary>
        /// The looked-up string carries the suffix "-based-on-variable-name", which the field name
        /// omits. Searching script text or other lookups for this symbol must use the full string,
        /// not the field name.
        /// </summary>
        public static SymbolAtom ProcessDeclarationForTypeChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-declaration-for-type-change-based-on-variable-name");
        public static SymbolAtom GetOleColorNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-ole-color-new");
        public static SymbolAtom SetWeakInfluence = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setweakinfluence");
        /// <summary>
        /// "clone" and the next entry, "clone-type", are separate lookups with separate strings.
        /// Which atom a caller compares against decides which of the two names it matches.
        /// </summary>
        public static SymbolAtom Clone = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone");
        public static SymbolAtom CloneType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clone-type");
        /// <summary>
        /// The plain string "inner-type" here differs from GetInnerType a few lines down, which
        /// passes "get-inner-type". The two fields hold the results of two separate calls.
        /// </summary>
        public static SymbolAtom InnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
        /// <summary>
        /// The asterisk-wrapped "*variant*" is a different string from ":variant" in VariantType
        /// and ":ambiguous-variant" in AmbiguousVariant. Each comes from its own getSymbol call, so
        /// they are not interchangeable when matching.
        /// </summary>
        public static SymbolAtom VariantMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*variant*");
        /// <summary>
        /// The leading colon is part of the string handed to getSymbol. ":nothing" is therefore a
        /// different key from any uncolored "nothing", and the same holds for every colon-prefixed
        /// entry in this class.
        /// </summary>
        public static SymbolAtom Nothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        /// <summary>
        /// The trailing question mark is part of the key. "same?" is looked up exactly as written,
        /// as are the other question-mark names here such as "bound?" and "null?".
        /// </summary>
        public static SymbolAtom IsSame = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("same?");
        public static SymbolAtom IsLateBindingType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-late-binding-type?");
        public static SymbolAtom GetInnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
        public static SymbolAtom GetLocals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-locals");
        /// <summary>
        /// Short keys such as "i1" here, "c1" next, "c" in Character and "i" in Index are passed to
        /// getSymbol verbatim. The longer field names exist only on the C# side and never reach the
        /// lookup.
        /// </summary>
        public static SymbolAtom FirstIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i1");
        public static SymbolAtom FirstCharacter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
        public static SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
        /// <summary>
        /// Passes "is-a-collection?" with the article "a". This is a separate key from
        /// CollectionType's "collection-type" and from the other collection entries further down.
        /// </summary>
        public static SymbolAtom IsCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-collection?");
        /// <summary>
        /// "isaspactive" is one of several asp-related keys. Asp passes plain "asp", and
        /// GenerateAsp passes the asterisk-wrapped "*generate-asp*". All are distinct strings with
        /// distinct lookups.
        /// </summary>
        public static SymbolAtom IsAspActive = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("isaspactive");
        public static SymbolAtom GetAllocatedMemory = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getallocatedmemory");
        public static SymbolAtom IsLocallyBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("locally-bound?");
        public static SymbolAtom HasBeenImported = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hasbeenimported?");
        /// <summary>
        /// The plural "modulenames" two entries below, the global "*module-name*" in
        /// ModuleNameGlobal and "*current-module-name*" in CurrentModuleName are all different
        /// strings from this "modulename". Picking the wrong field matches a different symbol.
        /// </summary>
        public static SymbolAtom ModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modulename");
        /// <summary>
        /// The key is "includedincurrenttypinggroup?", which contains the word "current" that the
        /// field name drops. Searches for this symbol must use the string as given.
        /// </summary>
        public static SymbolAtom IsIncludedInTypingGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("includedincurrenttypinggroup?");
        public static SymbolAtom ModuleNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modulenames");
        /// <summary>
        /// The asterisk-wrapped "*current-typing-group*" is distinct from SetTypingGroup's
        /// "settypinggroup" just below. Reading and setting go through two separate atoms.
        /// </summary>
        public static SymbolAtom CurrentTypingGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-typing-group*");
        public static SymbolAtom SetTypingGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("settypinggroup");
        /// <summary>
        /// "arrsize" and "upperlim" on the next line are abbreviated keys. They are passed exactly
        /// as spelled, so the field names ArraySize and UpperLimit are not what any lookup sees.
        /// </summary>
        public static SymbolAtom ArraySize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arrsize");
        public static SymbolAtom UpperLimit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upperlim");
        public static SymbolAtom Character = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
        /// <summary>
        /// Ampersand-prefixed keys such as "&amp;dot" here, "&amp;paren", "&amp;to", "&amp;neg",
        /// "&amp;call" and "&amp;param-list" are ordinary strings to getSymbol. The ampersand must
        /// be present for a match. "&amp;dot" is also distinct from "&amp;type-dot" in
        /// TypeDotOperator.
        /// </summary>
        public static SymbolAtom DotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        /// <summary>
        /// The colon-prefixed range keys ":conflictedrange", ":undetrange" and ":dimrange",
        /// together with ":dimlist", are four separate lookups. ":undetrange" is abbreviated in the
        /// string, although the field name UndeterminedRange is not.
        /// </summary>
        public static SymbolAtom ConflictedRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":conflictedrange");
        /// <summary>
        /// "ni" and "nf" in NameField are two-letter keys looked up verbatim. Only the field names
        /// spell out a longer form.
        /// </summary>
        public static SymbolAtom NameIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ni");
        public static SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("i");
        public static SymbolAtom UndeterminedRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":undetrange");
        public static SymbolAtom NameField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nf");
        public static SymbolAtom ParenOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
        public static SymbolAtom ToOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
        /// <summary>
        /// "dimsize", "getarraydims" on the next line and "arraydims" in ArrayDimensions share a
        /// stem but are three different strings. Only the one passed to getSymbol determines the
        /// atom each field holds.
        /// </summary>
        public static SymbolAtom DimensionSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimsize");
        public static SymbolAtom GetArrayDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getarraydims");
        /// <summary>
        /// The "typer+" prefix is part of both this key and GetConstValue's
        /// "typer+get-const-value". Code matching these symbols must include the plus sign.
        /// </summary>
        public static SymbolAtom IsConstExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer+is-const?");
        public static SymbolAtom StringToNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->number");
        public static SymbolAtom IsCharNumeric = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-numeric?");
        /// <summary>
        /// Plain "ref" is separate from "toref" in ToRef and "var-ref" in VarReference. Each comes
        /// from its own getSymbol call.
        /// </summary>
        public static SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
        public static SymbolAtom GetConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer+get-const-value");
        public static SymbolAtom NegateOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
        public static SymbolAtom OtherExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-exp");
        public static SymbolAtom ParseLimit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parselimit");
        /// <summary>
        /// The asterisk-wrapped "*array-base-index*" here and "getarraybaseindex" in
        /// GetArrayBaseIndex are two keys. Reading a stored value and calling a getter go through
        /// different atoms.
        /// </summary>
        public static SymbolAtom ArrayBaseIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*array-base-index*");
        public static SymbolAtom SymbolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbolname");
        /// <summary>
        /// This key ends in "typenamecorrection", and the next ends in "typecorrection". The two
        /// strings differ only by "name", so the fields must not be swapped when editing.
        /// </summary>
        public static SymbolAtom GetExternalTypeNameCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternaltypenamecorrection");
        public static SymbolAtom GetExternalTypeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternaltypecorrection");
        /// <summary>
        /// "getextdbtype" and "extdbtype" on the next line differ only by the "get" prefix. They
        /// produce two atoms, not one.
        /// </summary>
        public static SymbolAtom GetExtDbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getextdbtype");
        public static SymbolAtom ExtDbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extdbtype");
        public static SymbolAtom CallOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        /// <summary>
        /// The key includes the hyphen and the ampersand, "&amp;param-list". Any other spelling
        /// names a different symbol.
        /// </summary>
        public static SymbolAtom ParamListOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        public static SymbolAtom Argument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
        /// <summary>
        /// Keeps the colon and the hyphen in ":ambiguous-variant". It is independent of
        /// VariantType's ":variant", even though the field names look related.
        /// </summary>
        public static SymbolAtom AmbiguousVariant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":ambiguous-variant");
        /// <summary>
        /// "inst" is a short key. InstanceValue passes "instance", and InstanceKeyword passes
        /// ":instance", so three distinct atoms cover this word.
        /// </summary>
        public static SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inst");
        public static SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static SymbolAtom Function = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func");
        /// <summary>
        /// The lower-case joined "basetype" is looked up as written. No hyphen is inserted between
        /// the words.
        /// </summary>
        public static SymbolAtom BaseType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basetype");
        public static SymbolAtom GetExternalSourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternalsourcetype");
        public static SymbolAtom GetArrayBaseIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getarraybaseindex");
        public static SymbolAtom DimensionRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimrange");
        /// <summary>
        /// "getexternalarrayranges" is one joined word in the key, unlike hyphenated keys such as
        /// ":dimrange" that appear near it.
        /// </summary>
        public static SymbolAtom GetExternalArrayRanges = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getexternalarrayranges");
        public static SymbolAtom DimensionList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimlist");
        public static SymbolAtom ArrayDimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arraydims");
        /// <summary>
        /// "array-type" (hyphenated) here differs from "arraytype" (joined) in ArrayTypeSymbol,
        /// "arraytypestr" in ArrayTypeString and ":array" in ArrayKeyword. The four fields hold
        /// four separate lookup results.
        /// </summary>
        public static SymbolAtom ArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
        public static SymbolAtom ArrayTypeString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arraytypestr");
        /// <summary>
        /// ":object" differs from "objecttype" in ObjectTypeName, "object" in ObjectName and "obj"
        /// in Obj. Choose the field by the exact key it passes.
        /// </summary>
        public static SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
        public static SymbolAtom DecimalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");
        /// <summary>
        /// Type-test keys here combine a leading colon with a trailing question mark, as in
        /// ":integer?". IsInteger and IsBoolean further down pass the forms without the colon, such
        /// as "integer?", so the colon decides which of the two atoms a caller gets.
        /// </summary>
        public static SymbolAtom IsIntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer?");
        public static SymbolAtom IsCurrencyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency?");
        public static SymbolAtom IsDateType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date?");
        /// <summary>
        /// ":date" and ":date?" one line above differ only by the question mark. The same pairing
        /// holds for ":boolean" and ":boolean?", and for ":long" and ":long?".
        /// </summary>
        public static SymbolAtom DateType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date");
        public static SymbolAtom IsLongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long?");
        public static SymbolAtom IsBooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean?");
        /// <summary>
        /// The joined "gettypefromname" is a single key. Nearby type helpers use hyphens instead,
        /// so spelling cannot be inferred from the field names.
        /// </summary>
        public static SymbolAtom GetTypeFromName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypefromname");
        public static SymbolAtom KeyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-type");
        public static SymbolAtom CollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collection-type");
        /// <summary>
        /// The string is "create-typer-collection-type", with "typer" in the middle. Keep that
        /// spelling when matching it elsewhere.
        /// </summary>
        public static SymbolAtom CreateTyperCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-typer-collection-type");
        public static SymbolAtom DotTypeStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dot-type-stack*");
        /// <summary>
        /// "typename" (joined) here and "type-name" (hyphenated) in TypeNameSymbol are different
        /// keys. Editing one field does not affect the other.
        /// </summary>
        public static SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
        public static SymbolAtom ExpressionContinueType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expcontintype");
        /// <summary>
        /// The key passed is "*countervarinfor*", ending in "infor". Any search or comparison for
        /// this symbol has to use that exact spelling, not the field name.
        /// </summary>
        public static SymbolAtom CounterVarInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*countervarinfor*");
        public static SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
        /// <summary>
        /// The key ends in "-sco", not "-scope". Next to it, "*asp-declare-vars-global*" is a
        /// different string without that suffix, so the two fields name two symbols.
        /// </summary>
        public static SymbolAtom AspDeclareVarsGlobalScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*asp-declare-vars-global-sco*");
        public static SymbolAtom AspDeclareVarsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*asp-declare-vars-global*");
        public static SymbolAtom AspMainSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aspmainsubname*");
        /// <summary>
        /// The asterisk-wrapped form of the three "utilfuncs" keys. See UtilFuncs for how the three
        /// spellings are kept apart.
        /// </summary>
        public static SymbolAtom UtilFuncsGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*utilfuncs*");
        /// <summary>
        /// The ampersand form of the three "utilfuncs" keys, separate from both plain "utilfuncs"
        /// and "*utilfuncs*".
        /// </summary>
        public static SymbolAtom UtilFuncsOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&utilfuncs");
        /// <summary>
        /// "segment-length" is the first of many "segment" keys in this class. Their word order
        /// varies, as in "segment-append" versus "append-segment", and each order is a different
        /// string.
        /// </summary>
        public static SymbolAtom SegmentLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
        public static SymbolAtom SegmentNthRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-nth-rest");
        public static SymbolAtom FillArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fill-args");
        /// <summary>
        /// "vartype" is joined, unlike the hyphenated "var-ref". Keys here follow no single
        /// hyphenation rule, so each must be copied exactly.
        /// </summary>
        public static SymbolAtom VarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vartype");
        /// <summary>
        /// The key is "addaspautoinstanceobjs", ending in the abbreviation "objs".
        /// </summary>
        public static SymbolAtom AddAspAutoInstanceObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addaspautoinstanceobjs");
        /// <summary>
        /// "makehash-equal" mixes a joined word with a hyphen. Related hash keys are "clrhash" in
        /// ClearHash and "maphash" in MapHash.
        /// </summary>
        public static SymbolAtom MakeHashEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal");
        /// <summary>
        /// "cleantyperafterfile" and "cleantyper" in CleanTyper are distinct keys, and
        /// "cleanglobals" in CleanGlobals is a third. Each has its own atom.
        /// </summary>
        public static SymbolAtom CleanTyperAfterFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cleantyperafterfile");
        public static SymbolAtom Collect = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect");
        /// <summary>
        /// Asterisk-wrapped keys such as "*with-types-stack*", "*last-exp-in-loop*" and
        /// "*dot-scope*" carry the asterisks as part of the string. A match has to include them.
        /// </summary>
        public static SymbolAtom WithTypesStack = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*with-types-stack*");
        public static SymbolAtom LastExpInLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*last-exp-in-loop*");
        /// <summary>
        /// The key abbreviates the last word, "*deep-ref-val*".
        /// </summary>
        public static SymbolAtom DeepRefValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deep-ref-val*");
        public static SymbolAtom DotScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*dot-scope*");
        public static SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static SymbolAtom ByValRecord = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*byvalrecord*");
        public static SymbolAtom ClearHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clrhash");
        public static SymbolAtom CleanTyper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cleantyper");
        /// <summary>
        /// Plain "tostring" differs from "*tostring*" on the next line and from
        /// "solved-types-tostring" in SolvedTypesToStringSymbol. Three atoms cover the word.
        /// </summary>
        public static SymbolAtom ToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tostring");
        public static SymbolAtom ToStringGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*tostring*");
        /// <summary>
        /// The key is the abbreviated "trlang".
        /// </summary>
        public static SymbolAtom TranslationLanguage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trlang");
        /// <summary>
        /// "scope" is separate from "sco" in ScopeShort, "call-scope" in CallScope, and the
        /// "targetsco", "sourcesco" and "destsco" keys further down.
        /// </summary>
        public static SymbolAtom Scope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope");
        /// <summary>
        /// Colon keys such as ":bottom" here and ":empty" and ":null" further down are each
        /// distinct lookups. The colon is required to match them.
        /// </summary>
        public static SymbolAtom Bottom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bottom");
        public static SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
        public static SymbolAtom BooleanType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        public static SymbolAtom IsBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
        public static SymbolAtom IsInteger = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
        public static SymbolAtom IncVarSize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*inc-var-size*");
        /// <summary>
        /// Operator-like keys such as "&lt;", "+", "-", "=", "&gt;=" and "&lt;&gt;" are passed as
        /// ordinary strings. "+" here also differs from ":+" in PlusSymbol, which carries a leading
        /// colon.
        /// </summary>
        public static SymbolAtom LessThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
        public static SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        /// <summary>
        /// "max-long" (hyphenated) is distinct from plain "max" in Max.
        /// </summary>
        public static SymbolAtom MaxLong = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max-long");
        public static SymbolAtom IsNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
        /// <summary>
        /// The joined key "getinnercollectiontype" differs in form from the hyphenated
        /// "get-inner-type" in GetInnerType.
        /// </summary>
        public static SymbolAtom GetInnerCollectionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinnercollectiontype");
        public static SymbolAtom IsBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound?");
        public static SymbolAtom CallScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-scope");
        /// <summary>
        /// "control-name" is hyphenated. Control-array keys further down, such as
        /// "create-control-array-type", use the same hyphen style, while
        /// "generate-vbtable-control-array" runs "vbtable" together.
        /// </summary>
        public static SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        public static SymbolAtom VarReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-ref");
        public static SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
        public static SymbolAtom IsString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        public static SymbolAtom ObjectTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objecttype");
        public static SymbolAtom AddCreateObjectTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-create-object-types");
        /// <summary>
        /// The key contains the arrow "-&gt;" and reads "complete-name-&gt;type-dot". Other
        /// complete-name keys are "completename", "completename2", "complete-name" and
        /// "external-gettypecompletename", and each is its own lookup.
        /// </summary>
        public static SymbolAtom CompleteNameToTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name->type-dot");
        public static SymbolAtom ObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
        public static SymbolAtom Parent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
        /// <summary>
        /// "&amp;create-object-type" and "add-create-object-types" two entries up differ in prefix
        /// and in the final plural. They are separate atoms.
        /// </summary>
        public static SymbolAtom CreateObjectTypeOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&create-object-type");
        public static SymbolAtom RealName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("realname");
        public static SymbolAtom Actuals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("actuals");
        public static SymbolAtom ProgId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("progid");
        /// <summary>
        /// "cn" is a two-letter key. The class-name family also includes "class-name" in ClassName,
        /// "classname" in ClassNameValue, "typer-get-class-name" in GetClassName and "*class-name*"
        /// in CurrentClassName.
        /// </summary>
        public static SymbolAtom ClassNameShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cn");
        public static SymbolAtom MyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mytype");
        public static SymbolAtom CreateObjectCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-object-correction");
        /// <summary>
        /// "eq?" and "equal?" in IsEqualSymbol are different keys. A caller chooses between the two
        /// atoms by field.
        /// </summary>
        public static SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
        public static SymbolAtom RightDeref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rderef");
        /// <summary>
        /// This key and GetDefaultPropToScalar2's "typer-get-default-prop-to-scalar2" differ only
        /// by the trailing "2". Both are looked up separately.
        /// </summary>
        public static SymbolAtom GetDefaultPropToScalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-get-default-prop-to-scalar");
        public static SymbolAtom FunctionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-type");
        public static SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
        public static SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defaultvalue");
        /// <summary>
        /// The key is abbreviated to "tconstraint".
        /// </summary>
        public static SymbolAtom TypeConstraint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tconstraint");
        public static SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static SymbolAtom ProcessedClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("processed-classes");
        public static SymbolAtom TheClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-class");
        /// <summary>
        /// ":+" keeps the colon, as ":*" in MultiplySymbol, ":!" in NotSymbol and ":--&gt;" in
        /// ArrowSymbol also do. None of these equals the bare operator string.
        /// </summary>
        public static SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
        public static SymbolAtom Scalar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scalar");
        public static SymbolAtom GetDefaultPropToScalar2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-get-default-prop-to-scalar2");
        /// <summary>
        /// "type-name" is hyphenated, unlike TypeName's joined "typename".
        /// </summary>
        public static SymbolAtom TypeNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static SymbolAtom UnexpectedParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unexpected-param");
        public static SymbolAtom GetClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-get-class-name");
        public static SymbolAtom ValueName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("valname");
        /// <summary>
        /// "is-library-patch?" and "is-library-class?" below are separate keys. The latter also
        /// differs from "is-a-library-class?" in IsALibraryClass by the article "a".
        /// </summary>
        public static SymbolAtom IsLibraryPatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-library-patch?");
        public static SymbolAtom IsLibraryClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-library-class?");
        /// <summary>
        /// The key is the joined "typerisaenum?", and IsUdt's key is "typerisaudt?". Both run
        /// "typer", "is" and "a" together.
        /// </summary>
        public static SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typerisaenum?");
        public static SymbolAtom IsUdt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typerisaudt?");
        /// <summary>
        /// The string is just "is", although the field is named IsKeyword.
        /// </summary>
        public static SymbolAtom IsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is");
        public static SymbolAtom CompleteName2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completename2");
        public static SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
        public static SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
        public static SymbolAtom ExternalGetTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("external-gettypecompletename");
        public static SymbolAtom CompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completename");
        /// <summary>
        /// "is-a-library-class?" includes the article "a", unlike IsLibraryClass's
        /// "is-library-class?". "set-is-library-class?" in SetIsLibraryClass is a third distinct
        /// key.
        /// </summary>
        public static SymbolAtom IsALibraryClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-library-class?");
        public static SymbolAtom BuildInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buildinstance");
        public static SymbolAtom ClassNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classname");
        public static SymbolAtom IsWrapClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iswrapclass?");
        /// <summary>
        /// Joined "arraytype". See ArrayType for the hyphenated form, which is a separate key.
        /// </summary>
        public static SymbolAtom ArrayTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arraytype");
        public static SymbolAtom SetDefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-defaultvalue");
        public static SymbolAtom SetIsLibraryClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-library-class?");
        /// <summary>
        /// "generate-vbtable-control-array" and "generate-vbtable-collection" further down share a
        /// prefix but are separate lookups.
        /// </summary>
        public static SymbolAtom GenerateVbTableControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-vbtable-control-array");
        public static SymbolAtom InstanceValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        public static SymbolAtom VirtualControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("virtual-control");
        public static SymbolAtom CreateControlArrayType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-control-array-type");
        /// <summary>
        /// Plain "dynamic" differs from "dynamic-type" in DynamicType.
        /// </summary>
        public static SymbolAtom Dynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dynamic");
        public static SymbolAtom Empty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");
        /// <summary>
        /// ":variant" with a colon differs from "*variant*" in VariantMarker.
        /// </summary>
        public static SymbolAtom VariantType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");
        public static SymbolAtom GenerateVbTableCollection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-vbtable-collection");
        public static SymbolAtom ViewDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("viewdot");
        /// <summary>
        /// The key is "*typer-current-statement*", with the "typer" prefix that the field name
        /// omits.
        /// </summary>
        public static SymbolAtom CurrentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-current-statement*");
        public static SymbolAtom CurrentClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*class-name*");
        /// <summary>
        /// The abbreviated "origtype" is looked up verbatim.
        /// </summary>
        public static SymbolAtom OriginalType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("origtype");
        public static SymbolAtom Joint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("joint");
        /// <summary>
        /// "*totype*" (asterisk-wrapped) and "totype" in ToType are two keys.
        /// </summary>
        public static SymbolAtom ToTypeGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*totype*");
        /// <summary>
        /// "etype" is a short key passed as written.
        /// </summary>
        public static SymbolAtom ElementType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("etype");
        public static SymbolAtom TypeAndJoin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typeandjoin");
        public static SymbolAtom TypeDotOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom Library = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lib");
        public static SymbolAtom GetTypeId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettypeid");
        public static SymbolAtom GetEventModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventmodulename");
        /// <summary>
        /// "com-name" here, "getcompname" in GetComName, "even-name" in EvenName, "evname" in
        /// EventName and "geteventname" in GetEventName are five different strings. GetComName's
        /// key contains "comp", not "com".
        /// </summary>
        public static SymbolAtom ComName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-name");
        /// <summary>
        /// The key passed is "getcompname", with a "p" that the field name does not show. Match
        /// that exact string.
        /// </summary>
        public static SymbolAtom GetComName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcompname");
        /// <summary>
        /// The key is "even-name", without a "t". EventName on the next line passes "evname", so
        /// the two fields name two different symbols.
        /// </summary>
        public static SymbolAtom EvenName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("even-name");
        public static SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evname");
        public static SymbolAtom GetEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventname");
        public static SymbolAtom GetImplementsClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-implements-class");
        public static SymbolAtom GetFullInterfaceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-full-interface-name");
        /// <summary>
        /// "seg" is a short key, separate from "segment" in SegmentSymbol at the end of the class.
        /// </summary>
        public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg");
        public static SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
        /// <summary>
        /// "res" is separate from "result" in ResultValue and "result-eval" in ResultEval.
        /// </summary>
        public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        public static SymbolAtom GetAllValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getallvalues");
        public static SymbolAtom InterfacesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*interfaces-manager*");
        public static SymbolAtom ImplementsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-table");
        /// <summary>
        /// "imp" is the short key. "implements-table" and "implements-class?" are its hyphenated
        /// neighbours.
        /// </summary>
        public static SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imp");
        public static SymbolAtom IsImplementsClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements-class?");
        public static SymbolAtom Destroy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("destroy");
        /// <summary>
        /// The solved-types family shares the "solved-types-" prefix: destroy, clear, table,
        /// tostring and save. Each suffix is a separate lookup, and "*solved-types*" in SolvedTypes
        /// is asterisk-wrapped.
        /// </summary>
        public static SymbolAtom SolvedTypesDestroy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solved-types-destroy");
        public static SymbolAtom SolvedTypesClear = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solved-types-clear");
        public static SymbolAtom SolvedTypesTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solved-types-table");
        /// <summary>
        /// The key repeats the prefix: "solved-types-solved-types-table". It is distinct from
        /// "solved-types-table" in SolvedTypesTable.
        /// </summary>
        public static SymbolAtom SolvedTypesDoubleTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solved-types-solved-types-table");
        public static SymbolAtom GenerateAsp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-asp*");
        public static SymbolAtom LocalTypingMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*local-typing-mode*");
        public static SymbolAtom FullOwner = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fullowner");
        public static SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
        /// <summary>
        /// "typer-project-scope-fullowner" joins "full" and "owner", as "fullowner" in FullOwner
        /// does. It is distinct from that shorter key.
        /// </summary>
        public static SymbolAtom TyperProjectScopeFullOwner = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-project-scope-fullowner");
        public static SymbolAtom CleanGlobals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cleanglobals");
        public static SymbolAtom ToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("totype");
        /// <summary>
        /// The key is long: "typer-record-local-current-module-scope". Shorter record-local keys
        /// follow at "library-project-record-local", "recordlocal" and
        /// "typer-project-record-local".
        /// </summary>
        public static SymbolAtom RecordLocalCurrentModuleScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-record-local-current-module-scope");
        public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static SymbolAtom ModuleKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module-kind");
        public static SymbolAtom LoadMultilingual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-multilingual");
        /// <summary>
        /// The full key is "load-module-and-return-kind", separate from "module-kind" two entries
        /// up.
        /// </summary>
        public static SymbolAtom LoadModuleAndReturnKind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-module-and-return-kind");
        public static SymbolAtom ProjectScopeAddBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-project-scope-add-binding");
        public static SymbolAtom NullEnv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nullenv");
        /// <summary>
        /// The key is "*typer-current-proc-scope*", which is distinct from
        /// "*typer-current-module-scope*" in TyperCurrentModuleScope.
        /// </summary>
        public static SymbolAtom CurrentProcScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-current-proc-scope*");
        public static SymbolAtom SetCurrentModuleScopeModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-current-module-scope-module-name");
        public static SymbolAtom SetOwner = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setowner");
        /// <summary>
        /// "&lt;-**", "&lt;-*" in AssignStar and "&lt;-" in Assign differ only by trailing
        /// asterisks. Each is its own key, so choosing the field with the wrong count matches a
        /// different symbol.
        /// </summary>
        public static SymbolAtom AssignDoubleStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<-**");
        /// <summary>
        /// The short key "sco" is distinct from "scope".
        /// </summary>
        public static SymbolAtom ScopeShort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sco");
        public static SymbolAtom SolvedTypesToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solved-types-tostring");
        public static SymbolAtom StackTrace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stack-trace");
        public static SymbolAtom ExceptionMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exception-message");
        /// <summary>
        /// The key is "vb-log-level-error", looked up verbatim.
        /// </summary>
        public static SymbolAtom VbLogLevelError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
        public static SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        public static SymbolAtom LogMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
        public static SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
        public static SymbolAtom SolvedTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*solved-types*");
        public static SymbolAtom Save = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("save");
        /// <summary>
        /// The key is the hyphenated "try-catch".
        /// </summary>
        public static SymbolAtom TryCatch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("try-catch");
        public static SymbolAtom SolvedTypesSave = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solved-types-save");
        public static SymbolAtom TyperLibraryScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-library-scope*");
        public static SymbolAtom LibraryProjectRecordLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-project-record-local");
        /// <summary>
        /// Joined "recordlocal", separate from the hyphenated "record-local" forms used in other
        /// keys.
        /// </summary>
        public static SymbolAtom RecordLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("recordlocal");
        public static SymbolAtom TyperProjectRecordLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-project-record-local");
        /// <summary>
        /// ":null" keeps the colon, unlike "null?" in IsNull.
        /// </summary>
        public static SymbolAtom NullValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null");
        /// <summary>
        /// "classtoseek", "modtoseek" and "fieldtoseek" are joined keys with "toseek" as the shared
        /// suffix.
        /// </summary>
        public static SymbolAtom ClassToSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classtoseek");
        public static SymbolAtom ModToSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modtoseek");
        public static SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");
        public static SymbolAtom FieldToSeek = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fieldtoseek");
        /// <summary>
        /// "getutclass" and "utclass" differ only by "get". TyperBuildUtClass passes
        /// "typerbuildutclass", and BuildUtFrame passes "buildutframe".
        /// </summary>
        public static SymbolAtom GetUtClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getutclass");
        public static SymbolAtom FieldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fieldtype");
        public static SymbolAtom FieldName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fieldname");
        public static SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        public static SymbolAtom UtClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("utclass");
        public static SymbolAtom Members = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("members");
        public static SymbolAtom TyperBuildUtClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typerbuildutclass");
        public static SymbolAtom ResultEval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-eval");
        public static SymbolAtom Fields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields");
        /// <summary>
        /// The key is "convfields", separate from plain "fields" on the line above.
        /// </summary>
        public static SymbolAtom ConvFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convfields");
        public static SymbolAtom BuildUtFrame = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buildutframe");
        public static SymbolAtom ExtendableArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extendablearg");
        /// <summary>
        /// ":same-as-func-return" keeps both the colon and the hyphens.
        /// </summary>
        public static SymbolAtom SameAsFuncReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":same-as-func-return");
        /// <summary>
        /// "argtype" here, "argstypes" next, "arg-type" in ArgTypeSingle and "arg-types" in
        /// ArgTypes are four different strings that differ in plural and hyphen. They are not
        /// interchangeable.
        /// </summary>
        public static SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argtype");
        public static SymbolAtom ArgsTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argstypes");
        public static SymbolAtom ConvertType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converttype");
        /// <summary>
        /// "rettype" differs by one letter from "restype" in RestType. "return-type" in ReturnType
        /// and "ret" in Ret are further separate keys.
        /// </summary>
        public static SymbolAtom RetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rettype");
        public static SymbolAtom TyperBuildFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typerbuildfunc");
        /// <summary>
        /// "targetsco" ends in the short "sco", as do "sourcesco" and "destsco".
        /// </summary>
        public static SymbolAtom TargetScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("targetsco");
        public static SymbolAtom SetLocal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setlocal");
        public static SymbolAtom Locals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("locals");
        public static SymbolAtom Frame = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("frame");
        /// <summary>
        /// The hyphenated "update-scope-global-ref" is distinct from "update-global-binding" in
        /// UpdateGlobalBinding.
        /// </summary>
        public static SymbolAtom UpdateScopeGlobalRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-scope-global-ref");
        public static SymbolAtom Tid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tid");
        public static SymbolAtom AssignStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<-*");
        public static SymbolAtom Defs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defs");
        public static SymbolAtom ModuleFrame = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("moduleframe");
        public static SymbolAtom ModuleId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("moduleid");
        public static SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static SymbolAtom UpdateGlobalBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("update-global-binding");
        /// <summary>
        /// The key is "refindynamic?", joined and ending in a question mark.
        /// </summary>
        public static SymbolAtom IsRefInDynamic = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("refindynamic?");
        public static SymbolAtom ToRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("toref");
        public static SymbolAtom Initial = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initial");
        /// <summary>
        /// The key is "restype", one letter from RetType's "rettype".
        /// </summary>
        public static SymbolAtom RestType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("restype");
        public static SymbolAtom GetInitial = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getinitial");
        /// <summary>
        /// The key is the two-character string "&lt;&gt;".
        /// </summary>
        public static SymbolAtom Diamond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<>");
        /// <summary>
        /// "symbtype" is abbreviated in the key.
        /// </summary>
        public static SymbolAtom SymbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbtype");
        /// <summary>
        /// The key is "name-prop-def", separate from "setdefaultprop" on the next line.
        /// </summary>
        public static SymbolAtom NamePropDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name-prop-def");
        public static SymbolAtom SetDefaultProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setdefaultprop");
        public static SymbolAtom SourceScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sourcesco");
        public static SymbolAtom EqualsSign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
        public static SymbolAtom DestScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("destsco");
        /// <summary>
        /// "class-def" is hyphenated. It is separate from "type-of-class" and "class-type" below it
        /// and from plain "class" in Class.
        /// </summary>
        public static SymbolAtom ClassDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-def");
        public static SymbolAtom TypeOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        /// <summary>
        /// "mod" and "module" on the next line are two keys. "moddefkey" and "modbinding" further
        /// down are separate again.
        /// </summary>
        public static SymbolAtom Mod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mod");
        public static SymbolAtom Module = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("module");
        public static SymbolAtom TypeOfClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-of-class");
        public static SymbolAtom ClassType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-type");
        /// <summary>
        /// "add-module-frame-binding", "add-module-binding" and "add-module-binding-with-class"
        /// share a prefix but are three keys. "add-binding!" ends in an exclamation mark that is
        /// part of its string.
        /// </summary>
        public static SymbolAtom AddModuleFrameBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-module-frame-binding");
        public static SymbolAtom NotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":!");
        /// <summary>
        /// "dim2" here and "dim1" below are separate keys. ":array" sits between them as a third.
        /// </summary>
        public static SymbolAtom Dim2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim2");
        public static SymbolAtom ArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
        public static SymbolAtom Dim1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim1");
        /// <summary>
        /// "dynamic-type" and "static-type" two entries later are separate keys.
        /// </summary>
        public static SymbolAtom DynamicType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dynamic-type");
        /// <summary>
        /// The key is "*typer-last-evaluated-func*". "*typer-last-evaluated-type*" in
        /// LastEvaluatedType and "set-typer-last-evaluated-type" in SetLastEvaluatedType are
        /// related but distinct.
        /// </summary>
        public static SymbolAtom LastEvaluatedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-last-evaluated-func*");
        public static SymbolAtom StaticType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("static-type");
        /// <summary>
        /// ":rest" with a colon is distinct from "rest" in RestSymbol.
        /// </summary>
        public static SymbolAtom RestKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rest");
        public static SymbolAtom AddModuleBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-module-binding");
        public static SymbolAtom ReturnType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return-type");
        public static SymbolAtom MultiplySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
        /// <summary>
        /// The key is ":--&gt;", with a colon and two hyphens before the angle bracket.
        /// </summary>
        public static SymbolAtom ArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-->");
        public static SymbolAtom IsParentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-parent-type?");
        public static SymbolAtom GetWeakType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-weak-type");
        public static SymbolAtom ArgTypeSingle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
        public static SymbolAtom ArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-types");
        public static SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
        /// <summary>
        /// The full key is "mark-arg-types-as-weak-if-applies", longer than the field name
        /// suggests.
        /// </summary>
        public static SymbolAtom MarkArgTypesAsWeak = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-arg-types-as-weak-if-applies");
        public static SymbolAtom IsFree = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("free?");
        public static SymbolAtom SetLastEvaluatedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-last-evaluated-type");
        public static SymbolAtom SetVbTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setvbtable");
        public static SymbolAtom PrevClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prevclass");
        /// <summary>
        /// "prev-evaluated-type" is hyphenated, while "prevclass" and "prevmemberdef" nearby are
        /// joined.
        /// </summary>
        public static SymbolAtom PrevEvaluatedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev-evaluated-type");
        public static SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
        public static SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
        public static SymbolAtom AddModuleBindingWithClass = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-module-binding-with-class");
        /// <summary>
        /// "set-list-module-names" pairs with "*list-module-names*" in ListModuleNames further
        /// down. They are two separate atoms.
        /// </summary>
        public static SymbolAtom SetListModuleNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-list-module-names");
        public static SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
        public static SymbolAtom LastEvaluatedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-last-evaluated-type*");
        public static SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<-");
        /// <summary>
        /// The exclamation mark is part of the key "add-binding!".
        /// </summary>
        public static SymbolAtom AddBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-binding!");
        public static SymbolAtom Binding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("binding");
        public static SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
        public static SymbolAtom VbTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtable");
        /// <summary>
        /// ":instance" and ":class" on the next line keep the colon, unlike "instance" and "class".
        /// </summary>
        public static SymbolAtom InstanceKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":instance");
        public static SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
        public static SymbolAtom ModDefKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("moddefkey");
        public static SymbolAtom BoundTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bound-to");
        public static SymbolAtom ModBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modbinding");
        public static SymbolAtom PrevMemberDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prevmemberdef");
        /// <summary>
        /// "add-global-binding" is separate from "update-global-binding".
        /// </summary>
        public static SymbolAtom AddGlobalBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-global-binding");
        public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        /// <summary>
        /// "*primitives*" and "add-primitives" two lines later are two keys.
        /// </summary>
        public static SymbolAtom Primitives = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*primitives*");
        public static SymbolAtom LoadTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("load-table");
        public static SymbolAtom AddPrimitives = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-primitives");
        /// <summary>
        /// "*ext-symboltable-type*" pairs with the setter key "set-ext-symboltable-type". The
        /// matching env key "*ext-symboltable-env*" is declared near the end of the class, in
        /// ExtSymbolTableEnv, not beside its setter.
        /// </summary>
        public static SymbolAtom ExtSymbolTableType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ext-symboltable-type*");
        public static SymbolAtom VbType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vbtype");
        public static SymbolAtom V = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v");
        public static SymbolAtom SetExtSymbolTableType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-ext-symboltable-type");
        public static SymbolAtom Env = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("env");
        public static SymbolAtom SetExtSymbolTableEnv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-ext-symboltable-env");
        /// <summary>
        /// From here, several asterisk-wrapped keys sit next to a "set-" key without the asterisks,
        /// such as "*typer-project-name*" and "set-typer-project-name". Each pair is two
        /// independent lookups.
        /// </summary>
        public static SymbolAtom TyperProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-project-name*");
        public static SymbolAtom SetTyperProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-project-name");
        public static SymbolAtom ModuleNameGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*module-name*");
        public static SymbolAtom SetModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-module-name");
        public static SymbolAtom TyperCurrentFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-current-file-name*");
        public static SymbolAtom SetTyperCurrentFileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-current-file-name");
        public static SymbolAtom TyperTmpDir = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-tmpdir*");
        public static SymbolAtom SetTyperTmpDir = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-tmpdir");
        public static SymbolAtom TyperCurrentModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-current-module*");
        public static SymbolAtom SetTyperCurrentModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-current-module");
        /// <summary>
        /// The setter key "set-typer-current-module-scope" is declared before the asterisk-wrapped
        /// "*typer-current-module-scope*" it pairs with. Both differ from
        /// "set-typer-current-module-scope-module-name" in SetCurrentModuleScopeModuleName.
        /// </summary>
        public static SymbolAtom SetTyperCurrentModuleScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-current-module-scope");
        public static SymbolAtom TyperCurrentModuleScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-current-module-scope*");
        /// <summary>
        /// The key is "typer-current-module-scope-clear", distinct from plain "clear" two lines
        /// down.
        /// </summary>
        public static SymbolAtom TyperCurrentModuleScopeClear = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-current-module-scope-clear");
        public static SymbolAtom TyperTemporaryScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-temporary-scope*");
        public static SymbolAtom ClearSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clear");
        public static SymbolAtom Local = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("local");
        public static SymbolAtom SetTyperTemporaryScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-temporary-scope");
        public static SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
        public static SymbolAtom TyperProjectScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*typer-project-scope*");
        public static SymbolAtom SetTyperProjectScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-typer-project-scope");
        public static SymbolAtom E = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        /// <summary>
        /// The key is "typer-get-next-numtype", with "numtype" joined.
        /// </summary>
        public static SymbolAtom GetNextNumType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-get-next-numtype");
        /// <summary>
        /// "new-type2" is declared before "new-type1". Declaration order has no effect on the
        /// values, since no initializer reads another field.
        /// </summary>
        public static SymbolAtom NewType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type2");
        public static SymbolAtom NewType1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type1");
        public static SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        /// <summary>
        /// "typer-highest-additionable-type" is separate from "typer-highest-numeric-type" and
        /// "typer-highest-numeric-type2" further down.
        /// </summary>
        public static SymbolAtom HighestAdditionableType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-highest-additionable-type");
        /// <summary>
        /// "type3", "type2" and "type1" are declared in descending order. Each is an independent
        /// lookup.
        /// </summary>
        public static SymbolAtom Type3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type3");
        public static SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
        public static SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
        public static SymbolAtom HighestNumericType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-highest-numeric-type");
        public static SymbolAtom EnumKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":enum");
        /// <summary>
        /// The colon type keys ":single", ":currency", ":long", ":integer", ":byte" and ":double"
        /// below are each separate strings, and each keeps the leading colon.
        /// </summary>
        public static SymbolAtom SingleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
        public static SymbolAtom CurrencyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":currency");
        public static SymbolAtom LongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        public static SymbolAtom IntegerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        public static SymbolAtom ByteType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":byte");
        public static SymbolAtom A = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
        public static SymbolAtom B = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
        public static SymbolAtom Max = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max");
        /// <summary>
        /// "yderef", "deref" and "xderef" differ only in the first letter. They are three separate
        /// keys.
        /// </summary>
        public static SymbolAtom YDeref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("yderef");
        public static SymbolAtom Deref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("deref");
        public static SymbolAtom XDeref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xderef");
        public static SymbolAtom DoubleType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
        public static SymbolAtom Ret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ret");
        /// <summary>
        /// The key ends in "2": "typer-highest-numeric-type2". It is distinct from the key without
        /// the suffix.
        /// </summary>
        public static SymbolAtom HighestNumericType2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-highest-numeric-type2");
        public static SymbolAtom IdOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        /// <summary>
        /// "external-bound?" is separate from "bound?" and "locally-bound?".
        /// </summary>
        public static SymbolAtom IsExternalBound = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("external-bound?");
        /// <summary>
        /// The key ends in "pme?", as "is-a-library-pme?".
        /// </summary>
        public static SymbolAtom IsALibraryPme = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-library-pme?");
        public static SymbolAtom RemovePropPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removepropprefix");
        /// <summary>
        /// The prefix keys "propget-prefix", "propset-prefix" and "proplet-prefix" differ only in
        /// their middle word.
        /// </summary>
        public static SymbolAtom PropGetPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propget-prefix");
        public static SymbolAtom PropSetPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propset-prefix");
        public static SymbolAtom PropLetPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("proplet-prefix");
        public static SymbolAtom IsPropName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ispropname?");
        public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
        /// <summary>
        /// "epair" is separate from "pair" in Pair.
        /// </summary>
        public static SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static SymbolAtom Prefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
        /// <summary>
        /// The key is the joined "prefixseg", distinct from "prefix" on the line above.
        /// </summary>
        public static SymbolAtom PrefixSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefixseg");
        public static SymbolAtom RemovePrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeprefix");
        /// <summary>
        /// The key is "tstring", separate from "string" and ":string".
        /// </summary>
        public static SymbolAtom TString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tstring");
        public static SymbolAtom IdPrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-prefix");
        public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static SymbolAtom TypePrefix = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-prefix");
        public static SymbolAtom Pair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pair");
        /// <summary>
        /// The key is "retorno", passed as written.
        /// </summary>
        public static SymbolAtom Retorno = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("retorno");
        public static SymbolAtom RemoveVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-val");
        /// <summary>
        /// The key contains the arrow, "string-&gt;segment", as "hashtableobj-&gt;segment" and
        /// "string-&gt;number" do.
        /// </summary>
        public static SymbolAtom StringToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string->segment");
        public static SymbolAtom ListModuleNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*list-module-names*");
        public static SymbolAtom IsModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-module-name?");
        /// <summary>
        /// "get-right-side" and "right-side" differ by "get-". The same holds for "get-left-side"
        /// and "left-side", while "get-most-left-side" is a third left key.
        /// </summary>
        public static SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        public static SymbolAtom RightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side");
        public static SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        public static SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
        public static SymbolAtom CompleteNameValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("complete-name");
        public static SymbolAtom GetMostLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-most-left-side");
        /// <summary>
        /// "type-is-vb-primitive-library?" and "is-vb-primitive-library?" in IsVbPrimitiveLibrary
        /// differ only by the "type-" prefix.
        /// </summary>
        public static SymbolAtom TypeIsVbPrimitiveLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-is-vb-primitive-library?");
        public static SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        /// <summary>
        /// The key is "*aliases-activex-table*". "typer-is-activex?" and "is-library-activex?" are
        /// related but separate keys.
        /// </summary>
        public static SymbolAtom AliasesActiveXTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*aliases-activex-table*");
        public static SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static SymbolAtom IsTyperActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typer-is-activex?");
        public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static SymbolAtom IsLibraryActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-library-activex?");
        public static SymbolAtom IsVbPrimitiveLibrary = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-primitive-library?");
        public static SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        /// <summary>
        /// The key "list*" ends in an asterisk that belongs to the string.
        /// </summary>
        public static SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
        public static SymbolAtom MapHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maphash");
        public static SymbolAtom ResultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        public static SymbolAtom HashtableObjToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtableobj->segment");
        /// <summary>
        /// "strength", "setstrength" and "make-strong-type" are three separate keys.
        /// </summary>
        public static SymbolAtom Strength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strength");
        public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static SymbolAtom SetStrength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("setstrength");
        public static SymbolAtom MakeStrongType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-strong-type");
        public static SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
        public static SymbolAtom PackSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pack-segment");
        public static SymbolAtom IsEqualSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
        /// <summary>
        /// The search keys "searchi", "searchsi", "searchas" and "searchsu" are each paired with a
        /// segment predicate or selector key. All of them are independent lookups.
        /// </summary>
        public static SymbolAtom SearchI = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("searchi");
        public static SymbolAtom IsInSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in-segment?");
        public static SymbolAtom SearchSi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("searchsi");
        public static SymbolAtom SomeInSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("some-in-segment?");
        public static SymbolAtom SearchAs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("searchas");
        public static SymbolAtom AllInSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("all-in-segment?");
        /// <summary>
        /// "segment-unique" and "select-unique-from-segment" two lines down are different strings.
        /// </summary>
        public static SymbolAtom SegmentUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-unique");
        public static SymbolAtom SearchSu = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("searchsu");
        public static SymbolAtom SelectUniqueFromSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("select-unique-from-segment");
        public static SymbolAtom F = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
        public static SymbolAtom G = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("g");
        /// <summary>
        /// "cons-segment", "map-filter-segment" and "map-segment" near the end each name a separate
        /// atom.
        /// </summary>
        public static SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        public static SymbolAtom Mapping = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapping");
        public static SymbolAtom Output = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("output");
        public static SymbolAtom MapFilterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-filter-segment");
        /// <summary>
        /// "append-segment" and "segment-append" on the next line use the same words in opposite
        /// order. They are two distinct keys.
        /// </summary>
        public static SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
        public static SymbolAtom SegmentAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-append");
        public static SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
        public static SymbolAtom Throw = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("throw");
        public static SymbolAtom Break = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("break");
        public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        public static SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        public static SymbolAtom Content = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("content");
        /// <summary>
        /// "trim-str" is hyphenated, while "triml" and "trimr" below are joined.
        /// </summary>
        public static SymbolAtom TrimStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trim-str");
        public static SymbolAtom SegmentReverse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-reverse");
        public static SymbolAtom TrimLeft = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("triml");
        public static SymbolAtom TrimRight = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("trimr");
        public static SymbolAtom Tab = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tab");
        public static SymbolAtom GreaterOrEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">=");
        public static SymbolAtom Substring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("substring");
        public static SymbolAtom K = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("k");
        public static SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
        /// <summary>
        /// "make-string", "string-append" and "string-length" share the "string" word but are
        /// separate keys from each other and from plain "string".
        /// </summary>
        public static SymbolAtom MakeString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-string");
        public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        public static SymbolAtom StringLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-length");
        public static SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
        public static SymbolAtom Pad = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pad");
        public static SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        /// <summary>
        /// The key is "*nl*", asterisk-wrapped.
        /// </summary>
        public static SymbolAtom NewLine = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*nl*");
        /// <summary>
        /// The hyphenated key is "report-error-to-console".
        /// </summary>
        public static SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
        public static SymbolAtom Breakpoint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("breakpoint");
        /// <summary>
        /// The key is the joined "callxoperator", distinct from "&amp;call" in CallOperator.
        /// </summary>
        public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// The env counterpart of "*ext-symboltable-type*". Its setter key
        /// "set-ext-symboltable-env" is declared earlier, in SetExtSymbolTableEnv.
        /// </summary>
        public static SymbolAtom ExtSymbolTableEnv = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ext-symboltable-env*");
        public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        public static SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
        public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        public static SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        /// <summary>
        /// "format" and "format-to-string" two lines down are separate keys.
        /// </summary>
        public static SymbolAtom Format = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
        public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static SymbolAtom FormatToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-to-string");
        /// <summary>
        /// "segment" is the plain form, separate from "seg" in Segment and from every "segment-"
        /// key above. As the last initializer, it is the final lookup performed during static
        /// initialization.
        /// </summary>
        public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    }
}
