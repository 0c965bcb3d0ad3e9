/*
 * Provides one shared set of s-expression values, reached only through the class name: 127
 * compound slots, then a long run of string, character and integer atoms. The atoms hold control
 * property names, namespace-qualified Windows Forms type and enum member names, .NET custom date
 * format patterns, and day names each paired with an integer. Static field initializers build all
 * of them once, and no method is declared, so the class has no behaviour of its own. The compound
 * slots all start as null and nothing in this class assigns them, so a reader must find a slot set
 * before use or handle null. Every field is public and not readonly, so an assignment anywhere
 * replaces the value for all code that reads it.
 */
using System;
using Microsoft.Win32;
using Zenletia.VBUpgrade.Maps;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Standard .NET serialization writes instance fields only, and every field in this class is
	/// static. A serialized instance of this class therefore carries none of these values; they
	/// come from the static initializers in the receiving process instead.
	/// </summary>
	[Serializable]
	public class PropertyMaps
	{
		/// <summary>
		/// First of 127 compound slots, PropertyCompound001 through PropertyCompound127. The
		/// explicit null is the value a static reference field would get anyway, so these
		/// initializers set nothing new. Any read before some code assigns a slot yields null.
		/// Because the fields are not readonly, one assignment is seen by every user of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound001 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound002 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound003 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound004 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound005 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound006 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound007 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound008 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound009 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound010 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound011 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound012 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound013 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound014 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound015 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound016 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound017 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound018 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound019 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound020 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound021 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound022 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound023 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound024 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound025 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound026 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound027 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound028 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound029 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound030 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound031 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound032 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound033 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound034 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound035 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound036 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound037 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound038 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound039 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound040 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound041 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound042 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound043 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound044 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound045 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound046 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound047 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound048 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound049 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound050 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound051 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound052 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound053 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound054 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound055 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound056 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound057 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound058 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound059 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound060 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound061 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound062 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound063 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound064 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound065 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound066 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound067 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound068 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound069 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound070 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound071 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound072 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound073 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound074 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound075 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound076 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound077 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound078 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound079 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound080 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound081 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound082 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound083 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound084 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound085 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound086 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound087 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound088 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound089 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound090 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound091 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound092 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound093 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound094 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound095 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound096 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound097 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound098 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound099 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound100 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound101 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound102 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound103 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound104 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound105 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound106 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound107 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound108 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound109 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound110 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound111 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound112 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound113 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound114 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound115 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound116 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound117 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound118 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound119 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound120 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound121 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound122 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound123 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound124 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound125 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound126 = null;
		/// <summary>
		/// Last compound slot. The numbers are zero-padded to three digits, so sorting by name
		/// matches sorting by number: 009 comes before 010, and 127 comes last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PropertyCompound127 = null;
		/// <summary>
		/// Atoms from here on are built by static field initializers, which run in the order
		/// written before the class is first used. None of these initializers reads another field,
		/// so their order has no effect on their values. A new initializer that read a field
		/// declared below it would see null at that point.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FocusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagVariantKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TagVariant");
		/// <summary>
		/// Key atoms such as this one hold a bare property name with no object or type prefix. This
		/// sets them apart from the dotted keys further down, such as SelectionStartKey and
		/// HandleToInt32Key.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");
		/// <summary>
		/// StartOfWeek and the FirstDayOfWeek text further down are different strings, so they act
		/// as separate keys even where they seem to describe the same setting.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StartOfWeekKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StartOfWeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpinButtonKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpinButton");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PromptCharKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PromptChar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullDateLabelKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NullDateLabel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaskKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Mask");
		/// <summary>
		/// Holds the enum member text with full namespace and type qualification, in the form it
		/// takes in C# source. In Windows Forms, a DateTimePicker shows its CustomFormat string
		/// only while its Format property is DateTimePickerFormat.Custom. That ties this value to
		/// FormatKey and CustomFormatKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomFormatValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePickerFormat.Custom");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormatKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Format");
		/// <summary>
		/// Uses .NET custom date format tokens. MMMM is the full month name, dd is a two-digit day
		/// and yyyy is a four-digit year, while spaces and commas are copied literally. Day 5 is
		/// written as 05 between the month name and the year.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongMonthDateFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MMMM dd, yyyy");
		/// <summary>
		/// Uses the same tokens as LongMonthDateFormat but puts the day first and places a comma
		/// after both the day and the month name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayMonthYearFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dd, MMMM, yyyy");
		/// <summary>
		/// ddd gives the abbreviated weekday name and MMM the abbreviated month name. In the next
		/// pattern, dddd and MMMM give the full names. The number of repeated letters sets the
		/// width, not the letter itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortWeekdayDateFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ddd, MMM dd, yyyy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FullWeekdayDateFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dddd, MMMM dd, yyyy");
		/// <summary>
		/// Space is one of two separators that appear in all four long patterns above; each of
		/// those patterns contains both a comma and a space. None of the slash patterns below
		/// contains either character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
		/// <summary>
		/// Comma is the second separator. It appears once in LongMonthDateFormat and twice in each
		/// of the other three long patterns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CommaChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(',');
		/// <summary>
		/// Single M and d print without a leading zero, so day 5 of month 3 comes out as 3/5
		/// followed by the two-digit year. The three slash patterns after it double each letter and
		/// always print two digits per field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortSlashDateFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("M/d/yy");
		/// <summary>
		/// Orders the fields as year, day, month. This pattern and the next two are each eight
		/// characters long and use the same letters, differing only in order. Telling them apart
		/// therefore needs a comparison of the whole text, not its length or character set.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom YearDayMonthFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("yy/dd/MM");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayMonthYearSlashFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dd/MM/yy");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthDayYearSlashFormat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MM/dd/yy");
		/// <summary>
		/// Upper-case Y and D never appear in any pattern in this class, which spell year and day
		/// as lower-case y and d. Upper-case M and the slash do appear. A case-sensitive character
		/// comparison against these patterns therefore finds M and / but never Y or D.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom YearChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('Y');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DayChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('D');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SlashChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('/');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom MonthChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('M');
		/// <summary>
		/// Property name that goes with FormatKey and CustomFormatValue; see the note on
		/// CustomFormatValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CustomFormatKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CustomFormat");
		/// <summary>
		/// Four drop-down keys follow. Like every key here, each holds its text exactly as written,
		/// so spelling and letter case are part of the value being matched.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownMousePointerKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownMousePointer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownMouseIconKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownMouseIcon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownHeight");
		/// <summary>
		/// The calendar colour and font keys carry a Calendar prefix that the plain ForeColorKey,
		/// BackColorKey and FontKey further down do not. They are distinct strings from those keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarTitleForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarTitleForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarForeColor");
		/// <summary>
		/// Differs from Font3DKey further down only by its DropDown prefix; neither text contains
		/// the other as a whole word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DropDownFont3DKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DropDownFont3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarFont");
		/// <summary>
		/// Lower-case and unqualified, unlike the namespace-qualified type names elsewhere in this
		/// class such as DateTimePickerTypeName. A comparison against one of those will not match
		/// this text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("datetime");
		/// <summary>
		/// Value is the plain property name. DateKey and DefaultDateKey further down hold different
		/// texts and do not match it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelType");
		/// <summary>
		/// The text spells BevelColorSheme, without the c that appears in BevelColorSchemeKey
		/// further down. The two fields therefore hold different strings, and a match on one never
		/// matches the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorSchemeAltKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorSheme");
		/// <summary>
		/// BevelColorHighLight here and BevelColorHighlight in BevelColorHighlightKey differ only
		/// in the case of one letter. An ordinal case-sensitive comparison treats them as different
		/// keys, while a case-insensitive one treats them as the same.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelHighLightColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighLight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarMonthBackgroundKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarMonthBackground");
		/// <summary>
		/// BeepOnError, AllowNullDate and AllowEdit are plain property names grouped just before
		/// the DateTimePicker type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeepOnErrorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BeepOnError");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowNullDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowNullDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AllowEditKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AllowEdit");
		/// <summary>
		/// Namespace-qualified Windows Forms type name, like MonthCalendarTypeName, DayTypeName and
		/// SizeTypeName. Each is stored as it would appear in C# source.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimePickerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePicker");
		/// <summary>
		/// Lower-case single word, the same style as DateTimeTypeName. It cannot equal any of the
		/// mixed-case property names here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
		/// <summary>
		/// These six strings begin with a space and cover Monday through Saturday. Each is one
		/// character longer than its unspaced counterpart further down and never equals it:
		/// SpacedMondayName is 32 characters, while MondayName is 31.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedSaturdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Saturday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedFridayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Friday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedThursdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Thursday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedWednesdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Wednesday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedTuesdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Tuesday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpacedMondayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" System.Windows.Forms.Day.Monday");
		/// <summary>
		/// Holds the enum type name alone. Each unspaced day name in this class is this text plus a
		/// dot and the day, and the spaced names add a leading space on top of that.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day");
		/// <summary>
		/// Three keys that differ only in their last word. No integer field is declared beside
		/// them, so the month count each one refers to appears only in its text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThreeMonthsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsThree");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwoMonthsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsTwo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OneMonthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ssNumberOfMonthsOne");
		/// <summary>
		/// In Windows Forms, MonthCalendar.CalendarDimensions is a System.Drawing.Size whose Width
		/// counts columns of months and whose Height counts rows. This matches the placement of
		/// this type name beside CalendarDimensionsKey.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CalendarDimensionsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CalendarDimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// DayFont, Font and CaptionFont are three distinct keys. A lookup for Font matches only
		/// FontKey, not the longer names that contain it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayFont");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionFontKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionFont");
		/// <summary>
		/// The text ends in capital ID, and HelpContextIdKey further down does the same. Matching
		/// either one needs that exact case under a case-sensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WhatsThisHelpIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WhatsThisHelpID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");
		/// <summary>
		/// Unlike the property names around it, this text is lower-case and contains a hyphen and
		/// an exclamation mark. No property, type or format text in this class can equal it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// Seven pairs follow, each name declared just before its integer: Saturday 7, Friday 6,
		/// and so on down to Sunday 1, one apart. The integers are long literals, so each
		/// IntegerAtom is given a 64-bit value. Moving a declaration changes no value, because each
		/// field names its own day.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SaturdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Saturday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SaturdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FridayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Friday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom FridayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThursdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Thursday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ThursdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WednesdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Wednesday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom WednesdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TuesdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Tuesday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom TuesdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MondayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Monday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MondayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
		/// <summary>
		/// Sunday holds the lowest value, 1, and is the only day with an unspaced name here but no
		/// spaced variant above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SundayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Sunday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom SundayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// In Windows Forms, MonthCalendar.FirstDayOfWeek has the type System.Windows.Forms.Day,
		/// the same type named by DayTypeName and by the day names above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstDayOfWeekKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstDayOfWeek");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowTodayKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowToday");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowSelectedDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowSelectedDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShowCenturyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ShowCentury");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PictureCalendarKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PictureCalendar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrientationKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Orientation");
		/// <summary>
		/// MinDate and MaxDate are plain property names that differ only in their first three
		/// letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaxDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDate");
		/// <summary>
		/// A dotted member path rather than a single property name: it reads the Handle member and
		/// then calls ToInt32 on it. It is kept as one string, so a match needs the whole path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandleToInt32Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelpContextID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorSelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColorSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Font3DKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Font3D");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FontSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DividerTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DividerType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DividerStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DividerStyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultDate");
		/// <summary>
		/// Also dotted paths. In Windows Forms, MonthCalendar.SelectionRange returns a
		/// SelectionRange whose Start and End are DateTime values, so each key names a member of a
		/// member. End is declared before Start, but each field stands alone and order has no
		/// effect.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionEndKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange.End");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SelectionStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionRange.Start");
		/// <summary>
		/// Holds only the method name ToString, with no receiver or parentheses.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeHelperName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTimeHelper");
		/// <summary>
		/// Three alignment keys for day pictures, day numbers and day captions; each is a separate
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayPictureAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayPictureAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayNumberAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayNumberAlignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayCaptionAlignmentKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayCaptionAlignment");
		/// <summary>
		/// The caption keys share the Caption prefix but differ afterwards. CaptionAlignmentYear
		/// and CaptionAlignmentMonth differ only in their last word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionHeightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionBevelWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionBevelWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionBevelTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionBevelType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentYearKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignmentYear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionAlignmentMonthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaptionAlignmentMonth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");
		/// <summary>
		/// Together with the bevel keys above, these give two spellings of the scheme key and two
		/// casings of the highlight key, so four bevel colour texts overlap only partly.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelWidthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorShadowKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorShadow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorSchemeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorScheme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorHighlightKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorHighlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BevelColorFrameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BevelColorFrame");
		/// <summary>
		/// BackColor and BackColorSelected, like ForeColor and ForeColorSelected above, are
		/// distinct keys. The Selected form is the base name with a suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BackColorSelectedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BackColorSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
		/// <summary>
		/// Upper-case section names, together with TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC
		/// below. None shares its letters with a property key here, so they stay distinct under
		/// either case-sensitive or case-insensitive comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPropertiesKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// Begins with an underscore and joins its parts with underscores, unlike the dotted type
		/// names. It matches none of the other texts in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// Qualified MonthCalendar type name. Together with DateTimePickerTypeName, it is one of
		/// two control type names held in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MonthCalendarTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MonthCalendar");
		/// <summary>
		/// ACTIVEXTOINTRINSIC is the fourth upper-case section name, written as one run of capitals
		/// with no separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PlaceholderKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
