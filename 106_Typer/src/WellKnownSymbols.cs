/*
 * Holds, as public static fields, the atoms that SymbolTable.getSymbol returns for a fixed list of
 * name strings, so other code can use these atoms without repeating the string lookup. The class
 * has no instance members and no methods. Each field is set once by its initializer during type
 * initialization, in the order the fields are written, and later reads return that stored
 * reference. The fields are not readonly, so an assignment made anywhere else changes the value
 * that every later reader sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// Serialization writes only instance fields, and every field here is static. None of these atoms
/// are carried in serialized data; each application domain gets them from its own type
/// initialization.
/// </summary>
[Serializable()]
public class WellKnownSymbols
{
	/// <summary>
	/// The string passed in is the only key given to getSymbol, and the C# field name plays no part
	/// in the lookup. Renaming a field leaves its atom unchanged, while editing the string selects
	/// a different one.
	/// </summary>
	public static SymbolAtom StaticCallSymbol = SymbolTable.getSymbol("&static-call");
	public static SymbolAtom SetOwnerSymbol = SymbolTable.getSymbol("setowner");
	public static SymbolAtom ProjectScopeSymbol = SymbolTable.getSymbol("*typer-project-scope*");
	/// <summary>
	/// The key is the literal "&lt;-**", with both asterisks, and nothing in it is treated
	/// specially at this point.
	/// </summary>
	public static SymbolAtom ArrowStarSymbol = SymbolTable.getSymbol("<-**");
	public static SymbolAtom DotScopeSymbol = SymbolTable.getSymbol("*dot-scope*");
	public static SymbolAtom TheSymbol = SymbolTable.getSymbol("the");
	public static SymbolAtom AddPublicMemberSymbol = SymbolTable.getSymbol("add-public-member");
	public static SymbolAtom NewAbstractSymbol = SymbolTable.getSymbol("new-abstract");
	/// <summary>
	/// The key is spelled "objetype", exactly as written, whatever the field name suggests. Code
	/// that compares against this atom matches that spelling.
	/// </summary>
	public static SymbolAtom ObjectTypeSymbol = SymbolTable.getSymbol("objetype");
	public static SymbolAtom ArSymbol = SymbolTable.getSymbol("ar");
	public static SymbolAtom VbTableSymbol = SymbolTable.getSymbol("vbtable");
	public static SymbolAtom FrameSymbol = SymbolTable.getSymbol("frame");
	public static SymbolAtom TypeNameSymbol = SymbolTable.getSymbol("*typename*");
	/// <summary>
	/// The key "&amp;type" is a different string from the "type" used by TypeSymbol further down,
	/// so these are two separate lookups held in two fields.
	/// </summary>
	public static SymbolAtom TypeRefSymbol = SymbolTable.getSymbol("&type");
	public static SymbolAtom LeftTypeSymbol = SymbolTable.getSymbol("lefttype");
	public static SymbolAtom RightSymbol = SymbolTable.getSymbol("right");
	/// <summary>
	/// This key, "&amp;call-explicit", "&amp;static-call" and "&amp;call" are three different
	/// strings, each with its own lookup and its own field.
	/// </summary>
	public static SymbolAtom ExplicitCallSymbol = SymbolTable.getSymbol("&call-explicit");
	public static SymbolAtom CallExpressionTypeSymbol = SymbolTable.getSymbol("callexpressiontype");
	public static SymbolAtom CallExpressionSymbol = SymbolTable.getSymbol("call-expression");
	public static SymbolAtom ScopeSymbol = SymbolTable.getSymbol("scope");
	public static SymbolAtom CreateObjectCorrectionSymbol = SymbolTable.getSymbol("create-object-correction");
	public static SymbolAtom RrSymbol = SymbolTable.getSymbol("rr");
	public static SymbolAtom TyperIsPropSymbol = SymbolTable.getSymbol("typerisaprop?");
	/// <summary>
	/// The leading colon is part of the key string, and the same holds for every colon-prefixed
	/// name in this class.
	/// </summary>
	public static SymbolAtom ByteSymbol = SymbolTable.getSymbol(":byte");
	public static SymbolAtom GetInnerTypeSymbol = SymbolTable.getSymbol("getinnertype");
	public static SymbolAtom NewArraySymbol = SymbolTable.getSymbol("newarray");
	public static SymbolAtom MultiArraySymbol = SymbolTable.getSymbol("multiarray");
	public static SymbolAtom CallJointSymbol = SymbolTable.getSymbol("calljoint");
	/// <summary>
	/// The asterisks here and the leading colon in VariantKeywordSymbol make two different key
	/// strings built around the same word, held in two separate fields.
	/// </summary>
	public static SymbolAtom VariantSymbol = SymbolTable.getSymbol("*variant*");
	public static SymbolAtom CallTypeSymbol = SymbolTable.getSymbol("calltype");
	/// <summary>
	/// The keys "eq?" and "equal?" (EqualPredicateSymbol) are separate strings and are looked up
	/// separately.
	/// </summary>
	public static SymbolAtom EqPredicateSymbol = SymbolTable.getSymbol("eq?");
	public static SymbolAtom NotEqualSymbol = SymbolTable.getSymbol("<>");
	public static SymbolAtom ExpLastArraySymbol = SymbolTable.getSymbol("explastarray");
	public static SymbolAtom UtilFuncsSymbol = SymbolTable.getSymbol("*utilfuncs*");
	public static SymbolAtom FillArgsSymbol = SymbolTable.getSymbol("fill-args");
	public static SymbolAtom GivenArgsSymbol = SymbolTable.getSymbol("givenargs");
	public static SymbolAtom ArgsTypeSymbol = SymbolTable.getSymbol("argstype");
	public static SymbolAtom FormalArgsSymbol = SymbolTable.getSymbol("formalargs");
	/// <summary>
	/// The bare "+" differs from PlusKeywordSymbol's ":+". The same split applies to "*" and ":*".
	/// </summary>
	public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
	public static SymbolAtom SegmentIncludesSymbol = SymbolTable.getSymbol("segment-includes?");
	public static SymbolAtom PutHashSymbol = SymbolTable.getSymbol("puthash");
	public static SymbolAtom CSymbol = SymbolTable.getSymbol("c");
	public static SymbolAtom ByValRecordSymbol = SymbolTable.getSymbol("*byvalrecord*");
	public static SymbolAtom GetHashSymbol = SymbolTable.getSymbol("gethash");
	public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
	public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol(":instance");
	/// <summary>
	/// The key ":class" differs from the bare "class" held by ClassSymbol, and the two are looked
	/// up separately.
	/// </summary>
	public static SymbolAtom ClassKeywordSymbol = SymbolTable.getSymbol(":class");
	public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
	public static SymbolAtom AspSymbol = SymbolTable.getSymbol("asp");
	public static SymbolAtom ISymbol = SymbolTable.getSymbol("i");
	public static SymbolAtom GetArgsTypesSymbol = SymbolTable.getSymbol("getargstypes");
	public static SymbolAtom GreaterSymbol = SymbolTable.getSymbol(">");
	public static SymbolAtom SegmentNthFirstSymbol = SymbolTable.getSymbol("segment-nth-first");
	public static SymbolAtom LessSymbol = SymbolTable.getSymbol("<");
	public static SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
	public static SymbolAtom PadElemSymbol = SymbolTable.getSymbol("padelem");
	public static SymbolAtom SegmentFlattenSymbol = SymbolTable.getSymbol("segment-flatten");
	public static SymbolAtom SegSymbol = SymbolTable.getSymbol("seg");
	public static SymbolAtom SizeSegSymbol = SymbolTable.getSymbol("sizeseg");
	public static SymbolAtom AdjustSegSizeSymbol = SymbolTable.getSymbol("adjustsegsize");
	public static SymbolAtom SetArgsSymbol = SymbolTable.getSymbol("setargs");
	public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
	public static SymbolAtom DerefContSymbol = SymbolTable.getSymbol("derefcont");
	public static SymbolAtom FunTypeDerefSymbol = SymbolTable.getSymbol("funtypederef");
	public static SymbolAtom GetExternalSourceTypeSymbol = SymbolTable.getSymbol("getexternalsourcetype");
	/// <summary>
	/// The comparison keys "&gt;", "&lt;" and "&gt;=" each get their own field. No field in this
	/// class is built from "&lt;=".
	/// </summary>
	public static SymbolAtom GreaterOrEqualSymbol = SymbolTable.getSymbol(">=");
	public static SymbolAtom FunTypeSymbol = SymbolTable.getSymbol("funtype");
	public static SymbolAtom ActualsLengthSymbol = SymbolTable.getSymbol("actuals-length");
	public static SymbolAtom CnSymbol = SymbolTable.getSymbol("cn");
	public static SymbolAtom ProcessingFunTypeSymbol = SymbolTable.getSymbol("*processing-funtype?*");
	/// <summary>
	/// The key "*last-exp-in-loop*" and the "tmp-last-exp-in-loop" key below are different strings.
	/// The same split exists between "*enable-def-prop-extraction*" and
	/// "tmp-enable-def-prop-extraction".
	/// </summary>
	public static SymbolAtom LastExpInLoopSymbol = SymbolTable.getSymbol("*last-exp-in-loop*");
	public static SymbolAtom TmpLastExpInLoopSymbol = SymbolTable.getSymbol("tmp-last-exp-in-loop");
	public static SymbolAtom TmpEnableDefPropExtractionSymbol = SymbolTable.getSymbol("tmp-enable-def-prop-extraction");
	/// <summary>
	/// The trailing question mark is part of the key, though the field name drops it. The same
	/// holds for BoundSymbol, IntegerSymbol and NullSymbol.
	/// </summary>
	public static SymbolAtom EmptySegmentSymbol = SymbolTable.getSymbol("empty-segment?");
	public static SymbolAtom BoundSymbol = SymbolTable.getSymbol("bound?");
	/// <summary>
	/// The key "totype" differs from the "*totype*" of ToTypeStarSymbol, and each has its own
	/// field.
	/// </summary>
	public static SymbolAtom ToTypeSymbol = SymbolTable.getSymbol("totype");
	public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
	public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
	public static SymbolAtom MultiplySymbol = SymbolTable.getSymbol("*");
	public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
	public static SymbolAtom MinusSymbol = SymbolTable.getSymbol("-");
	public static SymbolAtom ArrayBaseIndexSymbol = SymbolTable.getSymbol("*array-base-index*");
	public static SymbolAtom JointSymbol = SymbolTable.getSymbol("joint");
	public static SymbolAtom TmpFlagSymbol = SymbolTable.getSymbol("tmp-flag");
	public static SymbolAtom EmptyKeywordSymbol = SymbolTable.getSymbol(":empty");
	public static SymbolAtom ArrayTypeSymbol = SymbolTable.getSymbol("array-type");
	/// <summary>
	/// This is the colon form of the word whose asterisk form is held by VariantSymbol. The two
	/// atoms come from different strings.
	/// </summary>
	public static SymbolAtom VariantKeywordSymbol = SymbolTable.getSymbol(":variant");
	public static SymbolAtom DimRangeSymbol = SymbolTable.getSymbol(":dimrange");
	public static SymbolAtom ArrayTSymbol = SymbolTable.getSymbol("arrayt");
	public static SymbolAtom FuncNameSymbol = SymbolTable.getSymbol("funcname");
	public static SymbolAtom ToTypeCallExceptionSymbol = SymbolTable.getSymbol("totypecallexception");
	/// <summary>
	/// The key ":dimlist" and the bare "dimlist" of DimListSymbol are two strings with two lookups,
	/// declared a few fields apart.
	/// </summary>
	public static SymbolAtom DimListKeywordSymbol = SymbolTable.getSymbol(":dimlist");
	public static SymbolAtom ArrayItSymbol = SymbolTable.getSymbol("arrayit");
	public static SymbolAtom UndetRangeSymbol = SymbolTable.getSymbol(":undetrange");
	public static SymbolAtom ConsSegmentSymbol = SymbolTable.getSymbol("cons-segment");
	public static SymbolAtom IterSegmentSymbol = SymbolTable.getSymbol("iter-segment");
	public static SymbolAtom DimListSymbol = SymbolTable.getSymbol("dimlist");
	public static SymbolAtom BuildArrayFromCallSymbol = SymbolTable.getSymbol("buildarrayfromcall");
	public static SymbolAtom LongSymbol = SymbolTable.getSymbol(":long");
	public static SymbolAtom RSymbol = SymbolTable.getSymbol("r");
	public static SymbolAtom StringSymbol = SymbolTable.getSymbol(":string");
	public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
	/// <summary>
	/// The key is "integer?", question mark included, so it is not the same string as a bare
	/// "integer".
	/// </summary>
	public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol("integer?");
	/// <summary>
	/// The initializers run in textual order, so the lookups for "s3", "s2" and "s1" happen in that
	/// order, with other fields in between.
	/// </summary>
	public static SymbolAtom S3Symbol = SymbolTable.getSymbol("s3");
	public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
	public static SymbolAtom ArrayKeywordSymbol = SymbolTable.getSymbol(":array");
	public static SymbolAtom SingleSymbol = SymbolTable.getSymbol(":single");
	public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
	public static SymbolAtom NullSymbol = SymbolTable.getSymbol("null?");
	public static SymbolAtom RetSymbol = SymbolTable.getSymbol("ret");
	public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
	public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
	public static SymbolAtom SegmentRefSymbol = SymbolTable.getSymbol("segment-ref");
	public static SymbolAtom RetTypeSymbol = SymbolTable.getSymbol("rettype");
	public static SymbolAtom PrimitiveFunctionsCorrectionSymbol = SymbolTable.getSymbol("primitive-functions-correction");
	public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
	/// <summary>
	/// The keys ":*", ":+" and ":!" are colon-prefixed forms. For the first two, the bare forms "*"
	/// and "+" are also held in this class.
	/// </summary>
	public static SymbolAtom MultiplyKeywordSymbol = SymbolTable.getSymbol(":*");
	public static SymbolAtom PlusKeywordSymbol = SymbolTable.getSymbol(":+");
	public static SymbolAtom BangKeywordSymbol = SymbolTable.getSymbol(":!");
	public static SymbolAtom RDerefSymbol = SymbolTable.getSymbol("rderef");
	public static SymbolAtom FSymbol = SymbolTable.getSymbol("f");
	public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	public static SymbolAtom RecursiveDefaultPropSymbol = SymbolTable.getSymbol("recursive-default-prop");
	public static SymbolAtom ProcCompleteNameSymbol = SymbolTable.getSymbol("proc-complete-name");
	public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
	public static SymbolAtom DotSymbol = SymbolTable.getSymbol("&dot");
	public static SymbolAtom TypedIdSymbol = SymbolTable.getSymbol("&typed-id");
	public static SymbolAtom IdRefSymbol = SymbolTable.getSymbol("&id");
	public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
	public static SymbolAtom LeftSymbol = SymbolTable.getSymbol("left");
	/// <summary>
	/// The surrounding asterisks make "*totype*" a different key from "totype". ToStringStarSymbol
	/// and ToStringSymbol follow the same pattern.
	/// </summary>
	public static SymbolAtom ToTypeStarSymbol = SymbolTable.getSymbol("*totype*");
	public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
	public static SymbolAtom ScoSymbol = SymbolTable.getSymbol("sco");
	public static SymbolAtom GetFunctorTypeSymbol = SymbolTable.getSymbol("get-functor-type");
	public static SymbolAtom ExtSymbolTableEnvSymbol = SymbolTable.getSymbol("*ext-symboltable-env*");
	public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
	/// <summary>
	/// The key carries a "typer-" prefix that the field name leaves out. Lookups use the full
	/// string "typer-get-dot-complete-name".
	/// </summary>
	public static SymbolAtom GetDotCompleteNameSymbol = SymbolTable.getSymbol("typer-get-dot-complete-name");
	public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
	/// <summary>
	/// The key "proc-complete-name2" is a separate string from "proc-complete-name",
	/// "proc-complete-name-for-undefined" and "the-proc-complete-name", each held in its own field.
	/// </summary>
	public static SymbolAtom ProcCompleteName2Symbol = SymbolTable.getSymbol("proc-complete-name2");
	public static SymbolAtom TClassSymbol = SymbolTable.getSymbol("tclass");
	public static SymbolAtom ArgsSymbol = SymbolTable.getSymbol("args");
	public static SymbolAtom ValSymbol = SymbolTable.getSymbol("val");
	/// <summary>
	/// The bare "class" key is held separately from the ":class" key of ClassKeywordSymbol.
	/// </summary>
	public static SymbolAtom ClassSymbol = SymbolTable.getSymbol("class");
	public static SymbolAtom DerefSymbol = SymbolTable.getSymbol("deref");
	public static SymbolAtom ProcTypeSymbol = SymbolTable.getSymbol("proc-type");
	public static SymbolAtom ProcCompleteNameForUndefinedSymbol = SymbolTable.getSymbol("proc-complete-name-for-undefined");
	public static SymbolAtom TheProcCompleteNameSymbol = SymbolTable.getSymbol("the-proc-complete-name");
	public static SymbolAtom EnableDefPropExtractionSymbol = SymbolTable.getSymbol("*enable-def-prop-extraction*");
	public static SymbolAtom DynamicSymbol = SymbolTable.getSymbol("dynamic");
	public static SymbolAtom SetObjSymbol = SymbolTable.getSymbol("setobj");
	public static SymbolAtom TConstraintSymbol = SymbolTable.getSymbol("tconstraint");
	public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
	public static SymbolAtom ObjSymbol = SymbolTable.getSymbol("obj");
	public static SymbolAtom ArrowKeywordSymbol = SymbolTable.getSymbol(":-->");
	public static SymbolAtom DefaultPropExtSymbol = SymbolTable.getSymbol("default-prop-ext");
	public static SymbolAtom CallTypeExceptionSymbol = SymbolTable.getSymbol("calltypeexception");
	/// <summary>
	/// The key "*tostring*" differs from the "tostring" key held by ToStringSymbol two fields
	/// below.
	/// </summary>
	public static SymbolAtom ToStringStarSymbol = SymbolTable.getSymbol("*tostring*");
	public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
	public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
	public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
	public static SymbolAtom MyTypeSymbol = SymbolTable.getSymbol("mytype");
	public static SymbolAtom VSymbol = SymbolTable.getSymbol("v");
	public static SymbolAtom SetContextSymbol = SymbolTable.getSymbol("setcontext");
	public static SymbolAtom ContextSymbol = SymbolTable.getSymbol("context");
	public static SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
	/// <summary>
	/// The keys "me", "myself" and "self" are three different strings, each resolved by its own
	/// getSymbol call.
	/// </summary>
	public static SymbolAtom MeSymbol = SymbolTable.getSymbol("me");
	public static SymbolAtom MyselfSymbol = SymbolTable.getSymbol("myself");
	public static SymbolAtom FailSymbol = SymbolTable.getSymbol("fail");
	public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
	public static SymbolAtom StatementPredicateSymbol = SymbolTable.getSymbol("statement?");
	/// <summary>
	/// The leading ampersand is part of the key string, as it is for "&amp;call", "&amp;dot",
	/// "&amp;id" and the other ampersand names in this class.
	/// </summary>
	public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
	public static SymbolAtom ActualsSymbol = SymbolTable.getSymbol("actuals");
	public static SymbolAtom TLangSymbol = SymbolTable.getSymbol("tlang");
	public static SymbolAtom ProcSymbol = SymbolTable.getSymbol("proc");
	public static SymbolAtom TLiteralSymbol = SymbolTable.getSymbol("tliteral");
	public static SymbolAtom TrLangSymbol = SymbolTable.getSymbol("trlang");
	public static SymbolAtom NumberPredicateSymbol = SymbolTable.getSymbol("number?");
	public static SymbolAtom StringPredicateSymbol = SymbolTable.getSymbol("string?");
	public static SymbolAtom BooleanPredicateSymbol = SymbolTable.getSymbol("boolean?");
	public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
	/// <summary>
	/// The plain "segment" key is separate from the hyphenated keys above, such as "segment-ref"
	/// and "segment-length". As the last initializer, its lookup is also the last to run during
	/// type initialization.
	/// </summary>
	public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
}
