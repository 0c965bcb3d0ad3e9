/*
 * Implements four pattern-directed rewrite rules on a closure atom, picked by closureid, that
 * match s-expression arguments shaped like VbSubDecl and VbArg terms and build new terms from the
 * matched pieces. apply runs the id's matcher, which yields either KStream.theEmptyStream or a
 * Frame of symbol bindings, then runs the body in the closure's environment adjoined with that
 * frame, calling functions looked up by symbol to assemble the result. Matchers chain through
 * flatmap and interleave using GenericInternalFunction and GenericPromise objects that carry a
 * numeric label and a state array back into call, which resumes the matching step. Segment
 * matchers walk a list one position at a time, keeping a mutable SegmentAtom over the elements
 * already passed, so a search can resume at the next position. When nothing matches, apply returns
 * the empty stream for CallXOperator, hands back a symbol expression unchanged, and throws for
 * anything else.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq{
/// <summary>
/// Closure atom whose behaviour is set entirely by closureid; the same class serves all four rules,
/// and getcopy keeps the id when rebinding to a new environment.
/// </summary>
[System.Serializable()]
public class QueryClosure7 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Entry matcher for rule 3: accepts an argument list holding exactly one VbSubDecl term with seven
/// arguments and returns the Frame binding those seven fields, or the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// True only for a one-element list: nil fails the first test and any list with a second element
// fails the cdr test, so (x) passes while () and (x y) return the empty stream.
if (! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
// Matching starts from the empty PairFrame, so the resulting frame holds only this rule's
// bindings.
return MatchFunctorArguments(exp.car,theFrame,env,globals);
}
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Checks the single argument against the VbSubDecl functor and, on success, hands its argument
/// list (the cdr after the functor) to the seven-field binder.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// A non-null result from wfeFunctorCheckExpression is cast to Compound, so its car is taken as the
// functor and its cdr as the arguments; null means no match.
if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbSubDecl) ) != null )
{
return BindSevenFieldFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Binds the seven VbSubDecl arguments by position; any other count gives the empty stream, so a
/// declaration with six or eight parts never matches rule 3.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenFieldFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( exp.Length() == 7 )
{
// Order is fixed: Modifiers, Type, MethodName, Args, Imps, Body, HandlesName. ExecuteQuery
// rebuilds the declaration in this same order, so the two must change together.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
// The Frame itself is returned as the Flowable result; apply takes getHead of it before adjoining
// it to the environment.
return cframe;}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Body of rule 3: first rewrites Body in place, then returns a Seq wrapping a call to
/// ChangeRubyEventParamsToWfcEvents with a new two-argument segment and the rebuilt VbSubDecl.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Sets Body to Seq applied to RubyEventTdbgColIndexParameterCorrection(ListItemC, Args),
// crossAppended with Body's elements; forceAllSolutions runs the assignment now, so the lookup of
// Body in the return expression below sees the new value.
env.setVariable(SymbolRegistry.Body,env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventTdbgColIndexParameterCorrection).apply(((Sexp)SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals)).forceAllSolutions();
// The segment holds two VbArg terms, each of the form (FALSE, Constructor(x), operand): one built
// from NewEventSenderArg with NilOperand and one from NewEventArgs with ListItemC. The declaration
// keeps its other six fields and takes the updated Body.
return env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventSenderArg).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventArgs).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable)Compound.nil))))))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
}

/// <summary>
/// Entry matcher for rule 2: requires exactly two arguments and binds EventParamName to the first
/// and Args to the second, starting from an empty frame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoFieldFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( exp.Length() == 2 )
{
theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventParamName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
return theFrame;}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Body of rule 2; all work is done in SolveWithFrame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTopLevelQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return SolveWithFrame(env,globals);
}

/// <summary>
/// Looks inside the value bound to Args for a segment holding one VbArg with three parts, and if
/// found returns a Segment holding one Def; otherwise returns an empty Segment call.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Only the head of the Args value is examined; it must be a SegmentAtom for the match below to
// succeed.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp iseg = env.lookupVariable(SymbolRegistry.Args).getHead();
Flowable aTest;
aTest = null;
Frame preresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The match starts from an empty frame; success yields a Frame binding F1, Type1 and
// ValueVariable.
if( ( aTest = MatchSegmentExpression(iseg,preresult,env,globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
// Adjoining the new frame makes ValueVariable visible to the lookups in the expression built next.
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aTest.getHead());
// Builds Segment(Def(ValueVariable, Integer(), DotKeyword(IdKeyword(EventParamName),
// IdKeyword(ValueVariable)))): Def gets three arguments, and DotKeyword joins the event parameter
// name with the matched value variable.
return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.ValueVariable).crossCons(env.lookupVariable(SymbolRegistry.Integer).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.ValueVariable).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
}else{
// On a failed match an empty frame is adjoined, so the Segment lookup below still resolves through
// the closure's environment.
aTest = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)aTest.getHead());
// Segment is called with no arguments, giving the result for an Args value that is not a one-VbArg
// segment.
return env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil,(Flowable)null,globals);
}

}

/// <summary>
/// Succeeds only when the expression is a SegmentAtom, and then matches that segment's element
/// list; any other expression gives the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
{
return MatchSegmentElements((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The segment must contain exactly one element, which is passed on to the VbArg functor check.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
return MatchFunctorElements(exp.car,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The single segment element must be a VbArg term; its arguments go to the three-field binder.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElements(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArg) ) != null )
{
return BindThreeFieldFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Binds exactly three VbArg arguments in order to F1, Type1 and ValueVariable; any other count
/// gives the empty stream. Of the three, SolveWithFrame reads only ValueVariable.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeFieldFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( exp.Length() == 3 )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ValueVariable,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
return cframe;}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Entry matcher for rule 1: matches the first argument as a Sender-plus-VbArg condition segment,
/// then for each resulting frame matches the remaining arguments as a single VbSubDecl through call
/// label 8.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
{
// Each frame from the first argument is passed to MatchGoalFunctor with args.cdr, the environment
// and globals as state, so every way of matching the first part is tried against the rest.
return EvaluateFirstCondition(exp.car,theFrame,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,8,exp.cdr,env,globals));
}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Requires the remaining arguments after the first to be exactly one element, which must then
/// match a VbSubDecl term.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
return MatchGoalFunctorElements(exp.car,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The VbSubDecl arguments are handed to BindGoalArguments, which walks them one element at a time
/// rather than checking a fixed length first.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalFunctorElements(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbSubDecl) ) != null )
{
return BindGoalArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Binds Modifiers, Type and MethodName to the first three arguments, matches the fourth as a
/// segment of two VbArg terms, and leaves the rest to BindGoalTriple via label 7. Running out of
/// elements at any step gives the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool term1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if( ! term1 )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
term1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if( ! term1 )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
term1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if( ! term1 )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
term1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if( ! term1 )
{
// For each frame from the fourth argument, label 7 receives the elements after it, which must
// number exactly three.
return MatchGoalSegment(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,exp.cdr,env,globals));
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
}

/// <summary>
/// Binds the last three VbSubDecl arguments to Imps, Body and Handles; with the four before them a
/// match needs seven arguments in all.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( exp.Length() == 3 )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Handles,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
return cframe;}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The fourth VbSubDecl argument must be a SegmentAtom; its elements are matched by
/// ExpandSegmentGoals.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
{
return ExpandSegmentGoals((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The segment must be non-empty; its first element is matched as a VbArg whose last part passes
/// StringQ, and each frame from that is matched against the remaining elements through label 6.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) )
{
// Label 6 sends exp.cdr to MatchFirstGoal, which demands exactly one more VbArg, so the segment
// holds two VbArg terms in total.
return MatchPredicateHead(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,exp.cdr,env,globals));
}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The elements after the first VbArg must be exactly one, which must itself be a VbArg term.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
return MatchFirstGoalFunctor(exp.car,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The second VbArg's arguments are scanned by InterleaveGoalSequence to split off their last
/// element.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArg) ) != null )
{
return ExpandGoalSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the scan with both the cursor and the segment start set to the full argument list.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveGoalSequence(exp,exp,cframe,env,globals);
}

/// <summary>
/// Splits the list into all elements before the last (bound to Props2) and the last element (bound
/// to Response), keeping only splits whose Response passes StringQ. For (a b c) the scan passes a
/// and b, and the tail (c) matches, so Props2 covers a and b and Response is c.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveGoalSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// preFrame is the frame before Props2 is bound; the resumption stores it so the resumed scan binds
// a new shadow instead of stacking a second Props2.
Zenletia.Kablok.Runtime.evaluator.environments.Frame preFrame = cframe;
Flowable candidate;
candidate = null;
// shadow spans iseg up to the cursor, and cframe holds a binding to this same object, so moving
// its end with setEnd changes what Props2 refers to without rebinding.
SegmentAtom shadow = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Props2,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)shadow)));
// ProcessGoalHead succeeds only on a one-element tail, so each earlier position fails and the
// cursor moves on until the last element is reached.
while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
{
if( ( candidate = ProcessGoalHead(exp,cframe,env,globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
// The first hit is returned at once, interleaved with a promise (label 5) that resumes the scan
// one position past exp, so more splits are produced only when the stream is read further.
return candidate.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,exp,iseg,preFrame,env,globals));
}else{
// Advancing the cursor and the shadow's end together keeps Props2 equal to the elements already
// passed.
exp = exp.cdr;
shadow.setEnd(exp);
}
}
// Reached with exp at nil, either for an empty list or after a resumption past the last element;
// ProcessGoalHead then returns the empty stream.
return ProcessGoalHead(exp,cframe,env,globals);
}

/// <summary>
/// Accepts only a one-element list, binds Response to that element and then filters the frame by
/// the StringQ test.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
return CombineGoalResults(AddSegmentBinding(exp.car,cframe,env,globals),env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Turns a candidate frame into a stream of accepted frames by evaluating StringQ(Response) in an
/// environment extended with that frame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineGoalResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable anssuc;
if( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
anssuc = null;
// The check runs with the candidate's bindings adjoined, so Response resolves to the element just
// matched.
anssuc = ApplyRuleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if( anssuc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
anssuc = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
// A single answer keeps the frame unless the answer is FALSE; with several answers, label 4 keeps
// the frame once for each answer that is not FALSE and drops the FALSE ones.
if( anssuc.isSingletonStream() )
{
if( ! ( anssuc == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) )
{
anssuc = matchresult;
}else{
anssuc = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}else{
// Label 4 carries the matched frame as its state so it can be returned for each accepted answer.
anssuc = anssuc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,matchresult)); 
}
}
return anssuc;
}

/// <summary>
/// Applies StringQ to the value bound to Response; its result is used only as a test.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolRegistry.StringQ).apply(env.lookupVariable(SymbolRegistry.Response).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
}

/// <summary>
/// Adds the Response binding to the frame already holding Props2 and returns the extended frame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Response,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
return cframe;
}

/// <summary>
/// Counterpart of MatchFirstGoalFunctor for the first VbArg of the declaration's argument segment:
/// checks the VbArg functor and scans its arguments.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPredicateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArg) ) != null )
{
return ExpandPredicateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the predicate scan with cursor and segment start both at the full argument list.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPredicateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleavePredicateSequence(exp,exp,cframe,env,globals);
}

/// <summary>
/// Same scan as InterleaveGoalSequence but binds Props1 to the elements before the last and
/// DataError to the last, resuming through label 3.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleavePredicateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame preFrame = cframe;
Flowable candidate;
candidate = null;
SegmentAtom shadow = new SegmentAtom(iseg,exp);
// As with Props2, this binding points at the shadow object, which setEnd later moves.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Props1,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)shadow)));
while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
{
if( ( candidate = ProcessPredicateHead(exp,cframe,env,globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
// Label 3 resumes from exp.cdr with the frame that has no Props1 binding.
return candidate.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,3,exp,iseg,preFrame,env,globals));
}else{
exp = exp.cdr;
shadow.setEnd(exp);
}
}
// Only reached when the cursor is nil, so the result is the empty stream.
return ProcessPredicateHead(exp,cframe,env,globals);
}

/// <summary>
/// Accepts only a one-element tail, binds DataError to it and filters the frame by
/// StringQ(DataError).
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessPredicateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
return CombinePredicateResults(BindPredicateTerm(exp.car,cframe,env,globals),env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Same filtering as CombineGoalResults, testing DataError and using label 2 for answers with
/// several results.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombinePredicateResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable anssuc;
if( matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
anssuc = null;
// The frame is adjoined first so DataError resolves to the element just bound.
anssuc = ApplyPredicateRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
if( anssuc == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
anssuc = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
if( anssuc.isSingletonStream() )
{
if( ! ( anssuc == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ) )
{
anssuc = matchresult;
}else{
anssuc = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}else{
// Label 2 keeps the matched frame for each answer that is not FALSE.
anssuc = anssuc.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,matchresult)); 
}
}
return anssuc;
}

/// <summary>
/// Applies StringQ to the value bound to DataError.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPredicateRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolRegistry.StringQ).apply(env.lookupVariable(SymbolRegistry.DataError).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
}

/// <summary>
/// Adds the DataError binding to the frame holding Props1.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPredicateTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DataError,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
return cframe;
}

/// <summary>
/// Matches the first argument of rule 1 as a condition segment and then, through label 1, binds
/// NewArgList to that whole argument in each resulting frame.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Flowable eseq;
eseq = null;
eseq = MatchSegmentCondition(exp,cframe,env,globals);
// The unmatched first argument is kept in the label 1 state, so NewArgList holds the original
// segment, not its parts.
return eseq.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,exp,env,globals));
}

/// <summary>
/// Binds NewArgList; RunRuleQuery uses it as the argument list of the rebuilt declaration.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NewArgList,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
return cframe;
}

/// <summary>
/// The first argument must be a SegmentAtom; otherwise rule 1 fails at once.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom )
{
return MatchConditionSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The segment must hold exactly two elements: the first is bound to Sender and the second must be
/// a VbArg term. An empty segment or a third element gives the empty stream.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
bool term1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
if( ! term1 )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Sender,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
exp = exp.cdr;
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
// Here the check is that exactly one element remains after Sender.
term1 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil );
if( ! term1 )
{
return MatchConditionFunctor(exp.car,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// The second segment element must be a VbArg term whose arguments are then split by
/// InterleaveConditionSequence.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.VbArg) ) != null )
{
return ExpandConditionElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Starts the condition scan with cursor and segment start both at the full VbArg argument list.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConditionElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return InterleaveConditionSequence(exp,exp,cframe,env,globals);
}

/// <summary>
/// Splits the VbArg arguments into Sts, the elements before the last, and ArgsName, the last
/// element, with no further test; for a list of n elements (n at least 1) exactly one split
/// succeeds, and an empty list gives none.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveConditionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame preFrame = cframe;
Flowable candidate;
candidate = null;
SegmentAtom shadow = new SegmentAtom(iseg,exp);
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Sts,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)shadow)));
while( exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
{
if( ( candidate = BindFinalCondition(exp,cframe,env,globals) ) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
// Label 0 resumes from exp.cdr with the frame lacking Sts; since only a one-element tail matches,
// that resumption yields nothing more.
return candidate.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,iseg,preFrame,env,globals));
}else{
exp = exp.cdr;
shadow.setEnd(exp);
}
}
// Only reached with the cursor at nil, giving the empty stream.
return BindFinalCondition(exp,cframe,env,globals);
}

/// <summary>
/// Accepts only a one-element tail and binds ArgsName to its element.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalCondition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ArgsName,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return cframe;}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Body of rule 1: may prepend a Long Def for DataError and then one for Response to Body, and
/// returns a VbSubDecl whose argument list is NewArgList and whose body is simplified.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable expression;
expression = null;
// lenv, symb and prefs3 are env, Body and the Seq function taken before Body is reassigned, and
// the first update uses them.
Zenletia.Kablok.Runtime.evaluator.environments.Environment lenv = env;
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom symb = SymbolRegistry.Body;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable prefs3 = env.lookupVariable(SymbolRegistry.Seq);
Zenletia.Kablok.Runtime.evaluator.streams.Flowable subexp;
// FindId(DataError, Body) decides whether a declaration is added; a head other than FALSE counts
// as found.
if( env.lookupVariable(SymbolRegistry.FindId).apply(env.lookupVariable(SymbolRegistry.DataError).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
{
// The one-element operand list for IdKeyword is built on first use and stored in a static field of
// SymbolAtomTable, so later calls reuse the same list.
Compound idOperands = SymbolAtomTable.IdKeywordOperandList;
if( idOperands == null )
{
idOperands = new Compound((Sexp)SymbolAtomTable.IdKeywordOperand,(Compound)Compound.nil);
SymbolAtomTable.IdKeywordOperandList = idOperands;
}
// Builds DefList(Segment(), Segment(Def(DataError, Long(), IdKeyword(IdKeywordOperand)))); when
// DataError is not found, Nop() is used instead.
subexp = env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.DataError).crossCons(env.lookupVariable(SymbolRegistry.Long).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(idOperands,(Flowable)null,globals).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}
else
{ subexp = env.lookupVariable(SymbolRegistry.Nop).apply((Compound)Compound.nil,(Flowable)null,globals); }
// Body becomes Seq of subexp followed by Body's elements, and is forced now so the next FindId and
// later lookups see it.
lenv.setVariable(symb,prefs3.apply(subexp.crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals)).forceAllSolutions();
// Same test for Response against the updated Body; when found, the Def gives Response type Long
// with ListItemG as its value.
if( env.lookupVariable(SymbolRegistry.FindId).apply(env.lookupVariable(SymbolRegistry.Response).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE )
{ subexp = env.lookupVariable(SymbolRegistry.DefList).apply(env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.Response).crossCons(env.lookupVariable(SymbolRegistry.Long).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemG).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals); }
else
{ subexp = env.lookupVariable(SymbolRegistry.Nop).apply((Compound)Compound.nil,(Flowable)null,globals); }
// Second prepend, again forced before Body is read for the result.
env.setVariable(SymbolRegistry.Body,env.lookupVariable(SymbolRegistry.Seq).apply(subexp.crossCons(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals)).forceAllSolutions();
// Rebuilds VbSubDecl with Modifiers, Type, MethodName, NewArgList, Imps,
// SimplifyDeclarationsAndAssigns(Body) and the Handles value crossAppended as the tail.
expression = env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.NewArgList).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.SimplifyDeclarationsAndAssigns).apply(env.lookupVariable(SymbolRegistry.Body).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.Handles).crossAppend((Flowable)Compound.nil))))))),(Flowable)null,globals);
return expression;
}

/// <summary>
/// Entry matcher for rule 0: accepts exactly one argument and binds it to SubDecl.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( ! ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ! ( exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) ) )
{
theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SubDecl,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
return theFrame;}

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}

/// <summary>
/// Body of rule 0: calls ChangeRubyErrorEventParamsToWfcEvents with the same two-VbArg
/// sender/event-args segment that rule 3 builds and the matched SubDecl; unlike rule 3, no Seq
/// wrapper is added.
/// </summary>
public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleOutput(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(SymbolRegistry.ChangeRubyErrorEventParamsToWfcEvents).apply(env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventSenderArg).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(env.lookupVariable(SymbolRegistry.NewEventArgs).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(SymbolRegistry.SubDecl).crossCons((Flowable)Compound.nil)),(Flowable)null,globals);
}

/// <summary>
/// Resumption point for every GenericInternalFunction and GenericPromise created here. label picks
/// the step, state holds the values given when the object was created in their order, and arg is
/// the stream element being processed (usually a Frame).
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retvalue = null;
switch (label)
{
// Label 10 finishes rule 3 for one frame when apply is called with CallXOperator; env here is the
// closure's own environment, and state[0] is globals.
case 10:
// The adjoined environment is stored in the static InternalFunction.addjoinresult before being
// passed on, so that field holds the last environment built here.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());{
 retvalue = ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
}
break;
// Label 9 does the same for rule 1, running RunRuleQuery in the environment extended with the
// frame.
case 9:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());{
 retvalue = RunRuleQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
}
break;
// Label 8 continues rule 1 after the first argument matched: state[0] is the remaining argument
// list and arg is the frame so far.
case 8:
{
 retvalue = MatchGoalFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}
break;
// Label 7 binds the last three VbSubDecl arguments, state[0] being what follows the argument
// segment.
case 7:
{
 retvalue = BindGoalTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}
break;
// Label 6 matches the second VbArg of the argument segment, state[0] being the segment elements
// after the first.
case 6:
{
 retvalue = MatchFirstGoal(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}
break;
// Label 5 resumes the Props2/Response scan one element past the last match, using the saved
// segment start and preFrame.
case 5:
{
 retvalue = InterleaveGoalSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
}
break;
// Label 4 keeps the saved frame for a StringQ answer other than FALSE and returns the empty stream
// directly for FALSE.
case 4:
bool term1 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
if( ! term1 )
{
 retvalue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
// Label 3 resumes the Props1/DataError scan one element past the last match.
case 3:
{
 retvalue = InterleavePredicateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
}
break;
// Label 2 is the DataError counterpart of label 4; term1 is the variable declared in the label 4
// section.
case 2:
term1 = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
if( ! term1 )
{
 retvalue = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0]);
}else{ return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
break;
// Label 1 binds NewArgList, state[0] being the whole first argument of rule 1.
case 1:
{
 retvalue = BindResultTerm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
}
break;
// Label 0 resumes the Sts/ArgsName scan one element past the last match.
case 0:
{
 retvalue = InterleaveConditionSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
}
break;
}
// An unknown label leaves retvalue null.
return retvalue;
}
/// <summary>
/// Selects which of the four rules apply runs; set by the constructor and copied by getcopy.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals parameter is not stored; only the environment goes to the base class and the id is
/// kept.
/// </summary>
public QueryClosure7(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
base(env)
{
closureid = cid;
}

/// <summary>
/// Runs the rule chosen by closureid on args. exp is the calling expression: CallXOperator asks for
/// every match as a stream, any other value uses only the first match and sets what is returned
/// when nothing matches.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
Flowable f = null;
// An id outside 0 to 3 matches no case, leaving f and retVal null, so null is returned.
switch(closureid)
{
case 3:
// Rule 3: one VbSubDecl argument with seven parts.
if( (  ( f = MatchFirstArgument(args,env,globals) ) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ) )
{
// Without CallXOperator only the head frame is used, so at most one rewrite is produced.
if( ! ( exp == SymbolRegistry.CallXOperator ) )
{
retVal = ExecuteQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()),globals);
}else{
// With CallXOperator each frame goes through label 10, giving one result per match.
retVal = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,globals));
}

}

break;
// Rule 2: two arguments, with the result built by SolveWithFrame; there is no CallXOperator
// branch, so only the first frame is used.
case 2:
if( (  ( f = BindTwoFieldFrame(args,env,globals) ) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ) )
{
retVal = ExecuteTopLevelQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()),globals);
}

break;
case 1:
// Rule 1: a condition segment followed by one VbSubDecl; because of the segment scans and StringQ
// filtering, f can hold more than one frame.
if( (  ( f = ExpandHeadThenRest(args,env,globals) ) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ) )
{
if( ! ( exp == SymbolRegistry.CallXOperator ) )
{
retVal = RunRuleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()),globals);
}else{
// With CallXOperator every frame is rewritten through label 9.
retVal = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,globals));
}

}

break;
case 0:
// Rule 0: one argument bound to SubDecl and passed to EvaluateRuleOutput.
if( (  ( f = BindRuleHead(args,env,globals) ) !=  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream  ) )
{
retVal = EvaluateRuleOutput(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)f.getHead()),globals);
}

break;
}

// Reached with f empty only when the chosen rule's matcher failed; a successful match has already
// set retVal.
if( f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
{
// A failed match under CallXOperator yields no solutions instead of an error.
if( exp == SymbolRegistry.CallXOperator )
{
retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}else{
// A SymbolAtom expression is returned unchanged as the result.
if( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom )
{
retVal = exp;
}else{
// Any other expression that no rule matches raises OutOfTheLanguageException carrying that
// expression.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}

return retVal;
}

/// <summary>
/// Returns a closure with the same rule id bound to the given environment; globals is passed as
/// null, and the constructor does not use it.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new QueryClosure7(closureid,env,null);
}
}
}
