/*
 * Holds, as public static fields, the symbol atoms that other code refers to, each fetched from
 * the parser's SymbolTable by its printed name. The static initializers run in textual order the
 * first time the class is touched, so callers get ready atoms without repeating the lookups. Each
 * result is narrowed with 'as', so a name that resolves to something other than a SymbolAtom
 * leaves its field null instead of throwing. The fields are not readonly, so any code can replace
 * an atom, and every later reader then sees the replacement.
 */
namespace Zenletia.VBUpgrade.Maps.SExpressionSymbols
{
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    [System.Serializable]
    public class SymbolNames
    {

        /// <summary>
        /// Every field below follows this pattern: getSymbol receives the literal text of the
        /// symbol, arrow or colon included. Editing a string changes which atom all users of that
        /// field receive, while renaming a field leaves the lookup untouched.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// The colon is part of the looked-up text, so this atom is fetched by ":id" and not by
        /// "id"; the other colon-prefixed keywords work the same way.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// The operator text ":=" is passed as written, with no escaping or splitting before the
        /// lookup.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// Long hyphenated names are passed verbatim and entirely in lowercase, as are all strings
        /// here, so any case handling is left to getSymbol.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentBeginInitStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-begin-init-statements") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-object") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRepositoryItemTextEditName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-repositoryitemtextedit-name") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// The surrounding asterisks belong to the text, so this atom is looked up by
        /// "*current-activebar-tool-names*" exactly, not by the bare name.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentActiveBarToolNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-activebar-tool-names*") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRescueInstanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-rescue-instance-name") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// Short, common words such as "item", "type", "rest" and "x" are fetched the same way.
        /// When tracing where one of these atoms is used, search by the string, because several
        /// field names differ from their text.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// Inside this class the field name Type hides System.Type, so any code added here that
        /// needs the framework type must qualify it fully.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// Rest and NewRest are separate lookups of "rest" and "new-rest", so they are two distinct
        /// fields even though their names overlap.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// The field is XSymbol, but the text looked up is the single letter "x".
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// EvalDepthFirst is fetched by "eval-depth-first", a text distinct from the one behind
        /// Eval, so the two fields are looked up separately.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
        /// <summary>
        /// The looked-up text is "*deff-identation*" exactly as spelled, asterisks included;
        /// lookups depend on that string, not on the field name DefIdentation.
        /// </summary>
        static public Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*") as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;

    }

}
