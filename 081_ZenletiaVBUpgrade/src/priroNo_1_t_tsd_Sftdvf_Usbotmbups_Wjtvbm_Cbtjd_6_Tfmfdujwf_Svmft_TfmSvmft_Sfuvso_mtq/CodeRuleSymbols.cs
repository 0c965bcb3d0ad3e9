/*
 * Holds symbol atoms as public static fields, each obtained from SymbolTable.getSymbol with a
 * literal text, plus a few string atoms and compound slots, so other code can use a field instead
 * of repeating the lookup text. The runtime fills the CodeRuleSymbols fields from their
 * initializers when that class is first initialized, in the order they are declared. CodeRuleAtoms
 * is a separate class and is initialized on its own. Nothing in either class reads these fields
 * back. Every field is public, static and not readonly, so any code that assigns one changes the
 * value that all later readers see.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
	/// <summary>
	/// Serializers that honour this attribute save instance fields only, and the class declares
	/// only static fields, so a serialized instance carries none of these symbols.
	/// </summary>
	[Serializable]
	public class CodeRuleSymbols {
		/// <summary>
		/// Only the string literal drives the lookup; the field name plays no part in it. Renaming
		/// a field leaves the symbol unchanged, while editing a string makes the field hold a
		/// different symbol.
		/// </summary>
		public static SymbolAtom CurrentFunctionRef = SymbolTable.getSymbol("current-function-ref");
		public static SymbolAtom PostStats = SymbolTable.getSymbol("post-stats");
		public static SymbolAtom PreStats = SymbolTable.getSymbol("pre-stats");
		/// <summary>
		/// The leading colon is part of the looked-up text, so this asks for ":void" and not
		/// "void"; the same holds for the other colon-prefixed strings below, such as ":nop" and
		/// ":return".
		/// </summary>
		public static SymbolAtom VoidType = SymbolTable.getSymbol(":void");
		public static SymbolAtom MethodKeyword = SymbolTable.getSymbol("method");
		public static SymbolAtom RemoveAssignmentsToNothingAtEnd = SymbolTable.getSymbol("remove-assignments-to-nothing-at-the-end");
		public static SymbolAtom CreateReturnStatements = SymbolTable.getSymbol("create-return-statements");
		public static SymbolAtom AddReturnAtEndIfNeeded = SymbolTable.getSymbol("add-return-at-the-end-if-needed");
		/// <summary>
		/// The surrounding asterisks are part of the name; looking up "generate-csharp" without
		/// them would ask the table for a different symbol.
		/// </summary>
		public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom Stats = SymbolTable.getSymbol("stats");
		public static SymbolAtom Val = SymbolTable.getSymbol("val");
		public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
		public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");
		public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom SubDecl = SymbolTable.getSymbol("sub-decl");
		public static SymbolAtom CreateReturnStatementsSubDecl = SymbolTable.getSymbol("create-return-statements-sub-decl");
		public static SymbolAtom CreateReturnStatementsBlock = SymbolTable.getSymbol("create-return-statements-block");
		public static SymbolAtom ExitProperty = SymbolTable.getSymbol(":exit-property");
		public static SymbolAtom ExitSub = SymbolTable.getSymbol(":exit-sub");
		public static SymbolAtom ExitFunction = SymbolTable.getSymbol(":exit-function");
		/// <summary>
		/// Section1 and Section2, declared further down, pair with "s1" and "s2" just as this field
		/// pairs with "s3"; text-based lookups must use these short strings, not the field names.
		/// </summary>
		public static SymbolAtom Section3 = SymbolTable.getSymbol("s3");
		public static SymbolAtom Statements = SymbolTable.getSymbol("statements");
		public static SymbolAtom ResBody = SymbolTable.getSymbol("res-body");
		/// <summary>
		/// The field name drops the asterisks and the question mark, but the lookup text keeps all
		/// of them.
		/// </summary>
		public static SymbolAtom IsGeneratingInternalReturn = SymbolTable.getSymbol("*is-generating-internal-return?*");
		public static SymbolAtom Temp = SymbolTable.getSymbol("temp");
		public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom Body = SymbolTable.getSymbol("body");
		/// <summary>
		/// This text differs from CreateReturnStatementsBlock's only by the trailing "2", so the
		/// two fields are separate lookups.
		/// </summary>
		public static SymbolAtom CreateReturnStatementsBlock2 = SymbolTable.getSymbol("create-return-statements-block2");
		public static SymbolAtom InitValue = SymbolTable.getSymbol("init-value");
		public static SymbolAtom VarDecl = SymbolTable.getSymbol("var-decl");
		public static SymbolAtom SimplifyResultVarModifiedCode = SymbolTable.getSymbol("simplify-result-var-modified-code");
		public static SymbolAtom RReturnStatementNoValue = SymbolTable.getSymbol("r-return-statement-no-value");
		public static SymbolAtom RPreserve = SymbolTable.getSymbol("r-preserve");
		public static SymbolAtom Pres = SymbolTable.getSymbol("pres");
		/// <summary>
		/// The plus sign belongs to the text, so this is ":vb+redim-array" as one name and not two
		/// joined parts.
		/// </summary>
		public static SymbolAtom VbRedimArraySymbol = SymbolTable.getSymbol(":vb+redim-array");
		public static SymbolAtom Sch = SymbolTable.getSymbol("sch");
		/// <summary>
		/// The lookup text is the single caret character and nothing else.
		/// </summary>
		public static SymbolAtom PowerSymbol = SymbolTable.getSymbol("^");
		/// <summary>
		/// Compare IsAlreadyProcessedOnPropMigration further down: that text has no "set-" prefix
		/// and ends in "?", so the two are distinct symbols.
		/// </summary>
		public static SymbolAtom SetAlreadyProcessedOnPropMigration = SymbolTable.getSymbol("set-already-processed-on-prop-migration");
		public static SymbolAtom IsAEnum = SymbolTable.getSymbol("is-a-enum?");
		/// <summary>
		/// The leading ampersand is part of the text. AddressOfSubDecl and AddressOfId use the same
		/// form, and each differs from the plain "type", "sub-decl" and "id" held by TypeKeyword,
		/// SubDecl and Id.
		/// </summary>
		public static SymbolAtom AddressOfType = SymbolTable.getSymbol("&type");
		public static SymbolAtom SymbolTableName = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetCompleteNameSafe = SymbolTable.getSymbol("get-complete-name-safe");
		public static SymbolAtom GetLeftSide = SymbolTable.getSymbol("get-left-side");
		public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
		public static SymbolAtom FullId = SymbolTable.getSymbol("full-id");
		public static SymbolAtom CloneInfo = SymbolTable.getSymbol("clone-info");
		public static SymbolAtom Pme = SymbolTable.getSymbol("pme");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
		/// <summary>
		/// EqualsPredicate holds "eq?" while EqualPredicate further down holds "equal?"; the field
		/// names are close, but the texts and so the symbols differ.
		/// </summary>
		public static SymbolAtom EqualsPredicate = SymbolTable.getSymbol("eq?");
		public static SymbolAtom Res = SymbolTable.getSymbol("res");
		/// <summary>
		/// The question mark is in the text but not in the field name, as with NullPredicate and
		/// IsEmptySegment below.
		/// </summary>
		public static SymbolAtom Changed = SymbolTable.getSymbol("changed?");
		public static SymbolAtom SchReplaceTempFunction = SymbolTable.getSymbol("sch-replace-temp-function");
		public static SymbolAtom OldStruct = SymbolTable.getSymbol("old-struct");
		public static SymbolAtom NullPredicate = SymbolTable.getSymbol("null?");
		public static SymbolAtom NewElements = SymbolTable.getSymbol("new-elements");
		public static SymbolAtom NewStruct = SymbolTable.getSymbol("new-struct");
		public static SymbolAtom EvalNewStruct = SymbolTable.getSymbol("eval-new-struct");
		public static SymbolAtom Code = SymbolTable.getSymbol("code");
		public static SymbolAtom TempCode = SymbolTable.getSymbol("temp-code");
		public static SymbolAtom AddResultVar = SymbolTable.getSymbol("add-result-var");
		public static SymbolAtom ModifiedStats = SymbolTable.getSymbol("modified-stats");
		public static SymbolAtom GetDefaultValue = SymbolTable.getSymbol("get-default-value");
		public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");
		public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
		public static SymbolAtom DefListSymbol = SymbolTable.getSymbol(":def-list");
		public static SymbolAtom Comments = SymbolTable.getSymbol("comments");
		public static SymbolAtom AddResultVar2 = SymbolTable.getSymbol("add-result-var-2");
		public static SymbolAtom RReturnStatement = SymbolTable.getSymbol("r-return-statement");
		public static SymbolAtom ReturnStatement = SymbolTable.getSymbol("return-statement");
		/// <summary>
		/// The text is the two characters colon and equals, in that order.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		public static SymbolAtom CurrentTranslatedFunctionRef = SymbolTable.getSymbol("current-translated-function-ref");
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
		public static SymbolAtom ReturnSymbol = SymbolTable.getSymbol(":return");
		public static SymbolAtom RModifier = SymbolTable.getSymbol("r-modifier");
		public static SymbolAtom ElseIfPairs = SymbolTable.getSymbol("else-if-pairs");
		public static SymbolAtom Mods = SymbolTable.getSymbol("mods");
		public static SymbolAtom IfSymbol = SymbolTable.getSymbol(":if");
		public static SymbolAtom RCommentStatement = SymbolTable.getSymbol("r-comment-statement");
		public static SymbolAtom RBlockEndingWithFunctionReturn = SymbolTable.getSymbol("r-block-ending-with-function-return");
		public static SymbolAtom VoidStats = SymbolTable.getSymbol("void-stats");
		public static SymbolAtom Block = SymbolTable.getSymbol("block");
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
		public static SymbolAtom Condition = SymbolTable.getSymbol("condition");
		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom SwitchSymbol = SymbolTable.getSymbol(":switch");
		public static SymbolAtom Conditions = SymbolTable.getSymbol("conditions");
		public static SymbolAtom CaseSymbol = SymbolTable.getSymbol(":case");
		public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
		public static SymbolAtom ElseSymbol = SymbolTable.getSymbol(":else");
		/// <summary>
		/// The text is "catch-smt", spelled differently from the "try-stmt" used by TryStatement
		/// below. Lookups depend on the exact spelling, so one spelling cannot stand in for the
		/// other.
		/// </summary>
		public static SymbolAtom CatchStatement = SymbolTable.getSymbol("catch-smt");
		public static SymbolAtom CatchesSymbol = SymbolTable.getSymbol(":catches");
		public static SymbolAtom TryStatement = SymbolTable.getSymbol("try-stmt");
		public static SymbolAtom TrySymbol = SymbolTable.getSymbol(":try");
		public static SymbolAtom SwitchCases = SymbolTable.getSymbol("switch-cases");
		public static SymbolAtom AnyOtherThing = SymbolTable.getSymbol("any-other-thing");
		public static SymbolAtom ForceCreateReturnStatements = SymbolTable.getSymbol("force-create-return-statements");
		/// <summary>
		/// The field name puts "Is" first, while the text puts the question mark last; only the
		/// text "empty-segment?" matters for the lookup.
		/// </summary>
		public static SymbolAtom IsEmptySegment = SymbolTable.getSymbol("empty-segment?");
		public static SymbolAtom ConvertedTypeOpt = SymbolTable.getSymbol("converted-type-opt");
		public static SymbolAtom SegmentFirst = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom AddressOfSubDecl = SymbolTable.getSymbol("&sub-decl");
		public static SymbolAtom Section1 = SymbolTable.getSymbol("s1");
		public static SymbolAtom Section2 = SymbolTable.getSymbol("s2");
		public static SymbolAtom RString = SymbolTable.getSymbol("r-string");
		public static SymbolAtom VbType = SymbolTable.getSymbol("vb-type");
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("type");
		public static SymbolAtom CurrentSub = SymbolTable.getSymbol("*current-sub*");
		public static SymbolAtom GetCurrentSubType = SymbolTable.getSymbol("get-current-sub-type");
		public static SymbolAtom CurrentSubTranslatedName = SymbolTable.getSymbol("*current-sub-translated-name*");
		/// <summary>
		/// Same pattern as IsEmptySegment: the field name starts with "Is", while the lookup text
		/// ends with "?".
		/// </summary>
		public static SymbolAtom IsAlreadyProcessedOnPropMigration = SymbolTable.getSymbol("already-processed-on-prop-migration?");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom CurrentSubName = SymbolTable.getSymbol("*current-sub-name*");
		public static SymbolAtom EqualPredicate = SymbolTable.getSymbol("equal?");
		public static SymbolAtom IsInDot = SymbolTable.getSymbol("is-in-dot?");
		public static SymbolAtom IsInsideCall = SymbolTable.getSymbol("inside-call?");
		public static SymbolAtom Id = SymbolTable.getSymbol("id");
		public static SymbolAtom AddressOfId = SymbolTable.getSymbol("&id");
		public static SymbolAtom Name = SymbolTable.getSymbol("name");
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
		/// <summary>
		/// The text "result" matches that of CodeRuleAtoms.ResultString, but this field holds a
		/// SymbolAtom from the table, while that one holds a separately constructed StringAtom.
		/// </summary>
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// C# runs these static initializers in declaration order, and this one is last. If any
		/// getSymbol call throws, the type fails to initialize and each later access to
		/// CodeRuleSymbols throws TypeInitializationException.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Unlike CodeRuleSymbols, this class builds its atoms directly with constructors instead of
	/// asking SymbolTable, so each StringAtom field is a fresh object created when this class is
	/// initialized.
	/// </summary>
	[Serializable]
	public class CodeRuleAtoms {
		/// <summary>
		/// Built from the same text as ResultSymbol, but it is a StringAtom, not a SymbolAtom.
		/// </summary>
		public static StringAtom ResultString = new StringAtom("result");
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// The three Compound slots start as null and nothing in this document assigns them. Until
		/// some code stores a value, reading a slot yields null, and calling a member on that null
		/// throws NullReferenceException.
		/// </summary>
		public static Compound CompoundSlotA = null;
		public static Compound CompoundSlotB = null;
		/// <summary>
		/// A Compound stored in any slot is visible to every later reader through the shared static
		/// field, and this class does nothing to coordinate concurrent writers.
		/// </summary>
		public static Compound CompoundSlotC = null;
	}
}
