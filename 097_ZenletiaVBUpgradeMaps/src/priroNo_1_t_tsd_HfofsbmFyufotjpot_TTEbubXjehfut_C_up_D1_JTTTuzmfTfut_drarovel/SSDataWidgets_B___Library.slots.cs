namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTTuzmfTfut_drarovel {
    /// <summary>
    /// Symbols the style-sets map looks up beside the ones above. It builds one extend call over
    /// three epair entries (intrinsic type, inheritance, type map), so combine and entry are the
    /// extend and epair symbols, the inheritance builder is &amp;type, the type-map builder is
    /// :constructor and the single argument is bound under x.
    /// </summary>
    public partial class SymbolAtoms
    {
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CombineSymbol = ExtendSymbol;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EntrySymbol = EpairSymbol;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritanceSymbol = TypeParamSymbol;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapsSymbol = ConstructorKeywordSymbol;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentSymbol = XSymbol;
    }
    /// <summary>
    /// Entries the style-sets map reads beside the ones above: its argument lists start null like
    /// their neighbours and are built on first use; the collection type name is the one above.
    /// </summary>
    public partial class GridMetadataConstants
    {
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedActiveXToIntrinsicExpr = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedVbControlExtenderExpr = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedGridStyleCollectionExpr = null;
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionTypeName = GridStyleCollectionType;
    }
}
