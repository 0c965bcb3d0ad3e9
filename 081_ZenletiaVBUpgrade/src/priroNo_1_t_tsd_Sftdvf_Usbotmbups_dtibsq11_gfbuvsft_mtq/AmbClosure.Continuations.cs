/*
 * Resumes suspended steps of an amb-style evaluator. Continuations and promises built from this
 * closure carry an integer label and an array of captured values, and call switches on that label
 * to re-enter the matching step. Most cases read the captured array by position and pass it, along
 * with the incoming frame, to a named step method, so each cast must match the order the creator
 * filled the array in. Guard cases evaluate a condition in an extended environment, then keep the
 * candidate frame, drop it, or flatmap it through the filter label one below them. Four cases
 * write the shared static InternalFunction.addjoinresult before using it.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq
{
    public partial class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// label picks the step to resume, state is the array captured when the continuation was
        /// made, and arg is the value handed back by the stream, usually a frame. Each case must
        /// read state at the positions and types its creator wrote, because a wrong element type
        /// throws InvalidCastException at the cast.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            // Left at its default when no case matches the label, so an unknown label returns that
            // default instead of throwing.
            Flowable ret = default(Flowable);
            // Holds the guard's result stream; it is used only by the guard cases.
            Flowable args;
            switch (label)
            {
                case 69:
                    // Only the head of arg is taken as a frame, and later elements of arg are not
                    // read. It extends the closure's own env, and the result goes into the static
                    // InternalFunction.addjoinresult before being passed on. The field keeps that
                    // value after the call returns.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    ret = ExecuteListQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 68:
                    // Rebuilds the captured list with Globals.TRUE in place of its first element
                    // and keeps the same tail, then continues with the frame in arg. For a
                    // captured (g a b), EvaluateListClauses receives (TRUE a b).
                    ret = EvaluateListClauses(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                // Guard step: evaluates the guard in state[0] extended by the candidate frame in
                // arg, then keeps the frame, drops it, or defers to label 66 when the guard yields
                // several values.
                case 67:
                    args = null;
                    args = EvaluateListGuard(((Environment) state[0]).adjoin((Frame)(object) arg), ((Globals) state[1]));
                    // An empty guard result ends this branch with no frames.
                    if (args == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (args.isSingletonStream())
                    {
                        // With exactly one result, that result itself is compared with
                        // Globals.FALSE.
                        if (args != Globals.FALSE)
                        {
                            // The candidate frame becomes the whole answer, returned as a
                            // Flowable.
                            return arg;
                            }
                        else
                        {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // For guard values (1, FALSE, 2), label 66 returns the frame, the empty
                        // stream, then the frame again, so the frame appears once for each value
                        // that is not FALSE.
                        Flowable _r1_ = (Flowable) args;
                        AmbClosure _r2_ = this;
                        int _r3_ = 66;
                        object[] _r4_;
                        _r4_ = new object[1];
                        _r4_[0] = arg;
                        // Several outcomes: each one is fed through flatmap into label 66, which
                        // has the candidate frame captured in its state[0]. The return skips the
                        // break and the final return.
                        return _r1_.flatmap(((InternalFunction) new GenericInternalFunction(_r2_, _r3_, _r4_)));
                    }
                    // Reached by the empty path and the single-FALSE path, both of which leave ret
                    // as the empty stream.
                    break;
                case 66:
                    // Continuation for a multi-valued guard. Any value other than Globals.FALSE
                    // passes the captured frame on. FALSE cuts this branch to the empty stream.
                    if (arg != Globals.FALSE)
                    {
                        // The frame captured by case 67 is cast back to Flowable so it can serve
                        // as the result stream.
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 65:
                    // arg is not read here. The frame comes from state[2], and the step moves one
                    // element down the first captured list by passing its cdr, leaving the second
                    // list unchanged.
                    ret = MatchListSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 64:
                    // Continues with the frame that the previous step delivered in arg. The
                    // captured list is passed whole, not advanced.
                    ret = BindListTail(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 63:
                    // Same shape as case 65: state[0] advances by one element, and the captured
                    // frame in state[2] is used, not arg.
                    ret = MatchListRepeated(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 62:
                    // The frame arrives in arg. The three captured values are list, environment
                    // and globals, in that order.
                    ret = MatchListWhole(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 61:
                    // The only case here that passes two captured lists together with the frame
                    // from arg. Both lists go through unchanged.
                    ret = MatchListPair(((Compound) state[0]), ((Compound) state[1]), ((Frame)(object) arg), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 60:
                    // Same filter as case 66: a non-FALSE arg yields the captured frame, and FALSE
                    // yields the empty stream.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 59:
                    // Binds a single captured expression, not a list, against the new frame in
                    // arg.
                    ret = BindListItem(((Sexp) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 58:
                    // arg is not read. Expression, frame, environment and globals all come from
                    // state, in that order.
                    ret = MatchListExpression(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 57:
                    // Binds a captured list against the frame delivered in arg.
                    ret = BindListSingle(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 56:
                    // Filter continuation with the same FALSE test. The early return and the break
                    // path end with the same effect.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 55:
                    // Bind step for a captured singleton list, with the frame from arg.
                    ret = BindListSingleton(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 54:
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 53:
                    // Another filter case. state[0] must hold a Flowable, or the cast throws.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 52:
                    // Same head-of-arg adjoin as case 69, but the extended environment goes to
                    // ExecuteQuery. The static field is overwritten again.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    ret = ExecuteQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 51:
                    // Replaces the head with Globals.TRUE as in case 68, then feeds
                    // EvaluateRepeatClauses with the frame in arg.
                    ret = EvaluateRepeatClauses(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 50:
                    args = null;
                    // Repeat-guard version of case 67. It uses the same empty, singleton and
                    // multi-value split, with label 49 as the per-value filter.
                    args = EvaluateRepeatGuard(((Environment) state[0]).adjoin((Frame)(object) arg), ((Globals) state[1]));
                    if (args == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (args.isSingletonStream())
                    {
                        if (args != Globals.FALSE)
                        {
                            return arg;
                            }
                        else
                        {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable _r1_ = (Flowable) args;
                        AmbClosure _r2_ = this;
                        int _r3_ = 49;
                        object[] _r4_;
                        _r4_ = new object[1];
                        _r4_[0] = arg;
                        return _r1_.flatmap(((InternalFunction) new GenericInternalFunction(_r2_, _r3_, _r4_)));
                    }
                    break;
                case 49:
                    // Filter for case 50's flatmap. A guard value of FALSE prunes this copy of the
                    // frame.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 48:
                    // Advances the captured sequence by its cdr and uses the captured frame; arg
                    // is unused.
                    ret = MatchRepeatedSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 47:
                    // Binds the tail with the frame from arg. The list is not advanced here.
                    ret = BindRepeatedTail(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 46:
                    ret = MatchRepeated(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 45:
                    // Whole-list match with the frame from arg and the captured environment and
                    // globals.
                    ret = MatchWhole(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 44:
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 43:
                    ret = BindItem(((Sexp) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 42:
                    // arg is not read; the frame is state[1] and the expression is state[0].
                    ret = MatchExpression(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 41:
                    // Binds a captured compound against the frame in arg.
                    ret = BindSingle(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 40:
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 39:
                    // Singleton bind with the new frame from arg.
                    ret = BindSingleton(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 38:
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 37:
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 36:
                    // Third head-of-arg adjoin. It hands the extended environment to ForceResult
                    // and leaves it in the static field.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    ret = ForceResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 35:
                    args = null;
                    // Guard chain with the same three-way split as case 67, continuing
                    // multi-valued results at label 34.
                    args = EvaluateGuardChain(((Environment) state[0]).adjoin((Frame)(object) arg), ((Globals) state[1]));
                    if (args == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (args.isSingletonStream())
                    {
                        if (args != Globals.FALSE)
                        {
                            return arg;
                            }
                        else
                        {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable _r1_ = (Flowable) args;
                        AmbClosure _r2_ = this;
                        int _r3_ = 34;
                        object[] _r4_;
                        _r4_ = new object[1];
                        _r4_[0] = arg;
                        return _r1_.flatmap(((InternalFunction) new GenericInternalFunction(_r2_, _r3_, _r4_)));
                    }
                    break;
                case 34:
                    // Per-value filter for case 35, keeping the frame for each result that is not
                    // FALSE.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 33:
                    // DelegateConjunction takes the captured compound whole, together with the
                    // frame in arg.
                    ret = DelegateConjunction(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 32:
                    // Moves on to the remaining conjuncts by passing the cdr. Unlike the other cdr
                    // cases, it uses the fresh frame from arg rather than a captured one. For
                    // conjuncts (a b c), the next call sees (b c).
                    ret = EvaluateConjunctionRest(((Compound) state[0]).cdr, ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 31:
                    // The first alternative is evaluated now and interleaved with a promise for
                    // the rest. The promise captures this closure, label 30 and a new array
                    // holding the same four values, which case 30 reads back in the same order.
                    ret = EvaluateFirstAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3])).interleave(((Forzable) new GenericPromise(this, 30, new object[] { (Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3] })));
                    break;
                case 30:
                    // Deferred half of case 31. arg is not read, and all inputs come from the
                    // array that case built.
                    ret = EvaluateAlternative(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 29:
                    // Binds the captured disjunct with the frame in arg.
                    ret = BindDisjunct(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 28:
                    // Evaluates a disjunct with the frame from state[1]; arg is unused.
                    ret = EvaluateDisjunct(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 27:
                    // Element stepping: cases 27, 25 and 23 advance state[0] by its cdr with a
                    // captured frame, while cases 26, 24 and 22 bind with the frame in arg.
                    ret = MatchElementSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 26:
                    ret = BindElementSequence(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 25:
                    ret = MatchElementTail(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 24:
                    ret = BindElementRest(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 23:
                    ret = MatchElementRest(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 22:
                    ret = BindElementTail(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 21:
                    args = null;
                    // Element guard with the same split as case 67, continuing multi-valued
                    // results at label 20.
                    args = EvaluateElementGuard(((Environment) state[0]).adjoin((Frame)(object) arg), ((Globals) state[1]));
                    if (args == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (args.isSingletonStream())
                    {
                        if (args != Globals.FALSE)
                        {
                            return arg;
                            }
                        else
                        {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable _r1_ = (Flowable) args;
                        AmbClosure _r2_ = this;
                        int _r3_ = 20;
                        object[] _r4_;
                        _r4_ = new object[1];
                        _r4_[0] = arg;
                        return _r1_.flatmap(((InternalFunction) new GenericInternalFunction(_r2_, _r3_, _r4_)));
                    }
                    break;
                case 20:
                    // Filter for case 21's flatmap.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 19:
                    // Uses arg as the frame, while EvaluateElement in case 18 ignores arg and uses
                    // state[1].
                    ret = BindElementExpression(((Sexp) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 18:
                    ret = EvaluateElement(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 17:
                    // Binds the next element against the frame returned by the previous step.
                    ret = BindNextElement(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 16:
                    // Same argument order as case 17: compound, frame from arg, environment,
                    // globals.
                    ret = BindFirstElement(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 15:
                    // Fourth head-of-arg adjoin, handing the extended environment to
                    // DefineAndForce. Like the others, it leaves the result in the static field.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)(object) arg.getHead());
                    ret = DefineAndForce(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Globals) state[0]));
                    break;
                case 14:
                    // Same TRUE-head rebuild as case 68, here for EvaluateClauses.
                    ret = EvaluateClauses(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 13:
                    args = null;
                    // Body guard: RunBody's result decides the frame's fate as in case 67, with
                    // label 12 handling multi-valued results.
                    args = RunBody(((Environment) state[0]).adjoin((Frame)(object) arg), ((Globals) state[1]));
                    if (args == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if (args.isSingletonStream())
                    {
                        if (args != Globals.FALSE)
                        {
                            return arg;
                            }
                        else
                        {
                            ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable _r1_ = (Flowable) args;
                        AmbClosure _r2_ = this;
                        int _r3_ = 12;
                        object[] _r4_;
                        _r4_ = new object[1];
                        _r4_[0] = arg;
                        return _r1_.flatmap(((InternalFunction) new GenericInternalFunction(_r2_, _r3_, _r4_)));
                    }
                    break;
                case 12:
                    // Filter for case 13's flatmap.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 11:
                    // Advances the segment list by its cdr using the captured frame; arg is
                    // unused.
                    ret = MatchSegmentSequence(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 10:
                    // TRUE-head rebuild applied to MatchSegmentStart, with the frame in arg. A
                    // captured (s x y) is passed on as (TRUE x y).
                    ret = MatchSegmentStart(new Compound((Sexp) Globals.TRUE, ((Compound) state[0]).cdr), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 9:
                    // Same shape as case 11: cdr of state[0], second list and frame from state.
                    ret = MatchSegmentRest(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    break;
                case 8:
                    ret = BindSegmentTail(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 7:
                    // Filter like the others. FALSE in arg prunes the branch.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 6:
                    // Binds a captured expression with the frame in arg.
                    ret = BindExpression(((Sexp) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 5:
                    // arg is unused; the frame comes from state[1].
                    ret = EvaluateBody(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
                    break;
                case 4:
                    // Binds a single argument using the frame from arg.
                    ret = BindSingleArgument(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 3:
                    ret = BindLastArgument(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 2:
                    // Another filter label with the same FALSE test.
                    if (arg != Globals.FALSE)
                    {
                        ret = ((Flowable) state[0]);
                    }
                    else
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    break;
                case 1:
                    // Binds a captured compound against the frame in arg.
                    ret = BindCompound(((Compound) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
                case 0:
                    // Label 0 evaluates one captured expression under the frame passed in arg.
                    ret = EvaluateExpression(((Sexp) state[0]), ((Frame)(object) arg), ((Environment) state[1]), ((Globals) state[2]));
                    break;
            }
            // Only cases that set ret and break reach this point. Cases that return early skip it.
            return ret;
        }
    }
}
