/*
 * Holds one process-wide set of s-expression building blocks in public static fields: 143 Compound
 * slots that start as null, a handful of integer atoms, and string atoms. The string atoms hold
 * bare property or method names, fully qualified type paths, fully qualified enum members, and a
 * few upper-case tokens. No method is declared, so nothing here reads, combines or fills the
 * fields; every use comes from outside by plain field access. The runtime creates every atom once
 * during type initialization, in declaration order. Because no field is readonly, an assignment
 * anywhere replaces the value for every reader.
 */
namespace Zenletia.VBUpgrade.Maps.BarMappings {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    
    
    /// <summary>
    /// Marked serializable, yet every field is static. Serializers that write instance fields find
    /// none here, so a serialized instance carries none of the atoms or slots. After deserializing,
    /// the values seen are whatever the static fields hold in that process.
    /// </summary>
    [Serializable()]
    public class BarPatternCatalog {
        
        /// <summary>
        /// This class never assigns the slots after their explicit null start, so a slot holds a
        /// value only if some outside code assigns one; until then, dereferencing it throws
        /// NullReferenceException. The three-digit, zero-padded suffix keeps the names in numeric
        /// order when sorted as text: BarPatternSlot009 sorts before BarPatternSlot010, which would
        /// not hold for Slot9 and Slot10.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot001 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot002 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot003 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot004 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot005 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot006 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot007 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot008 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot009 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot010 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot011 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot012 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot013 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot014 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot015 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot016 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot017 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot018 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot019 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot020 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot021 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot022 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot023 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot024 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot025 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot026 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot027 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot028 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot029 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot030 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot031 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot032 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot033 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot034 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot035 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot036 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot037 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot038 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot039 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot040 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot041 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot042 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot043 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot044 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot045 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot046 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot047 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot048 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot049 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot050 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot051 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot052 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot053 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot054 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot055 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot056 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot057 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot058 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot059 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot060 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot061 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot062 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot063 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot064 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot065 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot066 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot067 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot068 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot069 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot070 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot071 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot072 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot073 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot074 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot075 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot076 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot077 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot078 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot079 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot080 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot081 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot082 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot083 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot084 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot085 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot086 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot087 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot088 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot089 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot090 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot091 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot092 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot093 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot094 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot095 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot096 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot097 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot098 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot099 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot100 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot101 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot102 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot103 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot104 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot105 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot106 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot107 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot108 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot109 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot110 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot111 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot112 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot113 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot114 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot115 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot116 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot117 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot118 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot119 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot120 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot121 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot122 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot123 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot124 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot125 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot126 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot127 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot128 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot129 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot130 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot131 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot132 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot133 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot134 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot135 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot136 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot137 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot138 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot139 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot140 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot141 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot142 = null;
        
        /// <summary>
        /// Slot 143 closes the numbered run. The slots are separate fields rather than an array, so
        /// nothing here can loop over them, and a new slot is reached only by code that names its
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BarPatternSlot143 = null;
        
        /// <summary>
        /// Each atom from here on is one object, built by the static initializer; every read of the
        /// field returns that same object unless some code assigns a new one. None of the
        /// initializers reads another field, so moving a declaration up or down does not change any
        /// value.
        /// </summary>
        public static StringAtom StdPictureName = new StringAtom("StdPicture");
        
        /// <summary>
        /// Top and Left, like Width, Height, Size and Location further down, are bare property
        /// names with no type or namespace in front; the atom holds only that word.
        /// </summary>
        public static StringAtom TopName = new StringAtom("Top");
        
        public static StringAtom TextName = new StringAtom("Text");
        
        public static StringAtom LeftName = new StringAtom("Left");
        
        /// <summary>
        /// CaptionPosition begins with the text Caption, MenuCaption contains it at the end, and
        /// ShowCaption ends with it too; all four are separate atoms, so a prefix or substring test
        /// on Caption would match more than one of them.
        /// </summary>
        public static StringAtom CaptionPositionName = new StringAtom("CaptionPosition");
        
