/*
 * Fetches a fixed list of named symbol atoms from SymbolTable.getSymbol and keeps each one in a
 * public static field, so the rest of the interpreter reaches an atom through a field instead of
 * passing its text again. All the work happens in the field initializers, which run before the
 * first static field of the class is read. Nothing else in the class runs. More than half the
 * fields form pairs: the second field's name ends in Arrow, and its text is the first field's text
 * with "->" appended. Field names often differ from their texts, so when you match a symbol used
 * elsewhere, go by the string literal.
 */
namespace Zenletia.VBUpgrade.Interpreter {
    using System;
    
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    
    
    /// <summary>
    /// The attribute lets instances be serialized, but the class declares only static fields.
    /// Serializers that honour this attribute write instance state only, so no symbol travels with
    /// a serialized instance. A deserialized copy reads the same static fields as every other user
    /// of the class.
    /// </summary>
    [System.Serializable()]
    public class LispSymbols {
        
        /// <summary>
        /// The constructor does nothing and an instance holds no data. Every field is static, so
        /// code reads LispSymbols.SomeField through the type, and creating an instance neither adds
        /// nor changes a symbol.
        /// </summary>
        public LispSymbols() {
        }

        /// <summary>
        /// There is no static constructor, so the runtime may run these initializers at any point
        /// before the first static field is read. They run in the order written, and each calls
        /// getSymbol once with its literal. If any call throws, the class fails to initialize and
        /// every later access to any of its fields fails as well, so one failing name here makes
        /// the whole set unusable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-expression");

        /// <summary>
        /// The fields are not readonly. An assignment anywhere replaces the atom for all code that
        /// reads the field afterwards, while code that read it earlier keeps the atom it already
        /// holds.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");

        /// <summary>
        /// None of these initializers reads another field, so reordering them changes no field's
        /// value. It only changes the order in which getSymbol is called.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIdentifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-identifier");

        /// <summary>
        /// Worked pair: this text is ":date-value" and the next field's text is ":date-value-&gt;".
        /// That is exactly this text with the two characters "-&gt;" appended, and every Arrow
        /// field below that has a base partner follows the same rule except BackslashMinusArrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":date-value->");

        /// <summary>
        /// Unlike the ":date-value" pair above, this text has no leading colon. The colon is part
        /// of the literal handed to getSymbol, so "date" and ":date" are different arguments.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date");

        /// <summary>
        /// The "+" inside ":vb+like" is part of the text but is left out of the field name, as in
        /// every ":vb+..." field below. Search for the literal, not the name, to find where the
        /// same text is spelled elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLike = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+like");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLikeArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+like->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+to->");

        /// <summary>
        /// ":vb+is-nothing" and the ":nothing" field further down are separate literals in separate
        /// fields. Editing one leaves the other unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsNothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-nothing");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsNothingArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-nothing->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsNumeric = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-numeric");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsNumericArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-numeric->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-object");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsObjectArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is-object->");

        /// <summary>
        /// The partner of ":vb+is" is not the next field but VbIsArrow, three fields below, after
        /// the marker fields. Its text is still ":vb+is" with "-&gt;" appended.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");

        /// <summary>
        /// ":null" is a literal of its own, distinct from ":nothing" and ":empty" further down.
        /// Unlike those two, it has no Arrow partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Null = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":null");

        /// <summary>
        /// The field name drops the trailing "?" of "equal?" and adds an "Is" prefix. IsType and
        /// IsEmptySegment do the same. IsOutParam and IsRefParam drop the "?" too, but their texts
        /// already begin with "is-".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");

        /// <summary>
        /// The three texts that start with "%" ("%param", "%id", "%call") are separate from
        /// "param", "params" and "call-expression" further down. The "%" makes each one a different
        /// argument to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");

        /// <summary>
        /// Completes the ":vb+is" pair declared above. The text is that field's text plus "-&gt;",
        /// like the neighbouring pairs, even though it is declared apart from it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is->");

        /// <summary>
        /// ":vb+address-of" and ":addressof" (the Addressof field further down) are two different
        /// texts, each with its own Arrow partner. Their field names differ only in the "Vb" prefix
        /// and the case of one letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAddressOf = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+address-of");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAddressOfArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+address-of->");

        /// <summary>
        /// The word Unknown does not appear in the text, which is ":?". Only a search for the
        /// literal connects this field to code that spells it out.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unknown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":mod");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":mod->");

        /// <summary>
        /// Power's text is ":^" and PowerArrow's is ":^-&gt;". The name and the text share no
        /// characters, so the literal is the only link between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Power = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":^");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":^->");

