namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Symbols the splitter maps look up and no table held. The splitter map builds one extend call
	/// over three epair entries as the border-style rule does, so make-map, make-entry, class lookup
	/// and type-maps lookup are that rule's extend, epair, &amp;type and :constructor symbols and the
	/// parameter is its x; the others are fetched by their names, written the way the symbol tables
	/// write theirs.
	/// </summary>
	[System.Serializable()]
	public class MapSymbols
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeMapSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel.KeywordSymbols.ExtendKeyword;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeEntrySymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel.KeywordSymbols.EpairKeyword;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassLookupSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel.KeywordSymbols.TypeKeyword;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapsLookupSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel.KeywordSymbols.ConstructorKeyword;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParameterSymbol = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_Dpoubout_CpsefsTuzmf_drarovel.KeywordSymbols.XKeyword;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CombineSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("combine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueOfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-of");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
	}
}
