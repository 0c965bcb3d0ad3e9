/*
 * Runs numbered continuation steps for a stream-based evaluator that passes frames through chained
 * steps. Each call gets a label, a state array captured when the step was scheduled, and an
 * incoming argument. Most labels unpack the state with fixed casts and forward to a step method on
 * this class. That method takes either the incoming argument as the current Frame or, for deferred
 * steps, a Frame stored in the state. The few inline labels do one of three things: extend the
 * closure's environment with the head frame of the argument, filter a frame through a condition
 * stream, or keep or drop a captured value depending on whether the argument is FALSE. Later steps
 * are scheduled by wrapping this object, a label and a state array in a GenericPromise or
 * GenericInternalFunction, so each label's reads must match the array built where it is scheduled.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq{
    public partial class FlatmapClosureAtom:ClosureAtom
    {
        /// <summary>
        /// Holds the cid given to the constructor; call picks its work from its own label argument,
        /// not from this value.
        /// </summary>
        public int closureid=0;

        /// <summary>
        /// Only env goes to the base class, and it becomes the env that labels 59, 23 and 2 extend;
        /// cid is kept in closureid.
        /// </summary>
        public FlatmapClosureAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
        {
            closureid=cid;
        }

        /// <summary>
        /// label picks the step and state holds the values fixed when it was scheduled. arg is the
        /// Frame from the previous step for most labels, a stream with a Frame at its head for
        /// labels 59, 23 and 2, or one stream element for the keep-or-drop labels. A state entry of
        /// the wrong type makes its cast throw InvalidCastException.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            // Stays null for a label with no case, so such a call returns null.
            Flowable result=null;
            switch(label)
            {
                // Label 59 extends this closure's env with the head Frame of arg and solves the
                // query there, with the Globals from state[0]. InternalFunction.addjoinresult is a
                // static field written by labels 59, 23 and 2, so it holds whichever environment
                // was built last.
                case 59:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
// A label 33 step: the filter conditions are evaluated in the saved environment extended with the
// incoming frame. An empty result rejects the frame, and a single non-FALSE value passes the frame
// itself through. A longer stream is flatmapped through label 32, which keeps the incoming frame for
// each non-FALSE element.
result = this.SolveQuery(InternalFunction.addjoinresult,(Globals)state[0]);
break;
                case 58:
// Labels that read ((Compound)state[0]).cdr move along a list: the next step gets the rest after
// state[0], the other state entries are passed on unchanged, and arg is ignored.
result = this.MatchRemainingClauses(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 57:
// arg is the Frame produced by the previous step, and state[0] is the compound still to be handled
// with it.
result = this.MatchClauseHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 56:
result = this.MatchRemainingArguments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 55:
result = this.MatchArgumentHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 54:
result = this.BindPatternValue((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 53:
// Label 53 builds the first stream now, wraps the remaining work as a GenericPromise for label 52
// with the same four-entry state, and interleaves the two streams.
Flowable tempstream53=this.MatchPatternFirst((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
Zenletia.Kablok.Runtime.utils.GenericPromise generic52= new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 52, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]});
result = tempstream53.interleave(generic52);
break;
                case 52:
// Label 52 is the deferred half of label 53 and reads the same layout: pattern, Frame,
// Environment, Globals.
result = this.MatchPatternRest((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 51:
result = this.MatchSublistHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 50:
result = this.MatchRemainingSublist(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 49:
result = this.BindSublistElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 48:
result = this.MatchNestedSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
                case 47:
// Labels that take the Frame from state[1] ignore arg, because all their inputs were fixed when
// they were scheduled.
result = this.MatchNestedForward((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 46:
result = this.DispatchNestedPattern((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 45:
result = this.BindListElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 44:
result = this.MatchRemainingList(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 43:
result = this.BindListHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 42:
result = this.MatchListSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
                case 41:
result = this.MatchListForward((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 40:
result = this.ForwardToSequenceDispatch((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 39:
result = this.DispatchSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 38:
result = this.BuildSegmentSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 37:
result = this.ForwardChainedSegmentBuild((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 36:
result = this.BuildChainedSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
                case 35:
result = this.CheckTypeThenReturnFrame((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 34:
result = this.DispatchSegmentPattern((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 33:
Flowable temp6032=null;
// The environment comes from state[0], not from this closure's env, and is extended with the
// incoming Frame; state[1] supplies the Globals.
temp6032=this.EvalFilterConditions(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
// Compared by reference against the shared empty-stream object.
if(temp6032==KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if(temp6032.isSingletonStream())
                    {
                        // Compares the one-element stream object itself with Globals.FALSE by
                        // reference.
                        if(temp6032!=Globals.FALSE)
                        {
                            // Returning arg hands back the incoming Frame unchanged as the result.
                            return arg;
                        }
                        result = KStream.theEmptyStream;
                }
                    else
                    {
                        // For a multi-element stream, the incoming frame is captured in the label 32
                        // state, so every non-FALSE element yields that same frame.
                        // Three elements with one FALSE yield it twice.
                        Flowable tempstream33=temp6032;
Zenletia.Kablok.Runtime.utils.GenericInternalFunction generic32= new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, new object[]{arg});
return tempstream33.flatmap(generic32);
            }
                }
// Reached only from the two branches that set result to the empty stream; the other branches
// return directly.
break;
                case 32:
// Label 32 receives one element of the condition stream as arg, and state[0] is the Frame captured
// by label 33. A FALSE element gives the empty stream; any other element gives that Frame.
if(arg!=Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
break;
                case 31:
result = this.WrapNegatedSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 30:
result = this.InterleaveRuleClauses(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 29:
result = this.WrapRuleClauses((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 28:
result = this.EvaluateLispValue((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 27:
result = this.EvaluateSequenceTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 26:
result = this.WrapSequenceSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 25:
result = this.EvalOrBody((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 24:
result = this.BindSegmentOf((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 23:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
// Same shape as label 59 but solves a rule, and it overwrites the shared
// InternalFunction.addjoinresult.
result = this.SolveRule(InternalFunction.addjoinresult,(Globals)state[0]);
break;
                case 22:
result = this.EvalInterleaved(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 21:
Flowable temp2021=null;
// Label 21 repeats the label 33 filter with EvalGuardConditions and sends multi-element results
// through label 20 instead of 32.
temp2021=this.EvalGuardConditions(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
if(temp2021==KStream.theEmptyStream)
                {
                    result = KStream.theEmptyStream;
                }
                else
                {
                    if(temp2021.isSingletonStream())
                    {
                        if(temp2021!=Globals.FALSE)
                        {
                            return arg;
                        }
                        result = KStream.theEmptyStream;
                }
                    else
                    {
                        Flowable tempstream21=temp2021;
// Example: a two-element guard stream whose elements are both FALSE maps each element to the empty
// stream, so the incoming frame is dropped just as in the empty case.
Zenletia.Kablok.Runtime.utils.GenericInternalFunction generic20= new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[]{arg});
return tempstream21.flatmap(generic20);
            }
                }
break;
                case 20:
// Mirrors label 32: the captured Frame is kept for each guard value that is not FALSE.
if(arg!=Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
break;
                case 19:
result = this.EvalRemainingInterleaved(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 18:
result = this.MatchRepeatedTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
                case 17:
result = this.MatchRepeatedHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 16:
result = this.MatchBoundSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
                case 15:
result = this.MatchRemainingElements(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 14:
result = this.MatchElementHead((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 13:
result = this.BindMatchedValue((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 12:
result = this.MatchValueForward((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 11:
result = this.BindElementSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 10:
// Labels 10, 8 and 4 follow the same keep-or-drop rule: state[0] is returned for any arg other
// than Globals.FALSE, compared by reference. Their state arrays are built by the steps that
// schedule them, not inside call.
if(arg!=Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
break;
                case 9:
result = this.BindSingleElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 8:
if(arg!=Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
break;
                case 7:
result = this.MatchSegmentSequence((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
break;
                case 6:
result = this.MatchRepeatedSequence(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 5:
result = this.BindWholeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
                case 4:
if(arg!=Globals.FALSE)
                    {
                        result = (Flowable)state[0];
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
break;
                case 3:
result = this.MatchInterleavedSegment(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
break;
                case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
// Label 2 extends the closure's env with the head Frame of arg and proves the goal there.
// arg.getHead() must return a Frame or the cast throws.
result = this.ProveGoal(InternalFunction.addjoinresult,(Globals)state[0]);
break;
                case 1:
// Deferred step: pattern and Frame both come from state, and arg is unused.
result = this.MatchForward((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
break;
                case 0:
// Label 0 takes the Frame from arg and the compound from state[0].
result = this.MatchFirst((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
            }

            // Every handled label ends with a Flowable, either here or through an early return.
            return result;
        }
    }
}
