/*
 * Holds a fixed set of symbol atoms as public static fields so other code can use them without
 * repeating the lookup strings. Each field is initialized once, during type initialization, by
 * passing its literal name string to SymbolTable.getSymbol. The class has no instance state and no
 * methods. Initializers run in the order the fields are written, so any code that reads one of
 * these fields first causes every lookup in the list to run.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.SymbolLookup {
	/// <summary>
	/// Static fields are not part of an instance's serialized data, and this class declares no
	/// instance fields, so a serialized SymbolRegistry carries no data.
	/// </summary>
	[Serializable]
 	public class SymbolRegistry	{
		/// <summary>
		/// If getSymbol throws for any string in this list, type initialization fails. Every later
		/// access to any field of the class then throws TypeInitializationException, not only the
		/// access to the failing one.
		/// </summary>
		public static SymbolAtom BooleanTypeSymbol =  SymbolTable.getSymbol(":boolean");
		public static SymbolAtom TempVarNameB =  SymbolTable.getSymbol("tmp-var-name-b");
		public static SymbolAtom TempVarNameT =  SymbolTable.getSymbol("tmp-var-name-t");
		/// <summary>
		/// Asterisks, colons, ampersands and similar marks are part of the string passed to
		/// getSymbol, so "*generate-csharp*" and "generate-csharp" are different lookup keys.
		/// </summary>
		public static SymbolAtom GenerateCSharpFlag =  SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// The key here is ":==", two equals signs; AssignOperator further down uses ":=", so the
		/// two fields must not be swapped.
		/// </summary>
		public static SymbolAtom EqualsOperator =  SymbolTable.getSymbol(":==");
		public static SymbolAtom VbIsOperator =  SymbolTable.getSymbol(":vb+is");
		/// <summary>
		/// The trailing question mark is part of the key passed to the lookup.
		/// </summary>
		public static SymbolAtom IsSecondaryEffectsExpression =  SymbolTable.getSymbol("is-a-secondary-effects-expression?");
		public static SymbolAtom DefSymbol =  SymbolTable.getSymbol(":def");
		public static SymbolAtom StatementsControl =  SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats =  SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom GetNewVarName =  SymbolTable.getSymbol("get-new-var-name");
		/// <summary>
		/// "tmp-var-name" is a separate key from the "tmp-var-name-b" and "tmp-var-name-t" strings
		/// used above, so the three fields hold three separate lookup results.
		/// </summary>
		public static SymbolAtom TmpVarName =  SymbolTable.getSymbol("tmp-var-name");
		public static SymbolAtom XRes =  SymbolTable.getSymbol("x-res");
		/// <summary>
		/// "&amp;call" and the ":call" key of CallSymbol differ only in their first character, and
		/// each is looked up separately.
		/// </summary>
		public static SymbolAtom AmpCall =  SymbolTable.getSymbol("&call");
		public static SymbolAtom AmpParamList =  SymbolTable.getSymbol("&param-list");
		public static SymbolAtom TrueSymbol =  SymbolTable.getSymbol("t");
		public static SymbolAtom CallSymbol =  SymbolTable.getSymbol(":call");
		public static SymbolAtom PropSymbol =  SymbolTable.getSymbol("prop");
		public static SymbolAtom InstMember =  SymbolTable.getSymbol("inst-member");
		public static SymbolAtom InstanceSymbol =  SymbolTable.getSymbol("instance");
		public static SymbolAtom NullPredicate =  SymbolTable.getSymbol("null?");
		public static SymbolAtom ScFunCall =  SymbolTable.getSymbol("sc+fun-call");
		public static SymbolAtom CastSymbol =  SymbolTable.getSymbol(":cast");
		public static SymbolAtom FuncallSymbol =  SymbolTable.getSymbol(":funcall");
		public static SymbolAtom VbStringType =  SymbolTable.getSymbol("vb-string-type");
		public static SymbolAtom MinusOperator =  SymbolTable.getSymbol(":-");
		public static SymbolAtom SimplifyArithmeticExpression =  SymbolTable.getSymbol("simplify-arithmetic-expression");
		public static SymbolAtom VbNumericType =  SymbolTable.getSymbol("vb-numeric-type");
		public static SymbolAtom GetOnlyType =  SymbolTable.getSymbol("get-only-type");
		public static SymbolAtom ValSymbol =  SymbolTable.getSymbol("val");
		public static SymbolAtom PlusOperator =  SymbolTable.getSymbol(":+");
		public static SymbolAtom AmpVariant =  SymbolTable.getSymbol("&variant");
		public static SymbolAtom GenerateCollectionRefMappingFunction =  SymbolTable.getSymbol("generate-collection-reference-mapping-function");
		public static SymbolAtom GenerateCollectionRefMappingFunctionWithItem =  SymbolTable.getSymbol("generate-collection-reference-mapping-function-with-item");
		public static SymbolAtom StandardSubOptions =  SymbolTable.getSymbol("standard-sub-options");
		public static SymbolAtom AddInsertImageArg =  SymbolTable.getSymbol("add-insert-image-arg");
		public static SymbolAtom AmpString =  SymbolTable.getSymbol("&string");
		public static SymbolAtom AddInsertDefaultArg =  SymbolTable.getSymbol("add-insert-default-arg");
		public static SymbolAtom AddInsertDefaultCtrl =  SymbolTable.getSymbol("add-insert-default-ctrl");
		public static SymbolAtom AddInsertMap =  SymbolTable.getSymbol("add-insert-map");
		public static SymbolAtom AmpId =  SymbolTable.getSymbol("&id");
		public static SymbolAtom AmpTypeDot =  SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom RubyCallEventDefaultCorrection =  SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static SymbolAtom DefaultRubyCallEventFun =  SymbolTable.getSymbol("default-rubycalleventfun");
		public static SymbolAtom RubyEventTabStripClickCorrection =  SymbolTable.getSymbol("rubyeventtabstripclick-correction");
		public static SymbolAtom RubyEventCorrectionJustChangeToDefaultWfcArguments =  SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static SymbolAtom DefaultRubyEventMigrationFun =  SymbolTable.getSymbol("default-rubyeventmigrationfun");
		public static SymbolAtom RubyCallEventFunNoMigrateTowfc =  SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
		/// <summary>
		/// The leading "&gt;&gt;" is kept in the key; ApplyEventDeclArrow below uses the same
		/// prefix with a different suffix.
		/// </summary>
		public static SymbolAtom ApplyEventCallArrow =  SymbolTable.getSymbol(">>apply-event-call");
		public static SymbolAtom RubyEventMigrationFunNoMigrateTowfc =  SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
		public static SymbolAtom ListSymbol =  SymbolTable.getSymbol("list");
		public static SymbolAtom ApplyEventDeclArrow =  SymbolTable.getSymbol(">>apply-event-decl");
		public static SymbolAtom KindSymbol =  SymbolTable.getSymbol("kind");
		public static SymbolAtom AmpInteger =  SymbolTable.getSymbol("&integer");
		public static SymbolAtom StandardFunOptions =  SymbolTable.getSymbol("standard-fun-options");
		public static SymbolAtom GetMscomctllibCursor =  SymbolTable.getSymbol("get-mscomctllibcursor");
		public static SymbolAtom ToResCursor =  SymbolTable.getSymbol("to-res-cursor");
		public static SymbolAtom IsDesignModeFlag =  SymbolTable.getSymbol("*is-design-mode*");
		public static SymbolAtom ThisSymbol =  SymbolTable.getSymbol(":this");
		public static SymbolAtom YSymbol =  SymbolTable.getSymbol("y");
		public static SymbolAtom AmpBoolean =  SymbolTable.getSymbol("&boolean");
		public static SymbolAtom StandardFieldOptions =  SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom NopSymbol =  SymbolTable.getSymbol(":nop");
		public static SymbolAtom AmpSingle =  SymbolTable.getSymbol("&single");
		public static SymbolAtom ForceType =  SymbolTable.getSymbol("force-type");
		public static SymbolAtom ParamSymbol =  SymbolTable.getSymbol(":param");
		public static SymbolAtom NewSymbol =  SymbolTable.getSymbol(":new");
		public static SymbolAtom AssignOperator =  SymbolTable.getSymbol(":=");
		/// <summary>
		/// The key "&amp;=" has an ampersand prefix, which sets it apart from ":=" on the line
		/// above, even though both field names mention assignment.
		/// </summary>
		public static SymbolAtom AmpAssignOperator =  SymbolTable.getSymbol("&=");
		public static SymbolAtom ZSymbol =  SymbolTable.getSymbol("z");
		public static SymbolAtom IdSymbol =  SymbolTable.getSymbol(":id");
		/// <summary>
		/// "-&gt;res" is a separate key from the "x-res" string behind XRes, despite the similar
		/// field names.
		/// </summary>
		public static SymbolAtom ArrowRes =  SymbolTable.getSymbol("->res");
		public static SymbolAtom DotSymbol =  SymbolTable.getSymbol(":dot");
		public static SymbolAtom AmpDot =  SymbolTable.getSymbol("&dot");
		public static SymbolAtom ExpressionSymbol =  SymbolTable.getSymbol("expression");
		public static SymbolAtom LogWasNotUpgradedFunc =  SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static SymbolAtom ESymbol =  SymbolTable.getSymbol("e");
		public static SymbolAtom AmpType =  SymbolTable.getSymbol("&type");
		public static SymbolAtom SwFeatureTabControlExtension =  SymbolTable.getSymbol("sw-feature+tabcontrol+extension");
		/// <summary>
		/// Starred names such as this one and IsDesignModeFlag are looked up like any other string
		/// here; this class gives them no value of their own.
		/// </summary>
		public static SymbolAtom SwitchableFeatureManager =  SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOn =  SymbolTable.getSymbol("is-feature-on?");
		public static SymbolAtom HelpersSymbol =  SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScClassRefStr =  SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom ConstructorSymbol =  SymbolTable.getSymbol(":constructor");
		public static SymbolAtom EPair =  SymbolTable.getSymbol("epair");
		public static SymbolAtom Extend =  SymbolTable.getSymbol("extend");
		public static SymbolAtom Segment =  SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator =  SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure =  SymbolTable.getSymbol("original-structure");
		/// <summary>
		/// Functor, Rest, NewRest and MapSegment are plain words with no prefix mark, so their keys
		/// are exactly the lower-case strings shown.
		/// </summary>
		public static SymbolAtom Functor =  SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest =  SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment =  SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest =  SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol =  SymbolTable.getSymbol("x");
		public static SymbolAtom Eval =  SymbolTable.getSymbol("eval");
		public static SymbolAtom Result =  SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst =  SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer to run. If a new field's initializer ever reads another
		/// field of this class, that field must appear above it. Otherwise it still holds null when
		/// read. For example, a field placed here that reads a field added below it would see null.
		/// </summary>
		public static SymbolAtom DeffIdentationFlag =  SymbolTable.getSymbol("*deff-identation*");
	}
}
