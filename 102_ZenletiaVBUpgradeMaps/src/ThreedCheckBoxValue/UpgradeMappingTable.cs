/*
 * Holds, as public static fields of one class, the shared s-expression atoms that mapping code
 * builds from: 207 compound slots declared null, plus string and integer atoms created once when
 * the type is initialized. The string atoms hold Windows Forms and System.Drawing type names, enum
 * member paths and property names, names starting with Threed or ss, upper-case section words and
 * one directive. The integer atoms are named as cursor codes and are declared beside cursor name
 * atoms. Every field is static, so callers reach them through the class name and all code in the
 * process shares the same references.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.ThreedCheckBoxValue
{
	/// <summary>
	/// The attribute lets an instance be serialized, but every field below is static, and
	/// serializers that honour this attribute write instance fields only. A serialized instance
	/// therefore carries none of the atoms or compounds, and deserializing it neither restores nor
	/// changes them.
	/// </summary>
	[Serializable]
	public class UpgradeMappingTable
	{
		/// <summary>
		/// The constructor sets nothing because the class has no instance fields; an instance is
		/// only a handle to the type, and all data is reached through the static members whether or
		/// not an instance exists.
		/// </summary>
		public UpgradeMappingTable()
		{
		}

		/// <summary>
		/// The explicit null matches the default a static reference field would get anyway. Until
		/// some code stores a Compound here, reading any of these 207 slots yields null, so a
		/// caller that dereferences one without checking gets a NullReferenceException. Because the
		/// fields are public and not readonly, an assignment made anywhere replaces the value for
		/// every later reader in the process.
		/// </summary>
		public static Compound MappingCompound001 = null;
		public static Compound MappingCompound002 = null;
		public static Compound MappingCompound003 = null;
		public static Compound MappingCompound004 = null;
		public static Compound MappingCompound005 = null;
		public static Compound MappingCompound006 = null;
		public static Compound MappingCompound007 = null;
		public static Compound MappingCompound008 = null;
		public static Compound MappingCompound009 = null;
		public static Compound MappingCompound010 = null;
		public static Compound MappingCompound011 = null;
		public static Compound MappingCompound012 = null;
		public static Compound MappingCompound013 = null;
		public static Compound MappingCompound014 = null;
		public static Compound MappingCompound015 = null;
		public static Compound MappingCompound016 = null;
		public static Compound MappingCompound017 = null;
		public static Compound MappingCompound018 = null;
		public static Compound MappingCompound019 = null;
		public static Compound MappingCompound020 = null;
		public static Compound MappingCompound021 = null;
		public static Compound MappingCompound022 = null;
		public static Compound MappingCompound023 = null;
		public static Compound MappingCompound024 = null;
		public static Compound MappingCompound025 = null;
		public static Compound MappingCompound026 = null;
		public static Compound MappingCompound027 = null;
		public static Compound MappingCompound028 = null;
		public static Compound MappingCompound029 = null;
		public static Compound MappingCompound030 = null;
		public static Compound MappingCompound031 = null;
		public static Compound MappingCompound032 = null;
		public static Compound MappingCompound033 = null;
		public static Compound MappingCompound034 = null;
		public static Compound MappingCompound035 = null;
		public static Compound MappingCompound036 = null;
		public static Compound MappingCompound037 = null;
		public static Compound MappingCompound038 = null;
		public static Compound MappingCompound039 = null;
		public static Compound MappingCompound040 = null;
		public static Compound MappingCompound041 = null;
		public static Compound MappingCompound042 = null;
		public static Compound MappingCompound043 = null;
		public static Compound MappingCompound044 = null;
		public static Compound MappingCompound045 = null;
		public static Compound MappingCompound046 = null;
		public static Compound MappingCompound047 = null;
		public static Compound MappingCompound048 = null;
		public static Compound MappingCompound049 = null;
		/// <summary>
		/// The numbers are zero-padded to three digits, so the names sort in numeric order as plain
		/// strings: MappingCompound050 sorts before MappingCompound100. Without padding,
		/// Compound100 would sort before Compound50, because the character '1' comes before '5'. A
		/// new slot past 207 keeps that order only while the number stays at three digits.
		/// </summary>
		public static Compound MappingCompound050 = null;
		public static Compound MappingCompound051 = null;
		public static Compound MappingCompound052 = null;
		public static Compound MappingCompound053 = null;
		public static Compound MappingCompound054 = null;
		public static Compound MappingCompound055 = null;
		public static Compound MappingCompound056 = null;
		public static Compound MappingCompound057 = null;
		public static Compound MappingCompound058 = null;
		public static Compound MappingCompound059 = null;
		public static Compound MappingCompound060 = null;
		public static Compound MappingCompound061 = null;
		public static Compound MappingCompound062 = null;
		public static Compound MappingCompound063 = null;
		public static Compound MappingCompound064 = null;
		public static Compound MappingCompound065 = null;
		public static Compound MappingCompound066 = null;
		public static Compound MappingCompound067 = null;
		public static Compound MappingCompound068 = null;
		public static Compound MappingCompound069 = null;
		public static Compound MappingCompound070 = null;
		public static Compound MappingCompound071 = null;
		public static Compound MappingCompound072 = null;
		public static Compound MappingCompound073 = null;
		public static Compound MappingCompound074 = null;
		public static Compound MappingCompound075 = null;
		public static Compound MappingCompound076 = null;
		public static Compound MappingCompound077 = null;
		public static Compound MappingCompound078 = null;
		public static Compound MappingCompound079 = null;
		public static Compound MappingCompound080 = null;
		public static Compound MappingCompound081 = null;
		public static Compound MappingCompound082 = null;
		public static Compound MappingCompound083 = null;
		public static Compound MappingCompound084 = null;
		public static Compound MappingCompound085 = null;
		public static Compound MappingCompound086 = null;
		public static Compound MappingCompound087 = null;
		public static Compound MappingCompound088 = null;
		public static Compound MappingCompound089 = null;
		public static Compound MappingCompound090 = null;
		public static Compound MappingCompound091 = null;
		public static Compound MappingCompound092 = null;
		public static Compound MappingCompound093 = null;
		public static Compound MappingCompound094 = null;
		public static Compound MappingCompound095 = null;
		public static Compound MappingCompound096 = null;
		public static Compound MappingCompound097 = null;
		public static Compound MappingCompound098 = null;
		public static Compound MappingCompound099 = null;
		/// <summary>
		/// Slot 100 is the first whose number needs all three digits, so from here on the padding
		/// adds no leading zero; the naming pattern and the null start are otherwise the same as
		/// for the slots above.
		/// </summary>
		public static Compound MappingCompound100 = null;
		public static Compound MappingCompound101 = null;
		public static Compound MappingCompound102 = null;
		public static Compound MappingCompound103 = null;
		public static Compound MappingCompound104 = null;
		public static Compound MappingCompound105 = null;
		public static Compound MappingCompound106 = null;
		public static Compound MappingCompound107 = null;
		public static Compound MappingCompound108 = null;
		public static Compound MappingCompound109 = null;
		public static Compound MappingCompound110 = null;
		public static Compound MappingCompound111 = null;
		public static Compound MappingCompound112 = null;
		public static Compound MappingCompound113 = null;
		public static Compound MappingCompound114 = null;
		public static Compound MappingCompound115 = null;
		public static Compound MappingCompound116 = null;
		public static Compound MappingCompound117 = null;
		public static Compound MappingCompound118 = null;
		public static Compound MappingCompound119 = null;
		public static Compound MappingCompound120 = null;
		public static Compound MappingCompound121 = null;
		public static Compound MappingCompound122 = null;
		public static Compound MappingCompound123 = null;
		public static Compound MappingCompound124 = null;
		public static Compound MappingCompound125 = null;
		public static Compound MappingCompound126 = null;
		public static Compound MappingCompound127 = null;
		public static Compound MappingCompound128 = null;
		public static Compound MappingCompound129 = null;
		public static Compound MappingCompound130 = null;
		public static Compound MappingCompound131 = null;
		public static Compound MappingCompound132 = null;
		public static Compound MappingCompound133 = null;
		public static Compound MappingCompound134 = null;
		public static Compound MappingCompound135 = null;
		public static Compound MappingCompound136 = null;
		public static Compound MappingCompound137 = null;
		public static Compound MappingCompound138 = null;
		public static Compound MappingCompound139 = null;
		public static Compound MappingCompound140 = null;
		public static Compound MappingCompound141 = null;
		public static Compound MappingCompound142 = null;
		public static Compound MappingCompound143 = null;
		public static Compound MappingCompound144 = null;
		public static Compound MappingCompound145 = null;
		public static Compound MappingCompound146 = null;
		public static Compound MappingCompound147 = null;
		public static Compound MappingCompound148 = null;
		public static Compound MappingCompound149 = null;
		public static Compound MappingCompound150 = null;
		public static Compound MappingCompound151 = null;
		public static Compound MappingCompound152 = null;
		public static Compound MappingCompound153 = null;
		public static Compound MappingCompound154 = null;
		public static Compound MappingCompound155 = null;
		public static Compound MappingCompound156 = null;
		public static Compound MappingCompound157 = null;
		public static Compound MappingCompound158 = null;
		public static Compound MappingCompound159 = null;
		public static Compound MappingCompound160 = null;
		public static Compound MappingCompound161 = null;
		public static Compound MappingCompound162 = null;
		public static Compound MappingCompound163 = null;
		public static Compound MappingCompound164 = null;
		public static Compound MappingCompound165 = null;
		public static Compound MappingCompound166 = null;
		public static Compound MappingCompound167 = null;
		public static Compound MappingCompound168 = null;
		public static Compound MappingCompound169 = null;
		public static Compound MappingCompound170 = null;
		public static Compound MappingCompound171 = null;
		public static Compound MappingCompound172 = null;
		public static Compound MappingCompound173 = null;
		public static Compound MappingCompound174 = null;
		public static Compound MappingCompound175 = null;
		public static Compound MappingCompound176 = null;
		public static Compound MappingCompound177 = null;
		public static Compound MappingCompound178 = null;
		public static Compound MappingCompound179 = null;
		public static Compound MappingCompound180 = null;
		public static Compound MappingCompound181 = null;
		public static Compound MappingCompound182 = null;
		public static Compound MappingCompound183 = null;
		public static Compound MappingCompound184 = null;
		public static Compound MappingCompound185 = null;
		public static Compound MappingCompound186 = null;
		public static Compound MappingCompound187 = null;
		public static Compound MappingCompound188 = null;
		public static Compound MappingCompound189 = null;
		public static Compound MappingCompound190 = null;
		public static Compound MappingCompound191 = null;
		public static Compound MappingCompound192 = null;
		public static Compound MappingCompound193 = null;
		public static Compound MappingCompound194 = null;
		public static Compound MappingCompound195 = null;
		public static Compound MappingCompound196 = null;
		public static Compound MappingCompound197 = null;
		public static Compound MappingCompound198 = null;
		public static Compound MappingCompound199 = null;
		public static Compound MappingCompound200 = null;
		public static Compound MappingCompound201 = null;
		public static Compound MappingCompound202 = null;
		public static Compound MappingCompound203 = null;
		public static Compound MappingCompound204 = null;
		public static Compound MappingCompound205 = null;
		public static Compound MappingCompound206 = null;
		/// <summary>
		/// This is the last compound slot, which puts the count at 207. Any lookup that indexes
		/// these slots by number has to stop at 207, because there is no field for 208.
		/// </summary>
		public static Compound MappingCompound207 = null;

		/// <summary>
		/// Static initializers run in the order they are written, before the first use of the type.
		/// None of the atoms reads another field, so that order changes no value today. A new
		/// initializer that reads a field declared below it would see null, or zero for a value
		/// type, at that moment.
		/// </summary>
		public static StringAtom CursorTypeName = new StringAtom("System.Windows.Forms.Cursor");
		/// <summary>
		/// This value and StandardStyleConstant further down differ only in the case of their first
		/// two letters, "SSStandard" against "ssStandard". Under ordinal string comparison they are
		/// not equal, so the two atoms cannot stand in for each other.
		/// </summary>
		public static StringAtom SSStandardCursorValue = new StringAtom("SSStandard");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom ImageLayoutTypeName = new StringAtom("System.Windows.Forms.ImageLayout");
		public static StringAtom ContentAlignmentTypeName = new StringAtom("System.Drawing.ContentAlignment");
		/// <summary>
		/// Unlike the Windows Forms names, this path starts with Threed and has three parts joined
		/// by dots: a namespace-like prefix, SSCheck and Value.
		/// </summary>
		public static StringAtom SSCheckValuePath = new StringAtom("Threed.SSCheck.Value");
		public static StringAtom CheckStateTypeName = new StringAtom("System.Windows.Forms.CheckState");
		public static StringAtom CheckStateIndeterminateValue = new StringAtom("System.Windows.Forms.CheckState.Indeterminate");
		public static StringAtom GrayedCheckBoxConstant = new StringAtom("Threed.Constants_CheckBoxValue.ssCBGrayed");
		public static StringAtom CheckStateCheckedValue = new StringAtom("System.Windows.Forms.CheckState.Checked");
		public static StringAtom CheckedCheckBoxConstant = new StringAtom("Threed.Constants_CheckBoxValue.ssCBChecked");
		public static StringAtom CheckStateUncheckedValue = new StringAtom("System.Windows.Forms.CheckState.Unchecked");
		public static StringAtom UncheckedCheckBoxConstant = new StringAtom("Threed.Constants_CheckBoxValue.ssCBUnchecked");
		/// <summary>
		/// CheckState and Checked are two separate property-name atoms. Unlike the member-path
		/// atoms above, they carry no namespace or type prefix.
		/// </summary>
		public static StringAtom CheckStatePropertyName = new StringAtom("CheckState");
		public static StringAtom CheckedPropertyName = new StringAtom("Checked");
		/// <summary>
		/// Both style constants here start with lower-case ss. Neither carries a type or namespace
		/// prefix, unlike the CheckState values above.
		/// </summary>
		public static StringAtom WrappedStyleConstant = new StringAtom("ssWrapped");
		public static StringAtom StandardStyleConstant = new StringAtom("ssStandard");
		public static StringAtom CheckAlignPropertyName = new StringAtom("CheckAlign");
		/// <summary>
		/// Every Windows Forms type-name atom in this class spells out the full namespace, as this
		/// one does, and none of them uses a short form such as CheckBox alone.
		/// </summary>
		public static StringAtom CheckBoxTypeName = new StringAtom("System.Windows.Forms.CheckBox");
		public static StringAtom RefreshMethodName = new StringAtom("Refresh");
		public static StringAtom ToStringMethodName = new StringAtom("ToString");
		public static StringAtom TagPropertyName = new StringAtom("Tag");
		public static StringAtom IndexPropertyName = new StringAtom("Index");
		public static StringAtom RoundedCornersPropertyName = new StringAtom("RoundedCorners");
		public static StringAtom PictureUseMaskPropertyName = new StringAtom("PictureUseMask");
		public static StringAtom PictureMaskColorPropertyName = new StringAtom("PictureMaskColor");
		public static StringAtom IPictureDispTypeName = new StringAtom("IPictureDisp");
		/// <summary>
		/// This atom and PictureBackgroundPropertyPath further down are the only property atoms
		/// that start with a dot. Code that joins one to a receiver name gets a dotted member path
		/// without adding a separator, while a bare name such as Caption needs the dot supplied.
		/// </summary>
		public static StringAtom PicturePropertyPath = new StringAtom(".Picture");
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
		public static StringAtom BorderStyleFixedSingleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleFixed3DValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleNoneValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStylePropertyName = new StringAtom("BorderStyle");
		public static StringAtom BevelInnerPropertyName = new StringAtom("BevelInner");
		public static StringAtom BackStylePropertyName = new StringAtom("BackStyle");
		public static StringAtom BackColorPropertyName = new StringAtom("BackColor");
		public static StringAtom AutoSizePropertyName = new StringAtom("AutoSize");
		public static StringAtom TextAlignPropertyName = new StringAtom("TextAlign");
		public static StringAtom AlignmentPropertyName = new StringAtom("Alignment");
		public static StringAtom BottomCenterAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.BottomCenter");
		public static StringAtom MiddleCenterAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.MiddleCenter");
		public static StringAtom TopCenterAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.TopCenter");
		public static StringAtom BottomRightAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.BottomRight");
		public static StringAtom MiddleRightAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.MiddleRight");
		public static StringAtom TopRightAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.TopRight");
		public static StringAtom BottomLeftAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.BottomLeft");
		public static StringAtom MiddleLeftAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.MiddleLeft");
		public static StringAtom TopLeftAlignmentValue = new StringAtom("System.Drawing.ContentAlignment.TopLeft");
		public static StringAtom DockRightValue = new StringAtom("System.Windows.Forms.DockStyle.Right");
		public static StringAtom DockLeftValue = new StringAtom("System.Windows.Forms.DockStyle.Left");
		public static StringAtom DockBottomValue = new StringAtom("System.Windows.Forms.DockStyle.Bottom");
		public static StringAtom DockTopValue = new StringAtom("System.Windows.Forms.DockStyle.Top");
		public static StringAtom DockNoneValue = new StringAtom("System.Windows.Forms.DockStyle.None");
		public static StringAtom DockPropertyName = new StringAtom("Dock");
		/// <summary>
		/// These four names start with an underscore, which sets them apart from the plain property
		/// names around them. They are kept as separate atoms, so CaptionFieldName and
		/// CaptionPropertyName are distinct values.
		/// </summary>
		public static StringAtom VersionFieldName = new StringAtom("_Version");
		public static StringAtom ExtentYFieldName = new StringAtom("_ExtentY");
		public static StringAtom ExtentXFieldName = new StringAtom("_ExtentX");
		public static StringAtom CaptionFieldName = new StringAtom("_Caption");
		/// <summary>
		/// TagVariant is a separate atom from TagPropertyName, which holds plain Tag. A match on
		/// one name does not cover the other.
		/// </summary>
		public static StringAtom TagVariantPropertyName = new StringAtom("TagVariant");
		/// <summary>
		/// Three container type names appear in this class: CheckBox above, Panel here and GroupBox
		/// further down, each fully qualified under System.Windows.Forms.
		/// </summary>
		public static StringAtom PanelTypeName = new StringAtom("System.Windows.Forms.Panel");
		public static StringAtom VisiblePropertyName = new StringAtom("Visible");
		public static StringAtom TabIndexPropertyName = new StringAtom("TabIndex");
		public static StringAtom PictureFramesPropertyName = new StringAtom("PictureFrames");
		public static StringAtom TileImageLayoutValue = new StringAtom("System.Windows.Forms.ImageLayout.Tile");
		public static StringAtom StretchImageLayoutValue = new StringAtom("System.Windows.Forms.ImageLayout.Stretch");
		public static StringAtom CenterImageLayoutValue = new StringAtom("System.Windows.Forms.ImageLayout.Center");
		public static StringAtom BackgroundImageLayoutPropertyName = new StringAtom("BackgroundImageLayout");
		public static StringAtom ImageTypeName = new StringAtom("System.Drawing.Image");
		public static StringAtom PictureBackgroundPropertyPath = new StringAtom(".PictureBackground");
		/// <summary>
		/// GetObject, resources and CType are three plain identifiers with no namespace. Along with
		/// ImageTypeName and BackgroundImagePropertyName, they are the atoms found near the
		/// background-image entries.
		/// </summary>
		public static StringAtom GetObjectMethodName = new StringAtom("GetObject");
		public static StringAtom ResourcesName = new StringAtom("resources");
		public static StringAtom CTypeMethodName = new StringAtom("CType");
		public static StringAtom BackgroundImagePropertyName = new StringAtom("BackgroundImage");
		/// <summary>
		/// The hyphen and the trailing exclamation mark make this string differ from every other
		/// atom here. Any code that compares it has to use exactly this spelling, because under
		/// ordinal comparison "match-case" without the mark is a different string.
		/// </summary>
		public static StringAtom MatchCaseDirective = new StringAtom("match-case!");
		/// <summary>
		/// This string and the integer 99 on the next line are declared together, apart from the
		/// run of codes 0 to 15 below.
		/// </summary>
		public static StringAtom CustomCursorConstant = new StringAtom("ccCustom");
		public static IntegerAtom CustomCursorCode = new IntegerAtom(99L);
		/// <summary>
		/// Fifteen is the highest code in the run from 0 to 15. It is the only code in that run
		/// with no Cursors name atom declared beside it.
		/// </summary>
		public static IntegerAtom CursorCodeFifteen = new IntegerAtom(15L);
		public static StringAtom HelpCursorName = new StringAtom("System.Windows.Forms.Cursors.Help");
		public static IntegerAtom HelpCursorCode = new IntegerAtom(14L);
		public static StringAtom AppStartingCursorName = new StringAtom("System.Windows.Forms.Cursors.AppStarting");
		public static IntegerAtom AppStartingCursorCode = new IntegerAtom(13L);
		public static StringAtom NoCursorName = new StringAtom("System.Windows.Forms.Cursors.No");
		/// <summary>
		/// The literals carry the L suffix, so each IntegerAtom here is built from a long value,
		/// not an int. The numbers run one lower on each pair, from 14 at Help to 11 at WaitCursor.
		/// </summary>
		public static IntegerAtom NoCursorCode = new IntegerAtom(12L);
		public static StringAtom WaitCursorName = new StringAtom("System.Windows.Forms.Cursors.WaitCursor");
		public static IntegerAtom WaitCursorCode = new IntegerAtom(11L);
		public static StringAtom UpArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.UpArrow");
		public static IntegerAtom UpArrowCursorCode = new IntegerAtom(10L);
		public static StringAtom SizeWECursorName = new StringAtom("System.Windows.Forms.Cursors.SizeWE");
		public static IntegerAtom SizeWECursorCode = new IntegerAtom(9L);
		public static StringAtom SizeNWSECursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
		public static IntegerAtom SizeNWSECursorCode = new IntegerAtom(8L);
		public static StringAtom SizeNSCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNS");
		public static IntegerAtom SizeNSCursorCode = new IntegerAtom(7L);
		public static StringAtom SizeNESWCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeNESW");
		public static IntegerAtom SizeNESWCursorCode = new IntegerAtom(6L);
		public static StringAtom SizeAllCursorName = new StringAtom("System.Windows.Forms.Cursors.SizeAll");
		public static IntegerAtom SizeAllCursorCode = new IntegerAtom(5L);
		/// <summary>
		/// The order flips here, so the integer comes before its name for IBeam, Cross, Arrow and
		/// Default. The pairing of code and name stays the same.
		/// </summary>
		public static IntegerAtom IBeamCursorCode = new IntegerAtom(4L);
		public static StringAtom IBeamCursorName = new StringAtom("System.Windows.Forms.Cursors.IBeam");
		public static IntegerAtom CrossCursorCode = new IntegerAtom(3L);
		public static StringAtom CrossCursorName = new StringAtom("System.Windows.Forms.Cursors.Cross");
		public static IntegerAtom ArrowCursorCode = new IntegerAtom(2L);
		public static StringAtom ArrowCursorName = new StringAtom("System.Windows.Forms.Cursors.Arrow");
		public static IntegerAtom DefaultCursorCode = new IntegerAtom(1L);
		public static StringAtom DefaultCursorName = new StringAtom("System.Windows.Forms.Cursors.Default");
		/// <summary>
		/// Zero has no Cursors name atom. Together with CursorCodeFifteen, it is one of the two
		/// codes in the 0 to 15 run that stand alone.
		/// </summary>
		public static IntegerAtom NullCursorCode = new IntegerAtom(0L);
		public static StringAtom CursorPropertyName = new StringAtom("Cursor");
		/// <summary>
		/// Unlike the leading-dot paths above, this is a two-part path with no leading dot, a
		/// property followed by the method applied to its value.
		/// </summary>
		public static StringAtom HandleToInt32Path = new StringAtom("Handle.ToInt32");
		public static StringAtom ForeColorPropertyName = new StringAtom("ForeColor");
		public static StringAtom EnabledPropertyName = new StringAtom("Enabled");
		public static StringAtom ParentPropertyName = new StringAtom("Parent");
		public static StringAtom TextPropertyName = new StringAtom("Text");
		public static StringAtom GroupBoxTypeName = new StringAtom("System.Windows.Forms.GroupBox");
		public static StringAtom FlatStyleFlatValue = new StringAtom("System.Windows.Forms.FlatStyle.Flat");
		public static StringAtom FlatStylePopupValue = new StringAtom("System.Windows.Forms.FlatStyle.Popup");
		public static StringAtom FlatStyleStandardValue = new StringAtom("System.Windows.Forms.FlatStyle.Standard");
		public static StringAtom FlatStyleSystemValue = new StringAtom("System.Windows.Forms.FlatStyle.System");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are all upper-case words without
		/// namespaces. They alternate with the two atoms that start with an underscore or with
		/// System.Windows.Forms.
		/// </summary>
		public static StringAtom TypeMapsSectionName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Like the field-name atoms above, this string starts with an underscore, and it keeps its
		/// mixed case and inner underscore exactly as written.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceSectionName = new StringAtom("INHERITANCE");
		public static StringAtom FlatStyleTypeName = new StringAtom("System.Windows.Forms.FlatStyle");
		public static StringAtom ActiveXToIntrinsicSectionName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom UnsetTextAtom = new StringAtom("");
	}
}
