/*
 * Holds shared atoms naming the .NET MonthCalendar type, a set of upper-case section keys, many
 * mixed-case property names, day-of-week integers with matching Day enum names, and a large set of
 * Compound slots. Every member is a public static field that is not readonly, so any code can read
 * or reassign it, and all callers share one value. The StringAtom and IntegerAtom fields are
 * created when the class is initialised, before first use. The Compound fields are declared null
 * and hold nothing until some caller assigns them, so a reader must test for null first.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTDbmfoebsXjehfut_Dpotubout_TubsuPgXffl_drarovel
{
    /// <summary>
    /// Every field is static, so serializing an instance of this class carries none of these
    /// values; they exist only in the static fields.
    /// </summary>
    [Serializable]
    public class CalendarConstants
    {
        /// <summary>
        /// This is a single shared instance, so code that needs this atom can reuse it rather than
        /// build a new one on each call.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// The four upper-case strings are this one, INHERITANCE, TYPEMAPS and DEFAULTPROPERTIES.
        /// Their case sets them apart from the mixed-case property names further down.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicSection = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is a fully qualified type name stored as plain text; SizeTypeName and
        /// DayEnumTypeName below use the same dotted form.
        /// </summary>
        public static StringAtom MonthCalendarTypeName = new StringAtom("System.Windows.Forms.MonthCalendar");
        public static StringAtom InheritanceSection = new StringAtom("INHERITANCE");
        /// <summary>
        /// The leading underscore is part of the stored text.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom TypeMapsSection = new StringAtom("TYPEMAPS");
        public static StringAtom DefaultPropertiesSection = new StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// This is the first of many Compound slots, all declared null. The digits in their names
        /// are not in declaration order (143 comes before 50), so a slot has to be found by its
        /// name, not its position.
        /// </summary>
        public static Compound CachedCompound143 = null;
        public static Compound CachedCompound50 = null;
        public static Compound CachedCompound147 = null;
        /// <summary>
        /// Each property name is a separate atom, so two fields never share an instance, even where
        /// their text overlaps, as with Date and DefaultDate.
        /// </summary>
        public static StringAtom DateProperty = new StringAtom("Date");
        public static Compound CachedCompound153 = null;
        public static Compound CachedCompound60 = null;
        public static Compound CachedCompound175 = null;
        public static StringAtom BackColorSelectedProperty = new StringAtom("BackColorSelected");
        public static Compound CachedCompound189 = null;
        public static Compound CachedCompound199 = null;
        public static StringAtom BackColorProperty = new StringAtom("BackColor");
        /// <summary>
        /// Five Bevel names are declared one after another here: frame colour, highlight colour,
        /// colour scheme, shadow colour and width.
        /// </summary>
        public static StringAtom BevelColorFrameProperty = new StringAtom("BevelColorFrame");
        public static StringAtom BevelColorHighlightProperty = new StringAtom("BevelColorHighlight");
        public static StringAtom BevelColorSchemeProperty = new StringAtom("BevelColorScheme");
        public static StringAtom BevelColorShadowProperty = new StringAtom("BevelColorShadow");
        public static StringAtom BevelWidthProperty = new StringAtom("BevelWidth");
        public static StringAtom BorderStyleProperty = new StringAtom("BorderStyle");
        public static StringAtom CaptionAlignmentMonthProperty = new StringAtom("CaptionAlignmentMonth");
        public static StringAtom CaptionAlignmentYearProperty = new StringAtom("CaptionAlignmentYear");
        public static StringAtom CaptionBevelTypeProperty = new StringAtom("CaptionBevelType");
        public static StringAtom CaptionBevelWidthProperty = new StringAtom("CaptionBevelWidth");
        public static StringAtom CaptionHeightProperty = new StringAtom("CaptionHeight");
        public static StringAtom DayCaptionAlignmentProperty = new StringAtom("DayCaptionAlignment");
        public static StringAtom DayNumberAlignmentProperty = new StringAtom("DayNumberAlignment");
        public static StringAtom DayPictureAlignmentProperty = new StringAtom("DayPictureAlignment");
        /// <summary>
        /// The helper type name and the method name are kept as two atoms rather than one dotted
        /// string, unlike the selection-range names that follow.
        /// </summary>
        public static StringAtom DateTimeHelperName = new StringAtom("DateTimeHelper");
        public static StringAtom ToStringName = new StringAtom("ToString");
        public static Compound CachedCompound154 = null;
        /// <summary>
        /// The dotted member path is held in one string, and Start and End are separate atoms.
        /// </summary>
        public static StringAtom SelectionRangeStartProperty = new StringAtom("SelectionRange.Start");
        public static StringAtom SelectionRangeEndProperty = new StringAtom("SelectionRange.End");
        public static Compound CachedCompound1167 = null;
        public static Compound CachedCompound1179 = null;
        public static Compound CachedCompound104 = null;
        public static Compound CachedCompound1109 = null;
        public static Compound CachedCompound114 = null;
        public static Compound CachedCompound1119 = null;
        public static Compound CachedCompound124 = null;
        public static Compound CachedCompound1129 = null;
        public static Compound CachedCompound144 = null;
        public static Compound CachedCompound1149 = null;
        /// <summary>
        /// DividerType and DividerStyle are different names, with Compound slots declared between
        /// them.
        /// </summary>
        public static StringAtom DividerTypeProperty = new StringAtom("DividerType");
        public static Compound CachedCompound134 = null;
        public static Compound CachedCompound1139 = null;
        public static StringAtom DefaultDateProperty = new StringAtom("DefaultDate");
        public static Compound CachedCompound94 = null;
        public static StringAtom DividerStyleProperty = new StringAtom("DividerStyle");
        public static Compound CachedCompound204 = null;
        public static Compound CachedCompound218 = null;
        public static StringAtom FontSizeProperty = new StringAtom("FontSize");
        public static Compound CachedCompound232 = null;
        public static StringAtom Font3DProperty = new StringAtom("Font3D");
        public static Compound CachedCompound1223 = null;
        public static StringAtom ForeColorProperty = new StringAtom("ForeColor");
        public static StringAtom ForeColorSelectedProperty = new StringAtom("ForeColorSelected");
        public static Compound CachedCompound254 = null;
        /// <summary>
        /// The name ends in a capital ID; WhatsThisHelpID further down uses the same spelling.
        /// </summary>
        public static StringAtom HelpContextIdProperty = new StringAtom("HelpContextID");
        public static Compound CachedCompound1245 = null;
        /// <summary>
        /// This string holds a member followed by a method call in one dotted path, unlike the
        /// plain property names around it.
        /// </summary>
        public static StringAtom HandleToInt32Property = new StringAtom("Handle.ToInt32");
        public static Compound CachedCompound264 = null;
        public static Compound CachedCompound1269 = null;
        /// <summary>
        /// MaxDate and MinDate are declared with a Compound slot between them.
        /// </summary>
        public static StringAtom MaxDateProperty = new StringAtom("MaxDate");
        public static Compound CachedCompound306 = null;
        public static StringAtom MinDateProperty = new StringAtom("MinDate");
        public static StringAtom OrientationProperty = new StringAtom("Orientation");
        public static Compound CachedCompound1279 = null;
        public static StringAtom PictureCalendarProperty = new StringAtom("PictureCalendar");
        public static Compound CachedCompound1293 = null;
        public static StringAtom ShowCenturyProperty = new StringAtom("ShowCentury");
        public static Compound CachedCompound1301 = null;
        public static Compound CachedCompound1311 = null;
        public static StringAtom ShowSelectedDateProperty = new StringAtom("ShowSelectedDate");
        public static Compound CachedCompound320 = null;
        public static StringAtom ShowTodayProperty = new StringAtom("ShowToday");
        public static Compound CachedCompound334 = null;
        public static StringAtom FirstDayOfWeekProperty = new StringAtom("FirstDayOfWeek");
        /// <summary>
        /// Each IntegerAtom is followed by the Day enum name declared next to it, rising from
        /// SundayValue 1 to SaturdayValue 7. For example, WednesdayValue is 4 and sits just before
        /// WednesdayName.
        /// </summary>
        public static IntegerAtom SundayValue = new IntegerAtom(1);
        public static StringAtom SundayName = new StringAtom("System.Windows.Forms.Day.Sunday");
        public static IntegerAtom MondayValue = new IntegerAtom(2);
        public static StringAtom MondayName = new StringAtom("System.Windows.Forms.Day.Monday");
        public static IntegerAtom TuesdayValue = new IntegerAtom(3);
        public static StringAtom TuesdayName = new StringAtom("System.Windows.Forms.Day.Tuesday");
        public static IntegerAtom WednesdayValue = new IntegerAtom(4);
        public static StringAtom WednesdayName = new StringAtom("System.Windows.Forms.Day.Wednesday");
        public static IntegerAtom ThursdayValue = new IntegerAtom(5);
        public static StringAtom ThursdayName = new StringAtom("System.Windows.Forms.Day.Thursday");
        public static IntegerAtom FridayValue = new IntegerAtom(6);
        public static StringAtom FridayName = new StringAtom("System.Windows.Forms.Day.Friday");
        public static IntegerAtom SaturdayValue = new IntegerAtom(7);
        public static StringAtom SaturdayName = new StringAtom("System.Windows.Forms.Day.Saturday");
        /// <summary>
        /// Unlike every other string here, this one is lower-case, hyphenated and ends in an
        /// exclamation mark, and it is stored exactly as shown.
        /// </summary>
        public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
        public static StringAtom TabStopProperty = new StringAtom("TabStop");
        /// <summary>
        /// Eight slots, numbered 1347 to 1379, are declared together here and are null like the
        /// rest.
        /// </summary>
        public static Compound CachedCompound1347 = null;
        public static Compound CachedCompound1351 = null;
        public static Compound CachedCompound1355 = null;
        public static Compound CachedCompound1359 = null;
        public static Compound CachedCompound1363 = null;
        public static Compound CachedCompound1367 = null;
        public static Compound CachedCompound1371 = null;
        public static Compound CachedCompound1379 = null;
        public static Compound CachedCompound384 = null;
        public static StringAtom WhatsThisHelpIdProperty = new StringAtom("WhatsThisHelpID");
        /// <summary>
        /// CaptionFont, Font and DayFont are three separate font property names, with Compound
        /// slots declared between them.
        /// </summary>
        public static StringAtom CaptionFontProperty = new StringAtom("CaptionFont");
        public static Compound CachedCompound464 = null;
        public static Compound CachedCompound512 = null;
        public static StringAtom FontProperty = new StringAtom("Font");
        public static Compound CachedCompound1463 = null;
        public static Compound CachedCompound1459 = null;
        public static StringAtom DayFontProperty = new StringAtom("DayFont");
        public static Compound CachedCompound1461 = null;
        public static StringAtom NameProperty = new StringAtom("Name");
        public static Compound CachedCompound1485 = null;
        public static Compound CachedCompound1471 = null;
        public static Compound CachedCompound550 = null;
        /// <summary>
        /// The System.Drawing.Size type name is declared straight after CalendarDimensions.
        /// </summary>
        public static StringAtom CalendarDimensionsProperty = new StringAtom("CalendarDimensions");
        public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        public static Compound CachedCompound1539 = null;
        public static Compound CachedCompound1553 = null;
        public static Compound CachedCompound1555 = null;
        public static Compound CachedCompound1645 = null;
        public static Compound CachedCompound1647 = null;
        public static Compound CachedCompound654 = null;
        public static Compound CachedCompound1649 = null;
        /// <summary>
        /// Each spaced day name differs from its plain form only by one leading space, so this
        /// string is one character longer than MondayName. There are six spaced names, Monday
        /// through Saturday, and no spaced Sunday, so code that picks one by day cannot expect a
        /// Sunday entry.
        /// </summary>
        public static StringAtom SpacedMondayName = new StringAtom(" System.Windows.Forms.Day.Monday");
        public static Compound CachedCompound664 = null;
        public static Compound CachedCompound1659 = null;
        public static StringAtom SpacedTuesdayName = new StringAtom(" System.Windows.Forms.Day.Tuesday");
        public static Compound CachedCompound674 = null;
        public static Compound CachedCompound1669 = null;
        public static StringAtom SpacedWednesdayName = new StringAtom(" System.Windows.Forms.Day.Wednesday");
        public static Compound CachedCompound684 = null;
        public static Compound CachedCompound1679 = null;
        public static StringAtom SpacedThursdayName = new StringAtom(" System.Windows.Forms.Day.Thursday");
        public static StringAtom SpacedFridayName = new StringAtom(" System.Windows.Forms.Day.Friday");
        public static StringAtom SpacedSaturdayName = new StringAtom(" System.Windows.Forms.Day.Saturday");
        /// <summary>
        /// This enum type name has no member. It is the prefix of all seven plain day names, and of
        /// the six spaced names once their leading space is dropped.
        /// </summary>
        public static StringAtom DayEnumTypeName = new StringAtom("System.Windows.Forms.Day");
        public static Compound CachedCompound1601 = null;
        public static Compound CachedCompound606 = null;
        /// <summary>
        /// The three month-count names keep the lower-case ss prefix. They are declared in the
        /// order Three, Two, One, with a Compound slot between Three and Two.
        /// </summary>
        public static StringAtom NumberOfMonthsThreeProperty = new StringAtom("ssNumberOfMonthsThree");
        public static Compound CachedCompound596 = null;
        public static StringAtom NumberOfMonthsTwoProperty = new StringAtom("ssNumberOfMonthsTwo");
        public static StringAtom NumberOfMonthsOneProperty = new StringAtom("ssNumberOfMonthsOne");

    }
}
