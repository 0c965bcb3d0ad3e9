/*
 * Holds shared constants for grid captions, border styles and column styles. They come in two
 * groups: fifty Compound slots and a long run of StringAtom and IntegerAtom values. The string
 * atoms carry fully qualified type names, member and property names, local variable names,
 * VB-style enum literals and upper-case keys. Code that builds or matches text can therefore refer
 * to one shared atom instead of creating its own. Every member is public, static and not readonly,
 * so any caller can read or replace any of them at any time.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_CpsefsTuzmf_drarovel {
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// The Serializable attribute carries no data here. The class has no instance fields, and
	/// static fields are not part of a serialized instance.
	/// </summary>
	[System.Serializable]
	public class GridCaptionConstants {
		/// <summary>
		/// The constructor does nothing, because every member is static and none needs an instance.
		/// </summary>
		public GridCaptionConstants() {  }
		/// <summary>
		/// CachedChain01 through CachedChain50 all start as null, and nothing in this class assigns
		/// them. Code that dereferences one has to check for null first and build the chain itself.
		/// </summary>
		public static Compound CachedChain01 = null;
		public static Compound CachedChain02 = null;
		public static Compound CachedChain03 = null;
		public static Compound CachedChain04 = null;
		public static Compound CachedChain05 = null;
		public static Compound CachedChain06 = null;
		public static Compound CachedChain07 = null;
		public static Compound CachedChain08 = null;
		public static Compound CachedChain09 = null;
		public static Compound CachedChain10 = null;
		public static Compound CachedChain11 = null;
		public static Compound CachedChain12 = null;
		public static Compound CachedChain13 = null;
		public static Compound CachedChain14 = null;
		public static Compound CachedChain15 = null;
		public static Compound CachedChain16 = null;
		public static Compound CachedChain17 = null;
		public static Compound CachedChain18 = null;
		public static Compound CachedChain19 = null;
		public static Compound CachedChain20 = null;
		public static Compound CachedChain21 = null;
		public static Compound CachedChain22 = null;
		public static Compound CachedChain23 = null;
		public static Compound CachedChain24 = null;
		public static Compound CachedChain25 = null;
		public static Compound CachedChain26 = null;
		public static Compound CachedChain27 = null;
		public static Compound CachedChain28 = null;
		public static Compound CachedChain29 = null;
		public static Compound CachedChain30 = null;
		public static Compound CachedChain31 = null;
		public static Compound CachedChain32 = null;
		public static Compound CachedChain33 = null;
		public static Compound CachedChain34 = null;
		public static Compound CachedChain35 = null;
		public static Compound CachedChain36 = null;
		public static Compound CachedChain37 = null;
		public static Compound CachedChain38 = null;
		public static Compound CachedChain39 = null;
		public static Compound CachedChain40 = null;
		public static Compound CachedChain41 = null;
		public static Compound CachedChain42 = null;
		public static Compound CachedChain43 = null;
		public static Compound CachedChain44 = null;
		public static Compound CachedChain45 = null;
		public static Compound CachedChain46 = null;
		public static Compound CachedChain47 = null;
		public static Compound CachedChain48 = null;
		public static Compound CachedChain49 = null;
		public static Compound CachedChain50 = null;
		/// <summary>
		/// Both BorderStyle member strings begin with a space, unlike BorderStyleTypeName below.
		/// Any text matched against or joined with them keeps that space, and removing it changes
		/// the result.
		/// </summary>
		public static StringAtom BorderStyleNoneText = new StringAtom(" System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleText = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom StylesProperty = new StringAtom("Styles");
		public static StringAtom NameProperty = new StringAtom("Name");
		public static StringAtom GridStyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style");
		/// <summary>
		/// StyleTempVariable here and TempVarVariable below hold plain identifiers rather than
		/// type, method or property names.
		/// </summary>
		public static StringAtom StyleTempVariable = new StringAtom("styleTemp");
		public static StringAtom GridStyleCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		public static StringAtom ClearMethodName = new StringAtom("Clear");
		public static StringAtom ColumnNameProperty = new StringAtom("ColumnName");
		public static StringAtom AddMethodName = new StringAtom("Add");
		public static StringAtom RebindMethodName = new StringAtom("Rebind");
		public static StringAtom VisibleProperty = new StringAtom("Visible");
		public static StringAtom IndexOfMethodName = new StringAtom("IndexOf");
		public static StringAtom RemoveAtMethodName = new StringAtom("RemoveAt");
		public static StringAtom DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
		public static StringAtom StringTypeName = new StringAtom("System.String");
		public static StringAtom GetTypeMethodName = new StringAtom("GetType");
		public static StringAtom InsertMethodName = new StringAtom("Insert");
		public static StringAtom TempVarVariable = new StringAtom("tempVar");
		public static StringAtom ColumnProperty = new StringAtom("Column");
		public static StringAtom CountProperty = new StringAtom("Count");
		public static StringAtom ItemProperty = new StringAtom("Item");
		public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom DataColumnCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static StringAtom CellTextProperty = new StringAtom("CellText");
		public static StringAtom WidthProperty = new StringAtom("Width");
		public static StringAtom ValueProperty = new StringAtom("Value");
		public static StringAtom TextProperty = new StringAtom("Text");
		public static StringAtom StyleProperty = new StringAtom("Style");
		public static StringAtom LockedProperty = new StringAtom("Locked");
		public static StringAtom CaptionAlignmentProperty = new StringAtom("CaptionAlignment");
		/// <summary>
		/// The ssColCapAlign literals here and the ssCaptionAlignment literals further down form
		/// two separate families with different prefixes. Each family is kept as its own set of
		/// atoms.
		/// </summary>
		public static StringAtom UseColumnAlignmentValue = new StringAtom("ssColCapAlignUseColumnAlignment");
		/// <summary>
		/// This block has four IntegerAtom codes, all distinct: NoneAlignCode 0, NearAlignCode 1,
		/// FarAlignCode 2 and CenterAlignCode 3. Each is declared among the alignment strings.
		/// </summary>
		public static IntegerAtom CenterAlignCode = new IntegerAtom(3);
		public static StringAtom CenterAlignLiteral = new StringAtom("ssColCapAlignCenter");
		public static StringAtom RightJustifyLiteral = new StringAtom("ssColCapAlignRightJustify");
		public static StringAtom LeftJustifyLiteral = new StringAtom("ssColCapAlignLeftJustify");
		public static StringAtom CaptionProperty = new StringAtom("Caption");
		public static StringAtom AlignmentProperty = new StringAtom("Alignment");
		/// <summary>
		/// The AlignHorzEnum strings are full dotted member paths and have no leading space, unlike
		/// the two BorderStyle member strings.
		/// </summary>
		public static StringAtom AlignHorzCenterEnum = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom CaptionAlignmentCenterLiteral = new StringAtom("ssCaptionAlignmentCenter");
		public static IntegerAtom FarAlignCode = new IntegerAtom(2);
		public static StringAtom AlignHorzFarEnum = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom CaptionAlignmentRightLiteral = new StringAtom("ssCaptionAlignmentRight");
		public static IntegerAtom NearAlignCode = new IntegerAtom(1);
		/// <summary>
		/// StyleHorizontalAlignmentPath and HeadingStyleHorizontalAlignmentPath each join two
		/// property names with a dot. The other property atoms each name a single member.
		/// </summary>
		public static StringAtom StyleHorizontalAlignmentPath = new StringAtom("Style.HorizontalAlignment");
		public static StringAtom AlignHorzNearEnum = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom HeadingStyleHorizontalAlignmentPath = new StringAtom("HeadingStyle.HorizontalAlignment");
		public static StringAtom DisplayColumnsProperty = new StringAtom("DisplayColumns");
		public static StringAtom SplitsProperty = new StringAtom("Splits");
		public static StringAtom CaptionAlignmentLeftLiteral = new StringAtom("ssCaptionAlignmentLeft");
		public static IntegerAtom NoneAlignCode = new IntegerAtom(0);
		public static StringAtom ColumnsProperty = new StringAtom("Columns");
		/// <summary>
		/// TypeMapsKey, InheritanceKey and ActiveXToIntrinsicKey hold upper-case key text of the
		/// same form as DefaultPropertiesName. Each is a separate atom, so changing the text of one
		/// leaves the others unchanged.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom DataColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderTextAtom = new StringAtom("");
	}
}
