/*
 * Holds one shared set of prebuilt s-expression pieces for calendar property mapping: a block of
 * Compound cache slots and a block of integer and string atoms. Every member is public and static,
 * so all code that reads them shares one copy, and the empty constructor gives instances nothing
 * of their own. The static field initializers create the atoms once, in declaration order, before
 * any static field of the class is first used. Nothing in this class reassigns them. The cache
 * slots start null and are left for other code to fill and reuse.
 */
using System;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serialization covers instance state only, and every member here is static, so a serialized
	/// instance carries none of the caches or atoms.
	/// </summary>
	[Serializable()]
	public class CalendarPropertyMap
	{
		/// <summary>
		/// Does nothing: the class can be instantiated, but every value it offers is reached
		/// through the type, not through an instance.
		/// </summary>
		public CalendarPropertyMap()
		{
		}
		/// <summary>
		/// Each Cached field is a lazy slot for one built Compound tree, and null means not built
		/// yet. MSACAL___Library__.apply uses this pattern for its own fallback cache: it tests the
		/// slot for null, builds the Compound once, stores it and returns the stored tree on later
		/// calls. The fields are public and writable, so any caller can replace a tree or set a
		/// slot back to null, which forces a rebuild under that pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedHeadExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTailExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSwapExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedMergeExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedReadExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedWriteExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedLookupExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFilterExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSortExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCountExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRangeExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSpanExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedStepExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCellExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedRowExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedColumnExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPageExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFrameExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedGroupExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedOptionExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSlotExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedBoundExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTokenExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPairExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedListExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSeedExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedProbeExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedMarkExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedKeyExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedValueExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCursorExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedBufferExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedAnchorExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedHandleExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedMarkerExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedFlagExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedNodeExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedLinkExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedSourceExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedTargetExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCallExpression = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCallSequence = null;
		
		/// <summary>
		/// The cast (long) - 1 turns the integer -1 into a long, so this atom holds -1 as a 64-bit
		/// value; OneInteger below holds 1, built the same way. Both are single shared instances,
		/// so code that needs the number can reuse the atom instead of allocating a new one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) - 1);
		/// <summary>
		/// The method-name atoms (AddYears and AddMonths here, AddDays, Focus and SetDate further
		/// down) are bare names with no type prefix. They are kept apart from the dotted paths that
		/// start with SelectionStart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddYearsMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddYears");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddMonthsMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddMonths");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempCalendarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempCalendar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long) 1);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddDaysMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AddDays");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		/// <summary>
		/// Each dotted-path atom joins the SelectionStart prefix to a member: Year, Month or Day,
		/// or AddYears, AddMonths or AddDays. The whole path is stored as one string atom rather
		/// than as separate parts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartYearPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart.Year");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartAddYearsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart.AddYears");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisiblePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueIsNullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueIsNull");
		/// <summary>
		/// The text match-case! differs in form from the other atoms: it is lower case and ends in
		/// an exclamation mark. It is stored exactly as written, so any comparison with it depends
		/// on that exact spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseFlagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Three atoms carry fully qualified Windows Forms type names: SelectionRange here, and Day
		/// and MonthCalendar further down. SelectionRangeName below holds the short form of the
		/// first, so the short and qualified names are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.SelectionRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange");
		/// <summary>
		/// Unlike the System paths, this dotted path starts with the MSACAL prefix, followed by
		/// Calendar and Value, all held as one string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarValuePath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MSACAL.Calendar.Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");
		/// <summary>
		/// System.DateTime.Now is the static .NET property that returns the current local date and
		/// time; this atom holds only the text of its qualified name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeNowPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Now");
		/// <summary>
		/// From here on, the atoms are mostly single property names, such as TitleForeColor, the
		/// Show flags, MonthLength and the grid colours. Each is held as the bare name with no
		/// owner type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TitleForeColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TitleForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowVerticalGridProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowVerticalGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowTitleProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowHorizontalGridProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowHorizontalGrid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowDaysProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowDays");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowDateSelectorsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowDateSelectors");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MonthLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartMonthPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart.Month");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartAddMonthsPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart.AddMonths");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridLinesColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridLinesColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridFontColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridFontColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GridCellEffectProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GridCellEffect");
		/// <summary>
		/// This atom is the qualified name of the Windows Forms Day enumeration, which names the
		/// days of the week; it sits next to FirstDayOfWeek below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstDayOfWeekProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstDayOfWeek");
		/// <summary>
		/// Holds only the short name Calendar, separate from the MSACAL-prefixed path atom above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Calendar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayLengthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayLength");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayFontColorProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayFontColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartDayPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart.Day");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartAddDaysPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart.AddDays");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDateMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDate");
		/// <summary>
		/// DataBindings, Height, Width and Value are general names rather than calendar-specific
		/// ones, yet they sit in the same shared set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataBindingsProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataBindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		/// <summary>
		/// The upper-case atoms (DEFAULTPROPERTIES, TYPEMAPS and INHERITANCE, with
		/// ACTIVEXTOINTRINSIC below) differ in case from the member names, and their text is kept
		/// exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthCalendarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar");
		/// <summary>
		/// MappedAtom and ActiveXToIntrinsicAtom have the same text as the fields of the same names
		/// in FallbackCalendarMap, but each new StringAtom call makes a separate object.
		/// MSACAL___Library__.apply builds its fallback list only from the FallbackCalendarMap
		/// copies, so changing these two has no effect there.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// PlaceholderAtom is likewise a separate instance from
		/// FallbackCalendarMap.PlaceholderAtom, even though both are built from the same literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");}
}
