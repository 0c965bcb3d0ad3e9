/*
 * Holds one shared set of ready-made s-expression atoms (single characters, strings and long
 * integers), plus a few compound slots, for other code to read by name instead of building new
 * atoms each time. All members are public static fields, so every user of the class sees the same
 * objects, and a reassignment anywhere is seen everywhere. The atoms are built by the field
 * initializers when the type is first initialised. The compound fields start as null and hold
 * nothing until some other code assigns them.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
    
    
    /// <summary>
    /// The attribute covers instance state only, and the class declares no instance fields, so
    /// serializing an instance writes none of these static atoms; static fields are never part of
    /// serialized data.
    /// </summary>
    [System.Serializable()]
    public class KnownAtoms
       {
        /// <summary>
        /// The constructor does nothing, and an instance carries no state of its own; every value
        /// is reached through the type name.
        /// </summary>
        public KnownAtoms()
          {
       }
        
        /// <summary>
        /// These fields are plain public static, not readonly, so any caller can replace an atom;
        /// code that caches a reference keeps the old object after such a swap.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenBracketChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('[');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseBracketChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(']');
        /// <summary>
        /// Text values are held as StringAtom and single characters as CharacterAtom, so a
        /// character here and a one-letter string are different atom types even when they show the
        /// same text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PercentString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("%");
        /// <summary>
        /// The atom stores the dotted call path as one string, so the whole path
        /// "System.DateTime.Parse" travels as a single value rather than as separate namespace,
        /// type and method parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTimeParseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.DateTime.Parse");
        /// <summary>
        /// Starts as null; any code that reads this slot before another part assigns it gets null,
        /// and calling a member on it throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot1 = null;
        /// <summary>
        /// The setter and getter suffixes begin with an underscore, so joining a base name such as
        /// "Total" with them gives "Total_set" and "Total_get".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetterSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_set");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetterSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_get");
        /// <summary>
        /// The trailing '!' is part of the stored text, so "match-case!" and "match-case" are two
        /// different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
        /// <summary>
        /// The value is the C# expression text "StringComparer.OrdinalIgnoreCase" held as a string
        /// atom; holding the atom creates no comparer object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrdinalIgnoreCaseComparerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringComparer.OrdinalIgnoreCase");
        /// <summary>
        /// Same rule as the other compound slots: null until assigned elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemNamespaceString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrderedDictionaryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OrderedDictionary");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot4 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot5 = null;
        /// <summary>
        /// The three letters are kept as separate CharacterAtom values, not as one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterN = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterO = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        /// <summary>
        /// Space and both parentheses are single-character atoms, distinct from the multi-character
        /// spacing held in AssignmentString.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom BangChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('!');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom HashChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('#');
        /// <summary>
        /// A two-character string atom, separate from OpenBracketChar and CloseBracketChar, which
        /// each hold one character.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyBracketsString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("[]");
        /// <summary>
        /// IntegerAtom values are built from long literals (-1L, 1L, 0L), so they hold 64-bit
        /// integers even when used where a smaller integer would fit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("New");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultOptionalValueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultOptionalValue");
        /// <summary>
        /// Spaces stand on both sides of the equals sign, so a name "x" followed by this atom and a
        /// value "5" reads "x = 5".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssignmentString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" = ");
        /// <summary>
        /// These are the lower-case C# spellings of the type names; "date" is stored here as its
        /// own lower-case string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FloatTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("float");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("byte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Me");
        /// <summary>
        /// CVar, CCur, CStr, CDec, CDate, CDbl, CSng, CLng, CInt, CShort, CByte, CBool, CObj and
        /// CType match the names of the Visual Basic conversion functions, each kept as an
        /// exact-case string atom, so "cstr" and "CStr" are different strings.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CVarFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CVar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot6 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CCurFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CCur");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CStrFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CStr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDecFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDec");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDateFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDate");
        /// <summary>
        /// Like DateTimeParseName, the full dotted path "System.Convert.ToDateTime" is one string
        /// atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConvertToDateTimeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Convert.ToDateTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot7 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CDblFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CDbl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CSngFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CSng");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CLngFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLng");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CIntFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CInt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CShortFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CShort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CByteFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CByte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CBoolFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CBool");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CObjFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CObj");
        /// <summary>
        /// CType is held here as a bare name string, so the atom carries no target type.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CTypeFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CType");
        /// <summary>
        /// Zero is stored as 0L, the same long type as OneInteger and NegativeOneInteger, so the
        /// three numeric atoms share one integer width.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
