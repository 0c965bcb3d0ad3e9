/*
 * Holds a fixed set of shared s-expression values used to describe grid mappings: 66 compound
 * slots plus string and integer atoms. The atoms' texts name C1TrueDBGrid and System.Windows.Forms
 * types and members, ss-prefixed names, and upper-case keys. All members are public static fields
 * and there are no methods, so the class is only a place to look values up by field name. The
 * atoms are built by field initializers when the type is first used. The compound slots stay null
 * until some other code assigns them.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DpmvnoDbqujpoBmjhonfou_drarovel
{
	/// <summary>
	/// The attribute marks the type as serializable, but static fields are not part of an
	/// instance's serialized state. Because this class has no instance fields, a serialized
	/// instance carries no data.
	/// </summary>
	[Serializable]
	public class GridMappings
	{
		/// <summary>
		/// The constructor does nothing. Since every member is static, an instance gives access to
		/// nothing beyond what the type name already reaches.
		/// </summary>
		public GridMappings()
		{
		}

		/// <summary>
		/// The 66 slots are numbered 01 to 66 with two-digit suffixes, and every one starts out
		/// null. Nothing in this class assigns them, so any reader must handle null until other
		/// code stores a Compound here. The fields are not readonly, so a value stored in a slot is
		/// seen by every user of the class in the process.
		/// </summary>
		public static Compound MappingCompound01 = null;
		public static Compound MappingCompound02 = null;
		public static Compound MappingCompound03 = null;
		public static Compound MappingCompound04 = null;
		public static Compound MappingCompound05 = null;
		public static Compound MappingCompound06 = null;
		public static Compound MappingCompound07 = null;
		public static Compound MappingCompound08 = null;
		public static Compound MappingCompound09 = null;
		public static Compound MappingCompound10 = null;
		public static Compound MappingCompound11 = null;
		public static Compound MappingCompound12 = null;
		public static Compound MappingCompound13 = null;
		public static Compound MappingCompound14 = null;
		public static Compound MappingCompound15 = null;
		public static Compound MappingCompound16 = null;
		public static Compound MappingCompound17 = null;
		public static Compound MappingCompound18 = null;
		public static Compound MappingCompound19 = null;
		public static Compound MappingCompound20 = null;
		public static Compound MappingCompound21 = null;
		public static Compound MappingCompound22 = null;
		public static Compound MappingCompound23 = null;
		public static Compound MappingCompound24 = null;
		public static Compound MappingCompound25 = null;
		public static Compound MappingCompound26 = null;
		public static Compound MappingCompound27 = null;
		public static Compound MappingCompound28 = null;
		public static Compound MappingCompound29 = null;
		public static Compound MappingCompound30 = null;
		public static Compound MappingCompound31 = null;
		public static Compound MappingCompound32 = null;
		public static Compound MappingCompound33 = null;
		public static Compound MappingCompound34 = null;
		public static Compound MappingCompound35 = null;
		public static Compound MappingCompound36 = null;
		public static Compound MappingCompound37 = null;
		public static Compound MappingCompound38 = null;
		public static Compound MappingCompound39 = null;
		public static Compound MappingCompound40 = null;
		public static Compound MappingCompound41 = null;
		public static Compound MappingCompound42 = null;
		public static Compound MappingCompound43 = null;
		public static Compound MappingCompound44 = null;
		public static Compound MappingCompound45 = null;
		public static Compound MappingCompound46 = null;
		public static Compound MappingCompound47 = null;
		public static Compound MappingCompound48 = null;
		public static Compound MappingCompound49 = null;
		public static Compound MappingCompound50 = null;
		public static Compound MappingCompound51 = null;
		/// <summary>
		/// The numbering has no gaps, so a new slot would continue the sequence after
		/// MappingCompound66.
		/// </summary>
		public static Compound MappingCompound52 = null;
		public static Compound MappingCompound53 = null;
		public static Compound MappingCompound54 = null;
		public static Compound MappingCompound55 = null;
		public static Compound MappingCompound56 = null;
		public static Compound MappingCompound57 = null;
		public static Compound MappingCompound58 = null;
		public static Compound MappingCompound59 = null;
		public static Compound MappingCompound60 = null;
		public static Compound MappingCompound61 = null;
		public static Compound MappingCompound62 = null;
		public static Compound MappingCompound63 = null;
		public static Compound MappingCompound64 = null;
		public static Compound MappingCompound65 = null;
		public static Compound MappingCompound66 = null;

		/// <summary>
		/// Each field below is built once by its initializer, in declaration order, when the type
		/// initializes. None of them refers to another, so reordering them changes nothing. They
		/// are mutable statics, so replacing one changes it for every caller.
		/// </summary>
		public static StringAtom RelocateWithinGroupKey = new StringAtom("ssRelocateWithinGroup");
		public static StringAtom AllowColMoveKey = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
		/// <summary>
		/// This value begins with a space. AlignHorzEnumFarValue holds the same type path without
		/// the space, so the two atoms carry different strings, and code that picks one or the
		/// other emits different text. The same holds for the Near and Center pairs.
		/// </summary>
		public static StringAtom FarAlignValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom NearAlignValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom CenterAlignValue = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom AlignHorzEnumType = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
		/// <summary>
		/// As with the alignment values, the BorderStyle values start with a space. BorderStyleType
		/// does not, so the type name and its member values are kept as separate atoms.
		/// </summary>
		public static StringAtom BorderStyleNoneValue = new StringAtom(" System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixedSingleValue = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom StylesKey = new StringAtom("Styles");
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom StyleType = new StringAtom("C1.Win.C1TrueDBGrid.Style");
		/// <summary>
		/// This is plain identifier text and is different from TempVarName. Code that declares both
		/// names in one scope therefore gets two distinct identifiers.
		/// </summary>
		public static StringAtom StyleTempVarName = new StringAtom("styleTemp");
		public static StringAtom GridStyleCollectionType = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
		public static StringAtom ClearMethodName = new StringAtom("Clear");
		public static StringAtom ColumnNameKey = new StringAtom("ColumnName");
		public static StringAtom AddMethodName = new StringAtom("Add");
		public static StringAtom RebindMethodName = new StringAtom("Rebind");
		public static StringAtom VisibleKey = new StringAtom("Visible");
		public static StringAtom IndexOfMethodName = new StringAtom("IndexOf");
		public static StringAtom RemoveAtMethodName = new StringAtom("RemoveAt");
		public static StringAtom DisplayColumnType = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
		public static StringAtom StringTypeName = new StringAtom("System.String");
		public static StringAtom GetTypeMethodName = new StringAtom("GetType");
		public static StringAtom InsertMethodName = new StringAtom("Insert");
		public static StringAtom TempVarName = new StringAtom("tempVar");
		public static StringAtom ColumnKey = new StringAtom("Column");
		public static StringAtom CountKey = new StringAtom("Count");
		public static StringAtom ItemKey = new StringAtom("Item");
		/// <summary>
		/// The keys written fully in upper case are separated by case alone from member-name keys
		/// such as Name, Width or Caption. Comparing them needs the exact spelling.
		/// </summary>
		public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom DataColumnCollectionType = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
		public static StringAtom CellTextKey = new StringAtom("CellText");
		public static StringAtom WidthKey = new StringAtom("Width");
		public static StringAtom ValueKey = new StringAtom("Value");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom StyleKey = new StringAtom("Style");
		public static StringAtom LockedKey = new StringAtom("Locked");
		public static StringAtom CaptionAlignmentKey = new StringAtom("CaptionAlignment");
		public static StringAtom UseColumnAlignmentValue = new StringAtom("ssColCapAlignUseColumnAlignment");
		/// <summary>
		/// The integer atoms hold long values and are constructed with the L suffix. This one,
		/// together with CaptionAlignmentCodeZero, One and Two, covers the values 0 through 3. Each
		/// is its own field, so there is no array or table linking a code to a string atom; any
		/// pairing lives in the code that uses them.
		/// </summary>
		public static IntegerAtom CaptionAlignCenterCode = new IntegerAtom(3L);
		public static StringAtom CaptionAlignCenterValue = new StringAtom("ssColCapAlignCenter");
		public static StringAtom CaptionAlignRightJustifyValue = new StringAtom("ssColCapAlignRightJustify");
		public static StringAtom CaptionAlignLeftJustifyValue = new StringAtom("ssColCapAlignLeftJustify");
		public static StringAtom CaptionKey = new StringAtom("Caption");
		public static StringAtom AlignmentKey = new StringAtom("Alignment");
		/// <summary>
		/// This matches CenterAlignValue except for the leading space. The Far and Near values
		/// below follow the same pattern against FarAlignValue and NearAlignValue.
		/// </summary>
		public static StringAtom AlignHorzEnumCenterValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom CaptionAlignmentCenterValue = new StringAtom("ssCaptionAlignmentCenter");
		public static IntegerAtom CaptionAlignmentCodeTwo = new IntegerAtom(2L);
		public static StringAtom AlignHorzEnumFarValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom CaptionAlignmentRightValue = new StringAtom("ssCaptionAlignmentRight");
		public static IntegerAtom CaptionAlignmentCodeOne = new IntegerAtom(1L);
		/// <summary>
		/// Each dotted path is stored as one string, not split into parts. Code that walks the path
		/// must split it itself.
		/// </summary>
		public static StringAtom StyleHorizontalAlignmentPath = new StringAtom("Style.HorizontalAlignment");
		public static StringAtom AlignHorzEnumNearValue = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		/// <summary>
		/// This differs from StyleHorizontalAlignmentPath only in its first segment, so the two
		/// atoms are kept apart as separate targets.
		/// </summary>
		public static StringAtom HeadingStyleHorizontalAlignmentPath = new StringAtom("HeadingStyle.HorizontalAlignment");
		public static StringAtom DisplayColumnsKey = new StringAtom("DisplayColumns");
		public static StringAtom SplitsKey = new StringAtom("Splits");
		public static StringAtom CaptionAlignmentLeftValue = new StringAtom("ssCaptionAlignmentLeft");
		public static IntegerAtom CaptionAlignmentCodeZero = new IntegerAtom(0L);
		public static StringAtom ColumnsKey = new StringAtom("Columns");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore and the casing are part of the text and must be kept exactly as
		/// written for any comparison by name to match.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom DataColumnType = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		/// <summary>
		/// This upper-case key, like DEFAULTPROPERTIES, TYPEMAPS and INHERITANCE, is a
		/// section-style key, kept apart by its casing from the grid member names listed above.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom BlankValue = new StringAtom("");
	}
}