        /// <summary>
        /// The type-like texts ":double", ":single", ":decimal", ":long", ":integer", ":boolean",
        /// ":char" and ":variant" all carry the colon, while "object" and "date" do not. A new
        /// field of this kind must copy the exact form it is meant to match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Double = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");

        /// <summary>
        /// In a regular C# string "\\\\" is two backslash characters, so this text is four
        /// characters long: colon, backslash, backslash, minus. Switching to a verbatim @"..."
        /// literal without halving the backslashes would pass a different text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackslashMinus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":\\\\-");

        /// <summary>
        /// This is the only Arrow field with a base partner whose text is not that partner's text
        /// plus "-&gt;". Its text is colon, two backslashes, minus, greater-than, which is the text
        /// above with only "&gt;" appended. Code that forms an Arrow text by appending "-&gt;" to
        /// the base would get a string one character longer than the one this field was built from.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BackslashMinusArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":\\\\->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Xor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":xor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XorArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":xor->");

        /// <summary>
        /// SymbolB and SymbolA pass the single-letter texts "b" and "a". The "Symbol" prefix exists
        /// only in the field names, as it does for SymbolX and SymbolY further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolB = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolA = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");

        /// <summary>
        /// The two "rescue-vb-..." texts have no colon and no Arrow partner. They differ from each
        /// other only in their last word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-statement");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueVbExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rescue-vb-expression");

        /// <summary>
        /// Start of six ":varcomp..." pairs. The operator is part of each text, so ":varcomp==" and
        /// ":varcomp&lt;&gt;" differ only in those two characters. Each Arrow text puts "-&gt;"
        /// after the operator, for example ":varcomp==-&gt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp==");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp==->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompNotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<>");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompNotEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<>->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompGreaterEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp>=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompGreaterEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp>=->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompGreater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp>");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompGreaterArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp>->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompLessEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompLessEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<=->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompLess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<");

        /// <summary>
        /// The characters "&lt;-&gt;" at the end of this text are the "&lt;" of ":varcomp&lt;"
        /// followed by the appended "-&gt;". The text is still the base plus "-&gt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarcompLessArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":varcomp<->");

        /// <summary>
        /// The ":strcomp..." block repeats the ":varcomp..." block operator for operator, in the
        /// same order: ==, &lt;&gt;, &gt;=, &gt;, &lt;=, &lt;. The two prefixes give a separate
        /// text for every operator.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp==");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp==->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompNotEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<>");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompNotEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<>->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompGreaterEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp>=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompGreaterEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp>=->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompGreater = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp>");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompGreaterArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp>->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompLessEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<=");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompLessEqualArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<=->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompLess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<");

        /// <summary>
        /// As with ":varcomp&lt;-&gt;", the ending "&lt;-&gt;" is the "&lt;" of ":strcomp&lt;"
        /// followed by the appended "-&gt;".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrcompLessArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":strcomp<->");

        /// <summary>
        /// ":boolean" has no Arrow partner, unlike the ":coerce" pair that follows it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Boolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Coerce = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":coerce");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoerceArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":coerce->");

        /// <summary>
        /// Type, ToType and FromType pass "type", "to-type" and "from-type" with no colon. They are
        /// distinct from IsType ("type?") and ExpressionType ("expression-type") further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-type");

        /// <summary>
        /// ":vb-scalar-assignment" has a hyphen after "vb" where the earlier ":vb+..." texts have
        /// "+". The two spellings are different texts, so a new field must copy the exact separator
        /// of the text it is meant to match.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbScalarAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-scalar-assignment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbScalarAssignmentArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-scalar-assignment->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbImplicitCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-implicit-call");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbImplicitCallArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-implicit-call->");

        /// <summary>
        /// ":vb-implicit-funcall" differs from ":vb-implicit-call" only by the letters "fun". Each
        /// has its own Arrow field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbImplicitFuncall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-implicit-funcall");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbImplicitFuncallArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-implicit-funcall->");

        /// <summary>
        /// "params" and "param" (the Param field further down) are separate texts, and both differ
        /// from the "%param" of ParamMarker.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");

        /// <summary>
        /// The set and get implicit-field pairs differ only in their first word. Each base text has
        /// its own "-&gt;" partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSetImplicitField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-set-implicit-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSetImplicitFieldArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-set-implicit-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGetImplicitField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-get-implicit-field");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbGetImplicitFieldArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-get-implicit-field->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubexpName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subexp-name");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");

