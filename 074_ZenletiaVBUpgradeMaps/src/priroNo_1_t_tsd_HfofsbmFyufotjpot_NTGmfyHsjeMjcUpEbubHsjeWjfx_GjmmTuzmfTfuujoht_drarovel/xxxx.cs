/*
 * Holds symbol atoms as public static fields, each fetched by name through SymbolTable.getSymbol
 * once, when the class is first initialized. MSFlexGridLib_FillStyleSettings_flexFillSingle reads
 * three of them: z1697, m688 and m658. The fields are writable, so reassigning one changes what
 * every later caller sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTGmfyHsjeMjcUpEbubHsjeWjfx_GjmmTuzmfTfuujoht_drarovel {
	
	[System.Serializable()]
	public class xxxx {
		public xxxx() {
		}
		
		/// <summary>
		/// The flexFillSingle closure passes this symbol to MUtils.the_sexecuting together with the
		/// value found for *helpers*.
		/// </summary>
		public static SymbolAtom z1697 = SymbolTable.getSymbol("sc+field-ref");
		public static SymbolAtom z1693 = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom z1691 = SymbolTable.getSymbol("&type");
		/// <summary>
		/// The flexFillSingle closure looks this name up as a variable in its extended environment.
		/// </summary>
		public static SymbolAtom m688 = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom z1687 = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom m686 = SymbolTable.getSymbol("epair");
		public static SymbolAtom z1685 = SymbolTable.getSymbol("extend");
		public static SymbolAtom z1681 = SymbolTable.getSymbol("segment");
		public static SymbolAtom m680 = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom z1675 = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom m668 = SymbolTable.getSymbol("functor");
		public static SymbolAtom z1667 = SymbolTable.getSymbol("rest");
		public static SymbolAtom z1663 = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom m662 = SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// The flexFillSingle closure binds its single argument to this name in the frame that
		/// z1701 builds.
		/// </summary>
		public static SymbolAtom m658 = SymbolTable.getSymbol("x");
		public static SymbolAtom z1657 = SymbolTable.getSymbol("eval");
		public static SymbolAtom m656 = SymbolTable.getSymbol("result");
		public static SymbolAtom z1653 = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom m652 = SymbolTable.getSymbol("*deff-identation*");
	}
}
