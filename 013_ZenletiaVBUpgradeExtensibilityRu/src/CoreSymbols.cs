/*
 * Holds the symbol atoms that the extensibility rules use by name, each fetched once from
 * SymbolTable.getSymbol and kept in a public static field. EvalClosure uses these fields as
 * variable names for lookups and bindings, and also compares against them by reference. A field's
 * string must therefore match the name used in the rule code. The class has no instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
[Serializable()]
public class
CoreSymbols{
/// <summary>
/// Field names do not always echo their strings: ArgSymbol is built from "x", and names with
/// asterisks or an ampersand are passed to getSymbol exactly as written.
/// </summary>
public static SymbolAtom CommandLineArguments=SymbolTable.getSymbol("*command-line-arguments*");
public static SymbolAtom SubDecl=SymbolTable.getSymbol("sub-decl");
public static SymbolAtom LogDifferentBehaviorEwi=SymbolTable.getSymbol("log-different-behavior-ewi");
public static SymbolAtom Helpers=SymbolTable.getSymbol("*helpers*");
public static SymbolAtom AddReferenceAndUsing=SymbolTable.getSymbol("add-reference-and-using");
public static SymbolAtom RubyEventCorrectionActions=SymbolTable.getSymbol("rubyeventcorrection-actions");
public static SymbolAtom OldType=SymbolTable.getSymbol("old-type");
public static SymbolAtom Objects=SymbolTable.getSymbol("objects");
public static SymbolAtom ObjectName=SymbolTable.getSymbol("object-name");
public static SymbolAtom CreateAddons=SymbolTable.getSymbol("createaddons");
public static SymbolAtom EPair=SymbolTable.getSymbol("epair");
public static SymbolAtom LeftValue=SymbolTable.getSymbol("left-value");
public static SymbolAtom Value=SymbolTable.getSymbol("value");
public static SymbolAtom Plus=SymbolTable.getSymbol("+");
public static SymbolAtom RubyObjectName=SymbolTable.getSymbol("ruby-object-name");
public static SymbolAtom RubyObjectType=SymbolTable.getSymbol("ruby-object-type");
public static SymbolAtom YSymbol=SymbolTable.getSymbol("y");
public static SymbolAtom AddIndexProp=SymbolTable.getSymbol("add-index-prop");
public static SymbolAtom SortPairsByValue=SymbolTable.getSymbol("sort-pairs-by-value");
public static SymbolAtom OrderedLeftValues=SymbolTable.getSymbol("ordered-left-values");
public static SymbolAtom ExtractAllLeftProps=SymbolTable.getSymbol("extract-all-left-props");
public static SymbolAtom LeftValues=SymbolTable.getSymbol("left-values");
public static SymbolAtom Index=SymbolTable.getSymbol("index");
public static SymbolAtom Props2=SymbolTable.getSymbol("props2");
public static SymbolAtom S2=SymbolTable.getSymbol("s2");
public static SymbolAtom WRest=SymbolTable.getSymbol("w-rest");
public static SymbolAtom VbProp=SymbolTable.getSymbol("&vb-prop");
public static SymbolAtom S1=SymbolTable.getSymbol("s1");
public static SymbolAtom RubyObject=SymbolTable.getSymbol("&ruby-object");
public static SymbolAtom Props1=SymbolTable.getSymbol("props1");
public static SymbolAtom GetLeftProp=SymbolTable.getSymbol("get-left-prop");
public static SymbolAtom TabControlName=SymbolTable.getSymbol("tab-control-name");
public static SymbolAtom Id=SymbolTable.getSymbol("&id");
public static SymbolAtom TypeDot=SymbolTable.getSymbol("&type-dot");
public static SymbolAtom VbObject=SymbolTable.getSymbol("&vb-object");
/// <summary>
/// BindRest binds this name to the lone argument of the id 3 closure.
/// </summary>
public static SymbolAtom DefaultVar=SymbolTable.getSymbol("default-var");
public static SymbolAtom ResetSpecificExtensionsGlobalVars=SymbolTable.getSymbol("reset-specific-extensions-global-vars");
/// <summary>
/// StoreSegmentResult calls segment with no arguments, writes the value into this variable through
/// setVariable, and forces all solutions.
/// </summary>
public static SymbolAtom C1TabTabs=SymbolTable.getSymbol("*c1sizerlib-c1tab-tabs*");
public static SymbolAtom Segment=SymbolTable.getSymbol("segment");
/// <summary>
/// EvalClosure tests apply's exp against this atom by reference. On a match it returns every result
/// as a stream instead of using only the first, and returns the empty stream instead of throwing
/// when nothing matches.
/// </summary>
public static SymbolAtom CallXOperator=SymbolTable.getSymbol("callxoperator");
/// <summary>
/// BindOriginalStructure binds original-structure to the whole input. BindFunctor binds functor to
/// the head of the checked expression and rest to a segment over its tail.
/// </summary>
public static SymbolAtom OriginalStructure=SymbolTable.getSymbol("original-structure");
public static SymbolAtom Functor=SymbolTable.getSymbol("functor");
public static SymbolAtom Rest=SymbolTable.getSymbol("rest");
/// <summary>
/// MapSegments calls map-segment with an id 2 EvalClosure and the rest segment, and binds the
/// output to new-rest.
/// </summary>
public static SymbolAtom MapSegment=SymbolTable.getSymbol("map-segment");
public static SymbolAtom NewRest=SymbolTable.getSymbol("new-rest");
public static SymbolAtom ArgSymbol=SymbolTable.getSymbol("x");
/// <summary>
/// Both are looked up as functions. eval receives an expression and the optimized environment;
/// eval-depth-first receives only the value bound to x.
/// </summary>
public static SymbolAtom Eval=SymbolTable.getSymbol("eval");
public static SymbolAtom Result=SymbolTable.getSymbol("result");
public static SymbolAtom EvalDepthFirst=SymbolTable.getSymbol("eval-depth-first");
public static SymbolAtom DeffIdentation=SymbolTable.getSymbol("*deff-identation*");
public CoreSymbols(){
}
}
}
