/*
 * Gathers many Lisp symbols into public static fields so C# mapping code can name them without
 * repeating their text. Each field holds whatever SymbolTable.getSymbol returns for its string,
 * computed once during static initialization. The fields are not readonly, so reassigning one
 * changes the value every user of the class sees.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.GraphControlMappings
{
	/// <summary>
	/// Serialization covers instance state only, and this class declares none, so a serialized
	/// instance carries none of these symbols.
	/// </summary>
	[Serializable()]
	public class LispSymbols
	{
		/// <summary>
		/// With no static constructor, these initializers run in textual order at some point before
		/// a static field is first read.
		/// </summary>
		public static  SymbolAtom 	FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static  SymbolAtom 	TheCall = SymbolTable.getSymbol("the-call");
		public static  SymbolAtom 	CallMarker = SymbolTable.getSymbol("&call");
		public static  SymbolAtom 	SymbolS = SymbolTable.getSymbol("s");
		public static  SymbolAtom 	ParamListMarker = SymbolTable.getSymbol("&param-list");
		public static  SymbolAtom 	YPos = SymbolTable.getSymbol("y-pos");
		public static  SymbolAtom 	XPos = SymbolTable.getSymbol("x-pos");
		public static  SymbolAtom 	TypeMarker = SymbolTable.getSymbol("&type");
		/// <summary>
		/// The field names reuse the text after the leading ampersand, so the double and single
		/// markers differ only in that suffix.
		/// </summary>
		public static  SymbolAtom 	DoubleMarker = SymbolTable.getSymbol("&double");
		public static  SymbolAtom 	SingleMarker = SymbolTable.getSymbol("&single");
		public static  SymbolAtom 	ParamKeyword = SymbolTable.getSymbol(":param");
		public static  SymbolAtom 	ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static  SymbolAtom 	NewKeyword = SymbolTable.getSymbol(":new");
		/// <summary>
		/// The field name leaves out the "annotation" part of the symbol text, so search by the
		/// string rather than the field name.
		/// </summary>
		public static  SymbolAtom 	CwAlignmentsToCaptionAlignment = SymbolTable.getSymbol("cwalignments-to-annotation-caption-alignment");
		public static  SymbolAtom 	CaptionAlignmentResult = SymbolTable.getSymbol("caption-alignment-res");
		public static  SymbolAtom 	StringMarker = SymbolTable.getSymbol("&string");
		public static  SymbolAtom 	ForceType = SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The field name describes the symbol text, so renaming the field keeps the symbol and
		/// editing the string changes it.
		/// </summary>
		public static  SymbolAtom 	AssignKeyword = SymbolTable.getSymbol(":=");
		public static  SymbolAtom 	TheAssignment = SymbolTable.getSymbol("the-assignment");
		public static  SymbolAtom 	AndAssignMarker = SymbolTable.getSymbol("&=");
		public static  SymbolAtom 	SymbolZ = SymbolTable.getSymbol("z");
		public static  SymbolAtom 	LogWasNotUpgraded = SymbolTable.getSymbol("log-was-not-upgraded");
		public static  SymbolAtom 	IdKeyword = SymbolTable.getSymbol(":id");
		public static  SymbolAtom 	ArrowResult = SymbolTable.getSymbol("->res");
		public static  SymbolAtom 	DotKeyword = SymbolTable.getSymbol(":dot");
		public static  SymbolAtom 	IdMarker = SymbolTable.getSymbol("&id");
		/// <summary>
		/// The asterisks around this name and the last field's name are part of the symbol text
		/// passed in.
		/// </summary>
		public static  SymbolAtom 	SymbolTableVar = SymbolTable.getSymbol("*symbol-table*");
		public static  SymbolAtom 	GetType = SymbolTable.getSymbol("get-type");
		public static  SymbolAtom 	IsRefTo = SymbolTable.getSymbol("is-ref-to?");
		public static  SymbolAtom 	Annotation = SymbolTable.getSymbol("annotation");
		public static  SymbolAtom 	TheDot = SymbolTable.getSymbol("the-dot");
		public static  SymbolAtom 	DotMarker = SymbolTable.getSymbol("&dot");
		public static  SymbolAtom 	SymbolY = SymbolTable.getSymbol("y");
		public static  SymbolAtom 	Expression = SymbolTable.getSymbol("expression");
		public static  SymbolAtom 	EPair = SymbolTable.getSymbol("epair");
		public static  SymbolAtom 	Extend = SymbolTable.getSymbol("extend");
		public static  SymbolAtom 	Segment = SymbolTable.getSymbol("segment");
		public static  SymbolAtom 	CallXOperator = SymbolTable.getSymbol("callxoperator");
		public static  SymbolAtom 	OriginalStructure = SymbolTable.getSymbol("original-structure");
		public static  SymbolAtom 	Functor = SymbolTable.getSymbol("functor");
		public static  SymbolAtom 	Rest = SymbolTable.getSymbol("rest");
		public static  SymbolAtom 	MapSegment = SymbolTable.getSymbol("map-segment");
		public static  SymbolAtom 	NewRest = SymbolTable.getSymbol("new-rest");
		public static  SymbolAtom 	SymbolX = SymbolTable.getSymbol("x");
		public static  SymbolAtom 	Eval = SymbolTable.getSymbol("eval");
		public static  SymbolAtom 	Result = SymbolTable.getSymbol("result");
		public static  SymbolAtom 	EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Being last, this initializer runs after all the others.
		/// </summary>
		public static  SymbolAtom 	DeffIdentationVar = SymbolTable.getSymbol("*deff-identation*");
	}
}
