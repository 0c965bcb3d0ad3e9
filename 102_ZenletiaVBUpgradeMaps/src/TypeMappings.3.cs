/*
 * Builds a fixed set of shared parser atoms, a StringAtom for each piece of text and an
 * IntegerAtom for each whole number, so other code can reach a ready-made atom by field name
 * instead of building one from a literal each time. The texts are of a few kinds: bare property,
 * event and member names such as Width or Click; namespace-qualified .NET type names; whole
 * enum-member and Cursors paths; names that start with an underscore or a dot; and a few
 * upper-case words. Every field is a public static initializer with no logic between them, so
 * callers need no setup step: the runtime creates them all during type initialization, before any
 * is read.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using System;
    
    
    /// <summary>
    /// Serializing an instance carries no data, because the class declares no instance fields and
    /// static fields are not part of an object's serialized state.
    /// </summary>
    [Serializable()]
    public class TypeMappings {
        
        /// <summary>
        /// Does nothing; an instance holds no state, and every atom is read through the type name,
        /// so no instance is needed to use them.
        /// </summary>
        public TypeMappings() {
        }

        /// <summary>
        /// Each initializer runs once, top to bottom, when the type is initialized; no initializer
        /// reads another field, so reordering these declarations changes no value.
        /// </summary>
        public static StringAtom ConstantsAlignmentName = new StringAtom("Constants_Alignment");
        public static StringAtom ThreedName = new StringAtom("Threed");
        public static StringAtom GroupNumberName = new StringAtom("GroupNumber");
        /// <summary>
        /// Width, Top, Left and Height sit together as bare member names with no namespace or type
        /// prefix.
        /// </summary>
        public static StringAtom AppearanceName = new StringAtom("Appearance");
        public static StringAtom WidthName = new StringAtom("Width");
        public static StringAtom TopName = new StringAtom("Top");
        public static StringAtom LeftName = new StringAtom("Left");
        public static StringAtom HeightName = new StringAtom("Height");
        public static StringAtom ColorConstantsName = new StringAtom("ColorConstants");
        public static StringAtom VbControlExtenderName = new StringAtom("VbControlExtender");
        /// <summary>
        /// Unlike the capitalized member names around it, this text is all lower case, and the atom
        /// carries exactly that spelling.
        /// </summary>
        public static StringAtom MappedName = new StringAtom("mapped");
        public static StringAtom KeyDownName = new StringAtom("KeyDown");
        public static StringAtom ClickName = new StringAtom("Click");
        /// <summary>
        /// Unlike ImageName on the next line, the text starts with a dot, so it can only stand as
        /// the tail of a dotted name, never as a member name on its own.
        /// </summary>
        public static StringAtom ImageSuffixName = new StringAtom(".Image");
        public static StringAtom ImageName = new StringAtom("Image");
        /// <summary>
        /// Namespace-qualified type names like this one are single atoms: the dots are part of the
        /// text, not separators between atoms.
        /// </summary>
        public static StringAtom RadioButtonTypeName = new StringAtom("System.Windows.Forms.RadioButton");
        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// Compare SSStandardStyleName further down, which holds the same letters in a different
        /// case; the two atoms hold different texts.
        /// </summary>
        public static StringAtom SSStandardName = new StringAtom("SSStandard");
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ImageLayoutTypeName = new StringAtom("System.Windows.Forms.ImageLayout");
        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// A three-part dotted path held whole as one atom, like the enum-member paths that follow.
        /// </summary>
        public static StringAtom ThreedCheckValueName = new StringAtom("Threed.SSCheck.Value");
        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
        /// <summary>
        /// The next six fields alternate between a CheckState member path and a Threed
        /// Constants_CheckBoxValue member path; each is a separate atom and nothing here ties one
        /// to the other.
        /// </summary>
        public static StringAtom CheckStateIndeterminateName = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static StringAtom CheckBoxGrayedName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        public static StringAtom CheckStateCheckedName = new StringAtom("System.Windows.Forms.CheckState.Checked");
        public static StringAtom CheckBoxCheckedName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        public static StringAtom CheckStateUncheckedName = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static StringAtom CheckBoxUncheckedName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        public static StringAtom CheckStateName = new StringAtom("CheckState");
        public static StringAtom CheckedName = new StringAtom("Checked");
        /// <summary>
        /// Both this and the next text start with a lower-case "ss" prefix; SSStandardStyleName
        /// differs from SSStandardName only in letter case.
        /// </summary>
        public static StringAtom SSWrappedName = new StringAtom("ssWrapped");
        public static StringAtom SSStandardStyleName = new StringAtom("ssStandard");
        public static StringAtom CheckAlignName = new StringAtom("CheckAlign");
        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
        public static StringAtom RefreshName = new StringAtom("Refresh");
        public static StringAtom ToStringName = new StringAtom("ToString");
        public static StringAtom TagName = new StringAtom("Tag");
        public static StringAtom IndexName = new StringAtom("Index");
        public static StringAtom RoundedCornersName = new StringAtom("RoundedCorners");
        public static StringAtom PictureUseMaskName = new StringAtom("PictureUseMask");
        public static StringAtom PictureMaskColorName = new StringAtom("PictureMaskColor");
        public static StringAtom IPictureDispName = new StringAtom("IPictureDisp");
        /// <summary>
        /// Holds a leading dot, like ImageSuffixName; PictureBackgroundSuffixName further down
        /// follows the same form.
        /// </summary>
        public static StringAtom PictureSuffixName = new StringAtom(".Picture");
        public static StringAtom OutlineName = new StringAtom("Outline");
        public static StringAtom MarqueeStyleName = new StringAtom("MarqueeStyle");
        public static StringAtom MarqueeDirectionName = new StringAtom("MarqueeDirection");
        public static StringAtom MarqueeDelayName = new StringAtom("MarqueeDelay");
        public static StringAtom FloodShowPctName = new StringAtom("FloodShowPct");
        public static StringAtom FloodPercentName = new StringAtom("FloodPercent");
        public static StringAtom FloodColorName = new StringAtom("FloodColor");
        public static StringAtom FontName = new StringAtom("Font");
        public static StringAtom DataFieldName = new StringAtom("DataField");
        public static StringAtom DragIconName = new StringAtom("DragIcon");
        public static StringAtom CaptionStyleName = new StringAtom("CaptionStyle");
        public static StringAtom CaptionName = new StringAtom("Caption");
        public static StringAtom BorderWidthName = new StringAtom("BorderWidth");
        public static StringAtom BevelWidthName = new StringAtom("BevelWidth");
        /// <summary>
        /// The three BorderStyle member paths are listed here, with the bare property name
        /// BorderStyleName right after them and the type name in BorderStyleTypeName above.
        /// </summary>
        public static StringAtom BorderStyleFixedSingleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
        public static StringAtom BevelInnerName = new StringAtom("BevelInner");
        public static StringAtom BackStyleName = new StringAtom("BackStyle");
        public static StringAtom BackColorName = new StringAtom("BackColor");
        public static StringAtom AutoSizeName = new StringAtom("AutoSize");
        public static StringAtom TextAlignName = new StringAtom("TextAlign");
        public static StringAtom AlignmentName = new StringAtom("Alignment");
        /// <summary>
        /// Nine ContentAlignment paths follow, in three groups of Bottom, Middle and Top for the
        /// Center, Right and Left columns.
        /// </summary>
        public static StringAtom ContentAlignmentBottomCenterName = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static StringAtom ContentAlignmentMiddleCenterName = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static StringAtom ContentAlignmentTopCenterName = new StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static StringAtom ContentAlignmentBottomRightName = new StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static StringAtom ContentAlignmentMiddleRightName = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static StringAtom ContentAlignmentTopRightName = new StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static StringAtom ContentAlignmentBottomLeftName = new StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static StringAtom ContentAlignmentMiddleLeftName = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static StringAtom ContentAlignmentTopLeftName = new StringAtom("System.Drawing.ContentAlignment.TopLeft");
        /// <summary>
        /// Five DockStyle member paths, each a full dotted name, followed by the bare member name
        /// Dock.
        /// </summary>
        public static StringAtom DockStyleRightName = new StringAtom("System.Windows.Forms.DockStyle.Right");
        public static StringAtom DockStyleLeftName = new StringAtom("System.Windows.Forms.DockStyle.Left");
        public static StringAtom DockStyleBottomName = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static StringAtom DockStyleTopName = new StringAtom("System.Windows.Forms.DockStyle.Top");
        public static StringAtom DockStyleNoneName = new StringAtom("System.Windows.Forms.DockStyle.None");
        public static StringAtom DockName = new StringAtom("Dock");
        /// <summary>
        /// The leading underscore is part of each of these four texts, so CaptionPropertyName
        /// ("_Caption") and CaptionName ("Caption") are two distinct atoms.
        /// </summary>
        public static StringAtom VersionName = new StringAtom("_Version");
        public static StringAtom ExtentYName = new StringAtom("_ExtentY");
        public static StringAtom ExtentXName = new StringAtom("_ExtentX");
        public static StringAtom CaptionPropertyName = new StringAtom("_Caption");
        public static StringAtom TagVariantName = new StringAtom("TagVariant");
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        public static StringAtom VisibleName = new StringAtom("Visible");
        public static StringAtom TabIndexName = new StringAtom("TabIndex");
        public static StringAtom PictureFramesName = new StringAtom("PictureFrames");
        /// <summary>
        /// Three ImageLayout member paths; their type name is held separately in
        /// ImageLayoutTypeName.
        /// </summary>
        public static StringAtom ImageLayoutTileName = new StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static StringAtom ImageLayoutStretchName = new StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static StringAtom ImageLayoutCenterName = new StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static StringAtom BackgroundImageLayoutName = new StringAtom("BackgroundImageLayout");
        public static StringAtom DrawingImageTypeName = new StringAtom("System.Drawing.Image");
        public static StringAtom PictureBackgroundSuffixName = new StringAtom(".PictureBackground");
        /// <summary>
        /// GetObject, resources and CType are plain identifiers; "resources" is the only one of the
        /// three in lower case.
        /// </summary>
        public static StringAtom GetObjectName = new StringAtom("GetObject");
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static StringAtom CTypeName = new StringAtom("CType");
        public static StringAtom BackgroundImageName = new StringAtom("BackgroundImage");
        /// <summary>
        /// This text holds a hyphen and ends in an exclamation mark, so unlike every other text
        /// here it is neither a .NET identifier nor a dotted path.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        /// <summary>
        /// Starts with a lower-case "cc" prefix, unlike the capitalized names elsewhere.
        /// </summary>
        public static StringAtom CcCustomName = new StringAtom("ccCustom");
        /// <summary>
        /// The L suffix makes each IntegerAtom value a 64-bit long. Reading upward from
        /// CursorValue0, a Cursors name sits directly above the number fields for 0 to 3 and 5 to
        /// 14, while 4, 15 and 99 have no name beside them; no field refers to another, so any
        /// pairing is made by the code that reads them.
        /// </summary>
        public static IntegerAtom CursorValue99 = new IntegerAtom(99L);
        public static IntegerAtom CursorValue15 = new IntegerAtom(15L);
        public static StringAtom CursorHelpName = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static IntegerAtom CursorValue14 = new IntegerAtom(14L);
        public static StringAtom CursorAppStartingName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static IntegerAtom CursorValue13 = new IntegerAtom(13L);
        public static StringAtom CursorNoName = new StringAtom("System.Windows.Forms.Cursors.No");
        public static IntegerAtom CursorValue12 = new IntegerAtom(12L);
        public static StringAtom CursorWaitName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static IntegerAtom CursorValue11 = new IntegerAtom(11L);
        public static StringAtom CursorUpArrowName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static IntegerAtom CursorValue10 = new IntegerAtom(10L);
        public static StringAtom CursorSizeWEName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static IntegerAtom CursorValue9 = new IntegerAtom(9L);
        public static StringAtom CursorSizeNWSEName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static IntegerAtom CursorValue8 = new IntegerAtom(8L);
        public static StringAtom CursorSizeNSName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static IntegerAtom CursorValue7 = new IntegerAtom(7L);
        public static StringAtom CursorSizeNESWName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static IntegerAtom CursorValue6 = new IntegerAtom(6L);
        public static StringAtom CursorSizeAllName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static IntegerAtom CursorValue5 = new IntegerAtom(5L);
        public static IntegerAtom CursorValue4 = new IntegerAtom(4L);
        public static StringAtom CursorIBeamName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static IntegerAtom CursorValue3 = new IntegerAtom(3L);
        public static StringAtom CursorCrossName = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static IntegerAtom CursorValue2 = new IntegerAtom(2L);
        public static StringAtom CursorArrowName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static IntegerAtom CursorValue1 = new IntegerAtom(1L);
        public static StringAtom CursorDefaultName = new StringAtom("System.Windows.Forms.Cursors.Default");
        public static IntegerAtom CursorValue0 = new IntegerAtom(0L);
        public static StringAtom CursorName = new StringAtom("Cursor");
        /// <summary>
        /// A member path with a dot, held whole as one atom rather than as separate Handle and
        /// ToInt32 names.
        /// </summary>
        public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        public static StringAtom EnabledName = new StringAtom("Enabled");
        public static StringAtom ParentName = new StringAtom("Parent");
        public static StringAtom TextName = new StringAtom("Text");
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// Four FlatStyle member paths; the type name itself is declared further down in
        /// FlatStyleTypeName.
        /// </summary>
        public static StringAtom FlatStyleFlatName = new StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static StringAtom FlatStylePopupName = new StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static StringAtom FlatStyleStandardName = new StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static StringAtom FlatStyleSystemName = new StringAtom("System.Windows.Forms.FlatStyle.System");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only all-upper-case texts in the
        /// class, each a single word with no dots.
        /// </summary>
        public static StringAtom TypeMapsSectionName = new StringAtom("TYPEMAPS");
        /// <summary>
        /// Starts with an underscore and contains the same letters as VbControlExtenderName, but it
        /// is a separate atom with its own text.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceSectionName = new StringAtom("INHERITANCE");
        public static StringAtom FlatStyleTypeName = new StringAtom("System.Windows.Forms.FlatStyle");
        public static StringAtom ActiveXToIntrinsicSectionName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyName = new StringAtom("");
    }
}
