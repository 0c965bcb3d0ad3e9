/*
 * Implements a family of interpreter closures whose behaviour is chosen by closureid. apply
 * pattern-matches the argument list into a binding Frame, adjoins that frame to the captured
 * environment and runs a body. Each body builds s-expression trees through functions it looks up
 * in that environment. Every match helper returns either a Frame of new bindings or
 * KStream.theEmptyStream on mismatch. Multi-step matches are chained through flatmap or interleave
 * with GenericInternalFunction and GenericPromise objects, which re-enter through call with a
 * numeric label and a saved state array, so those labels must stay in step with the cases in call.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
using System.Linq;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

/// <summary>
/// Besides the environment held by ClosureAtom (env), the only state of its own is closureid, which
/// getcopy carries into each copy.
/// </summary>
[System.Serializable]
public class QueryClosure5
:
ClosureAtom
{
/// <summary>
/// Selects the apply branch (cases 0 to 4); the labels handled by call are a separate numbering and
/// do not depend on this field.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is accepted but not stored, so the null that getcopy passes makes no difference.
/// </summary>
public QueryClosure5(int cid, Environment env, Globals globals)
: base(env)
{
this.closureid = cid;
}
/*
 * Apply forms of closure.
 */
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
// flowret holds the match result for the chosen case and retval holds the body's result; the check
// after the switch relies on flowret being theEmptyStream when the arguments did not fit.
Flowable retval = null; Flowable flowret = null;
switch (this.closureid)
{
// Case 3 expects exactly one argument, bound to X, and then runs RunAndForceQuery with that
// binding.
case 3:
flowret = this.BindSingleItem(args, env, globals);
if (flowret != KStream.theEmptyStream)
{
// Only the head of the match stream is used, adjoined as a new frame over the captured env.
retval = this.RunAndForceQuery(env.adjoin((Frame)flowret.getHead()), globals);
}
break;
// Case 4 expects exactly two arguments, bound in order to EventParamName and Args; the body then
// inspects only Args.
case 4:
flowret = this.ExtractPairBindings(args, env, globals);
if (flowret != KStream.theEmptyStream)
{
retval = this.EvaluateBindingsQuery(env.adjoin((Frame)flowret.getHead()), globals);
}
break;
// Case 2 takes no arguments and returns a new kind-3 closure over the current environment; any
// argument makes this case fail.
case 2:
if (args == Compound.nil)
{
// PairFrame.nil is the bindings-free frame whose head is adjoined before the new closure is made.
flowret = PairFrame.nil;
retval = this.CreateBindingsClosure(env.adjoin((Frame)flowret.getHead()), globals);
}
else
{
flowret = KStream.theEmptyStream;
}
break;
// Case 1 expects one VbSubDecl-shaped argument (see ExpandOptionalRest); it can yield several
// frames because the method-name string may split in more than one way.
case 1:
flowret = this.ExpandOptionalTerms(args, env, globals);
if (flowret != KStream.theEmptyStream)
{
// Outside a CallXOperator context only the first frame is rewritten; under CallXOperator every
// frame is rewritten through label 9 and the results are flattened into one stream.
if (exp != SymbolRegistry.CallXOperator)
{
retval = this.DefineAndQueryRule(env.adjoin((Frame)flowret.getHead()), globals);
}
else
{
retval = flowret.flatmap(new GenericInternalFunction(this, 9, globals));
}
}
break;
// Case 0 expects one argument, bound to Exp, which DefineAssertRule then rewrites.
case 0:
flowret = this.BindRuleHead(args, env, globals);
if (flowret != KStream.theEmptyStream)
{
retval = this.DefineAssertRule(env.adjoin((Frame)flowret.getHead()), globals);
}
break;
}
// Fallback for arguments that did not fit. Under CallXOperator the failure becomes an empty stream
// of solutions, a bare symbol evaluates to itself, and any other expression raises
// OutOfTheLanguageException.
if (flowret == KStream.theEmptyStream)
{
if (exp == SymbolRegistry.CallXOperator)
{
retval = KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
retval = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return retval;
}
/*
 * Functional part of closure.
 */
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable __result = null;
// For flatmap continuations, arg is the frame produced by the previous step. state holds the
// values passed to the GenericInternalFunction or GenericPromise constructor, in the same order.
switch (label)
{
// Label 9 is the per-frame continuation of apply case 1. The adjoined environment is stored in the
// static InternalFunction.addjoinresult before use, so that field keeps the last environment built
// here.
case 9:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
__result = this.DefineAndQueryRule(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 8:
// Labels 8, 7, 6, 5 and 4 continue the VbSubDecl match; each resumes with the unmatched tail saved
// in state[0] and the frame from the previous step.
__result = this.ExpandAlternatives((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 7:
__result = this.ExpandSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 6:
__result = this.BindThreeTerms((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 5:
__result = this.ExpandSingleTerm((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
__result = this.BindSymbolFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
case 3:
// Label 3 binds MethodName to the whole string atom once its characters have been split.
__result = this.BindTermValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
// Labels 2 and 0 come from GenericPromise objects, so arg is unused and the frame comes from
// state. Label 2 restarts the separator search one character past the saved position, producing
// the next candidate split.
case 2:
__result = this.MatchCharSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2]/*cframe*/, (Environment)state[3], (Globals)state[4]);
break;
case 1:
// Label 1 resumes MatchCharRest from the saved tail when a character test returned more than one
// frame.
__result = this.MatchCharRest((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
case 0:
// Label 0 tries the Funcall form after the CallKeyword attempt made in EvaluateRuleArgs.
__result = this.MatchRuleBody((Sexp)state[0], (Frame)state[1]/*cframe*/, (Environment)state[2], (Globals)state[3]);
break;
}
return __result;
}
/*
 * Body of closure.
 */
public Flowable ExtractPairBindings(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// The length must be exactly two; exp is advanced after each binding so that exp.car names the
// next element.
if ( ((exp.Length() == 2)))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable EvaluateBindingsQuery(Environment env, Globals globals)
{
// The body of case 4; the EventParamName binding made by ExtractPairBindings is not read along
// this path.
return this.ProcessQuery(env, globals);
}
/*
 * Body of closure.
 */
public Flowable ProcessQuery(Environment env, Globals globals)
{
// Args was bound by ExtractPairBindings; getHead takes its first value.
Sexp file = env.lookupVariable(SymbolRegistry.Args).getHead();
Flowable flowret = null;
Frame cframe = PairFrame.nil;
// Succeeds only when Args is a segment holding exactly one VbArg form with three elements, which
// binds F1, Type1 and ValueVariable.
if ( ((flowret = this.MatchSegment(file, cframe, env, globals)) != KStream.theEmptyStream))
{
env = env.adjoin((Frame)flowret.getHead());
// Returns a one-element Segment. Its single Def entry holds ValueVariable, an argument-free
// Integer term, and a Conditional. The Conditional's first element is a DotKeyword access on a
// Cast of two IdKeyword terms plus a third IdKeyword; ListItemF and ListItemG follow it. Each
// CachedList field is built on first use by the ?? assignment and reused afterwards. F1 and Type1
// are bound by the match but are not read here.
return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.ValueVariable).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Conditional).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.Cast).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListC ?? (SymbolAtomTable.CachedListC = new Compound((Sexp) SymbolAtomTable.NilOperand, (Compound) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListD ?? (SymbolAtomTable.CachedListD = new Compound((Sexp) SymbolAtomTable.ListItemD, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListE ?? (SymbolAtomTable.CachedListE = new Compound((Sexp) SymbolAtomTable.ListItemE, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(((Sexp) SymbolAtomTable.ListItemF).crossCons(((Sexp) SymbolAtomTable.ListItemG).crossCons((Flowable) Compound.nil))), null, globals)
.crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals);
}
else
{
// On mismatch an empty frame is adjoined and an empty Segment is returned, so unmatched input
// still yields a value rather than failing.
env = env.adjoin((Frame)cframe.getHead());
return env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals);
}
}
/*
 * Body of closure.
 */
public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Only a SegmentAtom is accepted; its segmentValue is the element list that is examined next.
if (exp is SegmentAtom)
{
return this.MatchSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Requires exactly one element: a non-nil list with a nil tail.
if ( ( (exp != Compound.nil) && exp.cdr == Compound.nil) )
{
return this.MatchSegmentItem(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable MatchSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// A non-null result from wfeFunctorCheckExpression is treated as a Compound; its cdr, the items
// after the VbArg functor, is matched next.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null))
{
return this.BindThreeItems(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindThreeItems(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Binds three items in order. For example, items a, b, c give F1=a, Type1=b and ValueVariable=c;
// any other count fails.
if ( ((exp.Length() == 3)))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.ValueVariable, exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable CreateBindingsClosure(Environment env, Globals globals)
{
// The new closure captures env, which already contains the empty frame adjoined by apply case 2.
return new QueryClosure5(3, env, globals);
}
/*
 * Body of closure.
 */
public Flowable BindSingleItem(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// Requires exactly one argument, which becomes X.
if ( ((exp != Compound.nil) && exp.cdr == Compound.nil))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.X, exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable RunAndForceQuery(Environment env, Globals globals)
{
// The LogEwi call's stream is forced completely and its value dropped, so it runs before the
// second call.
env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmStatusbarPanelDblClickEvent).crossCons((Flowable) Compound.nil), null, globals).forceAllSolutions();
// RubyEventMigrationFunNoMigrateToWfc is called with no arguments, and the value it returns is
// applied to a one-element list holding X.
return env.lookupVariable(SymbolRegistry.RubyEventMigrationFunNoMigrateToWfc).apply((Compound) Compound.nil, null, globals).apply(env.lookupVariable(SymbolRegistry.X).crossCons((Flowable) Compound.nil), null, globals);
}
/*
 * Body of closure.
 */
public Flowable ExpandOptionalTerms(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
// Requires exactly one argument, whose VbSubDecl form is matched next.
if ( ((exp != Compound.nil) && exp.cdr == Compound.nil))
{
return this.ExpandOptionalTerm(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandOptionalTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The argument's functor must be VbSubDecl; the items after it go to ExpandOptionalRest.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDecl)) != null))
{
return this.ExpandOptionalRest(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandOptionalRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The expected item order is: Modifiers, an argument-free Void form, a name string, a segment of
// two VbArg forms, then three items for Imps, Code and HandlesName. The first item is bound to
// Modifiers here.
bool __test_result = exp == Compound.nil;
if ( (!__test_result) )
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, exp.car));
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
__test_result = exp == Compound.nil;
if ( (!__test_result) )
{
// The second item must be a Void form with no arguments; the remaining tail reaches
// ExpandAlternatives through label 8.
return this.ExpandRepeatTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 8, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
// The head must be a string; ExpandTermList yields one frame per valid split, and each frame
// continues with the tail through label 7.
return this.ExpandTermList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
// The next item must be a segment. Each frame produced from its contents goes on to BindThreeTerms
// with the remaining items through label 6.
return this.ExpandSegmentTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindThreeTerms(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly three items must follow the segment, bound in order to Imps, Code and HandlesName; any
// other count rejects the whole declaration.
if ( ((exp.Length() == 3)))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Code, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandSegmentTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The segment's element list is passed on; a non-segment item fails the match.
if (exp is SegmentAtom)
{
return this.ExpandSegmentRest(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The first segment element must be a three-item VbArg form; the remaining elements go to
// ExpandSingleTerm through label 5.
if (exp != Compound.nil)
{
return this.ExpandGroupTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandSingleTermItem(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The second segment element must also be a VbArg form.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null))
{
return this.ExpandSingleTermRest(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandSingleTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The first item of this VbArg is skipped without a binding.
bool __test_result = exp == Compound.nil;
if ( (!__test_result) )
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
__test_result = exp == Compound.nil;
if ( (!__test_result) )
{
// The second item must be an argument-free Integer form, and the tail after it reaches
// BindSymbolFrame through label 4.
return this.ExpandNegatedTerm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindSymbolFrame(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly one item may remain; it is bound to Unloadmode.
if ( ( (exp != Compound.nil) && exp.cdr == Compound.nil) )
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.Unloadmode, exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandNegatedTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Requires an Integer form; CheckNoMoreTerms then rejects it if it has any arguments.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Integer)) != null))
{
return this.CheckNoMoreTerms(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable CheckNoMoreTerms(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( (exp == Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandGroupTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArg)) != null))
{
return this.BindGroupedPair(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindGroupedPair(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Three items are required: the first is skipped, the second is bound to Type and the third to
// Cancel.
if ( ((exp.Length() == 3)))
{
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Cancel, exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandTermList(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The string is first split into CompName and EventName. Each resulting frame then receives
// MethodName, holding the whole string, through label 3.
Flowable test_result = null;
test_result = this.ExpandStringTerm(exp, cframe, env, globals);
return test_result.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
}
/*
 * Body of closure.
 */
public Flowable ExpandSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( ((exp != Compound.nil) && exp.cdr == Compound.nil))
{
return this.ExpandSingleTermItem(exp.car, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindTermValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp));
return cframe;
}
/*
 * Body of closure.
 */
public Flowable ExpandStringTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Non-string items fail; a string is turned into a list of character atoms before splitting.
if ( (exp is StringAtom))
{
return this.ExpandCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Both the scan position and the segment start begin at the first character.
return this.MatchCharSegments(exp, exp, cframe, env, globals);
}
/*
 * Body of closure.
 */
public Flowable MatchCharSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
// icframe keeps the frame without CompName, so a resumed search can bind CompName afresh.
Frame icframe = cframe;Flowable test_result = null;
// The segment starts at iseg. Because the binding holds this same object, each setEnd below widens
// the bound CompName prefix.
SegmentAtom segmentValue = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolRegistry.CompName, segmentValue));
while (exp != Compound.nil)
{
// A separator followed by a separator-free remainder completes a split; the result is interleaved
// with a promise that retries from the next character. Example with characters a S b S c, S being
// the separator: at the first S the remainder b S c fails, and at the second S it succeeds with
// CompName a S b and EventName c.
if ( ((test_result = this.MatchAfterSeparator(exp, cframe, env, globals)) != KStream.theEmptyStream))
{
return test_result.interleave(new GenericPromise(this, 2, exp, iseg, icframe, env, globals)
);
}
exp = exp.cdr;
segmentValue.setEnd(exp);
}
// Here exp is nil, and MatchAfterSeparator fails on nil, so a string with no separator gives no
// frame.
return this.MatchAfterSeparator(exp, cframe, env, globals);
}
/*
 * Body of closure.
 */
public Flowable MatchAfterSeparator(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The current character must be the separator, which is skipped; the remainder becomes both the
// start and the scan point for EventName.
if ( ( (exp != Compound.nil) && exp.car.equalp(SymbolAtomTable.SeparatorChar)) )
{
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return this.MatchCharRest(exp, exp, cframe, env, globals);
}
/*
 * Body of closure.
 */
public Flowable MatchCharRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable test_result = null;Frame icframe = cframe;
SegmentAtom segmentValue = new SegmentAtom(iseg, exp);
// EventName is bound to a segment starting at iseg, which setEnd widens as characters are
// accepted.
cframe = cframe.addBinding(new Binding(SymbolRegistry.EventName, segmentValue));
while (exp != Compound.nil)
{
// Each character is tested against icframe; any character other than the separator keeps the scan
// going.
if ( ((test_result = this.MatchOptionalChar(exp.car, icframe, env, globals)) != KStream.theEmptyStream))
{
exp = exp.cdr;
// A single-frame result continues in this loop; otherwise the tail is continued for each frame
// through label 1.
if ( (test_result.isSingletonStream()))
{
icframe = (Frame)test_result.getHead();
}
else
{
return test_result.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
}
}
else
{
// A separator in the remainder lands here with a non-nil tail, so FinishCharMatch fails and this
// split is rejected.
return this.FinishCharMatch(exp, cframe, env, globals);
}
segmentValue.setEnd(exp);
}
// Reached after consuming the whole remainder, which may be empty; a string ending in a separator
// therefore yields an empty EventName.
return this.FinishCharMatch(exp, cframe, env, globals);
}
/*
 * Body of closure.
 */
public Flowable MatchOptionalChar(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The inverse of CheckSeparatorChar: it succeeds with the unchanged frame for any character except
// the separator.
if ( this.CheckSeparatorChar(exp, cframe, env, globals) != KStream.theEmptyStream)
{
return KStream.theEmptyStream;
}
else
{
return (Flowable) cframe;
}
}
/*
 * Body of closure.
 */
public Flowable FinishCharMatch(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( (exp == Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable CheckSeparatorChar(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Compares by equalp against the separator constant.
if ( (!exp.equalp(SymbolAtomTable.SeparatorChar)))
{
return KStream.theEmptyStream;
}
else
{
return (Flowable) cframe;
}
}
/*
 * Body of closure.
 */
public Flowable ExpandRepeatTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The item must be a Void form with no arguments after the functor.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Void)) != null))
{
return this.FinishRepeatTerm(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable FinishRepeatTerm(Compound exp, Frame cframe, Environment env, Globals globals)
{
if ( (exp == Compound.nil))
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable DefineAndQueryRule(Environment env, Globals globals)
{
((Sexp) env.defineVariable(SymbolRegistry.TypeCompleteName, SymbolAtomTable.ListItemQ)).forceAllSolutions();
// Runs after TypeCompleteName has been defined and forced. Builds a Seq holding one VbSubDecl with
// Modifiers, Void, MethodName, a new Segment of two VbArg forms built from Constructor terms,
// Imps, then a body Seq. That body has two DefList entries, defining Cancel and Unloadmode with
// Integer types; then a Try whose Seq splices in Code's elements through crossAppend, with a
// Catches/Finally part assigning a DotKeyword target a NotEqual test on Cancel; then HandlesName.
return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Void).apply((Compound) Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.MethodName)
.crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Compound((Sexp) SymbolAtomTable.ListItemA, (Compound) Compound.nil)), null, globals).crossCons(((Sexp) SymbolAtomTable.NilOperand).crossCons((Flowable) Compound.nil))), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListH ?? (SymbolAtomTable.CachedListH = new Compound((Sexp) SymbolAtomTable.ListItemH, (Compound) Compound.nil)), null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemC).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Imps)
.crossCons(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Cancel).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Conditional).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListI ?? (SymbolAtomTable.CachedListI = new Compound((Sexp) SymbolAtomTable.ListItemI, (Compound) Compound.nil)), null, globals)
.crossCons(((Sexp) SymbolAtomTable.ListItemJ).crossCons(((Sexp) SymbolAtomTable.ListItemG).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound) Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Unloadmode).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Cast).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListK ?? (SymbolAtomTable.CachedListK = new Compound((Sexp) SymbolAtomTable.ListItemC, (Compound) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListL ?? (SymbolAtomTable.CachedListL = new Compound((Sexp) SymbolAtomTable.ListItemL, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound) Compound.nil, null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil))), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Try).apply(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Code).crossAppend((Flowable) Compound.nil), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.Catches).apply(env.lookupVariable(SymbolRegistry.Finally).apply(env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.Assign).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListK ?? (SymbolAtomTable.CachedListK = new Compound((Sexp) SymbolAtomTable.ListItemC, (Compound) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListM ?? (SymbolAtomTable.CachedListM = new Compound((Sexp) SymbolAtomTable.ListItemM, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.NotEqual).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.Cancel).crossCons((Flowable) Compound.nil), null, globals).crossCons(((Sexp) SymbolAtomTable.ListItemG).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons((Flowable) Compound.nil))), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable) Compound.nil))))))), null, globals).crossCons((Flowable) Compound.nil), null, globals);
}
/*
 * Body of closure.
 */
public Flowable BindRuleHead(Compound exp, Environment env, Globals globals)
{
Frame cframe = PairFrame.nil;
if ( (((exp != Compound.nil) && exp.cdr == Compound.nil)))
{
// Requires exactly one argument, which becomes Exp.
cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, exp.car));
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable DefineAssertRule(Environment env, Globals globals)
{
((Sexp) env.defineVariable(SymbolRegistry.CancelParam, SymbolAtomTable.ListItemG)).forceAllSolutions();
// AssignRuleValue's stream is forced so that CancelParam is updated before the expression built
// next reads it.
this.AssignRuleValue(env, globals).forceAllSolutions();
// Applies ChangeCalleventparams to Exp and a NewKeyword form. That form combines a Constructor
// term with a ParamKeyword holding CancelParam and a DotKeyword access of two IdKeyword terms.
return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListN ?? (SymbolAtomTable.CachedListN = new Compound((Sexp) SymbolAtomTable.ListItemN, (Compound) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.CancelParam).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListO ?? (SymbolAtomTable.CachedListO = new Compound((Sexp) SymbolAtomTable.ListItemO, (Compound) Compound.nil)), null, globals)
.crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.CachedListP ?? (SymbolAtomTable.CachedListP = new Compound((Sexp) SymbolAtomTable.ListItemP, (Compound) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals)
.crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals).crossCons((Flowable) Compound.nil)), null, globals);
}
/*
 * Body of closure.
 */
public Flowable AssignRuleValue(Environment env, Globals globals)
{
// Exp was bound by BindRuleHead in apply case 0.
Sexp exp = env.lookupVariable(SymbolRegistry.Exp).getHead();
Flowable flowret = null;
Frame cframe = PairFrame.nil;
// Only the first solution is used. For a CallKeyword or Funcall form with arguments f and c,
// FunRef becomes f and CancelParam is set to c.
if ( ((flowret = this.EvaluateRuleArgs(exp, cframe, env, globals)) != KStream.theEmptyStream))
{
env = env.adjoin((Frame)flowret.getHead());
return env.setVariable(SymbolRegistry.CancelParam, env.lookupVariable(SymbolRegistry.Cancel));
}
else
{
// With no match, CancelParam is set to ListItemG, the same value DefineAssertRule defined it with.
Frame cframe1 = PairFrame.nil;
env = env.adjoin((Frame)cframe1.getHead());
return env.setVariable(SymbolRegistry.CancelParam, SymbolAtomTable.ListItemG);
}
}
/*
 * Body of closure.
 */
public Flowable EvaluateRuleArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Frame icframe = cframe;Flowable test_result = null;
test_result = this.MatchRuleAlternative(exp, cframe, env, globals);
// The CallKeyword form is tried now, and the Funcall form is deferred to a promise (label 0) that
// restarts from the untouched icframe; interleave merges both streams.
return test_result.interleave(new GenericPromise(this, 0, exp, icframe, env, globals)
);
}
/*
 * Body of closure.
 */
public Flowable MatchRuleBody(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return this.MatchRuleHead(exp, cframe, env, globals);
}
/*
 * Body of closure.
 */
public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor must be Funcall; the items after it go to BindRuleTwoArgs.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Funcall)) != null))
{
return this.BindRuleTwoArgs(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindRuleTwoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Exactly two items, bound in order to FunRef and Cancel.
if ( ((exp.Length() == 2)))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.FunRef, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Cancel, exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable MatchRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// The functor must be CallKeyword; the items after it go to BindRuleAlternativeArgs.
if ( ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallKeyword)) != null))
{
return this.BindRuleAlternativeArgs(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}
/*
 * Body of closure.
 */
public Flowable BindRuleAlternativeArgs(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Binds FunRef and Cancel in the same way as BindRuleTwoArgs, so either form sets Cancel.
if ( ((exp.Length() == 2)))
{
cframe = cframe.addBinding(new Binding(SymbolRegistry.FunRef, exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolRegistry.Cancel, exp.car));
exp = exp.cdr;
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}
public override ClosureAtom getcopy(Environment env)
{
// A copy keeps the closure kind but captures the given environment; the constructor does not use
// globals.
return new QueryClosure5(this.closureid, env, null);
}
}
}
