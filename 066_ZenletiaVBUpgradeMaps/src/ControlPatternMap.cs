/*
 * Holds a fixed vocabulary of parser atoms and a set of pattern slots as public static fields, for
 * code that builds or matches s-expressions of the runtime parser. Each atom is created once by a
 * field initializer and then shared by every reader, so every use refers to the same instance
 * rather than a new atom each time. The Compound fields begin as null and hold nothing until other
 * code assigns them. None of the initializers reads another field, so declaration order does not
 * change any value. The class has no methods and no instance state, so all access goes through the
 * type name.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Marked serializable, but every field is static, and static fields are not part of an
    /// object's serialized state. A serialized instance therefore carries no data, and the atoms
    /// and any assigned compounds live with the loaded type, rebuilt by the initializers when that
    /// type is initialized.
    /// </summary>
    [Serializable]
    public class ControlPatternMap
    {
        /// <summary>
        /// These fields are public and not readonly, so any code can replace an atom. A replacement
        /// is seen by every later reader, while a caller that kept the earlier reference still
        /// holds the old instance.
        /// </summary>
        public static StringAtom UnsetText = new StringAtom("");
        /// <summary>
        /// The explicit null matches the default for a reference field. Calling a member on one of
        /// these before it is assigned throws a NullReferenceException, so assignment has to happen
        /// before the first use.
        /// </summary>
        public static Compound PatternCompound1210 = null;
        /// <summary>
        /// The atom holds only the bare member name, and nothing in it ties the name to a
        /// particular type.
        /// </summary>
        public static StringAtom DayOfWeekName = new StringAtom("DayOfWeek");
        public static Compound PatternCompound11201 = null;
        /// <summary>
        /// The atom text is exactly the quoted string. The field name only labels it, so renaming
        /// the field leaves the atom's text unchanged, and editing the text leaves the field name
        /// unchanged.
        /// </summary>
        public static StringAtom AddSecondsName = new StringAtom("AddSeconds");
        public static Compound PatternCompound1194 = null;
        public static StringAtom SecondName = new StringAtom("Second");
        public static Compound PatternCompound11185 = null;
        public static StringAtom AddMinutesName = new StringAtom("AddMinutes");
        public static Compound PatternCompound1178 = null;
        public static StringAtom MinuteName = new StringAtom("Minute");
        public static Compound PatternCompound11169 = null;
        public static StringAtom AddHoursName = new StringAtom("AddHours");
        public static Compound PatternCompound1162 = null;
        public static StringAtom HourName = new StringAtom("Hour");
        public static Compound PatternCompound11153 = null;
        public static StringAtom AddYearsName = new StringAtom("AddYears");
        public static Compound PatternCompound1146 = null;
        public static StringAtom YearName = new StringAtom("Year");
        public static Compound PatternCompound11137 = null;
        public static StringAtom AddMonthsName = new StringAtom("AddMonths");
        public static Compound PatternCompound1130 = null;
        public static StringAtom MonthName = new StringAtom("Month");
        public static Compound PatternCompound11117 = null;
        public static StringAtom AddDaysName = new StringAtom("AddDays");
        public static Compound PatternCompound11109 = null;
        /// <summary>
        /// Two Compound fields sit next to each other here without an atom between them. The
        /// alternation of atoms and compounds in declaration order has no effect in the language,
        /// and each field is independent of its neighbours.
        /// </summary>
        public static Compound PatternCompound11099 = null;
        public static StringAtom SetValueName = new StringAtom("SetValue");
        public static Compound PatternCompound11095 = null;
        public static StringAtom GetValueName = new StringAtom("GetValue");
        public static Compound PatternCompound11091 = null;
        /// <summary>
        /// Unlike the fully qualified Windows Forms names further down, this name has no namespace,
        /// so the text alone does not fix which type it refers to.
        /// </summary>
        public static StringAtom DateTimePickerHelperName = new StringAtom("DateTimePickerHelper");
        public static Compound PatternCompound1086 = null;
        public static Compound PatternCompound1060 = null;
        public static StringAtom ShowUpDownName = new StringAtom("ShowUpDown");
        public static Compound PatternCompound1052 = null;
        /// <summary>
        /// The key text is all uppercase and is a separate atom from any mixed-case name in this
        /// class. Whether case matters when it is compared depends on the code that reads it.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static Compound PatternCompound11041 = null;
        /// <summary>
        /// The text is kept inside a StringAtom and is not parsed into a DateTime, so no
        /// culture-dependent date conversion happens in this class. Any parsing, and the format
        /// rules it applies, belong to whoever reads the atom.
        /// </summary>
        public static StringAtom MinDateText = new StringAtom("1/1/1753");
        public static Compound PatternCompound11023 = null;
        /// <summary>
        /// As with the field above, this is plain text with no parsing or range check here, so
        /// changing the string changes only the atom's text.
        /// </summary>
        public static StringAtom MaxDateText = new StringAtom("12/31/9997");
        public static Compound PatternCompound11001 = null;
        public static Compound PatternCompound11007 = null;
        public static Compound PatternCompound11015 = null;
        public static StringAtom CustomFormatName = new StringAtom("CustomFormat");
        public static Compound PatternCompound986 = null;
        /// <summary>
        /// Digits are held as CharacterAtom values, a different atom type from the IntegerAtom
        /// fields further down. The character and the number for the same digit are therefore
        /// separate objects of separate types.
        /// </summary>
        public static CharacterAtom CharThree = new CharacterAtom('3');
        public static Compound PatternCompound972 = null;
        public static CharacterAtom CharTwo = new CharacterAtom('2');
        public static Compound PatternCompound1945 = null;
        public static CharacterAtom CharOne = new CharacterAtom('1');
        public static Compound PatternCompound926 = null;
        /// <summary>
        /// Each CharacterAtom holds exactly one char, so any text longer than one character has to
        /// go in a StringAtom instead.
        /// </summary>
        public static CharacterAtom CharAmpersand = new CharacterAtom('&');
        public static Compound PatternCompound1925 = null;
        public static CharacterAtom CharZero = new CharacterAtom('0');
        public static Compound PatternCompound904 = null;
        public static StringAtom FormatName = new StringAtom("Format");
        public static Compound PatternCompound1899 = null;
        public static StringAtom ShowCheckBoxName = new StringAtom("ShowCheckBox");
        public static Compound PatternCompound878 = null;
        public static StringAtom CalendarTrailingForeColorName = new StringAtom("CalendarTrailingForeColor");
        public static Compound PatternCompound1873 = null;
        public static StringAtom CalendarTitleForeColorName = new StringAtom("CalendarTitleForeColor");
        public static Compound PatternCompound866 = null;
        public static StringAtom CalendarTitleBackColorName = new StringAtom("CalendarTitleBackColor");
        public static Compound PatternCompound864 = null;
        public static StringAtom CalendarMonthBackgroundName = new StringAtom("CalendarMonthBackground");
        public static Compound PatternCompound862 = null;
        public static StringAtom CalendarForeColorName = new StringAtom("CalendarForeColor");
        public static Compound PatternCompound1823 = null;
        public static StringAtom CheckedName = new StringAtom("Checked");
        public static Compound PatternCompound818 = null;
        /// <summary>
        /// The fully qualified target type name is kept whole in one atom, dots included, so it is
        /// a single token rather than a sequence of namespace parts.
        /// </summary>
        public static StringAtom DateTimePickerTypeName = new StringAtom("System.Windows.Forms.DateTimePicker");
        public static Compound PatternCompound1813 = null;
        /// <summary>
        /// Names with the MSComCtl2 prefix are kept whole, one atom each, in the same form as the
        /// target type names above.
        /// </summary>
        public static StringAtom DataObjectTypeName = new StringAtom("MSComCtl2.DataObject");
        public static Compound PatternCompound808 = null;
        public static StringAtom OleDropEffectConstantsTypeName = new StringAtom("MSComCtl2.OLEDropEffectConstants");
        public static Compound PatternCompound1803 = null;
        public static StringAtom OrientationConstantsTypeName = new StringAtom("MSComCtl2.OrientationConstants");
        public static Compound PatternCompound1797 = null;
        public static StringAtom OleDropConstantsTypeName = new StringAtom("MSComCtl2.OLEDropConstants");
        public static Compound PatternCompound756 = null;
        public static StringAtom AlignmentConstantsTypeName = new StringAtom("MSComCtl2.AlignmentConstants");
        public static Compound PatternCompound1751 = null;
        public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
        public static Compound PatternCompound746 = null;
        public static StringAtom OleDragName = new StringAtom("OLEDrag");
        public static Compound PatternCompound1741 = null;
        public static StringAtom ValueName = new StringAtom("Value");
        public static Compound PatternCompound736 = null;
        public static StringAtom WrapName = new StringAtom("Wrap");
        public static Compound PatternCompound1731 = null;
        public static StringAtom MinName = new StringAtom("Min");
        public static Compound PatternCompound720 = null;
        public static StringAtom MaxName = new StringAtom("Max");
        public static Compound PatternCompound1669 = null;
        public static StringAtom IncrementName = new StringAtom("Increment");
        public static Compound PatternCompound1653 = null;
        public static StringAtom SyncBuddyName = new StringAtom("SyncBuddy");
        public static Compound PatternCompound1651 = null;
        public static StringAtom BuddyPropertyName = new StringAtom("BuddyProperty");
        public static Compound PatternCompound610 = null;
        public static StringAtom ControlsName = new StringAtom("Controls");
        public static Compound PatternCompound1571 = null;
        /// <summary>
        /// The underscore and both parentheses are single-character atoms, separate from the
        /// StringAtom values, so each stays one char rather than a one-character string.
        /// </summary>
        public static CharacterAtom CharUnderscore = new CharacterAtom('_');
        public static Compound PatternCompound1559 = null;
        public static CharacterAtom CharOpenParen = new CharacterAtom('(');
        public static Compound PatternCompound1557 = null;
        public static CharacterAtom CharCloseParen = new CharacterAtom(')');
        public static Compound PatternCompound542 = null;
        public static StringAtom BuddyControlName = new StringAtom("BuddyControl");
        public static Compound PatternCompound538 = null;
        public static StringAtom UpDownHelperName = new StringAtom("UpDownHelper");
        public static Compound PatternCompound536 = null;
        /// <summary>
        /// The text is lowercase, unlike the all-uppercase keys. The two forms are separate atoms,
        /// and nothing here folds case.
        /// </summary>
        public static StringAtom MappedName = new StringAtom("mapped");
        public static Compound PatternCompound1517 = null;
        public static StringAtom RemoveBoldedDateName = new StringAtom("RemoveBoldedDate");
        public static Compound PatternCompound512 = null;
        public static StringAtom UpdateBoldedDatesName = new StringAtom("UpdateBoldedDates");
        public static Compound PatternCompound1507 = null;
        public static StringAtom AddBoldedDateName = new StringAtom("AddBoldedDate");
        public static Compound PatternCompound502 = null;
        /// <summary>
        /// Small integers are shared IntegerAtom instances created once. IntegerAtom is built from
        /// an int here, so these values are numbers, not characters or strings.
        /// </summary>
        public static IntegerAtom OneValue = new IntegerAtom(1);
        public static Compound PatternCompound498 = null;
        public static IntegerAtom ZeroValue = new IntegerAtom(0);
        public static Compound PatternCompound1493 = null;
        /// <summary>
        /// A dotted member access is stored as one string atom. The part after the dot is not a
        /// separate atom and cannot be reached on its own through this field.
        /// </summary>
        public static StringAtom BoldedDatesGetLowerBoundName = new StringAtom("BoldedDates.GetLowerBound");
        public static Compound PatternCompound1483 = null;
        public static StringAtom BoldedDatesName = new StringAtom("BoldedDates");
        public static Compound PatternCompound474 = null;
        /// <summary>
        /// A type name joined to a method name is stored in the same single-atom form.
        /// </summary>
        public static StringAtom ArrayIndexOfName = new StringAtom("Array.IndexOf");
        public static Compound PatternCompound472 = null;
        public static StringAtom DayName = new StringAtom("Day");
        public static Compound PatternCompound1447 = null;
        public static StringAtom ComputeControlSizeName = new StringAtom("ComputeControlSize");
        public static Compound PatternCompound442 = null;
        public static StringAtom WeekName = new StringAtom("Week");
        public static Compound PatternCompound1437 = null;
        public static StringAtom RefreshName = new StringAtom("Refresh");
        public static Compound PatternCompound432 = null;
        public static StringAtom FocusName = new StringAtom("Focus");
        public static Compound PatternCompound1427 = null;
        public static StringAtom VisibleName = new StringAtom("Visible");
        public static Compound PatternCompound422 = null;
        public static StringAtom SetDateName = new StringAtom("SetDate");
        public static Compound PatternCompound1417 = null;
        public static StringAtom StartName = new StringAtom("Start");
        public static Compound PatternCompound1411 = null;
        public static StringAtom SelectionRangeName = new StringAtom("SelectionRange");
        public static Compound PatternCompound1389 = null;
        public static StringAtom TrailingForeColorName = new StringAtom("TrailingForeColor");
        public static Compound PatternCompound1383 = null;
        public static StringAtom TitleForeColorName = new StringAtom("TitleForeColor");
        public static Compound PatternCompound378 = null;
        public static StringAtom TitleBackColorName = new StringAtom("TitleBackColor");
        public static Compound PatternCompound1375 = null;
        public static StringAtom TabStopName = new StringAtom("TabStop");
        public static Compound PatternCompound346 = null;
        public static StringAtom TabIndexName = new StringAtom("TabIndex");
        public static Compound PatternCompound1341 = null;
        public static StringAtom ShowWeekNumbersName = new StringAtom("ShowWeekNumbers");
        public static Compound PatternCompound336 = null;
        public static StringAtom ShowTodayName = new StringAtom("ShowToday");
        public static Compound PatternCompound1331 = null;
        public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
        public static Compound PatternCompound1325 = null;
        public static StringAtom SelectionEndName = new StringAtom("SelectionEnd");
        public static Compound PatternCompound320 = null;
        public static StringAtom ScrollChangeName = new StringAtom("ScrollChange");
        public static Compound PatternCompound1309 = null;
        public static StringAtom FindFormName = new StringAtom("FindForm");
        public static Compound PatternCompound302 = null;
        /// <summary>
        /// The atom text is the word Name, and the field name merely wraps it.
        /// </summary>
        public static StringAtom NameName = new StringAtom("Name");
        public static Compound PatternCompound300 = null;
        public static StringAtom MonthRowsName = new StringAtom("MonthRows");
        public static Compound PatternCompound298 = null;
        public static StringAtom WidthName = new StringAtom("Width");
        public static Compound PatternCompound1259 = null;
        public static StringAtom HeightName = new StringAtom("Height");
        public static Compound PatternCompound254 = null;
        /// <summary>
        /// This qualified name lies outside the Windows Forms namespace but follows the same rule:
        /// one atom holding the full path.
        /// </summary>
        public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
        public static Compound PatternCompound1249 = null;
        public static StringAtom CalendarDimensionsName = new StringAtom("CalendarDimensions");
        public static Compound PatternCompound244 = null;
        public static StringAtom MonthColumnsName = new StringAtom("MonthColumns");
        public static Compound PatternCompound1239 = null;
        public static StringAtom BackColorName = new StringAtom("BackColor");
        public static Compound PatternCompound234 = null;
        public static StringAtom MinDateName = new StringAtom("MinDate");
        public static Compound PatternCompound1229 = null;
        public static StringAtom MaxSelectionCountName = new StringAtom("MaxSelectionCount");
        public static Compound PatternCompound1223 = null;
        public static StringAtom MaxDateName = new StringAtom("MaxDate");
        public static Compound PatternCompound1221 = null;
        /// <summary>
        /// The uppercase type name is kept exactly as written, with no namespace.
        /// </summary>
        public static StringAtom OleColorTypeName = new StringAtom("OLE_COLOR");
        public static Compound PatternCompound1219 = null;
        public static StringAtom ForeColorName = new StringAtom("ForeColor");
        public static Compound PatternCompound180 = null;
        public static StringAtom FontName = new StringAtom("Font");
        public static Compound PatternCompound1175 = null;
        public static StringAtom DataBindingsName = new StringAtom("DataBindings");
        public static Compound PatternCompound170 = null;
        public static StringAtom EnabledName = new StringAtom("Enabled");
        public static Compound PatternCompound1165 = null;
        public static StringAtom CausesValidationName = new StringAtom("CausesValidation");
        public static Compound PatternCompound160 = null;
        public static StringAtom MonthCalendarTypeName = new StringAtom("System.Windows.Forms.MonthCalendar");
        public static Compound PatternCompound1155 = null;
        /// <summary>
        /// Enum members are stored by fully qualified name, type path plus member, one atom per
        /// member. The days are declared in descending alphabetical order, not weekday order, so
        /// code that needs weekday order cannot take it from the order of declaration here.
        /// </summary>
        public static StringAtom DayWednesdayName = new StringAtom("System.Windows.Forms.Day.Wednesday");
        public static Compound PatternCompound150 = null;
        public static StringAtom DayTuesdayName = new StringAtom("System.Windows.Forms.Day.Tuesday");
        public static Compound PatternCompound1145 = null;
        public static StringAtom DayThursdayName = new StringAtom("System.Windows.Forms.Day.Thursday");
        public static Compound PatternCompound140 = null;
        public static StringAtom DaySundayName = new StringAtom("System.Windows.Forms.Day.Sunday");
        public static Compound PatternCompound1135 = null;
        public static StringAtom DaySaturdayName = new StringAtom("System.Windows.Forms.Day.Saturday");
        public static Compound PatternCompound130 = null;
        public static StringAtom DayMondayName = new StringAtom("System.Windows.Forms.Day.Monday");
        public static Compound PatternCompound1125 = null;
        public static StringAtom DayFridayName = new StringAtom("System.Windows.Forms.Day.Friday");
        public static Compound PatternCompound120 = null;
        /// <summary>
        /// The enum type name is its own atom, separate from its members, so a member atom and the
        /// type atom are never the same object.
        /// </summary>
        public static StringAtom DayTypeName = new StringAtom("System.Windows.Forms.Day");
        public static Compound PatternCompound114 = null;
        /// <summary>
        /// HitArea members use the same fully qualified, one-atom form, and their type name comes
        /// after them at HitAreaTypeName.
        /// </summary>
        public static StringAtom HitAreaTodayLinkName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TodayLink");
        public static Compound PatternCompound112 = null;
        public static StringAtom HitAreaTitleYearName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleYear");
        public static Compound PatternCompound110 = null;
        public static StringAtom HitAreaTitleMonthName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleMonth");
        public static Compound PatternCompound171 = null;
        public static StringAtom HitAreaPrevMonthButtonName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthButton");
        public static Compound PatternCompound66 = null;
        public static StringAtom HitAreaNextMonthButtonName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton");
        public static Compound PatternCompound161 = null;
        public static StringAtom HitAreaTitleBackgroundName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleBackground");
        public static Compound PatternCompound56 = null;
        public static StringAtom HitAreaNowhereName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Nowhere");
        public static Compound PatternCompound50 = null;
        public static StringAtom HitAreaWeekNumbersName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.WeekNumbers");
        public static Compound PatternCompound147 = null;
        public static StringAtom HitAreaDayOfWeekName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.DayOfWeek");
        public static Compound PatternCompound143 = null;
        public static StringAtom HitAreaPrevMonthDateName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthDate");
        /// <summary>
        /// From here to the end no Compound fields are interleaved, and the remaining declarations
        /// are atoms only.
        /// </summary>
        public static StringAtom HitAreaNextMonthDateName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthDate");
        public static StringAtom HitAreaDateName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Date");
        public static StringAtom HitAreaCalendarBackgroundName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.CalendarBackground");
        public static StringAtom HitAreaTypeName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea");
        /// <summary>
        /// The DateTimePickerFormat members are listed before their type name, which is declared
        /// last in the class. Because no initializer reads another field, this order has no effect
        /// on the values.
        /// </summary>
        public static StringAtom FormatCustomName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Custom");
        public static StringAtom FormatTimeName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Time");
        public static StringAtom FormatLongName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Long");
        public static StringAtom FormatShortName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Short");
        /// <summary>
        /// These uppercase keys are grouped with one mixed-case key below, and the leading
        /// underscore on that key is part of its text.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        /// <summary>
        /// Declared last, after its own members. Like every other field here, it is ready as soon
        /// as the type is initialized.
        /// </summary>
        public static StringAtom DateTimePickerFormatTypeName = new StringAtom("System.Windows.Forms.DateTimePickerFormat");

    }
}
