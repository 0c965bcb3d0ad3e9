/*
 * Defines four serializable ClosureAtom subclasses that the Kablok evaluator can call as
 * one-argument functions, plus a SymbolNames holder of shared SymbolAtom fields. Each apply uses
 * BindSingleArgument to check that exactly one argument was passed, throws otherwise, and adjoins
 * a one-binding frame to the closure's captured env. It then fetches runtime functions by symbol
 * from that environment. It builds a small constant Compound pattern once, keeps it in a
 * GridTypeConstants static field, and returns the Flowable produced by applying those functions.
 * The base closure gathers three epair results into one extend call, while the _Add, _Item and
 * _RemoveAll closures each build a function from a segment pattern and call it with the bound
 * argument.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTTuzmfTfut_drarovel;
namespace Zenletia.VBUpgrade.Maps
{
/// <summary>
/// Closure whose call combines three epair results under extend; the single argument is bound as x
/// before anything else, so callers must pass a one-element argument list.
/// </summary>
[Serializable()]
public class SSDataWidgets_B_ISSStyleSets:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public SSDataWidgets_B_ISSStyleSets(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
/// <summary>
/// Steps run in a fixed order: bind, adjoin, look up, build patterns, then apply; every lookup goes
/// through lambdaEnv, so none of them can move above the adjoin call.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){



{Zenletia.Kablok.Runtime.evaluator.environments.Environment lambdaEnv=null;
// lambdaEnv is still null here; BindSingleArgument does not read its env parameter, so the null
// only matters if that method starts using it.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=BindSingleArgument(args,lambdaEnv,globals);
// The empty stream signals a wrong argument count (zero, or two or more), which ends the call with
// an exception instead of a partial result.
if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{throw new System.Exception("Map out the language");}
// The new environment is the closure's captured env adjoined with the frame holding x, and every
// lookup below resolves against it.
lambdaEnv=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
// extend is fetched now but applied last, after all three pair arguments are built.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable extendFn=lambdaEnv.lookupVariable(SymbolNames.Extend);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicPairFn=lambdaEnv.lookupVariable(SymbolNames.EPairSymbol);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound intrinsicPattern;
// Patterns are created lazily on the first call and stored in GridTypeConstants, so later calls
// and every instance reuse the same Compound; the shape here is the two-element list
// (ActiveXToIntrinsicKeyword AppearancesCollectionTypeName).
if(GridTypeConstants.CachedPattern06!=null)intrinsicPattern=GridTypeConstants.CachedPattern06;
else{intrinsicPattern=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(GridTypeConstants.ActiveXToIntrinsicKeyword,new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(GridTypeConstants.AppearancesCollectionTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
GridTypeConstants.CachedPattern06=intrinsicPattern;}
// First pair: epair applied to that list as its arguments, with a null expression and the shared
// globals.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable intrinsicPair=intrinsicPairFn.apply(intrinsicPattern,null,globals);
// epair is looked up again for each pair rather than reusing intrinsicPairFn; each lookup resolves
// the same symbol in the same lambdaEnv.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritancePairFn=lambdaEnv.lookupVariable(SymbolNames.EPairSymbol);
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom inheritanceKeyword=GridTypeConstants.InheritanceKeyword;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn=lambdaEnv.lookupVariable(SymbolNames.TypeMarker);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound extenderPattern;
// One-element list (VbControlExtenderIntrinsicName), used as the argument list for &type.
if(GridTypeConstants.CachedPattern05!=null)extenderPattern=GridTypeConstants.CachedPattern05;
else{extenderPattern=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(GridTypeConstants.VbControlExtenderIntrinsicName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
GridTypeConstants.CachedPattern05=extenderPattern;}
// Second pair, built inside out: &type is applied to the cached extender pattern, its result is
// consed onto nil, InheritanceKeyword is consed in front, and epair receives that two-element list
// (InheritanceKeyword, type result).
Zenletia.Kablok.Runtime.evaluator.streams.Flowable inheritancePair=inheritancePairFn.apply(inheritanceKeyword.crossCons(typeFn.apply(extenderPattern,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeMapsPairFn=lambdaEnv.lookupVariable(SymbolNames.EPairSymbol);
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom typeMapsKeyword=GridTypeConstants.TypeMapsKeyword;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable constructorFn=lambdaEnv.lookupVariable(SymbolNames.ConstructorKeyword);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound appearancesPattern;
// Same one-element shape as the tail of CachedPattern06, but kept in its own field,
// CachedPattern04, so the two caches are independent.
if(GridTypeConstants.CachedPattern04!=null)appearancesPattern=GridTypeConstants.CachedPattern04;
else{appearancesPattern=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(GridTypeConstants.AppearancesCollectionTypeName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
GridTypeConstants.CachedPattern04=appearancesPattern;}
// Third pair is (TypeMapsKeyword, :constructor applied to (AppearancesCollectionTypeName)); the
// three pairs are then consed into one list (intrinsicPair, inheritancePair, typeMapsPair) and
// passed to extend, whose result is returned.
return extendFn.apply(intrinsicPair.crossCons(inheritancePair.crossCons(typeMapsPairFn.apply(typeMapsKeyword.crossCons(constructorFn.apply(appearancesPattern,null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);}}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){


Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Arity check: exp must be a non-nil list whose cdr is nil, which means exactly one element. For
// (a) this binds x to a; for () or (a b) it returns theEmptyStream.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
// Starting from PairFrame.nil, the frame gets one binding of XSymbol to the sole argument; apply
// adjoins this returned frame to env.
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.XSymbol,exp.car));
return frame;
}
else
{
// No frame is built on failure; apply compares against this exact empty-stream instance by
// reference.
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}}[Serializable()]
public class SSDataWidgets_B_ISSStyleSets_Add:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public SSDataWidgets_B_ISSStyleSets_Add(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
/// <summary>
/// Calls the function that standard-fun-options builds from the segment of (AddMethodName), then
/// calls that result with the bound argument e as a one-element list. The first application
/// produces a function value and the second invokes it.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){



{Zenletia.Kablok.Runtime.evaluator.environments.Environment lambdaEnv=null;
// Same arity rule as the other closures, but the argument is bound under e, not x.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=BindSingleArgument(args,lambdaEnv,globals);
if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{throw new System.Exception("Map out the language");}
lambdaEnv=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionsFn=lambdaEnv.lookupVariable(SymbolNames.StandardFunOptions);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn=lambdaEnv.lookupVariable(SymbolNames.Segment);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound addPattern;
// The cached one-element list (AddMethodName) is the only part that differs from the RemoveAll
// closure.
if(GridTypeConstants.CachedPattern03!=null)addPattern=GridTypeConstants.CachedPattern03;
else{addPattern=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(GridTypeConstants.AddMethodName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
GridTypeConstants.CachedPattern03=addPattern;}
// Reads inner to outer: segment is applied to the cached pattern, crossAppend with nil forms the
// argument list, standard-fun-options is applied to it, and the resulting Flowable is applied to
// (e). Here e is looked up from lambdaEnv, so it is the value bound above.
return optionsFn.apply(segmentFn.apply(addPattern,null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(lambdaEnv.lookupVariable(SymbolNames.ArgSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){


Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Exactly-one-argument check; this copy binds ArgSymbol, which resolves to the symbol e.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgSymbol,exp.car));
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}}[Serializable()]
public class SSDataWidgets_B_ISSStyleSets_Item:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public SSDataWidgets_B_ISSStyleSets_Item(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
/// <summary>
/// Like the Add closure, but the outer function is generate-collection-reference-mapping-function
/// and its segment pattern holds Globals.TRUE rather than a method name; the function it returns is
/// then applied to (e).
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){



{Zenletia.Kablok.Runtime.evaluator.environments.Environment lambdaEnv=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=BindSingleArgument(args,lambdaEnv,globals);
if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{throw new System.Exception("Map out the language");}
lambdaEnv=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable mappingFn=lambdaEnv.lookupVariable(SymbolNames.GenerateCollectionReferenceMappingFunction);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn=lambdaEnv.lookupVariable(SymbolNames.Segment);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound truePattern;
// The pattern is the one-element list (Globals.TRUE), cached in CachedPattern02.
if(GridTypeConstants.CachedPattern02!=null)truePattern=GridTypeConstants.CachedPattern02;
else{truePattern=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
GridTypeConstants.CachedPattern02=truePattern;}
// The result comes from two applications: the mapping function called with the segment result,
// then its returned Flowable called with the one-element list holding the bound argument.
return mappingFn.apply(segmentFn.apply(truePattern,null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(lambdaEnv.lookupVariable(SymbolNames.ArgSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){


Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgSymbol,exp.car));
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}}[Serializable()]
public class SSDataWidgets_B_ISSStyleSets_RemoveAll:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public SSDataWidgets_B_ISSStyleSets_RemoveAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env):base(env){}
/// <summary>
/// Mirrors the Add closure with ClearMethodName in the segment pattern; a change to that shared
/// call shape has to be made in each copy.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){



{Zenletia.Kablok.Runtime.evaluator.environments.Environment lambdaEnv=null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings=BindSingleArgument(args,lambdaEnv,globals);
if(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{throw new System.Exception("Map out the language");}
lambdaEnv=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
Zenletia.Kablok.Runtime.evaluator.streams.Flowable optionsFn=lambdaEnv.lookupVariable(SymbolNames.StandardFunOptions);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentFn=lambdaEnv.lookupVariable(SymbolNames.Segment);
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound clearPattern;
// CachedPattern01 holds (ClearMethodName); each closure owns its own numbered cache fields, 01
// through 06, and no two closures share one.
if(GridTypeConstants.CachedPattern01!=null)clearPattern=GridTypeConstants.CachedPattern01;
else{clearPattern=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(GridTypeConstants.ClearMethodName,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
GridTypeConstants.CachedPattern01=clearPattern;}
return optionsFn.apply(segmentFn.apply(clearPattern,null,globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).apply(lambdaEnv.lookupVariable(SymbolNames.ArgSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}}public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){


Zenletia.Kablok.Runtime.evaluator.environments.Frame frame;
frame=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Same arity rule as the others: a one-element list binds e, and any other shape yields
// theEmptyStream, so apply throws.
if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil&&exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolNames.ArgSymbol,exp.car));
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}}namespace priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTTuzmfTfut_drarovel{[Serializable()]
public class SymbolNames{public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCollectionReferenceMappingFunction=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-collection-reference-mapping-function");
/// <summary>
/// Symbol fields are static and initialized once with the type, so every closure reads the same
/// SymbolAtom instances when it calls lookupVariable; changing a string here changes which runtime
/// binding a closure resolves.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFunOptions=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
/// <summary>
/// ArgSymbol is the parameter name that the Add, Item and RemoveAll closures bind and later look
/// up; the first closure binds XSymbol instead.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
/// <summary>
/// :constructor, &amp;type, epair and extend are the four names the first closure looks up to build
/// its pairs.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPairSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Extend=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}
}
}
