/*
 * Supplies shared Lisp atoms to the rule code in this namespace. LispSymbols holds symbols
 * obtained from SymbolTable.getSymbol by fixed names, and LiteralAtoms holds string, character,
 * integer and null literal values that are built ahead of time. Both classes expose only public
 * static fields and an empty constructor, so callers read the fields directly without creating an
 * instance. Each class runs its field initializers once, before any of its static fields is first
 * used, so every reader sees the values produced by that single run.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq
{
	
	#region LispSymbols
	/// <summary>
	/// The Serializable attribute marks instances for serialization, but the class declares no
	/// instance fields, so a serialized instance carries no data. Static fields are not part of an
	/// instance's serialized state.
	/// </summary>
	[Serializable()]
	public class LispSymbols
	{
		/// <summary>
		/// Empty, because every member is static. An instance is only useful where an object of
		/// this type is required.
		/// </summary>
		public LispSymbols()
		{
		}
		
		/// <summary>
		/// The initializers below run in textual order. Because the class has no static
		/// constructor, the runtime may run them at any time before the first field access. If any
		/// getSymbol call throws, the error surfaces as a TypeInitializationException, and no field
		/// of LispSymbols can be read for the rest of the process.
		/// </summary>
		public static SymbolAtom TypeMarker = SymbolTable.getSymbol("&type");
		public static SymbolAtom InnerTypeSymbol = SymbolTable.getSymbol("inner-type");
		public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
		/// <summary>
		/// Names that begin with a colon, like ":blank-line" here and ":nothing" two lines down,
		/// keep the colon inside the string passed to getSymbol; the C# field name drops it.
		/// </summary>
		public static SymbolAtom BlankLineSymbol = SymbolTable.getSymbol(":blank-line");
		public static SymbolAtom EndIteratorSymbol = SymbolTable.getSymbol("end-iterator");
		public static SymbolAtom NothingSymbol = SymbolTable.getSymbol(":nothing");
		public static SymbolAtom StatsSymbol = SymbolTable.getSymbol("stats");
		public static SymbolAtom BodySymbol = SymbolTable.getSymbol("body");
		public static SymbolAtom CollectionSymbol = SymbolTable.getSymbol("collection");
		public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom NewIteratorNameSymbol = SymbolTable.getSymbol("new-iterator-name");
		public static SymbolAtom IteratorResultSymbol = SymbolTable.getSymbol("iterator-result");
		public static SymbolAtom IteratorCompleteNameSymbol = SymbolTable.getSymbol("iterator-complete-name");
		public static SymbolAtom IteratorNameSymbol = SymbolTable.getSymbol("iterator-name");
		/// <summary>
		/// The C# field name need not match the Lisp spelling. Here the string is
		/// "selective-rule-varinforeach", so searching Lisp rule text for the field name will not
		/// find the places where this symbol is used.
		/// </summary>
		public static SymbolAtom SelectiveRuleVarInForEachSymbol = SymbolTable.getSymbol("selective-rule-varinforeach");
		public static SymbolAtom ChangeForEachTypeSymbol = SymbolTable.getSymbol("change-foreach-type");
		public static SymbolAtom GroupSymbol = SymbolTable.getSymbol("group");
		public static SymbolAtom ChangeForEachSymbol = SymbolTable.getSymbol("change-for-each");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
		public static SymbolAtom ProgSymbol = SymbolTable.getSymbol("prog");
		public static SymbolAtom Params1Symbol = SymbolTable.getSymbol("params1");
		public static SymbolAtom Params2Symbol = SymbolTable.getSymbol("params2");
		/// <summary>
		/// The trailing question mark in "is-ref-param?" and similar names follows the Scheme
		/// convention for predicate names. It is part of the string, not punctuation.
		/// </summary>
		public static SymbolAtom IsRefParamSymbol = SymbolTable.getSymbol("is-ref-param?");
		public static SymbolAtom IsOutParamSymbol = SymbolTable.getSymbol("is-out-param?");
		public static SymbolAtom ArgSymbol = SymbolTable.getSymbol("arg");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom VarModifiedInCodeSymbol = SymbolTable.getSymbol("var-modified-in-code?");
		public static SymbolAtom ExtractForEachContentSymbol = SymbolTable.getSymbol("extract-for-each-content");
		public static SymbolAtom ForEachSymbol = SymbolTable.getSymbol(":for-each");
		public static SymbolAtom GSymbol = SymbolTable.getSymbol("g");
		public static SymbolAtom RemoveForEachSymbol = SymbolTable.getSymbol("remove-for-each");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		/// <summary>
		/// Asterisk-wrapped names such as this one follow the Lisp convention for global variable
		/// names. The field holds only the symbol atom, never the value bound to that name.
		/// </summary>
		public static SymbolAtom SelectiveRulesManagerSymbol = SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom RegisterRuleSymbol = SymbolTable.getSymbol("register-rule");
		public static SymbolAtom PostStatsSymbol = SymbolTable.getSymbol("post-stats");
		public static SymbolAtom S2Symbol = SymbolTable.getSymbol("s2");
		public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
		public static SymbolAtom StatementsSymbol = SymbolTable.getSymbol("statements");
		public static SymbolAtom S1Symbol = SymbolTable.getSymbol("s1");
		public static SymbolAtom VbSubDeclSymbol = SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom PreStatsSymbol = SymbolTable.getSymbol("pre-stats");
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
		public static SymbolAtom CurrentSubNameSymbol = SymbolTable.getSymbol("*current-sub-name*");
		public static SymbolAtom StringCiEqualsSymbol = SymbolTable.getSymbol("string-ci=?");
		public static SymbolAtom AspSymbol = SymbolTable.getSymbol("asp");
		public static SymbolAtom VarUsedInCodeSymbol = SymbolTable.getSymbol("var-used-in-code?");
		public static SymbolAtom GosubToLocalFunctionSymbol = SymbolTable.getSymbol("*gosubtolocalfunction*");
		public static SymbolAtom LocalArrowSymbol = SymbolTable.getSymbol(">>local");
		/// <summary>
		/// The three names that start with an ampersand, "&amp;type", "&amp;id" and "&amp;==", are
		/// exactly the fields whose C# names end in Marker rather than Symbol.
		/// </summary>
		public static SymbolAtom IdMarker = SymbolTable.getSymbol("&id");
		public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetModuleSymbol = SymbolTable.getSymbol("get-module");
		public static SymbolAtom ResArrowSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom CodeWithoutForSymbol = SymbolTable.getSymbol("code-without-for");
		public static SymbolAtom SelectiveRuleVarInForSymbol = SymbolTable.getSymbol("selective-rule-varinfor");
		public static SymbolAtom OriginalForSymbol = SymbolTable.getSymbol("original-for");
		public static SymbolAtom CloneInfoSymbol = SymbolTable.getSymbol("clone-info");
		public static SymbolAtom ForElemSymbol = SymbolTable.getSymbol(":for-elem");
		public static SymbolAtom NewForSymbol = SymbolTable.getSymbol("new-for");
		public static SymbolAtom ChangeForSymbol = SymbolTable.getSymbol("change-for");
		public static SymbolAtom EqualsMarker = SymbolTable.getSymbol("&==");
		public static SymbolAtom OtherSymbol = SymbolTable.getSymbol("other");
		public static SymbolAtom FindComparationIdSymbol = SymbolTable.getSymbol("find-comparation-&id");
		public static SymbolAtom VariableSymbol = SymbolTable.getSymbol("variable");
		public static SymbolAtom FindIdSymbol = SymbolTable.getSymbol("find-id");
		public static SymbolAtom ForSymbol = SymbolTable.getSymbol(":for");
		public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
		public static SymbolAtom ForControlSymbol = SymbolTable.getSymbol(":for-control");
		public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom StSymbol = SymbolTable.getSymbol("st");
		/// <summary>
		/// The field name describes the operator, while the symbol text is ":=".
		/// StringCiEqualsSymbol for "string-ci=?" and CaretSymbol for "^" are named the same way.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom RemoveForSymbol = SymbolTable.getSymbol("remove-for");
		public static SymbolAtom GenerateCsharpSymbol = SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
		public static SymbolAtom EqualSymbol = SymbolTable.getSymbol("equal?");
		public static SymbolAtom DoubleSymbol = SymbolTable.getSymbol(":double");
		public static SymbolAtom IncVarSizeSymbol = SymbolTable.getSymbol("*inc-var-size*");
		public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
		public static SymbolAtom LongSymbol = SymbolTable.getSymbol(":long");
		public static SymbolAtom SetCorrectTypeInForSymbol = SymbolTable.getSymbol("set-correct-type-in-for");
		public static SymbolAtom DefSymbol = SymbolTable.getSymbol(":def");
		public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
		public static SymbolAtom InitSymbol = SymbolTable.getSymbol("init");
		public static SymbolAtom SchSymbol = SymbolTable.getSymbol("sch");
		public static SymbolAtom CaretSymbol = SymbolTable.getSymbol("^");
		public static SymbolAtom SegmentLengthSymbol = SymbolTable.getSymbol("segment-length");
		public static SymbolAtom GreaterSymbol = SymbolTable.getSymbol(">");
		public static SymbolAtom D2Symbol = SymbolTable.getSymbol("d2");
		public static SymbolAtom D1Symbol = SymbolTable.getSymbol("d1");
		public static SymbolAtom ModsSymbol = SymbolTable.getSymbol("mods");
		public static SymbolAtom DefListSymbol = SymbolTable.getSymbol(":def-list");
		public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
		public static SymbolAtom DefResultSymbol = SymbolTable.getSymbol("def-result");
		public static SymbolAtom VarNameSymbol = SymbolTable.getSymbol("var-name");
		public static SymbolAtom CodeSymbol = SymbolTable.getSymbol("code");
		public static SymbolAtom RemoveDeclSymbol = SymbolTable.getSymbol("remove-decl");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The string is passed exactly as spelled, so any edit to it changes which name this field
		/// stands for.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	#endregion LispSymbols

	#region LiteralAtoms
	/// <summary>
	/// Serialization works as for LispSymbols: the class has no instance fields, so an instance
	/// carries no state and the static literals are not serialized with it.
	/// </summary>
	[Serializable()]
	public class LiteralAtoms
	{
		/// <summary>
		/// Empty, like LispSymbols' constructor, because every member here is static.
		/// </summary>
		public LiteralAtoms()
		{
		}

		/// <summary>
		/// Each literal is built by a direct constructor call during type initialization, in
		/// textual order, rather than looked up through SymbolTable.
		/// </summary>
		public static StringAtom ControlArrayString = new StringAtom("@ControlArray");
		public static StringAtom VarInForEachString = new StringAtom("VarInForEach");
		/// <summary>
		/// A CharacterAtom holding the single character '.'. Its type differs from a StringAtom
		/// holding a one-character string.
		/// </summary>
		public static CharacterAtom DotCharacter = new CharacterAtom('.');
		/// <summary>
		/// This field, MinusOneInteger and ZeroInteger give rule code ready-made IntegerAtom values
		/// for 1, -1 and 0.
		/// </summary>
		public static IntegerAtom OneInteger = new IntegerAtom(1);
		public static StringAtom VarInForString = new StringAtom("VarInFor");
		public static StringAtom MainSubPrefixString = new StringAtom("PRIDALIN_MainSub_");
		public static IntegerAtom MinusOneInteger = new IntegerAtom(-1);
		public static IntegerAtom ZeroInteger = new IntegerAtom(0);
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Declared as Compound but set to null, so it supplies a null of that static type. Any
		/// member access through it throws NullReferenceException, so callers must treat it as "no
		/// compound" rather than as an object.
		/// </summary>
		public static Compound NullCompound = null;
	}
	#endregion LiteralAtoms
}