        /// <summary>
        /// The text contains a hyphen and ends with an exclamation mark, characters that no C# or
        /// VB identifier allows, so it cannot stand for a member or type name the way the
        /// neighbouring atoms can.
        /// </summary>
        public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
        
        /// <summary>
        /// The two visibility values are full enum member paths, with namespace, type and member
        /// joined by dots. Unlike the dock style, paint style, animation and alignment groups, no
        /// atom holds the bare BarItemVisibility type path to pair them with. Each literal stands
        /// alone, so a change to the type path means editing both strings.
        /// </summary>
        public static StringAtom VisibilityNeverValue = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Never");
        
        public static StringAtom VisibilityAlwaysValue = new StringAtom("DevExpress.XtraBars.BarItemVisibility.Always");
        
        /// <summary>
        /// Visibility is the bare property text, while the two values above carry the full
        /// BarItemVisibility path; Visible, further down, is a different word held in a separate
        /// atom.
        /// </summary>
        public static StringAtom VisibilityName = new StringAtom("Visibility");
        
        /// <summary>
        /// ToolTipText, the SuperToolTip type path, _SuperToolTip and SuperTip below are four
        /// distinct texts. Each field yields only its own text, so picking a neighbour by mistake
        /// gives a different name rather than an error.
        /// </summary>
        public static StringAtom ToolTipTextName = new StringAtom("ToolTipText");
        
        /// <summary>
        /// This type path lies in the DevExpress.Utils namespace, not DevExpress.XtraBars like most
        /// type atoms here. The field below holds SuperToolTip with a leading underscore, which is
        /// text that matches the last segment here only once that underscore is removed.
        /// </summary>
        public static StringAtom SuperToolTipTypeName = new StringAtom("DevExpress.Utils.SuperToolTip");
        
        public static StringAtom SuperToolTipFieldName = new StringAtom("_SuperToolTip");
        
        public static StringAtom ItemsName = new StringAtom("Items");
        
        public static StringAtom ToStringName = new StringAtom("ToString");
        
        public static StringAtom SuperTipName = new StringAtom("SuperTip");
        
        public static StringAtom ToolStylesName = new StringAtom("ToolStyles");
        
        /// <summary>
        /// From here to StandardStyleName, five texts sharing the ddS prefix are interleaved with
        /// three integer atoms. Their values, 4, 3 and 2, match the numbers in their field names.
        /// Nothing in this class links an integer to the style name beside it, so the order here is
        /// not enforced by any code shown.
        /// </summary>
        public static StringAtom CheckedIconTextName = new StringAtom("ddSCheckedIconText");
        
        public static IntegerAtom ToolStyleFour = new IntegerAtom(4);
        
        public static StringAtom IconTextName = new StringAtom("ddSIconText");
        
        public static IntegerAtom ToolStyleThree = new IntegerAtom(3);
        
        public static StringAtom IconName = new StringAtom("ddSIcon");
        
        public static IntegerAtom ToolStyleTwo = new IntegerAtom(2);
        
        public static StringAtom TextStyleName = new StringAtom("ddSText");
        
        public static StringAtom StandardStyleName = new StringAtom("ddSStandard");
        
        public static StringAtom PaintStyleName = new StringAtom("PaintStyle");
        
        /// <summary>
        /// FirstOrDefault, like Where and First further down, is the name of a LINQ extension
        /// method in the System.Linq namespace that SystemLinqName spells out. The atoms carry only
        /// that text, with no link to the methods themselves.
        /// </summary>
        public static StringAtom FirstOrDefaultName = new StringAtom("FirstOrDefault");
        
        public static StringAtom BarShortcutTypeName = new StringAtom("DevExpress.XtraBars.BarShortcut");
        
        public static StringAtom ItemShortcutName = new StringAtom("ItemShortcut");
        
        public static StringAtom DefaultDatabaseName = new StringAtom("DefaultDatabase");
        
        public static StringAtom GlyphName = new StringAtom("Glyph");
        
        public static StringAtom IdName = new StringAtom("Id");
        
        public static StringAtom WidthName = new StringAtom("Width");
        
        /// <summary>
        /// System.Drawing.Size, like System.Drawing.Image and System.Guid below, is a framework
        /// type path. Width and Height, on either side, are also property names of
        /// System.Drawing.Size, though here they are only separate strings.
        /// </summary>
        public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        
        public static StringAtom HeightName = new StringAtom("Height");
        
