/*
 * Holds shared S-expression atoms for mapping a calendar control: text keys naming control
 * properties and map sections, and fully qualified day-of-week names each paired with an integer.
 * It also declares forty-six Compound slots that start out null. Every member is a public static
 * field set when the type initializes, so one set of atoms is shared by all code in the process
 * and no instance is needed to reach them. None of the fields is readonly, so if any caller
 * reassigns one, every other reader sees the change.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.CalendarControlMaps{

    /// <summary>
    /// Static fields are not part of an instance's serialized state, and the class declares no
    /// instance fields, so serializing an instance carries none of the atoms below.
    /// </summary>
    [Serializable]
        public class CalendarConstants{
      /// <summary>
      /// The constructor sets nothing; an instance gives access to no data beyond what the static
      /// fields already hold.
      /// </summary>
      public CalendarConstants() {
      }

      /// <summary>
      /// These Compound slots hold no list until some code assigns one, so reading one before that
      /// yields null and a reader must handle null or fill the slot first. Because they are static,
      /// a list stored in a slot is shared by every caller and stays there for the life of the
      /// application domain.
      /// </summary>
      public static Compound CachedSexpList01 = null;
      public static Compound CachedSexpList02 = null;
      public static Compound CachedSexpList03 = null;
      public static Compound CachedSexpList04 = null;
      public static Compound CachedSexpList05 = null;
      public static Compound CachedSexpList06 = null;
      public static Compound CachedSexpList07 = null;
      public static Compound CachedSexpList08 = null;
      public static Compound CachedSexpList09 = null;
      public static Compound CachedSexpList10 = null;
      public static Compound CachedSexpList11 = null;
      public static Compound CachedSexpList12 = null;
      public static Compound CachedSexpList13 = null;
      public static Compound CachedSexpList14 = null;
      public static Compound CachedSexpList15 = null;
      public static Compound CachedSexpList16 = null;
      public static Compound CachedSexpList17 = null;
      public static Compound CachedSexpList18 = null;
      public static Compound CachedSexpList19 = null;
      public static Compound CachedSexpList20 = null;
      public static Compound CachedSexpList21 = null;
      public static Compound CachedSexpList22 = null;
      public static Compound CachedSexpList23 = null;
      public static Compound CachedSexpList24 = null;
      public static Compound CachedSexpList25 = null;
      public static Compound CachedSexpList26 = null;
      public static Compound CachedSexpList27 = null;
      public static Compound CachedSexpList28 = null;
      public static Compound CachedSexpList29 = null;
      public static Compound CachedSexpList30 = null;
      public static Compound CachedSexpList31 = null;
      public static Compound CachedSexpList32 = null;
      public static Compound CachedSexpList33 = null;
      public static Compound CachedSexpList34 = null;
      public static Compound CachedSexpList35 = null;
      public static Compound CachedSexpList36 = null;
      public static Compound CachedSexpList37 = null;
      public static Compound CachedSexpList38 = null;
      public static Compound CachedSexpList39 = null;
      public static Compound CachedSexpList40 = null;
      public static Compound CachedSexpList41 = null;
      public static Compound CachedSexpList42 = null;
      public static Compound CachedSexpList43 = null;
      public static Compound CachedSexpList44 = null;
      public static Compound CachedSexpList45 = null;
      public static Compound CachedSexpList46 = null;

      /// <summary>
      /// Each key atom carries its name as plain text; the atom is created once during type
      /// initialization and the same object is handed to every user.
      /// </summary>
      public static StringAtom WhatsThisHelpIdKey = new StringAtom("WhatsThisHelpID");
      public static StringAtom TabStopKey = new StringAtom("TabStop");
      public static StringAtom MatchCaseKey = new StringAtom("match-case!");
      /// <summary>
      /// Each day name is the text of a fully qualified member of the Windows Forms Day
      /// enumeration, and the IntegerAtom declared right after it is that day's number here.
      /// </summary>
      public static StringAtom SaturdayName = new StringAtom("System.Windows.Forms.Day.Saturday");
      /// <summary>
      /// The day numbers count from Sunday as 1 up to Saturday as 7; for example, FridayValue is 6
      /// and MondayValue is 2. The L suffix passes each number to IntegerAtom as a long.
      /// </summary>
      public static IntegerAtom SaturdayValue = new IntegerAtom(7L);
      public static StringAtom FridayName = new StringAtom("System.Windows.Forms.Day.Friday");
      public static IntegerAtom FridayValue = new IntegerAtom(6L);
      public static StringAtom ThursdayName = new StringAtom("System.Windows.Forms.Day.Thursday");
      public static IntegerAtom ThursdayValue = new IntegerAtom(5L);
      public static StringAtom WednesdayName = new StringAtom("System.Windows.Forms.Day.Wednesday");
      public static IntegerAtom WednesdayValue = new IntegerAtom(4L);
      public static StringAtom TuesdayName = new StringAtom("System.Windows.Forms.Day.Tuesday");
      public static IntegerAtom TuesdayValue = new IntegerAtom(3L);
      public static StringAtom MondayName = new StringAtom("System.Windows.Forms.Day.Monday");
      public static IntegerAtom MondayValue = new IntegerAtom(2L);
      public static StringAtom SundayName = new StringAtom("System.Windows.Forms.Day.Sunday");
      public static IntegerAtom SundayValue = new IntegerAtom(1L);
      /// <summary>
      /// The keys from here down to BackColorSelectedKey name properties of the calendar control,
      /// such as display flags, date limits, colors, fonts, bevels and caption settings.
      /// </summary>
      public static StringAtom FirstDayOfWeekKey = new StringAtom("FirstDayOfWeek");
      public static StringAtom ShowTodayKey = new StringAtom("ShowToday");
      public static StringAtom ShowSelectedDateKey = new StringAtom("ShowSelectedDate");
      public static StringAtom ShowCenturyKey = new StringAtom("ShowCentury");
      public static StringAtom PictureCalendarKey = new StringAtom("PictureCalendar");
      public static StringAtom OrientationKey = new StringAtom("Orientation");
      public static StringAtom MinDateKey = new StringAtom("MinDate");
      public static StringAtom MaxDateKey = new StringAtom("MaxDate");
      /// <summary>
      /// Unlike most keys here, this text is a dotted member path, as are the SelectionRange.End
      /// and SelectionRange.Start keys further down.
      /// </summary>
      public static StringAtom HandleToInt32Key = new StringAtom("Handle.ToInt32");
      public static StringAtom HelpContextIdKey = new StringAtom("HelpContextID");
      public static StringAtom ForeColorSelectedKey = new StringAtom("ForeColorSelected");
      public static StringAtom ForeColorKey = new StringAtom("ForeColor");
      public static StringAtom Font3DKey = new StringAtom("Font3D");
      public static StringAtom FontSizeKey = new StringAtom("FontSize");
      public static StringAtom DividerTypeKey = new StringAtom("DividerType");
      public static StringAtom DividerStyleKey = new StringAtom("DividerStyle");
      public static StringAtom DefaultDateKey = new StringAtom("DefaultDate");
      public static StringAtom SelectionRangeEndKey = new StringAtom("SelectionRange.End");
      public static StringAtom SelectionRangeStartKey = new StringAtom("SelectionRange.Start");
      public static StringAtom ToStringKey = new StringAtom("ToString");
      public static StringAtom DateTimeHelperKey = new StringAtom("DateTimeHelper");
      public static StringAtom DayPictureAlignmentKey = new StringAtom("DayPictureAlignment");
      public static StringAtom DayNumberAlignmentKey = new StringAtom("DayNumberAlignment");
      public static StringAtom DayCaptionAlignmentKey = new StringAtom("DayCaptionAlignment");
      public static StringAtom CaptionHeightKey = new StringAtom("CaptionHeight");
      public static StringAtom CaptionBevelWidthKey = new StringAtom("CaptionBevelWidth");
      public static StringAtom CaptionBevelTypeKey = new StringAtom("CaptionBevelType");
      public static StringAtom CaptionAlignmentYearKey = new StringAtom("CaptionAlignmentYear");
      public static StringAtom CaptionAlignmentMonthKey = new StringAtom("CaptionAlignmentMonth");
      public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
      public static StringAtom BevelWidthKey = new StringAtom("BevelWidth");
      public static StringAtom BevelColorShadowKey = new StringAtom("BevelColorShadow");
      public static StringAtom BevelColorSchemeKey = new StringAtom("BevelColorScheme");
      public static StringAtom BevelColorHighlightKey = new StringAtom("BevelColorHighlight");
      public static StringAtom BevelColorFrameKey = new StringAtom("BevelColorFrame");
      public static StringAtom BackColorKey = new StringAtom("BackColor");
      public static StringAtom BackColorSelectedKey = new StringAtom("BackColorSelected");
      public static StringAtom DateKey = new StringAtom("Date");
      /// <summary>
      /// The upper-case keys from here down spell the same section names that the SSYear closure
      /// uses as keys for its map entries: DEFAULTPROPERTIES, TYPEMAPS, INHERITANCE and
      /// ACTIVEXTOINTRINSIC.
      /// </summary>
      public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
      public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
      public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
      public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
      /// <summary>
      /// Holds the full Windows Forms MonthCalendar type name as a text atom, not as a Type object.
      /// </summary>
      public static StringAtom MonthCalendarTypeName = new StringAtom("System.Windows.Forms.MonthCalendar");
      public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
      public static StringAtom DefaultAtom = new StringAtom("");
      }
}
