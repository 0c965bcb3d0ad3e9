using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from UltraGridSexpressionLibrary. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class UltraGridSexpressionLibrary
	{
		/// <summary>
		/// Static initializers run in the order the fields appear. Each atom slot copies the
		/// reference from the same-named field in the nested namespace at that moment, and later
		/// reassignment of the source is not seen here. The class is marked serializable but holds
		/// only static fields, which serialization does not carry, so an instance has no state of
		/// its own.
		/// </summary>
		public static StringAtom ActiveXToIntrinsic = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ActiveXToIntrinsic;
		public static StringAtom UltraDropDownTypeName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.UltraDropDownTypeName;
		/// <summary>
		/// Compound slots start null and nothing here assigns them. Any reader must expect null
		/// until some caller has stored a built compound. The numeric suffixes follow no order in
		/// this file, so a new slot cannot be placed by its number.
		/// </summary>
		public static Compound GridMappingCompound36 = null;
		public static StringAtom Inheritance = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.Inheritance;
		public static StringAtom VbControlExtenderIntrinsic = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.VbControlExtenderIntrinsic;
		public static Compound GridMappingCompound35 = null;
		public static StringAtom TypeMaps = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.TypeMaps;
		public static Compound GridMappingCompound34 = null;
		public static StringAtom DisplayLayoutAppearanceBackColor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.DisplayLayoutAppearanceBackColor;
		public static Compound GridMappingCompound33 = null;
		public static StringAtom OverrideRowAlternateBackColor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.OverrideRowAlternateBackColor;
		public static Compound GridMappingCompound32 = null;
		public static StringAtom OverrideRowBackColor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.OverrideRowBackColor;
		public static Compound GridMappingCompound31 = null;
		/// <summary>
		/// GridMappingCompound20 and GridMappingCompound23 sit next to each other without an atom
		/// between them. Pairing a compound with its neighbouring atom is only a layout habit, not
		/// a rule.
		/// </summary>
		public static Compound GridMappingCompound20 = null;
		public static StringAtom ColumnsName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ColumnsName;
		public static Compound GridMappingCompound23 = null;
		public static StringAtom DisplayLayoutName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.DisplayLayoutName;
		public static Compound GridMappingCompound22 = null;
		public static StringAtom Bands = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.Bands;
		/// <summary>
		/// ZeroValue is the one integer atom among the string atoms here. It is copied like the
		/// others, so it is the same object as its source field.
		/// </summary>
		public static IntegerAtom ZeroValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ZeroValue;
		public static Compound GridMappingCompound19 = null;
		public static StringAtom DataMode = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.DataMode;
		public static Compound GridMappingCompound18 = null;
		public static StringAtom FontName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.FontName;
		public static Compound GridMappingCompound06 = null;
		public static StringAtom MoveFirstName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.MoveFirstName;
		public static Compound GridMappingCompound05 = null;
		public static StringAtom MoveLastName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.MoveLastName;
		public static Compound GridMappingCompound04 = null;
		public static StringAtom MoveNextName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.MoveNextName;
		public static Compound GridMappingCompound03 = null;
		public static StringAtom MovePreviousName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.MovePreviousName;
		public static Compound GridMappingCompound02 = null;
		public static StringAtom RebindName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.RebindName;
		public static Compound GridMappingCompound01 = null;
		public static StringAtom SelectedRows = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.SelectedRows;
		public static StringAtom ActiveRow = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ActiveRow;
		public static Compound GridMappingCompound25 = null;
		public static StringAtom VisibleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.VisibleName;
		public static Compound GridMappingCompound12 = null;
		public static StringAtom MinDropDownItems = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.MinDropDownItems;
		public static Compound GridMappingCompound14 = null;
		public static StringAtom NameProperty = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.NameProperty;
		public static Compound GridMappingCompound13 = null;
		/// <summary>
		/// The fully qualified type names below name the same Compound and StringAtom types as the
		/// short forms above. The two spellings are interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMappingCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFace = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.BevelColorFace;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMappingCompound21 = null;
		/// <summary>
		/// ColumnsCountPath holds a dotted member path as a single atom, copied from its source. It
		/// is not assembled from ColumnsName.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsCountPath = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.ColumnsCountPath;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMappingCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearanceForeColor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.DisplayLayoutAppearanceForeColor;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMappingCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideRowAlternateForeColor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.OverrideRowAlternateForeColor;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GridMappingCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OverrideRowForeColor = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECEspqEpxo_drarovel.UltraGridSexpressionLibrary.OverrideRowForeColor;
	}
}
