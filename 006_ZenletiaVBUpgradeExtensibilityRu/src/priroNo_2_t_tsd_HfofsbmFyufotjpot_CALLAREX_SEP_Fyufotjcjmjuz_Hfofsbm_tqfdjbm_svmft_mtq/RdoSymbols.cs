/*
 * Keeps a fixed set of symbol atoms in public static fields, so other code can use a field instead
 * of looking a name up by string each time. Each field is filled once, when the type's static
 * initializers run, by passing one literal name to SymbolTable.getSymbol and keeping whatever atom
 * that call returns. No initializer reads another field, so their order decides only the order of
 * the getSymbol calls, not the values stored. The class has no methods and no instance fields; its
 * only state is these static references, which every caller in the same application domain shares.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;


namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
	/// <summary>
	/// The attribute does not carry these atoms: serialization covers instance fields, and every
	/// field here is static, so a serialized instance of this class holds no data at all.
	/// </summary>
	[Serializable]
	public class RdoSymbols
	{
		/// <summary>
		/// The fields are neither readonly nor const, so an assignment anywhere replaces the atom
		/// for every later reader. With no static constructor, the runtime may run these
		/// initializers at any point before the first static field is read, so code should not
		/// depend on exactly when the getSymbol calls happen, only that they have happened by first
		/// use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MsrdcRs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msrdc-rs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		/// <summary>
		/// Each key is taken literally, punctuation included, so "&amp;=" is the whole name.
		/// Changing one character looks up a different symbol, and the compiler cannot catch it
		/// because the key is only a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sql-string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MsrdcName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msrdc-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Msrdc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("msrdc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutLoop3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-loop3");
		/// <summary>
		/// The field names do not always mirror their keys. Here TheRefresh passes "the-refresh",
		/// while TheRsSet further down passes "the-rs-set", so choose a field by its string, not by
		/// its C# name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRefresh = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheSql = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-sql");
		/// <summary>
		/// A leading ampersand makes a separate key from the plain form. This field passes
		/// "&amp;exit-sub", while Exit below passes "exit", and the two calls share no argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub");
		/// <summary>
		/// Three related keys appear in this class: "if2" here, "if1" further down and "&amp;if" in
		/// IfMarker. Each is its own getSymbol call, so swapping one field for another changes
		/// which symbol a caller receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-for");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("if1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bool = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bool");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&if");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom With2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom With1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("with1");
		/// <summary>
		/// The plus sign is part of the key "sw-feature+rdo". SwFeatureAdodb, further down, uses
		/// the same pattern with "sw-feature+adodb".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureRdo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+rdo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopCond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-cond");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-decl");
		/// <summary>
		/// "&amp;dim-array" is one of several keys that start with "&amp;dim": "&amp;dim",
		/// "&amp;dim-new" and "&amp;dim-list" come later. They are four different strings passed to
		/// getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dims = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dims");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbRdoLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-rdo-loop");
		/// <summary>
		/// This field passes the unprefixed "type". TypeMarker passes "&amp;type" and TypeDot
		/// passes "&amp;type-dot", so the three are distinct keys even though all of their names
		/// mention a type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// The double ampersand belongs to the key, so "&amp;&amp;rdo-recordset-loop" differs from
		/// any single-ampersand or unprefixed spelling. AdoRecordsetLoop,
		/// "&amp;&amp;ado-recordset-loop", is its counterpart for the other feature name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RdoRecordsetLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&rdo-recordset-loop");
		/// <summary>
		/// P2 is declared before P1. Because the initializers are independent, this order has no
		/// effect on the atoms either field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Conn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("conn");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs");
		/// <summary>
		/// The asterisks are part of the key "*symbol-table*". The same starred form is used by
		/// SwitchableFeatureManager and DeffIdentation.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// The field is named GetTypeSymbol, but its key is plain "get-type" with no suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RdoDataReader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&rdo-data-reader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheRsSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-rs-set");
		/// <summary>
		/// "&amp;do-while", "&amp;do" and "&amp;do-until" are three separate keys. Do holds only
		/// the bare "&amp;do", not a prefix shared by the other two.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do-while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Do = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntil = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do-until");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom With = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with");
		/// <summary>
		/// The trailing question mark belongs to the key "stat?". The same holds for
		/// "is-feature-on?", "equal?" and "empty-segment?" further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdodb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adodb");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		/// <summary>
		/// "&amp;==" and "equal?" (EqualQuery, further down) are two different strings, so EqualOp
		/// and EqualQuery hold the results of two separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Not = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Paren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		/// <summary>
		/// LoopStat2 is declared before LoopStat1, and OutLoop2 and OutLoop1 follow the same order
		/// further down. As with P2 and P1, the declaration order does not affect the stored
		/// values.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopStat2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-stat2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopStat1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-stat1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdoRecordsetLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&ado-recordset-loop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom While = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&while");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAdoLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-ado-loop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Set = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		/// <summary>
		/// "&amp;call-explicit" and "&amp;call" are distinct keys. Call holds only the shorter
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call-explicit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-modifier");
		/// <summary>
		/// S2 and S1 are declared far apart. Their keys, "s2" and "s1", are still fixed literals,
		/// so their positions in the class do not matter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Loop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutLoop2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-loop2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutLoop1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-loop1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cmd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-name");
		/// <summary>
		/// AdoDataReader passes "&amp;&amp;ado-data-reader", which parallels RdoDataReader's
		/// "&amp;&amp;rdo-data-reader". Only the feature part of the two strings differs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdoDataReader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&ado-data-reader");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// D2 and D1 are declared in descending order, like P2 and P1. They are filled from "d2"
		/// and "d1".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// The key is the single lowercase word "callxoperator", with no hyphen. A key written with
		/// a hyphen or capitals would be a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// X is filled from the one-letter key "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// "eval-depth-first" and "eval" (Eval, above) are separate keys. Eval holds only the short
		/// form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The key passed here is exactly "*deff-identation*", asterisks and spelling included. Any
		/// other spelling would be a different argument to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
