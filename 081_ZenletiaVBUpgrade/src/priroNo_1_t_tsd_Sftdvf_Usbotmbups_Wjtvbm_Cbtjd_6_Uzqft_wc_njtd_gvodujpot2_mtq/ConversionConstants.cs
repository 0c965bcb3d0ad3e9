/*
 * Holds the fixed atoms and the empty compound slots of a VB upgrade conversion, all as public
 * static fields of one class. The string atoms carry VB and .NET names, VB type names, weekday
 * names and numbers, System.Drawing.Color member paths and small text fragments. The character
 * atoms carry single letters, digits and punctuation, and the integer atoms carry a few numbers.
 * Every field is built by its own initializer the first time the type is touched, and no
 * initializer reads another field, so declaration order has no effect on any value. The Compound
 * fields all start null and nothing in this class assigns them. No field is readonly, so any
 * assignment replaces the instance for every later reader in the process.
 */
using System.Collections;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot2_mtq
{
    /// <summary>
    /// The attribute marks the type as serializable, but every field it declares is static. Static
    /// fields are not part of an instance's serialized state, so a serialized instance of this
    /// class carries no data. The atoms and the cached compounds exist only in the running process.
    /// </summary>
    [System.Serializable]
    public class ConversionConstants
    {
        #region Declarations
        /// <summary>
        /// The dotted path "My.Resources" is stored whole as one string atom. The System, Drawing
        /// and ColorTranslator names near the end of the list are kept instead as separate
        /// single-word pieces.
        /// </summary>
        public static StringAtom MyResourcesPath = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("My.Resources");
        /// <summary>
        /// This atom holds a single space character, a one-character string atom and not a
        /// CharacterAtom. Code that joins words with it gets exactly one space per join. For
        /// example, "Set" plus this atom plus "x" gives "Set x".
        /// </summary>
        public static StringAtom SpaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
        /// <summary>
        /// The bare key text "ProjectName" carries no prefix or dot. ResourcesPrefix on the next
        /// line ends in an underscore, so text joined straight after it follows "Resources_" with
        /// no separator added. For example, appending "Logo" gives "App.Resources.Resources_Logo".
        /// </summary>
        public static StringAtom ProjectNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ProjectName");
        public static StringAtom ResourcesPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("App.Resources.Resources_");
        /// <summary>
        /// The string atom "Set" is followed by three character atoms that, in declaration order,
        /// are 'g', 'e' and 't'. These are three separate CharacterAtom objects, not one string, so
        /// code that wants them as text has to put them together itself.
        /// </summary>
        public static StringAtom SetText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set");
        /// <summary>
        /// The character atom '.' is a separate object of a different atom class from DotText, the
        /// one-character string atom "." declared further down. The same pairing of a character
        /// form and a string form recurs for underscore, ampersand and zero; zero also has an
        /// integer form.
        /// </summary>
        public static CharacterAtom DotChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
        public static CharacterAtom GChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('g');
        public static CharacterAtom EChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
        public static CharacterAtom TChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        /// <summary>
        /// The one-character string "_" is kept apart from UnderscoreChar, the character atom '_'
        /// declared near PropertyChangedName. Choosing between them picks the atom class, not the
        /// text.
        /// </summary>
        public static StringAtom UnderscoreText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        /// <summary>
        /// This message prefix ends in a colon and a space, so a value appended directly reads
        /// cleanly after it. For example, appending "foo" yields the fixed text, then ": foo". The
        /// quoted name inside the message is plain fixed text and nothing in this class ties it to
        /// any function.
        /// </summary>
        public static StringAtom UnexpectedExpressionMessage = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected expression received in 'find-param-for-typename': ");
        /// <summary>
        /// StrComp and TypeName, and UCase and LCase further down, are each stored as one fully
        /// dotted VBA name rather than as separate segments. A name match on these atoms therefore
        /// involves the whole qualified text, for example "VBA.Strings.StrComp" and not just
        /// "StrComp".
        /// </summary>
        public static StringAtom StrCompName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.StrComp");
        public static StringAtom TypeNameFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Information.TypeName");
        /// <summary>
        /// The closing parenthesis is declared before the opening one. Since each initializer
        /// stands alone, that order has no bearing on either value.
        /// </summary>
        public static CharacterAtom CloseParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
        public static CharacterAtom OpenParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
        /// <summary>
        /// This run holds ten plain VB type names, from Object through Byte. None carries a
        /// namespace, unlike the collection and drawing names further down, which hold full .NET
        /// paths. Case is as written, for example "Long" with a capital L, so a case-sensitive
        /// comparison against "long" would not match.
        /// </summary>
        public static StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        public static StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
        public static StringAtom DateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
        public static StringAtom DoubleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
        public static StringAtom SingleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
        /// <summary>
        /// Currency sits between Single and Long. Like the others in this run, it is a bare word
        /// with no dot, so splitting it on DotChar yields just the one piece, "Currency".
        /// </summary>
        public static StringAtom CurrencyTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency");
        public static StringAtom LongTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
        public static StringAtom IntegerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
        public static StringAtom BooleanTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
        public static StringAtom ByteTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte");
        /// <summary>
        /// UCase and LCase share the "VBA.Strings." prefix with StrCompName above. Taking the text
        /// after the last dot of each gives "UCase", "LCase" and "StrComp".
        /// </summary>
        public static StringAtom UCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.UCase");
        public static StringAtom LCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Strings.LCase");
        /// <summary>
        /// These fields hold the full path of the System.Windows.Forms.Day enumeration and the bare
        /// member text "FirstDay". Each weekday below then gets three fields: its full enum member
        /// path, its number as a string atom and its number as an integer atom.
        /// </summary>
        public static StringAtom DayEnumName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day");
        public static StringAtom FirstDayText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstDay");
        /// <summary>
        /// Weekdays run in declaration order from Sunday down to Monday. Sunday is paired with "7"
        /// and 7, Saturday with "6" and 6, and so on down to Monday with "1" and 1. The text and
        /// integer forms of each day hold the same digits, so WednesdayValueText is "3" and
        /// WednesdayValue is 3. Changing one of a pair without the other leaves the two forms
        /// disagreeing.
        /// </summary>
        public static StringAtom SundayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Sunday");
        public static StringAtom SundayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("7");
        /// <summary>
        /// Every IntegerAtom in this class is built from a long literal, 7L here, even though the
        /// numbers are small. The matching SundayValueText holds the same number as the text "7".
        /// </summary>
        public static IntegerAtom SundayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(7L);
        public static StringAtom SaturdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Saturday");
        public static StringAtom SaturdayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("6");
        public static IntegerAtom SaturdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(6L);
        public static StringAtom FridayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Friday");
        public static StringAtom FridayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("5");
        public static IntegerAtom FridayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(5L);
        /// <summary>
        /// Thursday keeps the same three-field pattern: its path ends in ".Thursday", and its text
        /// "4" and integer 4 agree.
        /// </summary>
        public static StringAtom ThursdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Thursday");
        public static StringAtom ThursdayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("4");
        public static IntegerAtom ThursdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(4L);
        public static StringAtom WednesdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Wednesday");
        public static StringAtom WednesdayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("3");
        public static IntegerAtom WednesdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(3L);
        public static StringAtom TuesdayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Tuesday");
        public static StringAtom TuesdayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("2");
        public static IntegerAtom TuesdayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        /// <summary>
        /// Monday closes the run with the lowest number, "1" and 1. Across the seven days each
        /// number from 1 to 7 appears once in text form and once in integer form, and no two days
        /// share a number.
        /// </summary>
        public static StringAtom MondayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Day.Monday");
        public static StringAtom MondayValueText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("1");
        public static IntegerAtom MondayValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        /// <summary>
        /// These are the full .NET type paths of two specialized collections, followed by ArrayList
        /// and Hashtable from System.Collections. Each is a complete dotted name, so the last
        /// segment alone, such as "Hashtable", appears nowhere here as its own atom.
        /// </summary>
        public static StringAtom StringCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Specialized.StringCollection");
        public static StringAtom StringDictionaryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Specialized.StringDictionary");
        public static StringAtom ArrayListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.ArrayList");
        public static StringAtom HashtableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.Hashtable");
        /// <summary>
        /// The VBA collection name uses the short "VBA." prefix, as the VBA function names above
        /// do, instead of a System namespace.
        /// </summary>
        public static StringAtom VbaCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBA.Collection");
        /// <summary>
        /// The System.Drawing.Image path is fully qualified, but GetObject, resources, CType,
        /// TextImageRelation and Picture around it are single unqualified words. Note that
        /// "resources" is all lower case while the other words start with a capital.
        /// </summary>
        public static StringAtom ImageName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Image");
        public static StringAtom GetObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetObject");
        public static StringAtom ResourcesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("resources");
        public static StringAtom CTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        /// <summary>
        /// ImageAboveTextName holds a full enum member path, while the next field holds only the
        /// bare type word "TextImageRelation". The path ends with that type word followed by
        /// ".ImageAboveText".
        /// </summary>
        public static StringAtom ImageAboveTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.TextImageRelation.ImageAboveText");
        public static StringAtom TextImageRelationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextImageRelation");
        public static StringAtom PictureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Picture");
        /// <summary>
        /// The hyphen and the trailing exclamation mark are part of the stored text "match-case!".
        /// It is a string atom like the VB names around it, not a different kind of atom.
        /// </summary>
        public static StringAtom MatchCaseText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// PropertyChanged is a bare word, while EventArgs.Empty is kept with its full System path.
        /// The underscore character and the word "Change" that follow are separate atoms, so any
        /// name built from them has to be joined by the code that uses them.
        /// </summary>
        public static StringAtom PropertyChangedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyChanged");
        public static StringAtom EventArgsEmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs.Empty");
        public static CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
        public static StringAtom ChangeText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Change");
        public static StringAtom DotText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
        /// <summary>
        /// A lone lowercase 's' character atom. Among the letters in this class, only 'g', 'e',
        /// 't', 's' and 'x' are lowercase; the hexadecimal letters declared further down are
        /// uppercase.
        /// </summary>
        public static CharacterAtom CharS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
        /// <summary>
        /// "&amp;" and the two-character "&amp;H" are separate string atoms. "&amp;H" is the VB
        /// prefix of a hexadecimal literal, as in &amp;HFF for 255. "#x", two lines down, is the
        /// hexadecimal prefix of Lisp-style readers, as in #xFF for the same 255.
        /// </summary>
        public static StringAtom AmpersandText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&");
        public static StringAtom HexPrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("&H");
        /// <summary>
        /// These are the integer atoms 0 and 8. Zero appears in three forms in this class: this
        /// integer, ZeroText "0" and Digit0Char '0', each a separate object of a different atom
        /// class.
        /// </summary>
        public static IntegerAtom ZeroValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static IntegerAtom EightValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
        public static StringAtom HashXPrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#x");
        /// <summary>
        /// Color.FromArgb is a method rather than a named color, and its full path is held whole.
        /// The long run that follows holds one named System.Drawing.Color path per field.
        /// </summary>
        public static StringAtom ColorFromArgbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.FromArgb");
        /// <summary>
        /// The named colors are grouped roughly by hue: grays first, then whites, purples, pinks
        /// and reds, oranges, browns, yellows, greens, cyans and blues. Each value is the prefix
        /// "System.Drawing.Color." followed by the color word. For example, ColorSlateGray holds
        /// "System.Drawing.Color.SlateGray", and the text after the last dot is "SlateGray".
        /// </summary>
        public static StringAtom ColorLightSlateGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightSlateGray");
        public static StringAtom ColorSlateGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SlateGray");
        public static StringAtom ColorDarkSlateGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkSlateGray");
        /// <summary>
        /// Black falls inside the gray group, between DarkSlateGray and DimGray, and White closes
        /// it after WhiteSmoke. Position within a group carries no meaning for the values.
        /// </summary>
        public static StringAtom ColorBlack = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Black");
        public static StringAtom ColorDimGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DimGray");
        public static StringAtom ColorGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Gray");
        public static StringAtom ColorDarkGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGray");
        public static StringAtom ColorSilver = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Silver");
        public static StringAtom ColorLightGray = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGray");
        public static StringAtom ColorGainsboro = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Gainsboro");
        public static StringAtom ColorWhiteSmoke = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.WhiteSmoke");
        public static StringAtom ColorWhite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.White");
        /// <summary>
        /// Magenta, Blue, Cyan and Yellow sit between the grays and the whites, out of hue order.
        /// Each is still its own full path, independent of its neighbours.
        /// </summary>
        public static StringAtom ColorMagenta = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Magenta");
        public static StringAtom ColorBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Blue");
        public static StringAtom ColorCyan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Cyan");
        public static StringAtom ColorYellow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Yellow");
        /// <summary>
        /// The pale near-white colors start here with Snow and run through GhostWhite. Each stays a
        /// plain string atom; no numeric color value is stored anywhere in this class for any named
        /// color.
        /// </summary>
        public static StringAtom ColorSnow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Snow");
        public static StringAtom ColorMistyRose = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MistyRose");
        public static StringAtom ColorLavenderBlush = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LavenderBlush");
        public static StringAtom ColorSeaShell = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SeaShell");
        public static StringAtom ColorPapayaWhip = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PapayaWhip");
        public static StringAtom ColorPeachPuff = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PeachPuff");
        public static StringAtom ColorBisque = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Bisque");
        public static StringAtom ColorAntiqueWhite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.AntiqueWhite");
        public static StringAtom ColorOldLace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.OldLace");
        public static StringAtom ColorLinen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Linen");
        public static StringAtom ColorFloralWhite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.FloralWhite");
        public static StringAtom ColorIvory = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Ivory");
        public static StringAtom ColorLightYellow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightYellow");
        public static StringAtom ColorCornsilk = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Cornsilk");
        public static StringAtom ColorLemonChiffon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LemonChiffon");
        public static StringAtom ColorLightGoldenrodYellow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGoldenrodYellow");
        public static StringAtom ColorHoneydew = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Honeydew");
        public static StringAtom ColorMintCream = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MintCream");
        public static StringAtom ColorAliceBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.AliceBlue");
        public static StringAtom ColorGhostWhite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.GhostWhite");
        /// <summary>
        /// The purple group runs from Lavender to Purple. Violet, DarkViolet and BlueViolet are
        /// three distinct paths even though they share the word "Violet", so a lookup by the text
        /// after the last dot tells them apart.
        /// </summary>
        public static StringAtom ColorLavender = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Lavender");
        public static StringAtom ColorThistle = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Thistle");
        public static StringAtom ColorPlum = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Plum");
        public static StringAtom ColorViolet = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Violet");
        public static StringAtom ColorOrchid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Orchid");
        public static StringAtom ColorMediumOrchid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumOrchid");
        public static StringAtom ColorDarkOrchid = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkOrchid");
        public static StringAtom ColorDarkViolet = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkViolet");
        public static StringAtom ColorIndigo = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Indigo");
        public static StringAtom ColorBlueViolet = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.BlueViolet");
        public static StringAtom ColorMediumPurple = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumPurple");
        public static StringAtom ColorDarkMagenta = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkMagenta");
        public static StringAtom ColorPurple = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Purple");
        /// <summary>
        /// The pink and red names run from MediumVioletRed to DarkRed. Fuchsia is kept here as a
        /// separate path from Magenta in the earlier group.
        /// </summary>
        public static StringAtom ColorMediumVioletRed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumVioletRed");
        public static StringAtom ColorPaleVioletRed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PaleVioletRed");
        public static StringAtom ColorPink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Pink");
        public static StringAtom ColorLightPink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightPink");
        public static StringAtom ColorHotPink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.HotPink");
        public static StringAtom ColorFuchsia = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Fuchsia");
        public static StringAtom ColorDeepPink = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DeepPink");
        public static StringAtom ColorRed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Red");
        public static StringAtom ColorCrimson = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Crimson");
        public static StringAtom ColorOrangeRed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.OrangeRed");
        /// <summary>
        /// Orange and DarkOrange are separate atoms from OrangeRed just above. A search for the
        /// text "Orange" inside these values would find all three, so only an exact comparison
        /// singles one out.
        /// </summary>
        public static StringAtom ColorOrange = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Orange");
        public static StringAtom ColorDarkOrange = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkOrange");
        public static StringAtom ColorTomato = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Tomato");
        public static StringAtom ColorCoral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Coral");
        public static StringAtom ColorLightSalmon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightSalmon");
        public static StringAtom ColorDarkSalmon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkSalmon");
        public static StringAtom ColorSalmon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Salmon");
        public static StringAtom ColorLightCoral = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightCoral");
        public static StringAtom ColorIndianRed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.IndianRed");
        public static StringAtom ColorFireBrick = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.FireBrick");
        public static StringAtom ColorBrown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Brown");
        public static StringAtom ColorMaroon = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Maroon");
        public static StringAtom ColorDarkRed = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkRed");
        /// <summary>
        /// The brown and tan names run from SandyBrown to Moccasin, followed by the pale yellows
        /// and golds up to DarkKhaki.
        /// </summary>
        public static StringAtom ColorSandyBrown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SandyBrown");
        public static StringAtom ColorPeru = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Peru");
        public static StringAtom ColorChocolate = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Chocolate");
        public static StringAtom ColorSaddleBrown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SaddleBrown");
        public static StringAtom ColorSienna = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Sienna");
        public static StringAtom ColorRosyBrown = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.RosyBrown");
        public static StringAtom ColorTan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Tan");
        public static StringAtom ColorBurlyWood = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.BurlyWood");
        public static StringAtom ColorNavajoWhite = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.NavajoWhite");
        public static StringAtom ColorWheat = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Wheat");
        public static StringAtom ColorMoccasin = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Moccasin");
        public static StringAtom ColorBlanchedAlmond = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.BlanchedAlmond");
        public static StringAtom ColorPaleGoldenrod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PaleGoldenrod");
        public static StringAtom ColorKhaki = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Khaki");
        public static StringAtom ColorGold = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Gold");
        public static StringAtom ColorGoldenrod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Goldenrod");
        public static StringAtom ColorDarkGoldenrod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGoldenrod");
        public static StringAtom ColorDarkKhaki = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkKhaki");
        /// <summary>
        /// The green group runs from Olive to MediumSeaGreen. Lime and LimeGreen are separate
        /// paths, and one value is a prefix of the other: "System.Drawing.Color.Lime" is the start
        /// of "System.Drawing.Color.LimeGreen".
        /// </summary>
        public static StringAtom ColorOlive = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Olive");
        public static StringAtom ColorOliveDrab = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.OliveDrab");
        public static StringAtom ColorDarkOliveGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkOliveGreen");
        public static StringAtom ColorDarkSeaGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkSeaGreen");
        public static StringAtom ColorMediumSpringGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumSpringGreen");
        public static StringAtom ColorSpringGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SpringGreen");
        public static StringAtom ColorLightGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightGreen");
        public static StringAtom ColorPaleGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PaleGreen");
        public static StringAtom ColorGreenYellow = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.GreenYellow");
        public static StringAtom ColorLawnGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LawnGreen");
        public static StringAtom ColorChartreuse = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Chartreuse");
        public static StringAtom ColorLime = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Lime");
        public static StringAtom ColorLimeGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LimeGreen");
        public static StringAtom ColorForestGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.ForestGreen");
        public static StringAtom ColorGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Green");
        public static StringAtom ColorDarkGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkGreen");
        public static StringAtom ColorSeaGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SeaGreen");
        public static StringAtom ColorMediumSeaGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumSeaGreen");
        /// <summary>
        /// The aqua and cyan names follow the greens. Aqua here and Cyan in the earlier primaries
        /// block are separate atoms with different text.
        /// </summary>
        public static StringAtom ColorMediumAquamarine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumAquamarine");
        public static StringAtom ColorAquamarine = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Aquamarine");
        public static StringAtom ColorCadetBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.CadetBlue");
        public static StringAtom ColorTeal = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Teal");
        public static StringAtom ColorDarkCyan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkCyan");
        public static StringAtom ColorLightSeaGreen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightSeaGreen");
        public static StringAtom ColorTurquoise = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Turquoise");
        public static StringAtom ColorAqua = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Aqua");
        public static StringAtom ColorMediumTurquoise = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumTurquoise");
        public static StringAtom ColorDarkTurquoise = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkTurquoise");
        public static StringAtom ColorPaleTurquoise = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PaleTurquoise");
        public static StringAtom ColorLightCyan = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightCyan");
        public static StringAtom ColorAzure = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Azure");
        /// <summary>
        /// The light blues start here and continue down into the deep blues.
        /// </summary>
        public static StringAtom ColorPowderBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.PowderBlue");
        public static StringAtom ColorLightBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightBlue");
        public static StringAtom ColorSkyBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SkyBlue");
        public static StringAtom ColorLightSkyBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightSkyBlue");
        public static StringAtom ColorDeepSkyBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DeepskyBlue");
        public static StringAtom ColorDodgerBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DodgerBlue");
        /// <summary>
        /// From here, character atoms for hexadecimal digits are interleaved with the last blue
        /// colors: uppercase 'A' to 'F' and the digits '1' to '9', with '0' declared further down.
        /// A character's place among the color fields does not tie it to any color.
        /// </summary>
        public static CharacterAtom CharF = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('F');
        public static StringAtom ColorMediumBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumBlue");
        public static StringAtom ColorDarkBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkBlue");
        public static StringAtom ColorNavy = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Navy");
        public static StringAtom ColorMidnightBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MidnightBlue");
        public static StringAtom ColorDarkSlateBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.DarkSlateBlue");
        /// <summary>
        /// Together these cover every uppercase hexadecimal digit, '0' to '9' and 'A' to 'F'. Only
        /// uppercase letters exist for that range, so a lowercase digit such as 'f' has no atom in
        /// this class. A lowercase 'e' does exist, as EChar near the top.
        /// </summary>
        public static CharacterAtom Digit3Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('3');
        public static StringAtom ColorSlateBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SlateBlue");
        public static CharacterAtom CharA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
        public static StringAtom ColorMediumSlateBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.MediumSlateBlue");
        public static CharacterAtom Digit7Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('7');
        public static StringAtom ColorCornflowerBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.CornflowerBlue");
        public static CharacterAtom Digit5Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('5');
        public static StringAtom ColorRoyalBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.RoyalBlue");
        public static CharacterAtom Digit9Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('9');
        public static CharacterAtom Digit1Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('1');
        public static StringAtom ColorSteelBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.SteelBlue");
        public static CharacterAtom Digit6Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('6');
        public static CharacterAtom Digit2Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('2');
        public static StringAtom ColorLightSteelBlue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.LightSteelBlue");
        public static CharacterAtom CharB = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('B');
        public static CharacterAtom Digit4Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('4');
        public static CharacterAtom CharC = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
        public static CharacterAtom CharE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('E');
        public static CharacterAtom CharD = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('D');
        /// <summary>
        /// 'x', 'H', '&amp;' and '#' are the letters of the two prefixes held as strings above:
        /// '&amp;' and 'H' make up "&amp;H", and '#' and 'x' make up "#x". Each prefix is kept both
        /// as one string atom and as one character atom per letter.
        /// </summary>
        public static CharacterAtom CharX = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('x');
        public static CharacterAtom CharH = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('H');
        public static CharacterAtom Digit8Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('8');
        public static CharacterAtom AmpersandChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('&');
        public static CharacterAtom HashChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('#');
        /// <summary>
        /// Transparent and Empty are the last two color paths. Each is followed by an integer atom,
        /// 100 and -1 respectively, declared beside it but not linked to it by anything in this
        /// class.
        /// </summary>
        public static StringAtom ColorTransparent = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Transparent");
        public static IntegerAtom TransparentValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(100L);
        public static StringAtom ColorEmpty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.Color.Empty");
        public static IntegerAtom NegativeOneValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        /// <summary>
        /// The digit '0' completes the set of decimal digit characters begun among the blue colors.
        /// ZeroText holds the same digit as a string atom.
        /// </summary>
        public static CharacterAtom Digit0Char = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('0');
        public static StringAtom ZeroText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        /// <summary>
        /// ColorTranslator.FromOle is held as one full dotted path. DrawingNamespaceText,
        /// SystemNamespaceText and ColorTranslatorName below hold the same path's pieces, one word
        /// each and without dots. Joining "System", ".", "Drawing", ".", "ColorTranslator" gives
        /// "System.Drawing.ColorTranslator", the start of this field's value.
        /// </summary>
        public static StringAtom ColorTranslatorFromOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.ColorTranslator.FromOle");
        /// <summary>
        /// Both prefixes keep their trailing dot, so a name appended straight after them forms a
        /// qualified name; for example, "stdole." plus "OLE_COLOR" gives "stdole.OLE_COLOR". The
        /// two differ in case as written: "VBRUN" is upper case and "stdole" is lower case.
        /// </summary>
        public static StringAtom VbrunPrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBRUN.");
        public static StringAtom StdolePrefixText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("stdole.");
        /// <summary>
        /// OLE_COLOR, SystemColorConstants and ColorConstants are bare, unqualified names, unlike
        /// the prefixed paths above.
        /// </summary>
        public static StringAtom OleColorTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OLE_COLOR");
        public static StringAtom SystemColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SystemColorConstants");
        public static StringAtom ColorConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorConstants");
        /// <summary>
        /// ToOle is a bare member word with no dot. It is not derived from the FromOle path and
        /// shares no object with it.
        /// </summary>
        public static StringAtom ToOleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToOle");
        public static StringAtom ColorTranslatorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColorTranslator");
        public static StringAtom DrawingNamespaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Drawing");
        public static StringAtom SystemNamespaceText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        #pragma warning disable 219
        /// <summary>
        /// This block declares one hundred sixty-nine Compound slots, numbered 1 to 169, each
        /// initialized to null, and nothing in this class assigns them. A reader has to test for
        /// null before using a slot, and only the number in the name tells the slots apart. The
        /// warning suppression around the block covers these declarations only and is restored
        /// right after them.
        /// </summary>
        public static Compound CachedCompound1 = null;
        public static Compound CachedCompound2 = null;
        public static Compound CachedCompound3 = null;
        public static Compound CachedCompound4 = null;
        public static Compound CachedCompound5 = null;
        public static Compound CachedCompound6 = null;
        public static Compound CachedCompound7 = null;
        public static Compound CachedCompound8 = null;
        public static Compound CachedCompound9 = null;
        public static Compound CachedCompound10 = null;
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static Compound CachedCompound13 = null;
        public static Compound CachedCompound14 = null;
        public static Compound CachedCompound15 = null;
        public static Compound CachedCompound16 = null;
        public static Compound CachedCompound17 = null;
        public static Compound CachedCompound18 = null;
        public static Compound CachedCompound19 = null;
        public static Compound CachedCompound20 = null;
        public static Compound CachedCompound21 = null;
        public static Compound CachedCompound22 = null;
        public static Compound CachedCompound23 = null;
        public static Compound CachedCompound24 = null;
        public static Compound CachedCompound25 = null;
        public static Compound CachedCompound26 = null;
        public static Compound CachedCompound27 = null;
        public static Compound CachedCompound28 = null;
        public static Compound CachedCompound29 = null;
        public static Compound CachedCompound30 = null;
        public static Compound CachedCompound31 = null;
        public static Compound CachedCompound32 = null;
        public static Compound CachedCompound33 = null;
        public static Compound CachedCompound34 = null;
        public static Compound CachedCompound35 = null;
        public static Compound CachedCompound36 = null;
        /// <summary>
        /// These slots are static, so a value stored in one stays for the life of the process and
        /// is seen by every caller that touches this type. Nothing in this class clears or resets
        /// them.
        /// </summary>
        public static Compound CachedCompound37 = null;
        public static Compound CachedCompound38 = null;
        public static Compound CachedCompound39 = null;
        public static Compound CachedCompound40 = null;
        public static Compound CachedCompound41 = null;
        public static Compound CachedCompound42 = null;
        public static Compound CachedCompound43 = null;
        public static Compound CachedCompound44 = null;
        public static Compound CachedCompound45 = null;
        public static Compound CachedCompound46 = null;
        public static Compound CachedCompound47 = null;
        public static Compound CachedCompound48 = null;
        public static Compound CachedCompound49 = null;
        public static Compound CachedCompound50 = null;
        public static Compound CachedCompound51 = null;
        public static Compound CachedCompound52 = null;
        public static Compound CachedCompound53 = null;
        public static Compound CachedCompound54 = null;
        public static Compound CachedCompound55 = null;
        public static Compound CachedCompound56 = null;
        public static Compound CachedCompound57 = null;
        public static Compound CachedCompound58 = null;
        public static Compound CachedCompound59 = null;
        public static Compound CachedCompound60 = null;
        public static Compound CachedCompound61 = null;
        public static Compound CachedCompound62 = null;
        public static Compound CachedCompound63 = null;
        public static Compound CachedCompound64 = null;
        public static Compound CachedCompound65 = null;
        public static Compound CachedCompound66 = null;
        public static Compound CachedCompound67 = null;
        public static Compound CachedCompound68 = null;
        public static Compound CachedCompound69 = null;
        public static Compound CachedCompound70 = null;
        public static Compound CachedCompound71 = null;
        public static Compound CachedCompound72 = null;
        public static Compound CachedCompound73 = null;
        public static Compound CachedCompound74 = null;
        public static Compound CachedCompound75 = null;
        public static Compound CachedCompound76 = null;
        public static Compound CachedCompound77 = null;
        public static Compound CachedCompound78 = null;
        public static Compound CachedCompound79 = null;
        public static Compound CachedCompound80 = null;
        public static Compound CachedCompound81 = null;
        public static Compound CachedCompound82 = null;
        public static Compound CachedCompound83 = null;
        public static Compound CachedCompound84 = null;
        public static Compound CachedCompound85 = null;
        public static Compound CachedCompound86 = null;
        /// <summary>
        /// Each slot is typed as Compound rather than as one of the atom classes above. Whatever is
        /// stored must be a Compound or derive from it, and a slot holding null carries nothing to
        /// read.
        /// </summary>
        public static Compound CachedCompound87 = null;
        public static Compound CachedCompound88 = null;
        public static Compound CachedCompound89 = null;
        public static Compound CachedCompound90 = null;
        public static Compound CachedCompound91 = null;
        public static Compound CachedCompound92 = null;
        public static Compound CachedCompound93 = null;
        public static Compound CachedCompound94 = null;
        public static Compound CachedCompound95 = null;
        public static Compound CachedCompound96 = null;
        public static Compound CachedCompound97 = null;
        public static Compound CachedCompound98 = null;
        public static Compound CachedCompound99 = null;
        public static Compound CachedCompound100 = null;
        public static Compound CachedCompound101 = null;
        public static Compound CachedCompound102 = null;
        public static Compound CachedCompound103 = null;
        public static Compound CachedCompound104 = null;
        public static Compound CachedCompound105 = null;
        public static Compound CachedCompound106 = null;
        public static Compound CachedCompound107 = null;
        public static Compound CachedCompound108 = null;
        public static Compound CachedCompound109 = null;
        public static Compound CachedCompound110 = null;
        public static Compound CachedCompound111 = null;
        public static Compound CachedCompound112 = null;
        public static Compound CachedCompound113 = null;
        public static Compound CachedCompound114 = null;
        public static Compound CachedCompound115 = null;
        public static Compound CachedCompound116 = null;
        public static Compound CachedCompound117 = null;
        public static Compound CachedCompound118 = null;
        public static Compound CachedCompound119 = null;
        public static Compound CachedCompound120 = null;
        public static Compound CachedCompound121 = null;
        public static Compound CachedCompound122 = null;
        public static Compound CachedCompound123 = null;
        public static Compound CachedCompound124 = null;
        public static Compound CachedCompound125 = null;
        public static Compound CachedCompound126 = null;
        public static Compound CachedCompound127 = null;
        public static Compound CachedCompound128 = null;
        public static Compound CachedCompound129 = null;
        public static Compound CachedCompound130 = null;
        public static Compound CachedCompound131 = null;
        public static Compound CachedCompound132 = null;
        public static Compound CachedCompound133 = null;
        public static Compound CachedCompound134 = null;
        public static Compound CachedCompound135 = null;
        public static Compound CachedCompound136 = null;
        public static Compound CachedCompound137 = null;
        public static Compound CachedCompound138 = null;
        public static Compound CachedCompound139 = null;
        public static Compound CachedCompound140 = null;
        public static Compound CachedCompound141 = null;
        public static Compound CachedCompound142 = null;
        public static Compound CachedCompound143 = null;
        public static Compound CachedCompound144 = null;
        public static Compound CachedCompound145 = null;
        public static Compound CachedCompound146 = null;
        public static Compound CachedCompound147 = null;
        public static Compound CachedCompound148 = null;
        public static Compound CachedCompound149 = null;
        public static Compound CachedCompound150 = null;
        public static Compound CachedCompound151 = null;
        public static Compound CachedCompound152 = null;
        public static Compound CachedCompound153 = null;
        public static Compound CachedCompound154 = null;
        public static Compound CachedCompound155 = null;
        public static Compound CachedCompound156 = null;
        public static Compound CachedCompound157 = null;
        public static Compound CachedCompound158 = null;
        public static Compound CachedCompound159 = null;
        public static Compound CachedCompound160 = null;
        public static Compound CachedCompound161 = null;
        public static Compound CachedCompound162 = null;
        public static Compound CachedCompound163 = null;
        public static Compound CachedCompound164 = null;
        public static Compound CachedCompound165 = null;
        public static Compound CachedCompound166 = null;
        public static Compound CachedCompound167 = null;
        public static Compound CachedCompound168 = null;
        /// <summary>
        /// CachedCompound169 is the last slot. A slot added after it would start null like the rest
        /// and, being public static, would be shared by every user of the type.
        /// </summary>
        public static Compound CachedCompound169 = null;
        #pragma warning restore 219
        #endregion
    }
}