        public static StringAtom EnabledName = new StringAtom("Enabled");
        
        public static StringAtom DescriptionName = new StringAtom("Description");
        
        public static StringAtom GuidTypeName = new StringAtom("System.Guid");
        
        public static StringAtom CategoryGuidName = new StringAtom("CategoryGuid");
        
        public static StringAtom CategoriesName = new StringAtom("Categories");
        
        public static StringAtom CategoryName = new StringAtom("Category");
        
        public static StringAtom ToolAlignmentTypesName = new StringAtom("ToolAlignmentTypes");
        
        public static StringAtom AlignmentName = new StringAtom("Alignment");
        
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        
        public static StringAtom GetObjectName = new StringAtom("GetObject");
        
        /// <summary>
        /// resources is written in lower case, unlike nearly every other name atom in the class; if
        /// atom texts are compared with case, it is distinct from Resources.
        /// </summary>
        public static StringAtom ResourcesName = new StringAtom("resources");
        
        /// <summary>
        /// CType is the Visual Basic conversion operator, held as plain text with a capital C and
        /// T. VB itself ignores case, but a case-sensitive text comparison would not match ctype
        /// against this atom.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");
        
        public static StringAtom ImageName = new StringAtom("Image");
        
        /// <summary>
        /// Image, ImageOptions and the System.Drawing.Image type path are three texts. ImageOptions
        /// begins with Image, so only an equality test, not a prefix test, tells the two property
        /// names apart.
        /// </summary>
        public static StringAtom ImageOptionsName = new StringAtom("ImageOptions");
        
        public static StringAtom BarItemTypeName = new StringAtom("DevExpress.XtraBars.BarItem");
        
        /// <summary>
        /// Item.Name is stored as one dotted literal, not built from ItemName and NameName. Its
        /// text equals Item, a dot and Name joined, but the three fields are independent, so
        /// changing one leaves the others as they were.
        /// </summary>
        public static StringAtom ItemNamePath = new StringAtom("Item.Name");
        
        public static StringAtom ItemLinkName = new StringAtom("itemLink");
        
        public static StringAtom ItemName = new StringAtom("Item");
        
        public static StringAtom InsertName = new StringAtom("Insert");
        
        public static StringAtom BarItemLinkCollectionTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkCollection");
        
        /// <summary>
        /// DockLine, DockingOffset and DockingArea here, with DockRow, DockCol, DockStyle and
        /// DockingAreaTypes further down, are separate texts sharing a Dock prefix. One extra word,
        /// as in DockingArea against DockingAreaTypes, already gives a different atom.
        /// </summary>
        public static StringAtom DockLineName = new StringAtom("DockLine");
        
        public static StringAtom DockingOffsetName = new StringAtom("DockingOffset");
        
        public static StringAtom DockingAreaName = new StringAtom("DockingArea");
        
        /// <summary>
        /// TagVariant begins with Tag, the text of TagName further down, which is the same prefix
        /// overlap as between Image and ImageOptions.
        /// </summary>
        public static StringAtom TagVariantName = new StringAtom("TagVariant");
        
        public static StringAtom ManagerName = new StringAtom("Manager");
        
        public static StringAtom MenuCaptionName = new StringAtom("MenuCaption");
        
        public static StringAtom NameName = new StringAtom("Name");
        
        public static StringAtom ShowCaptionName = new StringAtom("ShowCaption");
        
        public static StringAtom PopupMenuTypeName = new StringAtom("DevExpress.XtraBars.PopupMenu");
        
        /// <summary>
        /// ddDABottom and the full path DevExpress.XtraBars.BarCanDockStyle.Bottom, two lines
        /// below, both end in Bottom, but they are unrelated literals. As with the visibility
        /// values, no atom holds the BarCanDockStyle type path on its own.
        /// </summary>
        public static StringAtom DockAreaBottomName = new StringAtom("ddDABottom");
        
        public static StringAtom CanDockStyleBottomValue = new StringAtom("DevExpress.XtraBars.BarCanDockStyle.Bottom");
        
