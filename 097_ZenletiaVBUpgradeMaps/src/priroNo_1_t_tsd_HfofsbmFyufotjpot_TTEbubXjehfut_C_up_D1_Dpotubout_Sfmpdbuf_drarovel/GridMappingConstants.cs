/*
 * Holds a shared table of s-expression values for mapping grid code. It starts with a block of
 * Compound slots that begin as null, followed by StringAtom and IntegerAtom constants built from
 * fixed text and the integers 0 to 3. The text names grid and Windows Forms types, members such as
 * Caption, Width and Visible, methods such as Add, Insert and RemoveAt, caption alignment codes,
 * and upper-case names such as TYPEMAPS and INHERITANCE. Every field is public and static, so all
 * readers share one object per field and any code may replace one. No field is read or reassigned
 * in this file.
 */
using System;

#pragma warning disable
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_Sfmpdbuf_drarovel
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    
    /// <summary>
    /// Serialization skips static fields, and the class declares no instance fields, so a
    /// serialized instance carries none of the values in this table.
    /// </summary>
    [Serializable()]
    public class GridMappingConstants
    {
        /// <summary>
        /// The constructor has nothing to set, because all data lives in static fields whose
        /// initializers run as part of type initialization, not per instance.
        /// </summary>
        public GridMappingConstants() { }

        /// <summary>
        /// Every Compound slot starts as null and is given no value here. Code that reads a slot
        /// before other code assigns it gets null and must check for that. The numeric suffixes are
        /// not in ascending order, so a slot is found only by its exact name.
        /// </summary>
        public static Compound CompoundSlot1130 = null;
        public static Compound CompoundSlot11117 = null;
        public static Compound CompoundSlot11115 = null;
        public static Compound CompoundSlot11113 = null;
        public static Compound CompoundSlot1074 = null;
        public static Compound CompoundSlot11069 = null;
        public static Compound CompoundSlot1064 = null;
        public static Compound CompoundSlot1058 = null;
        public static Compound CompoundSlot1056 = null;
        public static Compound CompoundSlot1054 = null;
        public static Compound CompoundSlot11015 = null;
        public static Compound CompoundSlot1010 = null;
        public static Compound CompoundSlot1004 = null;
        public static Compound CompoundSlot1002 = null;
        public static Compound CompoundSlot1000 = null;
        public static Compound CompoundSlot946 = null;
        public static Compound CompoundSlot1945 = null;
        public static Compound CompoundSlot1939 = null;
        public static Compound CompoundSlot934 = null;
        public static Compound CompoundSlot928 = null;
        public static Compound CompoundSlot1897 = null;
        public static Compound CompoundSlot1895 = null;
        public static Compound CompoundSlot1893 = null;
        public static Compound CompoundSlot854 = null;
        public static Compound CompoundSlot844 = null;
        public static Compound CompoundSlot818 = null;
        public static Compound CompoundSlot816 = null;
        public static Compound CompoundSlot814 = null;
        public static Compound CompoundSlot812 = null;
        public static Compound CompoundSlot810 = null;
        public static Compound CompoundSlot1809 = null;
        public static Compound CompoundSlot1807 = null;
        public static Compound CompoundSlot804 = null;
        public static Compound CompoundSlot802 = null;
        public static Compound CompoundSlot1799 = null;
        public static Compound CompoundSlot1797 = null;
        public static Compound CompoundSlot1795 = null;
        public static Compound CompoundSlot1789 = null;
        public static Compound CompoundSlot786 = null;
        public static Compound CompoundSlot1719 = null;
        public static Compound CompoundSlot716 = null;
        public static Compound CompoundSlot714 = null;
        public static Compound CompoundSlot712 = null;
        public static Compound CompoundSlot568 = null;
        public static Compound CompoundSlot548 = null;
        public static Compound CompoundSlot1539 = null;
        public static Compound CompoundSlot1431 = null;
        public static Compound CompoundSlot402 = null;
        public static Compound CompoundSlot1217 = null;
        public static Compound CompoundSlot192 = null;
        public static Compound CompoundSlot176 = null;
        public static Compound CompoundSlot160 = null;
        public static Compound CompoundSlot158 = null;
        public static Compound CompoundSlot156 = null;
        public static Compound CompoundSlot154 = null;
        public static Compound CompoundSlot152 = null;
        public static Compound CompoundSlot86 = null;
        public static Compound CompoundSlot50 = null;
        public static Compound CompoundSlot147 = null;
        public static Compound CompoundSlot143 = null;

        /// <summary>
        /// Each atom below is constructed once during type initialization and then shared by
        /// reference by every reader of the field, rather than rebuilt per use.
        /// </summary>
        public static StringAtom RelocateWithinGroupKey = new StringAtom("ssRelocateWithinGroup");
        public static StringAtom AllowColMoveName = new StringAtom("C1.Win.C1TrueDBGrid.C1WinTrueDBGrid.AllowColMove");
        /// <summary>
        /// These three alignment texts begin with a space. For example, FarAlignmentText holds "
        /// C1.Win.C1TrueDBGrid.AlignHorzEnum.Far", while FarAlignmentEnumText further down holds
        /// the same text without the space. So the two atoms carry different strings, and an exact
        /// text comparison between them fails.
        /// </summary>
        public static StringAtom FarAlignmentText = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static StringAtom NearAlignmentText = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        public static StringAtom CenterAlignmentText = new StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        public static StringAtom AlignHorzEnumTypeName = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");
        /// <summary>
        /// The border style values also begin with a space, but BorderStyleTypeName just below does
        /// not. A value atom is therefore not the type name followed by a dot and a member.
        /// </summary>
        public static StringAtom BorderStyleNoneText = new StringAtom(" System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleFixedSingleText = new StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom StylesName = new StringAtom("Styles");
        public static StringAtom NameMember = new StringAtom("Name");
        public static StringAtom StyleTypeName = new StringAtom("C1.Win.C1TrueDBGrid.Style");
        /// <summary>
        /// StyleTempVariable and TempVarName hold two separate identifier texts, styleTemp and
        /// tempVar. Emitting both in one scope gives two distinct names.
        /// </summary>
        public static StringAtom StyleTempVariable = new StringAtom("styleTemp");
        public static StringAtom GridStyleCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");
        public static StringAtom ClearMethodName = new StringAtom("Clear");
        public static StringAtom ColumnNameMember = new StringAtom("ColumnName");
        public static StringAtom AddMethodName = new StringAtom("Add");
        public static StringAtom RebindMethodName = new StringAtom("Rebind");
        public static StringAtom VisibleMember = new StringAtom("Visible");
        public static StringAtom IndexOfMethodName = new StringAtom("IndexOf");
        public static StringAtom RemoveAtMethodName = new StringAtom("RemoveAt");
        /// <summary>
        /// DisplayColumnTypeName and DataColumnTypeName near the end name two different grid column
        /// types. Swapping them changes which type the text refers to.
        /// </summary>
        public static StringAtom DisplayColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");
        public static StringAtom StringTypeName = new StringAtom("System.String");
        public static StringAtom GetTypeMethodName = new StringAtom("GetType");
        public static StringAtom InsertMethodName = new StringAtom("Insert");
        public static StringAtom TempVarName = new StringAtom("tempVar");
        public static StringAtom ColumnMember = new StringAtom("Column");
        public static StringAtom CountMember = new StringAtom("Count");
        public static StringAtom ItemMember = new StringAtom("Item");
        /// <summary>
        /// The upper-case names here and below are stored exactly as written. Any case-sensitive
        /// lookup against them needs the same capitals.
        /// </summary>
        public static StringAtom DefaultPropertiesName = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom DataColumnCollectionTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");
        public static StringAtom CellTextMember = new StringAtom("CellText");
        public static StringAtom WidthMember = new StringAtom("Width");
        public static StringAtom ValueMember = new StringAtom("Value");
        public static StringAtom TextMember = new StringAtom("Text");
        public static StringAtom StyleMember = new StringAtom("Style");
        public static StringAtom LockedMember = new StringAtom("Locked");
        public static StringAtom CaptionAlignmentMember = new StringAtom("CaptionAlignment");
        /// <summary>
        /// The ss caption-alignment texts sit beside IntegerAtom fields holding 0 to 3, but no
        /// pairing between a number and a text is stored. Code that relies on such a link must keep
        /// it itself.
        /// </summary>
        public static StringAtom UseColumnAlignmentText = new StringAtom("ssColCapAlignUseColumnAlignment");
        /// <summary>
        /// AlignmentCodeThree holds 3, the only integer atom in this group. The other three texts
        /// nearby have no number declared alongside them.
        /// </summary>
        public static IntegerAtom AlignmentCodeThree = new IntegerAtom(3);
        public static StringAtom CaptionAlignCenterText = new StringAtom("ssColCapAlignCenter");
        public static StringAtom CaptionAlignRightJustifyText = new StringAtom("ssColCapAlignRightJustify");
        public static StringAtom CaptionAlignLeftJustifyText = new StringAtom("ssColCapAlignLeftJustify");
        public static StringAtom CaptionMember = new StringAtom("Caption");
        public static StringAtom AlignmentMember = new StringAtom("Alignment");
        public static StringAtom CenterAlignmentEnumText = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
        /// <summary>
        /// CaptionAlignmentTwo, CaptionAlignmentOne and CaptionAlignmentZero hold 2, 1 and 0. They
        /// are interleaved with the ssCaptionAlignment texts, so declaration order is the only link
        /// between them.
        /// </summary>
        public static StringAtom CaptionAlignmentCenterText = new StringAtom("ssCaptionAlignmentCenter");
        public static IntegerAtom CaptionAlignmentTwo = new IntegerAtom(2);
        public static StringAtom FarAlignmentEnumText = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
        public static StringAtom CaptionAlignmentRightText = new StringAtom("ssCaptionAlignmentRight");
        public static IntegerAtom CaptionAlignmentOne = new IntegerAtom(1);
        /// <summary>
        /// Each dotted path, such as "Style.HorizontalAlignment", is a single atom holding the
        /// whole text. It is not split into a member and a sub-member.
        /// </summary>
        public static StringAtom StyleHorizontalAlignmentPath = new StringAtom("Style.HorizontalAlignment");
        public static StringAtom NearAlignmentEnumText = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
        /// <summary>
        /// HeadingStyleHorizontalAlignmentPath differs from StyleHorizontalAlignmentPath only in
        /// its first segment. Both end in the same HorizontalAlignment member.
        /// </summary>
        public static StringAtom HeadingStyleHorizontalAlignmentPath = new StringAtom("HeadingStyle.HorizontalAlignment");
        /// <summary>
        /// DisplayColumns, Splits and Columns are bare member names with no owning type in their
        /// text.
        /// </summary>
        public static StringAtom DisplayColumnsName = new StringAtom("DisplayColumns");
        public static StringAtom SplitsName = new StringAtom("Splits");
        public static StringAtom CaptionAlignmentLeftText = new StringAtom("ssCaptionAlignmentLeft");
        public static IntegerAtom CaptionAlignmentZero = new IntegerAtom(0);
        public static StringAtom ColumnsName = new StringAtom("Columns");
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and mixed case are part of the stored text and must match exactly
        /// wherever this name is compared.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom DataColumnTypeName = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom PlaceholderStringAtom = new StringAtom("");
    }
}
