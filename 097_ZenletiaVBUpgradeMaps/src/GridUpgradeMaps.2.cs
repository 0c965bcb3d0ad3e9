/*
 * Holds a fixed table of parser atoms as public static fields: type names, dotted enum-member
 * paths, member names, upper-case section names and a few integer and literal values. The static
 * initializer creates each atom once, in declaration order, the first time the class is touched,
 * and every later read returns that same instance. The class has no instance fields, constructors
 * or methods, so all of its state is these shared references.
 */
namespace Zenletia.VBUpgrade.Maps {
    using System;

    /// <summary>
    /// Serialization of an instance carries no data, because static fields are not part of an
    /// object's serialized state and the class declares no instance fields.
    /// </summary>
    [Serializable()]
    public class GridUpgradeMaps {
        /// <summary>
        /// The value starts with a space, so this atom's string is not equal to the one in
        /// AlignHorzFarEnumPath even though the rest of the text matches; the two must stay
        /// separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");

        /// <summary>
        /// Like the Far path above, this has a leading space and differs from AlignHorzNearEnumPath
        /// by exactly that one character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");

        /// <summary>
        /// Has a leading space, unlike AlignHorzCenterEnumPath further down, so string comparison
        /// treats the two atoms as different values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");

        /// <summary>
        /// Has no leading space; appending ".Far" to this text gives AlignHorzFarEnumPath, not the
        /// spaced AlignHorzFarPath.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum");

        /// <summary>
        /// The leading space is part of the stored string and is kept whenever this atom's text is
        /// read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneWithSpacePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.None");

        /// <summary>
        /// Also starts with a space, matching BorderStyleNoneWithSpacePath.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleWithSpacePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.BorderStyle.FixedSingle");

        /// <summary>
        /// Unlike the two BorderStyle member paths above, this type name has no leading space, so
        /// joining it to a member name does not produce their exact text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");

        /// <summary>
        /// A single-word member name; the dotted paths such as StyleHorizontalAlignmentPath are
        /// stored as separate atoms rather than built from atoms like this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StylesProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Styles");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1StyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.Style");

        /// <summary>
        /// Holds a short identifier string rather than a qualified type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleTempName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("styleTemp");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridStyleCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.GridStyleCollection");

        /// <summary>
        /// Holds a member name; the atoms for Add, Rebind, IndexOf, RemoveAt, GetType and Insert
        /// below store their bare member names in the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnNameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RebindName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rebind");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexOfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");

        /// <summary>
        /// Names C1DisplayColumn, a different type from the C1DataColumn named in
        /// C1DataColumnTypeNameAlt.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DisplayColumnTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DisplayColumn");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemStringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.String");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InsertName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");

        /// <summary>
        /// Holds a short identifier string, like StyleTempName above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempVarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempVar");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

        /// <summary>
        /// Upper-case text; TypeMapsName, InheritanceName and ActiveXToIntrinsicName below use the
        /// same all-caps form, so lookups against them must match case exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");

        /// <summary>
        /// Full type name of a column collection, stored in the same dotted form as the other C1
        /// type names here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DataColumnCollectionPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumnCollection");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CellTextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CellText");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockedProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Locked");

        /// <summary>
        /// An integer atom holding 3; it is one of the four integer atoms in the class, which hold
        /// 3, 2, 1 and 0.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ColCapAlignCenterIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignment");

        /// <summary>
        /// Each of the four "ssColCapAlign" strings from here to ColCapAlignLeftValue is a separate
        /// atom with its own field, with no code here relating one to another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignUseColumnAlignmentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignUseColumnAlignment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignCenter");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignRightJustify");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColCapAlignLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssColCapAlignLeftJustify");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");

        /// <summary>
        /// Same text as AlignHorzCenterPath but without the leading space.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzCenterEnumPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");

        /// <summary>
        /// Only the Center and Right caption-alignment strings have an IntegerAtom named after
        /// them; the Left string at CaptionAlignmentLeftValue has none.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentCenter");

        /// <summary>
        /// Holds 2, one less than ColCapAlignCenterIndex, although both names refer to a center
        /// alignment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignmentCenterIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);

        /// <summary>
        /// Same text as AlignHorzFarPath minus its leading space.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzFarEnumPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentRight");

        /// <summary>
        /// Holds 1; paired by name with CaptionAlignmentRightValue just above it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CaptionAlignmentRightIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);

        /// <summary>
        /// A two-part dotted member path kept as one string; it is stored whole rather than
        /// assembled from StyleProperty at run time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Style.HorizontalAlignment");

        /// <summary>
        /// Same text as AlignHorzNearPath minus its leading space.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignHorzNearEnumPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");

        /// <summary>
        /// Differs from StyleHorizontalAlignmentPath only in its first segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadingStyleHorizontalAlignmentPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadingStyle.HorizontalAlignment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DisplayColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DisplayColumns");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SplitsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Splits");

        /// <summary>
        /// The Left caption-alignment string has no integer atom paired with it by name, unlike the
        /// Center and Right strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssCaptionAlignmentLeft");

        /// <summary>
        /// Holds 0, the lowest of the four integer atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoneIndex = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Columns");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        /// <summary>
        /// The leading underscore is part of the stored string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

        /// <summary>
        /// Names C1DataColumn; the "Alt" suffix belongs only to the field name, and the stored text
        /// is a plain type name like the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom C1DataColumnTypeNameAlt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");

        /// <summary>
        /// Upper-case like DefaultPropertiesName, TypeMapsName and InheritanceName.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// Its own shared atom instance, created once like every other field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
