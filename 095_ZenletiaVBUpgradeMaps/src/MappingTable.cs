using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from MappingTable. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class MappingTable
	{
		public static Compound BoldValueArgs = null;
		public static StringAtom BoldValueAtom = new StringAtom("BoldValueAtom");
		public static Compound TrueStyleArgs = null;
		public static StringAtom TrueStyleAtom = new StringAtom("TrueStyleAtom");
		public static Compound FalseStyleArgs = null;
		public static StringAtom FalseStyleAtom = new StringAtom("FalseStyleAtom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FalseValueArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FalseValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.MappingTable.FalseValue;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItalicValueArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItalicValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.MappingTable.ItalicValue;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueValueArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTEbubXjehfut_Gpou_drarovel.MappingTable.TrueValue;
	}
}