        /// <summary>
        /// CanDockStyle ends with DockStyle, the text of DockStyleName below, and so does the
        /// BarDockStyle type path. A suffix test for DockStyle would therefore match all three.
        /// </summary>
        public static StringAtom CanDockStyleName = new StringAtom("CanDockStyle");
        
        public static StringAtom DrawDragBorderName = new StringAtom("DrawDragBorder");
        
        /// <summary>
        /// This text and MenuBarTypeName below share the DevExpress.XtraBars. prefix followed by
        /// fakeType_; they differ only in the part after that underscore.
        /// </summary>
        public static StringAtom StatusBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_StatusBar");
        
        public static StringAtom DisplayMoreToolsButtonName = new StringAtom("DisplayMoreToolsButton");
        
        public static StringAtom MenuBarTypeName = new StringAtom("DevExpress.XtraBars.fakeType_MenuBar");
        
        /// <summary>
        /// Size is the bare property name. SizeTypeName holds System.Drawing.Size, so this text is
        /// the last dotted segment of that path while staying a separate atom.
        /// </summary>
        public static StringAtom SizeName = new StringAtom("Size");
        
        public static StringAtom RefreshName = new StringAtom("Refresh");
        
        /// <summary>
        /// picture is lower case, while StdPictureName, the first string atom, holds StdPicture;
        /// the two are different texts, and neither is built from the other.
        /// </summary>
        public static StringAtom PictureName = new StringAtom("picture");
        
        public static StringAtom LocationName = new StringAtom("Location");
        
        public static StringAtom CaptionName = new StringAtom("Caption");
        
        public static StringAtom VisibleName = new StringAtom("Visible");
        
        public static StringAtom ToolsName = new StringAtom("Tools");
        
        public static StringAtom ItemLinksName = new StringAtom("ItemLinks");
        
        public static StringAtom TagName = new StringAtom("Tag");
        
        public static StringAtom DropDownControlName = new StringAtom("DropDownControl");
        
        /// <summary>
        /// DefaultIndexOne and DefaultIndexZero further down are integer atoms holding 1 and 0.
        /// Like the ToolStyle integers, each is created once and shared, so every reader gets the
        /// same object rather than a fresh one.
        /// </summary>
        public static IntegerAtom DefaultIndexOne = new IntegerAtom(1);
        
        public static StringAtom DockRowName = new StringAtom("DockRow");
        
        public static StringAtom OffsetName = new StringAtom("Offset");
        
        public static StringAtom DockingAreaTypesName = new StringAtom("DockingAreaTypes");
        
        public static StringAtom DockStyleName = new StringAtom("DockStyle");
        
        public static StringAtom AllowQuickCustomizationName = new StringAtom("AllowQuickCustomization");
        
        public static IntegerAtom DefaultIndexZero = new IntegerAtom(0);
        
        /// <summary>
        /// The text is DockCol, shorter than the field name DockColumnName; any search by text must
        /// use DockCol, because that is what the atom holds.
        /// </summary>
        public static StringAtom DockColumnName = new StringAtom("DockCol");
        
        public static StringAtom UseWholeRowName = new StringAtom("UseWholeRow");
        
        public static StringAtom OptionsBarName = new StringAtom("OptionsBar");
        
        /// <summary>
        /// DevExpress.XtraBars.Bar is a prefix of other type paths here, such as
        /// DevExpress.XtraBars.BarItem and DevExpress.XtraBars.Bars. A starts-with test against
        /// this value would match those too, while an equality test would not.
        /// </summary>
        public static StringAtom BarTypeName = new StringAtom("DevExpress.XtraBars.Bar");
        
        /// <summary>
        /// Add, with Insert above and Clear and Count below, are common collection member names
        /// held as plain text. Items and ItemLinks are separate atoms, and nothing here joins a
        /// member name to a collection name.
        /// </summary>
        public static StringAtom AddName = new StringAtom("Add");
        
        public static StringAtom BandsName = new StringAtom("Bands");
        
        public static StringAtom FirstName = new StringAtom("First");
        
        /// <summary>
        /// Holds the single underscore character. A suffix test against it, like the EndsWith named
        /// two lines below, would succeed for a text such as bar_, but not for _SuperToolTip, whose
        /// only underscore is at the front.
        /// </summary>
        public static StringAtom UnderscoreName = new StringAtom("_");
        
        public static StringAtom EndsWithName = new StringAtom("EndsWith");
        
        public static StringAtom BarNameName = new StringAtom("BarName");
        
