/*
 * Implements three pattern-matching closures in one class, with closureid choosing which one apply
 * runs. Each matcher accepts only a one-element argument list and binds that element, or a segment
 * taken from it, into a fresh frame. It then runs a body in env extended with that frame, by
 * looking up runtime variables and applying them. When the expression is CallxOperator, the body
 * is flatmapped over every frame through GenericInternalFunction, which calls back into call with
 * a label. A failed match falls back to returning the expression itself or throwing.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    /// <summary>
    /// closureid 0 binds a sequence, guards it with IsSegment and maps over it. closureid 1 binds a
    /// single statement. closureid 2 checks for a Seq form and binds its tail as a segment.
    /// </summary>
    [System.SerializableAttribute()]
    public class ClosureMatcher : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts from an empty frame and hands the lone argument to MatchHead.
        /// </summary>
        public Flowable StartMatch(Compound exp, Environment env, Globals globals)
        {
Frame cframe = PairFrame.nil;
// By De Morgan this holds only when exp is non-empty and its cdr is nil. For example, (e) passes,
// while () and (e f) both give the empty stream.
if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
{
return MatchHead(exp.car, cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// wfeFunctorCheckExpression yielding null means no match. Otherwise its result is cast to
        /// Compound, and everything after its head goes on to MatchTail.
        /// </summary>
        public Flowable MatchHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Seq)) != null)
            {
return MatchTail(((Compound)exp).cdr, cframe, env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        public Flowable MatchTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Stats to a SegmentAtom built from exp and nil, then returns the extended frame,
        /// which itself serves as the Flowable match result.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
return cframe = cframe.addBinding(new Binding(Symbols.Stats, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Body for id 2: applies the value of PpinfoCheckUcPropertiesMaps to a one-element list
        /// holding the Stats binding. The env passed in must already be extended with the match
        /// frame.
        /// </summary>
        public Flowable EmitSegments(Environment env, Globals globals)
        {
return env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply(env.lookupVariable(Symbols.Stats).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Binds the lone argument to SegmentSymbol, then lets JoinMatchResults decide whether the
        /// match stands.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
        {
Frame cframe = PairFrame.nil;
if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
{
return JoinMatchResults(BindMatchResult(exp.car, cframe, env, globals), env, globals);
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        /// <summary>
        /// Acts as a guard. It adjoins the frame to env, runs AppendResults there, and keeps
        /// matchresult only if the test does not come back FALSE.
        /// </summary>
        public Flowable JoinMatchResults(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable conditionalresult;
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
conditionalresult = null;
conditionalresult = AppendResults(env.adjoin((Frame)matchresult), globals);
// There are three cases. An empty test result gives no match. A singleton result is checked
// directly. Longer results go through call label 0, which returns matchresult for each non-FALSE
// element.
if (conditionalresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
conditionalresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if (conditionalresult.isSingletonStream())
{
if (conditionalresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
conditionalresult = matchresult;
}
else
{
conditionalresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
else
{
conditionalresult = conditionalresult.flatmap(new GenericInternalFunction(this, 0, matchresult));
}
return conditionalresult;
        }

        /// <summary>
        /// The guard test: applies IsSegment to a one-element list holding the value bound to
        /// SegmentSymbol.
        /// </summary>
        public Flowable AppendResults(Environment env, Globals globals)
        {
return env.lookupVariable(Symbols.IsSegment).apply(env.lookupVariable(Symbols.SegmentSymbol).crossCons(Compound.nil), null, globals);
        }

        public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
cframe = cframe.addBinding(new Binding(Symbols.SegmentSymbol, exp));
return cframe;
        }

        /// <summary>
        /// Body for id 0: passes MapSegment a new id-1 ClosureMatcher followed by the bound
        /// segment. That closure, when applied, runs MatchSingleton and EmitSingleton.
        /// </summary>
        public Flowable ExpandSegmentTail(Environment env, Globals globals)
        {
return env.lookupVariable(Symbols.MapSegment).apply(new ClosureMatcher(1, env, globals).crossCons(env.lookupVariable(Symbols.SegmentSymbol).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Same one-argument check as StartMatch, but it binds the element directly to Stat without
        /// any Seq check.
        /// </summary>
        public Flowable MatchSingleton(Compound exp, Environment env, Globals globals)
        {
Frame cframe = PairFrame.nil;
if (!((exp == Compound.nil) || !(exp.cdr == Compound.nil)))
{
cframe = cframe.addBinding(new Binding(Symbols.Stat, exp.car));
return cframe;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
        }

        public Flowable EmitSingleton(Environment env, Globals globals)
        {
return env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply(env.lookupVariable(Symbols.Stat).crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Chooses the branch in apply, and getcopy carries it over to copies.
        /// </summary>
        public  int closureid = 0;
        
        /// <summary>
        /// Only env, through the base class, and cid are kept.
        /// </summary>
        public ClosureMatcher(int cid, Environment env, Globals globals) : 
                base(env)
        {
this.closureid = cid;
        }

        /// <summary>
        /// Callback target for GenericInternalFunction. Labels 1 and 2 take a frame from the head
        /// of arg, adjoin it to env and run the matching body with the Globals held in state[0].
        /// Label 0 is the guard step from JoinMatchResults, where state[0] holds the match frame
        /// instead.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
Flowable _returnvalue_ = null;
switch (label)
{
case 2:
// The extended environment is stored in the InternalFunction.addjoinresult field and then passed
// on from there.
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
_returnvalue_ = EmitSegments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 1:
Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
_returnvalue_ = ExpandSegmentTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 0:
if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
{
_returnvalue_ = (Flowable)state[0];
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
}
return _returnvalue_;
        }

        /// <summary>
        /// A copy keeps the same closureid but binds the given env.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
return new ClosureMatcher(closureid, env, null);
        }

        /// <summary>
        /// Each branch matches args, then either runs the body once on the head frame or, when exp
        /// is CallxOperator, flatmaps the body over every frame through call.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
Flowable _returnvalue_ = null;
Flowable matchresult = null;
switch (closureid)
{
// For example, with args (s), Stat is bound to s and PpinfoCheckUcPropertiesMaps is applied to
// (s). Here exp is not consulted on success.
case 1:
matchresult = MatchSingleton(args, env, globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
_returnvalue_ = EmitSingleton(env.adjoin((Frame)matchresult.getHead()), globals);
}
break;
case 2:
matchresult = StartMatch(args, env, globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != Symbols.CallxOperator)
{
_returnvalue_ = EmitSegments(env.adjoin((Frame)matchresult.getHead()), globals);
}
else
{
_returnvalue_ = matchresult.flatmap(new GenericInternalFunction(this, 2, globals));
}
}
break;
case 0:
matchresult = MatchSequence(args, env, globals);
if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp != Symbols.CallxOperator)
{
_returnvalue_ = ExpandSegmentTail(env.adjoin((Frame)matchresult.getHead()), globals);
}
else
{
_returnvalue_ = matchresult.flatmap(new GenericInternalFunction(this, 1, globals));
}
}
break;
}
// On a failed match the switch has set no result. Under CallxOperator the result is the empty
// stream, a SymbolAtom exp is returned unchanged, and any other exp raises
// OutOfTheLanguageException.
if (matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if (exp == Symbols.CallxOperator)
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if (exp is SymbolAtom)
{
_returnvalue_ = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return _returnvalue_;
        }
    }
}
