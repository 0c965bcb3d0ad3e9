/*
 * Holds the shared symbols and string atoms used by the month-view hit-area maps, plus the
 * TitleYear map itself. SymbolNames gets each symbol once through SymbolTable, so every map looks
 * up the same atoms. HitAreaMapState keeps static, lazily filled argument lists and the target
 * type names as string atoms. The TitleYear map works like the TodayLink one: it takes one
 * argument, binds it to x, and hands its cached name list to the function found under :id.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
#pragma warning disable
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_NpouiWjfxIjuUftuBsfbt_drarovel
{
	/// <summary>
	/// Static symbol atoms are fetched from SymbolTable when the class is first used; the maps use
	/// these to look up :id and bind x.
	/// </summary>
	[System.Serializable()]
	public class SymbolNames
	{
		/// <summary>
		/// This is the key under which each apply finds the function it calls with the hit-area
		/// name list.
		/// </summary>
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeKeyword = SymbolTable.getSymbol("&type");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// This is the name bound to the sole argument in the frame that BuildHitAreaFrame builds.
		/// </summary>
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		public static SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
	/// <summary>
	/// Static state is shared by every map instance: cached argument lists, plus the fully
	/// qualified Windows Forms names passed on as string atoms.
	/// </summary>
	[System.Serializable()]
	public class HitAreaMapState
	{
		/// <summary>
		/// This stays null until TodayLink's apply first runs, then holds the list
		/// (TodayLinkHitAreaName) for all later calls.
		/// </summary>
		public static Compound TodayLinkCompound = null;
		public static Compound TitleYearCompound = null;
		public static Compound ReservedCompoundSlotA = null;
		public static Compound ReservedCompoundSlotB = null;
		public static Compound ReservedCompoundSlotC = null;
		public static Compound ReservedCompoundSlotD = null;
		public static Compound ReservedCompoundSlotE = null;
		public static Compound ReservedCompoundSlotF = null;
		public static Compound ReservedCompoundSlotG = null;
		public static Compound ReservedCompoundSlotH = null;
		public static Compound ReservedCompoundSlotI = null;
		public static Compound ReservedCompoundSlotJ = null;
		public static Compound ReservedCompoundSlotK = null;
		public static Compound ReservedCompoundSlotL = null;
		public static Compound ReservedCompoundSlotM = null;
		public static Compound ReservedCompoundSlotN = null;
		public static Compound ReservedCompoundSlotO = null;
		public static Compound ReservedCompoundSlotP = null;
		public static Compound ReservedCompoundSlotQ = null;
		public static Compound ReservedCompoundSlotR = null;
		public static Compound ReservedCompoundSlotS = null;
		public static Compound ReservedCompoundSlotT = null;
		public static Compound ReservedCompoundSlotU = null;
		/// <summary>
		/// Each atom names a MonthCalendar.HitArea member; TodayLink and TitleYear are the ones
		/// wrapped by the maps here.
		/// </summary>
		public static StringAtom TodayLinkHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TodayLink");
		public static StringAtom TitleYearHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleYear");
		public static StringAtom TitleMonthHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleMonth");
		public static StringAtom PrevMonthButtonHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthButton");
		public static StringAtom NextMonthButtonHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthButton");
		public static StringAtom TitleBackgroundHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.TitleBackground");
		public static StringAtom NowhereHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Nowhere");
		public static StringAtom WeekNumbersHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.WeekNumbers");
		public static StringAtom DayOfWeekHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.DayOfWeek");
		public static StringAtom PrevMonthDateHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.PrevMonthDate");
		public static StringAtom NextMonthDateHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.NextMonthDate");
		public static StringAtom DateHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.Date");
		public static StringAtom CalendarBackgroundHitAreaName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea.CalendarBackground");
		public static StringAtom HitAreaTypeName = new StringAtom("System.Windows.Forms.MonthCalendar.HitArea");
		public static StringAtom CustomDateFormatName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Custom");
		public static StringAtom TimeDateFormatName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Time");
		public static StringAtom LongDateFormatName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Long");
		public static StringAtom ShortDateFormatName = new StringAtom("System.Windows.Forms.DateTimePickerFormat.Short");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom DateTimePickerFormatTypeName = new StringAtom("System.Windows.Forms.DateTimePickerFormat");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderText = new StringAtom("");
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_NTDpnDum2_NpouiWjfxIjuUftuBsfbt_drarovel;
	/// <summary>
	/// This is a closure the evaluator applies to an argument list; it is constructed with the
	/// environment that its frames extend.
	/// </summary>
	[System.Serializable()]
	public class MSComCtl2_MonthViewHitTestAreas_mvwTitleYear: ClosureAtom
	{
		/// <summary>
		/// It throws when the argument count is not one; otherwise it returns whatever the :id
		/// function yields for the TitleYear name list, with null as its expression.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Environment env = null;
			// The local env is still null here; BuildHitAreaFrame reads only the argument list.
			Flowable stream = BuildHitAreaFrame(args, env, globals);
			if (stream == KStream.theEmptyStream)
			{
				throw new System.Exception("Map out the language");
			}
			// The frame is adjoined to this closure's env, so the :id lookup sees x as well as
			// outer bindings.
			env = this.env.adjoin((Frame) stream.getHead());
			// The assignment inside the argument caches the list. The first call creates
			// (TitleYearHitAreaName); the second call finds the field non-null and passes the same
			// object.
			return(env.lookupVariable(SymbolNames.IdKeyword).apply((HitAreaMapState.TitleYearCompound = (HitAreaMapState.TitleYearCompound!=null?HitAreaMapState.TitleYearCompound:
				new Compound(HitAreaMapState.TitleYearHitAreaName, 
				Compound.nil))) , null, globals));
		}
		/// <summary>
		/// It returns either a frame, which the caller takes as a stream head, or the empty stream
		/// to mark a bad argument count.
		/// </summary>
		public Flowable BuildHitAreaFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			// This holds only for a one-element list: (a) binds x to a, while () and (a b) both
			// return the empty stream.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				frame = frame.addBinding(new Binding(SymbolNames.XSymbol, (Flowable) (exp.car)));
			else
				return KStream.theEmptyStream;
			return frame;
		}
		/// <summary>
		/// The base class keeps env, which apply reads as this.env when adjoining frames.
		/// </summary>
		public MSComCtl2_MonthViewHitTestAreas_mvwTitleYear(Environment env): 
				base(env)
		{
		}
	}
}
