/*
 * Collects, as public static fields, the symbol atoms returned by the runtime parser's
 * SymbolTable.getSymbol for a fixed set of name strings, so other code can refer to each atom
 * through a field instead of repeating its string. Each field is set once by its own initializer
 * when the type is initialized, in the order the fields are declared. The class has no instance
 * members, so all use goes through these static fields.
 */
using System;


namespace Zenletia.VBUpgrade.Maps.BarControlMaps
{
	/// <summary>
	/// The attribute marks the type as serializable, but the runtime serializers write only
	/// instance fields, and every field here is static, so none of these atoms is part of a
	/// serialized instance.
	/// </summary>
	[Serializable()]
	public class ParserSymbols
	{
		/// <summary>
		/// If any getSymbol call throws while these initializers run, the runtime wraps it in a
		/// TypeInitializationException, and every later access to any field of this class fails the
		/// same way. Each name string here must therefore be one that getSymbol accepts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQualifier=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The fields are not readonly, so an assignment anywhere replaces the atom that every
		/// later reader of that field gets, for the rest of the program's run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assignment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndAssignOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// The names with a leading colon, such as ':id', and those with a leading ampersand, such
		/// as '&amp;id', are different strings. They are looked up separately, once through
		/// IdKeyword and once through IdQualifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotQualifier=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftInstance=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdQualifier=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeQualifier=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// Each string is passed exactly as written, with its case, hyphens and punctuation.
		/// Renaming a field leaves its string, and so its lookup, unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// A field's name and its string need not match: XSymbol passes 'x', and Value passes
		/// 'value'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The lookup uses this exact text, including the asterisks and the spelling as written, so
		/// editing the string changes which symbol the field holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
