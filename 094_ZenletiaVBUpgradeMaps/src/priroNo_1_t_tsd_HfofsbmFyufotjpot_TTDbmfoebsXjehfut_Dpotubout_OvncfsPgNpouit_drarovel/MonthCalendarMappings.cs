/*
 * Holds a fixed set of shared s-expression values for a month-calendar mapping: StringAtom fields
 * built from literal property, type, enum and key names, IntegerAtom fields holding day numbers,
 * and sixty Compound slots. The class has no logic of its own. Every member is a public static
 * field that the type's static initialization sets once, in declaration order, before first use;
 * other code then reads the fields or replaces them. The fields are not readonly, so an assignment
 * made anywhere changes the value that every caller in the process sees, on every thread. The
 * instance constructor sets nothing, so instances carry no state of their own.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTDbmfoebsXjehfut_Dpotubout_OvncfsPgNpouit_drarovel
{
	/// <summary>
	/// The attribute marks instances as serializable. Serializers that go by this attribute write
	/// instance fields only, and this class has none, so a serialized instance carries no data.
	/// After deserialization, the atoms come from the type's own static initialization in the
	/// reading process, not from the stream.
	/// </summary>
	[Serializable()]
	public class MonthCalendarMappings
	{
		/// <summary>
		/// A public parameterless constructor that only chains to object's constructor. Every field
		/// is static, so callers reach the atoms through the type name. Creating an instance
		/// neither builds nor resets any of them.
		/// </summary>
		public MonthCalendarMappings() : base()
		{
		}
		/// <summary>
		/// Each initializer here builds a new StringAtom from a literal and refers to no other
		/// field, so the order of declaration has no effect on the values. These three keys run
		/// Three, Two, One, and their text carries a two-letter lower-case prefix that the other
		/// keys lack. Copy the literal exactly when matching against it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfMonthsThreeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsThree");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfMonthsTwoKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsTwo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfMonthsOneKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsOne");
		/// <summary>
		/// A fully qualified .NET type name stored as plain text. Nothing here resolves it against
		/// loaded assemblies, so a misspelling produces no error in this class. It only shows up
		/// wherever the text is compared or emitted. The same holds for the enum names and for
		/// MonthCalendarTypeName further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DrawingSizeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
		/// <summary>
		/// From here on, most fields pair a C# name with a literal that differs from it. The
		/// literal, not the field name, ends up in the atom. Renaming a field leaves the stored
		/// text unchanged. Editing the text changes what every reader of the field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarDimensionsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarDimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionFont");
		/// <summary>
		/// The literal keeps upper-case "ID", while the field name spells it "Id". Keep the
		/// literal's case as written, because the atom holds exactly these characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhatsThisHelpIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WhatsThisHelpID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
		/// <summary>
		/// Unlike the property-style keys around it, this text is lower case, contains a hyphen and
		/// ends in an exclamation mark. It is a distinct form, so do not normalise it to match the
		/// others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// The day atoms alternate: a StringAtom with a qualified enum member name, then an
		/// IntegerAtom with a number. Read in declaration order, the numbers fall from 7 for
		/// Saturday to 1 for Sunday, so Sunday is 1, Monday 2 and Wednesday 4. Nothing in this
		/// class binds a name to its number. The pairing exists only through adjacency and naming,
		/// so edit both fields of a pair together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaturdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Saturday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SaturdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FridayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Friday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FridayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThursdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Thursday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThursdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WednesdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Wednesday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WednesdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TuesdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Tuesday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TuesdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MondayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Monday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MondayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SundayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Sunday");
		/// <summary>
		/// The last of the seven pairs and the lowest value, 1. The seven numbers are distinct and
		/// cover 1 through 7 with no gaps.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SundayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		/// <summary>
		/// Declared after the day atoms, but no initializer depends on another, so this key does
		/// not need them to exist first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstDayOfWeekKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstDayOfWeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowTodayKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSelectedDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSelectedDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCenturyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCentury");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureCalendarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureCalendar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDate");
		/// <summary>
		/// The literal holds a dotted member path as one piece of text. It is built as a single
		/// StringAtom, not split into parts, so any reader sees "Handle.ToInt32" as one value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorSelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font3DKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DividerTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DividerType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DividerStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DividerStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultDate");
		/// <summary>
		/// Like the handle key above, these two selection keys keep the dot inside a single atom's
		/// text. End is declared before Start, and since the initializers are independent, that
		/// order changes nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeEndKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange.End");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange.Start");
		/// <summary>
		/// These two keys hold member or helper names, not control property names. Like all the
		/// others, each is just a fresh StringAtom around its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeHelperKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTimeHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayPictureAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayPictureAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayNumberAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayNumberAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayCaptionAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayCaptionAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionBevelWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionBevelWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionBevelTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionBevelType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentYearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignmentYear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentMonthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignmentMonth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorSchemeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorScheme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		/// <summary>
		/// Declared after the plain BackColorKey. The two literals differ only by the "Selected"
		/// suffix, so take care to use the right field when editing near them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorSelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
		/// <summary>
		/// These keys are written entirely in capitals, as are TypeMapsKey, InheritanceKey and
		/// ActiveXToIntrinsicKey below, which sets them apart from the mixed-case property keys.
		/// The atom stores the case exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// The literal begins with an underscore and mixes case. Keep the underscore and the case
		/// when matching it elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The qualified name of the target control type, held as text like DrawingSizeTypeName and
		/// subject to the same rule: the type is not looked up or checked here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthCalendarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Each Compound slot starts as null, and this class assigns nothing else to any of them.
		/// Code that reads a slot before some other code stores a Compound there gets null back,
		/// and dereferencing it throws NullReferenceException. The slots are public, static and
		/// writable, so one assignment is shared by every reader in the process.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap01 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap02 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap19 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap30 = null;
		/// <summary>
		/// The slots are numbered with two-digit padding, 01 to 60. A name such as
		/// CalendarPropertyMap31 therefore sorts correctly beside 30 and 32. Keep the padding if
		/// more are added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap36 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap37 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap38 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap39 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap40 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap41 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap42 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap43 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap44 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap45 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap46 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap47 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap48 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap49 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap50 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap51 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap52 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap53 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap54 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap55 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap56 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap57 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap58 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap59 = null;
		/// <summary>
		/// The last of sixty separate fields. They are individual fields rather than an array, so
		/// they cannot be indexed or looped over by number. Adding a slot means declaring a new
		/// field here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarPropertyMap60 = null;
	}
}
