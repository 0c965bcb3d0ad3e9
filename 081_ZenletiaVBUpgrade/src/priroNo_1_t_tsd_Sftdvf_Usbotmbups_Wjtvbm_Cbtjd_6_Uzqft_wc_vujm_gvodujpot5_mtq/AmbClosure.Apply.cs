/*
 * Applies one of six closure bodies, picked by closureid, each of which first binds the call
 * arguments into a stream of frames and then evaluates against the environment extended with a
 * frame. When exp is SymbolCatalog.EndMarker, the cases numbered 0, 1 and 2 map over every frame
 * with a GenericInternalFunction that carries a label and a state object. The call method turns
 * each label back into a typed helper call by unpacking state. The labels 7, 12 and 17 set up in
 * apply have matching cases in call, and those cases write the static
 * InternalFunction.addjoinresult before using it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
    public partial class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which binder and body pair apply runs; getcopy carries it into the copy
        /// unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored, so getcopy can pass null for it.
        /// </summary>
        public AmbClosure(int cid, Environment env, Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Returns the body's result for the first frame, a flatmapped stream over all frames, or a
        /// fallback when binding yields theEmptyStream; exp acts both as a mode flag (EndMarker or
        /// not) and as the fallback value.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable r = null;
            Flowable t = null;
            {
                // An id with no case leaves t and r null, so the fallback test below is skipped
                // and null is returned.
                switch(closureid) {
                    case 4:
                    {
                        t = BuildFourFieldFrame(args, env, globals);
                        if((t != KStream.theEmptyStream))
                        {
                            // Cases 3, 4 and 5 always evaluate against the first frame only,
                            // whatever exp is.
                            r = EvaluateCrossConsPlan(env.adjoin(((Frame)t.getHead())), globals);
                        }
                        break;
                    }
                    case 3:
                    {
                        t = m53626(args, env, globals);
                        if((t != KStream.theEmptyStream))
                        {
                            r = z153619(env.adjoin(((Frame)t.getHead())), globals);
                        }
                        break;
                    }
                    case 2:
                    {
                        t = BindThreeOperands(args, env, globals);
                        if((t != KStream.theEmptyStream))
                        {
                            // Any exp other than EndMarker takes only the head frame; EndMarker
                            // asks for every frame, which the else branch handles lazily through
                            // flatmap.
                            if((exp != SymbolCatalog.EndMarker))
                            {
                                r = m53614(env.adjoin(((Frame)t.getHead())), globals);
                            }
                            else
                            {
                                // Label 12 reads state[0] as the Globals given here and adjoins
                                // each frame from the stream element's head before calling m53614,
                                // so the number must stay in step with case 12 in call.
                                r = t.flatmap(new GenericInternalFunction(this, 12, globals));
                            }
                        }
                        break;
                    }
                    case 5:
                    {
                        t = MakeFrameFromPair(args, env, globals);
                        if((t != KStream.theEmptyStream))
                        {
                            r = Evaluate(env.adjoin(((Frame)t.getHead())), globals);
                        }
                        break;
                    }
                    case 1:
                    {
                        t = EvaluateSequenceFrame(args, env, globals);
                        if((t != KStream.theEmptyStream))
                        {
                            if((exp != SymbolCatalog.EndMarker))
                            {
                                r = DefineBuiltins(env.adjoin(((Frame)t.getHead())), globals);
                            }
                            else
                            {
                                r = t.flatmap(new GenericInternalFunction(this, 17, globals));
                            }
                        }
                        break;
                    }
                    case 0:
                    {
                        t = z153587(args, env, globals);
                        if((t != KStream.theEmptyStream))
                        {
                            if((exp != SymbolCatalog.EndMarker))
                            {
                                r = m53548(env.adjoin(((Frame)t.getHead())), globals);
                            }
                            else
                            {
                                r = t.flatmap(new GenericInternalFunction(this, 7, globals));
                            }
                        }
                        break;
                    }
                }
                // Reached when the binder produced no frames: EndMarker gives an empty stream, a
                // SymbolAtom exp is returned as the result, and any other exp throws
                // OutOfTheLanguageException.
                if((t == KStream.theEmptyStream))
                {
                    if((exp == SymbolCatalog.EndMarker))
                    {
                        r = KStream.theEmptyStream;
                    }
                    else
                    {
                        if((exp is SymbolAtom))
                        {
                            r = exp;
                        }
                        else
                        {
                            throw new OutOfTheLanguageException(exp);
                        }
                    }
                }
            }
            return r;
        }
        /// <summary>
        /// The copy keeps closureid but is bound to the given environment instead of this one.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new AmbClosure(closureid, env, null);
        }
        /// <summary>
        /// Continuation entry: label selects the helper and state holds its captured arguments by
        /// position. In most labels arg is the current Frame; in 7, 12 and 17 it is a stream
        /// element whose head is the Frame.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable r = null;
            Flowable t = null;
            {
                // The state layouts differ per label: [Compound or Sexp, Environment, Globals]
                // when the frame comes from arg, [Sexp, Frame, Environment, Globals] when it comes
                // from state, and [Globals] alone for 7, 12 and 17.
                switch(label) {
                    case 24:
                    {
                        r = BindSegment(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 23:
                    {
                        // Runs a guard under the frame arg. An empty result drops the frame, a
                        // singleton result other than FALSE keeps it, and a multi-valued result is
                        // filtered value by value through label 22.
                        t = EvaluateFallback(((Environment)state[0]).adjoin(((Frame)arg)), ((Globals)state[1]));
                        if((t != KStream.theEmptyStream))
                        {
                            // The singleton check lets the common single-value case return arg
                            // directly without building a flatmap.
                            if(t.isSingletonStream())
                            {
                                if((t != Globals.FALSE))
                                {
                                    return arg;
                                }
                                r = KStream.theEmptyStream;
                            }
                            else
                            {
                                {
                                    Flowable tempAux_9 = t;
                                    // The frame arg becomes state for label 22, so each non-FALSE
                                    // guard value yields the same frame again.
                                    GenericInternalFunction tempAux_10 = new GenericInternalFunction(this, 22, arg);
                                    r = tempAux_9.flatmap(tempAux_10);
                                }
                            }
                        }
                        else
                        {
                            r = KStream.theEmptyStream;
                        }
                        break;
                    }
                    case 22:
                    {
                        // Filter step for a multi-valued guard. A non-FALSE value passes on the
                        // frame held in state[0], and FALSE drops it.
                        if((arg != Globals.FALSE))
                        {
                            r = ((Flowable)state[0]);
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        break;
                    }
                    case 21:
                    {
                        // Labels 8, 13, 14 and 21 take the frame from state[1] and ignore arg
                        // entirely.
                        r = ProcessRoot(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                        break;
                    }
                    case 20:
                    {
                        r = ProcessSingleTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 19:
                    {
                        r = ProcessSegmentEntry(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 18:
                    {
                        r = ProcessSegmentRest(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 17:
                    {
                        // Adjoins onto this closure's own env field, not an environment from
                        // state; the result passes through the shared static field, so this line
                        // must run before DefineBuiltins reads it.
                        InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                        r = DefineBuiltins(InternalFunction.addjoinresult, ((Globals)state[0]));
                        break;
                    }
                    case 16:
                    {
                        // Rebuilds the captured compound with TRUE as its car and the original
                        // cdr, so a stored (x a b) reaches BindSymbolArgument as (TRUE a b);
                        // labels 10 and 11 do the same.
                        r = BindSymbolArgument(new Compound(((Sexp)Globals.TRUE), ((Compound)state[0]).cdr), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 15:
                    {
                        r = BindValue(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 14:
                    {
                        r = RequireTrue(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                        break;
                    }
                    case 13:
                    {
                        r = EvaluateStreamForm(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                        break;
                    }
                    case 12:
                    {
                        // Same adjoin-then-call pattern as label 17, here feeding m53614 for the
                        // EndMarker branch of apply case 2.
                        InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                        r = m53614(InternalFunction.addjoinresult, ((Globals)state[0]));
                        break;
                    }
                    case 11:
                    {
                        r = BindOperandTail(new Compound(((Sexp)Globals.TRUE), ((Compound)state[0]).cdr), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 10:
                    {
                        r = BindFinalOperand(new Compound(((Sexp)Globals.TRUE), ((Compound)state[0]).cdr), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 9:
                    {
                        r = z153641(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 8:
                    {
                        r = z153637(((Sexp)state[0]), ((Frame)state[1]), ((Environment)state[2]), ((Globals)state[3]));
                        break;
                    }
                    case 7:
                    {
                        // Matches apply case 0, whose EndMarker branch creates label 7 with
                        // globals as its only state.
                        InternalFunction.addjoinresult = env.adjoin(((Frame)arg.getHead()));
                        r = m53548(InternalFunction.addjoinresult, ((Globals)state[0]));
                        break;
                    }
                    case 6:
                    {
                        r = m53596(((Sexp)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 5:
                    {
                        r = m53588(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 4:
                    {
                        r = ExpandRemainder(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 3:
                    {
                        r = StartSegment(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 2:
                    {
                        r = EvalSequenceTail(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 1:
                    {
                        r = BindSegmentAll(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                    case 0:
                    {
                        // Like labels 1 through 6, 9 and 18 through 20, this passes arg through as
                        // the frame, with the compound, environment and globals taken from state
                        // in that order.
                        r = EvalSingleArg(((Compound)state[0]), ((Frame)arg), ((Environment)state[1]), ((Globals)state[2]));
                        break;
                    }
                }
            }
            return r;
        }
    }
}
