/*
 * Holds a fixed set of parser symbol atoms as public static fields, each obtained by passing a
 * literal name to SymbolTable.getSymbol when the class is initialized. Other code reads these
 * fields instead of looking up a name with a string each time, so the string for each field is
 * written in one place. The class has no methods or instance state. Its only behavior is the
 * static initialization that fills every field, in the order the fields are written.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.GraphControlMappings3
{
	/// <summary>
	/// Only the static field initializers run for this class, once per application domain, at the
	/// latest when a field is first read. An instance has no fields of its own, so serializing one
	/// carries no symbol data.
	/// </summary>
	[Serializable]
	public class ParserSymbolCatalog
	{
        /// <summary>
        /// If any getSymbol call throws, the whole static initialization fails. Every later access
        /// to any field of this class then raises TypeInitializationException without retrying, so
        /// one bad name here breaks the whole catalog, not just one symbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
      /// <summary>
      /// Names beginning with a colon, such as ":/" here and ":and" or ":=" below, are the ones
      /// whose fields carry Keyword in their names. The colon is part of the string passed to
      /// getSymbol, so dropping it requests a different name.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":/");
      /// <summary>
      /// Names beginning with an ampersand, such as "&amp;type" here, "&amp;integer" above and
      /// "&amp;call" below, belong to the fields ending in NodeSymbol. Keep that prefix when adding
      /// another field of this kind.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
      /// <summary>
      /// The fields are not readonly, so any code can assign a new atom to one of them, and every
      /// reader after that point sees the replaced value. IsLeftSymbol and IsRightSymbol differ
      /// only in their name strings.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLeftSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-left");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
      /// <summary>
      /// The question mark is part of the name "is-literal?" as passed to getSymbol, so any other
      /// lookup of this name must use the same spelling.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLiteralSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-literal?");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
      /// <summary>
      /// EqualsSymbol ("="), AssignKeywordSymbol (":="), EqualityKeywordSymbol (":==") and
      /// AssignmentNodeSymbol ("&amp;=") use four separate strings. Each field holds the result of
      /// its own lookup, so a change to one string affects only that field.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BitAndKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRightSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-right");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PositionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveParenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-paren");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IndexSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GraphSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("graph");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheAssignmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-assignment");
      /// <summary>
      /// AssignmentNodeSymbol uses the ampersand form "&amp;=", while AssignKeywordSymbol uses
      /// ":=". Code comparing against one of these fields is comparing against a different lookup
      /// than the other.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignmentNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ZSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
      /// <summary>
      /// The name "-&gt;res" contains an arrow rather than a word. It is passed to getSymbol
      /// exactly as written, with no escaping.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualityKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GraphAxesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("graph-axes");
      /// <summary>
      /// Several names, such as "log-was-not-upgraded" here and "get-graph-axes-object" below, are
      /// hyphenated multiword strings. Their field names turn them into Pascal case, so a field's
      /// name gives its string only up to that conversion.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGraphAxesObjectSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-graph-axes-object");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotNodeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
      /// <summary>
      /// The string "epair" is used exactly as written. Its field name adds nothing beyond
      /// capitalization.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
      /// <summary>
      /// Unlike most multiword names here, "callxoperator" has no hyphens. Its field name
      /// CallxOperatorSymbol splits it only by letter case.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
      /// <summary>
      /// The last name is wrapped in asterisks and spelled "*deff-identation*", and the field name
      /// keeps that spelling. The string must stay exactly like this for a lookup with the same
      /// text to match. Because it is written last, this field is the final one assigned during
      /// static initialization.
      /// </summary>
      public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
   }
}
