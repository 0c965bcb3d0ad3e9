/*
 * Keeps shared, ready-made atoms for the calendar control mapping rules as static fields of two
 * partial classes. CalendarPropertyMap holds string atoms for property names, type names and keys,
 * paired integer atoms for weekdays, and a run of Compound slots. SexpressionSymbols holds the
 * symbol atoms obtained from SymbolTable. Every atom is built once, when its class's static fields
 * are initialized, and C# guarantees that this happens before any of those fields is first read.
 * Readers then share that one object per field rather than building a new atom for each use. No
 * methods are declared, so there is no call order to keep beyond that initialization.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.CalendarControlMaps2{
	[Serializable()]
	public partial class CalendarPropertyMap{
		/// <summary>
		/// Fifty-seven Compound slots, numbered 071 through 127, are declared here and set to null,
		/// and nothing in this code assigns them. Code that reads one before something else stores
		/// a Compound in it gets null, and dereferencing that throws a NullReferenceException. The
		/// Serializable attribute on the class applies to instances, so these static fields are
		/// never part of serialized data.
		/// </summary>
		public static Compound PropertyCompound071 = null;
		public static Compound PropertyCompound072 = null;
		public static Compound PropertyCompound073 = null;
		public static Compound PropertyCompound074 = null;
		public static Compound PropertyCompound075 = null;
		public static Compound PropertyCompound076 = null;
		public static Compound PropertyCompound077 = null;
		public static Compound PropertyCompound078 = null;
		public static Compound PropertyCompound079 = null;
		public static Compound PropertyCompound080 = null;
		public static Compound PropertyCompound081 = null;
		public static Compound PropertyCompound082 = null;
		public static Compound PropertyCompound083 = null;
		public static Compound PropertyCompound084 = null;
		public static Compound PropertyCompound085 = null;
		public static Compound PropertyCompound086 = null;
		public static Compound PropertyCompound087 = null;
		public static Compound PropertyCompound088 = null;
		public static Compound PropertyCompound089 = null;
		public static Compound PropertyCompound090 = null;
		public static Compound PropertyCompound091 = null;
		public static Compound PropertyCompound092 = null;
		public static Compound PropertyCompound093 = null;
		public static Compound PropertyCompound094 = null;
		public static Compound PropertyCompound095 = null;
		public static Compound PropertyCompound096 = null;
		public static Compound PropertyCompound097 = null;
		public static Compound PropertyCompound098 = null;
		public static Compound PropertyCompound099 = null;
		public static Compound PropertyCompound100 = null;
		public static Compound PropertyCompound101 = null;
		public static Compound PropertyCompound102 = null;
		public static Compound PropertyCompound103 = null;
		public static Compound PropertyCompound104 = null;
		public static Compound PropertyCompound105 = null;
		public static Compound PropertyCompound106 = null;
		public static Compound PropertyCompound107 = null;
		public static Compound PropertyCompound108 = null;
		public static Compound PropertyCompound109 = null;
		public static Compound PropertyCompound110 = null;
		public static Compound PropertyCompound111 = null;
		public static Compound PropertyCompound112 = null;
		public static Compound PropertyCompound113 = null;
		public static Compound PropertyCompound114 = null;
		public static Compound PropertyCompound115 = null;
		public static Compound PropertyCompound116 = null;
		public static Compound PropertyCompound117 = null;
		public static Compound PropertyCompound118 = null;
		public static Compound PropertyCompound119 = null;
		public static Compound PropertyCompound120 = null;
		public static Compound PropertyCompound121 = null;
		public static Compound PropertyCompound122 = null;
		public static Compound PropertyCompound123 = null;
		public static Compound PropertyCompound124 = null;
		public static Compound PropertyCompound125 = null;
		public static Compound PropertyCompound126 = null;
		public static Compound PropertyCompound127 = null;
		/// <summary>
		/// From here on, each field wraps one fixed string in a StringAtom. Renaming a field leaves
		/// its atom alone, but editing the quoted text changes the value that every reader of that
		/// field receives.
		/// </summary>
		public static StringAtom SizeTypeName = new StringAtom("System.Drawing.Size");
		public static StringAtom CalendarDimensionsKey = new StringAtom("CalendarDimensions");
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom DayFontKey = new StringAtom("DayFont");
		public static StringAtom FontKey = new StringAtom("Font");
		public static StringAtom CaptionFontKey = new StringAtom("CaptionFont");
		public static StringAtom WhatsThisHelpIdKey = new StringAtom("WhatsThisHelpID");
		public static StringAtom TabStopKey = new StringAtom("TabStop");
		/// <summary>
		/// Unlike the property names around it, this key is lower case, uses a hyphen and ends in
		/// an exclamation mark. Its text is kept exactly as written, because any change alters the
		/// atom's value.
		/// </summary>
		public static StringAtom MatchCaseKey = new StringAtom("match-case!");
		/// <summary>
		/// Each weekday is stored as a pair: a StringAtom holding the full System.Windows.Forms.Day
		/// member name, and an IntegerAtom holding a long. The integers count from Sunday as 1 up
		/// to Saturday as 7. For example, Wednesday is the fourth day counting from Sunday, so it
		/// pairs with 4L. The pairs are declared from Saturday down to Sunday.
		/// </summary>
		public static StringAtom SaturdayName = new StringAtom("System.Windows.Forms.Day.Saturday");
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
		/// <summary>
		/// Sunday closes the list with the lowest value, 1L. Every IntegerAtom here is built from a
		/// long literal, hence the L suffix on each value.
		/// </summary>
		public static IntegerAtom SundayValue = new IntegerAtom(1L);
		/// <summary>
		/// This property name and the weekday pairs above it are separate fields; nothing in this
		/// code links the key to the pairs.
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
		/// A dotted member chain ending in a method name, Handle.ToInt32, is held as one whole
		/// string rather than as separate parts.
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
		/// <summary>
		/// Like Handle.ToInt32, these two keys are dotted paths into SelectionRange stored as whole
		/// strings, with End declared before Start.
		/// </summary>
		public static StringAtom SelectionEndKey = new StringAtom("SelectionRange.End");
		public static StringAtom SelectionStartKey = new StringAtom("SelectionRange.Start");
		public static StringAtom ToStringKey = new StringAtom("ToString");
		/// <summary>
		/// This atom holds a type name, not a property key, so it sits apart from the property
		/// names around it.
		/// </summary>
		public static StringAtom DateTimeHelperName = new StringAtom("DateTimeHelper");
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
		/// The next keys are all upper case, unlike the mixed-case property names above. They are
		/// interleaved with two type names: the _VbControlExtender_Intrinsic name and
		/// System.Windows.Forms.MonthCalendar.
		/// </summary>
		public static StringAtom DefaultPropertiesKey = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom MonthCalendarTypeName = new StringAtom("System.Windows.Forms.MonthCalendar");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom PlaceholderKey = new StringAtom("");
	}
    [Serializable()]
    public partial class SexpressionSymbols{
		/// <summary>
		/// Each symbol field is filled once, during the class's static initialization, with
		/// whatever SymbolTable.getSymbol returns for its text. The texts mix plain words, names
		/// prefixed with a colon or an ampersand, a name prefixed with an arrow, and names wrapped
		/// in asterisks. Each one is passed exactly as written, so re-casing or re-spelling any of
		/// them looks up a different name.
		/// </summary>
		public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string");
		/// <summary>
		/// This name is wrapped in asterisks, as is the last symbol in this class; the asterisks
		/// are part of the text handed to getSymbol.
		/// </summary>
		public static SymbolAtom IsDesignModeSymbol = SymbolTable.getSymbol("*is-design-mode*");
		public static SymbolAtom ParamSymbol = SymbolTable.getSymbol(":param");
		public static SymbolAtom NewSymbol = SymbolTable.getSymbol(":new");
		public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
		public static SymbolAtom ResInstanceSymbol = SymbolTable.getSymbol("res-instance");
		public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
		public static SymbolAtom MemberNameSymbol = SymbolTable.getSymbol("member-name");
		public static SymbolAtom InstanceSymbol = SymbolTable.getSymbol("instance");
		/// <summary>
		/// This name begins with logm while the next one begins with log; each is looked up exactly
		/// as spelled.
		/// </summary>
		public static SymbolAtom LogErrorBehaviorDifferentSymbol = SymbolTable.getSymbol("logm-error-behavior-different");
		public static SymbolAtom LogEwiSymbol = SymbolTable.getSymbol("log-ewi");
		public static SymbolAtom DateTypeSymbol = SymbolTable.getSymbol("&date");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The colon form and the ampersand form of this operator are two distinct texts, so they
		/// produce two separate lookups and two fields. The same holds for :dot and &amp;dot
		/// further down.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		public static SymbolAtom AssignOperatorSymbol = SymbolTable.getSymbol("&=");
		public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		/// <summary>
		/// The arrow prefix is part of the symbol text, so the lookup uses -&gt;res as one name
		/// rather than res.
		/// </summary>
		public static SymbolAtom ToResSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
		public static SymbolAtom DotOperatorSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
		/// <summary>
		/// The colon-prefixed :constructor sits beside the ampersand-prefixed &amp;type, continuing
		/// the mix of prefixes used throughout this class.
		/// </summary>
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeOperatorSymbol = SymbolTable.getSymbol("&type");
		/// <summary>
		/// Plain-word names such as epair, extend and segment carry no prefix and are looked up as
		/// bare text.
		/// </summary>
		public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		/// <summary>
		/// Both map-segment and new-rest are hyphenated names, and the hyphen is kept in the lookup
		/// text.
		/// </summary>
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		/// <summary>
		/// The hyphenated eval-depth-first is a separate text from eval two lines above, so the two
		/// fields hold the results of different lookups.
		/// </summary>
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The final symbol's text, asterisks included, goes to getSymbol verbatim, and changing
		/// any character would request a different name.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
