/*
 * Implements four built-in procedures as one closure class, where the integer id picks which body
 * apply runs. For each id, apply first checks the argument count and binds the arguments by
 * position into a new frame. It then adjoins that frame to the captured environment and runs a
 * body that defines more variables and calls other procedures looked up by symbol. A wrong count
 * yields the empty stream, and apply then falls back on the calling expression. The id 3 body also
 * searches a hint list lazily for epair entries, with call serving as the continuation for the
 * deferred steps.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_VtfsIjout_mtq {
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
[Serializable]
public class SpecialFormClosure : ClosureAtom {
/// <summary>
/// For id 3, binds exactly three arguments in order to SolutionName, ProjectPath and HintName; any
/// other count returns the empty stream, which apply treats as a mismatch.
/// </summary>
public Flowable ParseThreeArgumentFrame(Compound exp,Environment env,Globals globals) {
Frame frame = PairFrame.nil;
if (exp.Length() == 3) {
frame=((Frame)frame.addBinding(new Binding(Symbols.SolutionNameSymbol,((Flowable)exp.car))));
exp=exp.cdr;
frame=((Frame)frame.addBinding(new Binding(Symbols.ProjectPathSymbol,((Flowable)exp.car))));
exp=exp.cdr;
frame=((Frame)frame.addBinding(new Binding(Symbols.HintNameSymbol,((Flowable)exp.car))));
exp=exp.cdr;
return frame;
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// Selects the body that apply runs; ids 0 to 3 each have a case, and getcopy carries the id over
/// to the copy.
/// </summary>
public int closureid = 0;
public SpecialFormClosure(int cid,Environment env,Globals globals) : base(env) {
closureid = cid;
}
/// <summary>
/// Defines MigrationSolutionPath from the solution name, the project path and the global project
/// name, then RelativeProjectPath as RemovePrefix applied to that path and ProjectPath; each
/// definition is forced before the next line reads it.
/// </summary>
public Flowable ImportSolution(Environment env,Globals globals) {
(env.defineVariable(Symbols.MigrationSolutionPathSymbol,((Flowable)ImportUtils.wrapString(Utils.GetUpgradeSolutionPath(ImportUtils.unWrapAsString(env.lookupVariable(Symbols.SolutionNameSymbol)),ImportUtils.unWrapAsString(env.lookupVariable(Symbols.ProjectPathSymbol)),ImportUtils.unWrapAsString(env.lookupVariable(Symbols.ProjectNameGlobalSymbol))))))
as Sexp)
.forceAllSolutions();
(env.defineVariable(Symbols.RelativeProjectPathSymbol,(env.lookupVariable(Symbols.RemovePrefixSymbol).apply(((Flowable)env.lookupVariable(Symbols.MigrationSolutionPathSymbol)).crossCons(((Flowable)env.lookupVariable(Symbols.ProjectPathSymbol)).crossCons((Flowable)Compound.nil)),null,globals)))
as Sexp)
.forceAllSolutions();
return ApplyFirstSolution(env,globals);
}

/// <summary>
/// Fetches the hints named by HintName, takes the head of the result stream and searches it for
/// epair entries, starting from an empty frame. Only the first solution frame is used: it is
/// adjoined and its Value binding returned, so for hints (a (epair p1 v1) (epair p2 v2)) the result
/// is v1. No match gives nil.
/// </summary>
public Flowable ApplyFirstSolution(Environment env,Globals globals) {
Sexp hints = env.lookupVariable(Symbols.GetUserHintsSymbol).apply(((Flowable)env.lookupVariable(Symbols.HintNameSymbol)).crossCons((Flowable)Compound.nil),null,globals).getHead();
Flowable match = null;
Frame emptyFrame = PairFrame.nil;
if (!((match=EvaluateSegment(hints,emptyFrame,env,globals)) == KStream.theEmptyStream)) {
env=env.adjoin((Frame)((Flowable)match).getHead());
return env.lookupVariable(Symbols.ValueSymbol);
} else {
return Compound.nil;
}

}

public Flowable EvaluateSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
// Only a segment value can be searched; any other hint value fails with the empty stream.
if (exp is SegmentAtom) {
return EvaluateSegments(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
} else {
return KStream.theEmptyStream;
}

}

public Flowable EvaluateSegments(Compound exp,Frame cframe,Environment env,Globals globals) {
return InterleaveSegments(exp,exp,cframe,env,globals);
}

/// <summary>
/// Lazily enumerates each position in exp whose element is an epair form. FirstSegment is bound to
/// one SegmentAtom spanning from iseg to the current element, and setEnd mutates that same object,
/// so skipping a non-matching element widens the bound prefix. For (a (epair p v) b), a is skipped,
/// then the match binds FirstSegment to (a), RelativeProjectPath to p, Value to v and SecondSegment
/// to (b).
/// </summary>
public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
Frame originalFrame = cframe;
Flowable solutions = null;
SegmentAtom segment = new SegmentAtom(iseg,exp);
cframe=((Frame)cframe.addBinding(new Binding(Symbols.FirstSegmentSymbol,((Flowable)segment))));
while (exp != Compound.nil) {
// At the first matching element the result interleaves its solutions with a promise; call label 1
// later resumes the search after that element from the original frame, so later matches are
// produced only when demanded.
if (!((solutions=FlatMapRest(exp,cframe,env,globals)) == KStream.theEmptyStream)) {
Flowable first = solutions;
int label = 1;
object[] state = new object[] {exp,iseg,originalFrame,env,globals};
return first.interleave(((Forzable)new GenericPromise(this,label,state)));
} else {
exp=exp.cdr;
segment.setEnd(exp);
}

}
// Reached only once exp is nil, so this returns the empty stream.
return FlatMapRest(exp,cframe,env,globals);
}

/// <summary>
/// Binds the element's two arguments, then call label 0 adds SecondSegment, covering the elements
/// after it, to each resulting frame.
/// </summary>
public Flowable FlatMapRest(Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp != Compound.nil) {
Flowable bound = CheckFunctorAndBind(exp.car,cframe,env,globals);
int label = 0;
object[] state = new object[] {exp.cdr,env,globals};
return bound.flatmap(((InternalFunction)new GenericInternalFunction(this,label,state)));
} else {
return KStream.theEmptyStream;
}

}

public Flowable BindSegmentRest(Compound exp,Frame cframe,Environment env,Globals globals) {
return BindRemainingSegment(exp,exp,cframe,env,globals);
}

/// <summary>
/// iseg is not used here; the second segment runs from exp to the end of the list.
/// </summary>
public Flowable BindRemainingSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
return (cframe=((Frame)cframe.addBinding(new Binding(Symbols.SecondSegmentSymbol,((Flowable)new SegmentAtom(exp,(Compound)Compound.nil))))))
;
}

/// <summary>
/// Accepts only a form whose functor is epair, which the helper signals by returning non-null; the
/// arguments after the functor are then bound.
/// </summary>
public Flowable CheckFunctorAndBind(Sexp exp,Frame cframe,Environment env,Globals globals) {
if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,Symbols.EpairSymbol)) != null) {
return BindTwoArguments(((Compound)exp).cdr,cframe,env,globals);
} else {
return KStream.theEmptyStream;
}

}

/// <summary>
/// Requires exactly two arguments; any other count gives the empty stream, so an epair of the wrong
/// length is skipped like a non-matching element.
/// </summary>
public Flowable BindTwoArguments(Compound exp,Frame cframe,Environment env,Globals globals) {
if (exp.Length() == 2) {
cframe=((Frame)cframe.addBinding(new Binding(Symbols.RelativeProjectPathSymbol,((Flowable)exp.car))));
exp=exp.cdr;
cframe=((Frame)cframe.addBinding(new Binding(Symbols.ValueSymbol,((Flowable)exp.car))));
exp=exp.cdr;
return cframe;
} else {
return KStream.theEmptyStream;
}

}

/// <summary>
/// Exactly one argument is required: the list must be non-empty and its tail must be nil.
/// </summary>
public Flowable ParseSingleArgument(Compound exp,Environment env,Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame=((Frame)frame.addBinding(new Binding(Symbols.HintNameSymbol,((Flowable)exp.car))));
return frame;
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// For id 2, defines SolutionName as the solution-file option of the current project and
/// ProjectPath as that project's path, forcing each before use. It then returns
/// GetUserHintsForCurrentProject applied to the solution name, project path and hint name.
/// </summary>
public Flowable EvaluateDefinitions(Environment env,Globals globals) {
(env.defineVariable(Symbols.SolutionNameSymbol,(env.lookupVariable(Symbols.QualaraProjectInfoGetOptionSymbol).apply(env.lookupVariable(Symbols.GetProjectSymbol).apply((Compound)Compound.nil,null,globals).crossCons(((Sexp)HintConstants.SolutionFileKey).crossCons((Flowable)Compound.nil)),null,globals)))
as Sexp)
.forceAllSolutions();
(env.defineVariable(Symbols.ProjectPathSymbol,(env.lookupVariable(Symbols.QualaraProjectInfoGetPathSymbol).apply(env.lookupVariable(Symbols.GetProjectSymbol).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil),null,globals)))
as Sexp)
.forceAllSolutions();
return env.lookupVariable(Symbols.GetUserHintsForCurrentProjectSymbol).apply(((Flowable)env.lookupVariable(Symbols.SolutionNameSymbol)).crossCons(((Flowable)env.lookupVariable(Symbols.ProjectPathSymbol)).crossCons(((Flowable)env.lookupVariable(Symbols.HintNameSymbol)).crossCons((Flowable)Compound.nil))),null,globals);
}

/// <summary>
/// Same single-argument check as ParseSingleArgument, used for id 1.
/// </summary>
public Flowable ParseSingleOperand(Compound exp,Environment env,Globals globals) {
Frame frame = PairFrame.nil;
if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
frame=((Frame)frame.addBinding(new Binding(Symbols.HintNameSymbol,((Flowable)exp.car))));
return frame;
} else {
return KStream.theEmptyStream;
}

}

/// <summary>
/// For id 1, returns GetUserHints applied to the global project name and the given hint name,
/// without defining anything.
/// </summary>
public Flowable ApplyPairOperation(Environment env,Globals globals) {
return env.lookupVariable(Symbols.GetUserHintsSymbol).apply(((Flowable)env.lookupVariable(Symbols.ProjectNameGlobalSymbol)).crossCons(((Flowable)env.lookupVariable(Symbols.HintNameSymbol)).crossCons((Flowable)Compound.nil)),null,globals);
}

/// <summary>
/// For id 0, binds exactly two arguments to ProjectName and HintName.
/// </summary>
public Flowable ParseTwoArguments(Compound exp,Environment env,Globals globals) {
Frame frame = PairFrame.nil;
if (exp.Length() == 2) {
frame=((Frame)frame.addBinding(new Binding(Symbols.ProjectNameSymbol,((Flowable)exp.car))));
exp=exp.cdr;
frame=((Frame)frame.addBinding(new Binding(Symbols.HintNameSymbol,((Flowable)exp.car))));
exp=exp.cdr;
return frame;
} else {
return KStream.theEmptyStream;
}

}
/// <summary>
/// For id 0, FlagKey is the string append of project name and hint name and serves as the key into
/// UserHintsLoadedInfo, after LoadUserHints has been forced for the same pair. A non-null Result is
/// returned; a null one leads to returning Segment applied to no arguments.
/// </summary>
public Flowable EvaluateConditional(Environment env,Globals globals) {
(env.defineVariable(Symbols.FlagKeySymbol,(env.lookupVariable(Symbols.StringAppendSymbol).apply(env.lookupVariable(Symbols.ProjectNameSymbol).crossCons(((Flowable)env.lookupVariable(Symbols.HintNameSymbol)).crossCons((Flowable)Compound.nil)),null,globals)))
as Sexp)
.forceAllSolutions();
// Forced only for its effect, and its result is discarded; it must run before the GetHash lookup
// below.
env.lookupVariable(Symbols.LoadUserHintsSymbol).apply(((Flowable)env.lookupVariable(Symbols.ProjectNameSymbol)).crossCons(((Flowable)env.lookupVariable(Symbols.HintNameSymbol)).crossCons((Flowable)Compound.nil)),null,globals).forceAllSolutions();
(env.defineVariable(Symbols.ResultSymbol,(env.lookupVariable(Symbols.GetHashSymbol).apply(((Flowable)env.lookupVariable(Symbols.FlagKeySymbol)).crossCons(((Flowable)env.lookupVariable(Symbols.UserHintsLoadedInfoSymbol)).crossCons((Flowable)Compound.nil)),null,globals)))
as Sexp)
.forceAllSolutions();
return (env.lookupVariable(Symbols.IsNullSymbol).apply(((Flowable)env.lookupVariable(Symbols.ResultSymbol)).crossCons((Flowable)Compound.nil),null,globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.ResultSymbol) : env.lookupVariable(Symbols.SegmentSymbol).apply((Compound)Compound.nil,null,globals));
}
/// <summary>
/// Resumes deferred steps of the segment search. Label 1 comes from the promise in
/// InterleaveSegments and restarts after the matched element. Label 0 comes from the flatmap in
/// FlatMapRest, where arg is one frame produced by BindTwoArguments.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg) {
Flowable result = null;
switch (label) {
case 1 :
result=InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;

case 0 :
result=BindSegmentRest((Compound)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
break;
}
return result;
}
/// <summary>
/// Runs the body chosen by closureid against the frame built from args; exp is the calling
/// expression and is consulted only when the arguments do not fit.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals) {
Flowable result = null;
Flowable bindings = null;
switch (closureid) {
case 3 :
bindings=ParseThreeArgumentFrame(args,env,globals);
if (!(bindings == KStream.theEmptyStream)) {
result=ImportSolution(env.adjoin((Frame)((Flowable)bindings).getHead()),globals);
}
break;

case 2 :
bindings=ParseSingleArgument(args,env,globals);
if (!(bindings == KStream.theEmptyStream)) {
result=EvaluateDefinitions(env.adjoin((Frame)((Flowable)bindings).getHead()),globals);
}
break;

case 1 :
bindings=ParseSingleOperand(args,env,globals);
if (!(bindings == KStream.theEmptyStream)) {
result=ApplyPairOperation(env.adjoin((Frame)((Flowable)bindings).getHead()),globals);
}
break;

case 0 :
bindings=ParseTwoArguments(args,env,globals);
if (!(bindings == KStream.theEmptyStream)) {
result=EvaluateConditional(env.adjoin((Frame)((Flowable)bindings).getHead()),globals);
}
break;
}
// On an argument-count mismatch, the CallX operator gets the empty stream, any other symbol is
// returned as it stands, and a non-symbol expression raises OutOfTheLanguageException.
if (bindings == KStream.theEmptyStream) {
if (exp == Symbols.CallXOperatorSymbol) {
result = KStream.theEmptyStream;
} else if (exp is SymbolAtom) {
result = exp;
} else {
throw new OutOfTheLanguageException(exp);
}

}
return result;
}

/// <summary>
/// Rebinds the same body to a new environment; the constructor does not store globals, so passing
/// null loses nothing.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new SpecialFormClosure(closureid,env,null);
}
}
}
