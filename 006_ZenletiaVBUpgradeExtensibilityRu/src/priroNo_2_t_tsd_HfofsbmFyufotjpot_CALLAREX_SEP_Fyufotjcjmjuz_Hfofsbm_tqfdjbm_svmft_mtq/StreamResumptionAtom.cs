/*
 * Resumes suspended evaluation steps by number. `call` takes a label naming the step to continue,
 * an object array holding the values saved when the step was suspended, and the value now
 * delivered in `arg`. Each label unpacks its state array in a fixed order and with fixed casts,
 * then hands it to one helper method of this partial class, so the array built for a label must
 * match that label's layout exactly. Some labels build a `GenericPromise` or
 * `GenericInternalFunction` from this object, another label and a fresh state array, so later work
 * comes back through `call`: interleave chains (64→63→62, 45→44, 35→34, 5→4) and filter
 * continuations (69→68, 47→46, 37→36, 7→6). Four labels (88, 59, 39, 19) first adjoin a frame to
 * the `env` field and store the result in the static `InternalFunction.addjoinresult` before using
 * it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.primitives;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
    public partial class StreamResumptionAtom : ClosureAtom
    {
        /// <summary>
        /// The result comes from one of three exits: most labels assign `retVal` and `break` to the
        /// single return at the end, while the filter labels and their continuations return early
        /// from inside their blocks. Every cast on `state` or `arg` is unchecked, so a state array
        /// with the wrong length or element types fails with an exception here rather than in the
        /// helper.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
        
            // Stays null when `label` matches no case, and null is then what the caller receives.
            Flowable retVal =  null;
            switch(label)
            {
                case 88:
                    // Frame comes from the head of `arg`, not from `state`, and is joined onto
                    // this object's own `env` field. The joined environment is written to a static
                    // field shared by every instance, so each call to this label overwrites the
                    // value any earlier call left there.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    // The state array for this label has one slot, the `Globals`, read back from
                    // `state[0]`.
                    retVal = z11155(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 87:
                    // Five-slot layout: only the `cdr` of the `Compound` in `state[0]` is passed
                    // on. If `state[0]` holds the list (a b c), the helper receives (b c). The
                    // other four slots go through unchanged.
                    retVal = m1158(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 86:
                    // Three-slot layout with the delivered `arg` cast to `Frame` and placed second
                    // in the argument list. This label must therefore be resumed with a frame as
                    // its value.
                    retVal = z11159((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 85:
                    retVal = m1160((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 84:
                    retVal = z11163(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 83:
                    retVal = m1164((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 82:
                    retVal = z11165((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 81:
                    retVal = m1220(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 80:
                    retVal = z11221((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 79:
                    // Four slots here: two `Compound` values first, then the delivered frame, then
                    // `Environment` and `Globals` from slots 2 and 3.
                    retVal = m1282((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                break;
                case 78:
                    // `arg` is ignored. All four arguments, including the frame, come from the
                    // saved state, so whatever value is delivered makes no difference.
                    retVal = z11271((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 77:
                    retVal = m1244((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 76:
                    retVal = m1260((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 75:
                    retVal = z11259((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 74:
                    retVal = z11245((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 73:
                    retVal = m1222((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 72:
                    retVal = m1238((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 71:
                    retVal = z11237((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 70:
                    retVal = z11223((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 69:
                    // A filter step. The environment saved in `state[0]` is extended with the
                    // delivered frame, and the helper's result decides whether that frame
                    // survives. The checks that follow run in a fixed order: empty, then more than
                    // one element, then the singleton case.
                    retVal = m1216(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
                    {
                        Flowable fobj = retVal;
                        // Identity comparison, so only the shared `KStream.theEmptyStream`
                        // instance counts as empty here.
                        Boolean fcond = fobj != KStream.theEmptyStream;
                        if (!fcond)
                        {
                            retVal = KStream.theEmptyStream;
                            break;
                        }
                    }
                    {
                        // A result with more than one element is not judged here. Each element is
                        // passed on through label 68, with the incoming frame saved as
                        // state[0].
                        Boolean fcond = retVal.isSingletonStream();
                        if (!fcond)
                        {
                            Flowable retVal1 = retVal;
                            // The new `GenericInternalFunction` keeps the frame under test as its
                            // only state slot, which is why label 68 can return it from
                            // `state[0]`.
                            return retVal1.flatmap((InternalFunction)new GenericInternalFunction(this, 68, new object[] {arg}));
                        }
                    }
                    {
                        // Identity test: only the `Globals.FALSE` object itself rejects the frame.
                        // Any other single result keeps it.
                        Boolean fcond = Object.ReferenceEquals(retVal, Globals.FALSE);
                        if (!fcond)
                        {
                            // The frame that was tested is itself the result, cast to `Flowable`,
                            // and is returned directly.
                            return (Flowable)arg;
                        }
                        // A FALSE result drops the frame. For example, if `m1216` yields just
                        // `Globals.FALSE`, the outcome is the empty stream.
                        retVal = KStream.theEmptyStream;
                        break;
                    }
                // Continuation used by the filter's flatmap. Each element that is not
                // Globals.FALSE is replaced by the frame saved in state[0]; a FALSE element gives
                // the empty stream.
                case 68:
                    {
                        // For example, if the flatmap delivers the elements FALSE and then some
                        // non-FALSE value, the first call returns the empty stream and the second
                        // returns the saved frame.
                        Boolean fcond = Object.ReferenceEquals(arg, Globals.FALSE);
                        if (!fcond)
                        {
                            retVal = (Flowable)state[0];
                            break;
                        }
                    }
                    // Returned directly, so the shared `return retVal` at the end is skipped for
                    // this path.
                    return KStream.theEmptyStream;
                case 67:
                    retVal = z11213((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 66:
                    retVal = m1200((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 65:
                    retVal = z11201((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 64:
                    retVal = z11195((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    // The second alternative is not computed now. It is wrapped in a
                    // `GenericPromise` built from this object, label 63 and the same four saved
                    // values, and is interleaved with the first alternative's stream, so every
                    // alternative works from identical inputs.
                    retVal = retVal.interleave(new GenericPromise(this, 63, new object[] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                break;
                case 63:
                    retVal = m1196((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    // Middle link of the chain. Label 64's result therefore interleaves `z11195`'s
                    // stream with one that itself interleaves `m1196` with the promise for label
                    // 62.
                    retVal = retVal.interleave(new GenericPromise(this, 62, new object[] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                break;
                case 62:
                    // End of the 64→63→62 chain: no further promise is built.
                    retVal = z11197((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 61:
                    retVal = z11177((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 60:
                    retVal = m1166((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 59:
                    // Same adjoin-and-record pattern as label 88, but the joined environment goes
                    // to `m1050`.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retVal = m1050(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 58:
                    retVal = m1054((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 57:
                    // Five-slot layout again: the tail of the list in `state[0]` is passed, not
                    // the list itself.
                    retVal = z11095(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 56:
                    retVal = m1096((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 55:
                    // Two `Compound` slots precede the delivered frame, the same layout as label
                    // 79.
                    retVal = z11141((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                break;
                case 54:
                    // Reads its frame from `state[1]`, so the delivered `arg` plays no part.
                    retVal = m1130((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 53:
                    retVal = z11111((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 52:
                    retVal = z11119((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 51:
                    retVal = m1112((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 50:
                    retVal = z11097((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 49:
                    retVal = z11105((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 48:
                    retVal = m1098((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 47:
                    // Same filter as label 69, with `z11091` as the test and label 46 as the
                    // per-element continuation. The three checks keep the same order.
                    retVal = z11091(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
                    {
                        Flowable fobj = retVal;
                        Boolean fcond = fobj != KStream.theEmptyStream;
                        if (!fcond)
                        {
                            retVal = KStream.theEmptyStream;
                            break;
                        }
                    }
                    {
                        Boolean fcond = retVal.isSingletonStream();
                        if (!fcond)
                        {
                            Flowable retVal1 = retVal;
                            // The incoming frame is saved as the sole state slot of the label-46
                            // function.
                            return retVal1.flatmap((InternalFunction)new GenericInternalFunction(this, 46, new object[] {arg}));
                        }
                    }
                    {
                        Boolean fcond = Object.ReferenceEquals(retVal, Globals.FALSE);
                        if (!fcond)
                        {
                            // A single non-FALSE result keeps the frame, which is returned
                            // unchanged.
                            return (Flowable)arg;
                        }
                        retVal = KStream.theEmptyStream;
                        break;
                    }
                // Per-element continuation for label 47: a FALSE element gives the empty stream,
                // and any other element yields the saved frame.
                case 46:
                    {
                        Boolean fcond = Object.ReferenceEquals(arg, Globals.FALSE);
                        if (!fcond)
                        {
                            retVal = (Flowable)state[0];
                            break;
                        }
                    }
                    // A FALSE element ends here with the empty stream, bypassing the final return.
                    return KStream.theEmptyStream;
                case 45:
                    // Two-link chain: `m1086`'s stream interleaved with a promise that resumes at
                    // label 44 with the same four values.
                    retVal = m1086((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    retVal = retVal.interleave(new GenericPromise(this, 44, new object[] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                break;
                case 44:
                    // Last link of the 45→44 chain, with no further interleave.
                    retVal = z11087((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 43:
                    retVal = z11073((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 42:
                    retVal = m1074((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 41:
                    retVal = m1064((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 40:
                    retVal = z11055((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 39:
                    // Adjoin pattern once more: `env` plus the head frame of `arg`, recorded in
                    // the static field, then passed to `z1951`.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retVal = z1951(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 38:
                    retVal = m954((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 37:
                    // Same filter as label 69, with `m1046` as the test and label 36 as the
                    // continuation.
                    retVal = m1046(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
                    {
                        Flowable fobj = retVal;
                        Boolean fcond = fobj != KStream.theEmptyStream;
                        if (!fcond)
                        {
                            retVal = KStream.theEmptyStream;
                            break;
                        }
                    }
                    {
                        Boolean fcond = retVal.isSingletonStream();
                        if (!fcond)
                        {
                            Flowable retVal1 = retVal;
                            // Flatmap over the test's elements. Each one re-enters `call` at label
                            // 36 with the frame under test in `state[0]`.
                            return retVal1.flatmap((InternalFunction)new GenericInternalFunction(this, 36, new object[] {arg}));
                        }
                    }
                    {
                        Boolean fcond = Object.ReferenceEquals(retVal, Globals.FALSE);
                        if (!fcond)
                        {
                            return (Flowable)arg;
                        }
                        retVal = KStream.theEmptyStream;
                        break;
                    }
                // Continuation for label 37: FALSE drops the frame and anything else keeps it.
                case 36:
                    {
                        Boolean fcond = Object.ReferenceEquals(arg, Globals.FALSE);
                        if (!fcond)
                        {
                            retVal = (Flowable)state[0];
                            break;
                        }
                    }
                    return KStream.theEmptyStream;
                case 35:
                    // Two-link chain: `m1042` first, with `z11043` deferred behind the label-34
                    // promise.
                    retVal = m1042((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    retVal = retVal.interleave(new GenericPromise(this, 34, new object[] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                break;
                case 34:
                    // Closes the 35→34 chain.
                    retVal = z11043((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 33:
                    retVal = z11029((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 32:
                    retVal = m1030((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 31:
                    retVal = m1020((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 30:
                    retVal = z11013((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 29:
                    // Tail-of-list layout: `state[0]`'s `cdr`, followed by four unchanged slots.
                    retVal = z1955(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 28:
                    retVal = m956((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 27:
                    // Two-compound layout: slots 0 and 1, then the frame delivered in `arg`.
                    retVal = z11001((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                break;
                case 26:
                    // State-only label: the frame is taken from `state[1]` and `arg` is not read.
                    retVal = m990((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 25:
                    retVal = z1971((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 24:
                    retVal = z1979((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 23:
                    retVal = m972((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 22:
                    retVal = z1957((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 21:
                    retVal = z1965((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 20:
                    retVal = m958((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 19:
                    // Adjoin pattern feeding `m852`. It overwrites the static
                    // `InternalFunction.addjoinresult` like the other three adjoin labels.
                    InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retVal = m852(InternalFunction.addjoinresult,(Globals)state[0]);
                break;
                case 18:
                    retVal = z1855((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 17:
                    retVal = z1893(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
                break;
                case 16:
                    retVal = m894((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 15:
                    // Two `Compound` slots, the delivered frame, then `Environment` and `Globals`
                    // from slots 2 and 3.
                    retVal = z1939((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
                break;
                case 14:
                    // Arguments come only from the saved state, whatever `arg` holds.
                    retVal = m928((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 13:
                    retVal = z1909((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 12:
                    retVal = z1917((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 11:
                    retVal = m910((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 10:
                    retVal = z1895((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 9:
                    retVal = z1903((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 8:
                    retVal = m896((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 7:
                    // Filter with `z1889` as the test and label 6 for results of more than one
                    // element. It is empty-checked, size-checked and FALSE-checked in that order.
                    retVal = z1889(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
                    {
                        Flowable fobj = retVal;
                        Boolean fcond = fobj != KStream.theEmptyStream;
                        if (!fcond)
                        {
                            retVal = KStream.theEmptyStream;
                            break;
                        }
                    }
                    {
                        Boolean fcond = retVal.isSingletonStream();
                        if (!fcond)
                        {
                            Flowable retVal1 = retVal;
                            // Label 6 later receives each element, with the frame under test in
                            // `state[0]`.
                            return retVal1.flatmap((InternalFunction)new GenericInternalFunction(this, 6, new object[] {arg}));
                        }
                    }
                    {
                        Boolean fcond = Object.ReferenceEquals(retVal, Globals.FALSE);
                        if (!fcond)
                        {
                            // A single non-FALSE result: the incoming frame is the answer.
                            return (Flowable)arg;
                        }
                        retVal = KStream.theEmptyStream;
                        break;
                    }
                // Continuation for label 7: any non-FALSE element maps to the saved frame.
                case 6:
                    {
                        Boolean fcond = Object.ReferenceEquals(arg, Globals.FALSE);
                        if (!fcond)
                        {
                            retVal = (Flowable)state[0];
                            break;
                        }
                    }
                    // A FALSE element gives the empty stream and returns immediately.
                    return KStream.theEmptyStream;
                case 5:
                    // Two-link chain: `z1885`'s stream interleaved with a promise that resumes at
                    // label 4 using the same saved values.
                    retVal = z1885((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                    retVal = retVal.interleave(new GenericPromise(this, 4, new object[] {(Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
                break;
                case 4:
                    // Final link for label 5, computed only through the promise.
                    retVal = m886((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                break;
                case 3:
                    retVal = m872((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 2:
                    retVal = z1873((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 1:
                    retVal = z1863((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
                case 0:
                    // Lowest label: `state[0]` and the delivered frame go first, with the
                    // environment and globals after.
                    retVal = m856((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                break;
            }
            // Reached by every `break`. It holds null if no case matched the label.
            return retVal;
        }
    }
}
