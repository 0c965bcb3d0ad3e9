/*
 * Gathers symbol atoms by calling SymbolTable.getSymbol once for each literal and keeping each
 * result in a public static field, so code can refer to the field instead of repeating the lookup
 * by text. C# runs these initializers top to bottom when the class is first used. The names fall
 * into loose families: ampersand-prefixed operator symbols, colon-prefixed type tags,
 * question-mark predicates, typer-prefixed names and one-letter names. As with OperatorTexts,
 * there is no instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UPqfsbups_mtq {
    /// <summary>
    /// symbols' definition
    /// </summary>
    [Serializable()]
    public class SymbolNames {
        /// empty constructor
        public SymbolNames () {
        }

        /// <summary>
        /// Each field holds the result of one getSymbol call with the literal shown. Renaming a
        /// field does not change which text is looked up; only the literal decides that.
        /// </summary>
        public static SymbolAtom VbOperation = SymbolTable.getSymbol ("vb-operation");
        public static SymbolAtom VbBinaryOperator = SymbolTable.getSymbol ("vb-binary-operator");
        /// <summary>
        /// The literals are tipo1 and tipo2, not the field names, and Type2 is declared before
        /// Type1.
        /// </summary>
        public static SymbolAtom Type2 = SymbolTable.getSymbol ("tipo2");
        public static SymbolAtom Type1 = SymbolTable.getSymbol ("tipo1");
        /// <summary>
        /// AddressOfOperator, NotOperator and most of the binary ampersand symbols below have an
        /// OperatorTexts entry with the same stem. NegateOperator, IdOperator and BackslashOperator
        /// have none.
        /// </summary>
        public static SymbolAtom AddressOfOperator = SymbolTable.getSymbol ("&address-of");
        public static SymbolAtom NotOperator = SymbolTable.getSymbol ("&not");
        public static SymbolAtom NegateOperator = SymbolTable.getSymbol ("&neg");
        /// <summary>
        /// MultiplySymbol, SubtractSymbol, AddSymbol and GreaterThanSymbol use the bare texts *, -,
        /// + and &gt;. These are separate lookups from the ampersand forms such as &amp;* and
        /// &amp;+ further down.
        /// </summary>
        public static SymbolAtom MultiplySymbol = SymbolTable.getSymbol ("*");
        public static SymbolAtom SubtractSymbol = SymbolTable.getSymbol ("-");
        public static SymbolAtom TypeKeyword = SymbolTable.getSymbol ("type");
        /// <summary>
        /// Type tags all begin with a colon. There are fourteen, scattered through the table:
        /// array, long, integer, double, object, variant, date, plus, bang, boolean, byte, string,
        /// empty and arrow.
        /// </summary>
        public static SymbolAtom ArrayTypeTag = SymbolTable.getSymbol (":array");
        public static SymbolAtom TheSegment = SymbolTable.getSymbol ("the-seg");
        /// <summary>
        /// The segment-related names include predicates ending in a question mark and plain names
        /// such as segment-length and map-segment. Only their texts are fixed here.
        /// </summary>
        public static SymbolAtom SegmentIncludesPredicate = SymbolTable.getSymbol ("segment-includes?");
        public static SymbolAtom LongTypeTag = SymbolTable.getSymbol (":long");
        public static SymbolAtom IntegerTypeTag = SymbolTable.getSymbol (":integer");
        public static SymbolAtom ParamsTypes = SymbolTable.getSymbol ("the-params-types");
        public static SymbolAtom Exponent = SymbolTable.getSymbol ("expt");
        public static SymbolAtom ElseKeyword = SymbolTable.getSymbol ("else");
        public static SymbolAtom EqualPredicate = SymbolTable.getSymbol ("equal?");
        public static SymbolAtom DoubleTypeTag = SymbolTable.getSymbol (":double");
        public static SymbolAtom AddSymbol = SymbolTable.getSymbol ("+");
        /// <summary>
        /// GetNextNumericType, HighestAdditionableType, HighestNumericType, DefaultPropToScalar and
        /// VbNumericType are the five names with the typer- prefix.
        /// </summary>
        public static SymbolAtom GetNextNumericType = SymbolTable.getSymbol ("typer-get-next-numtype");
        public static SymbolAtom ObjectTypeTag = SymbolTable.getSymbol (":object");
        public static SymbolAtom VariantTypeTag = SymbolTable.getSymbol (":variant");
        public static SymbolAtom SomeInSegmentPredicate = SymbolTable.getSymbol ("some-in-segment?");
        public static SymbolAtom DateTypeTag = SymbolTable.getSymbol (":date");
        /// <summary>
        /// TrueSymbol is looked up under the single letter t.
        /// </summary>
        public static SymbolAtom TrueSymbol = SymbolTable.getSymbol ("t");
        public static SymbolAtom AllInSegmentPredicate = SymbolTable.getSymbol ("all-in-segment?");
        public static SymbolAtom HighestAdditionableType = SymbolTable.getSymbol ("typer-highest-additionable-type");
        /// <summary>
        /// SecondList and SecondSegment use the short texts l2 and s2. The one-letter lookups l, j,
        /// r, f, z, s, y and x are likewise plain texts unrelated to their field names.
        /// </summary>
        public static SymbolAtom SecondList = SymbolTable.getSymbol ("l2");
        public static SymbolAtom SecondSegment = SymbolTable.getSymbol ("s2");
        public static SymbolAtom SegmentLength = SymbolTable.getSymbol ("segment-length");
        public static SymbolAtom GreaterThanSymbol = SymbolTable.getSymbol (">");
        public static SymbolAtom PlusTypeTag = SymbolTable.getSymbol (":+");
        public static SymbolAtom BangTypeTag = SymbolTable.getSymbol (":!");
        public static SymbolAtom SegmentFirst = SymbolTable.getSymbol ("segment-first");
        public static SymbolAtom ListSymbol = SymbolTable.getSymbol ("l");
        public static SymbolAtom GivenArgs = SymbolTable.getSymbol ("givenargs");
        public static SymbolAtom JSymbol = SymbolTable.getSymbol ("j");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol ("map-segment");
        /// <summary>
        /// Op1StaticType, Op2StaticType and MyStaticType are separate lookups from Op1Type,
        /// Op2Type, TmpOp1Type, TmpOp2Type and MyType further down.
        /// </summary>
        public static SymbolAtom Op2StaticType = SymbolTable.getSymbol ("op2statictype");
        public static SymbolAtom IdOperator = SymbolTable.getSymbol ("&id");
        public static SymbolAtom MyStaticType = SymbolTable.getSymbol ("mystatictype");
        public static SymbolAtom Op1StaticType = SymbolTable.getSymbol ("op1statictype");
        /// <summary>
        /// The new modifier hides the inherited Object.GetType by name. Inside this class, the bare
        /// name GetType refers to this static symbol field and not to the method.
        /// </summary>
        public static new SymbolAtom GetType = SymbolTable.getSymbol ("get-type");
        public static SymbolAtom RSymbol = SymbolTable.getSymbol ("r");
        public static SymbolAtom FSymbol = SymbolTable.getSymbol ("f");
        public static SymbolAtom HighestNumericType = SymbolTable.getSymbol ("typer-highest-numeric-type");
        /// <summary>
        /// The literal passed is latice, spelled with one t, not the field name Lattice.
        /// </summary>
        public static SymbolAtom Lattice = SymbolTable.getSymbol ("latice");
        public static SymbolAtom BooleanTypeTag = SymbolTable.getSymbol (":boolean");
        public static SymbolAtom ByteTypeTag = SymbolTable.getSymbol (":byte");
        public static SymbolAtom Scope = SymbolTable.getSymbol ("scope");
        public static SymbolAtom StringTypeTag = SymbolTable.getSymbol (":string");
        public static SymbolAtom YDeref = SymbolTable.getSymbol ("yderef");
        public static SymbolAtom XDeref = SymbolTable.getSymbol ("xderef");
        public static SymbolAtom TmpOp2Type = SymbolTable.getSymbol ("tmp-op2type");
        public static SymbolAtom Op2Type = SymbolTable.getSymbol ("op2type");
        public static SymbolAtom DefaultPropToScalar = SymbolTable.getSymbol ("typer-get-default-prop-to-scalar");
        public static SymbolAtom ZSymbol = SymbolTable.getSymbol ("z");
        public static SymbolAtom TmpOp1Type = SymbolTable.getSymbol ("tmp-op1type");
        public static SymbolAtom Sco = SymbolTable.getSymbol ("sco");
        /// <summary>
        /// ToTypeVariable and ToStringVariable use the star-wrapped texts *totype* and *tostring*.
        /// They are separate from the plain totype and tostring held in ToType and ToStringSymbol.
        /// </summary>
        public static SymbolAtom ToTypeVariable = SymbolTable.getSymbol ("*totype*");
        public static SymbolAtom Op1Type = SymbolTable.getSymbol ("op1type");
        public static SymbolAtom ToType = SymbolTable.getSymbol ("totype");
        public static SymbolAtom SamePredicate = SymbolTable.getSymbol ("same?");
        public static SymbolAtom ContainsPredicate = SymbolTable.getSymbol ("contains?");
        public static SymbolAtom ContainsSchPredicate = SymbolTable.getSymbol ("contains-sch?");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol ("callxoperator");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol ("s");
        public static SymbolAtom VbNumericType = SymbolTable.getSymbol ("typer-vb-numeric-type");
        public static SymbolAtom ContainsNumericPredicate = SymbolTable.getSymbol ("contains-numeric?");
        public static SymbolAtom Oper = SymbolTable.getSymbol ("oper");
        public static SymbolAtom EmptyTypeTag = SymbolTable.getSymbol (":empty");
        public static SymbolAtom Deref = SymbolTable.getSymbol ("deref");
        public static SymbolAtom AddType = SymbolTable.getSymbol ("addtype");
        public static SymbolAtom Joint = SymbolTable.getSymbol ("joint");
        public static SymbolAtom ArrowTypeTag = SymbolTable.getSymbol (":-->");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol ("y");
        public static SymbolAtom OpType = SymbolTable.getSymbol ("optype");
        public static SymbolAtom UpdateOper = SymbolTable.getSymbol ("update-oper");
        public static SymbolAtom ToStringVariable = SymbolTable.getSymbol ("*tostring*");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol ("string-append");
        public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol ("tostring");
        public static SymbolAtom Clone = SymbolTable.getSymbol ("clone");
        public static SymbolAtom MyType = SymbolTable.getSymbol ("mytype");
        /// <summary>
        /// Me, Myself and Self are three distinct literals, so each is its own lookup even though
        /// the names are alike.
        /// </summary>
        public static SymbolAtom Me = SymbolTable.getSymbol ("me");
        public static SymbolAtom Myself = SymbolTable.getSymbol ("myself");
        public static SymbolAtom Fail = SymbolTable.getSymbol ("fail");
        public static SymbolAtom Self = SymbolTable.getSymbol ("self");
        /// <summary>
        /// ModOperator through ConcatOperator follow the same order as ModText through ConcatText
        /// in OperatorTexts, once the non-operator entries mixed in there are skipped.
        /// BackslashOperator is the one symbol here with no text counterpart.
        /// </summary>
        public static SymbolAtom ModOperator = SymbolTable.getSymbol ("&mod");
        public static SymbolAtom LikeOperator = SymbolTable.getSymbol ("&like");
        public static SymbolAtom ImpOperator = SymbolTable.getSymbol ("&imp");
        public static SymbolAtom XorOperator = SymbolTable.getSymbol ("&xor");
        public static SymbolAtom OrOperator = SymbolTable.getSymbol ("&or");
        public static SymbolAtom AndOperator = SymbolTable.getSymbol ("&and");
        public static SymbolAtom CaretOperator = SymbolTable.getSymbol ("&^");
        /// <summary>
        /// The C# literal "&amp;\\\\-" holds four characters: an ampersand, two backslashes and a
        /// hyphen. The text passed to getSymbol therefore contains two backslashes, not four.
        /// </summary>
        public static SymbolAtom BackslashOperator = SymbolTable.getSymbol ("&\\\\-");
        public static SymbolAtom DivideOperator = SymbolTable.getSymbol ("&/");
        public static SymbolAtom MultiplyOperator = SymbolTable.getSymbol ("&*");
        public static SymbolAtom SubtractOperator = SymbolTable.getSymbol ("&-");
        public static SymbolAtom AddOperator = SymbolTable.getSymbol ("&+");
        public static SymbolAtom EqvOperator = SymbolTable.getSymbol ("&eqv");
        public static SymbolAtom ConcatOperator = SymbolTable.getSymbol ("&concat");
        public static SymbolAtom Op2 = SymbolTable.getSymbol ("op2");
        public static SymbolAtom Op1 = SymbolTable.getSymbol ("op1");
        /// <summary>
        /// ToOperator through LessOperator follow the order of ToText through LessEqualText and
        /// then LessText in OperatorTexts.
        /// </summary>
        public static SymbolAtom ToOperator = SymbolTable.getSymbol ("&to");
        public static SymbolAtom IsOperator = SymbolTable.getSymbol ("&is");
        public static SymbolAtom EqualOperator = SymbolTable.getSymbol ("&==");
        public static SymbolAtom NotEqualOperator = SymbolTable.getSymbol ("&<>");
        public static SymbolAtom GreaterEqualOperator = SymbolTable.getSymbol ("&>=");
        public static SymbolAtom GreaterOperator = SymbolTable.getSymbol ("&>");
        public static SymbolAtom LessEqualOperator = SymbolTable.getSymbol ("&<=");
        public static SymbolAtom LessOperator = SymbolTable.getSymbol ("&<");
        /// <summary>
        /// Exp2Predicate and Exp2 differ only by the trailing question mark and are separate
        /// lookups.
        /// </summary>
        public static SymbolAtom Exp2Predicate = SymbolTable.getSymbol ("exp2?");
        public static SymbolAtom Exp2 = SymbolTable.getSymbol ("exp2");
        public static SymbolAtom TLang = SymbolTable.getSymbol ("tlang");
        public static SymbolAtom Exp1 = SymbolTable.getSymbol ("exp1");
        public static SymbolAtom TLiteral = SymbolTable.getSymbol ("tliteral");
        public static SymbolAtom TrLang = SymbolTable.getSymbol ("trlang");
        /// <summary>
        /// The type-test predicates number?, string? and boolean? come just before x and segment,
        /// which close the table.
        /// </summary>
        public static SymbolAtom NumberPredicate = SymbolTable.getSymbol ("number?");
        public static SymbolAtom StringPredicate = SymbolTable.getSymbol ("string?");
        public static SymbolAtom BooleanPredicate = SymbolTable.getSymbol ("boolean?");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol ("x");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol ("segment");


    }
}
