/*
 * TokenRule is one closure type that holds nine rule bodies, picked by closureid, and call()
 * resumes them through numbered labels. Each body first matches its argument list into a Frame of
 * bindings, adjoins that frame to the captured environment, and then builds or rewrites
 * s-expressions through functions looked up by symbol in that environment. Body 3 defines
 * EvalNewStruct and SchReplaceTempFunction as closures 4, 5, 6 and 8 in its environment and
 * applies SchReplaceTempFunction to Result. Body 6 maps closure 7 over an expression's elements,
 * closure 7 calls SchReplaceTempFunction on each element, and that is how the rewrite recurses
 * into nested expressions. The three nested matcher classes accept argument shapes for the
 * pattern-matching paths.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
using SchMatcherFunc = Zenletia.Kablok.Runtime.matcher.SchMatcherFunc;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq {
/// <summary>
/// A closure atom whose behaviour depends only on closureid and the environment it captures; the
/// same class supplies the bodies for ids 0 to 8.
/// </summary>
[Serializable]
public class TokenRule : ClosureAtom {
/// <summary>
/// The globals argument is not stored, so a closure gets its globals on every apply.
/// </summary>
public TokenRule(int cid, Environment env, Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Selects the rule body in apply. Only ids 0 to 8 have cases; any other id leaves res and ret
/// null, so apply returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// Every case follows one shape: a match step returns a frame stream or theEmptyStream. Without
/// CallXOperatorSymbol as exp, only the first frame (getHead) is adjoined and the body runs once.
/// With it, flatmap sends every frame through call() with the label shown, so all matches produce
/// results.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable ret = null;
Flowable res = null;
bool eap;
dynamic[] z17;
switch (closureid) {
case 8: 
// Closure 8 accepts a single argument of the form (DotWithSymbol v) and, through flatmap, resumes
// at call label 8.
res = MatchFunctorArgument(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
eap = exp == RuleSymbols.CallXOperatorSymbol;
if (!eap) {
ret = ApplyBoundPattern(env.adjoin((Frame)res.getHead()),globals);
} else {
z17 = new dynamic[1];
z17[0] = globals;
ret = res.flatmap(new GenericInternalFunction(this,8,z17));
}
}
break;
case 7: 
// Closure 7 takes exactly one argument and has no CallXOperatorSymbol branch, so it always uses
// only the first frame.
res = BindFirstSlot(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
ret = EvaluateNegatedPattern(env.adjoin((Frame)res.getHead()),globals);
}
break;
case 6: 
// Closure 6 matches a single well-formed compound and splits it into functor, rest segment and
// original structure; flatmap resumes at label 7.
res = MatchLeadingArgument(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
eap = exp == RuleSymbols.CallXOperatorSymbol;
if (!eap) {
ret = ApplyConditionalBinding(env.adjoin((Frame)res.getHead()),globals);
} else {
z17 = new dynamic[1];
z17[0] = globals;
ret = res.flatmap(new GenericInternalFunction(this,7,z17));
}
}
break;
case 5: 
// Closure 5 returns its one argument unchanged.
res = BindSingleSlot(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
ret = LookupSingleSlot(env.adjoin((Frame)res.getHead()),globals);
}
break;
case 4: 
// Closure 4 expects exactly three arguments: old structure, functor and new elements.
res = BindThreeSlots(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
ret = ApplyRecursiveMatch(env.adjoin((Frame)res.getHead()),globals);
}
break;
case 3: 
// Closure 3 accepts one argument whose type is ErrorHandlingWithoutEwiRuleSymbol; flatmap resumes
// at label 9.
res = MatchFirstArgument(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
eap = exp == RuleSymbols.CallXOperatorSymbol;
if (!eap) {
ret = RunRuleBindings(env.adjoin((Frame)res.getHead()),globals);
} else {
z17 = new dynamic[1];
z17[0] = globals;
ret = res.flatmap(new GenericInternalFunction(this,9,z17));
}
}
break;
case 2: 
// Closure 2 matches an On Error GoTo 0 statement followed by a catch block and an exception id;
// flatmap resumes at label 5.
res = MatchAndContinue(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
eap = exp == RuleSymbols.CallXOperatorSymbol;
if (!eap) {
ret = BuildPatternBindings(env.adjoin((Frame)res.getHead()),globals);
} else {
z17 = new dynamic[1];
z17[0] = globals;
ret = res.flatmap(new GenericInternalFunction(this,5,z17));
}
}
break;
case 1: 
// Closure 1 matches an On Error Resume Next statement followed by a catch block and an exception
// id; flatmap resumes at label 2.
res = MatchFirstPair(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
eap = exp == RuleSymbols.CallXOperatorSymbol;
if (!eap) {
ret = ApplyPairPattern(env.adjoin((Frame)res.getHead()),globals);
} else {
z17 = new dynamic[1];
z17[0] = globals;
ret = res.flatmap(new GenericInternalFunction(this,2,z17));
}
}
break;
case 0: 
// Closure 0 expects exactly three arguments: try block, catch block and exception id.
res = BindTripleSlots(args, env, globals);
eap = res == KStream.theEmptyStream;
if (!eap) {
ret = ApplyTripleRule(env.adjoin((Frame)res.getHead()),globals);
}
break;
}
// This block handles a failed match. With CallXOperatorSymbol the caller gets theEmptyStream.
// Otherwise a SymbolAtom exp is returned as the result. Any other exp, including the null passed
// by every apply call in this class, raises OutOfTheLanguageException.
eap = res != KStream.theEmptyStream;
if (!eap) {
eap = exp != RuleSymbols.CallXOperatorSymbol;
if (!eap) {
ret = KStream.theEmptyStream;
} else {
eap = !(exp is SymbolAtom);
if (!eap) {
ret = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
}
return ret;
}

/// <summary>
/// This is the continuation entry used by GenericInternalFunction. Labels 2, 5, 7, 8 and 9 receive
/// a matched frame stream and run a rule body with the globals in state[0]. Labels 0, 1, 3, 4 and 6
/// receive a Frame from an earlier match step and extend it using the expression, environment and
/// globals in state[0..2].
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable ret = null;
switch (label) {
case 9:
// The adjoined environment passes through the static InternalFunction.addjoinresult before use, so
// it is shared by every call that takes one of these labels.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = RunRuleBindings(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 8:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = ApplyBoundPattern(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 7:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = ApplyConditionalBinding(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 6:
// Binds OriginalStructure to the whole compound that MatchHeadBinding split, so body 6 can return
// it unchanged.
ret = BindRestPattern((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 5:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = BuildPatternBindings(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 4:
ret = BindTwoSlots((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 3:
ret = BindExpressionSlot((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = ApplyPairPattern(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 1:
ret = BindPairSlots((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 0:
ret = BindPatternSlot((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return ret;
}

/// <summary>
/// Keeps closureid and swaps in the given environment. Passing null for globals is harmless because
/// the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new TokenRule(closureid, env, null);
}

/// <summary>
/// Applies Bag to the three-element list (nil TryBlock CatchBlock). ExceptionId is bound by the
/// match but not passed on here.
/// </summary>
public Flowable ApplyTripleRule(Environment env, Globals globals) {
return env.lookupVariable(RuleSymbols.BagSymbol).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(RuleSymbols.TryBlockSymbol).crossCons(env.lookupVariable(RuleSymbols.CatchBlockSymbol).crossCons((Compound)Compound.nil))),null,globals);
}

/// <summary>
/// Builds the list (nil, Caret applied to (Sch, Seq of no items), CatchBlock) and applies Bag to
/// it.
/// </summary>
public Flowable ApplyPairPattern(Environment env, Globals globals) {
return env.lookupVariable(RuleSymbols.BagSymbol).apply(((Sexp)Compound.nil).crossCons(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply((Compound)Compound.nil,null,globals).crossCons((Compound)Compound.nil)),null,globals).crossCons(env.lookupVariable(RuleSymbols.CatchBlockSymbol).crossCons((Compound)Compound.nil))),null,globals);
}

/// <summary>
/// Continuation label 0, run after MatchLeadingPattern matches; it records the matched statement
/// under BlockSymbol.
/// </summary>
public Flowable BindPatternSlot(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(RuleSymbols.BlockSymbol, exp));
return cframe;
}

/// <summary>
/// Label 1 continuation for the arguments after the first. For (c e) it binds CatchBlock=c and
/// ExceptionId=e; a list of one or three items yields theEmptyStream, so the whole match fails.
/// </summary>
public Flowable BindPairSlots(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(RuleSymbols.CatchBlockSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.ExceptionIdSymbol, exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// The first argument must match first. Only then are the remaining arguments checked by label 1
/// against each frame it produced. An empty argument list fails at once.
/// </summary>
public Flowable MatchFirstPair(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp != Compound.nil) {
dynamic[] ipasv11;
Flowable envflowable0 = MatchLeadingPattern(exp.car,cframe,env,globals);
ipasv11 = new dynamic[3];
ipasv11[0] = exp.cdr;
ipasv11[1] = env;
ipasv11[2] = globals;
GenericInternalFunction igf = new GenericInternalFunction(this,1,ipasv11);
        return envflowable0.flatmap(igf);
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Binds the three arguments positionally. For (o f n): OldStruct=o, Functor=f, NewElements=n. Any
/// other length fails.
/// </summary>
public Flowable BindThreeSlots(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp.Length() == 3) {
cframe = cframe.addBinding(new Binding(RuleSymbols.OldStructSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.NewElementsSymbol, exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Builds NewStruct. If NullPredicate on the optimized environment gives FALSE, Eval of Functor in
/// that environment is applied to the NewElements list; otherwise Functor is applied directly.
/// forceAllSolutions evaluates the lazy definition before the value is read below.
/// </summary>
public Flowable ApplyRecursiveMatch(Environment env, Globals globals) {
env.defineVariable(RuleSymbols.NewStructSymbol, env.lookupVariable(RuleSymbols.NullPredicateSymbol).apply(((Sexp)env.optimize()).crossCons((Compound)Compound.nil),null,globals).getHead() == Globals.FALSE
    ? env.lookupVariable(RuleSymbols.EvalSymbol).apply(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(((Sexp)env.optimize()).crossCons((Compound)Compound.nil)),null,globals).apply(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossAppend((Compound)Compound.nil),null,globals)
    : env.lookupVariable(RuleSymbols.FunctorSymbol).apply(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossAppend((Compound)Compound.nil),null,globals)).forceAllSolutions();
Flowable nullPredicate = env.lookupVariable(RuleSymbols.NullPredicateSymbol);
// The one-element list (nil) is created lazily and cached on RuleStrings, so later calls reuse the
// same Compound.
if (RuleStrings.ConversionCompound == null) {
RuleStrings.ConversionCompound = new Compound((Sexp)Compound.nil, (Compound)Compound.nil);
}
Compound conversion = RuleStrings.ConversionCompound;
Flowable notNull;
// notNull is TRUE only when NullPredicate returns FALSE for that list.
if (nullPredicate.apply(conversion,null,globals).getHead() != Globals.FALSE) {
notNull = Globals.FALSE;
} else {
notNull = Globals.TRUE;
}
(notNull.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(RuleSymbols.NewStructSymbol,((Sexp)Compound.nil).apply(env.lookupVariable(RuleSymbols.OldStructSymbol).crossCons(env.lookupVariable(RuleSymbols.NewStructSymbol).crossCons((Compound)Compound.nil)),null,globals))).forceAllSolutions();
return env.lookupVariable(RuleSymbols.NewStructSymbol);
}

/// <summary>
/// Same shape as MatchFirstPair, but the first argument must be an On Error GoTo 0 statement; label
/// 4 then checks the remaining arguments.
/// </summary>
public Flowable MatchAndContinue(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp != Compound.nil) {
dynamic[] ipasv21;
Flowable envflowable0 = MatchArgumentsThenRecurse(exp.car,cframe,env,globals);
ipasv21 = new dynamic[3];
ipasv21[0] = exp.cdr;
ipasv21[1] = env;
ipasv21[2] = globals;
GenericInternalFunction igf = new GenericInternalFunction(this,4,ipasv21);
        return envflowable0.flatmap(igf);
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Label 4 continuation. It works like BindPairSlots: exactly two remaining items become CatchBlock
/// and ExceptionId.
/// </summary>
public Flowable BindTwoSlots(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(RuleSymbols.CatchBlockSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.ExceptionIdSymbol, exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Runs MatchSchArgs with the GoTo 0 matcher, passes every frame through SchMatcherInternalFunction
/// for SchSymbol, then binds the statement as TryBlock through label 3.
/// </summary>
public Flowable MatchArgumentsThenRecurse(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable ret = new MatchSchArgs().apply(new SchMatcherFuncList(new TokenRule.OnErrorGotoZeroMatcher(env),null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new TokenRule.OnErrorGotoZeroMatcher(env),null),exp,env));
dynamic[] ipas25 = new dynamic[3];
ipas25[0] = exp;
ipas25[1] = env;
ipas25[2] = globals;
GenericInternalFunction igf = new GenericInternalFunction(this,3,ipas25);
        return ret.flatmap(igf);
}

/// <summary>
/// The order matters. NewVarName must exist before the Id(NewVarName) references below. NewTryBlock
/// must be defined before setVariable can replace it. Each forceAllSolutions makes a definition
/// take effect before the next step reads it.
/// </summary>
public Flowable BuildPatternBindings(Environment env, Globals globals) {
env.defineVariable(RuleSymbols.NewVarNameSymbol,env.lookupVariable(RuleSymbols.GetNewVarNameSymbol).apply(((Sexp)RuleStrings.ResumeString).crossCons(env.lookupVariable(RuleSymbols.BooleanTypeSymbol).apply((Compound)Compound.nil,null,globals).crossCons((Compound)Compound.nil)),null,globals)).forceAllSolutions();
// NewTryBlock is Caret over Sch and a Seq of two items: the logged non-equivalence note for the
// GoTo 0 text, then assigning FALSE to the new variable.
env.defineVariable(RuleSymbols.NewTryBlockSymbol,env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(
    env.lookupVariable(RuleSymbols.SeqSymbol).apply(
        env.lookupVariable(RuleSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogErrorHandlingNonEquivalentSymbol).crossCons(((Sexp)RuleStrings.OnErrorGotoZeroText).crossCons((Compound)Compound.nil)),null,globals).crossCons(
        env.lookupVariable(RuleSymbols.AssignSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(env.lookupVariable(RuleSymbols.NewVarNameSymbol).crossCons((Compound)Compound.nil),null,globals).crossCons(((Sexp)Globals.FALSE).crossCons((Compound)Compound.nil)),null,globals).crossCons((Compound)Compound.nil)),
    null,globals).crossCons((Compound)Compound.nil)),null,globals)).forceAllSolutions();
// ChangeOnErrorResumeNext rewrites the try block, given the new variable's Id.
env.setVariable(RuleSymbols.NewTryBlockSymbol,env.lookupVariable(RuleSymbols.ChangeOnErrorResumeNextSymbol).apply(env.lookupVariable(RuleSymbols.NewTryBlockSymbol).crossCons(env.lookupVariable(RuleSymbols.IdSymbol).apply(env.lookupVariable(RuleSymbols.NewVarNameSymbol).crossCons((Compound)Compound.nil),null,globals).crossCons((Compound)Compound.nil)),null,globals)).forceAllSolutions();
// NewCatchBlock runs the original catch block, then throws an ExceptionInstance built from
// ExceptionId only when the new variable is not set.
env.defineVariable(RuleSymbols.NewCatchBlockSymbol,env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.CatchBlockSymbol).crossCons(
    env.lookupVariable(RuleSymbols.IfSymbol).apply(
        env.lookupVariable(RuleSymbols.NotSymbol).apply(env.lookupVariable(RuleSymbols.IdSymbol).apply(env.lookupVariable(RuleSymbols.NewVarNameSymbol).crossCons((Compound)Compound.nil),null,globals).crossCons((Compound)Compound.nil),null,globals).crossCons(
        env.lookupVariable(RuleSymbols.ThrowSymbol).apply(env.lookupVariable(RuleSymbols.ExceptionInstanceSymbol).apply(env.lookupVariable(RuleSymbols.ExceptionIdSymbol).crossCons((Compound)Compound.nil),null,globals).crossCons((Compound)Compound.nil),null,globals).crossCons((Compound)Compound.nil)),
    null,globals).crossCons((Compound)Compound.nil)),null,globals)).forceAllSolutions();
// Returns Bag over three items: a definition of the new Boolean variable initialised to TRUE, the
// rewritten try block and the new catch block.
return env.lookupVariable(RuleSymbols.BagSymbol).apply(env.lookupVariable(RuleSymbols.DefSymbol).apply(env.lookupVariable(RuleSymbols.NewVarNameSymbol).crossCons(env.lookupVariable(RuleSymbols.BooleanSymbol).apply((Compound)Compound.nil,null,globals).crossCons(((Sexp)Globals.TRUE).crossCons((Compound)Compound.nil))),null,globals).crossCons(env.lookupVariable(RuleSymbols.NewTryBlockSymbol).crossCons(env.lookupVariable(RuleSymbols.NewCatchBlockSymbol).crossCons((Compound)Compound.nil))),null,globals);
}

/// <summary>
/// For (f a b) this binds Functor=f and passes (a b) on as the rest. An empty compound fails.
/// </summary>
public Flowable MatchHeadBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil) {
cframe = cframe.addBinding(new Binding(RuleSymbols.FunctorSymbol, exp.car));
exp = exp.cdr;
} else {
return KStream.theEmptyStream;
}
return BindSegmentPattern(exp,exp,cframe,env,globals);
}

/// <summary>
/// Wraps the remaining arguments in a SegmentAtom bound to Rest. The iseg parameter is not read.
/// </summary>
public Flowable BindSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, new SegmentAtom(exp, (Compound)Compound.nil)));
return cframe;
}

/// <summary>
/// Succeeds only when WfeHelper accepts exp with functor DotWithSymbol; its arguments then go to
/// BindSingleArgument.
/// </summary>
public Flowable CheckFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DotWithSymbol)) != null) {
return BindSingleArgument((exp as Compound).cdr,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Label 6 continuation.
/// </summary>
public Flowable BindRestPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructureSymbol, exp));
return cframe;
}

/// <summary>
/// Runs MatchSchArgs with the Resume Next matcher, passes each frame through
/// SchMatcherInternalFunction for SchSymbol, then records the statement through label 0.
/// </summary>
public Flowable MatchLeadingPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable ret = new MatchSchArgs().apply(new SchMatcherFuncList(new TokenRule.OnErrorResumeNextMatcher(env),null),exp,cframe,env,globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new TokenRule.OnErrorResumeNextMatcher(env),null),exp,env));
dynamic[] ipas21 = new dynamic[3];
ipas21[0] = exp;
ipas21[1] = env;
ipas21[2] = globals;
GenericInternalFunction igf = new GenericInternalFunction(this,0,ipas21);
        return ret.flatmap(igf);
}

/// <summary>
/// For (t c e) this binds TryBlock=t, CatchBlock=c and ExceptionId=e. Any other length fails.
/// </summary>
public Flowable BindTripleSlots(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp.Length() == 3) {
cframe = cframe.addBinding(new Binding(RuleSymbols.TryBlockSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.CatchBlockSymbol, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(RuleSymbols.ExceptionIdSymbol, exp.car));
exp = exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Label 3 continuation; the On Error GoTo 0 statement is stored as TryBlock.
/// </summary>
public Flowable BindExpressionSlot(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(RuleSymbols.TryBlockSymbol, exp));
return cframe;
}

        /// <summary>
        /// Applies Dot to (Object Var). Var comes from the match; Object is read from the
        /// environment and not bound by this rule.
        /// </summary>
        public Flowable ApplyBoundPattern(Environment env, Globals globals) {
return env.lookupVariable(RuleSymbols.DotSymbol).apply(env.lookupVariable(RuleSymbols.ObjectSymbol).crossCons(env.lookupVariable(RuleSymbols.VarSymbol).crossCons((Compound)Compound.nil)),null,globals);
}

/// <summary>
/// The condition is true only for a list of exactly one item: it rejects nil and any list whose cdr
/// is not nil.
/// </summary>
public Flowable BindSingleSlot(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Returns the bound argument itself, which makes closure 5 an identity rewrite.
/// </summary>
public Flowable LookupSingleSlot(Environment env, Globals globals) {
return env.lookupVariable(RuleSymbols.XSymbol);
}

/// <summary>
/// Changed starts FALSE. Closure 7 is created over this environment, where Changed is defined, and
/// sets Changed to TRUE when any element's rewrite differs from the original. That flag decides
/// whether the original structure is returned as is or rebuilt through EvalNewStruct with the same
/// functor and the mapped elements.
/// </summary>
public Flowable ApplyConditionalBinding(Environment env, Globals globals) {
env.defineVariable(RuleSymbols.ChangedSymbol,Globals.FALSE).forceAllSolutions();
env.defineVariable(RuleSymbols.NewElementsSymbol,env.lookupVariable(RuleSymbols.MapSegmentSymbol).apply(new TokenRule(7,env,globals).crossCons(env.lookupVariable(RuleSymbols.RestSymbol).crossCons((Compound)Compound.nil)),null,globals)).forceAllSolutions();
return env.lookupVariable(RuleSymbols.ChangedSymbol).getHead() == Globals.FALSE?env.lookupVariable(RuleSymbols.OriginalStructureSymbol):env.lookupVariable(RuleSymbols.EvalNewStructSymbol).apply(env.lookupVariable(RuleSymbols.OriginalStructureSymbol).crossCons(env.lookupVariable(RuleSymbols.FunctorSymbol).crossCons(env.lookupVariable(RuleSymbols.NewElementsSymbol).crossCons((Compound)Compound.nil))),null,globals);
}

/// <summary>
/// Exactly one argument, accepted only if ErrorHandlingTypeMatcher approves it; the frame then
/// passes through SchMatcherInternalFunction.
/// </summary>
public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
return new MatchSchArgs().apply(new SchMatcherFuncList(new TokenRule.ErrorHandlingTypeMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(RuleSymbols.SchSymbol,new SchMatcherFuncList(new TokenRule.ErrorHandlingTypeMatcher(env),null),exp.car,env));
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Rewrites X through SchReplaceTempFunction, which is how the rewrite recurses into each element.
/// </summary>
public Flowable EvaluateNegatedPattern(Environment env, Globals globals) {
env.defineVariable(RuleSymbols.ResSymbol,env.lookupVariable(RuleSymbols.SchReplaceTempFunctionSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons((Compound)Compound.nil),null,globals)).forceAllSolutions();
Flowable unchanged;
// The local named unchanged becomes TRUE exactly when Eq returns FALSE, that is when the rewrite
// differs. Only then is Changed set to TRUE. The rewritten value is returned in both cases.
if (env.lookupVariable(RuleSymbols.EqSymbol).apply(env.lookupVariable(RuleSymbols.XSymbol).crossCons(env.lookupVariable(RuleSymbols.ResSymbol).crossCons((Compound)Compound.nil)),null,globals).getHead() != Globals.FALSE) {
unchanged = Globals.FALSE;
} else {
unchanged = Globals.TRUE;
}
(unchanged.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(RuleSymbols.ChangedSymbol,Globals.TRUE)).forceAllSolutions();
return env.lookupVariable(RuleSymbols.ResSymbol);
}

/// <summary>
/// Same single-argument test as BindSingleSlot; the argument is bound to X.
/// </summary>
public Flowable BindFirstSlot(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// A single argument is required; the matched frame is later extended by label 6.
/// </summary>
public Flowable MatchLeadingArgument(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
return ContinueAfterMatch(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Splits exp into functor and rest, then stores exp itself through label 6.
/// </summary>
public Flowable ContinueAfterMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable ret = MatchCheckedExpression(exp,cframe,env,globals);
dynamic[] ipas29 = new dynamic[3];
ipas29[0] = exp;
ipas29[1] = env;
ipas29[2] = globals;
GenericInternalFunction igf = new GenericInternalFunction(this,6,ipas29);
        return ret.flatmap(igf);
}

/// <summary>
/// WfeHelper decides whether exp is an acceptable compound; if it is not, the match is empty.
/// </summary>
public Flowable MatchCheckedExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
return MatchHeadBinding(exp as Compound,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// Takes one argument of the form (DotWithSymbol v).
/// </summary>
public Flowable MatchFunctorArgument(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
return CheckFunctorHead(exp.car,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}

/// <summary>
/// The dotted form must carry exactly one operand, which is bound to Var.
/// </summary>
public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
cframe = cframe.addBinding(new Binding(RuleSymbols.VarSymbol, exp.car));
return cframe;
} else {
return KStream.theEmptyStream;
}
}

public Flowable RunRuleBindings(Environment env, Globals globals) {
return BuildRuleBindings(env,globals);
}

/// <summary>
/// Each definition is forced before the next runs. SchReplaceTempFunction is defined four times:
/// first as its own symbol, then as closures 5, 6 and 8, each created over this environment.
/// Result, read from the environment, is then passed to it.
/// </summary>
public Flowable BuildRuleBindings(Environment env, Globals globals) {
env.defineVariable(RuleSymbols.EvalNewStructSymbol,new TokenRule(4,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol,RuleSymbols.SchReplaceTempFunctionSymbol).forceAllSolutions();
env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol,new TokenRule(5,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol,new TokenRule(6,env,globals)).forceAllSolutions();
env.defineVariable(RuleSymbols.SchReplaceTempFunctionSymbol,new TokenRule(8,env,globals)).forceAllSolutions();
return env.lookupVariable(RuleSymbols.SchReplaceTempFunctionSymbol).apply(env.lookupVariable(RuleSymbols.ResultSymbol).crossCons((Compound)Compound.nil),null,globals);
}

/// <summary>
/// Accepts any expression that AMHelper.isType reports as ErrorHandlingWithoutEwiRuleSymbol and
/// adds no bindings.
/// </summary>
[Serializable]
public class ErrorHandlingTypeMatcher : SchMatcherFunc {
private Environment env = null;
public ErrorHandlingTypeMatcher(Environment e) {
env = e;
}
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!AMHelper.isType(RuleSymbols.ErrorHandlingWithoutEwiRuleSymbol, exp, env, globals)) {
return KStream.theEmptyStream;
} else {
return cframe;
}
}
}

/// <summary>
/// Accepts a VbOnErrorGoto form whose single argument equals ZeroString.
/// </summary>
[Serializable]
public class OnErrorGotoZeroMatcher : SchMatcherFunc {
private Environment env = null;
public OnErrorGotoZeroMatcher(Environment e) {
env = e;
}
public Flowable MatchFunctorLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorGotoSymbol)) != null) {
return CheckLiteralTail((exp as Compound).cdr,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable CheckLiteralTail(Compound exp, Frame cframe, Environment env, Globals globals) {
// The tail must hold exactly one item equal to ZeroString. An empty tail, a longer tail or a
// different value all fail.
if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp)RuleStrings.ZeroString))) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchFunctorLiteral(exp,cframe,env,globals);
}
}

/// <summary>
/// Accepts a VbOnErrorResumeNext form with no arguments.
/// </summary>
[Serializable]
public class OnErrorResumeNextMatcher : SchMatcherFunc {
private Environment env = null;
public OnErrorResumeNextMatcher(Environment e) {
env = e;
}
public Flowable MatchEmptyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.VbOnErrorResumeNextSymbol)) != null) {
return CheckEmptyTail((exp as Compound).cdr,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}
}
public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
// Any argument after the functor rejects the match.
if (exp == Compound.nil) {
return cframe;
} else {
return KStream.theEmptyStream;
}
}
public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchEmptyFunctor(exp,cframe,env,globals);
}
}
}
}