        public static StringAtom WhereName = new StringAtom("Where");
        
        /// <summary>
        /// bar is the lower-case form. BarNameName above holds BarName, and BarTypeName holds the
        /// full DevExpress.XtraBars.Bar path, so the same word appears here in three separate
        /// forms.
        /// </summary>
        public static StringAtom BarLowerName = new StringAtom("bar");
        
        public static StringAtom SystemLinqName = new StringAtom("System.Linq");
        
        public static StringAtom ClearName = new StringAtom("Clear");
        
        public static StringAtom CountName = new StringAtom("Count");
        
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        
        /// <summary>
        /// INHERITANCE, CLASSNOTSUPPORTED, TYPEMAPS and ACTIVEXTOINTRINSIC are the texts in this
        /// class written wholly in capitals. They carry no dots or prefixes, so none of them equals
        /// any dotted type path or mixed-case member name here.
        /// </summary>
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// DevExpress.XtraBars.Bars differs from BarTypeName only by a trailing s, so a swap
        /// between the two fields still yields a plausible-looking but different type path.
        /// </summary>
        public static StringAtom BarsTypeName = new StringAtom("DevExpress.XtraBars.Bars");
        
        public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
        
        /// <summary>
        /// Each of the four AnimationType values is the AnimationTypeName text plus a dot and the
        /// member. For example, DevExpress.XtraBars.AnimationType plus .Unfold gives
        /// UnfoldAnimationValue. The values come before their type atom, which is harmless because
        /// each initializer is a constant string.
        /// </summary>
        public static StringAtom UnfoldAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.Unfold");
        
        public static StringAtom SlideAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.Slide");
        
        public static StringAtom RandomAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.Random");
        
        public static StringAtom NoneAnimationValue = new StringAtom("DevExpress.XtraBars.AnimationType.None");
        
        public static StringAtom AnimationTypeName = new StringAtom("DevExpress.XtraBars.AnimationType");
        
        /// <summary>
        /// Six BarDockStyle members, Standalone, None, Right, Left, Bottom and Top, each written as
        /// the BarDockStyleTypeName text followed by a dot and the member; TopDockStyleValue is
        /// DevExpress.XtraBars.BarDockStyle with .Top added. A seventh member would need its own
        /// literal, as nothing builds these from the type atom.
        /// </summary>
        public static StringAtom StandaloneDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Standalone");
        
        public static StringAtom NoneDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.None");
        
        public static StringAtom RightDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Right");
        
        public static StringAtom LeftDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Left");
        
        public static StringAtom BottomDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Bottom");
        
        public static StringAtom TopDockStyleValue = new StringAtom("DevExpress.XtraBars.BarDockStyle.Top");
        
        public static StringAtom BarDockStyleTypeName = new StringAtom("DevExpress.XtraBars.BarDockStyle");
        
        /// <summary>
        /// The four BarItemPaintStyle members follow the same type-plus-member rule with
        /// PaintStyleTypeName. CaptionPaintValue is also the start of CaptionGlyphPaintValue and
        /// CaptionInMenuPaintValue, since both add letters after Caption; only full equality keeps
        /// the three apart.
        /// </summary>
        public static StringAtom CaptionGlyphPaintValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph");
        
        public static StringAtom StandardPaintValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Standard");
        
        public static StringAtom CaptionPaintValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.Caption");
        
        public static StringAtom CaptionInMenuPaintValue = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu");
        
        public static StringAtom PaintStyleTypeName = new StringAtom("DevExpress.XtraBars.BarItemPaintStyle");
        
        /// <summary>
        /// Three BarItemLinkAlignment members, Right, Left and Default, are each the
        /// BarItemLinkAlignmentTypeName text with a dot and the member added. ToolAlignmentTypes
        /// and Alignment earlier are bare names, not paths, so they do not share this prefix.
        /// </summary>
        public static StringAtom RightAlignmentValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Right");
        
        public static StringAtom LeftAlignmentValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Left");
        
        public static StringAtom DefaultAlignmentValue = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment.Default");
        
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        
        public static StringAtom BarItemLinkAlignmentTypeName = new StringAtom("DevExpress.XtraBars.BarItemLinkAlignment");
        
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        
        public static StringAtom DefaultEmptyText = new StringAtom("");
    }
}
