/*
 * Holds two sets of shared constants: SymbolAtom values looked up by name through
 * SymbolTable.getSymbol, and StringAtom and IntegerAtom values built directly from literals.
 * Nothing here computes anything. Each field is set by its static initializer, which C# runs in
 * textual order the first time its class is touched, so every later reader gets the object stored
 * at that point. The symbol names come in three spellings: a leading ampersand, a leading colon,
 * or a bare word, and many type names appear once in each of the first two forms. TypeNameTexts
 * holds display texts for many of those types, most of them ending in a single space.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;

namespace Typer.VbTypeSymbols
{
    /// <summary>
    /// The attribute only affects instances, and every member is static, so a serialized instance
    /// carries no field data.
    /// </summary>
    [Serializable]
    public class TyperSymbols
    {
        /// <summary>
        /// getSymbol receives the exact spelling, so editing a string changes which symbol the
        /// field holds, while renaming a field does not; "tlang" here and "trlang" at TrLangSymbol
        /// are separate strings and so separate lookups.
        /// </summary>
        public static SymbolAtom LangSymbol = SymbolTable.getSymbol("tlang");
        public static SymbolAtom VbPrimitiveTypeSymbol = SymbolTable.getSymbol("typer-vb-primitive-type");
        public static SymbolAtom RefTypeSymbol = SymbolTable.getSymbol("typer-reftype");
        public static SymbolAtom TTypeSymbol = SymbolTable.getSymbol("ttype");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom StaticCallSymbol = SymbolTable.getSymbol("&static-call");
        /// <summary>
        /// The single-letter symbols b, a and t, and later s, p and x, are fetched the same way as
        /// the longer names, and nothing in this class gives them a role.
        /// </summary>
        public static SymbolAtom BSymbol = SymbolTable.getSymbol("b");
        public static SymbolAtom ASymbol = SymbolTable.getSymbol("a");
        public static SymbolAtom TSymbol = SymbolTable.getSymbol("t");
        public static SymbolAtom TypeDotSymbol = SymbolTable.getSymbol("&type-dot");
        public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom SSymbol = SymbolTable.getSymbol("s");
        public static SymbolAtom ParamsSymbol = SymbolTable.getSymbol("params");
        /// <summary>
        /// The colon-prefixed class keywords :abstractclass, :instance and :class are three
        /// distinct lookups with no ampersand counterparts in this class.
        /// </summary>
        public static SymbolAtom AbstractClassKeyword = SymbolTable.getSymbol(":abstractclass");
        public static SymbolAtom InstanceKeyword = SymbolTable.getSymbol(":instance");
        public static SymbolAtom ClassKeyword = SymbolTable.getSymbol(":class");
        /// <summary>
        /// ":*", ":&amp;" and ":+" put punctuation into the keyword spelling, so each gets a named
        /// symbol of its own.
        /// </summary>
        public static SymbolAtom StarKeyword = SymbolTable.getSymbol(":*");
        public static SymbolAtom AmpersandKeyword = SymbolTable.getSymbol(":&");
        public static SymbolAtom PlusKeyword = SymbolTable.getSymbol(":+");
        public static SymbolAtom VbNumericTypeSymbol = SymbolTable.getSymbol("typer-vb-numeric-type");
        public static SymbolAtom EnumKeyword = SymbolTable.getSymbol(":enum");
        /// <summary>
        /// DoubleValueKeyword is declared here, while its ampersand counterpart DoubleValueMarker
        /// comes much further down. Position in the class only decides which initializer runs
        /// first, not which symbol a name yields.
        /// </summary>
        public static SymbolAtom DoubleValueKeyword = SymbolTable.getSymbol(":double-value");
        public static SymbolAtom CreateObjectTypeMarker = SymbolTable.getSymbol("&create-object-type");
        public static SymbolAtom CreateObjectTypeKeyword = SymbolTable.getSymbol(":create-object-type");
        /// <summary>
        /// AmbiguousScalarMarker and UnresolvedTypeMarker exist only in the ampersand form, with no
        /// colon keyword. Unlike the scalar type texts, the like-named texts AmbiguousScalarName
        /// and UnresolvedTypeName in TypeNameTexts do not end in a space.
        /// </summary>
        public static SymbolAtom AmbiguousScalarMarker = SymbolTable.getSymbol("&ambiguous-scalar");
        public static SymbolAtom UnresolvedTypeMarker = SymbolTable.getSymbol("&unresolved-type");
        public static SymbolAtom NullKeyword = SymbolTable.getSymbol(":null");
        public static SymbolAtom ArrayMarker = SymbolTable.getSymbol("&array");
        public static SymbolAtom GetArrayDimsSymbol = SymbolTable.getSymbol("getarraydims");
        public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
        public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
        public static SymbolAtom IndexesSymbol = SymbolTable.getSymbol("indexes");
        /// <summary>
        /// "redim?" ends in a question mark like the nullable type names, but it has neither &amp;
        /// nor :, so it is a different symbol from RedimMarker.
        /// </summary>
        public static SymbolAtom RedimPredicateSymbol = SymbolTable.getSymbol("redim?");
        public static SymbolAtom RedimMarker = SymbolTable.getSymbol("&redim");
        public static SymbolAtom PSymbol = SymbolTable.getSymbol("p");
        public static SymbolAtom ElementTypeSymbol = SymbolTable.getSymbol("elemtype");
        /// <summary>
        /// For Boolean, the ampersand marker and the colon keyword are separate symbols because
        /// their strings differ, and the same split holds for each marker and keyword pair below.
        /// </summary>
        public static SymbolAtom BooleanMarker = SymbolTable.getSymbol("&boolean");
        public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
        /// <summary>
        /// Each nullable form is the base name plus a trailing question mark, so "&amp;boolean?"
        /// and "&amp;boolean" are two symbols. The same rule covers integer, currency, date and
        /// long further down.
        /// </summary>
        public static SymbolAtom NullableBooleanMarker = SymbolTable.getSymbol("&boolean?");
        public static SymbolAtom NullableBooleanKeyword = SymbolTable.getSymbol(":boolean?");
        /// <summary>
        /// CharMarker and FixStringMarker have no colon keyword here and no matching text in
        /// TypeNameTexts.
        /// </summary>
        public static SymbolAtom CharMarker = SymbolTable.getSymbol("&char");
        public static SymbolAtom FixStringMarker = SymbolTable.getSymbol("&fix-string");
        public static SymbolAtom StringMarker = SymbolTable.getSymbol("&string");
        public static SymbolAtom StringKeyword = SymbolTable.getSymbol(":string");
        public static SymbolAtom SizeSymbol = SymbolTable.getSymbol("size");
        public static SymbolAtom ByteMarker = SymbolTable.getSymbol("&byte");
        public static SymbolAtom ByteKeyword = SymbolTable.getSymbol(":byte");
        public static SymbolAtom DecimalMarker = SymbolTable.getSymbol("&decimal");
        public static SymbolAtom DecimalKeyword = SymbolTable.getSymbol(":decimal");
        public static SymbolAtom SingleMarker = SymbolTable.getSymbol("&single");
        public static SymbolAtom SingleKeyword = SymbolTable.getSymbol(":single");
        /// <summary>
        /// UInteger and UInt32 are kept as separate symbols and separate texts, although both name
        /// the unsigned 32-bit integer type in VB.
        /// </summary>
        public static SymbolAtom UIntegerMarker = SymbolTable.getSymbol("&uinteger");
        public static SymbolAtom UIntegerKeyword = SymbolTable.getSymbol(":uinteger");
        public static SymbolAtom UInt32Marker = SymbolTable.getSymbol("&uint32");
        public static SymbolAtom UInt32Keyword = SymbolTable.getSymbol(":uint32");
        public static SymbolAtom NullableIntegerMarker = SymbolTable.getSymbol("&integer?");
        public static SymbolAtom NullableIntegerKeyword = SymbolTable.getSymbol(":integer?");
        public static SymbolAtom IntegerMarker = SymbolTable.getSymbol("&integer");
        public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
        public static SymbolAtom NullableCurrencyMarker = SymbolTable.getSymbol("&currency?");
        public static SymbolAtom NullableCurrencyKeyword = SymbolTable.getSymbol(":currency?");
        public static SymbolAtom CurrencyMarker = SymbolTable.getSymbol("&currency");
        public static SymbolAtom CurrencyKeyword = SymbolTable.getSymbol(":currency");
        public static SymbolAtom NullableDateMarker = SymbolTable.getSymbol("&date?");
        public static SymbolAtom NullableDateKeyword = SymbolTable.getSymbol(":date?");
        public static SymbolAtom DateMarker = SymbolTable.getSymbol("&date");
        public static SymbolAtom DateKeyword = SymbolTable.getSymbol(":date");
        public static SymbolAtom DoubleValueMarker = SymbolTable.getSymbol("&double-value");
        public static SymbolAtom DoubleMarker = SymbolTable.getSymbol("&double");
        public static SymbolAtom DoubleKeyword = SymbolTable.getSymbol(":double");
        public static SymbolAtom ULongMarker = SymbolTable.getSymbol("&ulong");
        public static SymbolAtom ULongKeyword = SymbolTable.getSymbol(":ulong");
        public static SymbolAtom NullableLongMarker = SymbolTable.getSymbol("&long?");
        public static SymbolAtom NullableLongKeyword = SymbolTable.getSymbol(":long?");
        public static SymbolAtom LongMarker = SymbolTable.getSymbol("&long");
        public static SymbolAtom LongKeyword = SymbolTable.getSymbol(":long");
        public static SymbolAtom NumberMarker = SymbolTable.getSymbol("&number");
        public static SymbolAtom NumberKeyword = SymbolTable.getSymbol(":number");
        /// <summary>
        /// "&amp;obj" and "&amp;object" are different strings and so different symbols. Only
        /// "&amp;object" has a colon keyword and a text.
        /// </summary>
        public static SymbolAtom ObjMarker = SymbolTable.getSymbol("&obj");
        public static SymbolAtom ObjectMarker = SymbolTable.getSymbol("&object");
        public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");
        public static SymbolAtom VariantMarker = SymbolTable.getSymbol("&variant");
        /// <summary>
        /// VoidArgMarker exists only in the ampersand form, unlike VoidMarker, which has the
        /// keyword VoidKeyword.
        /// </summary>
        public static SymbolAtom VoidArgMarker = SymbolTable.getSymbol("&void-arg");
        public static SymbolAtom VoidMarker = SymbolTable.getSymbol("&void");
        public static SymbolAtom VoidKeyword = SymbolTable.getSymbol(":void");
        /// <summary>
        /// Nothing and Empty each have a marker, a keyword and a text in TypeNameTexts, even though
        /// they name special values rather than storage types.
        /// </summary>
        public static SymbolAtom NothingMarker = SymbolTable.getSymbol("&nothing");
        public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom EmptyMarker = SymbolTable.getSymbol("&empty");
        public static SymbolAtom EmptyKeyword = SymbolTable.getSymbol(":empty");
        /// <summary>
        /// AnyMarker exists only in the ampersand form and has no text in TypeNameTexts.
        /// </summary>
        public static SymbolAtom AnyMarker = SymbolTable.getSymbol("&any");
        public static SymbolAtom ScopeSymbol = SymbolTable.getSymbol("scope");
        public static SymbolAtom ScoSymbol = SymbolTable.getSymbol("sco");
        public static SymbolAtom ToTypeSymbol = SymbolTable.getSymbol("totype");
        public static SymbolAtom ToStringSymbol = SymbolTable.getSymbol("tostring");
        /// <summary>
        /// VariantKeyword sits apart from VariantMarker, but both are ordinary name lookups and do
        /// not depend on each other.
        /// </summary>
        public static SymbolAtom VariantKeyword = SymbolTable.getSymbol(":variant");
        public static SymbolAtom CloneSymbol = SymbolTable.getSymbol("clone");
        public static SymbolAtom MyTypeSymbol = SymbolTable.getSymbol("mytype");
        /// <summary>
        /// "me", "myself" and "self" are three separate symbols fetched by exact spelling.
        /// </summary>
        public static SymbolAtom MeSymbol = SymbolTable.getSymbol("me");
        public static SymbolAtom MyselfSymbol = SymbolTable.getSymbol("myself");
        public static SymbolAtom FailSymbol = SymbolTable.getSymbol("fail");
        public static SymbolAtom SelfSymbol = SymbolTable.getSymbol("self");
        public static SymbolAtom TLiteralSymbol = SymbolTable.getSymbol("tliteral");
        public static SymbolAtom TrLangSymbol = SymbolTable.getSymbol("trlang");
        /// <summary>
        /// "number?", "string?" and "boolean?" are bare names ending in a question mark, distinct
        /// from the "&amp;boolean?" and ":boolean?" forms above.
        /// </summary>
        public static SymbolAtom NumberPredicateSymbol = SymbolTable.getSymbol("number?");
        public static SymbolAtom StringPredicateSymbol = SymbolTable.getSymbol("string?");
        public static SymbolAtom BooleanPredicateSymbol = SymbolTable.getSymbol("boolean?");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    }

    /// <summary>
    /// These values are built with new rather than looked up, so each atom here is an object
    /// created once by the static initializer. Texts for scalar types end in one space.
    /// </summary>
    [Serializable]
    public class TypeNameTexts
    {
        /// <summary>
        /// The three compound names use hyphens and carry no trailing space, and "Unresolved-type"
        /// is lower case after the hyphen, unlike the other two.
        /// </summary>
        public static StringAtom CreateObjectTypeName = new StringAtom("CreateObject-Type");
        public static StringAtom AmbiguousScalarName = new StringAtom("Ambiguous-Scalar");
        public static StringAtom UnresolvedTypeName = new StringAtom("Unresolved-type");
        /// <summary>
        /// If ArrayOpenText, IntegerText and CloseParenText were joined in that order, the result
        /// would be "Array(Integer )", with the type text's trailing space kept before the closing
        /// parenthesis.
        /// </summary>
        public static StringAtom CloseParenText = new StringAtom(")");
        public static StringAtom ArrayOpenText = new StringAtom("Array(");
        public static StringAtom BooleanText = new StringAtom("Boolean ");
        public static StringAtom NullableBooleanText = new StringAtom("Boolean? ");
        /// <summary>
        /// OneInteger holds the value 1 from a long literal, so the IntegerAtom is built from a
        /// 64-bit value.
        /// </summary>
        public static IntegerAtom OneInteger = new IntegerAtom(1L);
        public static StringAtom StringText = new StringAtom("String ");
        public static StringAtom ByteText = new StringAtom("Byte ");
        public static StringAtom DecimalText = new StringAtom("Decimal ");
        public static StringAtom SingleText = new StringAtom("Single ");
        public static StringAtom UIntegerText = new StringAtom("UInteger ");
        public static StringAtom UInt32Text = new StringAtom("UInt32 ");
        public static StringAtom NullableIntegerText = new StringAtom("Integer? ");
        public static StringAtom IntegerText = new StringAtom("Integer ");
        public static StringAtom NullableCurrencyText = new StringAtom("Currency? ");
        public static StringAtom CurrencyText = new StringAtom("Currency ");
        public static StringAtom NullableDateText = new StringAtom("Date? ");
        public static StringAtom DateText = new StringAtom("Date ");
        public static StringAtom DoubleText = new StringAtom("Double ");
        public static StringAtom ULongText = new StringAtom("ULong ");
        public static StringAtom NullableLongText = new StringAtom("Long? ");
        public static StringAtom LongText = new StringAtom("Long ");
        public static StringAtom NumberText = new StringAtom("Number ");
        public static StringAtom ObjectText = new StringAtom("Object ");
        public static StringAtom VoidText = new StringAtom("Void ");
        public static StringAtom NothingText = new StringAtom("Nothing ");
        public static StringAtom EmptyText = new StringAtom("Empty ");
        public static StringAtom VariantText = new StringAtom("Variant ");
        /// <summary>
        /// PlaceholderCompound starts as null and is public and static, so any read before
        /// something assigns it yields null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PlaceholderCompound = null;
    }
}
