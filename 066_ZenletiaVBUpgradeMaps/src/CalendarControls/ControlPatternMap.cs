/*
 * Holds a shared set of s-expression atoms and compound slots for calendar-control upgrade
 * patterns. It contains string atoms for Windows Forms member, type and enum names plus a few
 * uppercase keys, two integer atoms, and a block of Compound fields. Every member is static, so
 * all callers read the same instances through the class name, and the constructor builds an object
 * that carries no state. The atoms are built by static field initializers, which run in textual
 * order before any static field is first read. No initializer refers to another field, so that
 * order does not change any value, while the Compound fields have no initializer at all.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.CalendarControls {
	/// <summary>
	/// The attribute marks the type for runtime serialization, but static fields are never written
	/// by it, so a serialized instance of this class holds no field data.
	/// </summary>
	[System.Serializable]
	public class ControlPatternMap {
		/// <summary>
		/// A public parameterless constructor lets serializers and reflection create an instance;
		/// it sets nothing, since all data lives in static fields.
		/// </summary>
		public ControlPatternMap () {}
		/// <summary>
		/// The Compound fields have no initializer, so each starts as null under C# rules and stays
		/// null until some code assigns it. They are public and not readonly, so an assignment from
		/// anywhere is seen by every reader.
		/// </summary>
		public static Compound PatternCompound610;
		public static Compound PatternCompound1571;
		public static Compound PatternCompound1559;
		public static Compound PatternCompound1557;
		public static Compound PatternCompound542;
		public static Compound PatternCompound538;
		public static Compound PatternCompound536;
		public static Compound PatternCompound1517;
		public static Compound PatternCompound512;
		public static Compound PatternCompound1507;
		public static Compound PatternCompound502;
		public static Compound PatternCompound498;
		public static Compound PatternCompound1493;
		public static Compound PatternCompound1483;
		public static Compound PatternCompound474;
		public static Compound PatternCompound472;
		public static Compound PatternCompound1447;
		public static Compound PatternCompound442;
		public static Compound PatternCompound1437;
		public static Compound PatternCompound432;
		public static Compound PatternCompound1427;
		public static Compound PatternCompound422;
		public static Compound PatternCompound1417;
		public static Compound PatternCompound1411;
		public static Compound PatternCompound1389;
		public static Compound PatternCompound1383;
		public static Compound PatternCompound378;
		public static Compound PatternCompound1375;
		public static Compound PatternCompound346;
		public static Compound PatternCompound1341;
		public static Compound PatternCompound336;
		public static Compound PatternCompound1331;
		public static Compound PatternCompound1325;
		public static Compound PatternCompound320;
		public static Compound PatternCompound1309;
		public static Compound PatternCompound302;
		public static Compound PatternCompound300;
		public static Compound PatternCompound298;
		public static Compound PatternCompound1259;
		public static Compound PatternCompound254;
		public static Compound PatternCompound1249;
		public static Compound PatternCompound244;
		public static Compound PatternCompound1239;
		public static Compound PatternCompound234;
		public static Compound PatternCompound1229;
		public static Compound PatternCompound1223;
		public static Compound PatternCompound1221;
		public static Compound PatternCompound1219;
		public static Compound PatternCompound180;
		public static Compound PatternCompound1175;
		public static Compound PatternCompound170;
		public static Compound PatternCompound1165;
		public static Compound PatternCompound160;
		public static Compound PatternCompound1155;
		public static Compound PatternCompound150;
		public static Compound PatternCompound1145;
		public static Compound PatternCompound140;
		public static Compound PatternCompound1135;
		public static Compound PatternCompound130;
		public static Compound PatternCompound1125;
		public static Compound PatternCompound120;
		public static Compound PatternCompound114;
		public static Compound PatternCompound112;
		public static Compound PatternCompound110;
		public static Compound PatternCompound171;
		public static Compound PatternCompound66;
		public static Compound PatternCompound161;
		public static Compound PatternCompound56;
		public static Compound PatternCompound50;
		public static Compound PatternCompound147;
		public static Compound PatternCompound143;
		/// <summary>
		/// Each StringAtom wraps exactly the text passed to it, and the field name does not always
		/// match that text in case or form: MappedName holds the lowercase "mapped". Each field is
		/// one instance shared by every reader of the field.
		/// </summary>
		public static StringAtom MappedName = (new StringAtom ("mapped"));
		public static StringAtom RemoveBoldedDateName = (new StringAtom ("RemoveBoldedDate"));
		public static StringAtom UpdateBoldedDatesName = (new StringAtom ("UpdateBoldedDates"));
		public static StringAtom AddBoldedDateName = (new StringAtom ("AddBoldedDate"));
		/// <summary>
		/// The (long) cast picks the IntegerAtom constructor that takes a 64-bit value, so OneValue
		/// stores 1 and ZeroValue stores 0 as long.
		/// </summary>
		public static IntegerAtom OneValue = (new IntegerAtom ((long) 1));
		public static IntegerAtom ZeroValue = (new IntegerAtom ((long) 0));
		/// <summary>
		/// The whole dotted text "BoldedDates.GetLowerBound" is one atom rather than two separate
		/// names, and "Array.IndexOf" further down is built the same way. A pattern has to supply
		/// the full dotted string to equal it.
		/// </summary>
		public static StringAtom BoldedDatesGetLowerBoundName = (new StringAtom ("BoldedDates.GetLowerBound"));
		public static StringAtom BoldedDatesName = (new StringAtom ("BoldedDates"));
		public static StringAtom ArrayIndexOfName = (new StringAtom ("Array.IndexOf"));
		public static StringAtom DayName = (new StringAtom ("Day"));
		public static StringAtom ComputeControlSizeName = (new StringAtom ("ComputeControlSize"));
		public static StringAtom WeekName = (new StringAtom ("Week"));
		public static StringAtom RefreshName = (new StringAtom ("Refresh"));
		public static StringAtom FocusName = (new StringAtom ("Focus"));
		public static StringAtom VisibleName = (new StringAtom ("Visible"));
		public static StringAtom SetDateName = (new StringAtom ("SetDate"));
		public static StringAtom StartName = (new StringAtom ("Start"));
		/// <summary>
		/// SelectionRange, SelectionStart and SelectionEnd are separate atoms, so code that needs
		/// all three must refer to each field on its own.
		/// </summary>
		public static StringAtom SelectionRangeName = (new StringAtom ("SelectionRange"));
		public static StringAtom TrailingForeColorName = (new StringAtom ("TrailingForeColor"));
		public static StringAtom TitleForeColorName = (new StringAtom ("TitleForeColor"));
		public static StringAtom TitleBackColorName = (new StringAtom ("TitleBackColor"));
		public static StringAtom TabStopName = (new StringAtom ("TabStop"));
		public static StringAtom TabIndexName = (new StringAtom ("TabIndex"));
		public static StringAtom ShowWeekNumbersName = (new StringAtom ("ShowWeekNumbers"));
		public static StringAtom ShowTodayName = (new StringAtom ("ShowToday"));
		public static StringAtom SelectionStartName = (new StringAtom ("SelectionStart"));
		public static StringAtom SelectionEndName = (new StringAtom ("SelectionEnd"));
		public static StringAtom ScrollChangeName = (new StringAtom ("ScrollChange"));
		public static StringAtom FindFormName = (new StringAtom ("FindForm"));
		/// <summary>
		/// NameName holds the text "Name"; the doubled word comes from adding the Name suffix to
		/// that text, as the other fields do.
		/// </summary>
		public static StringAtom NameName = (new StringAtom ("Name"));
		public static StringAtom MonthRowsName = (new StringAtom ("MonthRows"));
		public static StringAtom WidthName = (new StringAtom ("Width"));
		public static StringAtom HeightName = (new StringAtom ("Height"));
		/// <summary>
		/// SizeTypeName is fully qualified as System.Drawing.Size, while Width, Height and the
		/// other member atoms around it are bare names with no namespace.
		/// </summary>
		public static StringAtom SizeTypeName = (new StringAtom ("System.Drawing.Size"));
		public static StringAtom CalendarDimensionsName = (new StringAtom ("CalendarDimensions"));
		public static StringAtom MonthColumnsName = (new StringAtom ("MonthColumns"));
		public static StringAtom BackColorName = (new StringAtom ("BackColor"));
		public static StringAtom MinDateName = (new StringAtom ("MinDate"));
		public static StringAtom MaxSelectionCountName = (new StringAtom ("MaxSelectionCount"));
		public static StringAtom MaxDateName = (new StringAtom ("MaxDate"));
		/// <summary>
		/// "OLE_COLOR" is stored unqualified, unlike the System.Windows.Forms names that follow, so
		/// it only equals that exact bare text.
		/// </summary>
		public static StringAtom OleColorTypeName = (new StringAtom ("OLE_COLOR"));
		public static StringAtom ForeColorName = (new StringAtom ("ForeColor"));
		public static StringAtom FontName = (new StringAtom ("Font"));
		public static StringAtom DataBindingsName = (new StringAtom ("DataBindings"));
		public static StringAtom EnabledName = (new StringAtom ("Enabled"));
		public static StringAtom CausesValidationName = (new StringAtom ("CausesValidation"));
		/// <summary>
		/// The MonthCalendar type name and the day atoms after it carry full namespace paths. Each
		/// day atom is the DayTypeName text plus a dot and the day, for example
		/// System.Windows.Forms.Day plus ".Monday".
		/// </summary>
		public static StringAtom MonthCalendarTypeName = (new StringAtom ("System.Windows.Forms.MonthCalendar"));
		public static StringAtom DayWednesdayName = (new StringAtom ("System.Windows.Forms.Day.Wednesday"));
		public static StringAtom DayTuesdayName = (new StringAtom ("System.Windows.Forms.Day.Tuesday"));
		public static StringAtom DayThursdayName = (new StringAtom ("System.Windows.Forms.Day.Thursday"));
		public static StringAtom DaySundayName = (new StringAtom ("System.Windows.Forms.Day.Sunday"));
		public static StringAtom DaySaturdayName = (new StringAtom ("System.Windows.Forms.Day.Saturday"));
		public static StringAtom DayMondayName = (new StringAtom ("System.Windows.Forms.Day.Monday"));
		public static StringAtom DayFridayName = (new StringAtom ("System.Windows.Forms.Day.Friday"));
		/// <summary>
		/// DayTypeName is the enum type itself and is the common prefix of the seven day atoms just
		/// above it.
		/// </summary>
		public static StringAtom DayTypeName = (new StringAtom ("System.Windows.Forms.Day"));
		/// <summary>
		/// These atoms name members of the nested MonthCalendar.HitArea enum. Each one extends the
		/// HitAreaTypeName text declared at the end of the group by one dotted segment.
		/// </summary>
		public static StringAtom HitAreaTodayLinkName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.TodayLink"));
		public static StringAtom HitAreaTitleYearName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.TitleYear"));
		public static StringAtom HitAreaTitleMonthName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.TitleMonth"));
		public static StringAtom HitAreaPrevMonthButtonName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthButton"));
		public static StringAtom HitAreaNextMonthButtonName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton"));
		public static StringAtom HitAreaTitleBackgroundName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.TitleBackground"));
		public static StringAtom HitAreaNowhereName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.Nowhere"));
		public static StringAtom HitAreaWeekNumbersName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.WeekNumbers"));
		public static StringAtom HitAreaDayOfWeekName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.DayOfWeek"));
		public static StringAtom HitAreaPrevMonthDateName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthDate"));
		public static StringAtom HitAreaNextMonthDateName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.NextMonthDate"));
		public static StringAtom HitAreaDateName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.Date"));
		public static StringAtom HitAreaCalendarBackgroundName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea.CalendarBackground"));
		public static StringAtom HitAreaTypeName = (new StringAtom ("System.Windows.Forms.MonthCalendar.HitArea"));
		/// <summary>
		/// Four DateTimePickerFormat members (Custom, Time, Long, Short) are declared before their
		/// type atom, DateTimePickerFormatTypeName, which comes after the key atoms.
		/// </summary>
		public static StringAtom FormatCustomName = (new StringAtom ("System.Windows.Forms.DateTimePickerFormat.Custom"));
		public static StringAtom FormatTimeName = (new StringAtom ("System.Windows.Forms.DateTimePickerFormat.Time"));
		public static StringAtom FormatLongName = (new StringAtom ("System.Windows.Forms.DateTimePickerFormat.Long"));
		public static StringAtom FormatShortName = (new StringAtom ("System.Windows.Forms.DateTimePickerFormat.Short"));
		/// <summary>
		/// TypeMapsKey, InheritanceKey and ActiveXToIntrinsicKey are stored in upper case.
		/// VbControlExtenderIntrinsicKey keeps its leading underscore and mixed case, so each text
		/// must be matched exactly as written.
		/// </summary>
		public static StringAtom TypeMapsKey = (new StringAtom ("TYPEMAPS"));
		public static StringAtom VbControlExtenderIntrinsicKey = (new StringAtom ("_VbControlExtender_Intrinsic"));
		public static StringAtom InheritanceKey = (new StringAtom ("INHERITANCE"));
		public static StringAtom DateTimePickerFormatTypeName = (new StringAtom ("System.Windows.Forms.DateTimePickerFormat"));
		public static StringAtom ActiveXToIntrinsicKey = (new StringAtom ("ACTIVEXTOINTRINSIC"));
		public static StringAtom UnsetText = (new StringAtom (""));
	}
}
