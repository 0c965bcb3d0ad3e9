/*
 * Gathers, as public static fields, a fixed set of string and integer atoms plus 201 compound
 * slots, all read through the type name without creating an instance. The string atoms hold full
 * Windows Forms and System.Drawing type and enum-member names, bare property and method names, and
 * a few other fixed texts. The integer atoms hold 0 through 15 and 99. Field initializers build
 * every atom when the type is initialized, and the compound fields begin null because nothing in
 * this class fills them, so whatever assigns them must do so before any reader uses them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_Dpotubout_NpvtfQpjoufs_drarovel
{
	/// <summary>
	/// The attribute affects instance state only. Every field below is static, and the .NET
	/// formatters do not write static fields, so a serialized instance carries none of these atoms
	/// or compounds.
	/// </summary>
	[Serializable()]
	public class TypeMappings
	{
	    /// <summary>
	    /// Does nothing. The class declares no instance fields, so a constructed object carries no
	    /// data, and every value below is read through the type name instead.
	    /// </summary>
	    public TypeMappings()
		{
        }

        /// <summary>
        /// These compound fields run from 1 to 201 with no gaps. All start as null and are public,
        /// static and writable, so any code may store a compound in one, and that store is seen by
        /// every reader sharing this type in the process. Nothing in this class assigns them, so
        /// code that reads one must either run after it has been set or treat null as not yet set.
        /// </summary>
        public static Compound StyleCompound1 = null;
        public static Compound StyleCompound2 = null;
        public static Compound StyleCompound3 = null;
        public static Compound StyleCompound4 = null;
        public static Compound StyleCompound5 = null;
        public static Compound StyleCompound6 = null;
        public static Compound StyleCompound7 = null;
        public static Compound StyleCompound8 = null;
        public static Compound StyleCompound9 = null;
        public static Compound StyleCompound10 = null;
        public static Compound StyleCompound11 = null;
        public static Compound StyleCompound12 = null;
        public static Compound StyleCompound13 = null;
        public static Compound StyleCompound14 = null;
        public static Compound StyleCompound15 = null;
        public static Compound StyleCompound16 = null;
        public static Compound StyleCompound17 = null;
        public static Compound StyleCompound18 = null;
        public static Compound StyleCompound19 = null;
        public static Compound StyleCompound20 = null;
        public static Compound StyleCompound21 = null;
        public static Compound StyleCompound22 = null;
        public static Compound StyleCompound23 = null;
        public static Compound StyleCompound24 = null;
        public static Compound StyleCompound25 = null;
        public static Compound StyleCompound26 = null;
        public static Compound StyleCompound27 = null;
        public static Compound StyleCompound28 = null;
        public static Compound StyleCompound29 = null;
        public static Compound StyleCompound30 = null;
        public static Compound StyleCompound31 = null;
        public static Compound StyleCompound32 = null;
        public static Compound StyleCompound33 = null;
        public static Compound StyleCompound34 = null;
        public static Compound StyleCompound35 = null;
        public static Compound StyleCompound36 = null;
        public static Compound StyleCompound37 = null;
        public static Compound StyleCompound38 = null;
        public static Compound StyleCompound39 = null;
        public static Compound StyleCompound40 = null;
        public static Compound StyleCompound41 = null;
        public static Compound StyleCompound42 = null;
        public static Compound StyleCompound43 = null;
        public static Compound StyleCompound44 = null;
        public static Compound StyleCompound45 = null;
        public static Compound StyleCompound46 = null;
        public static Compound StyleCompound47 = null;
        public static Compound StyleCompound48 = null;
        public static Compound StyleCompound49 = null;
        public static Compound StyleCompound50 = null;
        public static Compound StyleCompound51 = null;
        public static Compound StyleCompound52 = null;
        public static Compound StyleCompound53 = null;
        public static Compound StyleCompound54 = null;
        public static Compound StyleCompound55 = null;
        public static Compound StyleCompound56 = null;
        public static Compound StyleCompound57 = null;
        public static Compound StyleCompound58 = null;
        public static Compound StyleCompound59 = null;
        public static Compound StyleCompound60 = null;
        public static Compound StyleCompound61 = null;
        public static Compound StyleCompound62 = null;
        public static Compound StyleCompound63 = null;
        public static Compound StyleCompound64 = null;
        public static Compound StyleCompound65 = null;
        public static Compound StyleCompound66 = null;
        public static Compound StyleCompound67 = null;
        public static Compound StyleCompound68 = null;
        public static Compound StyleCompound69 = null;
        public static Compound StyleCompound70 = null;
        public static Compound StyleCompound71 = null;
        public static Compound StyleCompound72 = null;
        public static Compound StyleCompound73 = null;
        public static Compound StyleCompound74 = null;
        public static Compound StyleCompound75 = null;
        public static Compound StyleCompound76 = null;
        public static Compound StyleCompound77 = null;
        public static Compound StyleCompound78 = null;
        public static Compound StyleCompound79 = null;
        public static Compound StyleCompound80 = null;
        public static Compound StyleCompound81 = null;
        public static Compound StyleCompound82 = null;
        public static Compound StyleCompound83 = null;
        public static Compound StyleCompound84 = null;
        public static Compound StyleCompound85 = null;
        public static Compound StyleCompound86 = null;
        public static Compound StyleCompound87 = null;
        public static Compound StyleCompound88 = null;
        public static Compound StyleCompound89 = null;
        public static Compound StyleCompound90 = null;
        public static Compound StyleCompound91 = null;
        public static Compound StyleCompound92 = null;
        public static Compound StyleCompound93 = null;
        public static Compound StyleCompound94 = null;
        public static Compound StyleCompound95 = null;
        public static Compound StyleCompound96 = null;
        public static Compound StyleCompound97 = null;
        public static Compound StyleCompound98 = null;
        public static Compound StyleCompound99 = null;
        public static Compound StyleCompound100 = null;
        public static Compound StyleCompound101 = null;
        public static Compound StyleCompound102 = null;
        public static Compound StyleCompound103 = null;
        public static Compound StyleCompound104 = null;
        public static Compound StyleCompound105 = null;
        public static Compound StyleCompound106 = null;
        public static Compound StyleCompound107 = null;
        public static Compound StyleCompound108 = null;
        public static Compound StyleCompound109 = null;
        public static Compound StyleCompound110 = null;
        public static Compound StyleCompound111 = null;
        public static Compound StyleCompound112 = null;
        public static Compound StyleCompound113 = null;
        public static Compound StyleCompound114 = null;
        public static Compound StyleCompound115 = null;
        public static Compound StyleCompound116 = null;
        public static Compound StyleCompound117 = null;
        public static Compound StyleCompound118 = null;
        public static Compound StyleCompound119 = null;
        public static Compound StyleCompound120 = null;
        public static Compound StyleCompound121 = null;
        public static Compound StyleCompound122 = null;
        public static Compound StyleCompound123 = null;
        public static Compound StyleCompound124 = null;
        public static Compound StyleCompound125 = null;
        public static Compound StyleCompound126 = null;
        public static Compound StyleCompound127 = null;
        public static Compound StyleCompound128 = null;
        public static Compound StyleCompound129 = null;
        public static Compound StyleCompound130 = null;
        public static Compound StyleCompound131 = null;
        public static Compound StyleCompound132 = null;
        public static Compound StyleCompound133 = null;
        public static Compound StyleCompound134 = null;
        public static Compound StyleCompound135 = null;
        public static Compound StyleCompound136 = null;
        public static Compound StyleCompound137 = null;
        public static Compound StyleCompound138 = null;
        public static Compound StyleCompound139 = null;
        public static Compound StyleCompound140 = null;
        public static Compound StyleCompound141 = null;
        public static Compound StyleCompound142 = null;
        public static Compound StyleCompound143 = null;
        public static Compound StyleCompound144 = null;
        public static Compound StyleCompound145 = null;
        public static Compound StyleCompound146 = null;
        public static Compound StyleCompound147 = null;
        public static Compound StyleCompound148 = null;
        public static Compound StyleCompound149 = null;
        public static Compound StyleCompound150 = null;
        public static Compound StyleCompound151 = null;
        public static Compound StyleCompound152 = null;
        public static Compound StyleCompound153 = null;
        public static Compound StyleCompound154 = null;
        public static Compound StyleCompound155 = null;
        public static Compound StyleCompound156 = null;
        public static Compound StyleCompound157 = null;
        public static Compound StyleCompound158 = null;
        public static Compound StyleCompound159 = null;
        public static Compound StyleCompound160 = null;
        public static Compound StyleCompound161 = null;
        public static Compound StyleCompound162 = null;
        public static Compound StyleCompound163 = null;
        public static Compound StyleCompound164 = null;
        public static Compound StyleCompound165 = null;
        public static Compound StyleCompound166 = null;
        public static Compound StyleCompound167 = null;
        public static Compound StyleCompound168 = null;
        public static Compound StyleCompound169 = null;
        public static Compound StyleCompound170 = null;
        public static Compound StyleCompound171 = null;
        public static Compound StyleCompound172 = null;
        public static Compound StyleCompound173 = null;
        public static Compound StyleCompound174 = null;
        public static Compound StyleCompound175 = null;
        public static Compound StyleCompound176 = null;
        public static Compound StyleCompound177 = null;
        public static Compound StyleCompound178 = null;
        public static Compound StyleCompound179 = null;
        public static Compound StyleCompound180 = null;
        public static Compound StyleCompound181 = null;
        public static Compound StyleCompound182 = null;
        public static Compound StyleCompound183 = null;
        public static Compound StyleCompound184 = null;
        public static Compound StyleCompound185 = null;
        public static Compound StyleCompound186 = null;
        public static Compound StyleCompound187 = null;
        public static Compound StyleCompound188 = null;
        public static Compound StyleCompound189 = null;
        public static Compound StyleCompound190 = null;
        public static Compound StyleCompound191 = null;
        public static Compound StyleCompound192 = null;
        public static Compound StyleCompound193 = null;
        public static Compound StyleCompound194 = null;
        public static Compound StyleCompound195 = null;
        public static Compound StyleCompound196 = null;
        public static Compound StyleCompound197 = null;
        public static Compound StyleCompound198 = null;
        public static Compound StyleCompound199 = null;
        public static Compound StyleCompound200 = null;
        public static Compound StyleCompound201 = null;
        /// <summary>
        /// Each atom below is created once by its initializer and then shared. The fields are not
        /// readonly, so assigning a new atom to one replaces it for every user. No initializer
        /// reads another field, so moving declarations around changes no value.
        /// </summary>
        public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
        /// <summary>
        /// Differs from StandardStyleValue only in letter case ('SS' versus 'ss'). Keep both as
        /// written, since a case-sensitive comparison treats them as different texts.
        /// </summary>
        public static StringAtom SsStandardValue = new StringAtom("SSStandard");
        /// <summary>
        /// Type-name atoms such as this one are exact prefixes of their value atoms. This text
        /// followed by '.FixedSingle' gives BorderStyleFixedSingleValue, so renaming one requires
        /// the same change in the other.
        /// </summary>
        public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom ImageLayoutTypeName = new StringAtom("System.Windows.Forms.ImageLayout");
        public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");
        /// <summary>
        /// Unlike the bare property names further down, this text is qualified with a namespace, a
        /// type and a member, separated by dots.
        /// </summary>
        public static StringAtom CheckValueProperty = new StringAtom("Threed.SSCheck.Value");
        public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
        /// <summary>
        /// The three CheckState member texts and the three check-box value texts are declared as
        /// adjacent pairs: Indeterminate beside ssCBGrayed, Checked beside ssCBChecked, and
        /// Unchecked beside ssCBUnchecked. This class does not link them, so any correspondence is
        /// kept by the code that reads them.
        /// </summary>
        public static StringAtom CheckStateIndeterminate = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
        /// <summary>
        /// The underscore in 'Constants_CheckBoxValue' is part of the type segment of the text, not
        /// a separator.
        /// </summary>
        public static StringAtom CheckBoxGrayedValue = new StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
        public static StringAtom CheckStateChecked = new StringAtom("System.Windows.Forms.CheckState.Checked");
        public static StringAtom CheckBoxCheckedValue = new StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
        public static StringAtom CheckStateUnchecked = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
        public static StringAtom CheckBoxUncheckedValue = new StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
        /// <summary>
        /// Two different property names, 'CheckState' and 'Checked', are held as separate atoms.
        /// Neither carries a type prefix.
        /// </summary>
        public static StringAtom CheckStateProperty = new StringAtom("CheckState");
        public static StringAtom CheckedProperty = new StringAtom("Checked");
        public static StringAtom WrappedStyleValue = new StringAtom("ssWrapped");
        public static StringAtom StandardStyleValue = new StringAtom("ssStandard");
        public static StringAtom CheckAlignProperty = new StringAtom("CheckAlign");
        public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
        /// <summary>
        /// Method names are stored without parentheses or arguments, so code that needs a call form
        /// must add them itself.
        /// </summary>
        public static StringAtom RefreshMethod = new StringAtom("Refresh");
        public static StringAtom ToStringMethod = new StringAtom("ToString");
        public static StringAtom TagProperty = new StringAtom("Tag");
        public static StringAtom IndexProperty = new StringAtom("Index");
        /// <summary>
        /// Property names are bare identifiers with no type prefix. Related names, such as the
        /// three Marquee and three Flood names below, are separate atoms rather than one shared
        /// prefix.
        /// </summary>
        public static StringAtom RoundedCornersProperty = new StringAtom("RoundedCorners");
        public static StringAtom PictureUseMaskProperty = new StringAtom("PictureUseMask");
        public static StringAtom PictureMaskColorProperty = new StringAtom("PictureMaskColor");
        public static StringAtom IPictureDispName = new StringAtom("IPictureDisp");
        /// <summary>
        /// The leading dot is part of the text, which makes this a member-access suffix rather than
        /// a bare name: 'x' followed by it reads 'x.Picture'. PictureBackgroundMemberName has the
        /// same form.
        /// </summary>
        public static StringAtom PictureMemberName = new StringAtom(".Picture");
        public static StringAtom OutlineProperty = new StringAtom("Outline");
        public static StringAtom MarqueeStyleProperty = new StringAtom("MarqueeStyle");
        public static StringAtom MarqueeDirectionProperty = new StringAtom("MarqueeDirection");
        public static StringAtom MarqueeDelayProperty = new StringAtom("MarqueeDelay");
        public static StringAtom FloodShowPctProperty = new StringAtom("FloodShowPct");
        public static StringAtom FloodPercentProperty = new StringAtom("FloodPercent");
        public static StringAtom FloodColorProperty = new StringAtom("FloodColor");
        public static StringAtom FontProperty = new StringAtom("Font");
        public static StringAtom DataFieldProperty = new StringAtom("DataField");
        public static StringAtom DragIconProperty = new StringAtom("DragIcon");
        public static StringAtom CaptionStyleProperty = new StringAtom("CaptionStyle");
        public static StringAtom CaptionProperty = new StringAtom("Caption");
        public static StringAtom BorderWidthProperty = new StringAtom("BorderWidth");
        public static StringAtom BevelWidthProperty = new StringAtom("BevelWidth");
        /// <summary>
        /// All three members of the BorderStyle enum are present. Each is spelled as
        /// BorderStyleTypeName plus a dot and the member name.
        /// </summary>
        public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle");
        public static StringAtom BevelInnerProperty = new StringAtom("BevelInner");
        public static StringAtom BackStyleProperty = new StringAtom("BackStyle");
        public static StringAtom BackColorProperty = new StringAtom("BackColor");
        public static StringAtom AutoSizeProperty = new StringAtom("AutoSize");
        public static StringAtom TextAlignProperty = new StringAtom("TextAlign");
        public static StringAtom AlignmentProperty = new StringAtom("Alignment");
        /// <summary>
        /// These nine ContentAlignment texts cover the full three-by-three grid. For each column
        /// (Center, then Right, then Left) the rows run Bottom, Middle, Top. Each equals
        /// ContentAlignmentTypeName plus a dot and the member, for example
        /// 'System.Drawing.ContentAlignment' + '.TopLeft' for the last one.
        /// </summary>
        public static StringAtom ContentAlignmentBottomCenterValue = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");
        public static StringAtom ContentAlignmentMiddleCenterValue = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
        public static StringAtom ContentAlignmentTopCenterValue = new StringAtom("System.Drawing.ContentAlignment.TopCenter");
        public static StringAtom ContentAlignmentBottomRightValue = new StringAtom("System.Drawing.ContentAlignment.BottomRight");
        public static StringAtom ContentAlignmentMiddleRightValue = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
        public static StringAtom ContentAlignmentTopRightValue = new StringAtom("System.Drawing.ContentAlignment.TopRight");
        public static StringAtom ContentAlignmentBottomLeftValue = new StringAtom("System.Drawing.ContentAlignment.BottomLeft");
        public static StringAtom ContentAlignmentMiddleLeftValue = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
        public static StringAtom ContentAlignmentTopLeftValue = new StringAtom("System.Drawing.ContentAlignment.TopLeft");
        /// <summary>
        /// These five DockStyle member texts all share the 'System.Windows.Forms.DockStyle.'
        /// prefix. Unlike BorderStyle or ImageLayout, no separate atom holds the bare enum type
        /// name.
        /// </summary>
        public static StringAtom DockStyleRightValue = new StringAtom("System.Windows.Forms.DockStyle.Right");
        public static StringAtom DockStyleLeftValue = new StringAtom("System.Windows.Forms.DockStyle.Left");
        public static StringAtom DockStyleBottomValue = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
        public static StringAtom DockStyleTopValue = new StringAtom("System.Windows.Forms.DockStyle.Top");
        public static StringAtom DockStyleNoneValue = new StringAtom("System.Windows.Forms.DockStyle.None");
        public static StringAtom DockProperty = new StringAtom("Dock");
        /// <summary>
        /// These four names keep their leading underscore as part of the text, so
        /// CaptionFieldProperty ('_Caption') and CaptionProperty ('Caption') are distinct atoms.
        /// </summary>
        public static StringAtom VersionProperty = new StringAtom("_Version");
        public static StringAtom ExtentYProperty = new StringAtom("_ExtentY");
        public static StringAtom ExtentXProperty = new StringAtom("_ExtentX");
        public static StringAtom CaptionFieldProperty = new StringAtom("_Caption");
        /// <summary>
        /// 'TagVariant' and 'Tag' are separate atoms with different texts. Neither is derived from
        /// the other.
        /// </summary>
        public static StringAtom TagVariantProperty = new StringAtom("TagVariant");
        /// <summary>
        /// Full type names of three Windows Forms control classes are spread through the list:
        /// CheckBox above, Panel here and GroupBox further down.
        /// </summary>
        public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
        public static StringAtom VisibleProperty = new StringAtom("Visible");
        public static StringAtom TabIndexProperty = new StringAtom("TabIndex");
        public static StringAtom PictureFramesProperty = new StringAtom("PictureFrames");
        /// <summary>
        /// Three ImageLayout members, each equal to ImageLayoutTypeName followed by a dot and the
        /// member name. Appending '.Tile' to that type name gives this value.
        /// </summary>
        public static StringAtom ImageLayoutTileValue = new StringAtom("System.Windows.Forms.ImageLayout.Tile");
        public static StringAtom ImageLayoutStretchValue = new StringAtom("System.Windows.Forms.ImageLayout.Stretch");
        public static StringAtom ImageLayoutCenterValue = new StringAtom("System.Windows.Forms.ImageLayout.Center");
        public static StringAtom BackgroundImageLayoutProperty = new StringAtom("BackgroundImageLayout");
        /// <summary>
        /// Full type name of System.Drawing.Image. It is distinct from ImageLayoutTypeName, even
        /// though both sit near the image-related property names.
        /// </summary>
        public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
        public static StringAtom PictureBackgroundMemberName = new StringAtom(".PictureBackground");
        /// <summary>
        /// These are plain identifiers with no dots or parentheses. 'resources' is all lower case,
        /// and the case is kept as written.
        /// </summary>
        public static StringAtom GetObjectMethod = new StringAtom("GetObject");
        public static StringAtom ResourcesName = new StringAtom("resources");
        public static StringAtom CTypeName = new StringAtom("CType");
        public static StringAtom BackgroundImageProperty = new StringAtom("BackgroundImage");
        public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
        public static StringAtom CustomCursorValue = new StringAtom("ccCustom");
        /// <summary>
        /// The integer atoms hold 99 and then 15 down to 0, seventeen values in all, written as
        /// long literals. They are interleaved with fourteen cursor-name atoms, but the class ties
        /// no integer to any name. Their positions cannot pair them one-to-one either: 99 and 15
        /// sit side by side, as do 5 and 4, with no name between.
        /// </summary>
        public static IntegerAtom CursorCode99Value = new IntegerAtom(99L);
        public static IntegerAtom CursorCode15Value = new IntegerAtom(15L);
        public static StringAtom HelpCursorTypeName = new StringAtom("System.Windows.Forms.Cursors.Help");
        public static IntegerAtom CursorCode14Value = new IntegerAtom(14L);
        public static StringAtom AppStartingCursorName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
        public static IntegerAtom CursorCode13Value = new IntegerAtom(13L);
        public static StringAtom NoCursorName = new StringAtom("System.Windows.Forms.Cursors.No");
        public static IntegerAtom CursorCode12Value = new IntegerAtom(12L);
        public static StringAtom WaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        public static IntegerAtom CursorCode11Value = new IntegerAtom(11L);
        public static StringAtom UpArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
        public static IntegerAtom CursorCode10Value = new IntegerAtom(10L);
        public static StringAtom SizeWECursorName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
        public static IntegerAtom CursorCode9Value = new IntegerAtom(9L);
        public static StringAtom SizeNWSECursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        public static IntegerAtom CursorCode8Value = new IntegerAtom(8L);
        public static StringAtom SizeNSCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
        public static IntegerAtom CursorCode7Value = new IntegerAtom(7L);
        public static StringAtom SizeNESWCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        public static IntegerAtom CursorCode6Value = new IntegerAtom(6L);
        public static StringAtom SizeAllCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
        public static IntegerAtom CursorCode5Value = new IntegerAtom(5L);
        public static IntegerAtom CursorCode4Value = new IntegerAtom(4L);
        public static StringAtom IBeamCursorName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
        public static IntegerAtom CursorCode3Value = new IntegerAtom(3L);
        public static StringAtom CrossCursorName = new StringAtom("System.Windows.Forms.Cursors.Cross");
        public static IntegerAtom CursorCode2Value = new IntegerAtom(2L);
        public static StringAtom ArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
        public static IntegerAtom CursorCode1Value = new IntegerAtom(1L);
        public static StringAtom DefaultCursorName = new StringAtom("System.Windows.Forms.Cursors.Default");
        public static IntegerAtom CursorCode0Value = new IntegerAtom(0L);
        /// <summary>
        /// Bare property name 'Cursor'. CursorTypeName near the top holds the full
        /// 'System.Windows.Forms.Cursor' type name, while the member texts above use the plural
        /// 'Cursors' class.
        /// </summary>
        public static StringAtom CursorProperty = new StringAtom("Cursor");
        /// <summary>
        /// A two-part dotted path, held as one atom rather than two, with no parentheses after
        /// ToInt32.
        /// </summary>
        public static StringAtom HandleToInt32Member = new StringAtom("Handle.ToInt32");
        public static StringAtom ForeColorProperty = new StringAtom("ForeColor");
        public static StringAtom EnabledProperty = new StringAtom("Enabled");
        public static StringAtom ParentProperty = new StringAtom("Parent");
        public static StringAtom TextProperty = new StringAtom("Text");
        public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
        /// <summary>
        /// All four FlatStyle members, each being FlatStyleTypeName plus a dot and the member name.
        /// That type name is declared after them, which leaves every value unchanged.
        /// </summary>
        public static StringAtom FlatStyleFlatValue = new StringAtom("System.Windows.Forms.FlatStyle.Flat");
        public static StringAtom FlatStylePopupValue = new StringAtom("System.Windows.Forms.FlatStyle.Popup");
        public static StringAtom FlatStyleStandardValue = new StringAtom("System.Windows.Forms.FlatStyle.Standard");
        public static StringAtom FlatStyleSystemValue = new StringAtom("System.Windows.Forms.FlatStyle.System");
        /// <summary>
        /// TypeMapsKey, InheritanceKey and ActiveXToIntrinsicKey are written in upper case, unlike
        /// the mixed-case property names. A case-sensitive comparison depends on that exact case.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the one before 'Intrinsic' are both part of the text.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom FlatStyleTypeName = new StringAtom("System.Windows.Forms.FlatStyle");
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyStringValue = new StringAtom("");
	}
}
