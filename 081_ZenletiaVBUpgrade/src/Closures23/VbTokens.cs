/*
 * Declares a fixed table of shared S-expression atoms: keyword and type-name strings,
 * preprocessor-directive text, single characters, operator strings and a few integers. Other code
 * reads them through the type name, because every field is static and public. C# runs these static
 * initializers in the order they are written, before the first static field is used. None of them
 * reads another field, so reordering or inserting lines changes no value. The fields are not
 * readonly, so assigning one replaces the atom for every reader in the process. The six trailing
 * Compound fields start out null.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures23 {
    /// <summary>
    /// The attribute marks instances as serializable, but every field is static, so a serialized
    /// instance carries no field data.
    /// </summary>
    [SerializableAttribute()]
    public class VbTokens {
        /// <summary>
        /// The constructor does no work, and every instance shares the same static atoms.
        /// </summary>
        public VbTokens() {
        }
        /// <summary>
        /// The value is passed as a long literal, like ZeroInteger and OneInteger further down. The
        /// number appears nowhere else here, and the field name repeats it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom VersionAtom1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1010L);
        /// <summary>
        /// Each atom keeps the exact casing of its literal: "let" and "class" are lowercase, while
        /// "NewNamespacesPrefix" and "vb-module" keep their own mixed case and hyphen.
        /// Case-sensitive matching against these values depends on that.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("let");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewNamespacesPrefixKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NewNamespacesPrefix");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbModuleKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vb-module");
        /// <summary>
        /// The two strings beside this one are distinct atoms: "VB_Name" with its underscore and
        /// ".bas" with its leading dot, so neither is a bare word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SystemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbNameAttribute = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB_Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BasExtension = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".bas");
        /// <summary>
        /// DashChar is a CharacterAtom and not a one-character StringAtom, so it is a different
        /// atom kind from any string in this table.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DashChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('-');
        /// <summary>
        /// The literal includes the trailing exclamation mark, so the stored text is "match-case!"
        /// and not "match-case".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        /// <summary>
        /// Full type names run from here down to "Integer". The short spellings such as "Obj",
        /// "Var" and "Dec" are kept as separate atoms further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Variant");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrencyTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ShortTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Short");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
        /// <summary>
        /// Short type spellings start here, mixed with "Date" and "Byte", which are full words.
        /// Each is its own atom, so "Obj" and "Object" are separate values.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjShortTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Obj");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VarShortTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecShortTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dec");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DblTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Dbl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SngTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Sng");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurShortTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cur");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LngTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lng");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntShortTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Int");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Str");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoolTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bool");
        /// <summary>
        /// "Def" and "Deftype" are both kept, so the shorter atom holds the exact text "Def" and
        /// not a prefix of "Deftype".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeftypeKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Deftype");
        /// <summary>
        /// The directive strings keep their literal spacing: "#End If" has an inner space, "#Else "
        /// has a trailing space, and "#ElseIf" and "#If" have none. Comparing or joining with these
        /// atoms uses exactly those characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EndIfDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#End If");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ElseDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#Else ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ElseIfDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#ElseIf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IfDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#If");
        /// <summary>
        /// Single uppercase letters are kept as CharacterAtoms. They are different values from the
        /// lowercase letters declared below, such as 'o' and 'n'.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterO = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('O');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterR = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('R');
        /// <summary>
        /// The operator text has one space on each side, so joining it between two operands gives,
        /// for example, "a || b" with no extra spacing needed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OrOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" || ");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('A');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterN = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('N');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterD = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('D');
        /// <summary>
        /// The underscore is kept as a character atom, separate from the VB_Name string above,
        /// which contains one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
        /// <summary>
        /// Like OrOperator, this literal has one space on each side of the two ampersands.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AndOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" && ");
        /// <summary>
        /// Lowercase letters are kept as separate CharacterAtoms from their uppercase forms.
        /// LetterO ('O') and LowerO ('o') hold different characters.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerN = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('n');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerO = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('o');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
        /// <summary>
        /// SpaceChar is a CharacterAtom. SpaceString, further down, holds the same space as a
        /// StringAtom, so the two are different atom kinds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom SpaceChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(' ');
        /// <summary>
        /// The capitalized "True" and "False" are separate atoms from the lowercase "true" and
        /// "false" declared further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("True");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FalseKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("False");
        /// <summary>
        /// "0", "-1" and "1" are StringAtoms holding digit text. The numeric atoms ZeroInteger and
        /// OneInteger are IntegerAtoms, a different kind.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZeroString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinusOneString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("-1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OneString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("1");
        /// <summary>
        /// Each of the parentheses and comparison characters is a single CharacterAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom OpenParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('(');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CloseParenChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom(')');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LessThanChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('<');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom GreaterThanChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('>');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom EqualsChar = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('=');
        /// <summary>
        /// "==" and "!=" are two-character StringAtoms, while EqualsChar above holds a single '='
        /// as a CharacterAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotEqualsOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("!=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
        /// <summary>
        /// Lowercase "true" and "false" sit on either side of EqualsNeg1Keyword. Each of the three
        /// is an independent atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerTrueString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("true");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsNeg1Keyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EqualsNeg1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerFalseString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("false");
        /// <summary>
        /// CloseParenString holds ")" as a StringAtom, while CloseParenChar holds the same
        /// character as a CharacterAtom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('s');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerU = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('u');
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerQ = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('q');
        /// <summary>
        /// Uppercase 'E' sits after the lowercase run from 's' to 'q', and is distinct from every
        /// lowercase atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LetterE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('E');
        /// <summary>
        /// "!(" bundles the exclamation mark with an opening parenthesis, while the next atom holds
        /// "!" alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotOpenParenOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("!(");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotOperator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("!");
        /// <summary>
        /// "#Define" has no trailing space, unlike ElseDirective.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefineDirective = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("#Define");
        /// <summary>
        /// The IntegerAtom 0 and the IntegerAtom 1 each sit beside an "Option Base" string ending
        /// in the same digit.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionBase0Statement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option Base 0");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionBase1Statement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option Base 1");
        /// <summary>
        /// The Option statements are stored as whole phrases with single spaces between words. Each
        /// literal is one atom, not a sequence of words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionCompareBinStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option Compare Bin");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionCompareTextStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option Compare Text");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionStrictStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option Strict");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionExplicitStatement = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Option Explicit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
        /// <summary>
        /// The six Compound fields are initialized to null and no code here assigns them. A reader
        /// gets null until something else stores a Compound in the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound2 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound3 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound4 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound5 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound6 = null;
    }
}
