/*
 * Holds a shared table of s-expression values: 157 compound rule slots, followed by string and
 * integer atoms. The atoms name Windows Forms types, enumeration members, control properties,
 * cursors and a few keywords. Every member is a public static field and the class has no methods,
 * so all code in the application domain reads and writes the same objects. The atoms are built by
 * static field initializers, which run in textual order the first time the type is touched. No
 * initializer reads another field, so that order does not change any value. The rule slots start
 * as null, and nothing in this class assigns them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_TTDifdl_drarovel
{
	using System;
	using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	/// <summary>
	/// The attribute opts the type into runtime serialization. Formatters only write instance
	/// state, and every field here is static, so a serialized instance carries none of the rules or
	/// atoms. The table exists only in static memory and is rebuilt from the initializers when the
	/// type loads again.
	/// </summary>
	[Serializable]
	public class ControlMappingTable
	{
		/// <summary>
		/// Each MappingRuleN slot holds one compound s-expression and starts as null. The slots run
		/// from 1 through 157 with no gaps and no array behind them, so a rule can only be reached
		/// by naming its field, and adding a rule means adding a field. The fields are public,
		/// static and not readonly, so one assignment replaces the value for every reader at once.
		/// No lock orders reads against writes. Reading a slot before anything assigns it yields
		/// null, and a member access on that null throws NullReferenceException.
		/// </summary>
		public static compounds.Compound MappingRule1 = null;
		public static compounds.Compound MappingRule2 = null;
		public static compounds.Compound MappingRule3 = null;
		public static compounds.Compound MappingRule4 = null;
		public static compounds.Compound MappingRule5 = null;
		public static compounds.Compound MappingRule6 = null;
		public static compounds.Compound MappingRule7 = null;
		public static compounds.Compound MappingRule8 = null;
		public static compounds.Compound MappingRule9 = null;
		public static compounds.Compound MappingRule10 = null;
		public static compounds.Compound MappingRule11 = null;
		public static compounds.Compound MappingRule12 = null;
		public static compounds.Compound MappingRule13 = null;
		public static compounds.Compound MappingRule14 = null;
		public static compounds.Compound MappingRule15 = null;
		public static compounds.Compound MappingRule16 = null;
		public static compounds.Compound MappingRule17 = null;
		public static compounds.Compound MappingRule18 = null;
		public static compounds.Compound MappingRule19 = null;
		public static compounds.Compound MappingRule20 = null;
		public static compounds.Compound MappingRule21 = null;
		public static compounds.Compound MappingRule22 = null;
		public static compounds.Compound MappingRule23 = null;
		public static compounds.Compound MappingRule24 = null;
		public static compounds.Compound MappingRule25 = null;
		public static compounds.Compound MappingRule26 = null;
		public static compounds.Compound MappingRule27 = null;
		public static compounds.Compound MappingRule28 = null;
		public static compounds.Compound MappingRule29 = null;
		public static compounds.Compound MappingRule30 = null;
		public static compounds.Compound MappingRule31 = null;
		public static compounds.Compound MappingRule32 = null;
		public static compounds.Compound MappingRule33 = null;
		public static compounds.Compound MappingRule34 = null;
		public static compounds.Compound MappingRule35 = null;
		public static compounds.Compound MappingRule36 = null;
		public static compounds.Compound MappingRule37 = null;
		public static compounds.Compound MappingRule38 = null;
		public static compounds.Compound MappingRule39 = null;
		public static compounds.Compound MappingRule40 = null;
		public static compounds.Compound MappingRule41 = null;
		public static compounds.Compound MappingRule42 = null;
		public static compounds.Compound MappingRule43 = null;
		public static compounds.Compound MappingRule44 = null;
		public static compounds.Compound MappingRule45 = null;
		public static compounds.Compound MappingRule46 = null;
		public static compounds.Compound MappingRule47 = null;
		public static compounds.Compound MappingRule48 = null;
		public static compounds.Compound MappingRule49 = null;
		public static compounds.Compound MappingRule50 = null;
		public static compounds.Compound MappingRule51 = null;
		public static compounds.Compound MappingRule52 = null;
		public static compounds.Compound MappingRule53 = null;
		public static compounds.Compound MappingRule54 = null;
		public static compounds.Compound MappingRule55 = null;
		public static compounds.Compound MappingRule56 = null;
		public static compounds.Compound MappingRule57 = null;
		public static compounds.Compound MappingRule58 = null;
		public static compounds.Compound MappingRule59 = null;
		public static compounds.Compound MappingRule60 = null;
		public static compounds.Compound MappingRule61 = null;
		public static compounds.Compound MappingRule62 = null;
		public static compounds.Compound MappingRule63 = null;
		public static compounds.Compound MappingRule64 = null;
		public static compounds.Compound MappingRule65 = null;
		public static compounds.Compound MappingRule66 = null;
		public static compounds.Compound MappingRule67 = null;
		public static compounds.Compound MappingRule68 = null;
		public static compounds.Compound MappingRule69 = null;
		public static compounds.Compound MappingRule70 = null;
		public static compounds.Compound MappingRule71 = null;
		public static compounds.Compound MappingRule72 = null;
		public static compounds.Compound MappingRule73 = null;
		public static compounds.Compound MappingRule74 = null;
		public static compounds.Compound MappingRule75 = null;
		public static compounds.Compound MappingRule76 = null;
		public static compounds.Compound MappingRule77 = null;
		public static compounds.Compound MappingRule78 = null;
		public static compounds.Compound MappingRule79 = null;
		public static compounds.Compound MappingRule80 = null;
		public static compounds.Compound MappingRule81 = null;
		public static compounds.Compound MappingRule82 = null;
		public static compounds.Compound MappingRule83 = null;
		public static compounds.Compound MappingRule84 = null;
		public static compounds.Compound MappingRule85 = null;
		public static compounds.Compound MappingRule86 = null;
		public static compounds.Compound MappingRule87 = null;
		public static compounds.Compound MappingRule88 = null;
		public static compounds.Compound MappingRule89 = null;
		public static compounds.Compound MappingRule90 = null;
		public static compounds.Compound MappingRule91 = null;
		public static compounds.Compound MappingRule92 = null;
		public static compounds.Compound MappingRule93 = null;
		public static compounds.Compound MappingRule94 = null;
		public static compounds.Compound MappingRule95 = null;
		public static compounds.Compound MappingRule96 = null;
		public static compounds.Compound MappingRule97 = null;
		public static compounds.Compound MappingRule98 = null;
		public static compounds.Compound MappingRule99 = null;
		public static compounds.Compound MappingRule100 = null;
		public static compounds.Compound MappingRule101 = null;
		public static compounds.Compound MappingRule102 = null;
		public static compounds.Compound MappingRule103 = null;
		public static compounds.Compound MappingRule104 = null;
		public static compounds.Compound MappingRule105 = null;
		public static compounds.Compound MappingRule106 = null;
		public static compounds.Compound MappingRule107 = null;
		public static compounds.Compound MappingRule108 = null;
		public static compounds.Compound MappingRule109 = null;
		public static compounds.Compound MappingRule110 = null;
		public static compounds.Compound MappingRule111 = null;
		public static compounds.Compound MappingRule112 = null;
		public static compounds.Compound MappingRule113 = null;
		public static compounds.Compound MappingRule114 = null;
		public static compounds.Compound MappingRule115 = null;
		public static compounds.Compound MappingRule116 = null;
		public static compounds.Compound MappingRule117 = null;
		public static compounds.Compound MappingRule118 = null;
		public static compounds.Compound MappingRule119 = null;
		public static compounds.Compound MappingRule120 = null;
		public static compounds.Compound MappingRule121 = null;
		public static compounds.Compound MappingRule122 = null;
		public static compounds.Compound MappingRule123 = null;
		public static compounds.Compound MappingRule124 = null;
		public static compounds.Compound MappingRule125 = null;
		public static compounds.Compound MappingRule126 = null;
		public static compounds.Compound MappingRule127 = null;
		public static compounds.Compound MappingRule128 = null;
		public static compounds.Compound MappingRule129 = null;
		public static compounds.Compound MappingRule130 = null;
		public static compounds.Compound MappingRule131 = null;
		public static compounds.Compound MappingRule132 = null;
		public static compounds.Compound MappingRule133 = null;
		public static compounds.Compound MappingRule134 = null;
		public static compounds.Compound MappingRule135 = null;
		public static compounds.Compound MappingRule136 = null;
		public static compounds.Compound MappingRule137 = null;
		public static compounds.Compound MappingRule138 = null;
		public static compounds.Compound MappingRule139 = null;
		public static compounds.Compound MappingRule140 = null;
		public static compounds.Compound MappingRule141 = null;
		public static compounds.Compound MappingRule142 = null;
		public static compounds.Compound MappingRule143 = null;
		public static compounds.Compound MappingRule144 = null;
		public static compounds.Compound MappingRule145 = null;
		public static compounds.Compound MappingRule146 = null;
		public static compounds.Compound MappingRule147 = null;
		/// <summary>
		/// This is the last rule slot. Everything after it is an atom built by an initializer, so
		/// those fields are non-null as soon as the type is initialized, unlike the rule slots
		/// above.
		/// </summary>
		public static compounds.Compound MappingRule148 = null;
		public static compounds.Compound MappingRule149 = null;
		public static compounds.Compound MappingRule150 = null;
		public static compounds.Compound MappingRule151 = null;
		public static compounds.Compound MappingRule152 = null;
		public static compounds.Compound MappingRule153 = null;
		public static compounds.Compound MappingRule154 = null;
		public static compounds.Compound MappingRule155 = null;
		public static compounds.Compound MappingRule156 = null;
		public static compounds.Compound MappingRule157 = null;
		/// <summary>
		/// Each StringAtom wraps one literal string and is created once during type initialization.
		/// Every reader shares that instance. A qualified name such as this one is stored as a
		/// single dotted string, not as separate segments, so the whole path is one value.
		/// </summary>
		public static atoms.StringAtom SsCheckValueName = new atoms.StringAtom("Threed.SSCheck.Value");
		public static atoms.StringAtom CheckStateTypeName = new atoms.StringAtom("System.Windows.Forms.CheckState");
		/// <summary>
		/// The check-state names sit in pairs with the check-value constant names. Indeterminate
		/// comes beside ssCBGrayed, Checked beside ssCBChecked, and Unchecked beside ssCBUnchecked.
		/// The table only stores these six strings; no field here links one member of a pair to the
		/// other.
		/// </summary>
		public static atoms.StringAtom IndeterminateCheckStateName = new atoms.StringAtom("System.Windows.Forms.CheckState.Indeterminate");
		public static atoms.StringAtom GrayedCheckValueName = new atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
		public static atoms.StringAtom CheckedCheckStateName = new atoms.StringAtom("System.Windows.Forms.CheckState.Checked");
		public static atoms.StringAtom CheckedCheckValueName = new atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
		public static atoms.StringAtom UncheckedCheckStateName = new atoms.StringAtom("System.Windows.Forms.CheckState.Unchecked");
		public static atoms.StringAtom UncheckedCheckValueName = new atoms.StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
		/// <summary>
		/// CheckState and Checked are kept as two separate bare member names, without a type
		/// prefix, unlike the qualified CheckState enumeration members just above them.
		/// </summary>
		public static atoms.StringAtom CheckStateMemberName = new atoms.StringAtom("CheckState");
		public static atoms.StringAtom CheckedMemberName = new atoms.StringAtom("Checked");
		/// <summary>
		/// ssWrapped and ssStandard are stored bare, with no enclosing type, while most enumeration
		/// members in this table are fully qualified. These two values therefore hold only the
		/// short member text.
		/// </summary>
		public static atoms.StringAtom WrappedStyleName = new atoms.StringAtom("ssWrapped");
		public static atoms.StringAtom StandardStyleName = new atoms.StringAtom("ssStandard");
		public static atoms.StringAtom CheckAlignName = new atoms.StringAtom("CheckAlign");
		public static atoms.StringAtom CheckBoxTypeName = new atoms.StringAtom("System.Windows.Forms.CheckBox");
		public static atoms.StringAtom RefreshMethodName = new atoms.StringAtom("Refresh");
		public static atoms.StringAtom ToStringMethodName = new atoms.StringAtom("ToString");
		public static atoms.StringAtom TagName = new atoms.StringAtom("Tag");
		public static atoms.StringAtom IndexName = new atoms.StringAtom("Index");
		public static atoms.StringAtom RoundedCornersName = new atoms.StringAtom("RoundedCorners");
		public static atoms.StringAtom PictureUseMaskName = new atoms.StringAtom("PictureUseMask");
		public static atoms.StringAtom PictureMaskColorName = new atoms.StringAtom("PictureMaskColor");
		public static atoms.StringAtom PictureDispTypeName = new atoms.StringAtom("IPictureDisp");
		/// <summary>
		/// The leading dot is part of the stored string, unlike the plain property names around it.
		/// So this value is the text ".Picture", not "Picture", and the same holds for
		/// ".PictureBackground" further down.
		/// </summary>
		public static atoms.StringAtom PictureMemberName = new atoms.StringAtom(".Picture");
		public static atoms.StringAtom OutlineName = new atoms.StringAtom("Outline");
		public static atoms.StringAtom MarqueeStyleName = new atoms.StringAtom("MarqueeStyle");
		public static atoms.StringAtom MarqueeDirectionName = new atoms.StringAtom("MarqueeDirection");
		public static atoms.StringAtom MarqueeDelayName = new atoms.StringAtom("MarqueeDelay");
		public static atoms.StringAtom FloodShowPctName = new atoms.StringAtom("FloodShowPct");
		public static atoms.StringAtom FloodPercentName = new atoms.StringAtom("FloodPercent");
		public static atoms.StringAtom FloodColorName = new atoms.StringAtom("FloodColor");
		public static atoms.StringAtom FontName = new atoms.StringAtom("Font");
		public static atoms.StringAtom DataFieldName = new atoms.StringAtom("DataField");
		public static atoms.StringAtom DragIconName = new atoms.StringAtom("DragIcon");
		public static atoms.StringAtom CaptionStyleName = new atoms.StringAtom("CaptionStyle");
		public static atoms.StringAtom CaptionName = new atoms.StringAtom("Caption");
		public static atoms.StringAtom BorderWidthName = new atoms.StringAtom("BorderWidth");
		public static atoms.StringAtom BevelWidthName = new atoms.StringAtom("BevelWidth");
		/// <summary>
		/// Three BorderStyle members are stored fully qualified: FixedSingle, Fixed3D and None. The
		/// bare property name BorderStyle follows them as a separate atom.
		/// </summary>
		public static atoms.StringAtom FixedSingleBorderName = new atoms.StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static atoms.StringAtom Fixed3DBorderName = new atoms.StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static atoms.StringAtom NoBorderName = new atoms.StringAtom("System.Windows.Forms.BorderStyle.None");
		public static atoms.StringAtom BorderStyleName = new atoms.StringAtom("BorderStyle");
		public static atoms.StringAtom BevelInnerName = new atoms.StringAtom("BevelInner");
		public static atoms.StringAtom BackStyleName = new atoms.StringAtom("BackStyle");
		public static atoms.StringAtom BackColorName = new atoms.StringAtom("BackColor");
		public static atoms.StringAtom AutoSizeName = new atoms.StringAtom("AutoSize");
		public static atoms.StringAtom TextAlignName = new atoms.StringAtom("TextAlign");
		public static atoms.StringAtom AlignmentName = new atoms.StringAtom("Alignment");
		/// <summary>
		/// These nine ContentAlignment members cover every pairing of Top, Middle and Bottom with
		/// Left, Center and Right, three rows by three columns. Each one is stored as a full dotted
		/// path.
		/// </summary>
		public static atoms.StringAtom BottomCenterAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.BottomCenter");
		public static atoms.StringAtom MiddleCenterAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
		public static atoms.StringAtom TopCenterAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.TopCenter");
		public static atoms.StringAtom BottomRightAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.BottomRight");
		public static atoms.StringAtom MiddleRightAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.MiddleRight");
		public static atoms.StringAtom TopRightAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.TopRight");
		public static atoms.StringAtom BottomLeftAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.BottomLeft");
		public static atoms.StringAtom MiddleLeftAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
		public static atoms.StringAtom TopLeftAlignName = new atoms.StringAtom("System.Drawing.ContentAlignment.TopLeft");
		/// <summary>
		/// Five DockStyle members are stored here: Right, Left, Bottom, Top and None. The bare
		/// property name Dock follows them.
		/// </summary>
		public static atoms.StringAtom RightDockName = new atoms.StringAtom("System.Windows.Forms.DockStyle.Right");
		public static atoms.StringAtom LeftDockName = new atoms.StringAtom("System.Windows.Forms.DockStyle.Left");
		public static atoms.StringAtom BottomDockName = new atoms.StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static atoms.StringAtom TopDockName = new atoms.StringAtom("System.Windows.Forms.DockStyle.Top");
		public static atoms.StringAtom NoDockName = new atoms.StringAtom("System.Windows.Forms.DockStyle.None");
		public static atoms.StringAtom DockName = new atoms.StringAtom("Dock");
		/// <summary>
		/// These four names keep a leading underscore. LegacyCaptionName holds "_Caption", which is
		/// a different string from CaptionName's "Caption" declared above, so the two never hold
		/// equal text.
		/// </summary>
		public static atoms.StringAtom VersionName = new atoms.StringAtom("_Version");
		public static atoms.StringAtom ExtentYName = new atoms.StringAtom("_ExtentY");
		public static atoms.StringAtom ExtentXName = new atoms.StringAtom("_ExtentX");
		public static atoms.StringAtom LegacyCaptionName = new atoms.StringAtom("_Caption");
		public static atoms.StringAtom TagVariantName = new atoms.StringAtom("TagVariant");
		/// <summary>
		/// The Panel type name is stored fully qualified, like the CheckBox and GroupBox type names
		/// elsewhere in the table.
		/// </summary>
		public static atoms.StringAtom PanelTypeName = new atoms.StringAtom("System.Windows.Forms.Panel");
		public static atoms.StringAtom VisibleName = new atoms.StringAtom("Visible");
		public static atoms.StringAtom TabIndexName = new atoms.StringAtom("TabIndex");
		public static atoms.StringAtom PictureFramesName = new atoms.StringAtom("PictureFrames");
		/// <summary>
		/// Three ImageLayout members are stored here (Tile, Stretch and Center), followed by the
		/// bare BackgroundImageLayout property name and the qualified Image type.
		/// </summary>
		public static atoms.StringAtom TileImageLayoutName = new atoms.StringAtom("System.Windows.Forms.ImageLayout.Tile");
		public static atoms.StringAtom StretchImageLayoutName = new atoms.StringAtom("System.Windows.Forms.ImageLayout.Stretch");
		public static atoms.StringAtom CenterImageLayoutName = new atoms.StringAtom("System.Windows.Forms.ImageLayout.Center");
		public static atoms.StringAtom BackgroundImageLayoutName = new atoms.StringAtom("BackgroundImageLayout");
		public static atoms.StringAtom ImageTypeName = new atoms.StringAtom("System.Drawing.Image");
		public static atoms.StringAtom PictureBackgroundMemberName = new atoms.StringAtom(".PictureBackground");
		/// <summary>
		/// These four atoms hold plain identifiers: the method name GetObject, the name resources,
		/// the Visual Basic conversion operator name CType, and the property name BackgroundImage.
		/// </summary>
		public static atoms.StringAtom GetObjectName = new atoms.StringAtom("GetObject");
		public static atoms.StringAtom ResourcesName = new atoms.StringAtom("resources");
		public static atoms.StringAtom CTypeName = new atoms.StringAtom("CType");
		public static atoms.StringAtom BackgroundImageName = new atoms.StringAtom("BackgroundImage");
		/// <summary>
		/// The text "match-case!" contains a hyphen and an exclamation mark. That makes it the only
		/// entry here that is not a valid .NET identifier or dotted path.
		/// </summary>
		public static atoms.StringAtom MatchCaseName = new atoms.StringAtom("match-case!");
		public static atoms.StringAtom CcCustomName = new atoms.StringAtom("ccCustom");
		/// <summary>
		/// Each IntegerAtom is built from a long literal, so its constructor receives a 64-bit
		/// value. Each field's name matches its value: Constant99Value holds 99, and so on.
		/// Seventeen integer atoms run 99, then 15 down to 0, with fourteen qualified Cursors names
		/// between them. The pairing is not uniform: Constant99Value is followed directly by
		/// Constant15Value, and Constant5Value by Constant4Value, with no cursor name between.
		/// Declaration order alone therefore does not pair every number with a name, and no field
		/// records such a pairing.
		/// </summary>
		public static atoms.IntegerAtom Constant99Value = new atoms.IntegerAtom(99L);
		public static atoms.IntegerAtom Constant15Value = new atoms.IntegerAtom(15L);
		public static atoms.StringAtom HelpCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.Help");
		public static atoms.IntegerAtom Constant14Value = new atoms.IntegerAtom(14L);
		public static atoms.StringAtom AppStartingCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.AppStarting");
		public static atoms.IntegerAtom Constant13Value = new atoms.IntegerAtom(13L);
		public static atoms.StringAtom NoCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.No");
		public static atoms.IntegerAtom Constant12Value = new atoms.IntegerAtom(12L);
		public static atoms.StringAtom WaitCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static atoms.IntegerAtom Constant11Value = new atoms.IntegerAtom(11L);
		public static atoms.StringAtom UpArrowCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static atoms.IntegerAtom Constant10Value = new atoms.IntegerAtom(10L);
		public static atoms.StringAtom SizeWeCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static atoms.IntegerAtom Constant9Value = new atoms.IntegerAtom(9L);
		public static atoms.StringAtom SizeNwseCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static atoms.IntegerAtom Constant8Value = new atoms.IntegerAtom(8L);
		public static atoms.StringAtom SizeNsCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static atoms.IntegerAtom Constant7Value = new atoms.IntegerAtom(7L);
		public static atoms.StringAtom SizeNeswCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static atoms.IntegerAtom Constant6Value = new atoms.IntegerAtom(6L);
		public static atoms.StringAtom SizeAllCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static atoms.IntegerAtom Constant5Value = new atoms.IntegerAtom(5L);
		public static atoms.IntegerAtom Constant4Value = new atoms.IntegerAtom(4L);
		public static atoms.StringAtom IBeamCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static atoms.IntegerAtom Constant3Value = new atoms.IntegerAtom(3L);
		public static atoms.StringAtom CrossCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
		public static atoms.IntegerAtom Constant2Value = new atoms.IntegerAtom(2L);
		public static atoms.StringAtom ArrowCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static atoms.IntegerAtom Constant1Value = new atoms.IntegerAtom(1L);
		/// <summary>
		/// Default is the last cursor name. The bare property name Cursor follows after
		/// Constant0Value.
		/// </summary>
		public static atoms.StringAtom DefaultCursorName = new atoms.StringAtom("System.Windows.Forms.Cursors.Default");
		public static atoms.IntegerAtom Constant0Value = new atoms.IntegerAtom(0L);
		public static atoms.StringAtom CursorName = new atoms.StringAtom("Cursor");
		/// <summary>
		/// "Handle.ToInt32" is a member chain stored as one string. It is not split into a property
		/// name and a method name.
		/// </summary>
		public static atoms.StringAtom HandleToInt32Name = new atoms.StringAtom("Handle.ToInt32");
		public static atoms.StringAtom ForeColorName = new atoms.StringAtom("ForeColor");
		public static atoms.StringAtom EnabledName = new atoms.StringAtom("Enabled");
		public static atoms.StringAtom ParentName = new atoms.StringAtom("Parent");
		public static atoms.StringAtom TextName = new atoms.StringAtom("Text");
		/// <summary>
		/// The GroupBox type name comes before four qualified FlatStyle members (Flat, Popup,
		/// Standard and System). The FlatStyle type name itself comes later, after the upper-case
		/// names.
		/// </summary>
		public static atoms.StringAtom GroupBoxTypeName = new atoms.StringAtom("System.Windows.Forms.GroupBox");
		public static atoms.StringAtom FlatFlatStyleName = new atoms.StringAtom("System.Windows.Forms.FlatStyle.Flat");
		public static atoms.StringAtom PopupFlatStyleName = new atoms.StringAtom("System.Windows.Forms.FlatStyle.Popup");
		public static atoms.StringAtom StandardFlatStyleName = new atoms.StringAtom("System.Windows.Forms.FlatStyle.Standard");
		public static atoms.StringAtom SystemFlatStyleName = new atoms.StringAtom("System.Windows.Forms.FlatStyle.System");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored entirely in upper case. A
		/// case-sensitive comparison treats them as distinct from any mixed-case spelling of the
		/// same words.
		/// </summary>
		public static atoms.StringAtom TypeMapsName = new atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// This name starts with an underscore and joins its parts with underscores, not dots. It
		/// is kept as one literal, like the other names in the table.
		/// </summary>
		public static atoms.StringAtom VbControlExtenderIntrinsicName = new atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static atoms.StringAtom InheritanceName = new atoms.StringAtom("INHERITANCE");
		public static atoms.StringAtom FlatStyleTypeName = new atoms.StringAtom("System.Windows.Forms.FlatStyle");
		public static atoms.StringAtom ActiveXToIntrinsicName = new atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static atoms.StringAtom PlaceholderStringAtom = new atoms.StringAtom("");
	}
}
