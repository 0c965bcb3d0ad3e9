/*
 * Holds a fixed set of Kablok symbol atoms as public static fields, each one obtained by passing a
 * literal name to SymbolTable.getSymbol, so other code can refer to a symbol through a field
 * instead of repeating its string. All lookups happen in the static field initializers. These run
 * in textual order, once, when the class is first used. The class declares no methods and no
 * instance state, so callers only read its fields. Because the fields are not readonly, any
 * assignment to one changes what every later reader of that field gets.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade
{
	namespace Maps
	{
		
		/// <summary>
		/// Serializing an instance carries no data, since static fields are not part of an object's
		/// serialized state and the class has no instance fields.
		/// </summary>
		[Serializable()]
		public class ReservedSymbols
		{
			/// <summary>
			/// Each field holds whatever getSymbol returns for its literal. Editing a literal
			/// changes the symbol seen by every user of the field, while renaming a field changes
			/// only the C# reference.
			/// </summary>
			public static SymbolAtom IsVbIdentifier = SymbolTable.getSymbol("is-vb-identifier?");
			public static SymbolAtom TheOptions = SymbolTable.getSymbol("the-options");
			/// <summary>
			/// A leading colon stays in the string passed to getSymbol. The field name drops it and
			/// ends in Keyword instead, as in ForEachKeyword for ":for-each".
			/// </summary>
			public static SymbolAtom ForEachKeyword = SymbolTable.getSymbol(":for-each");
			public static SymbolAtom TheRecordsAffected = SymbolTable.getSymbol("the-records-affected");
			public static SymbolAtom TheParameters = SymbolTable.getSymbol("the-parameters");
			public static SymbolAtom Flags = SymbolTable.getSymbol("flags");
			public static SymbolAtom RemoveCurrentStatement = SymbolTable.getSymbol("remove-current-statement");
			public static SymbolAtom GetStr = SymbolTable.getSymbol("get-str");
			public static SymbolAtom AdapName = SymbolTable.getSymbol("adap-name");
			public static SymbolAtom CmdArrow = SymbolTable.getSymbol("cmd->");
			public static SymbolAtom RsArrow = SymbolTable.getSymbol("rs->");
			/// <summary>
			/// The ampersand is part of the looked-up name. Only the field spells it as Amp, so
			/// "&amp;set" becomes AmpSet.
			/// </summary>
			public static SymbolAtom AmpSet = SymbolTable.getSymbol("&set");
			public static SymbolAtom Variable = SymbolTable.getSymbol("variable");
			public static SymbolAtom AmpDotWith = SymbolTable.getSymbol("&dot-with");
			public static SymbolAtom AmpWithJoker = SymbolTable.getSymbol("&with-joker");
			public static SymbolAtom AmpCallExplicit = SymbolTable.getSymbol("&call-explicit");
			public static SymbolAtom Statement = SymbolTable.getSymbol("statement");
			/// <summary>
			/// The asterisks around the name are passed to getSymbol unchanged. The field name
			/// omits them.
			/// </summary>
			public static SymbolAtom CurrentStatement = SymbolTable.getSymbol("*current-statement*");
			public static SymbolAtom TheExpression = SymbolTable.getSymbol("the-expression");
			public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
			public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
			public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
			public static SymbolAtom AmpDefaultValue = SymbolTable.getSymbol("&default-value");
			/// <summary>
			/// A trailing question mark stays in the string. The field shows it as an Is or Has
			/// prefix, as with IsEqual for "equal?" and HasType for "has-type?".
			/// </summary>
			public static SymbolAtom IsEqual = SymbolTable.getSymbol("equal?");
			public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
			public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
			public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
			public static SymbolAtom TheName = SymbolTable.getSymbol("the-name");
			public static SymbolAtom TheType = SymbolTable.getSymbol("the-type");
			public static SymbolAtom TheDirection = SymbolTable.getSymbol("the-direction");
			public static SymbolAtom TheSize = SymbolTable.getSymbol("the-size");
			public static SymbolAtom TheValue = SymbolTable.getSymbol("the-value");
			public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
			public static SymbolAtom TmpVariableName = SymbolTable.getSymbol("tmp-variable-name");
			public static SymbolAtom AmpCall = SymbolTable.getSymbol("&call");
			public static SymbolAtom AmpParamList = SymbolTable.getSymbol("&param-list");
			public static SymbolAtom TheParams = SymbolTable.getSymbol("the-params");
			public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
			public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
			/// <summary>
			/// Single-letter names are used as they stand. The field is the same letter in upper
			/// case, and the string stays lower case.
			/// </summary>
			public static SymbolAtom E = SymbolTable.getSymbol("e");
			/// <summary>
			/// The field name is the only readable label for this operator string, so code that
			/// uses it should go through AssignKeyword rather than the literal.
			/// </summary>
			public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
			public static SymbolAtom HasType = SymbolTable.getSymbol("has-type?");
			public static SymbolAtom AmpString = SymbolTable.getSymbol("&string");
			public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");
			public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
			public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
			public static SymbolAtom ResValue = SymbolTable.getSymbol("res-value");
			public static SymbolAtom AmpAssign = SymbolTable.getSymbol("&=");
			public static SymbolAtom Z = SymbolTable.getSymbol("z");
			public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
			public static SymbolAtom ArrowRes = SymbolTable.getSymbol("->res");
			public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
			public static SymbolAtom AmpDot = SymbolTable.getSymbol("&dot");
			public static SymbolAtom Y = SymbolTable.getSymbol("y");
			public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
			public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
			public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
			public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
			public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
			public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
			public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
			public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
			public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
			public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
			public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
			public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
			public static SymbolAtom X = SymbolTable.getSymbol("x");
			public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
			public static SymbolAtom Result = SymbolTable.getSymbol("result");
			public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
			public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
			/// <summary>
			/// These fields spell out full namespaces, but they use the same SymbolAtom type and
			/// the same getSymbol method that the using directives bring in. Unlike the earlier
			/// entries, their strings are PascalCase and match the field names exactly.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("MakeMapSymbol");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("PairSymbol");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InheritanceListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("InheritanceListSymbol");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMapListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("TypeMapListSymbol");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ErrorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ErrorSymbol");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("MemberSymbol");
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DescriptionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("DescriptionSymbol");
			/// <summary>
			/// This is the last initializer, so it runs after all the others. If any earlier
			/// getSymbol call throws, type initialization stops before this line is reached. Every
			/// later access to any field of the class then throws TypeInitializationException.
			/// </summary>
			public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberMapSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("MemberMapSymbol");
		}
	}
}
