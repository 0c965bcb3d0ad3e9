using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from ConstantValues. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class ConstantValues
	{
		/// <summary>
		/// Nothing in this class assigns the Compound slots after this null, so any reader must
		/// handle null until some caller stores a built Compound here.
		/// </summary>
		public static Compound MappingEntry049 = null;
		/// <summary>
		/// Only the reference held by the matching field of the other ConstantValues type is
		/// copied. A later reassignment of that source field is not seen here, and a source field
		/// still null at this moment stays null here.
		/// </summary>
		public static StringAtom HeaderTextHAlignPath = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderTextHAlignPath;
		public static Compound MappingEntry053 = null;
		public static StringAtom HAlignCenterName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HAlignCenterName;
		public static StringAtom MatchCaseKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MatchCaseKey;
		public static Compound MappingEntry048 = null;
		public static StringAtom ColCapAlignUseColumnAlignmentKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColCapAlignUseColumnAlignmentKey;
		/// <summary>
		/// The IntegerAtom fields follow the same rule as the string atoms: each one is a reference
		/// copied once from the source type, not a number held by this class.
		/// </summary>
		public static IntegerAtom ScrollbarsVerticalValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ScrollbarsVerticalValue;
		public static IntegerAtom TwoValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.TwoValue;
		public static IntegerAtom OneValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.OneValue;
		public static IntegerAtom ZeroValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ZeroValue;
		public static StringAtom UltraGridColumnKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraGridColumnKey;
		public static Compound MappingEntry055 = null;
		public static StringAtom HAlignLeftName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HAlignLeftName;
		public static Compound MappingEntry054 = null;
		public static StringAtom HAlignRightName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HAlignRightName;
		/// <summary>
		/// Static initializers run in the order written, but the interleaved null Compound
		/// assignments depend on nothing, so moving them does not change any value.
		/// </summary>
		public static Compound MappingEntry050 = null;
		public static StringAtom HAlignDefaultName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HAlignDefaultName;
		public static StringAtom ItemKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ItemKey;
		public static StringAtom ColumnsKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ColumnsKey;
		public static StringAtom CaptionAlignmentKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CaptionAlignmentKey;
		public static Compound MappingEntry052 = null;
		public static StringAtom HeaderKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HeaderKey;
		public static Compound MappingEntry051 = null;
		public static StringAtom AppearanceKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AppearanceKey;
		public static Compound MappingEntry056 = null;
		public static StringAtom TextHAlignKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.TextHAlignKey;
		public static Compound MappingEntry027 = null;
		public static StringAtom UltraDataSourceTypeName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraDataSourceTypeName;
		public static Compound MappingEntry026 = null;
		public static StringAtom RowsKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.RowsKey;
		public static Compound MappingEntry029 = null;
		public static StringAtom CTypeKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CTypeKey;
		public static Compound MappingEntry028 = null;
		public static StringAtom DataSourceKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DataSourceKey;
		public static Compound MappingEntry017 = null;
		public static StringAtom DataFieldKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DataFieldKey;
		public static Compound MappingEntry034 = null;
		public static StringAtom DataTypeKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DataTypeKey;
		public static StringAtom UltraDataColumnKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.UltraDataColumnKey;
		public static StringAtom DataModeKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DataModeKey;
		public static StringAtom GetTypeKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.GetTypeKey;
		public static StringAtom TypeofKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.TypeofKey;
		public static Compound MappingEntry016 = null;
		public static StringAtom DropDownHandleKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DropDownHandleKey;
		public static StringAtom ForeColorKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ForeColorKey;
		public static Compound MappingEntry057 = null;
		public static StringAtom CellAppearanceKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellAppearanceKey;
		public static Compound MappingEntry046 = null;
		public static Compound MappingEntry015 = null;
		public static StringAtom MaskInputKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MaskInputKey;
		public static StringAtom NameKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.NameKey;
		public static Compound MappingEntry031 = null;
		public static Compound MappingEntry014 = null;
		public static StringAtom FormatKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.FormatKey;
		public static StringAtom StyleKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.StyleKey;
		public static Compound MappingEntry013 = null;
		public static Compound MappingEntry012 = null;
		public static StringAtom EditColumnStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.EditColumnStyleName;
		public static Compound MappingEntry011 = null;
		public static StringAtom EditButtonColumnStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.EditButtonColumnStyleName;
		public static Compound MappingEntry010 = null;
		public static StringAtom CheckBoxColumnStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CheckBoxColumnStyleName;
		public static Compound MappingEntry009 = null;
		public static StringAtom DropDownColumnStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DropDownColumnStyleName;
		public static Compound MappingEntry008 = null;
		public static StringAtom ButtonColumnStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ButtonColumnStyleName;
		public static IntegerAtom ScrollbarsAutomaticValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ScrollbarsAutomaticValue;
		public static Compound MappingEntry024 = null;
		public static StringAtom ValueKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ValueKey;
		public static Compound MappingEntry030 = null;
		public static StringAtom HiddenKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.HiddenKey;
		public static StringAtom VisibleKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.VisibleKey;
		public static Compound MappingEntry006 = null;
		public static StringAtom WidthKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.WidthKey;
		public static Compound MappingEntry005 = null;
		public static StringAtom TwipsToPixelsXKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.TwipsToPixelsXKey;
		/// <summary>
		/// The types from here on are written out in full, but they name the same IntegerAtom,
		/// StringAtom and Compound types that the using directives bring in, so these fields behave
		/// like the ones above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOneValue = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.MinusOneValue;
		/// <summary>
		/// Like the other Compound slots, this one starts null and is left for a caller to build.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingEntry022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonDisplayStyleKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.ButtonDisplayStyleKey;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingEntry021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlwaysButtonStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.AlwaysButtonStyleName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingEntry020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OnCellActivateButtonStyleName = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.OnCellActivateButtonStyleName;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingEntry019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutAppearancesKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DisplayLayoutAppearancesKey;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingEntry018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayLayoutKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.DisplayLayoutKey;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MappingEntry023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellsKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.CellsKey;
	}
}
