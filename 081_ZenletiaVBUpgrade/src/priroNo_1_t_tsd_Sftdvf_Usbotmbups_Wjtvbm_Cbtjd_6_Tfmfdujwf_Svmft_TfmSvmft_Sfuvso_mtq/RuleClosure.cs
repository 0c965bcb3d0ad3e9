/*
 * Implements five rewrite rules, chosen by closureid, that each match a one-element argument list
 * whose form is headed by a given functor symbol and rebuild that form with statements wrapped in
 * a ForceCreateReturnStatements call. apply runs the chosen rule's parse step, which walks the
 * arguments, binds pattern variables into a fresh frame and returns that frame or the empty
 * stream. The matching build step then adjoins the frame to the closure's environment, looks the
 * variables up and applies the functor to the rebuilt argument list. When exp is CallXOperator,
 * every match is rebuilt lazily through flatmap and call, which gets a label plus the saved
 * globals; the Case split also re-enters call with label 1 to produce further matches. The Switch
 * rule creates an id 3 instance of this class to rewrite each of its cases.
 */
using System;

using Zenletia.VBUpgrade;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq
{
/// <summary>
/// Rule closure whose behaviour is fixed by closureid: 0 Else, 1 Case, 2 Switch, 3 single-item
/// wrap, 4 Epair.
/// </summary>
[Serializable]
	public class RuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
/// <summary>
/// Epair rule entry: it goes on only when args is a one-element list, that is, not nil and with a
/// nil cdr; matching starts from the empty PairFrame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    return MatchFunctorForm(exp.car,cframe,env,globals);
}
else
{
    // Zero or several arguments mean no match.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Gives a non-empty result only when wfeFunctorCheckExpression accepts exp as headed by Epair; its
/// non-null result is then treated as a compound whose cdr is the argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CodeRuleSymbols.Epair))!=null)
{
    return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Needs exactly two arguments: for (Epair c s) the cdr is (c s), of Length 2. Condition is bound
/// to c and Statement to s, in that order. Each addBinding returns the extended frame, so the
/// result must be reassigned to cframe.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if (exp.Length()==2)
{
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Condition,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Statement,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    // The extended frame itself is the match result; apply and call recover it with getHead().
    return cframe;
}
else
{
    // Any other arity, such as (Epair c) or (Epair c s t), fails.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Rebuilds (Epair Condition (ForceCreateReturnStatements Statement)). env must already hold the
/// frame from BindPairArguments, or lookupVariable has no Condition or Statement to find.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // The inner apply wraps Statement in a one-item list; crossCons then puts Condition in front
    // of the list holding that result, giving Epair its two arguments.
    return 
        env.lookupVariable(CodeRuleSymbols.Epair).apply(
            env.lookupVariable(CodeRuleSymbols.Condition).crossCons(
                env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(
                    env.lookupVariable(CodeRuleSymbols.Statement).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            null,
            globals);
}
/// <summary>
/// Switch rule entry, with the same one-element-list guard as the other entries.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFunctorForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    return MatchSecondFunctor(exp.car,cframe,env,globals);
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts only forms headed by SwitchSymbol and passes their arguments on.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CodeRuleSymbols.SwitchSymbol))!=null)
{
    return BindHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Needs at least one argument. The first is bound to Expression, and the rest, possibly nil, goes
/// to BindSegmentTail as the cases.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Expression,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
}
else
{
    // (Switch) with no arguments fails.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
// exp is passed twice because the segment helpers take a start and a current position; here both
// are the remaining list.
return BindSegmentTail(exp,exp,cframe,env,globals);
}
/// <summary>
/// Binds SwitchCases to a segment running from exp to nil, which covers every remaining argument,
/// and returns the frame. This step has no failure branch, so the match is decided by the earlier
/// steps.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return 
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.SwitchCases,
        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Rebuilds (SwitchSymbol Expression case...). The cases come from applying MapSegment to a new id
/// 3 RuleClosure and the SwitchCases segment. crossAppend with nil turns the mapped result into a
/// list, which crossCons puts after Expression, so the cases become separate arguments rather than
/// one nested list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinedSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    // The id 3 closure is bound to this same env, so each call on it goes through ParseHeadBinding
    // and BuildHeadApplication.
    return 
        env.lookupVariable(CodeRuleSymbols.SwitchSymbol).apply(
            env.lookupVariable(CodeRuleSymbols.Expression).crossCons(
                env.lookupVariable(CodeRuleSymbols.MapSegment).apply(
                    new RuleClosure(3,env,globals).crossCons(
                        env.lookupVariable(CodeRuleSymbols.SwitchCases).crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
                    null,
                    globals).crossAppend(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            null,
            globals);
}
/// <summary>
/// Id 3 rule: any one-element argument list matches. XSymbol is bound to the element with no
/// functor check, so an item of any shape is accepted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseHeadBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return cframe;
}
else
{
    // Empty or multi-element argument lists fail.
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Produces (ForceCreateReturnStatements X).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildHeadApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return 
        env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(
            env.lookupVariable(CodeRuleSymbols.XSymbol).crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null,
            globals);
}
/// <summary>
/// Case rule entry, with the one-element-list guard.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    return MatchSegmentFunctor(exp.car,cframe,env,globals);
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts only forms headed by CaseSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CodeRuleSymbols.CaseSymbol))!=null)
{
    return BindSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Starts the split with start and current position both at the first argument, so Conditions at
/// first covers nothing.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return 
    BindSegmentAppend(exp,exp,cframe,env,globals);
}
/// <summary>
/// Splits the Case arguments into Conditions, the elements before the last, and Statement, the last
/// one. segSlot is bound once, and setEnd moves its end forward, so the frame sees the grown
/// segment without a new binding. For (a b s), the end moves from (a b s) to (b s) and then to (s),
/// where BindLastElement succeeds with Statement s and Conditions spanning a and b.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0=cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable join; Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segSlot=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp); cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Conditions,segSlot));
// Tries each suffix of the argument list in turn until nil.
while (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    // Only a one-element suffix can match, so the first success is always at the last element.
    if (!((join=BindLastElement(exp,cframe,env,globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
    // Returns this match joined by interleave with a promise that re-enters call with label 1. The
    // promise resumes after this suffix on cframe0, the frame before Conditions was bound, so a
    // later try starts with a fresh segment.
    return join.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,
        new object[]{exp,iseg,cframe0,env,globals}
    ));
}
// Moving exp and then calling setEnd keeps the bound segment ending exactly where the next try
// begins.
exp=exp.cdr;
    segSlot.setEnd(exp);
}
// Reached only with exp nil, so this gives the empty stream. An empty Case argument list fails
// here, and so does the label 1 continuation, which resumes at the nil after the last element.
return BindLastElement(exp,cframe,env,globals);
}
/// <summary>
/// Matches only a one-element list. Statement is bound to its element, on top of the frame that
/// already carries Conditions.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Statement,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return cframe;
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Rebuilds (CaseSymbol Conditions... (ForceCreateReturnStatements Statement)). crossAppend splices
/// the Conditions segment in front of the one-item list holding the wrapped statement.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return 
        env.lookupVariable(CodeRuleSymbols.CaseSymbol).apply(
            env.lookupVariable(CodeRuleSymbols.Conditions).crossAppend(
                env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(
                    env.lookupVariable(CodeRuleSymbols.Statement).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                    null,
                    globals).crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),
            null,
            globals);
}
/// <summary>
/// Else rule entry, with the one-element-list guard.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil; if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    return MatchFunctorCompound(exp.car,cframe,env,globals);
}
else
{
    return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Accepts only forms headed by ElseSymbol.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CodeRuleSymbols.ElseSymbol))!=null)
{
    return BindFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Needs exactly one argument, which is bound to Statement; (Else) and (Else a b) both fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{
    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Statement,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return cframe;
}
else
{
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Rebuilds (ElseSymbol (ForceCreateReturnStatements Statement)).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildListApplication(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    return 
        env.lookupVariable(CodeRuleSymbols.ElseSymbol).apply(
            env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(
                env.lookupVariable(CodeRuleSymbols.Statement).crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
                null,
                globals).crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),
            null,
            globals);
}
/// <summary>
/// Callback for the lazy paths. The GenericInternalFunction objects made in apply call it with
/// label 0, 2, 3 or 4 for each match frame, and the Case promise calls it with label 1. For build
/// labels, state[0] holds the globals saved in apply; for label 1, state holds the five values
/// captured in BindSegmentAppend.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
	Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
switch(label) {
// Each build label adjoins the matched frame, taken from the head of arg, to this closure's env.
// It writes the environment to the static addjoinresult slot and reads it back at once.
case 4:
{Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
// Label 4 serves the Epair rule, id 4.
return BuildPairApplication(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}
case 3:
{Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
// Label 3 serves the Switch rule, id 2, not the id 3 rule.
return BuildJoinedSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}
case 2:
{Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
// Label 2 serves the Case rule, id 1.
return BuildAppendApplication(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}
case 1:
{
// Resumes the Case split one element further on: state[0] is the suffix that last matched, so its
// cdr is the next position.
return BindSegmentAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
}
case 0:
{Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
// Label 0 serves the Else rule.
return BuildListApplication(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
}
}
// A label outside these cases returns null.
return result;
}
/// <summary>
/// Picks the rule that apply runs and the labels it hands to call; getcopy carries it into the
/// copy.
/// </summary>
public int closureid=0;
/// <summary>
/// Only cid is kept; env goes to the base class, and globals is not stored because apply and call
/// receive it on each call.
/// </summary>
public RuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
 	closureid	= cid;		
}
/// <summary>
/// Runs the rule chosen by closureid on args. On a match, a call whose exp is not CallXOperator
/// rebuilds from the first match frame only. With CallXOperator, each match is rebuilt lazily
/// through flatmap and call. The checks after the switch decide what a failed match returns.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable r=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr=null;
// An id outside 0 to 4 leaves pr and r null; the null checks below don't fire, so apply returns
// null.
switch (closureid)
{
	case 3:
 {
pr=ParseHeadBinding(args,env,globals);
if (!(pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
    // Id 3 has no CallXOperator branch: a match is rebuilt at once from its single frame.
    r=BuildHeadApplication(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr.getHead()),globals);
}
break;
}
case 4:
 {
pr=ParseSingleForm(args,env,globals);
if (!(pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
    if (!(exp==CodeRuleSymbols.CallXOperator))
{
    // pr.getHead() takes only the first match frame.
    r=BuildPairApplication(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr.getHead()),globals);
}
else
{
    // Label 4 makes call run BuildPairApplication on each frame.
    r=pr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4, 
    	new object[]{globals}));
}
}
break;
}
case 2:
 {
pr=ParseFunctorForm(args,env,globals);
if (!(pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
    if (!(exp==CodeRuleSymbols.CallXOperator))
{
    // Rebuilds from the first Switch frame only.
    r=BuildJoinedSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr.getHead()),globals);
}
else
{
    // Label 3 routes each Switch frame to BuildJoinedSegment.
    r=pr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3, 
    	new object[]{globals}));
}
}
break;
}
case 1:
 {
pr=ParseSegmentForm(args,env,globals);
if (!(pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
    if (!(exp==CodeRuleSymbols.CallXOperator))
{
    // The Case result can hold further frames through its promise, but only the first is rebuilt
    // here.
    r=BuildAppendApplication(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr.getHead()),globals);
}
else
{
    // Label 2 routes each Case frame, including those produced later by the label 1 promise, to
    // BuildAppendApplication.
    r=pr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2, 
    	new object[]{globals}));
}
}
break;
}
case 0:
 {
pr=ParseSingleCompound(args,env,globals);
if (!(pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{
    if (!(exp==CodeRuleSymbols.CallXOperator))
{
    // Rebuilds from the single Else frame.
    r=BuildListApplication(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr.getHead()),globals);
}
else
{
    // Label 0 routes Else frames to BuildListApplication.
    r=pr.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, 
    	new object[]{globals}));
}
}
break;
}
}
// With no match, CallXOperator gives an empty result. Otherwise a symbol passed as exp is returned
// unchanged, and any other exp raises OutOfTheLanguageException.
if (pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream && exp==CodeRuleSymbols.CallXOperator)
{
    r=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if (pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream && exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
    // Returns the symbol given as exp, not the arguments.
    r=exp;
}
else if (pr==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream && !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
{
    // Also reached when exp is null, since null is not a SymbolAtom.
    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
return r;
}
/// <summary>
/// Returns a rule with the same closureid bound to the given environment; globals is passed as
/// null, which the constructor does not use.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
 	return new RuleClosure(closureid,env,null);
}
}//class end
}//namespace end
