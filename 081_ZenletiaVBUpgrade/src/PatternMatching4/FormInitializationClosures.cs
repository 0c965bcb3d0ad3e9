/*
 * Builds code-generation segments for form initialization through four parameterless closures that
 * share one class and are told apart by closureid. Each generator looks up its directives and
 * queries by symbol in the closure's environment and calls them through apply with globals. Three
 * generators ask a query first and return an empty Segment when it answers FALSE. The remaining
 * one reports whether the ExtensionMethodsMappingSupport segment has content. apply checks that no
 * arguments were passed, runs the matching generator, and handles mismatched calls.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.PatternMatching4
{
 [Serializable]public class FormInitializationClosures : ClosureAtom {
/// <summary>
/// When the query is true, wraps one void, argument-less method named InitExtendedPropertiesName in
/// a Segment. The method's body is a Seq holding ResArrowName applied to the
/// ExtensionMethodsMappingSupport value.
/// </summary>
public Flowable GenerateExtensionMethodsMappingSupportMethod(Environment env, Globals globals)
{return env.lookupVariable(SymbolCatalog.GenerateExtensionMethodsMappingSupportMethodQuery).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.MethodDirective).apply(SexpressionConstants.InitExtendedPropertiesName.
crossCons (env.lookupVariable(SymbolCatalog.VoidDirective).apply(Compound.nil, null, globals).
crossCons (env.lookupVariable(SymbolCatalog.ArgsDirective).apply(Compound.nil, null, globals).
crossCons (env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.ExtensionMethodsMappingSupport).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);}
/// <summary>
/// Inverts the empty-segment test: any non-FALSE answer from EmptySegmentQuery gives FALSE, and a
/// FALSE answer gives TRUE.
/// </summary>
public Flowable HasExtensionMethodsMappingSupport(Environment env, Globals globals)
{return env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.ExtensionMethodsMappingSupport).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;}
/// <summary>
/// Gated by the same query as GenerateInitializeValuesMethod, so the call is emitted only when that
/// method is also generated. The segment holds a blank line and then a call whose target is the id
/// InitializeValuesName, with the ParamDirective result as its parameters.
/// </summary>
public Flowable GenerateInitializeValuesCall(Environment env, Globals globals)
{Flowable result;
if(env.lookupVariable(SymbolCatalog.GenerateInitializeValuesMethodQuery).apply(Compound.nil, null, globals).getHead() != Globals.FALSE){
Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
Flowable blankLine = env.lookupVariable(SymbolCatalog.BlankLineDirective);
Compound blankLineArgs = SexpressionConstants.CompoundHolder10;
// The argument list (ValueOne) is built on first use and cached in a static holder, so later calls
// reuse one shared Compound.
if(blankLineArgs == null){blankLineArgs = new Compound(SexpressionConstants.ValueOne, Compound.nil);SexpressionConstants.CompoundHolder10 = blankLineArgs;}
Flowable blankLineResult = blankLine.apply(blankLineArgs, null, globals);
Flowable call = env.lookupVariable(SymbolCatalog.CallDirective);
Flowable id = env.lookupVariable(SymbolCatalog.IdDirective);
Compound idArgs = SexpressionConstants.CompoundHolder09;
// Caches the id argument list in its own holder, separate from holder 10.
if(idArgs == null){idArgs = new Compound(SexpressionConstants.InitializeValuesName, Compound.nil);SexpressionConstants.CompoundHolder09 = idArgs;}
result = segment.apply(blankLineResult.
crossCons (call.apply(id.apply(idArgs, null, globals).
crossCons (env.lookupVariable(SymbolCatalog.ParamDirective).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);}
else{result = env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);}
return result;}
/// <summary>
/// Uses the same shape as GenerateExtensionMethodsMappingSupportMethod, but names the method
/// InitializeValuesName and takes its body from WfcOutInitformCode.
/// </summary>
public Flowable GenerateInitializeValuesMethod(Environment env, Globals globals)
{return env.lookupVariable(SymbolCatalog.GenerateInitializeValuesMethodQuery).apply(Compound.nil, null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals) : env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.MethodDirective).apply(SexpressionConstants.InitializeValuesName.
crossCons (env.lookupVariable(SymbolCatalog.VoidDirective).apply(Compound.nil, null, globals).
crossCons (env.lookupVariable(SymbolCatalog.ArgsDirective).apply(Compound.nil, null, globals).
crossCons (env.lookupVariable(SymbolCatalog.SeqDirective).apply(env.lookupVariable(SymbolCatalog.ResArrowName).apply(env.lookupVariable(SymbolCatalog.WfcOutInitformCode).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);}
/// <summary>
/// closureid picks which generator apply runs: 0 builds the method, 1 the call, 2 the support test
/// and 3 the support method. globals is accepted but not stored.
/// </summary>
public int closureid = 0;public FormInitializationClosures(int cid, Environment env, Globals globals):base(env){closureid = cid;}
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{Flowable retExp = null;Flowable retEnv = null;
// Every case accepts only an empty argument list. Before the generator runs, env is extended with
// the frame from PairFrame.nil. Any arguments instead mark the call as failed with the empty
// stream.
switch(closureid){case 3: if(args==Compound.nil){retEnv = PairFrame.nil;retExp = GenerateExtensionMethodsMappingSupportMethod(env.adjoin((Frame)retEnv.getHead()),globals);} else {retEnv = KStream.theEmptyStream;} break;
case 2: if(args==Compound.nil){retEnv = PairFrame.nil;retExp = HasExtensionMethodsMappingSupport(env.adjoin((Frame)retEnv.getHead()),globals);} else {retEnv = KStream.theEmptyStream;} break;
case 1: if(args==Compound.nil){retEnv = PairFrame.nil;retExp = GenerateInitializeValuesCall(env.adjoin((Frame)retEnv.getHead()),globals);} else {retEnv = KStream.theEmptyStream;} break;
case 0: if(args==Compound.nil){retEnv = PairFrame.nil;retExp = GenerateInitializeValuesMethod(env.adjoin((Frame)retEnv.getHead()),globals);} else {retEnv = KStream.theEmptyStream;} break;
}
// On a failed match, a Callxoperator expression yields the empty stream, a symbol is returned
// unchanged, and any other expression raises OutOfTheLanguageException.
if(retEnv==KStream.theEmptyStream){if(exp==SymbolCatalog.Callxoperator){
retExp = KStream.theEmptyStream;}else{if(exp is SymbolAtom){
retExp = exp;}else{throw new OutOfTheLanguageException(exp);}}}
 return retExp; }
/// <summary>
/// Keeps closureid so the copy runs the same generator against the new environment; null globals is
/// fine because the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env){ return new FormInitializationClosures(closureid,env,null);}}}