        /// <summary>
        /// The text is spelled ":infinit" and its partner ":infinit-&gt;". The field name keeps
        /// that spelling, so a search for "infinite" finds neither field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Infinit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":infinit");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfinitArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":infinit->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntil = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-until");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-until->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-while");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-while->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cond = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cond");

        /// <summary>
        /// ":bang-with" and ":bang" are two separate pairs. ":bang" is a prefix of ":bang-with",
        /// but the full texts differ, so each field is built from its own literal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bang-with");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangWithArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bang-with->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bang = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bang");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bang->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");

        /// <summary>
        /// ":joker-dot" and ":with-joker" carry colons but have no Arrow partners, unlike the
        /// ":dot-with" pair just below them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JokerDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":joker-dot");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithJoker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":with-joker");

        /// <summary>
        /// ResArrow passes "res-&gt;". It ends in "-&gt;" like the Arrow fields but has no colon
        /// and no base field "res". The nearby-named ResTo further down passes "res-to".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with->");

        /// <summary>
        /// The out and ref texts come in two sets, each with a "set-..." text and a query text
        /// ending in "?". The field names drop the "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-param");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsOutParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-out-param?");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-ref-param");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-param?");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Field = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field");

        /// <summary>
        /// ":spc" and ":tab" each form an ordinary pair. The "lprint" text that follows has no
        /// colon and no partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Spc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":spc");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpcArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":spc->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Tab = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":tab");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TabArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":tab->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lprint = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lprint");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");

        /// <summary>
        /// ":nothing" and ":empty" each have an Arrow partner, unlike ":null" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Empty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":empty->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOptionalParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-optional-param");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbOptionalParamArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-optional-param->");

        /// <summary>
        /// Each of the shortened value texts (":dbl-value", ":sng-value", ":dec-value",
        /// ":lng-value", ":oct-value", ":hex-value") has an Arrow partner. The full-word texts
        /// between them (":double-value", ":single", ":decimal", ":long") have none.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DblValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dbl-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DblValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dbl-value->");

        /// <summary>
        /// ":double-value" is a different text from both ":double" and ":dbl-value" and has no
        /// Arrow partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":sng-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SngValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":sng-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Single = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dec-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dec-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decimal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":decimal");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LngValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lng-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LngValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":lng-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Long = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":long");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":oct-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OctValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":oct-value->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":hex-value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HexValueArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":hex-value->");

        /// <summary>
        /// "empty-segment?", "segment-first", and further down "segment" and "map-segment" are four
        /// separate literals built around the same word, none with a colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");

        /// <summary>
        /// ":char-constant" has an Arrow partner. ":char" has a colon and "char-value" does not, so
        /// those two texts differ by more than the suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Char = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("char-value");

        /// <summary>
        /// The second address-of pair. Its texts have no "vb+" and no hyphen inside "addressof",
        /// which keeps them apart from ":vb+address-of".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Addressof = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":addressof");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressofArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":addressof->");

        /// <summary>
        /// ":variant" has no partner, and "funid" is a plain text with no colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Variant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":variant");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Funid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("funid");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeObjectInitializer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-object-initializer");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeObjectInitializerArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-object-initializer->");

        /// <summary>
        /// ":named-parameter" forms a pair, while "value" and "name" just below are plain texts
        /// with no colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameter = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NamedParameterArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":named-parameter->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");

        /// <summary>
        /// ":bitshr" forms a pair. ":integer" after it stands alone.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bitshr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bitshr");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitshrArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bitshr->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");

        /// <summary>
        /// Exp2 is declared before Exp1. Because no initializer reads another field, the order has
        /// no effect on either value, and both differ from the "exp" of Exp above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp2");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp1");

        /// <summary>
        /// ":vb-call-explicit" and ":vb-implicit-call" share words but in a different order, so
        /// they are different texts with separate Arrow partners.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallExplicit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-call-explicit");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCallExplicitArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-call-explicit->");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call-expression");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");

        /// <summary>
        /// The text "callxoperator" is a single word with no hyphens, unlike the hyphenated texts
        /// around it, and must be matched as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");

        /// <summary>
        /// "rest" and "new-rest" are separate literals, as are "segment" and "map-segment" nearby.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");

        /// <summary>
        /// "eval" and "eval-depth-first" are separate texts. A change to one does not alter the
        /// field holding the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");

        /// <summary>
        /// The text keeps its asterisks and the spelling "deff-identation". The field name drops
        /// the asterisks but keeps the spelling, so the literal must be matched character for
        /// character, asterisks included.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
