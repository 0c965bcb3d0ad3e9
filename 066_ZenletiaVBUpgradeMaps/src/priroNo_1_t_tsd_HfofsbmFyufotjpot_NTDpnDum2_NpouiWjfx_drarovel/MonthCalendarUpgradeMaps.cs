/*
 * Holds one shared set of parsed-expression atoms for upgrade mapping of a month calendar control,
 * kept as public static fields of one class with no methods. Text atoms hold member names, dotted
 * type paths and enum value paths from System.Windows.Forms, and integer atoms hold 0 and 1. Each
 * initialized field gets one instance when the type is first initialized, and every reader in the
 * process sees that same instance. The Compound fields have no initializer here, so each holds
 * null until some code assigns it. Nothing in the class enforces an order between that assignment
 * and any read.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_NpouiWjfx_drarovel {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// The class has no instance fields, so a serialized instance carries no data. Static fields
    /// are not part of an instance's serialized state, so none of the atoms below travel with it.
    /// Every field is public, static and not readonly. Assigning one replaces it for every caller,
    /// with no lock or check.
    /// </summary>
    [System.Serializable()]
    public class MonthCalendarUpgradeMaps {
        
        /// <summary>
        /// This and the next two atoms hold the names of the MonthCalendar methods that remove,
        /// refresh and add bolded dates. Each name is a separate field, so code can use these
        /// shared atoms instead of building a new atom from the same text each time.
        /// </summary>
        public static StringAtom RemoveBoldedDateName = new StringAtom("RemoveBoldedDate");
        
        public static StringAtom UpdateBoldedDatesName = new StringAtom("UpdateBoldedDates");
        
        public static StringAtom AddBoldedDateName = new StringAtom("AddBoldedDate");
        
        /// <summary>
        /// Shares one IntegerAtom wrapping 1. Unlike the Compound fields, it is non-null once the
        /// type is initialized, because its initializer runs as part of type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        
        /// <summary>
        /// This is the first of many Compound fields. Their letter suffixes run A to Z, then AA
        /// onward, in declaration order. None has an initializer, so each defaults to null. Reading
        /// one before it is assigned gives null, and calling a member on that null throws
        /// NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundA;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundB;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundC;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundD;
        
        /// <summary>
        /// Holds the integer 0 as a shared IntegerAtom, paired with OneValue above. All
        /// initializers in this class are independent constructor calls, so the textual order in
        /// which C# runs them does not change any value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        
        /// <summary>
        /// The whole dotted text "BoldedDates.GetLowerBound" is kept in one atom, not split into
        /// parts. A consumer that compares it against a single name gets one token, not two.
        /// </summary>
        public static StringAtom GetLowerBoundName = new StringAtom("BoldedDates.GetLowerBound");
        
        public static StringAtom BoldedDatesName = new StringAtom("BoldedDates");
        
        /// <summary>
        /// Like GetLowerBoundName, this keeps a dotted call path "Array.IndexOf" as one StringAtom
        /// string.
        /// </summary>
        public static StringAtom ArrayIndexOfName = new StringAtom("Array.IndexOf");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundE;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundF;
        
        public static StringAtom DayName = new StringAtom("Day");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundG;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundH;
        
        /// <summary>
        /// Names a member to be looked up by text. The atom holds only the name, with no argument
        /// list or signature.
        /// </summary>
        public static StringAtom ComputeControlSizeName = new StringAtom("ComputeControlSize");
        
        public static StringAtom WeekName = new StringAtom("Week");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundI;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundJ;
        
        /// <summary>
        /// This and FocusName and VisibleName hold plain member names with no type prefix. They
        /// differ from the fully qualified enum paths further down, which carry the
        /// System.Windows.Forms namespace in the text.
        /// </summary>
        public static StringAtom RefreshName = new StringAtom("Refresh");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundK;
        
        public static StringAtom FocusName = new StringAtom("Focus");
        
        public static StringAtom VisibleName = new StringAtom("Visible");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundL;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundM;
        
        /// <summary>
        /// SetDate and ScrollChange are names of MonthCalendar members. Each atom carries only the
        /// bare name, with no owning type.
        /// </summary>
        public static StringAtom SetDateName = new StringAtom("SetDate");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundN;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundO;
        
        /// <summary>
        /// StartName and SelectionRangeName are kept as separate atoms, not the single dotted
        /// "SelectionRange.Start". Any consumer must combine them itself if it needs the path.
        /// </summary>
        public static StringAtom StartName = new StringAtom("Start");
        
        public static StringAtom SelectionRangeName = new StringAtom("SelectionRange");
        
        /// <summary>
        /// This run of atoms holds color, tab and display property names as single words: trailing
        /// and title colors, tab stop and index, week numbers and today display. Property names are
        /// case-sensitive text here, so each must match the target member exactly.
        /// </summary>
        public static StringAtom TrailingForeColorName = new StringAtom("TrailingForeColor");
        
        public static StringAtom TitleForeColorName = new StringAtom("TitleForeColor");
        
        public static StringAtom TitleBackColorName = new StringAtom("TitleBackColor");
        
        public static StringAtom TabStopName = new StringAtom("TabStop");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundP;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundQ;
        
        public static StringAtom TabIndexName = new StringAtom("TabIndex");
        
        public static StringAtom ShowWeekNumbersName = new StringAtom("ShowWeekNumbers");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundR;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundS;
        
        public static StringAtom ShowTodayName = new StringAtom("ShowToday");
        
        /// <summary>
        /// SelectionStart and SelectionEnd are held as two separate atoms. Code that needs both
        /// reads both fields; neither holds a range.
        /// </summary>
        public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundT;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundU;
        
        public static StringAtom SelectionEndName = new StringAtom("SelectionEnd");
        
        public static StringAtom ScrollChangeName = new StringAtom("ScrollChange");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundV;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundW;
        
        /// <summary>
        /// FindForm, Name, MonthRows, Width and Height follow. Like the other name atoms, each is a
        /// flat string with no owner or type attached.
        /// </summary>
        public static StringAtom FindFormName = new StringAtom("FindForm");
        
        public static StringAtom NameName = new StringAtom("Name");
        
        public static StringAtom MonthRowsName = new StringAtom("MonthRows");
        
        public static StringAtom WidthName = new StringAtom("Width");
        
        public static StringAtom HeightName = new StringAtom("Height");
        
        /// <summary>
        /// The full type path "System.Drawing.Size" is held as one atom, unlike WidthName and
        /// HeightName above, which are bare member names.
        /// </summary>
        public static StringAtom SystemDrawingSizeName = new StringAtom("System.Drawing.Size");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundX;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundY;
        
        /// <summary>
        /// CalendarDimensions, MonthColumns and MonthRows are three separate name atoms. No field
        /// here links them, so any pairing between them has to come from the Compound fields or
        /// their users.
        /// </summary>
        public static StringAtom CalendarDimensionsName = new StringAtom("CalendarDimensions");
        
        public static StringAtom MonthColumnsName = new StringAtom("MonthColumns");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundZ;
        
        /// <summary>
        /// This group holds property names for colors, date limits, selection count and font as
        /// separate atoms. OLE_COLOR is kept with its underscore and upper case exactly as written,
        /// since atom text is matched as given.
        /// </summary>
        public static StringAtom BackColorName = new StringAtom("BackColor");
        
        public static StringAtom MinDateName = new StringAtom("MinDate");
        
        public static StringAtom MaxSelectionCountName = new StringAtom("MaxSelectionCount");
        
        public static StringAtom MaxDateName = new StringAtom("MaxDate");
        
        public static StringAtom OleColorName = new StringAtom("OLE_COLOR");
        
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        
        public static StringAtom FontName = new StringAtom("Font");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAA;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAB;
        
        /// <summary>
        /// DataBindings, Enabled and CausesValidation are plain control property names. They are
        /// held alongside the fully qualified MonthCalendar type name that follows.
        /// </summary>
        public static StringAtom DataBindingsName = new StringAtom("DataBindings");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAC;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAD;
        
        public static StringAtom EnabledName = new StringAtom("Enabled");
        
        public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
        
        /// <summary>
        /// This is the only atom with the full System.Windows.Forms.MonthCalendar type path. Names
        /// elsewhere in the class that mention MonthCalendar are longer strings that extend this
        /// same prefix.
        /// </summary>
        public static StringAtom MonthCalendarTypeName = new StringAtom("System.Windows.Forms.MonthCalendar");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAE;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAF;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAG;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAH;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAI;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAJ;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAK;
        
        /// <summary>
        /// The seven weekday atoms each hold a full enum value path under System.Windows.Forms.Day.
        /// They appear in the order Wednesday, Tuesday, Thursday, Sunday, Saturday, Monday, Friday,
        /// not calendar order. Nothing here depends on that order, because each is reached by its
        /// own field name.
        /// </summary>
        public static StringAtom DayWednesdayName = new StringAtom("System.Windows.Forms.Day.Wednesday");
        
        public static StringAtom DayTuesdayName = new StringAtom("System.Windows.Forms.Day.Tuesday");
        
        public static StringAtom DayThursdayName = new StringAtom("System.Windows.Forms.Day.Thursday");
        
        public static StringAtom DaySundayName = new StringAtom("System.Windows.Forms.Day.Sunday");
        
        public static StringAtom DaySaturdayName = new StringAtom("System.Windows.Forms.Day.Saturday");
        
        public static StringAtom DayMondayName = new StringAtom("System.Windows.Forms.Day.Monday");
        
        public static StringAtom DayFridayName = new StringAtom("System.Windows.Forms.Day.Friday");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAL;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAM;
        
        /// <summary>
        /// The enum type path itself is held apart from its value atoms above. Each value's text is
        /// this string followed by a dot and the member name.
        /// </summary>
        public static StringAtom DayTypeName = new StringAtom("System.Windows.Forms.Day");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAN;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAO;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAP;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAQ;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAR;
        
        /// <summary>
        /// This is the first of thirteen MonthCalendar.HitArea value atoms spread through the rest
        /// of the class, each a full dotted path. They are declared in no alphabetical or enum
        /// order, so a reader looking for one should search by field name.
        /// </summary>
        public static StringAtom HitAreaTodayLinkName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TodayLink");
        
        public static StringAtom HitAreaTitleYearName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleYear");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAS;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAT;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAU;
        
        public static StringAtom HitAreaTitleMonthName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleMonth");
        
        public static StringAtom HitAreaNextMonthButtonName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton");
        
        public static StringAtom HitAreaTitleBackgroundName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleBackground");
        
        public static StringAtom HitAreaWeekNumbersName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.WeekNumbers");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAV;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAW;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAX;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAY;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundAZ;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBA;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBB;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBC;
        
        public static StringAtom HitAreaPrevMonthButtonName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthButton");
        
        public static StringAtom HitAreaNowhereName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Nowhere");
        
        public static StringAtom HitAreaPrevMonthDateName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthDate");
        
        public static StringAtom HitAreaDayOfWeekName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.DayOfWeek");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBD;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBE;
        
        public static StringAtom HitAreaNextMonthDateName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthDate");
        
        public static StringAtom HitAreaDateName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Date");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBF;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBG;
        
        public static StringAtom HitAreaCalendarBackgroundName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.CalendarBackground");
        
        /// <summary>
        /// Holds the HitArea enum type path. Every HitArea value atom starts with this text plus a
        /// dot. For example, "System.Windows.Forms.MonthCalendar.HitArea" followed by ".Date" gives
        /// HitAreaDateName's string.
        /// </summary>
        public static StringAtom HitAreaTypeName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBH;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBI;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBJ;
        
        /// <summary>
        /// This and the three atoms that follow are the four DateTimePickerFormat value paths:
        /// Custom, Time, Long and Short. The enum's type path is held apart, in
        /// DateTimePickerFormatTypeName.
        /// </summary>
        public static StringAtom DateTimePickerFormatCustomName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Custom");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBK;
        
        public static StringAtom DateTimePickerFormatTimeName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Time");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBL;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBM;
        
        public static StringAtom DateTimePickerFormatLongName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Long");
        
        public static StringAtom DateTimePickerFormatShortName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Short");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBN;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBO;
        
        /// <summary>
        /// The text TYPEMAPS is upper case and held as written. As with every atom here, its exact
        /// characters are what any comparison sees.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        
        /// <summary>
        /// The leading underscore is part of the atom text and is kept exactly as written.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBP;
        
        /// <summary>
        /// INHERITANCE, like TYPEMAPS and ACTIVEXTOINTRINSIC, is an all-caps atom. It is declared
        /// next to the type-path atoms but holds no dotted path itself.
        /// </summary>
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        
        /// <summary>
        /// Holds the DateTimePickerFormat type path. Each of the four format value atoms above is
        /// this string plus a dot and one member name.
        /// </summary>
        public static StringAtom DateTimePickerFormatTypeName = new StringAtom("System.Windows.Forms.DateTimePickerFormat");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBQ;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarCompoundBR;
        
        /// <summary>
        /// Another all-caps atom, stored verbatim. It is kept separate from the type and value
        /// paths that make up most of the class.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// Wraps the empty string in a shared StringAtom, so callers that need one can reuse this
        /// instance, and share it like every other field, rather than each building their own.
        /// </summary>
        public static StringAtom EmptyStringValue = new StringAtom("");
    }
}
