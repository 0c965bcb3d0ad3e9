/*
 * Holds, in public static fields, one shared table of Kablok s-expression values. There are string
 * atoms with fully qualified Windows Forms and System.Drawing type and member names, bare property
 * and method names, and a few uppercase or punctuated keyword texts. There are also integer atoms
 * holding small whole numbers, and many Compound slots. The atoms are built once by the static
 * initializer, in declaration order, the first time the class is touched. The Compound fields have
 * no initializer here, so each reads as null until assigned. No field is readonly, so any
 * assignment replaces the value for every reader.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_Cfwfm_drarovel
{

    /// <summary>
    /// The class has no instance members, so callers read every value through the type name. The
    /// fields are public and writable, so code that changes one atom changes it for every later
    /// reader.
    /// </summary>
    [System.Serializable]
    public class ControlMappingTable
    {
        /// <summary>
        /// Like every Compound field below, this one is declared without an initializer. By C#
        /// rules it holds null until something assigns it, so a reader must not dereference it
        /// before then.
        /// </summary>
        public static Compound Mapping1492;
        /// <summary>
        /// Fully qualified enum type name. The member names at 143, 145 and 148 repeat this same
        /// prefix in their own text rather than building on this atom, so a rename must touch each
        /// of them.
        /// </summary>
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static Compound Mapping1488;
        public static Compound Mapping1484;
        public static Compound Mapping11479;
        public static Compound Mapping11477;
        public static Compound Mapping11475;
        public static Compound Mapping1436;
        /// <summary>
        /// Type name for the image layout enum. Its member names are separate atoms at 224, 253 and
        /// 254, each spelling out the full prefix.
        /// </summary>
        public static StringAtom ImageLayoutTypeName = new StringAtom("System.Windows.Forms.ImageLayout");
        public static Compound Mapping1432;
        /// <summary>
        /// Qualified type name whose nine member-name atoms sit at 171 to 194. Those are declared
        /// out of their natural order and interleaved with Compound slots, which is harmless
        /// because no initializer here reads another field.
        /// </summary>
        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");
        public static Compound Mapping1428;
        public static Compound Mapping11423;
        public static Compound Mapping11421;
        /// <summary>
        /// A dotted path kept as one atom's text. The runtime receives it as a single string, not
        /// as separate parts.
        /// </summary>
        public static StringAtom ThreedSSCheckValueName = new StringAtom("Threed.SSCheck.Value");
        public static Compound Mapping11419;
        public static Compound Mapping11377;
        public static Compound Mapping1370;
        /// <summary>
        /// Enum type name for the check state values. The Checked, Unchecked and Indeterminate
        /// member names follow as fully qualified atoms at 35, 43 and 47.
        /// </summary>
        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
        public static Compound Mapping1366;
        public static Compound Mapping1362;
        public static Compound Mapping11355;
        public static Compound Mapping11351;
        public static Compound Mapping11347;
        public static Compound Mapping11343;
        public static StringAtom CheckStateIndeterminateName = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static Compound Mapping1336;
        public static Compound Mapping11331;
        public static Compound Mapping11329;
        public static Compound Mapping11327;
        public static Compound Mapping11249;
        /// <summary>
        /// The three Threed checkbox value names, here and at 45 and 49, are declared next to the
        /// three CheckState member names, but nothing in this class links one to another.
        /// </summary>
        public static StringAtom ThreedCheckBoxGrayedName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        public static Compound Mapping1244;
        public static StringAtom CheckStateCheckedName = new StringAtom("System.Windows.Forms.CheckState.Checked");
        public static Compound Mapping11237;
        public static StringAtom ThreedCheckBoxCheckedName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        public static Compound Mapping1232;
        public static StringAtom CheckStateUncheckedName = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static Compound Mapping11221;
        public static StringAtom ThreedCheckBoxUncheckedName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        public static Compound Mapping11209;
        /// <summary>
        /// Two distinct property-name atoms, "CheckState" here and "Checked" at 54. They differ
        /// only in their text, so each must be picked by the exact name.
        /// </summary>
        public static StringAtom CheckStateText = new StringAtom("CheckState");
        public static Compound Mapping11187;
        public static Compound Mapping11169;
        public static StringAtom CheckedText = new StringAtom("Checked");
        public static Compound Mapping1146;
        public static Compound Mapping11141;
        public static Compound Mapping1130;
        public static Compound Mapping1128;
        /// <summary>
        /// Short style names with a lowercase "ss" prefix, kept exactly as written, as is the
        /// "ssStandard" atom at 61.
        /// </summary>
        public static StringAtom WrappedStyleName = new StringAtom("ssWrapped");
        public static Compound Mapping1126;
        public static StringAtom StandardStyleName = new StringAtom("ssStandard");
        public static Compound Mapping1124;
        public static Compound Mapping1122;
        public static Compound Mapping1120;
        public static Compound Mapping1118;
        public static Compound Mapping1116;
        public static Compound Mapping1114;
        public static Compound Mapping1112;
        public static Compound Mapping11105;
        public static Compound Mapping11103;
        public static Compound Mapping11101;
        public static Compound Mapping11099;
        public static Compound Mapping1088;
        /// <summary>
        /// A bare property name, next to a fully qualified control type name at 75. This table
        /// mixes both forms, and each atom's text states which one it is.
        /// </summary>
        public static StringAtom CheckAlignName = new StringAtom("CheckAlign");
        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
        public static Compound Mapping1080;
        public static Compound Mapping11071;
        /// <summary>
        /// A method name with no parentheses or argument list. ToStringMethodName at 84 follows the
        /// same form.
        /// </summary>
        public static StringAtom RefreshMethodName = new StringAtom("Refresh");
        public static Compound Mapping11043;
        public static Compound Mapping11035;
        public static Compound Mapping1026;
        public static Compound Mapping1024;
        public static Compound Mapping11011;
        public static StringAtom ToStringMethodName = new StringAtom("ToString");
        public static Compound Mapping996;
        public static StringAtom TagName = new StringAtom("Tag");
        public static Compound Mapping994;
        public static Compound Mapping992;
        /// <summary>
        /// Bare property names such as Index and Tag at 86 are kept without any owner type or
        /// namespace.
        /// </summary>
        public static StringAtom IndexName = new StringAtom("Index");
        public static Compound Mapping1933;
        public static Compound Mapping922;
        public static StringAtom RoundedCornersName = new StringAtom("RoundedCorners");
        public static Compound Mapping920;
        public static Compound Mapping908;
        public static StringAtom PictureUseMaskName = new StringAtom("PictureUseMask");
        public static Compound Mapping904;
        public static StringAtom PictureMaskColorName = new StringAtom("PictureMaskColor");
        public static Compound Mapping1899;
        /// <summary>
        /// An interface name given without a namespace, unlike the qualified System type names
        /// elsewhere in this table.
        /// </summary>
        public static StringAtom IPictureDispName = new StringAtom("IPictureDisp");
        public static Compound Mapping894;
        /// <summary>
        /// The text begins with a dot, so it reads as a member suffix to follow another name rather
        /// than as a standalone name. PictureBackgroundSuffix at 263 has the same shape.
        /// </summary>
        public static StringAtom PictureSuffix = new StringAtom(".Picture");
        public static Compound Mapping1889;
        public static StringAtom OutlineName = new StringAtom("Outline");
        public static Compound Mapping884;
        /// <summary>
        /// The three Marquee property names here and at 108 and 110 are independent atoms. Each
        /// holds its plain name only.
        /// </summary>
        public static StringAtom MarqueeStyleName = new StringAtom("MarqueeStyle");
        public static Compound Mapping1879;
        public static Compound Mapping1877;
        public static StringAtom MarqueeDirectionName = new StringAtom("MarqueeDirection");
        public static Compound Mapping1875;
        public static StringAtom MarqueeDelayName = new StringAtom("MarqueeDelay");
        public static Compound Mapping866;
        /// <summary>
        /// FloodShowPct, FloodPercent and FloodColor at 112 to 116 are plain property-name atoms
        /// grouped by their shared prefix.
        /// </summary>
        public static StringAtom FloodShowPctName = new StringAtom("FloodShowPct");
        public static Compound Mapping1839;
        public static StringAtom FloodPercentName = new StringAtom("FloodPercent");
        public static Compound Mapping1825;
        public static StringAtom FloodColorName = new StringAtom("FloodColor");
        public static Compound Mapping798;
        public static Compound Mapping1797;
        public static StringAtom FontName = new StringAtom("Font");
        public static Compound Mapping796;
        public static Compound Mapping1789;
        public static StringAtom DataFieldName = new StringAtom("DataField");
        public static Compound Mapping752;
        public static StringAtom DragIconName = new StringAtom("DragIcon");
        public static Compound Mapping1749;
        public static Compound Mapping1747;
        public static StringAtom CaptionStyleName = new StringAtom("CaptionStyle");
        public static Compound Mapping1745;
        public static Compound Mapping1743;
        public static Compound Mapping1741;
        public static Compound Mapping1739;
        public static Compound Mapping1737;
        public static Compound Mapping1735;
        public static Compound Mapping1733;
        public static StringAtom CaptionName = new StringAtom("Caption");
        public static Compound Mapping1731;
        /// <summary>
        /// BorderWidth here and BevelWidth at 140 are separate property names. Neither atom carries
        /// a unit or a value, only the name text.
        /// </summary>
        public static StringAtom BorderWidthName = new StringAtom("BorderWidth");
        public static Compound Mapping724;
        public static Compound Mapping722;
        public static StringAtom BevelWidthName = new StringAtom("BevelWidth");
        public static Compound Mapping720;
        public static Compound Mapping718;
        /// <summary>
        /// The full member path of an enum value, including namespace and type. The other
        /// BorderStyle members at 145 and 148 follow the same pattern.
        /// </summary>
        public static StringAtom BorderStyleFixedSingleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Compound Mapping1709;
        public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Compound Mapping1701;
        public static Compound Mapping696;
        public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Compound Mapping1691;
        public static Compound Mapping686;
        public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
        public static Compound Mapping1677;
        public static Compound Mapping672;
        public static StringAtom BevelInnerName = new StringAtom("BevelInner");
        public static Compound Mapping1667;
        public static StringAtom BackStyleName = new StringAtom("BackStyle");
        public static Compound Mapping662;
        public static Compound Mapping658;
        public static StringAtom BackColorName = new StringAtom("BackColor");
        public static Compound Mapping648;
        public static StringAtom AutoSizeName = new StringAtom("AutoSize");
        public static Compound Mapping1643;
        public static Compound Mapping638;
        public static Compound Mapping626;
        public static StringAtom TextAlignName = new StringAtom("TextAlign");
        public static Compound Mapping612;
        public static Compound Mapping1607;
        public static StringAtom AlignmentName = new StringAtom("Alignment");
        public static Compound Mapping602;
        public static Compound Mapping1599;
        /// <summary>
        /// C# runs static field initializers in textual order. Any future initializer that reads
        /// another field must come after that field, or it will see null.
        /// </summary>
        public static StringAtom ContentAlignBottomCenterName = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static Compound Mapping596;
        public static Compound Mapping584;
        public static StringAtom ContentAlignTopCenterName = new StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static Compound Mapping1575;
        public static Compound Mapping570;
        public static Compound Mapping560;
        public static StringAtom ContentAlignMiddleCenterName = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static Compound Mapping1549;
        public static Compound Mapping1547;
        public static StringAtom ContentAlignBottomRightName = new StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static Compound Mapping1539;
        public static Compound Mapping536;
        public static StringAtom ContentAlignMiddleRightName = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static Compound Mapping1533;
        public static Compound Mapping530;
        public static StringAtom ContentAlignTopRightName = new StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static Compound Mapping1527;
        public static Compound Mapping524;
        public static StringAtom ContentAlignBottomLeftName = new StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static Compound Mapping1521;
        public static Compound Mapping518;
        public static StringAtom ContentAlignMiddleLeftName = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static StringAtom ContentAlignTopLeftName = new StringAtom("System.Drawing.ContentAlignment.TopLeft");
        public static Compound Mapping1515;
        public static Compound Mapping494;
        /// <summary>
        /// Five DockStyle member names, declared from Right down to None between 197 and 207, each
        /// written out in full.
        /// </summary>
        public static StringAtom DockStyleRightName = new StringAtom("System.Windows.Forms.DockStyle.Right");
        public static Compound Mapping1491;
        public static Compound Mapping488;
        public static StringAtom DockStyleLeftName = new StringAtom("System.Windows.Forms.DockStyle.Left");
        public static Compound Mapping1485;
        public static Compound Mapping482;
        public static StringAtom DockStyleBottomName = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static Compound Mapping1467;
        public static StringAtom DockStyleTopName = new StringAtom("System.Windows.Forms.DockStyle.Top");
        public static Compound Mapping452;
        public static StringAtom DockStyleNoneName = new StringAtom("System.Windows.Forms.DockStyle.None");
        public static Compound Mapping1447;
        public static Compound Mapping442;
        /// <summary>
        /// The bare Dock property name, kept apart from the qualified DockStyle member names above.
        /// </summary>
        public static StringAtom DockName = new StringAtom("Dock");
        public static Compound Mapping1437;
        public static Compound Mapping432;
        public static Compound Mapping408;
        public static Compound Mapping406;
        public static Compound Mapping404;
        public static Compound Mapping1361;
        /// <summary>
        /// The leading underscore is part of the text, as it is for _Version at 219 and _ExtentX at
        /// 222.
        /// </summary>
        public static StringAtom ExtentYName = new StringAtom("_ExtentY");
        public static Compound Mapping356;
        public static StringAtom VersionName = new StringAtom("_Version");
        /// <summary>
        /// Qualified control type name. GroupBoxTypeName at 323 and CheckBoxTypeName at 75 use the
        /// same fully qualified form.
        /// </summary>
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        public static Compound Mapping346;
        public static StringAtom ExtentXName = new StringAtom("_ExtentX");
        public static Compound Mapping1343;
        /// <summary>
        /// ImageLayout member name with the full namespace. Stretch and Tile follow at 253 and 254.
        /// </summary>
        public static StringAtom ImageLayoutCenterName = new StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static Compound Mapping1333;
        public static Compound Mapping324;
        public static StringAtom VisibleName = new StringAtom("Visible");
        /// <summary>
        /// Differs from CaptionName at 135 only by the leading underscore, so the two atoms are not
        /// interchangeable.
        /// </summary>
        public static StringAtom CaptionPropertyName = new StringAtom("_Caption");
        public static StringAtom BackgroundImageLayoutName = new StringAtom("BackgroundImageLayout");
        public static Compound Mapping296;
        public static Compound Mapping294;
        public static Compound Mapping292;
        public static StringAtom TabIndexName = new StringAtom("TabIndex");
        /// <summary>
        /// TagVariant is a separate atom from Tag at 86. Their texts share a prefix but are
        /// different names.
        /// </summary>
        public static StringAtom TagVariantName = new StringAtom("TagVariant");
        public static Compound Mapping284;
        public static Compound Mapping1271;
        /// <summary>
        /// PictureFrames is kept as a plain property name, apart from the Picture suffix atom at
        /// 101.
        /// </summary>
        public static StringAtom PictureFramesName = new StringAtom("PictureFrames");
        public static Compound Mapping1257;
        public static Compound Mapping1253;
        public static Compound Mapping1249;
        public static Compound Mapping1245;
        public static Compound Mapping1241;
        public static Compound Mapping1237;
        public static Compound Mapping1233;
        public static Compound Mapping1229;
        public static Compound Mapping1225;
        public static Compound Mapping1221;
        public static Compound Mapping1211;
        public static Compound Mapping1207;
        public static Compound Mapping184;
        public static Compound Mapping1203;
        public static Compound Mapping1199;
        public static StringAtom ImageLayoutStretchName = new StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static StringAtom ImageLayoutTileName = new StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static Compound Mapping1175;
        public static Compound Mapping1149;
        public static Compound Mapping1141;
        public static Compound Mapping1117;
        public static Compound Mapping1115;
        /// <summary>
        /// Qualified name of the System.Drawing image type, kept as text and not as a runtime type
        /// reference.
        /// </summary>
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        public static Compound Mapping1113;
        public static Compound Mapping74;
        public static StringAtom PictureBackgroundSuffix = new StringAtom(".PictureBackground");
        public static Compound Mapping169;
        /// <summary>
        /// GetObject here and the lowercase "resources" at 267 are separate atoms. The casing of
        /// each is kept exactly.
        /// </summary>
        public static StringAtom GetObjectName = new StringAtom("GetObject");
        public static Compound Mapping161;
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static Compound Mapping56;
        public static Compound Mapping50;
        public static Compound Mapping147;
        /// <summary>
        /// Holds the bare text CType with no arguments attached.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");
        public static Compound Mapping143;
        public static Compound Mapping1349;
        /// <summary>
        /// An uppercase keyword text. INHERITANCE at 277 and ACTIVEXTOINTRINSIC at 317 are written
        /// the same way.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom BackgroundImageName = new StringAtom("BackgroundImage");
        /// <summary>
        /// The text keeps its leading underscore and inner underscores exactly as written.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        /// <summary>
        /// FlatStyle member names appear at 278, 280, 284 and 285, while their type name sits at
        /// 303. They can be declared in any order because none of these initializers reads another
        /// field.
        /// </summary>
        public static StringAtom FlatStyleFlatName = new StringAtom("System.Windows.Forms.FlatStyle.Flat");
        /// <summary>
        /// The hyphen and trailing exclamation mark are part of the atom's text, so it matches only
        /// that exact spelling.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        public static StringAtom FlatStylePopupName = new StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static StringAtom CursorName = new StringAtom("Cursor");
        /// <summary>
        /// Plain lowercase-prefixed name, kept as written, beside the integer atom declared next.
        /// </summary>
        public static StringAtom CcCustomName = new StringAtom("ccCustom");
        /// <summary>
        /// Integer atoms are built from long literals (the L suffix), so each holds a 64-bit value.
        /// The CursorCode fields run from 15 down to 0, plus 99.
        /// </summary>
        public static IntegerAtom CursorCode99 = new IntegerAtom(99L);
        public static StringAtom FlatStyleStandardName = new StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static StringAtom FlatStyleSystemName = new StringAtom("System.Windows.Forms.FlatStyle.System");
        public static IntegerAtom CursorCode15 = new IntegerAtom(15L);
        /// <summary>
        /// System.Windows.Forms.Cursors exposes these cursors as static properties, not enum
        /// members. Each of these atoms holds one such property path as text.
        /// </summary>
        public static StringAtom HelpCursorName = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static IntegerAtom CursorCode14 = new IntegerAtom(14L);
        public static StringAtom AppStartingCursorName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static IntegerAtom CursorCode13 = new IntegerAtom(13L);
        public static StringAtom NoCursorName = new StringAtom("System.Windows.Forms.Cursors.No");
        public static IntegerAtom CursorCode12 = new IntegerAtom(12L);
        public static StringAtom WaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static IntegerAtom CursorCode11 = new IntegerAtom(11L);
        public static StringAtom UpArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static IntegerAtom CursorCode10 = new IntegerAtom(10L);
        public static StringAtom SizeWECursorName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static IntegerAtom CursorCode9 = new IntegerAtom(9L);
        public static StringAtom SizeNWSECursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static IntegerAtom CursorCode8 = new IntegerAtom(8L);
        public static StringAtom SizeNSCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static IntegerAtom CursorCode7 = new IntegerAtom(7L);
        /// <summary>
        /// The FlatStyle enum type name appears here, after its member names at 278 to 285. Static
        /// initialization order does not affect these independent atoms.
        /// </summary>
        public static StringAtom FlatStyleTypeName = new StringAtom("System.Windows.Forms.FlatStyle");
        public static StringAtom SizeNESWCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static IntegerAtom CursorCode6 = new IntegerAtom(6L);
        public static StringAtom SizeAllCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static IntegerAtom CursorCode5 = new IntegerAtom(5L);
        /// <summary>
        /// Declared right after CursorCode5 with no cursor-name atom between them, unlike most of
        /// its neighbours. Declaration order carries no pairing in this class.
        /// </summary>
        public static IntegerAtom CursorCode4 = new IntegerAtom(4L);
        public static StringAtom IBeamCursorName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static IntegerAtom CursorCode3 = new IntegerAtom(3L);
        public static StringAtom CrossCursorName = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static IntegerAtom CursorCode2 = new IntegerAtom(2L);
        public static StringAtom ArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static IntegerAtom CursorCode1 = new IntegerAtom(1L);
        public static StringAtom DefaultCursorName = new StringAtom("System.Windows.Forms.Cursors.Default");
        /// <summary>
        /// The last integer atom in this table, holding zero as a long.
        /// </summary>
        public static IntegerAtom CursorCode0 = new IntegerAtom(0L);
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// A dotted member chain kept as one atom's text rather than as two separate names.
        /// </summary>
        public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
        /// <summary>
        /// ForeColor, Enabled, Parent and Text from 319 to 322 are bare property names with no
        /// owner type.
        /// </summary>
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        public static StringAtom EnabledName = new StringAtom("Enabled");
        public static StringAtom ParentName = new StringAtom("Parent");
        public static StringAtom TextName = new StringAtom("Text");
        /// <summary>
        /// Fully qualified container control type name, in the same form as PanelTypeName at 220.
        /// </summary>
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        public static StringAtom EmptyStringName = new StringAtom("");
    }
}
