/*
 * Looks up a fixed set of symbol atoms by name through SymbolTable.getSymbol and keeps each one in
 * a public static field, so other code can use the same atom objects without repeating the lookup
 * strings. The lookups run once, when the type's static fields are initialized, before any of
 * these fields is first read. The class keeps no per-instance state, and every member it is used
 * for is static.
 */
using System;

/// <summary>
/// The attribute allows instances to be serialized, but static fields are not part of an instance's
/// serialized data, so a serialized ReservedSymbols carries none of these atoms.
/// </summary>
[Serializable]
public class ReservedSymbols
{
    /// <summary>
    /// C# runs static field initializers in the order they are written, so the getSymbol calls
    /// happen top to bottom in this list. The fields are not readonly, so assigning one anywhere
    /// replaces the atom every later reader sees.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeysSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keys");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNullSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
    /// <summary>
    /// Every field named with Keyword is looked up with a name that starts with a colon, and every
    /// colon-prefixed name here belongs to a Keyword field.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
    /// <summary>
    /// The string passed to getSymbol, not the field name, decides which atom is obtained. For
    /// example, KeyArrowSymbol is looked up as "key-&gt;" and IsNullableSymbol as "is-nullable?".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExtDbNullableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getextdbnullable");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNullableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-nullable?");
    /// <summary>
    /// Every field named with Marker is looked up with a name that starts with an ampersand:
    /// "&amp;call", "&amp;param-list" and "&amp;dot".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarkerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldsObjSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fields-obj");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
    /// <summary>
    /// XSymbol is obtained with the one-letter name "x".
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
    /// <summary>
    /// The field is obtained with the exact text "*deff-identation*", asterisks included. Renaming
    /// the field leaves that lookup unchanged, while editing the string changes which atom is
    /// obtained.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");

    /// <summary>
    /// The empty constructor only allows instances to be created. None of the symbols needs an
    /// instance, because each one is reached through the type name.
    /// </summary>
    public ReservedSymbols()
    {
    }
}
