/*
 * Holds a shared set of s-expression atoms and compound slots for mapping Visual Basic 6 graphics
 * members onto .NET names: string atoms carrying VB member names,
 * System.Drawing.Drawing2D.DashStyle names and UpgradeHelpers fill-style constant names, plus two
 * integer atoms. Every field is public, static and writable, so all callers in the process read
 * and may replace the same instances. The atoms are built by static field initializers in textual
 * order the first time the class is touched. The Compound fields start out null, and nothing in
 * this class fills them.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;

    /// <summary>
    /// The attribute affects only instances, and binary serialization writes only instance fields,
    /// so a serialized VbUpgradeMaps carries none of the static atoms or compounds shown here.
    /// </summary>
    [Serializable()]
    public class VbUpgradeMaps
    {
        /// <summary>
        /// Wraps an empty string in a StringAtom. Like every field here it is not readonly, so any
        /// assignment elsewhere replaces the shared atom for all later readers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// Upper-case atom text. Whether it matches names in other casings depends on how
        /// StringAtom compares, which this class does not decide.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The fully qualified enum type name; each atom from here to DashStyleSolidName repeats
        /// this prefix followed by one DashStyle member name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle");
        /// <summary>
        /// Another upper-case identifier atom. It is a separate object from any other atom that
        /// holds the same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The Dash, DashDot, DashDotDot, Dot, Custom and Solid atoms each hold a full enum member
        /// path. The text is copied exactly as written, so renaming a .NET member means editing the
        /// literal here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleDashName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Dash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleDashDotName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.DashDot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleDashDotDotName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.DashDotDot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleDotName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleCustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Custom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DashStyleSolidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Drawing2D.DashStyle.Solid");
        /// <summary>
        /// These eight atoms hold qualified names under UpgradeHelpers.Gui.FillStyleConstants, each
        /// ending in a vb-prefixed member name, from vbFsSolid down to vbDiagonalCross.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SolidFillConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbFsSolid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TransparentFillConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbFsTransparent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HorizontalLineConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbHorizontalLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VerticalLineConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbVerticalLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpwardDiagonalConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbUpwardDiagonal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DownwardDiagonalConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbDownwardDiagonal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrossConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbCross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DiagonalCrossConstant = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.FillStyleConstants.vbDiagonalCross");
        /// <summary>
        /// A bare type name with no namespace, unlike the qualified DashStyle and
        /// FillStyleConstants atoms above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBoxExtendedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureBoxExtended");
        /// <summary>
        /// Upper-case atom text, in the same style as the other upper-case names defined above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// The literal keeps its leading underscore and mixed case exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// Image and Picture are plain property-name atoms with no qualifying prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        /// <summary>
        /// The CurrentX/CurrentY pair and the Scale* atoms below name VB coordinate and scale
        /// properties as bare member names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleHeight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleModeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleWidth");
        /// <summary>
        /// DrawWidth and DrawStyle are property-name atoms; DrawStyleConstantsName further down
        /// holds the name of the matching constants group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawStyle");
        /// <summary>
        /// An upper-case library-style name, written like the other all-capitals identifiers in
        /// this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbRunName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DrawStyleConstants");
        /// <summary>
        /// FillStyle and FillStyleConstants mirror the DrawStyle and DrawStyleConstants pairing:
        /// one property name and one constants-group name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillStyleConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillStyleConstants");
        /// <summary>
        /// FillColor, ForeColor and OLE_COLOR are kept as separate atoms. OLE_COLOR keeps its
        /// underscore and capitals exactly as typed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FillColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        /// <summary>
        /// Visible, Initialize and Scale are plain member-name atoms with no prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitializeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Initialize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scale");
        /// <summary>
        /// An IntegerAtom built from a long literal and declared between the Scale and ScaleX name
        /// atoms; FourValue below is built the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TwoValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        /// <summary>
        /// ScaleX, ScaleY, Point, Print and Line are VB method names, stored as plain atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScaleYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScaleY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Point");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");
        /// <summary>
        /// In VB6 a Line statement can end with the B or BF option, and these two atoms hold those
        /// short literal texts. Any comparison against them depends on StringAtom equality.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("B");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoxFillName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BF");
        /// <summary>
        /// The second integer atom, built from a long literal in the same way as TwoValue.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FourValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        /// <summary>
        /// Unlike the other name atoms, this text is lower-case with a hyphen and a trailing
        /// exclamation mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// Circle, PSet and Cls complete the list of VB method-name atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CircleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Circle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PSet");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cls");
        /// <summary>
        /// The start of the Compound fields. Each one starts as null, so reading a member through
        /// one before it has been assigned throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ClsMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MatchCaseMap = null;
        /// <summary>
        /// Most Compound names pair up with a name atom above (Cls with ClsName, Box with BoxName),
        /// but nothing in this class links a compound to its atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BorderMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BoxFillMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BoxMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LineMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PointMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PrintMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScaleYMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScaleXMap = null;
        /// <summary>
        /// Scale, ScaleX and ScaleY each get their own compound slot, listed in reverse of the
        /// order of their name atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ScaleMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InitializeMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VisibleMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OleColorMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ForeColorMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FillColorMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FillStyleMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DrawStyleMap = null;
        /// <summary>
        /// A single compound slot, where the name atoms have separate CurrentX and CurrentY
        /// entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CurrentPositionMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PictureMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ImageMap = null;
        /// <summary>
        /// FillPatternMap is followed by one slot for each fill-style constant atom, listed from
        /// DiagonalCross back to SolidFill.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FillPatternMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DiagonalCrossMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CrossMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DownwardDiagonalMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UpwardDiagonalMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VerticalLineMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HorizontalLineMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TransparentFillMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SolidFillMap = null;
        /// <summary>
        /// One slot for each DashStyle member atom, listed in reverse order from Solid back to
        /// Dash.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleSolidMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleCustomMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleDotMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleDashDotDotMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleDashDotMap = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleDashMap = null;
        /// <summary>
        /// The slot named for the DashStyle type itself, separate from the slots for its members.
        /// It starts as null like every other compound here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DashStyleTypeMap = null;
    }
}
