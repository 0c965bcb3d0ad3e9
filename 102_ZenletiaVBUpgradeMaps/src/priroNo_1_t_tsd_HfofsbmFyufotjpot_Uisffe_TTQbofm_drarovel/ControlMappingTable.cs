/*
 * Holds one shared set of S-expression atoms and 122 expression slots. The string atoms carry
 * property names, fully qualified Windows Forms and System.Drawing member and type names, marker
 * words and cursor names. The integer atoms carry cursor codes. Every member is a public static
 * field, so all readers in the process share one copy, built once when the type is first
 * initialized, and the class keeps no instance state. The Compound slots start as null and hold no
 * expression until something assigns them. No method here reads, links or checks the fields, so
 * the table is plain data whose meaning comes from whoever reads it.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_TTQbofm_drarovel
{
    /// <summary>
    /// The attribute only lets instances be serialized. Standard .NET serializers write instance
    /// fields, and this class has none, so a serialized instance carries none of the atoms or
    /// expressions below.
    /// </summary>
    [System.Serializable]
    public class ControlMappingTable
    {
        /// <summary>
        /// The constructor sets nothing because all state is static. The fields can be used without
        /// ever creating an instance, and creating one neither resets nor copies them.
        /// </summary>
        public ControlMappingTable()
        {
        }
        /// <summary>
        /// The slots run from 001 to 122 with three-digit numbering, so sorting the names ordinally
        /// gives the same order as the declarations. Each one starts as null. Any reader must treat
        /// null as "no expression yet" and not dereference it blindly. The fields are neither
        /// readonly nor per-instance, so an assignment to any slot is seen by every reader in the
        /// process from then on.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression001 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression002 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression003 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression004 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression005 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression006 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression008 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression011 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression013 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression014 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression015 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression016 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression018 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression019 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression021 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression025 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression026 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression028 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression029 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression030 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression033 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression034 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression036 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression038 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression039 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression040 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression041 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression042 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression043 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression044 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression045 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression047 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression048 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression049 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression050 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression051 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression052 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression053 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression054 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression055 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression056 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression057 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression058 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression060 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression061 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression062 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression063 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression064 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression065 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression066 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression068 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression069 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression070 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression071 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression073 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression074 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression075 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression079 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression081 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression083 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression084 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression085 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression088 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression089 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression090 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression093 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression094 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression095 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression098 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression099 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression100 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression102 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression103 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression104 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression105 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression107 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression108 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression109 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression112 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression113 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression114 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression118 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression120 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MapExpression122 = null;
        /// <summary>
        /// From here on, each field is built by its own static initializer. C# runs these in
        /// textual order when the type is initialized, before the first access to any static
        /// member. None of the initializers refers to another field, so reordering the declarations
        /// does not change any value. Each `new` creates a separate atom object, and a field must
        /// be reassigned for its text to change, since nothing here mutates an atom after it is
        /// created.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        /// <summary>
        /// The text of each name atom is exactly the string passed in, with no prefix or namespace.
        /// A spelling change here changes what every reader of the field receives.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        /// <summary>
        /// Tag and Index are declared as separate atoms next to the later TagVariant. Each holds
        /// its own distinct text, so "Tag" and "TagVariant" are never the same atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        /// <summary>
        /// The next three atoms hold single property names, written in the same PascalCase form as
        /// the rest of this group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundedCornersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RoundedCorners");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureUseMaskName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureUseMask");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMaskColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMaskColor");
        /// <summary>
        /// This atom holds a bare type word, not a dotted path. By contrast, the one on the next
        /// line starts with a dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IPictureDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
        /// <summary>
        /// The leading dot is part of the stored text. ".Picture" and "Picture" are therefore
        /// different strings, and removing the dot changes the value every reader sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMemberPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Picture");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outline");
        /// <summary>
        /// The three Marquee atoms and the three Flood atoms below each share a common prefix but
        /// stay separate objects, one per property name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDirection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDelayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDelay");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodShowPctName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodShowPct");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodPercentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodPercent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodColor");
        /// <summary>
        /// Font, DataField and DragIcon are plain property names with no namespace, like the other
        /// *Name fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        /// <summary>
        /// CaptionStyle and Caption are two distinct atoms. Later, "_Caption", with a leading
        /// underscore, is a third, separate one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
        /// <summary>
        /// The three BorderStyle values hold the full System.Windows.Forms.BorderStyle member path,
        /// namespace included. The property-name atom "BorderStyle" comes right after them. A value
        /// written without its namespace would be a different string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        /// <summary>
        /// BevelInner, BackStyle, BackColor and AutoSize are plain property names. TextAlign and
        /// Alignment follow, ahead of the alignment values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelInnerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelInner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// These are nine System.Drawing.ContentAlignment member paths, one for each pairing of
        /// Bottom, Middle and Top with Center, Right and Left. They are declared as the Center
        /// column first, then Right, then Left, each column ordered bottom to top. For example,
        /// MiddleRight is the fifth of the nine.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignBottomCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignMiddleCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTopCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignBottomRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignMiddleRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTopRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignBottomLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignMiddleLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignTopLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
        /// <summary>
        /// These are five System.Windows.Forms.DockStyle member paths in the order Right, Left,
        /// Bottom, Top, None. The plain "Dock" property name follows them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockRightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockLeftValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockBottomValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockTopValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockNoneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        /// <summary>
        /// The four names from here carry a leading underscore as part of their text ("_Version",
        /// "_ExtentY", "_ExtentX", "_Caption"). Each is distinct from any plain name without the
        /// underscore.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionMarkerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionMarkerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Caption");
        /// <summary>
        /// TagVariant is its own atom, separate from the earlier "Tag".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        /// <summary>
        /// This holds the fully qualified Windows Forms Panel type name as text. GroupBox further
        /// down follows the same full-path form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        /// <summary>
        /// Visible and TabIndex are plain property names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        /// <summary>
        /// PictureFrames is a plain property name. The three ImageLayout member paths that follow
        /// it are Tile, Stretch and Center, in that order, with the BackgroundImageLayout property
        /// name after them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureFramesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureFrames");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTileValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutStretchValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutCenterValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImageLayout");
        /// <summary>
        /// The System.Drawing.Image type name is stored with its full namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        /// <summary>
        /// As with ".Picture", the leading dot is stored in the text, so ".PictureBackground" is
        /// not equal to "PictureBackground".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBackgroundPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PictureBackground");
        /// <summary>
        /// GetObject matches the name of a ResourceManager method, and CType is the Visual Basic
        /// conversion operator's name. These atoms hold only the words, so any expression using
        /// them is put together by code that reads these fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        /// <summary>
        /// Unlike most names here, "resources" is written entirely in lowercase. The stored text
        /// keeps that case exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        /// <summary>
        /// The trailing "!" and the hyphen are part of the stored text. This atom is the only one
        /// here that uses that form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlag = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// The stored text is "ccCustom", in mixed case with no namespace.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomControlCodeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccCustom");
        /// <summary>
        /// The integer atoms from here hold cursor codes. This one holds 99, set apart from the 0
        /// to 15 range used below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CustomCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99);
        /// <summary>
        /// This holds 15. Along with the atom holding 4, it is one of only two integer atoms in
        /// that range with no cursor-name atom declared beside it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorIndexFifteen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
        /// <summary>
        /// From here down, each named cursor atom is declared right before an integer atom, and the
        /// numbers fall by one per pair. For example, Help is followed by 14, AppStarting by 13,
        /// and so on down to Default followed by 0. Every name holds the full
        /// System.Windows.Forms.Cursors member path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HelpCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppStartingCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom AppStartingCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NoCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WaitCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom UpArrowCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeWECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeWECursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNWSECursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNWSECursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNSCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNSCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeNESWCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SizeNESWCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
        /// <summary>
        /// SizeAll is followed by the atom holding 5. The next atom, holding 4, has no name atom
        /// declared before it, so the one-name-then-one-code pattern breaks at this point.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeAllCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorIndexFive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorIndexFour = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        /// <summary>
        /// The pairs resume here with IBeam and 3, then Cross and 2, then Arrow and 1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IBeamCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IBeamCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CrossCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrowCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ArrowCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        /// <summary>
        /// Default pairs with 0, the lowest code in the run. The plain "Cursor" property name comes
        /// after all the pairs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultCursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom DefaultCursorCode = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        /// <summary>
        /// The text "Handle.ToInt32" is a dotted member chain with no leading dot, unlike
        /// ".Picture" and ".PictureBackground".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Path = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        /// <summary>
        /// ForeColor, Enabled, Parent and Text are plain property names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        /// <summary>
        /// This holds the fully qualified Windows Forms GroupBox type name, in the same form as the
        /// Panel type name above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// These are four System.Windows.Forms.FlatStyle member paths in the order Flat, Popup,
        /// Standard, System. The bare FlatStyle type name is declared separately, a few fields
        /// later.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleFlatValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStylePopupValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleStandardValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleSystemValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored in uppercase, unlike every
        /// property name here. Their case is part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the inner underscore are both part of the stored text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// This is the FlatStyle type path without a member, so it differs from each of the four
        /// FlatStyle value atoms above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
