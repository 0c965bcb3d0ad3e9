/*
 * Matches nested s-expression forms step by step and returns each successful match as a stream of
 * frames. Any failed shape check gives the empty stream. A flatmap form evaluates its first
 * argument as an interleave form and passes each resulting frame to a delayed call that carries
 * the remaining arguments. An interleave form binds its first argument, then descends into a
 * one-argument inner form. That form's keyword match is interleaved with a deferred alternative.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{

public partial class RuleClosure : ClosureAtom {
public Flowable EvaluateFlatmapForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
// A non-null result is cast to Compound, and its cdr (the list after the head) becomes the
// argument list.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161369)) != null && exp != null) {
return EvaluateFlatmapArgs(((Compound)exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable EvaluateFlatmapArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != ((Compound.nil))) {
// Each frame produced by the first argument goes to this closure's delayed call number 1, along
// with the remaining arguments, env and globals. An empty argument list yields no frames.
return EvaluateInterleaveForm(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
};
return KStream.theEmptyStream;
}
public Flowable AddSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
// Succeeds only for a list of exactly one element; nil or two or more elements give the empty
// stream. The extended Frame is returned directly as a one-result stream.
if (!(exp == (Compound.nil) || exp.cdr != (Compound.nil))) {
return cframe = cframe.addBinding(new Binding(RuleSymbols.z1161371, exp.car));
};
return KStream.theEmptyStream;
}
public Flowable EvaluateInterleaveForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.z1161349)) != null && exp != null) {
return EvaluateInterleaveArgs(((Compound)exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable EvaluateInterleaveArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
bool r = exp == (Compound.nil);
// The first argument is bound before the rest is checked. For (a b), a is bound and b must be the
// only remaining element; (a) and (a b c) both fail.
if (!r) { cframe = cframe.addBinding(new Binding(RuleSymbols.z1161337, exp.car)); exp = exp.cdr; } else {
return KStream.theEmptyStream;
};
r = exp == (Compound.nil) || exp.cdr != (Compound.nil);
if (!r) {
return EvaluateSecondArgForm(exp.car, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable EvaluateSecondArgForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.m161346)) != null && exp != null) {
return EvaluateSingleArg(((Compound)exp).cdr, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable EvaluateSingleArg(Compound exp, Frame cframe, Environment env, Globals globals) {
// The inner form must have exactly one argument, and that argument is what gets matched further.
if (!(exp == (Compound.nil) || exp.cdr != (Compound.nil))) {
return InterleaveWithPromise(exp.car, cframe, env, globals);
};
return KStream.theEmptyStream;
}
public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals) {
// The frame is captured before matching, so the deferred branch starts from the same bindings as
// the keyword branch.
Frame savedFrame = cframe;
Flowable keywordMatches = null;
keywordMatches = MatchSecondKeyword(exp, cframe, env, globals);
// interleave mixes the keyword match results with those of promise number 0 on this closure, which
// is built here rather than evaluated.
return keywordMatches.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 0, new object[] { exp, savedFrame, env, globals }));
}
public Flowable MatchFirstKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
// equalp compares with a fixed constant; on success the unchanged frame is the single result.
if (!exp.equalp(RuleConstants.m161394)) {
return KStream.theEmptyStream;
};
return cframe;
}
public Flowable MatchSecondKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!exp.equalp(RuleConstants.z1161393)) {
return KStream.theEmptyStream;
};
return cframe;
}
public Flowable BuildCrossAppendPipeline(Environment env, Globals globals) {
// Builds nested lists with crossCons onto nil and crossAppend, then passes them, innermost first,
// through functions looked up in env by symbol. Every apply gets a null stream argument and the
// shared globals. The lookups happen on each call, so the result follows the current environment
// bindings.
return env.lookupVariable(RuleSymbols.m161350).apply(env.lookupVariable(RuleSymbols.m161362).apply(env.lookupVariable(RuleSymbols.z1161363).crossAppend(env.lookupVariable(RuleSymbols.m161368).apply(env.lookupVariable(RuleSymbols.m161362).apply(env.lookupVariable(RuleSymbols.z1161429).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161373).apply(env.lookupVariable(RuleSymbols.m161374).apply(env.lookupVariable(RuleSymbols.m161362).apply(Compound.nil, (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.z1161379).crossAppend(Compound.nil))), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
}
}
}
