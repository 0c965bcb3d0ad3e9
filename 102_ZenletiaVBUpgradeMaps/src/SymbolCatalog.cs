/*
 * Looks up a fixed set of s-expression symbols by name through SymbolTable.getSymbol and keeps
 * each resulting SymbolAtom in a public static field. Other code can then refer to these atoms
 * directly instead of repeating the string lookups. All lookups run as static field initializers,
 * before the class is first used. The fields are not readonly, so any code can reassign one, and
 * every later reader would then see the replacement atom.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

/// <summary>
/// The class has no instance fields, so a serialized instance carries no data; .NET serialization
/// never writes static fields, which means these atoms are not part of any serialized state.
/// </summary>
[Serializable()]
public class SymbolCatalog
{
	
	/// <summary>
	/// The text passed to getSymbol is the lookup key; renaming a field leaves its symbol
	/// unchanged, but editing the string selects a different symbol.
	/// </summary>
	public static SymbolAtom RubyCallEventKeyUpDownCorrection = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
	
	public static SymbolAtom RubyEventKeyUpDownCorrection = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
	
	public static SymbolAtom RubyCallEventThreeDssOptionClickCorrection = SymbolTable.getSymbol("rubycalleventthreedssoptionclick-correction");
	
	public static SymbolAtom DefaultRubyCallEventFun = SymbolTable.getSymbol("default-rubycalleventfun");
	
	/// <summary>
	/// This string and the one for ApplyEventDeclMarker share the "&gt;&gt;apply-event-" prefix and
	/// differ only in their final word, so each must be copied exactly.
	/// </summary>
	public static SymbolAtom ApplyEventCallMarker = SymbolTable.getSymbol(">>apply-event-call");
	
	public static SymbolAtom RubyEventThreeDssOptionClickCorrection = SymbolTable.getSymbol("rubyeventthreedssoptionclick-correction");
	
	public static SymbolAtom DefaultRubyEventMigrationFun = SymbolTable.getSymbol("default-rubyeventmigrationfun");
	
	public static SymbolAtom ListSymbol = SymbolTable.getSymbol("list");
	
	/// <summary>
	/// The symbol text begins with "&gt;&gt;", unlike the plain names elsewhere in the catalog.
	/// </summary>
	public static SymbolAtom ApplyEventDeclMarker = SymbolTable.getSymbol(">>apply-event-decl");
	
	public static SymbolAtom KindSymbol = SymbolTable.getSymbol("kind");
	
	public static SymbolAtom StandardFunOptions = SymbolTable.getSymbol("standard-fun-options");
	
	public static SymbolAtom MapColorProp = SymbolTable.getSymbol("map-color-prop");
	
	/// <summary>
	/// Names wrapped in asterisks, like this one and those for IsDesignMode, StatementsControl and
	/// DeffIdentation, are distinct strings that include the asterisks, so the lookup key must keep
	/// them.
	/// </summary>
	public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
	
	public static SymbolAtom ExpSymbol = SymbolTable.getSymbol("exp");
	
	/// <summary>
	/// Option names in this catalog carry a leading "&amp;" in their string, for example "&amp;me",
	/// "&amp;id", "&amp;dot", "&amp;type" and "&amp;=".
	/// </summary>
	public static SymbolAtom MeOption = SymbolTable.getSymbol("&me");
	
	public static SymbolAtom IdOption = SymbolTable.getSymbol("&id");
	
	public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
	
	public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
	
	public static SymbolAtom PictureSymbol = SymbolTable.getSymbol("picture");
	
	/// <summary>
	/// The field is named Assignment, but its lookup key is the two characters ":=".
	/// </summary>
	public static SymbolAtom Assignment = SymbolTable.getSymbol(":=");
	
	public static SymbolAtom ElseSymbol = SymbolTable.getSymbol("else");
	
	public static SymbolAtom IsDesignMode = SymbolTable.getSymbol("*is-design-mode*");
	
	public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
	
	public static SymbolAtom RemoveCurrentStatement = SymbolTable.getSymbol("remove-current-statement");
	
	public static SymbolAtom RsGetPme = SymbolTable.getSymbol("rs-getpme");
	
	public static SymbolAtom RsGetObjectName = SymbolTable.getSymbol("rs-getobjectname");
	
	public static SymbolAtom RsGetObjectType = SymbolTable.getSymbol("rs-getobjecttype");
	
	public static SymbolAtom LogmErrorControlMouseIcon = SymbolTable.getSymbol("logm-error-control-mouseicon");
	
	public static SymbolAtom Progn = SymbolTable.getSymbol("progn");
	
	public static SymbolAtom LogmErrorBehaviorDifferent = SymbolTable.getSymbol("logm-error-behavior-different");
	
	public static SymbolAtom LogEwi = SymbolTable.getSymbol("log-ewi");
	
	public static SymbolAtom CurSymbol = SymbolTable.getSymbol("cur");
	
	public static SymbolAtom AndAssignOption = SymbolTable.getSymbol("&=");
	
	public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
	
	/// <summary>
	/// The key ":id" is a different string from the "&amp;id" behind IdOption, so the two fields
	/// hold separate symbols. DotKeyword and DotOption split the same way.
	/// </summary>
	public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
	
	public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
	
	public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
	
	public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
	
	public static SymbolAtom DotOption = SymbolTable.getSymbol("&dot");
	
	public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
	
	public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
	
	public static SymbolAtom BooleanOption = SymbolTable.getSymbol("&boolean");
	
	public static SymbolAtom StringOption = SymbolTable.getSymbol("&string");
	
	public static SymbolAtom StandardFieldOptions = SymbolTable.getSymbol("standard-field-options");
	
	public static SymbolAtom LogWasNotUpgradedFunc = SymbolTable.getSymbol("log-was-not-upgraded-func");
	
	/// <summary>
	/// Single-letter names such as "e", "x", "y" and "z" are looked up exactly like the longer
	/// names.
	/// </summary>
	public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
	
	public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
	
	public static SymbolAtom TypeOption = SymbolTable.getSymbol("&type");
	
	public static SymbolAtom Epair = SymbolTable.getSymbol("epair");
	
	public static SymbolAtom Extend = SymbolTable.getSymbol("extend");
	
	public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
	
	public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
	
	public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
	
	public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
	
	public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
	
	public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
	
	public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
	
	public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
	
	public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
	
	public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
	
	public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
	
	/// <summary>
	/// The field name keeps the string's spelling "identation", so a search for the name or its key
	/// needs that exact form.
	/// </summary>
	public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
}
