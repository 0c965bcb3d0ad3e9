/*
 * Keeps a fixed table of string and integer atoms from the Kablok s-expression runtime, together
 * with a block of compound slots, all as public static fields of a single class. The atoms are
 * built once by their field initializers when the type is first initialized. Their text covers
 * calendar property names, Windows Forms type and enum names, weekday numbers and a few upper-case
 * keyword strings. The compound slots begin as null and change only if code elsewhere assigns
 * them, since nothing here does. There are no methods; readers reach every value through the class
 * name, so all users share the same atom objects.
 */
namespace Zenletia.VBUpgrade.Maps.CalendarControl
{
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// The class is marked serializable but declares no instance fields, and static fields are not
    /// part of an object's serialized state. Serializing an instance therefore records only its
    /// type, and none of the atoms or compound slots below travel with it.
    /// </summary>
    [Serializable()]
    public class CalendarAtomTable
    {
            /// <summary>
            /// The constructor does nothing. No field needs an instance to be read, and the static
            /// fields are set up by the runtime at type initialization, not here. Creating an
            /// instance neither rebuilds nor resets the table.
            /// </summary>
            public CalendarAtomTable()
            {
            }

            /// <summary>
            /// The field initializers from here to the end run in the order written, once per
            /// application domain, when the type is initialized. With no static constructor, the
            /// runtime may run them at any point before the first static field is read. Each field
            /// is public and not readonly, so any code may replace an atom, and every later reader
            /// sees the replacement.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
            /// <summary>
            /// ACTIVEXTOINTRINSIC, INHERITANCE, TYPEMAPS and DEFAULTPROPERTIES are stored in upper
            /// case, unlike the mixed-case property names further down. The atom keeps the text
            /// exactly as given. Matching on it needs the same casing unless the comparison used
            /// ignores case.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
            /// <summary>
            /// The fully qualified Windows Forms type name is held as plain text. Nothing here
            /// loads or resolves the type, so a wrong name would show up only where the string is
            /// consumed.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthCalendarTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
            /// <summary>
            /// The leading underscore and the inner underscore are part of the stored text. The
            /// atom carries them, not the field name's spelling.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
            /// <summary>
            /// From Date onward, most atoms hold property names in their own mixed case. Examples
            /// are BackColor, the Bevel, Caption and Day groups, and the font and date names. Names
            /// that share a prefix, such as BackColor and BackColorSelected, each get a separate
            /// atom object.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorSelectedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorSelected");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");
            /// <summary>
            /// The five Bevel atoms differ only in their suffix. Each stands alone, so changing one
            /// text leaves the others untouched.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorSchemeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorScheme");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
            /// <summary>
            /// The caption and day alignment atoms are kept as separate names for month, year,
            /// caption, number and picture. No grouping or lookup joins them here.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentMonthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignmentMonth");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentYearAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignmentYear");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionBevelTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionBevelType");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionBevelWidthAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionBevelWidth");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionHeightAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionHeight");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayCaptionAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayCaptionAlignment");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayNumberAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayNumberAlignment");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayPictureAlignmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayPictureAlignment");
            /// <summary>
            /// DateTimeHelper and ToString are two separate atoms, each a single name.
            /// SelectionRange.Start, SelectionRange.End and Handle.ToInt32 instead keep a dotted
            /// member path inside one atom. For those three, any consumer receives the dot as part
            /// of the text rather than as two names.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeHelperAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTimeHelper");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeStartAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange.Start");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionRangeEndAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange.End");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultDate");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DividerStyleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DividerStyle");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DividerTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DividerType");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontSizeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontSize");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font3DAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font3D");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorSelectedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorSelected");
            /// <summary>
            /// The field name says Id, but the stored text keeps upper-case ID, as WhatsThisHelpID
            /// does further down. Code that uses this atom gets the text HelpContextID, not the
            /// spelling of the field.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
            /// <summary>
            /// The whole path Handle.ToInt32 is one string. Splitting it into a member and a method
            /// call would be up to whatever reads it.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
            /// <summary>
            /// MaxDate and MinDate are only name atoms. No date value or range is stored or checked
            /// here.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDate");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDate");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureCalendarAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureCalendar");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCenturyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCentury");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSelectedDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSelectedDate");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowTodayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToday");
            /// <summary>
            /// FirstDayOfWeek is followed by seven pairs. In each pair an IntegerAtom comes first,
            /// then the string for the Windows Forms Day member named in the field. For example,
            /// the Wednesday pair gives the integer 4 and the text
            /// System.Windows.Forms.Day.Wednesday.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstDayOfWeekAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstDayOfWeek");
            /// <summary>
            /// The weekday numbers are written with the L suffix, so each IntegerAtom is built from
            /// a 64-bit long. Sunday gets 1, and each following weekday goes up by one.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SundayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaySundayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Sunday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MondayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayMondayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Monday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TuesdayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayTuesdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Tuesday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WednesdayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayWednesdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Wednesday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThursdayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayThursdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Thursday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FridayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayFridayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Friday");
            /// <summary>
            /// Saturday closes the run at 7, so the integer atoms cover 1 through 7 with no gap or
            /// repeat. A number outside that range, such as 0 or 8, has no paired atom in this
            /// table.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SaturdayValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaySaturdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Saturday");
            /// <summary>
            /// The text match-case! is kept as a string atom, not looked up as a symbol like the
            /// names in SymbolConstants. It is plain text here, trailing exclamation mark included.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhatsThisHelpIdAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WhatsThisHelpID");
            /// <summary>
            /// CaptionFont, Font and DayFont are three independent names. Nothing here links them
            /// to a shared font value.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionFont");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayFontAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayFont");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
            /// <summary>
            /// CalendarDimensions is a property name, and the next atom holds the
            /// System.Drawing.Size type name as text. Both are only strings; no Size value is
            /// built.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarDimensionsAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarDimensions");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
            /// <summary>
            /// The three month-count atoms hold the texts ssNumberOfMonthsOne, ssNumberOfMonthsTwo
            /// and ssNumberOfMonthsThree, prefix included. There are three of them and no more.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfMonthsOneAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsOne");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfMonthsTwoAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsTwo");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfMonthsThreeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsThree");
            /// <summary>
            /// This atom holds only the Day type name. Adding a dot and a member name gives the
            /// same text as one of the member atoms, for example DayMondayAtom.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayEnumTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day");
            /// <summary>
            /// Each of the six spaced atoms, Monday through Saturday, repeats a Day member string
            /// with one leading space. The texts therefore differ from the unspaced atoms above.
            /// For example, the spaced Monday text has 32 characters, while
            /// System.Windows.Forms.Day.Monday has 31.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedDayMondayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Monday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedDayTuesdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Tuesday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedDayWednesdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Wednesday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedDayThursdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Thursday");
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedDayFridayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Friday");
            /// <summary>
            /// Saturday ends the spaced run. The spaced atoms have no integer partners the way the
            /// unspaced weekday strings do.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedDaySaturdayAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Saturday");
            /// <summary>
            /// mapped is the last atom; it is stored in lower case, exactly as written.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
            /// <summary>
            /// Seventy-one compound slots follow, numbered 01 to 71 with each number present once,
            /// and each starts as null. Reading a slot before something assigns it gives null, and
            /// calling a member on that null throws NullReferenceException.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot71 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot70 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot69 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot68 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot67 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot66 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot65 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot64 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot63 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot62 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot61 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot60 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot59 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot58 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot57 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot56 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot55 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot54 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot53 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot52 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot51 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot50 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot49 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot48 = null;
            /// <summary>
            /// Slot 46 is declared before 47. The same swap appears for 36 and 37, 19 and 20, 06
            /// and 07, 04 and 05, and 02 and 03, and 08 comes ahead of 11, 10 and 09. Every
            /// initializer is null, so this order has no effect at runtime; slots are told apart
            /// only by name.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot46 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot47 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot45 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot44 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot43 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot42 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot41 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot40 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot39 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot38 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot36 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot37 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot35 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot34 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot33 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot32 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot31 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot30 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot29 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot28 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot27 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot26 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot25 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot24 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot23 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot22 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot21 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot19 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot20 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot18 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot17 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot16 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot15 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot14 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot13 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot12 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot08 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot11 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot10 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot09 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot06 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot07 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot04 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot05 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot02 = null;
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot03 = null;
            /// <summary>
            /// Slot 01 is the last declared and, like the rest, stays null until something outside
            /// this class assigns it. Any code may assign it, and the new value is shared by every
            /// reader in the domain.
            /// </summary>
            public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot01 = null;
    }
}
