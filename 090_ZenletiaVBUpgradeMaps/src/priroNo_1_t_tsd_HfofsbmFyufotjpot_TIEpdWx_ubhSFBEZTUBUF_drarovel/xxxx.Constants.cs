using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TIEpdWx_ubhSFBEZTUBUF_drarovel
{
	/// <summary>
	/// Holds the interned symbols the rule closures use as variable names and keywords; each field
	/// is fetched once from the shared symbol table when the class is first used.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		/// <summary>
		/// Empty constructor; every member is static, so instances carry no state.
		/// </summary>
		public xxxx() : base()
		{
		}
		
		/// <summary>
		///Code Translation -> Token Mapping -> :id
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1133 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		///Code Translation -> Token Mapping -> :constructor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m128 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		/// <summary>
		///Code Translation -> Token Mapping -> &type
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m126 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		///Code Translation -> Token Mapping -> epair
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1123 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		/// <summary>
		///Code Translation -> Token Mapping -> extend
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m122 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		/// <summary>
		///Code Translation -> Token Mapping -> segment
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m118 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		///Code Translation -> Token Mapping -> callxoperator
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		/// <summary>
		///Code Translation -> Token Mapping -> original-structure
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m112 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		/// <summary>
		///Code Translation -> Token Mapping -> functor
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1105 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		///Code Translation -> Token Mapping -> rest
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m104 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		///Code Translation -> Token Mapping -> map-segment
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m100 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		/// <summary>
		///Code Translation -> Token Mapping -> new-rest
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z199 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		///Code Translation -> Token Mapping -> x
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		///Code Translation -> Token Mapping -> eval
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m94 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		/// <summary>
		///Code Translation -> Token Mapping -> result
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z193 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		///Code Translation -> Token Mapping -> eval-depth-first
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m90 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		///Code Translation -> Token Mapping -> *deff-identation*
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z189 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
