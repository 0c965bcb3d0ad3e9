/*
 * Holds a pool of shared s-expression atoms and empty compound slots. The atoms name Windows Forms
 * and System.Drawing types, enum members and properties, along with other bare names and integer
 * codes. Every member is a public static field with an initializer, so all atoms are built once,
 * in declaration order, when the type is first initialized, and every reader of a field gets that
 * same instance. The class has no methods, so there is no call order to keep beyond that static
 * initialization. None of the fields is readonly, so any code can replace an atom or fill a slot,
 * and every other user of the class sees the change.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel {
    #region Imports
    
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    
    #endregion
    
    /// <summary>
    /// The attribute allows instances to be serialized, but every field here is static. Static
    /// fields are not part of an instance's serialized state, so a serialized instance carries no
    /// data. The atoms and slots belong to the type, not to any object created from it.
    /// </summary>
    [System.Serializable()]
    public class ControlUpgradeMaps {
        /// <summary>
        /// CompoundSlot001 through CompoundSlot175 form a run of 175 Compound fields, each
        /// initialized to null and never assigned anywhere in this class. Code that reads a slot
        /// must allow for null, since nothing here fills a slot before it is read. Once a Compound
        /// is stored in a slot, the field is static, so every reader of that slot shares that one
        /// object.
        /// </summary>
        public static Compound CompoundSlot001 = null;
        
        /// <summary>
        /// An explicit null initializer gives the same value a static reference field gets by
        /// default, so these initializers cost nothing at type initialization. Replacing one with a
        /// constructed Compound would build that object during static initialization, before any
        /// other member of the class can be used.
        /// </summary>
        public static Compound CompoundSlot002 = null;
        
        public static Compound CompoundSlot003 = null;
        
        public static Compound CompoundSlot004 = null;
        
        public static Compound CompoundSlot005 = null;
        
        public static Compound CompoundSlot006 = null;
        
        public static Compound CompoundSlot007 = null;
        
        public static Compound CompoundSlot008 = null;
        
        public static Compound CompoundSlot009 = null;
        
        public static Compound CompoundSlot010 = null;
        
        public static Compound CompoundSlot011 = null;
        
        public static Compound CompoundSlot012 = null;
        
        public static Compound CompoundSlot013 = null;
        
        public static Compound CompoundSlot014 = null;
        
        public static Compound CompoundSlot015 = null;
        
        public static Compound CompoundSlot016 = null;
        
        public static Compound CompoundSlot017 = null;
        
        public static Compound CompoundSlot018 = null;
        
        public static Compound CompoundSlot019 = null;
        
        public static Compound CompoundSlot020 = null;
        
        public static Compound CompoundSlot021 = null;
        
        public static Compound CompoundSlot022 = null;
        
        public static Compound CompoundSlot023 = null;
        
        public static Compound CompoundSlot024 = null;
        
        public static Compound CompoundSlot025 = null;
        
        public static Compound CompoundSlot026 = null;
        
        public static Compound CompoundSlot027 = null;
        
        public static Compound CompoundSlot028 = null;
        
        public static Compound CompoundSlot029 = null;
        
        public static Compound CompoundSlot030 = null;
        
        public static Compound CompoundSlot031 = null;
        
        public static Compound CompoundSlot032 = null;
        
        public static Compound CompoundSlot033 = null;
        
        public static Compound CompoundSlot034 = null;
        
        public static Compound CompoundSlot035 = null;
        
        public static Compound CompoundSlot036 = null;
        
        public static Compound CompoundSlot037 = null;
        
        public static Compound CompoundSlot038 = null;
        
        public static Compound CompoundSlot039 = null;
        
        public static Compound CompoundSlot040 = null;
        
        public static Compound CompoundSlot041 = null;
        
        public static Compound CompoundSlot042 = null;
        
        public static Compound CompoundSlot043 = null;
        
        public static Compound CompoundSlot044 = null;
        
        public static Compound CompoundSlot045 = null;
        
        public static Compound CompoundSlot046 = null;
        
        public static Compound CompoundSlot047 = null;
        
        public static Compound CompoundSlot048 = null;
        
        public static Compound CompoundSlot049 = null;
        
        public static Compound CompoundSlot050 = null;
        
        public static Compound CompoundSlot051 = null;
        
        public static Compound CompoundSlot052 = null;
        
        public static Compound CompoundSlot053 = null;
        
        public static Compound CompoundSlot054 = null;
        
        public static Compound CompoundSlot055 = null;
        
        public static Compound CompoundSlot056 = null;
        
        public static Compound CompoundSlot057 = null;
        
        public static Compound CompoundSlot058 = null;
        
        public static Compound CompoundSlot059 = null;
        
        public static Compound CompoundSlot060 = null;
        
        public static Compound CompoundSlot061 = null;
        
        public static Compound CompoundSlot062 = null;
        
        public static Compound CompoundSlot063 = null;
        
        public static Compound CompoundSlot064 = null;
        
        public static Compound CompoundSlot065 = null;
        
        public static Compound CompoundSlot066 = null;
        
        public static Compound CompoundSlot067 = null;
        
        public static Compound CompoundSlot068 = null;
        
        public static Compound CompoundSlot069 = null;
        
        public static Compound CompoundSlot070 = null;
        
        public static Compound CompoundSlot071 = null;
        
        public static Compound CompoundSlot072 = null;
        
        public static Compound CompoundSlot073 = null;
        
        public static Compound CompoundSlot074 = null;
        
        public static Compound CompoundSlot075 = null;
        
        public static Compound CompoundSlot076 = null;
        
        public static Compound CompoundSlot077 = null;
        
        public static Compound CompoundSlot078 = null;
        
        public static Compound CompoundSlot079 = null;
        
        public static Compound CompoundSlot080 = null;
        
        public static Compound CompoundSlot081 = null;
        
        public static Compound CompoundSlot082 = null;
        
        public static Compound CompoundSlot083 = null;
        
        public static Compound CompoundSlot084 = null;
        
        public static Compound CompoundSlot085 = null;
        
        public static Compound CompoundSlot086 = null;
        
        public static Compound CompoundSlot087 = null;
        
        public static Compound CompoundSlot088 = null;
        
        public static Compound CompoundSlot089 = null;
        
        public static Compound CompoundSlot090 = null;
        
        public static Compound CompoundSlot091 = null;
        
        public static Compound CompoundSlot092 = null;
        
        public static Compound CompoundSlot093 = null;
        
        public static Compound CompoundSlot094 = null;
        
        public static Compound CompoundSlot095 = null;
        
        public static Compound CompoundSlot096 = null;
        
        public static Compound CompoundSlot097 = null;
        
        public static Compound CompoundSlot098 = null;
        
        public static Compound CompoundSlot099 = null;
        
        /// <summary>
        /// Slot names are zero-padded to three digits so that text order matches numeric order.
        /// CompoundSlot099 sorts before CompoundSlot100, whereas an unpadded CompoundSlot99 would
        /// sort after CompoundSlot100 because the character 9 compares greater than 1.
        /// </summary>
        public static Compound CompoundSlot100 = null;
        
        public static Compound CompoundSlot101 = null;
        
        public static Compound CompoundSlot102 = null;
        
        public static Compound CompoundSlot103 = null;
        
        public static Compound CompoundSlot104 = null;
        
        public static Compound CompoundSlot105 = null;
        
        public static Compound CompoundSlot106 = null;
        
        public static Compound CompoundSlot107 = null;
        
        public static Compound CompoundSlot108 = null;
        
        public static Compound CompoundSlot109 = null;
        
        public static Compound CompoundSlot110 = null;
        
        public static Compound CompoundSlot111 = null;
        
        public static Compound CompoundSlot112 = null;
        
        public static Compound CompoundSlot113 = null;
        
        public static Compound CompoundSlot114 = null;
        
        public static Compound CompoundSlot115 = null;
        
        public static Compound CompoundSlot116 = null;
        
        public static Compound CompoundSlot117 = null;
        
        public static Compound CompoundSlot118 = null;
        
        public static Compound CompoundSlot119 = null;
        
        public static Compound CompoundSlot120 = null;
        
        public static Compound CompoundSlot121 = null;
        
        public static Compound CompoundSlot122 = null;
        
        public static Compound CompoundSlot123 = null;
        
        public static Compound CompoundSlot124 = null;
        
        public static Compound CompoundSlot125 = null;
        
        public static Compound CompoundSlot126 = null;
        
        public static Compound CompoundSlot127 = null;
        
        public static Compound CompoundSlot128 = null;
        
        public static Compound CompoundSlot129 = null;
        
        public static Compound CompoundSlot130 = null;
        
        public static Compound CompoundSlot131 = null;
        
        public static Compound CompoundSlot132 = null;
        
        public static Compound CompoundSlot133 = null;
        
        public static Compound CompoundSlot134 = null;
        
        public static Compound CompoundSlot135 = null;
        
        public static Compound CompoundSlot136 = null;
        
        public static Compound CompoundSlot137 = null;
        
        public static Compound CompoundSlot138 = null;
        
        public static Compound CompoundSlot139 = null;
        
        public static Compound CompoundSlot140 = null;
        
        public static Compound CompoundSlot141 = null;
        
        public static Compound CompoundSlot142 = null;
        
        public static Compound CompoundSlot143 = null;
        
        public static Compound CompoundSlot144 = null;
        
        public static Compound CompoundSlot145 = null;
        
        public static Compound CompoundSlot146 = null;
        
        public static Compound CompoundSlot147 = null;
        
        public static Compound CompoundSlot148 = null;
        
        public static Compound CompoundSlot149 = null;
        
        public static Compound CompoundSlot150 = null;
        
        public static Compound CompoundSlot151 = null;
        
        public static Compound CompoundSlot152 = null;
        
        public static Compound CompoundSlot153 = null;
        
        public static Compound CompoundSlot154 = null;
        
        public static Compound CompoundSlot155 = null;
        
        public static Compound CompoundSlot156 = null;
        
        public static Compound CompoundSlot157 = null;
        
        public static Compound CompoundSlot158 = null;
        
        public static Compound CompoundSlot159 = null;
        
        public static Compound CompoundSlot160 = null;
        
        public static Compound CompoundSlot161 = null;
        
        public static Compound CompoundSlot162 = null;
        
        public static Compound CompoundSlot163 = null;
        
        public static Compound CompoundSlot164 = null;
        
        public static Compound CompoundSlot165 = null;
        
        public static Compound CompoundSlot166 = null;
        
        public static Compound CompoundSlot167 = null;
        
        public static Compound CompoundSlot168 = null;
        
        public static Compound CompoundSlot169 = null;
        
        public static Compound CompoundSlot170 = null;
        
        public static Compound CompoundSlot171 = null;
        
        public static Compound CompoundSlot172 = null;
        
        public static Compound CompoundSlot173 = null;
        
        public static Compound CompoundSlot174 = null;
        
        /// <summary>
        /// This is the 175th and last slot, counting from CompoundSlot001 at the top of the run
        /// with one field per number and no gaps.
        /// </summary>
        public static Compound CompoundSlot175 = null;
        
        /// <summary>
        /// From here on, each StringAtom wraps one fixed text. The texts fall into four kinds:
        /// fully qualified type names, fully qualified enum member names written as Type.Member,
        /// bare property or method names, and a few other markers. A member name such as
        /// System.Windows.Forms.ImageLayout.Tile contains this type name as its prefix, but each is
        /// a separate atom, so reassigning one field leaves the other unchanged.
        /// </summary>
        public static StringAtom ImageLayoutTypeName = new StringAtom("System.Windows.Forms.ImageLayout");
        
        /// <summary>
        /// CheckBox.CheckAlign and Label.TextAlign both take values of this enum. Its nine member
        /// names are declared further down, so this atom is the type name matching those fully
        /// qualified member atoms.
        /// </summary>
        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");
        
        /// <summary>
        /// This dotted path ends in a member named Value and carries no System prefix. That sets it
        /// apart from the CheckState names declared after it.
        /// </summary>
        public static StringAtom SSCheckValueName = new StringAtom("Threed.SSCheck.Value");
        
        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
        
        /// <summary>
        /// The next six atoms come in adjacent pairs: a CheckState member, then a
        /// Threed.Constants_CheckBoxValue name. Indeterminate sits beside ssCBGrayed, Checked
        /// beside ssCBChecked, and Unchecked beside ssCBUnchecked. The pairing is only by placement
        /// and naming; nothing in this class links the two atoms of a pair.
        /// </summary>
        public static StringAtom CheckStateIndeterminateName = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        
        public static StringAtom CheckBoxGrayedValueName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        
        public static StringAtom CheckStateCheckedName = new StringAtom("System.Windows.Forms.CheckState.Checked");
        
        public static StringAtom CheckBoxCheckedValueName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        
        public static StringAtom CheckStateUncheckedName = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
        
        public static StringAtom CheckBoxUncheckedValueName = new StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        
        /// <summary>
        /// A Windows Forms CheckBox has both a three-valued CheckState property and the two-valued
        /// Checked property named next. Only CheckState can hold Indeterminate, so the grayed value
        /// declared above has a counterpart under CheckState but none under Checked.
        /// </summary>
        public static StringAtom CheckStatePropertyName = new StringAtom("CheckState");
        
        public static StringAtom CheckedPropertyName = new StringAtom("Checked");
        
        /// <summary>
        /// These two values have no type or namespace prefix, unlike the fully qualified enum
        /// member names around them. They match only where the bare text appears exactly as
        /// written, including case.
        /// </summary>
        public static StringAtom WrappedStyleValue = new StringAtom("ssWrapped");
        
        public static StringAtom StandardStyleValue = new StringAtom("ssStandard");
        
        /// <summary>
        /// CheckBox.CheckAlign is typed as System.Drawing.ContentAlignment. A value written for it
        /// would be one of the nine ContentAlignment member atoms declared further down.
        /// </summary>
        public static StringAtom CheckAlignPropertyName = new StringAtom("CheckAlign");
        
        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
        
        /// <summary>
        /// These method names carry neither a receiver nor parentheses, so each atom holds only the
        /// identifier text.
        /// </summary>
        public static StringAtom RefreshMethodName = new StringAtom("Refresh");
        
        public static StringAtom ToStringMethodName = new StringAtom("ToString");
        
        /// <summary>
        /// Tag here and TagVariant further down are separate atoms whose texts differ only by the
        /// Variant suffix. A comparison against one does not match the other.
        /// </summary>
        public static StringAtom TagPropertyName = new StringAtom("Tag");
        
        public static StringAtom IndexPropertyName = new StringAtom("Index");
        
        public static StringAtom RoundedCornersPropertyName = new StringAtom("RoundedCorners");
        
        public static StringAtom PictureUseMaskPropertyName = new StringAtom("PictureUseMask");
        
        public static StringAtom PictureMaskColorPropertyName = new StringAtom("PictureMaskColor");
        
        /// <summary>
        /// This interface-style name has no namespace prefix. It is the only type name in the class
        /// written that way; every Windows Forms and System.Drawing type name here is fully
        /// qualified.
        /// </summary>
        public static StringAtom PictureDispTypeName = new StringAtom("IPictureDisp");
        
        /// <summary>
        /// The leading dot means this text forms a member access only when it follows another name.
        /// For example, it placed after Frame1 reads Frame1.Picture. The PictureBackground suffix
        /// further down works the same way.
        /// </summary>
        public static StringAtom PictureSuffixName = new StringAtom(".Picture");
        
        /// <summary>
        /// The Outline, Marquee and Flood names are bare property names. No Windows Forms type or
        /// enum member atom in this class shares a prefix with them.
        /// </summary>
        public static StringAtom OutlinePropertyName = new StringAtom("Outline");
        
        public static StringAtom MarqueeStylePropertyName = new StringAtom("MarqueeStyle");
        
        public static StringAtom MarqueeDirectionPropertyName = new StringAtom("MarqueeDirection");
        
        public static StringAtom MarqueeDelayPropertyName = new StringAtom("MarqueeDelay");
        
        public static StringAtom FloodShowPctPropertyName = new StringAtom("FloodShowPct");
        
        public static StringAtom FloodPercentPropertyName = new StringAtom("FloodPercent");
        
        public static StringAtom FloodColorPropertyName = new StringAtom("FloodColor");
        
        public static StringAtom FontPropertyName = new StringAtom("Font");
        
        public static StringAtom DataFieldPropertyName = new StringAtom("DataField");
        
        public static StringAtom DragIconPropertyName = new StringAtom("DragIcon");
        
        public static StringAtom CaptionStylePropertyName = new StringAtom("CaptionStyle");
        
        public static StringAtom CaptionPropertyName = new StringAtom("Caption");
        
        public static StringAtom BorderWidthPropertyName = new StringAtom("BorderWidth");
        
        public static StringAtom BevelWidthPropertyName = new StringAtom("BevelWidth");
        
        /// <summary>
        /// Windows Forms BorderStyle has exactly three members: None, FixedSingle and Fixed3D. All
        /// three have atoms here, declared as FixedSingle, Fixed3D, None. The bare property name
        /// follows them.
        /// </summary>
        public static StringAtom BorderStyleFixedSingleName = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        
        public static StringAtom BorderStyleFixed3DName = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        
        public static StringAtom BorderStyleNoneName = new StringAtom("System.Windows.Forms.BorderStyle.None");
        
        public static StringAtom BorderStylePropertyName = new StringAtom("BorderStyle");
        
        /// <summary>
        /// BevelInner and BevelWidth are separate bare names. Both differ from BorderStyle and
        /// BorderWidth, so BorderStyle is the property among these with fully qualified member
        /// atoms in this class.
        /// </summary>
        public static StringAtom BevelInnerPropertyName = new StringAtom("BevelInner");
        
        public static StringAtom BackStylePropertyName = new StringAtom("BackStyle");
        
        public static StringAtom BackColorPropertyName = new StringAtom("BackColor");
        
        public static StringAtom AutoSizePropertyName = new StringAtom("AutoSize");
        
        public static StringAtom TextAlignPropertyName = new StringAtom("TextAlign");
        
        public static StringAtom AlignmentPropertyName = new StringAtom("Alignment");
        
        /// <summary>
        /// The nine ContentAlignment member atoms cover three rows (Top, Middle, Bottom) crossed
        /// with three columns (Left, Center, Right), 3 × 3 = 9. They are grouped by column in the
        /// order Center, Right, Left, running bottom to top within each column.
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
        /// These DockStyle member atoms are declared in the order Right, Left, Bottom, Top, None.
        /// The Dock property name follows them, so each member atom precedes the property name it
        /// belongs with.
        /// </summary>
        public static StringAtom DockStyleRightName = new StringAtom("System.Windows.Forms.DockStyle.Right");
        
        public static StringAtom DockStyleLeftName = new StringAtom("System.Windows.Forms.DockStyle.Left");
        
        public static StringAtom DockStyleBottomName = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
        
        public static StringAtom DockStyleTopName = new StringAtom("System.Windows.Forms.DockStyle.Top");
        
        public static StringAtom DockStyleNoneName = new StringAtom("System.Windows.Forms.DockStyle.None");
        
        public static StringAtom DockPropertyName = new StringAtom("Dock");
        
        /// <summary>
        /// The underscore-prefixed names form their own set. _Caption further down and Caption
        /// above are distinct atoms, so text with the leading underscore never matches the plain
        /// name, and the reverse holds too.
        /// </summary>
        public static StringAtom VersionPropertyName = new StringAtom("_Version");
        
        public static StringAtom ExtentYPropertyName = new StringAtom("_ExtentY");
        
        public static StringAtom ExtentXPropertyName = new StringAtom("_ExtentX");
        
        public static StringAtom CaptionFieldName = new StringAtom("_Caption");
        
        public static StringAtom TagVariantPropertyName = new StringAtom("TagVariant");
        
        /// <summary>
        /// Panel, GroupBox and CheckBox are the three Windows Forms control type names held as
        /// atoms in this class. Each is fully qualified.
        /// </summary>
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        
        public static StringAtom VisiblePropertyName = new StringAtom("Visible");
        
        public static StringAtom TabIndexPropertyName = new StringAtom("TabIndex");
        
        /// <summary>
        /// PictureFrames is a bare name with no matching type atom. It sits just before the
        /// ImageLayout member atoms.
        /// </summary>
        public static StringAtom PictureFramesPropertyName = new StringAtom("PictureFrames");
        
        /// <summary>
        /// Of the Windows Forms ImageLayout members, these three atoms cover Tile, Stretch and
        /// Center. Control.BackgroundImageLayout, named next, is typed as ImageLayout, whose
        /// type-name atom is the first StringAtom in the class.
        /// </summary>
        public static StringAtom ImageLayoutTileName = new StringAtom("System.Windows.Forms.ImageLayout.Tile");
        
        public static StringAtom ImageLayoutStretchName = new StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        
        public static StringAtom ImageLayoutCenterName = new StringAtom("System.Windows.Forms.ImageLayout.Center");
        
        public static StringAtom BackgroundImageLayoutPropertyName = new StringAtom("BackgroundImageLayout");
        
        /// <summary>
        /// System.Drawing.Image is the type of Control.BackgroundImage, whose name appears a few
        /// lines below. The pieces between them are stored as separate atoms, so any expression
        /// combining them is assembled by whatever code reads these fields.
        /// </summary>
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        
        public static StringAtom PictureBackgroundSuffixName = new StringAtom(".PictureBackground");
        
        /// <summary>
        /// GetObject is a ResourceManager method that returns object. For that reason a conversion
        /// to Image, named by the CType atom below, is needed before the result can be assigned to
        /// a property typed as Image.
        /// </summary>
        public static StringAtom GetObjectMethodName = new StringAtom("GetObject");
        
        public static StringAtom ResourcesName = new StringAtom("resources");
        
        /// <summary>
        /// CType is the Visual Basic conversion operator, taking a value and a target type. This
        /// atom holds only the operator name, without an argument list.
        /// </summary>
        public static StringAtom CTypeName = new StringAtom("CType");
        
        public static StringAtom BackgroundImagePropertyName = new StringAtom("BackgroundImage");
        
        /// <summary>
        /// This text contains a hyphen and ends in an exclamation mark, so it is not a valid
        /// Windows Forms or C# identifier. It differs in form from every other atom in the class.
        /// </summary>
        public static StringAtom MatchCaseName = new StringAtom("match-case!");
        
        /// <summary>
        /// This bare name is placed directly before the integer atom 99, which is named
        /// CustomCursorCode. The association is by naming and placement only.
        /// </summary>
        public static StringAtom CcCustomCursorName = new StringAtom("ccCustom");
        
        /// <summary>
        /// The integer atoms run from this 99 down through 15, 14 and so on to 0. Most are followed
        /// directly by a Cursors member name, so by placement HelpCursorCode 15 sits beside
        /// System.Windows.Forms.Cursors.Help.
        /// </summary>
        public static IntegerAtom CustomCursorCode = new IntegerAtom(99);
        
        public static IntegerAtom HelpCursorCode = new IntegerAtom(15);
        
        public static StringAtom CursorHelpName = new StringAtom("System.Windows.Forms.Cursors.Help");
        
        public static IntegerAtom AppStartingCursorCode = new IntegerAtom(14);
        
        public static StringAtom CursorAppStartingName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        
        public static IntegerAtom NoCursorCode = new IntegerAtom(13);
        
        public static StringAtom CursorNoName = new StringAtom("System.Windows.Forms.Cursors.No");
        
        public static IntegerAtom WaitCursorCode = new IntegerAtom(12);
        
        /// <summary>
        /// The Windows Forms Cursors property for the busy cursor is named WaitCursor, not Wait.
        /// That is why this atom ends in WaitCursor even though the field is named CursorWaitName.
        /// </summary>
        public static StringAtom CursorWaitName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        
        public static IntegerAtom UpArrowCursorCode = new IntegerAtom(11);
        
        public static StringAtom CursorUpArrowName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        
        public static IntegerAtom SizeWECursorCode = new IntegerAtom(10);
        
        public static StringAtom CursorSizeWEName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        
        public static IntegerAtom SizeNWSECursorCode = new IntegerAtom(9);
        
        public static StringAtom CursorSizeNWSEName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        
        public static IntegerAtom SizeNSCursorCode = new IntegerAtom(8);
        
        public static StringAtom CursorSizeNSName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        
        public static IntegerAtom SizeNESWCursorCode = new IntegerAtom(7);
        
        public static StringAtom CursorSizeNESWName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        
        public static IntegerAtom SizeAllCursorCode = new IntegerAtom(6);
        
        public static StringAtom CursorSizeAllName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        
        /// <summary>
        /// The integer 5 is followed by IBeamCursorCode rather than by a Cursors member name.
        /// Within the cursor block, it and ZeroCursorCode are the two integer atoms with no name
        /// atom directly after them.
        /// </summary>
        public static IntegerAtom CursorCodeFive = new IntegerAtom(5);
        
        public static IntegerAtom IBeamCursorCode = new IntegerAtom(4);
        
        public static StringAtom CursorIBeamName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        
        public static IntegerAtom CrossCursorCode = new IntegerAtom(3);
        
        public static StringAtom CursorCrossName = new StringAtom("System.Windows.Forms.Cursors.Cross");
        
        public static IntegerAtom ArrowCursorCode = new IntegerAtom(2);
        
        public static StringAtom CursorArrowName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        
        public static IntegerAtom DefaultCursorCode = new IntegerAtom(1);
        
        public static StringAtom CursorDefaultName = new StringAtom("System.Windows.Forms.Cursors.Default");
        
        /// <summary>
        /// Zero is the last integer in the descending cursor run. After it comes the bare Cursor
        /// property name, which ends the cursor block.
        /// </summary>
        public static IntegerAtom ZeroCursorCode = new IntegerAtom(0);
        
        public static StringAtom CursorPropertyName = new StringAtom("Cursor");
        
        /// <summary>
        /// Control.Handle is an IntPtr, and IntPtr.ToInt32 converts it to an int. This atom holds
        /// both steps as one dotted text with no receiver and no call parentheses.
        /// </summary>
        public static StringAtom HandleToInt32Name = new StringAtom("Handle.ToInt32");
        
        public static StringAtom ForeColorPropertyName = new StringAtom("ForeColor");
        
        public static StringAtom EnabledPropertyName = new StringAtom("Enabled");
        
        public static StringAtom ParentPropertyName = new StringAtom("Parent");
        
        public static StringAtom TextPropertyName = new StringAtom("Text");
        
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        
        /// <summary>
        /// Windows Forms FlatStyle has exactly four members: Flat, Popup, Standard and System. All
        /// four have atoms here. The type-name atom for FlatStyle comes a few lines later, among
        /// the all-capitals markers.
        /// </summary>
        public static StringAtom FlatStyleFlatName = new StringAtom("System.Windows.Forms.FlatStyle.Flat");
        
        public static StringAtom FlatStylePopupName = new StringAtom("System.Windows.Forms.FlatStyle.Popup");
        
        public static StringAtom FlatStyleStandardName = new StringAtom("System.Windows.Forms.FlatStyle.Standard");
        
        public static StringAtom FlatStyleSystemName = new StringAtom("System.Windows.Forms.FlatStyle.System");
        
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are written in capitals with no dots,
        /// unlike the dotted type names. _VbControlExtender_Intrinsic, declared between them,
        /// begins with an underscore like the other underscore-prefixed names.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// This FlatStyle type name pairs with the four member atoms above. Those members are fully
        /// qualified under this same prefix.
        /// </summary>
        public static StringAtom FlatStyleTypeName = new StringAtom("System.Windows.Forms.FlatStyle");
        
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        
        public static StringAtom EmptyTextValue = new StringAtom("");
    }
}
