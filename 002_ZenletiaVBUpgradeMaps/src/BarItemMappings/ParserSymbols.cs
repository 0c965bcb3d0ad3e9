/*
 * Provides a set of parser symbols as public static fields. Each field is fetched once from
 * SymbolTable.getSymbol using its literal name when the class's static fields are initialized. The
 * class builds and changes no expressions; it only supplies these atoms, and the fields share
 * nothing but the symbol table they come from.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.BarItemMappings
{
	/// <summary>
	/// [Serializable] covers instance state only. Static fields are not serialized, and the class
	/// has no instance fields, so serializing an instance writes none of these symbols.
	/// </summary>
	[Serializable]
	public class ParserSymbols
	{
		/// <summary>
		/// The constructor does nothing; every member is static, so the symbols can be reached
		/// without an instance.
		/// </summary>
		public ParserSymbols() {}
		/// <summary>
		/// Static initializers run once, in the order written, before any of these fields is first
		/// read. The fields are not readonly, so assigning one replaces that atom for every reader
		/// in the process.
		/// </summary>
		public static SymbolAtom StringMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string"); 
		public static SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type"); 
		public static SymbolAtom AssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":="); 
		public static SymbolAtom AndAssignSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&="); 
		public static SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value"); 
		/// <summary>
		/// Leading characters are part of the name passed to getSymbol, so ":id", ":dot" and
		/// "&amp;dot" are distinct lookup strings.
		/// </summary>
		public static SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id"); 
		public static SymbolAtom ResultArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res"); 
		public static SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot"); 
		public static SymbolAtom DotMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot"); 
		public static SymbolAtom MemberNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name"); 
		public static SymbolAtom InstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance"); 
		public static SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression"); 
		public static SymbolAtom StandardFieldOptionsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options"); 
		public static SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e"); 
		public static SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor"); 
		public static SymbolAtom TypeMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type"); 
		public static SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair"); 
		public static SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend"); 
		public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type"); 
		public static SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment"); 
		public static SymbolAtom CallOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator"); 
		public static SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure"); 
		public static SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor"); 
		public static SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest"); 
		public static SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment"); 
		public static SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest"); 
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x"); 
		public static SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval"); 
		public static SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result"); 
		public static SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first"); 
		/// <summary>
		/// The name, asterisks included, is passed exactly as written, so editing this text changes
		/// which symbol the field holds.
		/// </summary>
		public static SymbolAtom IdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*"); 
	}
}
