using Keywords = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel.KeywordSymbols;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_TqmjuufsCbsBqqfbsbodf_drarovel
{
   /// <summary>
   /// The bar-appearance maps read their spec lists and names under this namespace; they stand in
   /// the shared splitter constants, whose static members are reached through this name.
   /// </summary>
   [System.Serializable]
    public class SplitterBarAppearanceConstants : Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpotubout_BvupTj_f_drarovel.SplitterConstants
    {
    }
   /// <summary>
   /// Variables the bar-appearance maps look up. They build one extend call over three epair
   /// entries (intrinsic type, inheritance, type map) as the border-style rule does, so the map
   /// list, pair, intrinsic list and type list are its extend, epair, &amp;type and :constructor
   /// symbols, and the single argument is bound and read back under its x.
   /// </summary>
   [System.Serializable]
    public class SplitterLookupKeys
    {
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapListVariable = Keywords.ExtendKeyword;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairVariable = Keywords.EpairKeyword;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntrinsicListVariable = Keywords.TypeKeyword;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeListVariable = Keywords.ConstructorKeyword;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentsVariable = Keywords.XKeyword;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVariable = Keywords.IdKeyword;
    }
}
