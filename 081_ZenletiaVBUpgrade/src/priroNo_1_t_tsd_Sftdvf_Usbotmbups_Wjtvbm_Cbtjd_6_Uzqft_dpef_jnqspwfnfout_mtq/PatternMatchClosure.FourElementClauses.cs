/*
 * Turns one argument expression into a replacement expression by trying a fixed series of pattern
 * clauses on it and building the output from the first clause that matches. BindOperand puts the
 * call's first element in a new frame as Args. EvaluateClauses reads Args and runs each matcher
 * from an empty frame. It adjoins the winning frame to the environment and assembles a nested call
 * from functions looked up there. For the four-element segment clause, BindFourElements binds P,
 * Format, Firstday and Firstweek, and MatchElements requires any further elements to pass the
 * AmpDefaultValue functor check with no arguments. Matchers signal failure by returning
 * KStream.theEmptyStream.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using mutils = Zenletia.Kablok.Runtime.matcher.MUtils;
using wfehelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{

public partial class PatternMatchClosure : ClosureAtom
{
	public Flowable BindOperand(Compound exp, Environment env, Globals globals)
	{
// Only a two-element expression binds; its first element becomes Args in a fresh frame, and any
// other length yields the empty stream.
if (exp.Length() == 2) { Frame frame = PairFrame.nil;
frame = frame.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
exp = exp.cdr;
exp = exp.cdr;
return frame;
}
else { return KStream.theEmptyStream;
}
}
#region InternalFunction Implementation
	public Flowable Evaluate(Environment env, Globals globals)
	{
			// Delegates to EvaluateClauses, which expects Args to be bound in the environment, as
			// BindOperand does.
			return EvaluateClauses(env, globals);
	}
#endregion
#region Hpams Implementation
	public Flowable EvaluateClauses(Environment env, Globals globals)
	{
	// Only the head of the Args value is matched, and every matcher starts from the same empty
	// frame, so bindings from a failed clause never carry into the next one.
	Sexp subject = env.lookupVariable(SymbolCatalog.Args).getHead();
	Flowable match = null;
	Frame emptyFrame = PairFrame.nil;
// Clause order is the priority: the first matcher whose stream is not empty wins, and only the
// head frame of that stream is adjoined, so other alternatives in the stream are ignored.
if (!((match = MatchToStringPattern(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Builds ColonFuncall(ColonDot(ForceToScalar(P), ColonId(ToString name))). The ToString name list
// is built on first use, stored in VbNameMappings.PendingCompound169 and reused on later calls.
return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound169!=null)
                                              ? VbNameMappings.PendingCompound169
                                              : (VbNameMappings.PendingCompound169= new Compound((Sexp)VbNameMappings.ToStringName, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals); }
else
if (!((match = MatchValueStringPattern(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Returns the ValueString binding from the matched frame as is.
return env.lookupVariable(SymbolCatalog.ValueString); }
else
if (!((match = ProcessSegmentAtom(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Same shape as the first clause, but P is forced to the type AmpString yields, and the member is
// ToUpperName when EqQ finds CompChar equal to CharGreaterThan, ToLowerName otherwise; any head
// other than Globals.FALSE counts as true.
return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply(((env.lookupVariable(SymbolCatalog.EqQ).apply(((Sexp)VbNameMappings.CharGreaterThan).crossCons(env.lookupVariable(SymbolCatalog.CompChar).crossCons(Compound.nil)), (Flowable)null, globals).getHead()!=Globals.FALSE)
                                                          ? (Flowable)VbNameMappings.ToUpperName
                                                          : VbNameMappings.ToLowerName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals); }
else
if (!((match = EvaluateSegmentItems(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Like the first clause, but ColonFuncall also receives the Result binding as an argument after
// the dotted member.
return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound169!=null)
                                              ? VbNameMappings.PendingCompound169
                                              : (VbNameMappings.PendingCompound169= new Compound((Sexp)VbNameMappings.ToStringName, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Result).crossCons(Compound.nil)), (Flowable)null, globals); }
else
if (!((match = EvaluateSegmentAtom(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Forces P to the type AmpDate yields before the ToString member call, and passes Result as its
// argument.
return env.lookupVariable(SymbolCatalog.ColonFuncall).apply(env.lookupVariable(SymbolCatalog.ColonDot).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ColonId).apply((VbNameMappings.PendingCompound169!=null)
                                              ? VbNameMappings.PendingCompound169
                                              : (VbNameMappings.PendingCompound169= new Compound((Sexp)VbNameMappings.ToStringName, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Result).crossCons(Compound.nil)), (Flowable)null, globals); }
else
if (!((match = MatchSegmentAtom(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Hands the extended environment to DefineClosureBindings, whose result is this clause's output.
return DefineClosureBindings(env, globals); }
else
if (!((match = EvaluateSegment(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Fetches the project option named by GenerateCsName and compares it with TrueText through EqualQ.
// If they differ the result is nil; otherwise it emits StringsHelperName.FormatName(scalar P,
// Format forced to the AmpString type) through the ScPlusFunCall executor taken from StarHelpers.
return env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.CrsprojectinfoGetoption).apply(env.lookupVariable(SymbolCatalog.Getproject).apply(Compound.nil, (Flowable)null, globals).crossCons(VbNameMappings.GenerateCsName.crossCons(Compound.nil)), (Flowable)null, globals).crossCons(VbNameMappings.TrueText.crossCons(Compound.nil)), (Flowable)null, globals).getHead()
                              ==Globals.FALSE
                              ? Compound.nil
                              : mutils.the_sexecuting(SymbolCatalog.ScPlusFunCall, env.lookupVariable(SymbolCatalog.StarHelpers)).apply(VbNameMappings.StringsHelperName.crossCons(VbNameMappings.FormatName.crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Format).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)))), (Flowable)null, globals); }
else
if (!((match = MatchSegment(subject, emptyFrame, env, globals)) == KStream.theEmptyStream))
{env = env.adjoin((Frame)match.getHead());
// Same option test and helper call as the clause above, plus two arguments: Firstday forced to the
// VbDayOfWeek type and Firstweek forced to VbFirstWeekOfYear. Each type list is cached on first
// use in PendingCompound145 and PendingCompound144. When no clause matches, the final else returns
// nil.
return (env.lookupVariable(SymbolCatalog.EqualQ).apply(env.lookupVariable(SymbolCatalog.CrsprojectinfoGetoption).apply(env.lookupVariable(SymbolCatalog.Getproject).apply(Compound.nil, (Flowable)null, globals).crossCons(VbNameMappings.GenerateCsName.crossCons(Compound.nil)), (Flowable)null, globals).crossCons(VbNameMappings.TrueText.crossCons(Compound.nil)), (Flowable)null, globals).getHead()!=Globals.FALSE)
        ? mutils.the_sexecuting(SymbolCatalog.ScPlusFunCall, env.lookupVariable(SymbolCatalog.StarHelpers)).apply(VbNameMappings.StringsHelperName.crossCons(VbNameMappings.FormatName.crossCons(env.lookupVariable(SymbolCatalog.ForceToScalar).apply(env.lookupVariable(SymbolCatalog.P).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Format).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply((VbNameMappings.PendingCompound145!=null)
                                                                                                                                                                                                            ? VbNameMappings.PendingCompound145
                                                                                                                                                                                                            : (VbNameMappings.PendingCompound145= new Compound((Sexp)VbNameMappings.VbDayOfWeekName, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Firstday).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpType).apply((VbNameMappings.PendingCompound144!=null)
                                                                                                                                                                                                                                                         ? VbNameMappings.PendingCompound144
                                                                                                                                                                                                                                                         : (VbNameMappings.PendingCompound144= new Compound((Sexp)VbNameMappings.VbFirstWeekOfYearName, (Compound)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Firstweek).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil)))))), (Flowable)null, globals)
        : Compound.nil; }
else { return Compound.nil; }
}
	public Flowable MatchSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	// Only a SegmentAtom qualifies; its element list goes to BindFourElements, and any other
	// expression fails this clause.
	if (exp is SegmentAtom)
	{return BindFourElements(((Sexp)exp).segmentValue(), cframe, env, globals); }
	else
	{return KStream.theEmptyStream; }
	}
	public Flowable BindFourElements(Compound exp, Frame cframe, Environment env, Globals globals)
	{
// Binds the first four elements in order to P, Format, Firstday and Firstweek. Example: a
// three-element segment passes three checks, meets nil at the fourth and returns the empty stream,
// so EvaluateClauses falls through to nil.
if (!(exp==Compound.nil))
  {cframe = cframe.addBinding(new Binding(SymbolCatalog.P, (Flowable)exp.car));
exp = exp.cdr; }
else
{return KStream.theEmptyStream; }
if (!(exp == Compound.nil))
{cframe = cframe.addBinding(new Binding(SymbolCatalog.Format, (Flowable)exp.car));
exp = exp.cdr; }
else
{return KStream.theEmptyStream; }
if (!(exp==Compound.nil))
  {cframe = cframe.addBinding(new Binding(SymbolCatalog.Firstday, (Flowable)exp.car));
exp = exp.cdr; }
else
{return KStream.theEmptyStream; }
if (!(exp == Compound.nil))
{cframe = cframe.addBinding(new Binding(SymbolCatalog.Firstweek, (Flowable)exp.car));
exp = exp.cdr; }
else
{return KStream.theEmptyStream; }
// The rest after four elements is passed both as the list to walk and as iseg; with exactly four
// elements it is nil, the loop is skipped and the four-binding frame is returned.
return MatchElements(exp, exp, cframe, env, globals);
	}
	public Flowable MatchElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
	Flowable match = null;
	Frame currentFrame = cframe;
	// Each remaining element must match in turn. A singleton result becomes the working frame and
	// the walk continues.
	while (!(exp == Compound.nil))
	{
// A failing element leaves exp non-nil, so FinishMatch2 returns the empty stream and the whole
// segment fails.
if (!((match = MatchElement(exp.car, currentFrame, env, globals)) == KStream.theEmptyStream))
{exp = exp.cdr;
// A stream with several frames ends the loop: it is flatmapped through this closure's delayed call
// tagged 51, which gets the already advanced rest, iseg, env and globals.
if (match.isSingletonStream()) { currentFrame = (Frame)match.getHead(); }
else { return match.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 51, new Object[]{
                  exp, iseg, env, globals
  }));
}
}
else { return FinishMatch2(exp, cframe, env, globals); }
	}
	// Reached only once the list is exhausted, so FinishMatch2 returns the frame given to
	// MatchElements.
	return FinishMatch2(exp, cframe, env, globals);
	}
	public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	// An element matches only through the AmpDefaultValue functor check.
	return MatchFunctorExpression(exp, cframe, env, globals); 
	}
	public Flowable FinishMatch2(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// Success means the list was fully consumed: nil returns the frame itself as the match, and
	// anything left returns the empty stream.
	if (exp==Compound.nil)
	{return cframe; }
	else
	{return KStream.theEmptyStream; }
	}
	public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
	// wfeFunctorCheckExpression must return non-null for AmpDefaultValue; its result is treated as
	// a Compound and its arguments after the functor go to MatchEnd.
	if (!((exp = wfehelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpDefaultValue)) == null))
	{return MatchEnd(((Compound)exp).cdr, cframe, env, globals); }
	else
	{return KStream.theEmptyStream; }
	}
	public Flowable MatchEnd(Compound exp, Frame cframe, Environment env, Globals globals)
	{
	// The functor must carry no arguments. For example, a checked form with one argument leaves a
	// non-nil cdr and fails.
	if (exp==Compound.nil)
	{return cframe; }
	else
	{return KStream.theEmptyStream; }
	}
#endregion

}
}
