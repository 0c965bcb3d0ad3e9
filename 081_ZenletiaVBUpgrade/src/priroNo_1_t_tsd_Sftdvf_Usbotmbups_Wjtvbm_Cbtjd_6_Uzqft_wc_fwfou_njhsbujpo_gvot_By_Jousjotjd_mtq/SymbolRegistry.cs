/*
 * Holds named handles to atoms fetched from the runtime's SymbolTable by string key, so other code
 * can refer to each atom through a C# field instead of repeating a lookup string. Every member
 * except the empty constructor is a public static field set inline by one SymbolTable.getSymbol
 * call. The runtime runs these initializers top to bottom before the first static field access,
 * and the class keeps no other state. Field names are PascalCase forms of the keys, but several
 * differ from their key in hyphens, punctuation or wording, so the string argument alone decides
 * which atom a field holds.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
    /// <summary>
    /// The class declares no instance fields, so a serialized instance carries no data. Formatters
    /// that honor this attribute write instance fields only, so none of the static atoms is saved
    /// or restored through serialization.
    /// </summary>
    [System.Serializable()]
    public class SymbolRegistry {
        
        /// <summary>
        /// Instances hold nothing. Every field is static, so callers read the atoms through the
        /// class name and gain nothing by constructing one.
        /// </summary>
        public SymbolRegistry() {
        }
        
        /// <summary>
        /// This is the first initializer to run, because C# runs static field initializers in
        /// declaration order. If this or any later getSymbol call throws, initialization stops and
        /// every later access to the class raises TypeInitializationException. Its key differs from
        /// CodeBlockArrow's by the "&gt;&gt;" prefix and a hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Codeblock = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("codeblock");
        
        /// <summary>
        /// No field here is readonly, so an assignment from anywhere replaces the atom for every
        /// later reader in the process. Nothing in this class runs the lookup again to restore it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCtrlArrayHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-ctrl-array-handlers");
        
        /// <summary>
        /// This key is a plural. Name, NameQ and the numbered Name1 to Name4 each pass a different
        /// string, so swapping one field for another changes which key is read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Names = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("names");
        
        /// <summary>
        /// The key runs every word together before its single "-correction" hyphen. The word breaks
        /// in the field name are not in the key, so search source text for the joined lowercase
        /// form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTabStripClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtabstripclick-correction");
        
        /// <summary>
        /// The keys of all Logm fields start with "logm-", so that prefix, not the field name, is
        /// what a text search of the keys should use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmEventparamNotupgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-eventparam-notupgraded");
        
        /// <summary>
        /// S3 belongs with S1 and S2, which are declared much further down. Declaration order only
        /// fixes when each getSymbol call runs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        
        /// <summary>
        /// There are several arg keys. Arg, Arg1, Arg2, ArgName and ArgType use hyphens or digits,
        /// while Argname, ArgsName, Argvariable and Arginitfun run their words together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
        
        /// <summary>
        /// Decl, SubDecl, EventDecl and VbSubDecl pass four distinct keys, and only VbSubDecl
        /// carries a leading colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
        
        /// <summary>
        /// This pairs with RubyEventDataComboClickCallCorrection. The two keys differ only in
        /// "decl" versus "call" before "-correction", so a slip there passes the other key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventDataComboClickDeclCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventdatacomboclickdecl-correction");
        
        /// <summary>
        /// Call, CallKeyword and PercentCall pass "call", ":call" and "%call". The prefix character
        /// is part of the key string, so these are three separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
        
        /// <summary>
        /// The key keeps a hyphen between every word after the "logm-" prefix, and the field name
        /// mirrors each one as a capital.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionParameterRemoved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-parameter-removed");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventDataComboClickCallCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventdatacomboclickcall-correction");
        
        /// <summary>
        /// The key embeds a digit after the first "datatable" and then repeats that word. The field
        /// name keeps the same sequence, so the repetition is part of the key, not a typing slip to
        /// collapse.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventPvDatatable5DatatableLfClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventpvdatatable5datatablelfclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pairs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pairs");
        
        /// <summary>
        /// Appending "-parametercorrection" to this key gives the key of
        /// RubyEventParamsToEventArgsPropsParameterCorrection, so the two fields share one stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventParamsToEventArgsPropsCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventparamstoeventargsprops-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
        
        /// <summary>
        /// TargetName and TargetProps share the "target-" stem in both their field names and their
        /// keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-props");
        
        /// <summary>
        /// Param, Param1, Param2, ParamKeyword, PercentParam, NewParam, Params and NewParameters
        /// each pass a different key. Picking a field by its stem alone is not enough.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
        
        /// <summary>
        /// Segment, SegmentFlatten, SegmentRef and SegmentResult hyphenate after "segment". Segres
        /// runs its letters together. ConsSegment, AppendSegment, MapSegment, IterSegment and
        /// EmptySegmentQ put "segment" last.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        
        /// <summary>
        /// In each ...ParameterCorrection field, the name leaves out the "-correction" that comes
        /// before "-parametercorrection" in its key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventParamsToEventArgsPropsParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventparamstoeventargsprops-correction-parametercorrection");
        
        /// <summary>
        /// The key keeps the spelling "aligment". The field can be renamed freely, but editing the
        /// string passes a different key to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapMsdbGridAligmentConstants = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapmsdbgridaligmentconstants");
        
        /// <summary>
        /// This is the first colon-prefixed key. The colon is part of the string, so ":rem" and a
        /// bare "rem" would be separate lookups. Fields for colon keys drop the colon, and some add
        /// a Keyword suffix, as HandlesKeyword does next to Handles.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rem");
        
        /// <summary>
        /// Dbgrid keys vary in shape. This one ends in "-correction",
        /// RubyEventDbgridRowColCodeCorrectionCall ends in "-call", and
        /// RubyEventDbgridCodeCorrection has no hyphen at all.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventDbgridErrorCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventdbgriderror-correction");
        
        /// <summary>
        /// The field name puts Call last to follow its key. The RubyCallEvent fields differ: their
        /// keys start with "rubycallevent".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventDbgridRowColCodeCorrectionCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventdbgridrowcolcodecorrection-call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        
        /// <summary>
        /// The asterisks around the key are part of the string. Field names drop them, so a field
        /// alone does not show whether its key is starred. NewEventObjectName and NewEventObjectRef
        /// form the starred pair for the event object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventObjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-event-object-name*");
        
        /// <summary>
        /// LastColVarName, LastRowVarName, LastColArg and LastRowArg all have hyphen-free keys,
        /// despite the word breaks in their field names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastColVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lastcolvarname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastRowVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lastrowvarname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastColArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lastcolarg");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastRowArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lastrowarg");
        
        /// <summary>
        /// NewArgs passes "newargs", while NewArgList, NewArgsDecls and NewEventArgs use hyphens,
        /// and the last also has asterisks. Similar names do not imply similar keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newargs");
        
        /// <summary>
        /// This key has no hyphen, unlike the other Dbgrid keys, even though the field name ends in
        /// Correction like theirs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventDbgridCodeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventdbgridcodecorrection");
        
        /// <summary>
        /// The field is named after its single-character key, because "^" cannot appear in a C#
        /// identifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newexpr");
        
        /// <summary>
        /// ChangeArgReference and GetArgName pass hyphen-free keys. GetArgName's key is distinct
        /// from ArgName's "arg-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeArgReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changeargreference");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getargname");
        
        /// <summary>
        /// Param2 is declared before Param1, so its lookup runs first. The Props, St, ByRef, Name,
        /// Arg, NewParam...Type, Type and F numbered groups are also declared in descending order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
        
        /// <summary>
        /// The masked-box validation-error group has a call correction, an event correction, a
        /// parameter correction and a Logm key. StartPositionVariable and InvalidTextVariable sit
        /// between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventMaskedBoxValidationErrorCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventmaskedboxvalidationerror-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmMmaskValidationErrorParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-mmask-validationerror-params");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMaskedBoxValidationErrorCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmaskedboxvalidationerror-correction");
        
        /// <summary>
        /// Each field whose name ends in Variable passes a key that ends in "-variable".
        /// Argvariable ends in a lowercase "variable" and does not follow this rule.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartPositionVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("startposition-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvalidTextVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invalidtext-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMaskedBoxValidationErrorParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmaskedboxvalidationerror-correction-parametercorrection");
        
        /// <summary>
        /// The masked-box change correction stands alone. No matching call or parameter correction
        /// field exists in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMaskedBoxChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmaskedboxchange-correction");
        
        /// <summary>
        /// The Tdbg unbound-column-fetch group follows the common triple: a "rubycallevent" key, a
        /// "rubyevent" key, and that second key extended with "-parametercorrection".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTdbgUnboundColumnFetchCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtdbgunboundcolumnfetch-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgUnboundColumnFetchCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgunboundcolumnfetch-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgUnboundColumnFetchParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgunboundcolumnfetch-correction-parametercorrection");
        
        /// <summary>
        /// In the row/col change triple, NewParameters is declared between the event and parameter
        /// corrections. Declaration order does not affect any key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTdbgRowColChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtdbgrowcolchange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgRowColChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgrowcolchange-correction");
        
        /// <summary>
        /// NewParameters, Params, NewParam and Param are four different keys, and only
        /// NewParameters joins its words with a hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParameters = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-parameters");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgRowColChangeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgrowcolchange-correction-parametercorrection");
        
        /// <summary>
        /// The before-col-update group has a call correction and an event correction but no
        /// parameter correction field. Its cancel, old-value and col-index keys are declared
        /// between the two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTdbgBeforeColUpdateCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtdbgbeforecolupdate-correction");
        
        /// <summary>
        /// CancelElems is one of many cancel keys. "cancel", "cancelname", "cancel-name",
        /// "cancel-elems", "cancel-param", "cancel-variable" and "cancel-value" each get their own
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel-elems");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldValueElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-value-elems");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldValueName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-value-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColIndexElems = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-index-elems");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgBeforeColUpdateCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgbeforecolupdate-correction");
        
        /// <summary>
        /// Like the before-col-update group, the before-col-edit group has only call and event
        /// corrections. KeyAsciiName and ColIndexName are declared between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTdbgBeforeColEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtdbgbeforecoledit-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyAsciiName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key-ascii-name");
        
        /// <summary>
        /// ColIndexName and ColIndexElems share the stem "col-index-" but not the ColArgs key
        /// "col-args".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColIndexName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-index-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgBeforeColEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgbeforecoledit-correction");
        
        /// <summary>
        /// St3, St2 and St1 pass numbered keys. Sts passes "sts", which is not part of the numbered
        /// run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st3");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st1");
        
        /// <summary>
        /// SplitName, BookmarkName and RowStyleName have hyphen-free keys, unlike ...Name fields
        /// such as IdName or OldValueName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SplitName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("splitname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BookmarkName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bookmarkname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowStyleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowstylename");
        
        /// <summary>
        /// The keys ending in "eventparamstowfcevents" belong to this field,
        /// ChangeRubyErrorEventParamsToWfcEvents and ChangeRubyEventParamsToWfcEvents. The Default
        /// field declared next ends in a different word order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeRubyFetchRowStyleEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyfetchrowstyleeventparamstowfcevents");
        
        /// <summary>
        /// This key starts with "default" and ends in "fetchrowstyleevent", so it does not share
        /// the "towfcevents" ending of the field above it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultChangeRubyEventParamsToTdbgFetchRowStyleEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defaultchangerubyeventparamstotdbgfetchrowstyleevent");
        
        /// <summary>
        /// In the Tdbg cancel group, the call correction comes first. IdName, Value and several
        /// struct and arg keys are declared before the event and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTdbgCancelCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtdbgcancel-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
        
        /// <summary>
        /// Value and ValueVariable differ only by the "-variable" suffix on the key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeResExprBoolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-res-expr-boolean");
        
        /// <summary>
        /// Each field whose name ends in Q passes a key containing "?", which C# identifiers cannot
        /// hold. Conditional also passes a key with "?", so a "?" in a key does not always give a Q
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eq?");
        
        /// <summary>
        /// Res, ResArg, ArrowRes, GetStringRes and ResultLoad share letters but pass separate keys.
        /// ArrowRes's key begins with "-&gt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangedQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changed?");
        
        /// <summary>
        /// Sch and SchReplaceTempFunction share the "sch" stem in their keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchReplaceTempFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch-replace-temp-function");
        
        /// <summary>
        /// OldStruct, NewStruct and EvalNewStruct hold three distinct struct keys, and NewElements
        /// is declared among them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-struct");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-elements");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-struct");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalNewStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-new-struct");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-arg");
        
        /// <summary>
        /// ArgName passes "arg-name", while Argname, declared near the end, passes "argname". C#
        /// treats the two names as distinct identifiers, so a case slip still compiles and reads
        /// the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-name");
        
        /// <summary>
        /// EventArgName, EventArgsName and EventArgs differ in their keys by one letter or one
        /// suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-arg-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgCancelCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgcancel-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgCancelParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgcancel-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-args");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTdbgColIndexCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtdbgcolindex-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgColIndexCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgcolindex-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgColIndexParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgcolindex-correction-parametercorrection");
        
        /// <summary>
        /// Props2 comes before Props1, matching the descending order of the other numbered pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Props1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("props1");
        
        /// <summary>
        /// StringQ, StringName, StringKeyword and StringAppend pass "string?", "string", ":string"
        /// and "string-append". StringName holds the bare key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sender");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sts");
        
        /// <summary>
        /// ArgsName passes a one-word key, unlike EventArgsName, whose key has hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argsname");
        
        /// <summary>
        /// Handles passes the bare word, and HandlesKeyword passes it with a leading colon.
        /// OldHandles, NewHandles, DefaultHandles, HandlesName, OldHandlesName, NewHandlesName and
        /// HandlesNameResult each add their own hyphenated parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyDeclarationsAndAssigns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-declarations-and-assigns");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-arg-list");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Response = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("response");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataError = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dataerror");
        
        /// <summary>
        /// SubDecl's key is hyphenated. VbSubDecl adds a colon and a "vb-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeRubyErrorEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyerroreventparamstowfcevents");
        
        /// <summary>
        /// This event correction has no call correction or parameter correction field in this
        /// class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTdbgEventErrorCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtdbgeventerror-correction");
        
        /// <summary>
        /// The by-ref and name keys come in numbered pairs counting down from 4 to 1. ByRefQ passes
        /// "byref?" without a hyphen, so it is not part of this run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRef4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRef3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref3");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name3");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRef2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRef1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("by-ref1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name1");
        
        /// <summary>
        /// This key has a hyphen inside the event stem, before "selchange", unlike most rubyevent
        /// keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventSsMonthSelChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventssmonth-selchange-correction");
        
        /// <summary>
        /// The word order here differs from the call corrections. This key starts "rubymsacal" and
        /// puts "callclickevent" after it, while the others start with "rubycallevent". Its event
        /// counterpart is RubyEventMsacalClickCorrection.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyMsacalCallClickEventCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubymsacalcallclickevent-correction");
        
        /// <summary>
        /// NewEventArgs and NewEventSenderArg are starred keys declared together.
        /// NewEventObjectName and NewEventObjectRef are the other starred new-event keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-event-args*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventSenderArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-event-sender-arg*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-event");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmPmeUpgradedDiffnameNewBehavior = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-pme-upgraded-diffname-new-behavior");
        
        /// <summary>
        /// GetOnlyType and OnlyTypeTem share "only-type". The last segment of OnlyTypeTem's key is
        /// kept as "tem".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
        
        /// <summary>
        /// Despite its name, this field holds the atom for the starred key "*symbol-table*". It is
        /// not the SymbolTable class that every initializer here calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        
        /// <summary>
        /// GetCompleteName, GetRightSide, GetLeftSide, GetStringRes, GetOnlyType and GetComponentId
        /// use hyphenated "get-" keys. GetProject, GetArgName, GetEventArgMember and GetEventArgMap
        /// run their words together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRightSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnlyTypeTem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("only-type-tem");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMsacalClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmsacalclick-correction");
        
        /// <summary>
        /// The three-dimensional option-click group is a regular triple. The field name keeps
        /// "Threedss" as one word, as the key does.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventThreedssOptionClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventthreedssoptionclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventThreedssOptionClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventthreedssoptionclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventThreedssOptionClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventthreedssoptionclick-correction-parametercorrection");
        
        /// <summary>
        /// The check-click group is also a triple, with ValueVariable declared between its event
        /// and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventThreedssCheckClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventthreedsscheckclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventThreedssCheckClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventthreedsscheckclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventThreedssCheckClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventthreedsscheckclick-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationFunNoMigrateToWfc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmStatusbarPanelDblClickEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-statusbar-paneldblclickevent");
        
        /// <summary>
        /// The log keys differ in form. LogEwi, LogAndGetEwi, LogDifferentBehaviorEwi and
        /// SpecialLogEwiEvents all pass hyphenated keys, and LogAndGetEwi's key contains "&amp;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
        
        /// <summary>
        /// This key is RubyEventMigrationFunNoMigrateToWfc's key plus "-custommessage-mymessage".
        /// The field name leaves out the final segment, so the names understate how far the two
        /// keys differ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventMigrationFunNoMigrateToWfcCustomMessage = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc-custommessage-mymessage");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        
        /// <summary>
        /// Unloadmode passes "unloadmode", and UnloadmodeVariable adds "-variable". UnloadParam and
        /// Mode are separate keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unloadmode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unloadmode");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Void = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        
        /// <summary>
        /// TypeCompleteName's key is hyphenated, Classcompletename's is not, and GetCompleteName's
        /// adds "get-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
        
        /// <summary>
        /// This key has no "rubycallevent" or "rubyevent" prefix and no hyphen before "correction".
        /// That sets it apart from RubyCallEventQueryUnloadCorrection and
        /// RubyEventFormQueryUnloadCorrection.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QueryUnloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("queryunloadcorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventFormUnloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventformunload-correction");
        
        /// <summary>
        /// This key separates its prefix with a hyphen, which the RubyCallEvent...Correction keys
        /// do not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventToWfc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-towfc");
        
        /// <summary>
        /// RubyCallEventDefaultCorrection ends in "-correction", while DefaultRubyCallEventFun
        /// starts with "default-". The latter is separate from DefaultRubyEventMigrationFun.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventDefaultCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventLoadForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventloadform");
        
        /// <summary>
        /// CancelName passes "cancelname", while CancelNameText passes "cancel-name". Nothing in
        /// the field names shows which key has the hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancelname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByRefQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("byref?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsesCancel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("usescancel");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetProject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        
        /// <summary>
        /// The key does not begin with the field name's first word. The lookup uses the key as
        /// written, so search for the key when tracing where this atom is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QualaraProjectInfoGetStartupModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getstartupmodule");
        
        /// <summary>
        /// And, Not and If pass colon keys. C# keywords are lowercase, so these capitalized field
        /// names do not clash with them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom And = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
        
        /// <summary>
        /// MigrationFunForUnload and MigrationFunForLoad differ only by "un", in both name and key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationFunForUnload = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrationfunforunload");
        
        /// <summary>
        /// BodyQ, Body and BodyRest are three separate keys: "body?", "body" and "body-rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body?");
        
        /// <summary>
        /// Implements and Imps pass unrelated keys, despite their shared letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
        
        /// <summary>
        /// A "+" cannot appear in an identifier, so the field drops it. ScExtensionMethodCall and
        /// ScClassRefStr use the same "sc+" stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
        
        /// <summary>
        /// Inside this class, the simple name Attribute in an expression resolves to this field,
        /// not System.Attribute. Static members of that type need the qualified name here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute");
        
        /// <summary>
        /// The key is the Attribute key with "-list" appended, keeping its leading colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        
        /// <summary>
        /// The two sw-feature keys share "sw-feature+load-" and differ only after it: "to-method"
        /// versus "by-helper".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadToMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-to-method");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        
        /// <summary>
        /// AddPostInitializeComponentCode and AddExtraInitCode both hyphenate their keys. This one
        /// writes "initializecomponent" as a single segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPostInitializeComponentCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-post-initializecomponent-code");
        
        /// <summary>
        /// NewEventName, EventName, Eventname, FixEventName and CompEventName pass five keys, and
        /// only the first two contain hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-event-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixeventname");
        
        /// <summary>
        /// FixedSubName and SubName share the "sub-name" ending. FixEventName uses "fix", not
        /// "fixed", and has no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-sub-name");
        
        /// <summary>
        /// Comp, CompName, Component, ComponentName, Componentname and TmpComponentName each pass a
        /// different key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddLoadAttribute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-load-attribute");
        
        /// <summary>
        /// Here "correction" comes before the first hyphen, the reverse of the "...-correction"
        /// keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        
        /// <summary>
        /// ResultLoad passes "result-load", which is separate from Result's key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultLoad = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result-load");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadEventPresent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*form-load-event-present*");
        
        /// <summary>
        /// Allexp and Exp pass "allexp" and "exp", two separate keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Allexp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("allexp");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadByHelper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-by-helper");
        
        /// <summary>
        /// This is a starred key. IsFeatureOnQ, declared next to it, is an unstarred "?" key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        
        /// <summary>
        /// The "?" sits inside the asterisks, so this key ends with "*", not "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUsercontrolQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        
        /// <summary>
        /// This and PercentThis pass ":this" and "%this". The C# keyword this is lowercase, so the
        /// field name does not clash with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom This = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScExtensionMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Not = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationFunForLoad = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrationfunforload");
        
        /// <summary>
        /// The key of RubyEventFormUnloadClosingParameterCorrection leaves out the "to" found in
        /// this key. That parameter-correction key is therefore not this key with a suffix added.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormUnloadToClosingCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformunloadtoclosing-correction");
        
        /// <summary>
        /// Of DefList, Def, NewDef and NewDefs, only the first two pass colon keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("final-code");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormUnloadClosingParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformunloadclosing-correction-parametercorrection");
        
        /// <summary>
        /// The form-unload correction and its parameter correction follow the usual
        /// stem-plus-suffix form, unlike the closing pair declared just before them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormUnloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformunload-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormUnloadParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformunload-correction-parametercorrection");
        
        /// <summary>
        /// Mode passes "mode", which is separate from "unloadmode".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
        
        /// <summary>
        /// FunRef and FunctionRef pass "fun-ref" and "function-ref", two different keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-ref");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnloadParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unload-param");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel-param");
        
        /// <summary>
        /// The call key for query-unload leaves out "form", which the event and parameter keys
        /// include, so the three do not share one stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventQueryUnloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventqueryunload-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormQueryUnloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformqueryunload-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnloadmodeVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unloadmode-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventFormQueryUnloadParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventformqueryunload-correction-parametercorrection");
        
        /// <summary>
        /// The OLE container updated group is a triple, with CodeVariable declared between its
        /// event and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventOleContainerUpdatedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventolecontainerupdated-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventOleContainerUpdatedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventolecontainerupdated-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventOleContainerUpdatedParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventolecontainerupdated-correction-parametercorrection");
        
        /// <summary>
        /// The web browser events each get call, event and parameter correction fields: title
        /// change, status text change, progress change, new window, navigate complete, file
        /// download, document complete and before navigate.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserTitleChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowsertitlechange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserTitleChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsertitlechange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserTitleChangeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsertitlechange-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserStatusTextChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserstatustextchange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserStatusTextChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserstatustextchange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TextVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserStatusTextChangeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserstatustextchange-correction-parametercorrection");
        
        /// <summary>
        /// The progress-change group has Long, ProgressmaxVariable and ProgressVariable declared
        /// between its event and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserProgressChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserprogresschange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserProgressChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserprogresschange-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Long = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgressmaxVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("progressmax-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProgressVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("progress-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserProgressChangeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserprogresschange-correction-parametercorrection");
        
        /// <summary>
        /// PpdispVariable and PdispVariable differ by one letter, in both name and key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PpdispVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ppdisp-variable");
        
        /// <summary>
        /// The "2" in NewWindow2, NavigateComplete2 and BeforeNavigate2 is part of both the field
        /// name and the key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserNewWindow2Correction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowsernewwindow2-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserNewWindow2Correction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsernewwindow2-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserNewWindow2ParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsernewwindow2-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserNavigateComplete2Correction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowsernavigatecomplete2-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserNavigateComplete2Correction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsernavigatecomplete2-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserNavigateComplete2ParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowsernavigatecomplete2-correction-parametercorrection");
        
        /// <summary>
        /// The file-download call correction is followed by LogmErrorBehaviorDifferent and
        /// SpecialLogEwiEvents before its event correction.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserFileDownloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserfiledownload-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpecialLogEwiEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("special-log-ewi-events");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserFileDownloadCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserfiledownload-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserFileDownloadParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserfiledownload-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserDocumentCompleteCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserdocumentcomplete-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserDocumentCompleteCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserdocumentcomplete-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserDocumentCompleteParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserdocumentcomplete-correction-parametercorrection");
        
        /// <summary>
        /// The three before-navigate fields are spread the furthest apart. Many variable, Type and
        /// F keys sit between the event and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventWebBrowserBeforeNavigate2Correction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventwebbrowserbeforenavigate2-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmObjNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-obj-not-upgraded");
        
        /// <summary>
        /// The "&amp;" in this key becomes And in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
        
        /// <summary>
        /// The key keeps the spelling "asigned". The string, not the field name, decides the
        /// lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVarAsignedQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-var-asigned?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitVal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("init-val");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
        
        /// <summary>
        /// VarName and VarType share the "var-" stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-type");
        
        /// <summary>
        /// Inside this class, the simple name EventArgs in an expression resolves to this field,
        /// not System.EventArgs. Use the qualified name for that type's static members here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-args");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-def");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackAssignments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("back-assignments");
        
        /// <summary>
        /// NewDef and NewDefs differ only by the final "s" in their keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDefs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-defs");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserBeforeNavigate2Correction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserbeforenavigate2-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel-variable");
        
        /// <summary>
        /// Type7 and F7 start a run of Type and F pairs counting down. Type2 is followed by
        /// PdispVariable, not F2, which is declared later along with F1 and Type1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type7");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f7");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeadersVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("headers-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type6");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f6");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostdataVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("postdata-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type5");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f5");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFrameNameVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("targetframename-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f4");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlagsVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type3");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f3");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UrlVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("url-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PdispVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pdisp-variable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventWebBrowserBeforeNavigate2ParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventwebbrowserbeforenavigate2-correction-parametercorrection");
        
        /// <summary>
        /// GetLeftSide and GetRightSide pass mirror-image keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
        
        /// <summary>
        /// RubyEventListViewItemClick passes this key without "-correction". The two field names
        /// differ only by the Correction suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewItemClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewitemclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFileSubblocks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-file-subblocks*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListItem = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list-item");
        
        /// <summary>
        /// The list view item check group is a triple, with Controlname and Item declared between
        /// its event and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventListViewItemCheckCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventlistviewitemcheck-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewItemCheckCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewitemcheck-correction");
        
        /// <summary>
        /// Controlname passes "controlname", while ControlName passes "control-name". The names
        /// differ only in case, so a case slip compiles and reads the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Controlname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewItemCheckParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewitemcheck-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");
        
        /// <summary>
        /// ColumnHeader passes "column-header" and Columnheader passes "columnheader". Only the
        /// case of one letter separates the two field names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColumnHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-header");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventListViewColumnClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventlistviewcolumnclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewColumnClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewcolumnclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventObjectRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-event-object-ref*");
        
        /// <summary>
        /// This colon key writes its words as one segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Columnheader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("columnheader");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewColumnClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewcolumnclick-correction-parametercorrection");
        
        /// <summary>
        /// The before-label-edit triple comes first. LogDifferentBehaviorEwi sits between it and
        /// the after-label-edit triple, which has Boolean, Newstring and Cancel between its event
        /// and parameter corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventListViewBeforeLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventlistviewbeforelabeledit-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewBeforeLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewbeforelabeledit-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewBeforeLabelEditParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewbeforelabeledit-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventListViewAfterLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventlistviewafterlabeledit-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewAfterLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewafterlabeledit-correction");
        
        /// <summary>
        /// Inside this class, the simple name Boolean in an expression resolves to this field, not
        /// System.Boolean. Static members of that type, such as Parse, need the bool keyword or a
        /// qualified name here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Boolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        
        /// <summary>
        /// Newstring passes "newstring", while NewStringName passes "new-string-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Newstring = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newstring");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cancel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewAfterLabelEditParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewafterlabeledit-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewItemClick = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewitemclick");
        
        /// <summary>
        /// Code, Codeblock, CodeBlockArrow, Codecorrection and CodeVariable pass five keys, and
        /// only CodeBlockArrow and CodeVariable contain hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-name");
        
        /// <summary>
        /// EventName passes "event-name" and Eventname passes "eventname". A case slip between them
        /// compiles and reads the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-decl");
        
        /// <summary>
        /// This one-word key is unlike the many keys that end in "-correction".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Codecorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("codecorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventHandlerName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("neweventhandlername");
        
        /// <summary>
        /// NewEventParamName and EventParamName are hyphen-free keys that differ by "new".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("neweventparamname");
        
        /// <summary>
        /// NewMethodName passes "newmethodname", while MethodName passes "method-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newmethodname");
        
        /// <summary>
        /// DefaultRubyEventMigrationFun and DefaultRubyCallEventFun both begin with "default-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
        
        /// <summary>
        /// The "%" keys are %true, %param, %id, %this, %dot and %call. A "%" cannot appear in an
        /// identifier, so these fields spell it Percent. CompName is declared among them without
        /// the prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentTrue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        
        /// <summary>
        /// PercentId, IdKeyword and AmpId pass "%id", ":id" and "&amp;id".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentThis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        
        /// <summary>
        /// PercentDot and DotKeyword pass "%dot" and ":dot".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddExtraInitCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-extra-init-code");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        
        /// <summary>
        /// ExtenderManager's key is starred, while ActivateExtender's is not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivateExtender = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activate-extender");
        
        /// <summary>
        /// This one-word key has no "-correction" suffix, like RubyEventListViewItemClick.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventListViewEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventlistviewevents");
        
        /// <summary>
        /// The tree view node click group is irregular. The call key starts with "rubycallevent",
        /// but the event key, held by TreeViewNodeEventClickCorrection, lacks the "rubyevent"
        /// prefix. The parameter key keeps "rubyeventtreeviewnodeclick".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTreeViewNodeClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtreeviewnodeclick-correction");
        
        /// <summary>
        /// Componentname passes "componentname", while ComponentName passes "component-name". The
        /// names differ only in case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Componentname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("componentname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom H = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TreeViewNodeEventClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("treeviewnode-eventclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTreeViewNodeClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtreeviewnodeclick-correction-parametercorrection");
        
        /// <summary>
        /// The node action group is a triple, with Node declared between its event and parameter
        /// corrections.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTreeViewNodeActionCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtreeviewnodeaction-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTreeViewNodeActionCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtreeviewnodeaction-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Node = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("node");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTreeViewNodeActionParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtreeviewnodeaction-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddIndexToComponentIfNeeded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-index-to-component-if-needed");
        
        /// <summary>
        /// The tree view before-label-edit group has call and event corrections but no parameter
        /// correction field. TmpComponentName, NewlabelValue and CancelValue follow it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTreeViewBeforeLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtreeviewbeforelabeledit-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTreeViewBeforeLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtreeviewbeforelabeledit-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TmpComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tmp-component-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewlabelValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newlabel-value");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel-value");
        
        /// <summary>
        /// The tree view after-label-edit group has only call and event corrections. Operator keys,
        /// type keys and several name keys are declared between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventTreeViewAfterLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtreeviewafterlabeledit-correction");
        
        /// <summary>
        /// The keys ":&lt;&gt;", ":=" and ":?" are built from characters that cannot appear in
        /// identifiers, so these fields carry descriptive names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        
        /// <summary>
        /// Finally, Catches and Try pass colon keys. C# keywords are lowercase, so Finally and Try
        /// do not clash with them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Finally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Catches = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Try = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conditional = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
        
        /// <summary>
        /// F2 is declared apart from Type2, unlike the F3 to F7 run.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-string-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
        
        /// <summary>
        /// The Text suffix is not in the key. The field passes "cancel-name", which CancelName does
        /// not.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelNameText = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-body");
        
        /// <summary>
        /// Inside this class, the simple name Object in an expression resolves to this field, not
        /// System.Object. Use the object keyword for calls such as ReferenceEquals here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewArgsDecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-args-decls");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventArgsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-args-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventTreeViewAfterLabelEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtreeviewafterlabeledit-correction");
        
        /// <summary>
        /// The menu-click and dropdown toolbar groups each have call, event and parameter
        /// corrections, with a starred global key declared after the call correction.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventToolbarButtonMenuClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtoolbarbuttonmenuclick-correction");
        
        /// <summary>
        /// Starred global keys exist for toolbar buttons and status bar panels. The field names
        /// spell the key's joined words "buttonmenu" and "controlarray" with capitals that the keys
        /// lack.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalToolbarButtonsButtonmenu = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-toolbar-buttons-buttonmenu*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventToolbarButtonMenuClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtoolbarbuttonmenuclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventToolbarButtonMenuClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtoolbarbuttonmenuclick-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventToolbarButtonDropdownCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtoolbarbuttondropdown-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalToolbarButtonsDropdown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-toolbar-buttons-dropdown*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventToolbarButtonDropdownCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtoolbarbuttondropdown-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventToolbarButtonDropdownParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtoolbarbuttondropdown-correction-parametercorrection");
        
        /// <summary>
        /// TheButton, Button and ButtonName pass "the-button", "button" and "button-name".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheButton = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-button");
        
        /// <summary>
        /// The button-click call correction is followed by two starred global keys before its event
        /// correction.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventToolbarButtonClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventtoolbarbuttonclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalToolbarButtonsControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-toolbar-buttons-controlarray*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalToolbarButtons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-toolbar-buttons*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventToolbarButtonClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtoolbarbuttonclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Button = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("button");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventToolbarButtonClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventtoolbarbuttonclick-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldHandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-handles");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewHandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-handles");
        
        /// <summary>
        /// NewParam2Type is declared before NewParam1Type. Both differ from NewParamType by the
        /// digit in their keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParam2Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param2-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParam1Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param1-type");
        
        /// <summary>
        /// Arg2 is declared before Arg1, like the other numbered pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultHandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-handles");
        
        /// <summary>
        /// The Name suffix is not in the key. This field passes the bare "string".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        
        /// <summary>
        /// Flag and Flag1 pass separate keys, and Flag1 is declared near the end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParamType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
        
        /// <summary>
        /// Three keys share "improve-event-migration-when-absent-controls". This one adds
        /// "-args-type", MustImproveEventMigrationWhenAbsentControlsQ adds "must-" and "?", and
        /// ImproveEventMigrationWhenAbsentControls uses the bare stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImproveEventMigrationWhenAbsentControlsArgsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("improve-event-migration-when-absent-controls-args-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldHandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-handles-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
        
        /// <summary>
        /// Inside this class, the simple name EventHandler in an expression resolves to this field,
        /// not System.EventHandler. Use the qualified name for that type's members here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventHandler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-handler");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ButtonName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("button-name");
        
        /// <summary>
        /// The "&amp;" in this key is spelled Amp in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        
        /// <summary>
        /// The "-&gt;" prefix is spelled Arrow here, while AstToString spells the same characters
        /// To.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AstToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ast->string");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesNameResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name-result");
        
        /// <summary>
        /// GlobalStructure, TheGlobalStructure, GetGlobalStructureInformation,
        /// PushGlobalStructureElements and TheGlobalElementsStructure are all distinct keys. The
        /// last one puts "elements" before "structure".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("global-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Component = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayInformation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlarrayinformation");
        
        /// <summary>
        /// Element, ElementName and TheElements pass "element", "element-name" and "the-elements".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Element = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element");
        
        /// <summary>
        /// SegmentResult passes "segment-result", while Segres passes the one-word "segres".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-result");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheGlobalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-global-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGlobalStructureInformation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-global-structure-information");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-name");
        
        /// <summary>
        /// S1 and S2 are declared in ascending order, and S3 is declared near the top.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-elements");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheGlobalElementsStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-global-elements-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PushGlobalStructureElements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("push-global-structure-elements");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheIdentityFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-identity-function");
        
        /// <summary>
        /// The status bar panel double-click group is a contiguous triple, with no other keys
        /// between its three fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventStatusbarPanelDblClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventstatusbarpaneldblclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventStatusbarPanelDblClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventstatusbarpaneldblclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventStatusbarPanelDblClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventstatusbarpaneldblclick-correction-parametercorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        
        /// <summary>
        /// NewKeyword passes the colon key ":new". No bare "new" key is fetched here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        
        /// <summary>
        /// ThePanel passes "the-panel", and Panel, declared later, passes "panel".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThePanel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-panel");
        
        /// <summary>
        /// The status bar panel click call correction is separated from its event correction by
        /// many handles, type and component keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventStatusbarPanelClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventstatusbarpanelclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MustImproveEventMigrationWhenAbsentControlsQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("must-improve-event-migration-when-absent-controls?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImproveEventMigrationWhenAbsentControls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("improve-event-migration-when-absent-controls");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
        
        /// <summary>
        /// Inside this class, the simple name Type in an expression resolves to this field, not
        /// System.Type. Calls such as GetType on that class need the qualified name here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeRubyEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyeventparamstowfcevents");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalStatusbarPanelsControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-statusbar-panels-controlarray*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalStatusbarPanels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-statusbar-panels*");
        
        /// <summary>
        /// The key is hyphenated only up to "handles-" and then runs "nametoolbarbuttonstatuspanel"
        /// together. The field name adds word breaks the key lacks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildNewHandlesNameToolbarButtonStatusPanel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-new-handles-nametoolbarbuttonstatuspanel");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewHandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-handles-name");
        
        /// <summary>
        /// IsControlarrayQ passes "is-controlarray?", while Iscontrolarray passes "iscontrolarray".
        /// The two names differ in case and the Q.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlarrayQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Iscontrolarray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iscontrolarray");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetComponentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-component-id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventStatusbarPanelClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventstatusbarpanelclick-correction");
        
        /// <summary>
        /// Constructor passes ":constructor", while ConstructorGen passes "constructorgen".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Panel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("panel");
        
        /// <summary>
        /// Type1 and F1 close the descending Type and F runs begun by Type7 and F7.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventStatusbarPanelClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventstatusbarpanelclick-correction-parametercorrection");
        
        /// <summary>
        /// Inside this class, the simple name Array in an expression resolves to this field, not
        /// System.Array. Static members of that type, such as Empty, need the qualified name here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Array = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
        
        /// <summary>
        /// IndexName and IndexType share "index-". IndexStatement and NewIndexStatement are
        /// separate keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewIndexStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-index-statement");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index-statement");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeGetIndexFromEventSenderToOwnerObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changegetindexfromeventsendertoownerobject");
        
        /// <summary>
        /// The "&gt;&gt;" in this key is spelled Arrow in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeBlockArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>code-block");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        
        /// <summary>
        /// Ownertype and Ownername pass one-word keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ownertype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ownertype");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ownername = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ownername");
        
        /// <summary>
        /// This key is hyphenated only after "change" and runs "calleventparams" together.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeCalleventparams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-calleventparams");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorGen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructorgen");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        
        /// <summary>
        /// Funcall passes ":funcall", which is separate from FunctionRef's "function-ref" and
        /// FunRef's "fun-ref".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funcall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-param");
        
        /// <summary>
        /// This key is one word, despite the word breaks in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventCallArgCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventcallargcorrection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Classmember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classmember");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultEventArgGen = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("defaulteventarggen");
        
        /// <summary>
        /// GetEventArgMember and GetEventArgMap differ only in their last word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventArgMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventargmember");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name?");
        
        /// <summary>
        /// EqualQ and EqQ pass "equal?" and "eq?", two different keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        
        /// <summary>
        /// Classcompletename, Classname and Classmember pass one-word keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Classcompletename = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classcompletename");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compeventname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActualArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("actualargs");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQ = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eventname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Classname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("classname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetEventArgMap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("geteventargmap");
        
        /// <summary>
        /// VbArg and VbSubDecl both pass colon keys that start with "vb-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        
        /// <summary>
        /// Argname passes "argname", and ArgName passes "arg-name". A case slip compiles and reads
        /// the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argname");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Migratedtype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migratedtype");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flag1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flag1");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        
        /// <summary>
        /// Argvariable's key runs "argvariable" together, unlike the "-variable" keys of fields
        /// whose names end in a capital V.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argvariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argvariable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arginitfun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arginitfun");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segres = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segres");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExplicitEventArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generateexpliciteventarg");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        /// <summary>
        /// The field name capitalizes the X inside the one-word key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        /// <summary>
        /// Rest, NewRest and BodyRest pass "rest", "new-rest" and "body-rest".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        /// <summary>
        /// Eval, EvalDepthFirst and EvalNewStruct pass three keys that share the "eval" stem.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// This is the last initializer to run. If it throws, the whole type is marked failed, so
        /// the fields already assigned above become unreachable as well. The key keeps the
        /// spellings "deff" and "identation".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
