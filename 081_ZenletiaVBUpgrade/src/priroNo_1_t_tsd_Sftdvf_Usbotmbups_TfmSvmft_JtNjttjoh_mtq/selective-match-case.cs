/*
 * Gathers the Lisp-runtime atoms that rule code refers to into two holder classes of public static
 * fields, so each atom is obtained once and then read by field name instead of being created at
 * every use. RuleSymbols fills every field by passing a fixed name to SymbolTable.getSymbol, while
 * RuleStringAtoms constructs StringAtom objects directly from literal text and also declares seven
 * Compound fields with no initializer. Neither class has methods or instance fields, so all state
 * here is static and shared by every reader in the application domain. Neither class declares a
 * static constructor, so the runtime may run their field initializers at any point up to the first
 * access of one of their static fields, in the order the fields are written, and the Compound
 * fields stay null until some code assigns them.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq
{
		#region Symbols

		/// <summary>
		/// Each initializer passes its quoted text to SymbolTable.getSymbol once, during type
		/// initialization, and keeps the returned SymbolAtom, so later uses are plain field reads.
		/// That text, with any leading ':', '&amp;' or '*' and any trailing '?', is all getSymbol
		/// receives: renaming a field keeps its symbol, and editing the text asks for another.
		/// Field names need not match the text, for example Arg1Symbol holds 'a1' and HandleSymbol
		/// holds 'h'. If any initializer throws, the type fails to initialize and every later
		/// access to RuleSymbols throws TypeInitializationException.
		/// </summary>
		[Serializable]
		public class RuleSymbols
		{
		
		/*lisp symbol*/
		public static SymbolAtom SubDeclSymbol = SymbolTable.getSymbol("sub-decl");
		/*lisp symbol*/
		public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
		/*lisp symbol*/
		public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
		/*lisp symbol*/
		public static SymbolAtom OrigSymbol = SymbolTable.getSymbol("orig");
		/*lisp symbol*/
		public static SymbolAtom NewArgsSymbol = SymbolTable.getSymbol("new-args");
		/*lisp symbol*/
		public static SymbolAtom DefaultValueFromVb6Symbol = SymbolTable.getSymbol("default-value-from-vb6?");
		/*lisp symbol*/
		public static SymbolAtom SetDefaultValueFromVb6Symbol = SymbolTable.getSymbol("set-default-value-from-vb6");
		/*lisp symbol*/
		public static SymbolAtom SetOriginalTypeSymbol = SymbolTable.getSymbol("set-original-type");
		/*lisp symbol*/
		public static SymbolAtom SetIsNullableSymbol = SymbolTable.getSymbol("set-is-nullable?");
		/*lisp symbol*/
		public static SymbolAtom ObjectKeywordSymbol = SymbolTable.getSymbol(":object");
		/*lisp symbol*/
		public static SymbolAtom VbArgOptionalSymbol = SymbolTable.getSymbol(":vb-arg-optional");
		/*lisp symbol*/
		public static SymbolAtom NewArgSymbol = SymbolTable.getSymbol("new-arg");
		/*lisp symbol*/
		public static SymbolAtom Arg2Symbol = SymbolTable.getSymbol("a2");
		/*lisp symbol*/
		public static SymbolAtom Arg1Symbol = SymbolTable.getSymbol("a1");
		/*lisp symbol*/
		public static SymbolAtom AllArgsSymbol = SymbolTable.getSymbol("all-args");
		/*lisp symbol*/
		public static SymbolAtom AddInfoSymbol = SymbolTable.getSymbol("add-info");
		/*lisp symbol*/
		public static SymbolAtom NewArgTypeSymbol = SymbolTable.getSymbol("new-arg-type");
		/*lisp symbol*/
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		/*lisp symbol*/
		public static SymbolAtom GetDefaultValueSymbol = SymbolTable.getSymbol("get-default-value");
		/*lisp symbol*/
		public static SymbolAtom DefaultValuePredicateSymbol = SymbolTable.getSymbol("default-value?");
		/*lisp symbol*/
		public static SymbolAtom DefValueSymbol = SymbolTable.getSymbol("def-value");
		/*lisp symbol*/
		public static SymbolAtom OriginalArgSymbol = SymbolTable.getSymbol("original-arg");
		/*lisp symbol*/
		public static SymbolAtom OriginalTypeSymbol = SymbolTable.getSymbol("original-type");
		/*lisp symbol*/
		public static SymbolAtom SelectiveRuleIsMissingSymbol = SymbolTable.getSymbol("selective-rule-ismissing");
		/*lisp symbol*/
		public static SymbolAtom HandlesKeywordSymbol = SymbolTable.getSymbol(":handles");
		/*lisp symbol*/
		public static SymbolAtom HandleSymbol = SymbolTable.getSymbol("h");
		/*lisp symbol*/
		public static SymbolAtom AttributeListKeywordSymbol = SymbolTable.getSymbol(":attribute-list");
		/*lisp symbol*/
		public static SymbolAtom HandlesSymbol = SymbolTable.getSymbol("handles");
		/*lisp symbol*/
		public static SymbolAtom ImpSymbol = SymbolTable.getSymbol("imp");
		/*lisp symbol*/
		public static SymbolAtom AttributesSymbol = SymbolTable.getSymbol("attributes");
		/*lisp symbol*/
		public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
		/*lisp symbol*/
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		/*lisp symbol*/
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		/*lisp symbol*/
		public static SymbolAtom ModsSymbol = SymbolTable.getSymbol("mods");
		/*lisp symbol*/
		public static SymbolAtom VbSubDeclKeywordSymbol = SymbolTable.getSymbol(":vb-sub-decl");
		/*lisp symbol*/
		public static SymbolAtom ResSymbol = SymbolTable.getSymbol("res");
		/*lisp symbol*/
		public static SymbolAtom BodyPredicateSymbol = SymbolTable.getSymbol("body?");
		/*lisp symbol*/
		public static SymbolAtom ReportErrorToConsoleSymbol = SymbolTable.getSymbol("report-error-to-console");
		/*lisp symbol*/
		public static SymbolAtom CastAsKeywordSymbol = SymbolTable.getSymbol(":cast-as");
		/*lisp symbol*/
		public static SymbolAtom BagSymbol = SymbolTable.getSymbol("bag");
		/*lisp symbol*/
		public static SymbolAtom ByRefPredicateSymbol = SymbolTable.getSymbol("by-ref?");
		/*lisp symbol*/
		public static SymbolAtom ArgInfoSymbol = SymbolTable.getSymbol("arg-info");
		/*lisp symbol*/
		public static SymbolAtom ThereIsByRefPredicateSymbol = SymbolTable.getSymbol("there-is-byref?");
		/*lisp symbol*/
		public static SymbolAtom GetInfoSymbol = SymbolTable.getSymbol("get-info");
		/*lisp symbol*/
		public static SymbolAtom IsMissingVarsSymbol = SymbolTable.getSymbol("is-missing-vars");
		/*lisp symbol*/
		public static SymbolAtom ScopeInfoManagerSymbol = SymbolTable.getSymbol("*scope-info-manager*");
		/*lisp symbol*/
		public static SymbolAtom GetFirstScopeSymbol = SymbolTable.getSymbol("get-first-scope");
		/*lisp symbol*/
		public static SymbolAtom ScopeSymbol = SymbolTable.getSymbol("scope");
		/*lisp symbol*/
		public static SymbolAtom SelectiveRuleIsMissingFinalSymbol = SymbolTable.getSymbol("selective-rule-ismissing-final");
		/*lisp symbol*/
		public static SymbolAtom FinallyKeywordSymbol = SymbolTable.getSymbol(":finally");
		/*lisp symbol*/
		public static SymbolAtom CatchesKeywordSymbol = SymbolTable.getSymbol(":catches");
		/*lisp symbol*/
		public static SymbolAtom TryKeywordSymbol = SymbolTable.getSymbol(":try");
		/*lisp symbol*/
		public static SymbolAtom EmptySegmentPredicateSymbol = SymbolTable.getSymbol("empty-segment?");
		/*lisp symbol*/
		public static SymbolAtom ByRefShortPredicateSymbol = SymbolTable.getSymbol("byref?");
		/*lisp symbol*/
		public static SymbolAtom GenerateCSharpSymbol = SymbolTable.getSymbol("*generate-csharp*");
		/*lisp symbol*/
		public static SymbolAtom EqualityKeywordSymbol = SymbolTable.getSymbol(":==");
		/*lisp symbol*/
		public static SymbolAtom ConditionalKeywordSymbol = SymbolTable.getSymbol(":?");
		/*lisp symbol*/
		public static SymbolAtom CastToNotNullableSymbol = SymbolTable.getSymbol("cast-to-not-nullable");
		/*lisp symbol*/
		public static SymbolAtom AssignKeywordSymbol = SymbolTable.getSymbol(":=");
		/*lisp symbol*/
		public static SymbolAtom LineIfKeywordSymbol = SymbolTable.getSymbol(":line-if");
		/*lisp symbol*/
		public static SymbolAtom IfKeywordSymbol = SymbolTable.getSymbol(":if");
		/*lisp symbol*/
		public static SymbolAtom DefaultValueSymbol = SymbolTable.getSymbol("default-value");
		/*lisp symbol*/
		public static SymbolAtom ArgTypeSymbol = SymbolTable.getSymbol("arg-type");
		/*lisp symbol*/
		public static SymbolAtom ArgNameSymbol = SymbolTable.getSymbol("arg-name");
		/*lisp symbol*/
		public static SymbolAtom DefKeywordSymbol = SymbolTable.getSymbol(":def");
		/*lisp symbol*/
		public static SymbolAtom SeqKeywordSymbol = SymbolTable.getSymbol(":seq");
		/*lisp symbol*/
		public static SymbolAtom NullablePredicateSymbol = SymbolTable.getSymbol("nullable?");
		/*lisp symbol*/
		public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
		/*lisp symbol*/
		public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
		/*lisp symbol*/
		public static SymbolAtom FuncallKeywordSymbol = SymbolTable.getSymbol(":funcall");
		/*lisp symbol*/
		public static SymbolAtom NotKeywordSymbol = SymbolTable.getSymbol(":not");
		/*lisp symbol*/
		public static SymbolAtom NothingKeywordSymbol = SymbolTable.getSymbol(":nothing");
		/*lisp symbol*/
		public static SymbolAtom OptIdSymbol = SymbolTable.getSymbol("opt-id");
		/*lisp symbol*/
		public static SymbolAtom VbIsKeywordSymbol = SymbolTable.getSymbol(":vb+is");
		/*lisp symbol*/
		public static SymbolAtom OrKeywordSymbol = SymbolTable.getSymbol(":or");
		/*lisp symbol*/
		public static SymbolAtom IfConditionSymbol = SymbolTable.getSymbol("if-condition");
		/*lisp symbol*/
		public static SymbolAtom LocalVarForMissingArgumentSymbol = SymbolTable.getSymbol("local-var-for-missing-argument");
		/*lisp symbol*/
		public static SymbolAtom ByRefVarsSymbol = SymbolTable.getSymbol("byref-vars");
		/*lisp symbol*/
		public static SymbolAtom NewVarsSymbol = SymbolTable.getSymbol("new-vars");
		/*lisp symbol*/
		public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
		/*lisp symbol*/
		public static SymbolAtom UpdateBodyIsMissingSymbol = SymbolTable.getSymbol("update-body-ismissing");
		/*lisp symbol*/
		public static SymbolAtom PrimitiveTypesNotNullableWhenMigratedSymbol = SymbolTable.getSymbol("primitive-types-not-nullable-when-migrated");
		/*lisp symbol*/
		public static SymbolAtom VbPrimitiveTypeSymbol = SymbolTable.getSymbol("vb-primitive-type");
		/*lisp symbol*/
		public static SymbolAtom NullableWhenMigratedPrimitiveTypeSymbol = SymbolTable.getSymbol("nullable-when-migrated-primitive-type");
		/*lisp symbol*/
		public static SymbolAtom AmpVoidSymbol = SymbolTable.getSymbol("&void");
		/*lisp symbol*/
		public static SymbolAtom AmpFixStringSymbol = SymbolTable.getSymbol("&fix-string");
		/*lisp symbol*/
		public static SymbolAtom AmpDecimalSymbol = SymbolTable.getSymbol("&decimal");
		/*lisp symbol*/
		public static SymbolAtom AmpAnySymbol = SymbolTable.getSymbol("&any");
		/*lisp symbol*/
		public static SymbolAtom AmpVoidArgSymbol = SymbolTable.getSymbol("&void-arg");
		/*lisp symbol*/
		public static SymbolAtom AmpVariantSymbol = SymbolTable.getSymbol("&variant");
		/*lisp symbol*/
		public static SymbolAtom AmpObjSymbol = SymbolTable.getSymbol("&obj");
		/*lisp symbol*/
		public static SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
		/*lisp symbol*/
		public static SymbolAtom AmpStringSymbol = SymbolTable.getSymbol("&string");
		/*lisp symbol*/
		public static SymbolAtom AmpObjectSymbol = SymbolTable.getSymbol("&object");
		/*lisp symbol*/
		public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("var-name");
		/*lisp symbol*/
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		/*lisp symbol*/
		public static SymbolAtom GenerateNewIsMissingNameSymbol = SymbolTable.getSymbol("generate-new-ismissing-name");
		/*lisp symbol*/
		public static SymbolAtom VbUserTypeSymbol = SymbolTable.getSymbol("vb-user-type");
		/*lisp symbol*/
		public static SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
		/*lisp symbol*/
		public static SymbolAtom LongKeywordSymbol = SymbolTable.getSymbol(":long");
		/*lisp symbol*/
		public static SymbolAtom IncVarSizeSymbol = SymbolTable.getSymbol("inc-var-size");
		/*lisp symbol*/
		public static SymbolAtom SetIncVarSizeSymbol = SymbolTable.getSymbol("set-inc-var-size");
		/*lisp symbol*/
		public static SymbolAtom IntegerKeywordSymbol = SymbolTable.getSymbol(":integer");
		/*lisp symbol*/
		public static SymbolAtom NewValSymbol = SymbolTable.getSymbol("new-val");
		/*lisp symbol*/
		public static SymbolAtom DecimalKeywordSymbol = SymbolTable.getSymbol(":decimal");
		/*lisp symbol*/
		public static SymbolAtom ShortKeywordSymbol = SymbolTable.getSymbol(":short");
		/*lisp symbol*/
		public static SymbolAtom ByteKeywordSymbol = SymbolTable.getSymbol(":byte");
		/*lisp symbol*/
		public static SymbolAtom UlongKeywordSymbol = SymbolTable.getSymbol(":ulong");
		/*lisp symbol*/
		public static SymbolAtom SmallintKeywordSymbol = SymbolTable.getSymbol(":smallint");
		/*lisp symbol*/
		public static SymbolAtom DoubleValueKeywordSymbol = SymbolTable.getSymbol(":double-value");
		/*lisp symbol*/
		public static SymbolAtom DoubleKeywordSymbol = SymbolTable.getSymbol(":double");
		/*lisp symbol*/
		public static SymbolAtom UintegerKeywordSymbol = SymbolTable.getSymbol(":uinteger");
		/*lisp symbol*/
		public static SymbolAtom Uint32KeywordSymbol = SymbolTable.getSymbol(":uint32");
		/*lisp symbol*/
		public static SymbolAtom CharKeywordSymbol = SymbolTable.getSymbol(":char");
		/*lisp symbol*/
		public static SymbolAtom BooleanKeywordSymbol = SymbolTable.getSymbol(":boolean");
		/*lisp symbol*/
		public static SymbolAtom DateKeywordSymbol = SymbolTable.getSymbol(":date");
		/*lisp symbol*/
		public static SymbolAtom TurnOffNullableFlagSymbol = SymbolTable.getSymbol("turn-off-nullable-flag");
		/*lisp symbol*/
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		/*lisp symbol*/
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		/*lisp symbol*/
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		/*lisp symbol*/
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		/*lisp symbol*/
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		/*lisp symbol*/
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		/*lisp symbol*/
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		/*lisp symbol*/
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		/*lisp symbol*/
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		/*lisp symbol*/
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		/*lisp symbol*/
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/*lisp symbol*/
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
		}

		/// <summary>
		/// Holds string atoms built from literal text plus seven Compound slots. Unlike
		/// RuleSymbols, each StringAtom here comes from its own constructor call, made once when
		/// the type is initialized, so each field refers to one object that all readers share for
		/// the life of the application domain. The fields are not readonly, so an assignment from
		/// any code changes what every later reader sees. The class is marked serializable but has
		/// only static members, so an instance carries no field data.
		/// </summary>
		[Serializable]
		public class RuleStringAtoms
		{
		/// <summary>
		/// The text is IsMissingAtom's text with 'Final' appended; the two fields hold separate
		/// StringAtom objects created by separate constructor calls.
		/// </summary>
		public static StringAtom IsMissingFinalAtom = new StringAtom("IsMissingFinal");
		public static StringAtom IsMissingAtom = new StringAtom("IsMissing");
		/// <summary>
		/// The exclamation mark is part of the stored text, so the atom holds 'match-case!' exactly
		/// as written; this code does no trimming or case folding.
		/// </summary>
		public static StringAtom MatchCaseAtom = new StringAtom("match-case!");
		/// <summary>
		/// The whole sentence, trailing colon included, is stored as one atom; nothing in this
		/// class joins it with any other text.
		/// </summary>
		public static StringAtom WrongArgumentInfoMessageAtom = new StringAtom("Wrong argument info for selective-rule-IsMissing-Final:");
		/// <summary>
		/// Like HasValueAtom and EqualsNameAtom below, this is a plain StringAtom built by its
		/// constructor, with no lookup through SymbolTable as the entries in RuleSymbols use.
		/// </summary>
		public static StringAtom ValueTextAtom = new StringAtom("Value");
		/// <summary>
		/// Same letters as IsMissingAtom but all lowercase; it is built as a separate StringAtom,
		/// and no case conversion happens here, so the two texts stay distinct.
		/// </summary>
		public static StringAtom IsMissingLowerAtom = new StringAtom("ismissing");
		/// <summary>
		/// Lowercase 'sub' stored as a StringAtom; it is a different kind of object from
		/// RuleSymbols.SubDeclSymbol, which is a SymbolAtom for 'sub-decl' obtained from the symbol
		/// table.
		/// </summary>
		public static StringAtom SubAtom = new StringAtom("sub");
		public static StringAtom HasValueAtom = new StringAtom("HasValue");
		/// <summary>
		/// The dotted text is held whole in one atom rather than split at the dot into separate
		/// parts.
		/// </summary>
		public static StringAtom TypeMissingAtom = new StringAtom("Type.Missing");
		public static StringAtom EqualsNameAtom = new StringAtom("Equals");
		/// <summary>
		/// The leading underscore is part of the text; the atom holds the suffix alone, and no
		/// concatenation with any name happens in this class.
		/// </summary>
		public static StringAtom OptionalSuffixAtom = new StringAtom("_optional");
		public static StringAtom EmptyStringAtom = new StringAtom("");
		/// <summary>
		/// The seven Compound slots A through G have no initializer, so each starts as null when
		/// the type is initialized; code that reads one before any assignment gets null and has to
		/// handle it. Being static, each slot holds a single Compound for the whole application
		/// domain, shared by every caller.
		/// </summary>
		public static Compound CompoundSlotA;
		public static Compound CompoundSlotB;
		public static Compound CompoundSlotC;
		public static Compound CompoundSlotD;
		public static Compound CompoundSlotE;
		public static Compound CompoundSlotF;
		/// <summary>
		/// As with slots A to F, a later assignment overwrites the single shared value, so two
		/// users of the same slot see each other's writes.
		/// </summary>
		public static Compound CompoundSlotG;
	}
	#endregion
}
