/*
 * Keeps one shared atom object for each piece of text or number that other code needs. Most are
 * StringAtom values built from member names, Windows Forms and System.Drawing type and enum-member
 * names, Threed-prefixed names, dot-prefixed suffixes and upper-case labels, and a few are
 * IntegerAtom values. The atoms are created when the class's static fields are first initialized,
 * and every read of a field returns that same instance until some code assigns a new one. There
 * are no methods and no instance state, so the fields do not depend on one another and no call has
 * to come before reading them.
 */
namespace Zenletia.VBUpgrade.Maps
{
    using System;

    /// <summary>
    /// Serializers that honor this attribute write instance fields only, and the class declares
    /// none, so a serialized instance carries no data. The atoms below stay with the loaded type
    /// and are never part of a serialized graph.
    /// </summary>
    [Serializable]
    public class TypeMappings
    {
        /// <summary>
        /// Fields are public and not readonly, so any code can assign one, and every later reader
        /// of that field then sees the new object. The full namespace is repeated in each
        /// declaration, so moving the atoms namespace means editing every line here. PerformClick
        /// and Focus are held as text only; building a call from them is left to whatever reads the
        /// fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PerformClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PerformClick");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
        /// <summary>
        /// The leading underscore is part of the text, so an exact-text match on this name needs
        /// it. VersionName, ExtentYName, ExtentXName and CaptionPropertyName further down keep the
        /// underscore the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Value");
        /// <summary>
        /// The four SS...OfCaption names, with PictureAlignment among them, are plain identifiers
        /// with no namespace or type prefix. This sets them apart from the
        /// Threed.Constants_CheckBoxValue names below, which carry a full dotted path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSBottomOfCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSBottomOfCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSTopOfCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSTopOfCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSRightOfCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSRightOfCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureAlignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSLeftOfCaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSLeftOfCaption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font3D");
        /// <summary>
        /// DefaultName and AcceptButtonName, like CancelName and CancelButtonName further down, are
        /// declared near each other but are independent atoms. This class defines no relation
        /// between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcceptButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcceptButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
        /// <summary>
        /// This is the first IntegerAtom, and -1 is the only negative number in the class. The
        /// class mixes IntegerAtom and StringAtom fields, so each field has to be read through its
        /// own declared type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CancelButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWithName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWith");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImageAlign");
        /// <summary>
        /// MouseUp, MouseDown, KeyPress and, further down, KeyDown and Click are event names held
        /// as bare text. Nothing here binds them to a handler or to a control type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseUpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseUp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MouseDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MouseDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyPressName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyPress");
        /// <summary>
        /// The string is a fully qualified type name, not a type reference. This class therefore
        /// compiles without a reference to the Windows Forms assembly, and a renamed or moved type
        /// is not caught at compile time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Button");
        /// <summary>
        /// Constants_Alignment and Threed are bare identifiers, and the underscore in
        /// Constants_Alignment is part of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantsAlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constants_Alignment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupNumberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupNumber");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppearanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Appearance");
        /// <summary>
        /// Width, Top, Left and Height are the four bare geometry names. Each is its own atom, so
        /// code that needs all four reads four fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VbControlExtender");
        /// <summary>
        /// Unlike its neighbors, this text is all lower case. Under a case-sensitive comparison of
        /// atom text, "Mapped" would not match it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeyDownName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeyDown");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClickName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Click");
        /// <summary>
        /// The leading dot makes this text a suffix rather than a name: appending it to an
        /// identifier gives a dotted member path, so x followed by .Image gives x.Image. ImageName
        /// on the next line is the same word without the dot, so the two are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Image");
        /// <summary>
        /// The RadioButton, Cursor, BorderStyle, ImageLayout and ContentAlignment names here are
        /// qualified down to the System.Windows.Forms or System.Drawing namespace. SSStandard,
        /// declared among them, is a bare identifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RadioButtonTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.RadioButton");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SSStandard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// Threed.SSCheck.Value is a three-part dotted path held in a single atom, so any code that
        /// splits names at dots sees three parts here, not one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreedCheckValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.SSCheck.Value");
        /// <summary>
        /// From here to CheckBoxUncheckedName the fields come in adjacent pairs, each a
        /// System.Windows.Forms.CheckState member next to a Threed.Constants_CheckBoxValue member:
        /// Indeterminate next to ssCBGrayed, Checked next to ssCBChecked, and Unchecked next to
        /// ssCBUnchecked. The pairing comes only from their place in the file; this class keeps six
        /// separate atoms and has no lookup from one to another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateIndeterminateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxGrayedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxCheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateUncheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxUncheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        /// <summary>
        /// CheckStateName and CheckedName hold only the last segment of the dotted names above, for
        /// example Checked rather than System.Windows.Forms.CheckState.Checked. So they equal a
        /// bare property or value name, not a qualified one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckStateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckState");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Checked");
        /// <summary>
        /// SSStandardStyleName on the next line differs from SSStandardName only in the case of its
        /// first two letters. They are separate atoms, and under an ordinal, case-sensitive
        /// comparison their text is different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSWrappedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssWrapped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SSStandardStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssStandard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.CheckBox");
        /// <summary>
        /// Refresh and ToString are method names held as text, and Tag and Index are bare names. As
        /// with the rest of the class, the atoms carry no argument lists and no owning type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tag");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Index");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RoundedCornersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RoundedCorners");
        /// <summary>
        /// PictureUseMask, PictureMaskColor and IPictureDisp are bare identifiers.
        /// PictureSuffixName after them is a dot-prefixed suffix like ImageSuffixName, so appending
        /// it to an identifier gives a member path ending in .Picture.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureUseMaskName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureUseMask");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureMaskColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureMaskColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IPictureDispName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IPictureDisp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".Picture");
        /// <summary>
        /// The Marquee and Flood names are bare identifiers, three of each, and none carries a type
        /// prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OutlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Outline");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDirectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDirection");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarqueeDelayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarqueeDelay");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodShowPctName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodShowPct");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodPercentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodPercent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloodColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FloodColor");
        /// <summary>
        /// Font, DataField, DragIcon, CaptionStyle and Caption are bare names. CaptionName holds
        /// Caption without an underscore, while CaptionPropertyName further down holds _Caption, so
        /// the two are different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataField");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DragIconName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DragIcon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Caption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderWidth");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
        /// <summary>
        /// The three fully qualified BorderStyle members come before BorderStyleName, which holds
        /// only the bare word BorderStyle. BorderStyleTypeName above holds the type name without a
        /// member, so the class has this word in three forms: bare, type-qualified and
        /// member-qualified.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixedSingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleFixed3DName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
        /// <summary>
        /// BevelInner, BackStyle, BackColor, AutoSize, TextAlign and Alignment are bare property
        /// names, each its own atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelInnerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelInner");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackStyleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AutoSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoSize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alignment");
        /// <summary>
        /// The nine ContentAlignment member names cover every combination of Top, Middle and Bottom
        /// with Left, Center and Right. They are listed by column in the order Center, Right, Left,
        /// and bottom to top within each column. Each is one atom, so any lookup over all nine has
        /// to list the fields itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentBottomLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentMiddleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ContentAlignmentTopLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
        /// <summary>
        /// Five DockStyle members are declared, Right, Left, Bottom, Top and None, followed by the
        /// bare property name Dock. Like the other enum members they are text, so
        /// System.Windows.Forms.DockStyle.Top is one atom, not an enum value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleRightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleBottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockStyleNoneName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DockStyle.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DockName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dock");
        /// <summary>
        /// _ExtentY is declared before _ExtentX, which has no effect because no field reads
        /// another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VersionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Version");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentYName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentY");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtentXName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_ExtentX");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Caption");
        /// <summary>
        /// TagVariant, the Panel type name, Visible and TabIndex are independent atoms. The Panel
        /// entry is a fully qualified type name, like the Button, CheckBox and GroupBox entries.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PanelTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Panel");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureFramesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureFrames");
        /// <summary>
        /// The three ImageLayout members, Tile, Stretch and Center, are fully qualified and sit
        /// next to the bare property name BackgroundImageLayout. ImageLayoutTypeName above holds
        /// the type part alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutTileName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutStretchName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageLayoutCenterName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImageLayout");
        /// <summary>
        /// System.Drawing.Image is a type name from System.Drawing rather than
        /// System.Windows.Forms. PictureBackgroundSuffixName after it is another dot-prefixed
        /// suffix, so appending it to x gives x.PictureBackground.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingImageTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureBackgroundSuffixName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".PictureBackground");
        /// <summary>
        /// GetObject, resources and CType are held as plain text. The text resources is all lower
        /// case, and here as everywhere else the exact casing is part of the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackgroundImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackgroundImage");
        /// <summary>
        /// This text contains a hyphen and ends with an exclamation mark, so it is not a valid C#
        /// or Visual Basic identifier. It is kept as text like the rest and is not parsed in this
        /// class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// ccCustom is a bare identifier that starts with lower-case letters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CcCustomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ccCustom");
        /// <summary>
        /// Seventeen integer atoms follow, 99 and then 15 down to 0, interleaved with fourteen
        /// fully qualified System.Windows.Forms.Cursors member names. The numbers 5 and 4 sit next
        /// to each other with no name between them, so the counts differ and the order alone does
        /// not pair each number with a name. This class defines no mapping between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue99 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(99);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue15 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(15);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorHelpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue14 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(14);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorAppStartingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue13 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(13);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorNoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue12 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(12);
        /// <summary>
        /// This entry's text ends in WaitCursor, while the field name uses only Wait, so a search
        /// by the text finds WaitCursor and not a member named Wait.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorWaitName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue11 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(11);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorUpArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue10 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(10);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeWEName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue9 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(9);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeNWSEName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue8 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeNSName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue7 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeNESWName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorSizeAllName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue5 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue4 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorIBeamName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue3 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorCrossName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue2 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorArrowName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue1 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorDefaultName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom CursorValue0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        /// <summary>
        /// Cursor is the bare property name. CursorTypeName near the top holds the type name
        /// System.Windows.Forms.Cursor, and the entries above use the plural Cursors class, so the
        /// three kinds differ in text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CursorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cursor");
        /// <summary>
        /// Handle.ToInt32 is a two-part dotted member chain held in one atom, not two separate
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
        /// <summary>
        /// ForeColor, Enabled, Parent and Text are bare property names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
        /// <summary>
        /// GroupBox is another fully qualified Windows Forms type name, held as text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupBoxTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// Four FlatStyle members, Flat, Popup, Standard and System, are fully qualified.
        /// FlatStyleTypeName, a few lines below, holds the type name alone, and FlatStyleName near
        /// the top holds the bare property name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleFlatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStylePopupName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleStandardName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleSystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are the only all-upper-case texts in the
        /// class, and two other names are declared between them. Their casing is part of the value,
        /// as it is for every other text here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsSectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading and inner underscores are part of the text. This atom differs from
        /// VbControlExtenderName, which holds VbControlExtender with no underscores.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceSectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlatStyleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.FlatStyle");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicSectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Static field initializers run in the order they are written, but no field here reads
        /// another, so reordering the declarations changes no value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
