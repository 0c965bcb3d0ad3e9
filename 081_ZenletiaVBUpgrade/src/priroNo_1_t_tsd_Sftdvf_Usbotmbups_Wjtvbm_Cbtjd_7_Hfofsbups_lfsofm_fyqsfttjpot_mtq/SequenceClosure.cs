/*
 * Implements four variants of one pattern-matching closure. Each variant binds the first argument
 * and searches the remaining arguments for a final functor form with no arguments. On a match it
 * builds a result from the environment extended with the matching frame. apply picks the variant
 * by closureid: 3 runs the Boolean methods, 2 the Paired/Byte methods, 1 the Single/Char methods
 * and 0 the Triple/Ulong methods. In each variant the Start method creates the frame and the
 * Segments method walks the list. The Last, Functor and EmptyTail methods decide the match, and
 * the Combinations method produces the returned Flowable. Deferred work is packed into
 * GenericPromise or GenericInternalFunction objects carrying a numeric label and a state array,
 * and call dispatches on that label back into the matching method.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq {
    /// <summary>
    /// Labels used in call are paired with closureid: variant 3 uses 7 and 6, variant 2 uses 5 and
    /// 4, variant 1 uses 3 and 2, and variant 0 uses 1 and 0. A label changed where a promise or
    /// internal function is created needs the same change in call.
    /// </summary>
    [System.Serializable]
    public class SequenceClosure : ClosureAtom {
        /// <summary>
        /// Binds ExprSymbol to the first argument in a fresh frame and searches the rest. An empty
        /// argument list returns the empty stream without searching, which apply treats as no
        /// match.
        /// </summary>
        public Flowable StartSequence(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return EvaluateSegments(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Walks exp forward from iseg until the remaining list is a single matching element,
        /// binding TypeSymbol to a SegmentAtom made from iseg and the position reached. Example:
        /// for remaining (x y (F)), the positions (x y (F)) and (y (F)) fail because more than one
        /// element remains, and ((F)) is passed to EvaluateFunctor.
        /// </summary>
        public Flowable EvaluateSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame without the TypeSymbol binding, so a resumed search through label 6
            // binds its own new SegmentAtom instead of stacking onto this one.
            Frame resframe = cframe;
            Flowable result = null;
            // One SegmentAtom is bound once and then moved by setEnd in the loop, so the binding
            // already in cframe follows the current position without rebuilding the frame.
            SegmentAtom cident = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) cident));
            while (exp != Compound.nil) {
                // EvaluateLast accepts only a one-element list, so on success exp.cdr is nil. The
                // resumed search then skips the loop and yields the empty stream, leaving at most
                // one frame in the result.
                if ((result = EvaluateLast(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 6, new object[] { exp, iseg, resframe, env, globals }));
                }
                exp = (Compound) exp.cdr;
                cident.setEnd(exp);
            }
            // Reached only with exp equal to nil, which EvaluateLast maps to the empty stream.
            return EvaluateLast(exp, cframe, env, globals);
        }
        public Flowable EvaluateLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Matches only a list of exactly one element; nil and longer lists both give the empty
            // stream.
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return EvaluateFunctor(exp.car, cframe, env, globals);
        }
        public Flowable EvaluateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null return means exp failed the check against BooleanTargetSymbol. Otherwise the
            // returned value is cast to Compound, and its cdr, the arguments after the functor,
            // must be empty.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.BooleanTargetSymbol)) != null) {
                return RequireEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable RequireEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                // The frame itself is returned as the Flowable; apply and call read it back with
                // getHead.
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable BuildCombinations(Environment env, Globals globals) {
            // Applies the value of EqualPredicateSymbol to two items. The first is the value bound
            // to TypeSymbol. The second is SegmentSymbol applied to the result of DateTargetSymbol
            // applied to no arguments. Any head other than Globals.FALSE takes the first branch.
            if (env.lookupVariable(Symbols.EqualPredicateSymbol).apply(env.lookupVariable(Symbols.TypeSymbol).crossCons(env.lookupVariable(Symbols.SegmentSymbol).apply(env.lookupVariable(Symbols.DateTargetSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                // Builds CallSymbol applied to an IdSymbol form and a ParamSymbol form. The
                // ParamSymbol form wraps DotSymbol over ResArrowSymbol of ExprSymbol's value and a
                // second IdSymbol form. Each cached compound is created on first use through the
                // ?? assignment and reused afterwards.
                return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.m9020 ?? (CachedCompounds.m9020 = new Compound(CachedCompounds.z19019, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.z18999 ?? (CachedCompounds.z18999 = new Compound(CachedCompounds.m8998, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // Same CallSymbol and IdSymbol head as the first branch, but the parameter is
            // ResArrowSymbol of ExprSymbol's value alone, with no DotSymbol.
            return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.m9020 ?? (CachedCompounds.m9020 = new Compound(CachedCompounds.z19019, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same steps as StartSequence, feeding the Paired search, whose resume label is 4.
        /// </summary>
        public Flowable StartPairedSequence(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return EvaluatePairedSegments(exp, exp, frame, env, globals);
        }
        public Flowable EvaluatePairedSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame resframe = cframe;
            Flowable result = null;
            SegmentAtom cident = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) cident));
            while (exp != Compound.nil) {
                if ((result = EvaluatePairedLast(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Label 4 leads back to EvaluatePairedSegments in call, starting at exp.cdr.
                    return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, resframe, env, globals }));
                }
                exp = (Compound) exp.cdr;
                cident.setEnd(exp);
            }
            return EvaluatePairedLast(exp, cframe, env, globals);
        }
        public Flowable EvaluatePairedLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return EvaluatePairedFunctor(exp.car, cframe, env, globals);
        }
        public Flowable EvaluatePairedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same check as EvaluateFunctor, but against ByteTargetSymbol.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ByteTargetSymbol)) != null) {
                return RequirePairedEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable RequirePairedEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable BuildPairedCombinations(Environment env, Globals globals) {
            // Same equality test as BuildCombinations, comparing TypeSymbol's value with a segment
            // built from DateTargetSymbol's result.
            if (env.lookupVariable(Symbols.EqualPredicateSymbol).apply(env.lookupVariable(Symbols.TypeSymbol).crossCons(env.lookupVariable(Symbols.SegmentSymbol).apply(env.lookupVariable(Symbols.DateTargetSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                // The first branch returns the DotSymbol form directly, without the CallSymbol
                // wrapper used by the second branch.
                return env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.z18999 ?? (CachedCompounds.z18999 = new Compound(CachedCompounds.m8998, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
            }
            // The second branch has the same shape as the second branch of BuildCombinations but
            // passes a different cached compound to IdSymbol.
            return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.z18997 ?? (CachedCompounds.z18997 = new Compound(CachedCompounds.m8996, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same steps as StartSequence, feeding the Single search, whose resume label is 2.
        /// </summary>
        public Flowable StartSingleSequence(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return EvaluateSingleSegments(exp, exp, frame, env, globals);
        }
        public Flowable EvaluateSingleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame resframe = cframe;
            Flowable result = null;
            SegmentAtom cident = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) cident));
            while (exp != Compound.nil) {
                if ((result = EvaluateSingleLast(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, resframe, env, globals }));
                }
                exp = (Compound) exp.cdr;
                cident.setEnd(exp);
            }
            return EvaluateSingleLast(exp, cframe, env, globals);
        }
        public Flowable EvaluateSingleLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return EvaluateSingleFunctor(exp.car, cframe, env, globals);
        }
        public Flowable EvaluateSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same check as EvaluateFunctor, but against CharTargetSymbol.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.CharTargetSymbol)) != null) {
                return RequireSingleEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable RequireSingleEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable BuildSingleCombinations(Environment env, Globals globals) {
            // Compares TypeSymbol's value with a segment built from StringTargetSymbol's result
            // instead of DateTargetSymbol's.
            if (env.lookupVariable(Symbols.EqualPredicateSymbol).apply(env.lookupVariable(Symbols.TypeSymbol).crossCons(env.lookupVariable(Symbols.SegmentSymbol).apply(env.lookupVariable(Symbols.StringTargetSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE) {
                // Both branches build the same CallSymbol, IdSymbol and ParamSymbol shape and
                // differ only in the cached compound given to IdSymbol.
                return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.z18977 ?? (CachedCompounds.z18977 = new Compound(CachedCompounds.m8976, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
            }
            return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedCompounds.z18975 ?? (CachedCompounds.z18975 = new Compound(CachedCompounds.m8974, Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same steps as StartSequence, feeding the Triple search, whose resume label is 0.
        /// </summary>
        public Flowable StartTripleSequence(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil;
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(Symbols.ExprSymbol, (Flowable) exp.car));
                exp = (Compound) exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return EvaluateTripleSegments(exp, exp, frame, env, globals);
        }
        public Flowable EvaluateTripleSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame resframe = cframe;
            Flowable result = null;
            SegmentAtom cident = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, (Flowable) cident));
            while (exp != Compound.nil) {
                if ((result = EvaluateTripleLast(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return result.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, resframe, env, globals }));
                }
                exp = (Compound) exp.cdr;
                cident.setEnd(exp);
            }
            return EvaluateTripleLast(exp, cframe, env, globals);
        }
        public Flowable EvaluateTripleLast(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return EvaluateTripleFunctor(exp.car, cframe, env, globals);
        }
        public Flowable EvaluateTripleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Same check as EvaluateFunctor, but against UlongTargetSymbol.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.UlongTargetSymbol)) != null) {
                return RequireTripleEmptyTail(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        public Flowable RequireTripleEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable BuildTripleCombinations(Environment env, Globals globals) {
            // Unlike the other Combinations methods, there is no equality test. The IdSymbol
            // argument comes from applying CutUnsecureNamespaceSymbol to a cached two-element list
            // whose first element is Globals.FALSE.
            return env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.CutUnsecureNamespaceSymbol).apply(CachedCompounds.z18957 ?? (CachedCompounds.z18957 = new Compound(Globals.FALSE, new Compound(CachedCompounds.m8956, Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Continuation entry for the promises and internal functions created in this class. Odd
        /// labels take a stream element in arg, adjoin the frame at its head to this closure's env
        /// field and build the result, with globals taken from state[0]. Even labels resume a
        /// segment search from state[0].cdr using the layout exp, iseg, resframe, env, globals. An
        /// unhandled label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retval = null;
            switch (label) {
                // The adjoined environment is stored in the shared InternalFunction.addjoinresult
                // field before being passed on, so each odd-label call overwrites the previous
                // value.
                case 7:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildCombinations(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                // Resumes with resframe from state[2], the frame without the TypeSymbol binding,
                // so EvaluateSegments binds a fresh SegmentAtom.
                case 6:retval = EvaluateSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 5:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildPairedCombinations(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 4:retval = EvaluatePairedSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 3:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildSingleCombinations(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 2:retval = EvaluateSingleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 1:InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                    retval = BuildTripleCombinations(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case 0:retval = EvaluateTripleSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
            }
            return retval;
        }
        /// <summary>
        /// Selects the variant run by apply; values 0 to 3 have cases.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only env reaches the base closure.
        /// </summary>
        public SequenceClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the variant picked by closureid on args. On a match, exp decides how the frames are
        /// used. Any exp other than CallXOperatorSymbol builds one result from the first frame
        /// only. CallXOperatorSymbol instead maps the build over every frame through flatmap, with
        /// the variant's odd label.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable some = null;
            switch (closureid) {
                case 3:some = StartSequence(args, env, globals);
                    if (some != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperatorSymbol) {
                            result = BuildCombinations(env.adjoin((Frame)some.getHead()), globals);
                        } else {
                            return some.flatmap(new GenericInternalFunction(this, 7, new object[] { globals }));
                        }
                    }
                    break;
                case 2:some = StartPairedSequence(args, env, globals);
                    if (some != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperatorSymbol) {
                            result = BuildPairedCombinations(env.adjoin((Frame)some.getHead()), globals);
                        } else {
                            return some.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
                        }
                    }
                    break;
                case 1:some = StartSingleSequence(args, env, globals);
                    if (some != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperatorSymbol) {
                            result = BuildSingleCombinations(env.adjoin((Frame)some.getHead()), globals);
                        } else {
                            return some.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
                        }
                    }
                    break;
                case 0:some = StartTripleSequence(args, env, globals);
                    if (some != KStream.theEmptyStream) {
                        if (exp != Symbols.CallXOperatorSymbol) {
                            result = BuildTripleCombinations(env.adjoin((Frame)some.getHead()), globals);
                        } else {
                            return some.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
                        }
                    }
                    break;
            }
            // No match: CallXOperatorSymbol gets the empty stream, a SymbolAtom exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException.
            if (some == KStream.theEmptyStream) {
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
        /// The copy keeps closureid but takes the given environment. globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SequenceClosure(closureid, env, null);
        }
    }
}
