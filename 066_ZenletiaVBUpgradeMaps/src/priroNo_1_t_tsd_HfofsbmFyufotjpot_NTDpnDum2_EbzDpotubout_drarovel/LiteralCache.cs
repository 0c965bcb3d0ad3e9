/*
 * Holds static values shared by the day-constant closures and related maps. SymbolConstants
 * interns symbol atoms through SymbolTable.getSymbol. LiteralCache holds Compound slots that start
 * null and are filled by callers on first use, plus StringAtom values carrying .NET type and
 * member names. Every field in both classes is static, so the values are shared by all closures.
 * The Tuesday and Wednesday closures read SymbolConstants.IdSymbol and XSymbol, and fill
 * TuesdayCompound and WednesdayCompound from TuesdayName and WednesdayName.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel
{
	/// <summary>
	/// Symbol atoms fetched from SymbolTable.getSymbol by the static initializers when the type is
	/// first used; code that looks up or binds by these fields works with whatever atom the table
	/// returned for each name.
	/// </summary>
	[Serializable]
	public class SymbolConstants 
	{
		/// <summary>
		/// Instances carry no data; every member is static and reached through the type name.
		/// </summary>
		public SymbolConstants() { }

		/// <summary>
		/// Names are passed exactly as written, including the *, &amp; and : characters that some
		/// of them carry.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "*deff-identation*" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "result" ));
		/// <summary>
		/// The Tuesday and Wednesday closures use this as the name under which BuildFrame binds
		/// their single argument.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "x" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "new-rest" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "map-segment" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "rest" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "functor" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "callxoperator" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "original-structure" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "segment" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "extend" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "epair" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "eval-depth-first" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "eval" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( "&type" ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":constructor" ));
		/// <summary>
		/// The Tuesday and Wednesday closures resolve this through their extended environment; the
		/// function bound to it receives the cached one-element day-name list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = (Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol( ":id" ));

		
	}

	/// <summary>
	/// Static cache of literal lists and string atoms. The day closures treat a Compound field as a
	/// write-once slot: they test it for null, build the list, assign it, and reuse it on every
	/// later call.
	/// </summary>
	[Serializable]
	public class LiteralCache 
	{
		/// <summary>
		/// No instance state; every field is static.
		/// </summary>
		public LiteralCache() { }

		/// <summary>
		/// CachedCompound3 through CachedCompound33 begin null like the named slots below, so a
		/// reader must handle null or build the value before using one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound8 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound9 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = (null);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33 = (null);
		/// <summary>
		/// Set by the first MSComCtl2_DayConstants_mvwTuesday.apply that gets past the arity check,
		/// to a Compound holding TuesdayName followed by Compound.nil; later calls from any
		/// instance reuse that same object.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TuesdayCompound = (null);
		/// <summary>
		/// Set by the first MSComCtl2_DayConstants_mvwWednesday.apply that passes the arity check,
		/// to the one-element list (WednesdayName), and shared from then on.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound WednesdayCompound = (null);

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderLiteral = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "" ) ));
		/// <summary>
		/// Each StringAtom below is created once by its static initializer, so every read returns
		/// the same object for as long as the type is loaded.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "ACTIVEXTOINTRINSIC" ) ));
		/// <summary>
		/// Type names come before their members: this field names the enum type, and
		/// DateTimePickerShortFormat through DateTimePickerCustomFormat hold its four members in
		/// Type.Member form, for example System.Windows.Forms.DateTimePickerFormat.Short.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerFormatTypeName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.DateTimePickerFormat" ) ));
		/// <summary>
		/// INHERITANCE, TYPEMAPS and ACTIVEXTOINTRINSIC are upper-case key strings, separate from
		/// the dotted type and member names around them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "INHERITANCE" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "_VbControlExtender_Intrinsic" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "TYPEMAPS" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerShortFormat = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.DateTimePickerFormat.Short" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerLongFormat = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.DateTimePickerFormat.Long" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerTimeFormat = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.DateTimePickerFormat.Time" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerCustomFormat = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.DateTimePickerFormat.Custom" ) ));
		/// <summary>
		/// MonthCalendar.HitArea type name, followed by thirteen member names that each repeat the
		/// full nested type path before the member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTypeName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaCalendarBackground = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.CalendarBackground" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaDate = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.Date" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaNextMonthDate = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.NextMonthDate" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaPrevMonthDate = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.PrevMonthDate" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaDayOfWeek = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.DayOfWeek" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaWeekNumbers = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.WeekNumbers" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaNowhere = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.Nowhere" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTitleBackground = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.TitleBackground" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaNextMonthButton = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaPrevMonthButton = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.PrevMonthButton" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTitleMonth = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.TitleMonth" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTitleYear = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.TitleYear" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HitAreaTodayLink = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.MonthCalendar.HitArea.TodayLink" ) ));
		/// <summary>
		/// Day type name, followed by seven member names from Monday to Sunday in that order;
		/// TuesdayName and WednesdayName feed the Tuesday and Wednesday closures.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayTypeName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MondayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Monday" ) ));
		/// <summary>
		/// The Tuesday closure wraps this atom into TuesdayCompound. Reassigning this field changes
		/// what that closure passes only until the compound is first built, because the cached list
		/// keeps the atom it was built with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TuesdayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Tuesday" ) ));
		/// <summary>
		/// The Wednesday closure wraps this atom into WednesdayCompound, so the same build-once
		/// rule applies to changes here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WednesdayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Wednesday" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThursdayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Thursday" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FridayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Friday" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaturdayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Saturday" ) ));
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SundayName = (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( ( "System.Windows.Forms.Day.Sunday" ) ));
	}
} // end of namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_EbzDpotubout_drarovel
