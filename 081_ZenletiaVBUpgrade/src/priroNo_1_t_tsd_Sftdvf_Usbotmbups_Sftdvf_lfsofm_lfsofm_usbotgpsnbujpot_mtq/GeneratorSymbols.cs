/*
 * Supplies process-wide symbol and literal atoms for code that builds or inspects S-expression
 * trees from the Kablok runtime parser. GeneratorSymbols holds one SymbolAtom per name, each
 * obtained once through SymbolTable.getSymbol when the class is first initialized, so callers read
 * a field instead of repeating a lookup by string. LiteralConstants holds integer and string atoms
 * made directly with their constructors, plus three Compound fields that start as null. Every
 * field in both classes is public, static and not readonly, so an assignment anywhere changes the
 * value every reader sees. No methods are declared; the only ordering is that of the static
 * initializers.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq {
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    /// <summary>
    /// The Serializable attribute allows instances to be serialized, but the class has no instance
    /// fields, so a serialized instance carries no data and none of the static atoms travel with
    /// it.
    /// </summary>
    [System.Serializable()]
    public class GeneratorSymbols {
        /// <summary>
        /// Static initializers run once, in the order written, before the first read of any field
        /// here, so SymbolTable must be able to answer getSymbol by then. An exception in any
        /// initializer surfaces as a TypeInitializationException, and every later access to the
        /// class fails the same way. Asterisk-wrapped names such as this one,
        /// *generate-abstract-grid* and *deff-identation* are requested like every other name.
        /// </summary>
        public static SymbolAtom GenerateCSharpFlag = SymbolTable.getSymbol("*generate-csharp*");
        /// <summary>
        /// "cast" and "id" have no leading colon, whereas ColonCastSymbol and ColonIdSymbol further
        /// down ask for ":cast" and ":id". Each pair is requested with different strings, so
        /// choosing the wrong field matches a different name.
        /// </summary>
        public static SymbolAtom CastSymbol = SymbolTable.getSymbol("cast");
        public static SymbolAtom IdSymbol = SymbolTable.getSymbol("id");
        public static SymbolAtom ToTypeSymbol = SymbolTable.getSymbol("to-type");
        /// <summary>
        /// From here, colon-prefixed names such as ":coerce", ":call" and ":if" are mixed with
        /// plain names. The field name is only a label for the string argument. Changing a string
        /// changes what every user of that field matches, while renaming a field only breaks
        /// references at compile time.
        /// </summary>
        public static SymbolAtom CoerceSymbol = SymbolTable.getSymbol(":coerce");
        public static SymbolAtom CallSymbol = SymbolTable.getSymbol(":call");
        public static SymbolAtom LineIfSymbol = SymbolTable.getSymbol(":line-if");
        public static SymbolAtom OtherExp2Symbol = SymbolTable.getSymbol("other-exp2");
        public static SymbolAtom OtherExpSymbol = SymbolTable.getSymbol("other-exp");
        public static SymbolAtom IfSymbol = SymbolTable.getSymbol(":if");
        public static SymbolAtom DefListSymbol = SymbolTable.getSymbol(":def-list");
        public static SymbolAtom ModsSymbol = SymbolTable.getSymbol("mods");
        public static SymbolAtom ColonSymbol = SymbolTable.getSymbol(":colon");
        public static SymbolAtom LineRemSymbol = SymbolTable.getSymbol(":line-rem");
        public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
        public static SymbolAtom MsgSymbol = SymbolTable.getSymbol("msg");
        public static SymbolAtom RemSymbol = SymbolTable.getSymbol(":rem");
        public static SymbolAtom SeqSymbol = SymbolTable.getSymbol(":seq");
        public static SymbolAtom ExclusiveSymbol = SymbolTable.getSymbol(":exclusive");
        public static SymbolAtom ExclusiveConnectionSymbol = SymbolTable.getSymbol(":exclusive-connection");
        public static SymbolAtom SqlConnectSymbol = SymbolTable.getSymbol(":sql+connect");
        public static SymbolAtom GlbSymbol = SymbolTable.getSymbol(":glb");
        public static SymbolAtom ExtendsSymbol = SymbolTable.getSymbol("extends");
        public static SymbolAtom DatabaseDeclarationSymbol = SymbolTable.getSymbol("r-database-declaration");
        public static SymbolAtom DatabaseSymbol = SymbolTable.getSymbol("database");
        /// <summary>
        /// The short names "s", "s0" to "s5", "x1", "y1", "w1", "h1" and their "2" counterparts are
        /// separate lookups scattered through the class. Each field passes exactly the string
        /// shown.
        /// </summary>
        public static SymbolAtom Slot5Symbol = SymbolTable.getSymbol("s5");
        public static SymbolAtom EventsSymbol = SymbolTable.getSymbol("events");
        public static SymbolAtom FieldsSymbol = SymbolTable.getSymbol("fields");
        public static SymbolAtom FormTextBoxSymbol = SymbolTable.getSymbol(":form+fld+text-box");
        public static SymbolAtom SlotSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom FormGridColumnSymbol = SymbolTable.getSymbol(":form+fld+grid-column");
        public static SymbolAtom GridColumnsSymbol = SymbolTable.getSymbol(":grid-columns");
        public static SymbolAtom Slot4Symbol = SymbolTable.getSymbol("s4");
        /// <summary>
        /// This flag name is wrapped in asterisks in the same way as GenerateCSharpFlag.
        /// </summary>
        public static SymbolAtom GenerateAbstractGridFlag = SymbolTable.getSymbol("*generate-abstract-grid*");
        public static SymbolAtom Height2Symbol = SymbolTable.getSymbol("h2");
        public static SymbolAtom Width2Symbol = SymbolTable.getSymbol("w2");
        public static SymbolAtom Y2Symbol = SymbolTable.getSymbol("y2");
        public static SymbolAtom X2Symbol = SymbolTable.getSymbol("x2");
        public static SymbolAtom FormGridSymbol = SymbolTable.getSymbol(":form+fld+grid");
        public static SymbolAtom FormFieldsSymbol = SymbolTable.getSymbol(":fields");
        public static SymbolAtom ComponentsSymbol = SymbolTable.getSymbol(":components");
        public static SymbolAtom Height1Symbol = SymbolTable.getSymbol("h1");
        public static SymbolAtom Width1Symbol = SymbolTable.getSymbol("w1");
        public static SymbolAtom Y1Symbol = SymbolTable.getSymbol("y1");
        public static SymbolAtom X1Symbol = SymbolTable.getSymbol("x1");
        public static SymbolAtom FormSymbol = SymbolTable.getSymbol(":form");
        public static SymbolAtom Slot3Symbol = SymbolTable.getSymbol("s3");
        public static SymbolAtom FormEventsSymbol = SymbolTable.getSymbol(":events");
        public static SymbolAtom Slot2Symbol = SymbolTable.getSymbol("s2");
        public static SymbolAtom FormTextSymbol = SymbolTable.getSymbol(":form+fld+text");
        public static SymbolAtom TextSymbol = SymbolTable.getSymbol("text");
        public static SymbolAtom StringLengthSymbol = SymbolTable.getSymbol("string-length");
        /// <summary>
        /// PlusSymbol asks for "+", while MinusSymbol asks for ":-". The field that asks for the
        /// colon form of plus is ColonPlusSymbol.
        /// </summary>
        public static SymbolAtom PlusSymbol = SymbolTable.getSymbol("+");
        public static SymbolAtom FormAtSymbol = SymbolTable.getSymbol(":form+at");
        public static SymbolAtom Slot0Symbol = SymbolTable.getSymbol("s0");
        public static SymbolAtom PropertiesSymbol = SymbolTable.getSymbol(":properties");
        public static SymbolAtom FormLabelSymbol = SymbolTable.getSymbol(":form+fld+label");
        /// <summary>
        /// The percent-prefixed names "%int", "%id", "%call" and "%cast" are distinct strings from
        /// "id", ":id", ":call", "cast" and ":cast", so each field resolves its own symbol.
        /// </summary>
        public static SymbolAtom IntTypeSymbol = SymbolTable.getSymbol("%int");
        public static SymbolAtom ValueSymbol = SymbolTable.getSymbol("value");
        public static SymbolAtom IdRefSymbol = SymbolTable.getSymbol("%id");
        public static SymbolAtom CallRefSymbol = SymbolTable.getSymbol("%call");
        public static SymbolAtom CastRefSymbol = SymbolTable.getSymbol("%cast");
        public static SymbolAtom ValueToParseSymbol = SymbolTable.getSymbol("value-to-parse");
        public static SymbolAtom ColonIdSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
        public static SymbolAtom FuncallSymbol = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom VariantSymbol = SymbolTable.getSymbol(":variant");
        public static SymbolAtom Exp2Symbol = SymbolTable.getSymbol("exp2");
        public static SymbolAtom Exp1Symbol = SymbolTable.getSymbol("exp1");
        public static SymbolAtom MinusSymbol = SymbolTable.getSymbol(":-");
        public static SymbolAtom Type1Symbol = SymbolTable.getSymbol("type1");
        public static SymbolAtom ColonPlusSymbol = SymbolTable.getSymbol(":+");
        public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
        /// <summary>
        /// These seven colon-prefixed names, from ":date" through ":byte", are requested one per
        /// field, with no shared lookup.
        /// </summary>
        public static SymbolAtom DateSymbol = SymbolTable.getSymbol(":date");
        public static SymbolAtom CurrencySymbol = SymbolTable.getSymbol(":currency");
        public static SymbolAtom SingleSymbol = SymbolTable.getSymbol(":single");
        public static SymbolAtom LongSymbol = SymbolTable.getSymbol(":long");
        public static SymbolAtom DoubleSymbol = SymbolTable.getSymbol(":double");
        public static SymbolAtom IntegerSymbol = SymbolTable.getSymbol(":integer");
        public static SymbolAtom ByteSymbol = SymbolTable.getSymbol(":byte");
        public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
        /// <summary>
        /// "t2", "idx" and "t1" are requested exactly as written. The field names do not alter what
        /// getSymbol receives.
        /// </summary>
        public static SymbolAtom TypeTemp2Symbol = SymbolTable.getSymbol("t2");
        public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("idx");
        public static SymbolAtom TypeTemp1Symbol = SymbolTable.getSymbol("t1");
        public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("expr");
        public static SymbolAtom ParenSymbol = SymbolTable.getSymbol(":paren");
        public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
        public static SymbolAtom Slot1Symbol = SymbolTable.getSymbol("s1");
        public static SymbolAtom TypeFunctorSymbol = SymbolTable.getSymbol("type-functor");
        public static SymbolAtom ColonCastSymbol = SymbolTable.getSymbol(":cast");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        /// <summary>
        /// "original-structure", "functor", "rest", "map-segment" and "new-rest" are plain names
        /// without a colon prefix.
        /// </summary>
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        /// <summary>
        /// "eval", "result" and "eval-depth-first" are separate strings, so EvalSymbol and
        /// EvalDepthFirstSymbol never share a lookup.
        /// </summary>
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// Any other lookup of this flag by name needs this exact string, character for character.
        /// </summary>
        public static SymbolAtom DeffIndentationFlag = SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// As with GeneratorSymbols, serializing an instance carries none of these static values.
    /// </summary>
    [System.Serializable()]
    public class LiteralConstants {
        /// <summary>
        /// The (long) cast passes the literal as a long, which is the type the IntegerAtom
        /// constructor is called with here.
        /// </summary>
        public static IntegerAtom ZeroInteger = new IntegerAtom((long)(0));
        public static IntegerAtom OneInteger = new IntegerAtom((long)(1));
        /// <summary>
        /// The dotted text "Convert.ToInt32" is held in one StringAtom as a single string rather
        /// than split at the dot.
        /// </summary>
        public static StringAtom ConvertToInt32Name = new StringAtom("Convert.ToInt32");
        public static StringAtom DoubleName = new StringAtom("Double");
        public static StringAtom ParseName = new StringAtom("Parse");
        public static StringAtom Int32Name = new StringAtom("Int32");
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// No initializer builds these three Compounds, so each stays null until some code assigns
        /// it, and any reader must allow for null.
        /// </summary>
        public static Compound ConvertCompound = null;
        public static Compound ParseCompound = null;
        public static Compound Int32Compound = null;
    }
}
