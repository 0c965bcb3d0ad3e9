/*
 * Keeps a shared set of symbol objects for the MonthCalendar maps as public static fields of one
 * class, which has no methods of its own. Eighty-seven Compound fields start as null, and every
 * other field is an atom built once from fixed text, a character or an integer. Most of the text
 * names members of the MSComCtl2 library, such as its DataObject and constant enumerations, or
 * types, properties, methods and enum members of System.Windows.Forms and System.Drawing. A reader
 * of any field gets the same object reference each time until something reassigns that field,
 * because none of them is readonly.
 */
namespace Zenletia.VBUpgrade.Maps.MonthCalendar { 
	using System;
	
	
/// <summary>
/// Serializable has no effect on this class's state. The runtime formatters that use this attribute
/// write only instance fields, and the class declares none, so a serialized instance carries none
/// of these symbols. The class is not static, so the implicit public constructor still works, but
/// an instance adds nothing beyond the static fields every caller already shares.
/// </summary>
[Serializable()]
	public class MapSymbols {
		  /// <summary>
		  /// Each CalendarRule field has an explicit null initializer, and nothing in this class
		  /// assigns it later. A read before some assignment therefore returns null, and a member
		  /// call on that value throws NullReferenceException. The explicit null equals the default
		  /// for a static reference field, so dropping it changes nothing. The numeric suffixes are
		  /// neither contiguous nor sorted, so find a rule by its full field name, not by its
		  /// position.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1823 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule818 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1813 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule808 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1803 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1797 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule756 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1751 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule746 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1741 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule736 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1731 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule720 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1669 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1653 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1651 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule610 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1571 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1559 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1557 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule542 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule538 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule536 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1517 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule512 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1507 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule502 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule498 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1493 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1483 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule474 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule472 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1447 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule442 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1437 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule432 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1427 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule422 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1417 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1411 = null;
		  /// <summary>
		  /// Static fields are shared across the whole application domain. An assignment to any
		  /// CalendarRule field by one caller is seen by every later reader in that domain, and it
		  /// stays in place until it is overwritten.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1389 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1383 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule378 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1375 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule346 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1341 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule336 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1331 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1325 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule320 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1309 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule302 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule300 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule298 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1259 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule254 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1249 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule244 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1239 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule234 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1229 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1223 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1221 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1219 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule180 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1175 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule170 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1165 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule160 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1155 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule150 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1145 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule140 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1135 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule130 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule1125 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule120 = null;
		  /// <summary>
		  /// CalendarRule114, 112 and 110 sit together, and then CalendarRule171 and 161 follow, so
		  /// the block is not in descending order either. Each initializer here is a plain null and
		  /// depends on no other field, so adding or moving a rule field has no effect on the rest.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule114 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule112 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule110 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule171 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule66 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule161 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule56 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule50 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule147 = null;
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CalendarRule143 = null;
		  /// <summary>
		  /// The atoms from here to the end are built by the static field initializers, which run
		  /// in declaration order before the class is first used. None of these initializers reads
		  /// another field, so their order has no effect on the values. These first names carry the
		  /// MSComCtl2 prefix in their text, so each differs from the same name without the prefix.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataObjectClassName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComCtl2.DataObject");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDropEffectConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComCtl2.OLEDropEffectConstants");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComCtl2.OrientationConstants");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDropConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComCtl2.OLEDropConstants");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSComCtl2.AlignmentConstants");
		  /// <summary>
		  /// CLASSNOTSUPPORTED is written in upper case, as are TYPEMAPS, INHERITANCE and
		  /// ACTIVEXTOINTRINSIC further down. Under a case-sensitive comparison, a lower-case
		  /// spelling of any of them is a different string.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");
		  /// <summary>
		  /// OLEDrag keeps the upper-case OLE prefix, matching the OLEDrop constant names above
		  /// rather than the Ole spelling in the C# field names.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleDragMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLEDrag");
		  /// <summary>
		  /// Value, Wrap, Min, Max, Increment and SyncBuddy carry no owner type in their text, so
		  /// the atom alone does not say which object the property belongs to.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WrapProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Wrap");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Min");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Max");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IncrementProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Increment");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SyncBuddyProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SyncBuddy");
		  /// <summary>
		  /// The field is named BuddyPropertyName, but its text is BuddyProperty. In the same way,
		  /// BuddyControlName below holds BuddyControl. The Name suffix belongs only to the C#
		  /// field, not to the atom.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BuddyPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BuddyProperty");
		  /// <summary>
		  /// Controls is the member name Windows Forms uses for a control's collection of child
		  /// controls.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Controls");
		  /// <summary>
		  /// These three fields are CharacterAtom rather than StringAtom and each holds a single
		  /// char. A StringAtom built from the same one-character text is a different type from
		  /// these fields.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BuddyControlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BuddyControl");
		  /// <summary>
		  /// UpDownHelper has no namespace in its text, unlike the fully qualified
		  /// System.Windows.Forms names further down.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpDownHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpDownHelper");
		  /// <summary>
		  /// mapped is the only all-lower-case keyword-like atom here. Under a case-sensitive
		  /// comparison it differs from the upper-case keywords such as TYPEMAPS.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		  /// <summary>
		  /// RemoveBoldedDate, UpdateBoldedDates and AddBoldedDate are method names of
		  /// System.Windows.Forms.MonthCalendar. Only UpdateBoldedDates is plural.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveBoldedDateMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveBoldedDate");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UpdateBoldedDatesMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpdateBoldedDates");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddBoldedDateMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddBoldedDate");
		  /// <summary>
		  /// OneValue and ZeroValue are IntegerAtom instances holding 1 and 0, not strings.
		  /// Declaring one before zero has no effect, since neither initializer depends on the
		  /// other.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
		  /// <summary>
		  /// The whole member access BoldedDates.GetLowerBound, dot included, is one atom rather
		  /// than two. Its text is not split into BoldedDatesName and a separate method atom.
		  /// System.Array.GetLowerBound returns the first index of a dimension, for example 0 for a
		  /// C# array made with new DateTime[3].
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldedDatesGetLowerBoundCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BoldedDates.GetLowerBound");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoldedDatesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BoldedDates");
		  /// <summary>
		  /// Array.IndexOf is also stored as one dotted atom. System.Array.IndexOf returns the
		  /// lower bound minus one when the item is absent, which is -1 for a zero-based array. If
		  /// the date is found at the third slot, the result is 2.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayIndexOfCall = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array.IndexOf");
		  /// <summary>
		  /// Day here is a bare property name. The enumeration with the same final word appears
		  /// later, fully qualified, in DayEnumTypeName, so the two atoms have different text.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Day");
		  /// <summary>
		  /// ComputeControlSize, Refresh, Focus and SetDate are method names stored without
		  /// parentheses. The parenthesis characters are the separate CharacterAtom fields above.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComputeControlSizeMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComputeControlSize");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WeekProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Week");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDateMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDate");
		  /// <summary>
		  /// Start and SelectionRange are separate atoms. In Windows Forms,
		  /// MonthCalendar.SelectionRange returns a SelectionRange whose Start is the first
		  /// selected date. SelectionStart below is a direct MonthCalendar property for that same
		  /// date.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Start");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange");
		  /// <summary>
		  /// TrailingForeColor, TitleForeColor and TitleBackColor are MonthCalendar colour
		  /// properties. The general ForeColor and BackColor come later as separate atoms.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrailingForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TrailingForeColor");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleForeColor");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleBackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleBackColor");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");
		  /// <summary>
		  /// ShowWeekNumbers and ShowToday are bool properties of MonthCalendar.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowWeekNumbersProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowWeekNumbers");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowTodayProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionEndProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionEnd");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ScrollChangeProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ScrollChange");
		  /// <summary>
		  /// FindForm is the Control method that returns the form containing the control, or null
		  /// when the control is not on a form.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FindFormMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FindForm");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		  /// <summary>
		  /// MonthRows and MonthColumns are separate atoms, placed around Width, Height and
		  /// CalendarDimensions. In Windows Forms, CalendarDimensions is a System.Drawing.Size
		  /// whose Width counts month columns and Height counts month rows. For example, three
		  /// months across and two down is a Size of (3, 2).
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthRowsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MonthRows");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		  /// <summary>
		  /// System.Drawing.Size is the only atom naming a System.Drawing type, and it is fully
		  /// qualified like the Windows Forms type names.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarDimensionsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarDimensions");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthColumnsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MonthColumns");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		  /// <summary>
		  /// MinDate, MaxSelectionCount and MaxDate are MonthCalendar properties. MaxSelectionCount
		  /// counts days, so a value of 7 allows a selection of at most one week.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDate");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxSelectionCountProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSelectionCount");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDateProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDate");
		  /// <summary>
		  /// OLE_COLOR is written with an underscore and no library prefix, unlike the MSComCtl2
		  /// names at the top of the atoms.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OleColorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		  /// <summary>
		  /// Font, DataBindings, Enabled and CausesValidation are properties of every Windows Forms
		  /// Control, not only of MonthCalendar.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBindingsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EnabledProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
		  /// <summary>
		  /// MonthCalendarTypeName is the text at the start of every HitArea name below. For
		  /// example, HitAreaDateName is this text followed by .HitArea.Date.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthCalendarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar");
		  /// <summary>
		  /// All seven Day enum members appear, but out of week order, starting at Wednesday, so
		  /// their field order means nothing. Each text is DayEnumTypeName plus a dot and the day;
		  /// for example, System.Windows.Forms.Day.Monday is that type name followed by .Monday.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WednesdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Wednesday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TuesdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Tuesday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThursdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Thursday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SundayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Sunday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaturdayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Saturday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MondayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Monday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FridayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Friday");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayEnumTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day");
		  /// <summary>
		  /// Thirteen HitArea members follow, from TodayLink to CalendarBackground, each the full
		  /// HitAreaTypeName text with its member added. They use dots throughout, the source-code
		  /// form. Reflection names the nested type with a plus sign, as
		  /// System.Windows.Forms.MonthCalendar+HitArea, so a Type.FullName string would not equal
		  /// this text.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTodayLinkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TodayLink");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTitleYearName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleYear");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTitleMonthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleMonth");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaPrevMonthButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthButton");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaNextMonthButtonName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTitleBackgroundName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleBackground");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaNowhereName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Nowhere");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaWeekNumbersName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.WeekNumbers");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaDayOfWeekName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.DayOfWeek");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaPrevMonthDateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthDate");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaNextMonthDateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthDate");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaDateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Date");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaCalendarBackgroundName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea.CalendarBackground");
		  /// <summary>
		  /// HitAreaTypeName is declared after its own members. These initializers only build
		  /// strings and read no other field, so the order is harmless.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar.HitArea");
		  /// <summary>
		  /// The four DateTimePickerFormat members, Custom, Time, Long and Short, repeat the text
		  /// of DateTimePickerFormatTypeName, which is declared later. They do not read that field,
		  /// so its later position does not affect them.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePickerFormat.Custom");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TimeFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePickerFormat.Time");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePickerFormat.Long");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortFormatName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePickerFormat.Short");
		  /// <summary>
		  /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are interleaved with ordinary names
		  /// rather than grouped, so look them up by field name, not by position.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		  /// <summary>
		  /// The leading underscore is part of the text, so this atom does not equal the same name
		  /// without it.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerFormatTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePickerFormat");
		  /// <summary>
		  /// ACTIVEXTOINTRINSIC is one run-together upper-case word, so a spaced or mixed-case
		  /// spelling is different text under a case-sensitive comparison.
		  /// </summary>
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyMappingText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}

}
