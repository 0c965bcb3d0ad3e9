/*
 * Rewrites terms with four pattern rules, and the closureid given at construction chooses which
 * rule apply tries. Each rule pairs a matcher with a builder. The matcher walks the argument term
 * and records bindings in a Frame, or fails with KStream.theEmptyStream. The builder reads those
 * bindings back from an environment the frame is adjoined to, and assembles the new term from
 * functions looked up by name. Segment variables are found by scanning positions and deferring
 * later positions behind a GenericPromise; continuations are label numbers that call dispatches on
 * with a state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq {
    /// <summary>
    /// Closure whose closureid selects one of four shapes. Rule 3 is a Return term inside the Seq
    /// of a Finally term. Rules 2 and 1 are a Seq holding a VbOnErrorGoto term, matched by
    /// ExitLabelMatcher and ErrorLabelMatcher. Rule 0 is a VbSubDecl whose body Seq ends in a
    /// return with no value. The env read in apply and call is the one handed to the base
    /// constructor, and getcopy rebuilds the closure over another environment.
    /// </summary>
    [System.Serializable]
    public class ChainStream : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for rule 3. It matches the whole argument list, not just a single first argument
        /// as the other rules do, and starts from an empty frame. A successful frame binds Start,
        /// Try, Catches, F1, Ret, F2 and End. The pattern, read off the chain of methods below, is
        /// (Start... (TryKeyword Try (CatchesKeyword Catches... (Finally (Seq F1... (Return Ret...)
        /// F2...)))) End...).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnInFinally(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // PairFrame.nil holds no bindings. Every binding this rule makes is added on top of it
            // with addBinding, and the result is assigned back each time.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return MatchStartSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Finds each split where Start is a prefix of the list and the element right after it is a
        /// try term. exp walks the list while iseg stays at the head, so Start covers iseg up to
        /// but not including exp. Example: for [a, b, T, c] with T the only try term, positions a
        /// and b fail, Start grows to [a, b], and T's match comes back with End bound to [c].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStartSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame without the Start binding, kept so a resumed scan can bind Start afresh
            // from the same starting point.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            // A fresh SegmentAtom per call matters. The frame returned on success holds this
            // object, and a resumed call through label 12 creates its own, so widening the segment
            // in the resumed scan does not change a match already handed out.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Start is bound once, before the scan, with an empty segment; setEnd below widens
            // that same object, so the frame passed to MatchTryElement sees Start ending at the
            // current position.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Start, theexp));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // At the first position that yields matches the loop stops, and the remaining
                // positions are deferred to a GenericPromise with label 12. That label calls back
                // into this method with exp.cdr and the saved frame, so longer Start segments are
                // searched by a new call.
                if((found = MatchTryElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 12, new object[] {exp, iseg, cframe_save, env, globals}));
                }
                exp = exp.cdr;
                // exp moves first and the segment end follows, so on the next pass Start includes
                // the element that just failed.
                theexp.setEnd(exp);
            }
            // Reached only once exp is nil, where MatchTryElement returns the empty stream, so a
            // list with no matching try term gives no match at all.
            return MatchTryElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries the element at exp as the try term. Its frames go through label 11, which binds
        /// End to the elements after it. An empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchTryKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp.cdr, env, globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Continuation of label 11: the try term has matched, so whatever follows it, possibly
        /// nothing, becomes End.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindEndSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// The last segment of a list needs no scanning loop. SegmentAtom(exp, nil) runs from exp
        /// to the end of the list, and the frame with End added is itself the successful match.
        /// Example: after T in [a, b, T, c], End is [c]; after a final T, End is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEndSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.End, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is treated as a Compound headed by
        /// TryKeyword, and its cdr is read as the argument list. A null result means some other
        /// term, and the match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TryKeyword)) != null) {
            return MatchTryArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The try term needs exactly two arguments. The first, whatever it is, becomes Try, and
        /// the second must be a CatchesKeyword term. Zero arguments fail at the first check; one,
        /// three or more fail at the second, where exp.cdr must be nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Try, exp.car));
            exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // After Try is taken, exactly one element must remain; it is then matched as the
            // catches term.
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchCatchesKeyword(exp.car, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The second argument of the try term must have functor CatchesKeyword; its arguments are
        /// then scanned by MatchCatchesSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CatchesKeyword)) != null) {
            return MatchCatchesArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchCatchesSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Catches to the elements before the one accepted by MatchFinallyElement. That
        /// element must also be the last one, so only the final position can succeed. Example: for
        /// [x, y, F], positions x and y fail, Catches becomes [x, y], and F is tried as the Finally
        /// term. A last element that is not a fitting Finally term leaves the whole catches term
        /// unmatched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchesSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Catches, theexp));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 10 resumes this scan one element later from the saved frame, as label 12
                // does for MatchStartSegment.
                if((found = MatchFinallyElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] {exp, iseg, cframe_save, env, globals}));
                }
                exp = exp.cdr;
                theexp.setEnd(exp);
            }
            return MatchFinallyElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when exp holds exactly one element, so the Finally term has to close the
        /// catches list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinallyElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchFinallyKeyword(exp.car, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The functor must be Finally; its arguments go to MatchFinallyArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinallyKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Finally)) != null) {
            return MatchFinallyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Finally takes exactly one argument, and that argument must be a Seq term; any other
        /// arity fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinallyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchFinallySeq(exp.car, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The Seq inside Finally. Its arguments are searched for a Return term with F1 before it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinallySeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null) {
            return MatchFinallySeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFinallySeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchF1Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same scan as MatchStartSegment, run over the arguments of the Seq: F1 grows from empty
        /// until MatchReturnElement succeeds, and label 9 defers later positions. If the Seq holds
        /// several Return terms, each fitting position gives its own split: the first comes back
        /// directly, and the rest come through the promise chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchF1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F1, theexp));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if((found = MatchReturnElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] {exp, iseg, cframe_save, env, globals}));
                }
                exp = exp.cdr;
                theexp.setEnd(exp);
            }
            return MatchReturnElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches a Return term at exp and sends its frames through label 8, which binds F2 to
        /// everything after it in the Seq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchReturnKeyword(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchF2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindF2Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// F2 is the tail of the Seq after the Return term. An empty tail gives an empty segment,
        /// not a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindF2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.F2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The Return term may have any number of arguments, none included; all of them are bound
        /// to Ret.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Return)) != null) {
            return MatchReturnArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRetSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Ret covers the whole argument list of the Return term, from exp to the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRetSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Ret, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Builds (Seq Start... (TryKeyword Try (CatchesKeyword Catches... (Finally (Seq F1...))))
        /// (Return Ret...) F2... End...). The Return term is taken out of the Finally Seq, F1 stays
        /// there, and the Return is placed right after the try term, followed by F2 and then End.
        /// Every name is looked up in env, which holds a match frame adjoined by apply or call.
        /// Unlike the other three builders, this result is not passed through OnErrorToTryCatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildReturnAfterFinally(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.Start).crossAppend(env.lookupVariable(RuleSymbols.TryKeyword).apply(env.lookupVariable(RuleSymbols.Try).crossCons(env.lookupVariable(RuleSymbols.CatchesKeyword).apply(env.lookupVariable(RuleSymbols.Catches).crossAppend(env.lookupVariable(RuleSymbols.Finally).apply(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.F1).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.Return).apply(env.lookupVariable(RuleSymbols.Ret).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.F2).crossAppend(env.lookupVariable(RuleSymbols.End).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
        }

        /// <summary>
        /// Rule 2 requires exactly one argument. MatchSchArgs runs an ExitLabelMatcher against it,
        /// and each resulting frame is then passed to a SchMatcherInternalFunction built with Sch,
        /// the same kind of matcher list and the same argument. BuildTryCatchWithExit later looks
        /// Sch up, and this call is the only place in the rule that names it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitLabelPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // The matcher lists for the two calls each get their own ExitLabelMatcher, both built
            // over the same env.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ChainStream.ExitLabelMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ChainStream.ExitLabelMatcher(env), null), exp.car, env));
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Assembles (OnErrorToTryCatch (Caret Sch (Seq PreCode... (TryKeyword (Seq
        /// ModifiedTryCode...) (CatchesKeyword (Catch (Seq CommentStatements... handler...))
        /// (Finally (Seq resume...)))))))). Here handler is what RemoveErrClear returns for the
        /// trimmed CatchCode, and resume is TrimCode applied to ResumeCode. The VbOnErrorGoto term,
        /// the VbGoto term and both label terms matched by ExitLabelMatcher are not put back. The
        /// comments found after the goto open the catch body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTryCatchWithExit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // ModifiedTryCode is the result of the function bound to ChangeGotosInTryCode, given
            // Line and TryCode. It is defined in env here, and forceAllSolutions is called on what
            // defineVariable returns. The return expression below looks ModifiedTryCode up, so it
            // relies on this definition running first.
            env.defineVariable(RuleSymbols.ModifiedTryCode, env.lookupVariable(RuleSymbols.ChangeGotosInTryCode).apply(env.lookupVariable(RuleSymbols.Line).crossCons(env.lookupVariable(RuleSymbols.TryCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // The whole term is handed once to the function bound to OnErrorToTryCatch. Each
            // crossCons adds a single element and each crossAppend adds a segment's elements, as
            // the nesting lays out.
            return env.lookupVariable(RuleSymbols.OnErrorToTryCatch).apply(env.lookupVariable(RuleSymbols.Caret).apply(env.lookupVariable(RuleSymbols.Sch).crossCons(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.PreCode).crossAppend(env.lookupVariable(RuleSymbols.TryKeyword).apply(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.ModifiedTryCode).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesKeyword).apply(env.lookupVariable(RuleSymbols.Catch).apply(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.CommentStatements).crossAppend(env.lookupVariable(RuleSymbols.RemoveErrClear).apply(env.lookupVariable(RuleSymbols.TrimCode).apply(env.lookupVariable(RuleSymbols.CatchCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.Finally).apply(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.TrimCode).apply(env.lookupVariable(RuleSymbols.ResumeCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Rule 1 takes the same route as rule 2 but uses an ErrorLabelMatcher. The argument must
        /// therefore be a Seq with PreCode, a VbOnErrorGoto term, TryCode, the label term for Line,
        /// comments, an optional error-check If term, and PostCode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorLabelPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ChainStream.ErrorLabelMatcher(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ChainStream.ErrorLabelMatcher(env), null), exp.car, env));
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Assembles (OnErrorToTryCatch (Caret Sch (Seq PreCode... try after...))), where try is
        /// (TryKeyword (Seq ModifiedTryCode...) (CatchesKeyword (Catch (Seq body...)))) and has no
        /// Finally. IsErrorHandlingCode, bound by ErrorLabelMatcher, decides where the comments
        /// after the label go. When it is TRUE, Segment gathers the trimmed comments and the
        /// RemoveErrClear result for CatchCode into the catch body. When it is FALSE, the catch
        /// body is empty, and CommentStatements follows the try term, ahead of PostCode.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTryCatchWithHandler(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Same ModifiedTryCode definition as in BuildTryCatchWithExit. tryBlock below reads
            // it, so this line must stay ahead of it.
            env.defineVariable(RuleSymbols.ModifiedTryCode, env.lookupVariable(RuleSymbols.ChangeGotosInTryCode).apply(env.lookupVariable(RuleSymbols.Line).crossCons(env.lookupVariable(RuleSymbols.TryCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            // These locals hold the looked-up values used in the final expression; the nested
            // tryBlock expression still looks its own names up directly.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable onErrorToTryCatch = env.lookupVariable(RuleSymbols.OnErrorToTryCatch);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable caret = env.lookupVariable(RuleSymbols.Caret);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sch = env.lookupVariable(RuleSymbols.Sch);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seq = env.lookupVariable(RuleSymbols.Seq);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable preCode = env.lookupVariable(RuleSymbols.PreCode);
            // With the flag FALSE, the catch Seq gets nil, and neither CommentStatements nor
            // CatchCode is looked up for it. ErrorLabelMatcher binds CatchCode only when it takes
            // the If term as the handler, which is also the only case that sets the flag TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryBlock = env.lookupVariable(RuleSymbols.TryKeyword).apply(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.ModifiedTryCode).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesKeyword).apply(env.lookupVariable(RuleSymbols.Catch).apply(env.lookupVariable(RuleSymbols.Seq).apply((env.lookupVariable(RuleSymbols.IsErrorHandlingCode).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.TrimCode).apply(env.lookupVariable(RuleSymbols.CommentStatements).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(env.lookupVariable(RuleSymbols.RemoveErrClear).apply(env.lookupVariable(RuleSymbols.CatchCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable notErrorHandling;
            // notErrorHandling is the negation of IsErrorHandlingCode: it is TRUE exactly when the
            // flag's head is Globals.FALSE.
            if(env.lookupVariable(RuleSymbols.IsErrorHandlingCode).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            notErrorHandling = falseValue;
            }             
            else notErrorHandling = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // With the flag TRUE, notErrorHandling is FALSE, and nil takes the place of the
            // comments here because the catch body already holds them. With the flag FALSE, the
            // comments follow the try term. PostCode always comes last. Example: for comments [c]
            // and PostCode [p], the TRUE case gives (... try p) and the FALSE case gives (... try
            // c p).
            return onErrorToTryCatch.apply(caret.apply(sch.crossCons(seq.apply(preCode.crossAppend(tryBlock.crossCons((notErrorHandling.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.lookupVariable(RuleSymbols.CommentStatements)).crossAppend(env.lookupVariable(RuleSymbols.PostCode).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Rule 0 requires exactly one argument and matches it as a VbSubDecl term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchSubDeclKeyword(exp.car, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The functor must be VbSubDecl; its arguments go to MatchSubDeclArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDecl)) != null) {
            return MatchSubDeclArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The VbSubDecl term takes Mods as its first argument, whatever it is, and then a Void
        /// term with no arguments. The remaining arguments go through label 4 to MatchBodyArgs. A
        /// term with fewer than two arguments fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubDeclArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Mods, exp.car));
            exp = exp.cdr;
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchVoid(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The arguments after the Void term form the body that is scanned for the Seq.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchRest1Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Rest1 to the body arguments before the first Seq term accepted by
        /// MatchBodySeqElement; label 3 defers later positions. Example: for body [d1, S, d2],
        /// where S is a Seq ending in a return with no value, Rest1 is [d1] and, through label 2,
        /// Rest2 is [d2].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Rest1, theexp));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if((found = MatchBodySeqElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, iseg, cframe_save, env, globals}));
                }
                exp = exp.cdr;
                theexp.setEnd(exp);
            }
            return MatchBodySeqElement(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element must be a Seq of the required form. Its frames go through label 2, which
        /// binds Rest2 to the elements after it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySeqElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return MatchBodySeq(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
            } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRest2Segment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Rest2 is every body argument after the matched Seq, possibly none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Rest2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// The functor must be Seq; its arguments are scanned by MatchCodeSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null) {
            return MatchBodySeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBodySeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchCodeSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds Code to the statements before a return with no value that is followed only by
        /// comment statements up to the end of the Seq. A return followed by other code fails at
        /// that position, and the scan moves on; label 1 defers the positions after a success.
        /// Example: [s1, R, s2, R, c] matches only at the second R, with Code = [s1, R, s2] and
        /// CommentStatements = [c].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, theexp));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if((found = MatchReturnStatement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, cframe_save, env, globals}));
                }
                exp = exp.cdr;
                theexp.setEnd(exp);
            }
            return MatchReturnStatement(exp, cframe, env, globals);
        }

        /// <summary>
        /// The element must pass AMHelper.isType for RReturnStatementNoValue. The rest of the list
        /// then goes to MatchTrailingComments, with iseg at the element right after the return.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnStatement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RReturnStatementNoValue, exp.car, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            exp = exp.cdr;
            }             
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return MatchTrailingComments(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Comment statements are taken greedily, with no backtracking: each one widens
        /// CommentStatements, and the first non-comment hands off to MatchListEnd, which fails
        /// unless the list is exhausted. The rule therefore holds only when everything after the
        /// return is a comment. A non-singleton result would be continued per frame through label
        /// 0, which reruns this method on the rest with iseg unchanged, so the segment still starts
        /// right after the return.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTrailingComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CommentStatements, theexp));
            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Each comment is checked against cframe_save, the frame without the
                // CommentStatements binding. The loop keeps cframe, which holds that binding, for
                // the final hand-off.
                if((found = MatchCommentStatement(exp.car, cframe_save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // A singleton result is the frame to carry forward. exp has already moved past
                    // the comment, so setEnd at the bottom of the loop puts the comment inside the
                    // segment.
                    if(found.isSingletonStream()) cframe_save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)found.getHead();
                    else return found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp, iseg, env, globals}));
                } else return MatchListEnd(exp, cframe, env, globals);
                theexp.setEnd(exp);
            }
            return MatchListEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// A type check only. It binds nothing and returns the incoming frame when AMHelper.isType
        /// accepts exp as RCommentStatement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        return cframe;
        }

        /// <summary>
        /// Anchors a pattern at the end of a list: only an exhausted list succeeds, and the frame
        /// comes back unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// The second VbSubDecl argument must be a Void term, and MatchVoidArgs accepts it only
        /// when it has no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoid(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Void)) != null) {
            return MatchVoidArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVoidArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Assembles (OnErrorToTryCatch (VbSubDecl Mods (Void) Rest1... (Seq Code...
        /// CommentStatements...) Rest2...)). The matched Seq is rebuilt from Code and the trailing
        /// comments only, so the return that sat between them is dropped, and the rest of the
        /// declaration is rebuilt from its bindings. Void is applied to nil to give a Void term
        /// with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSubWithoutTrailingReturn(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(RuleSymbols.OnErrorToTryCatch).apply(env.lookupVariable(RuleSymbols.VbSubDecl).apply(env.lookupVariable(RuleSymbols.Mods).crossCons(env.lookupVariable(RuleSymbols.Void).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(RuleSymbols.Rest1).crossAppend(env.lookupVariable(RuleSymbols.Seq).apply(env.lookupVariable(RuleSymbols.Code).crossAppend(env.lookupVariable(RuleSymbols.CommentStatements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(RuleSymbols.Rest2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Continuation dispatcher for the labels this class hands to GenericInternalFunction and
        /// GenericPromise; the casts in each case follow the state array built at that site. Labels
        /// 12, 10, 9, 3 and 1 restart a segment scan one element past state[0] from the saved
        /// frame. Labels 11, 8, 4 and 2 continue after a matched element, with state[0] as the rest
        /// and arg as the frame. Label 0 resumes MatchTrailingComments, and labels 13, 7, 6 and 5
        /// finish a rule.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) { 
            // Label 13 is rule 3's path when apply received CallXOperator. The frame at arg's head
            // is adjoined to this closure's env, stored in the static
            // InternalFunction.addjoinresult, and read back from it as the builder's environment.
            case 13: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = BuildReturnAfterFinally(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
            // state holds {exp, iseg, saved frame, env, globals} from MatchStartSegment; exp.cdr
            // moves the scan one element further.
            case 12: { result = MatchStartSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
            // Here arg itself is cast to the frame produced by the try term's match, and state
            // holds {rest after it, env, globals}.
            case 11: { result = MatchEndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
            case 10: { result = MatchCatchesSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
            case 9: { result = MatchF1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
            case 8: { result = MatchF2Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
            // Labels 7, 6 and 5 do what label 13 does, for rules 2, 1 and 0 respectively, each
            // overwriting the same static InternalFunction.addjoinresult before its builder runs.
            case 7: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = BuildTryCatchWithExit(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
            case 6: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = BuildTryCatchWithHandler(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
            case 5: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()); result = BuildSubWithoutTrailingReturn(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break; }
            case 4: { result = MatchBodyArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
            case 3: { result = MatchRest1Segment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
            case 2: { result = MatchRest2Rest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; }
            case 1: { result = MatchCodeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; }
            // Resumes the greedy comment scan with the frame from a non-singleton comment match.
            // state holds {rest, iseg, env, globals}, so the segment start is kept.
            case 0: { result = MatchTrailingComments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; }
            }
            return result;
        }
        /// <summary>
        /// Selects the rule in apply: 3 for BuildReturnAfterFinally, 2 for BuildTryCatchWithExit, 1
        /// for BuildTryCatchWithHandler, 0 for BuildSubWithoutTrailingReturn. getcopy carries it
        /// over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base and becomes the env that apply and call
        /// adjoin match frames to; globals is not stored.
        /// </summary>
        public ChainStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. On success, CallXOperator as exp means every
        /// match frame is built through a continuation label; any other exp builds from the first
        /// frame only. On failure, CallXOperator gets the empty stream, a SymbolAtom exp is
        /// returned as it is, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null, matched=null;
        switch (closureid) {
        // Rule 3 matches args itself; rules 2, 1 and 0 require args to hold exactly one term.
        case 3: { matched = MatchReturnInFinally(args, env, globals);
        if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        // getHead takes only the first match frame on this path. Example: if a list could be split
        // at two Return terms, only the split found first is built.
        if(exp != RuleSymbols.CallXOperator) result = BuildReturnAfterFinally(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
        else result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {globals}));
        } break; }
        case 2: { matched = MatchExitLabelPattern(args, env, globals);
        if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        if(exp != RuleSymbols.CallXOperator) result = BuildTryCatchWithExit(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
        else result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {globals}));
        } break; }
        case 1: { matched = MatchErrorLabelPattern(args, env, globals);
        if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        if(exp != RuleSymbols.CallXOperator) result = BuildTryCatchWithHandler(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
        else result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {globals}));
        } break; }
        case 0: { matched = MatchSubDecl(args, env, globals);
        if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
        if(exp != RuleSymbols.CallXOperator) result = BuildSubWithoutTrailingReturn(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matched.getHead()), globals);
        else result = matched.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));
        } break; }
        }
        // Success returns whatever the case produced; the checks below run only after a failed
        // match.
        if(matched != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) return result;
        // A failed match called with CallXOperator gives no results rather than a fallback value.
        if(exp == RuleSymbols.CallXOperator) 
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // A SymbolAtom exp is handed back as it stands when nothing matched.
        if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) return exp;
        // Any other exp, after a failed match, is reported as OutOfTheLanguageException carrying
        // exp.
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
        /// <summary>
        /// The same rule over another environment; null is passed for globals, which the
        /// constructor does not keep.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ChainStream(this.closureid, env, null);
        }
        /// <summary>
        /// Matches (Seq PreCode... (VbOnErrorGoto Line) TryCode... (VbGoto Salir) comments...
        /// (LabelKeyword Line) CatchCode... (LabelKeyword Salir) ResumeCode...). Both label terms
        /// must repeat, by equalp, the names taken from the two goto terms. A frame is kept only if
        /// IsConflictiveTryBlock is false for Line and TryCode, and neither label is referenced in
        /// PreCode, CatchCode or ResumeCode.
        /// </summary>
        [System.Serializable]
        public class ExitLabelMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ExitLabelMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }

            /// <summary>
            /// Returns Globals.TRUE only if ReferencesLabel gives FALSE first for Line and then for
            /// Salir, each against Bag(PreCode, CatchCode, ResumeCode); TryCode is not in the bag.
            /// Salir is tested only when Line passed, and only the head of each ReferencesLabel
            /// result is compared with Globals.FALSE.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLabelsNotReferenced(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable lineUnreferenced;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable bothUnreferenced;
                if(env.lookupVariable(RuleSymbols.ReferencesLabel).apply(env.lookupVariable(RuleSymbols.Line).crossCons(env.lookupVariable(RuleSymbols.Bag).apply(env.lookupVariable(RuleSymbols.PreCode).crossCons(env.lookupVariable(RuleSymbols.CatchCode).crossCons(env.lookupVariable(RuleSymbols.ResumeCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                lineUnreferenced = falseValue;
                }                 
                else lineUnreferenced = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                // Two else branches follow: the first pairs with the Salir test and sets TRUE when
                // Salir is unreferenced, and the second pairs with the Line test and sets FALSE
                // when Line is referenced.
                if(lineUnreferenced.getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) if(env.lookupVariable(RuleSymbols.ReferencesLabel).apply(env.lookupVariable(RuleSymbols.Salir).crossCons(env.lookupVariable(RuleSymbols.Bag).apply(env.lookupVariable(RuleSymbols.PreCode).crossCons(env.lookupVariable(RuleSymbols.CatchCode).crossCons(env.lookupVariable(RuleSymbols.ResumeCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                bothUnreferenced = falseValue;
                }                 
                else bothUnreferenced = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                else bothUnreferenced = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                return bothUnreferenced;
            }

            /// <summary>
            /// The top of the pattern is a single Seq term; anything else fails here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSeq(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null) {
                return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPreCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// PreCode is every element before a VbOnErrorGoto term whose continuation matches
            /// fully; label 9 defers the positions after a success. Example: for [p, (VbOnErrorGoto
            /// L), ...], PreCode is [p] if the rest matches with Line bound to L.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PreCode, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchOnErrorElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] {exp, iseg, cframe_save, env, globals}));
                    }
                    exp = exp.cdr;
                    theexp.setEnd(exp);
                }
                return MatchOnErrorElement(exp, cframe, env, globals);
            }

            /// <summary>
            /// Matches the VbOnErrorGoto term, binding Line, and sends the frame through label 8 to
            /// scan TryCode over the rest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnErrorElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchOnErrorGoto(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterOnError(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchTryCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// TryCode is the run of elements between the VbOnErrorGoto term and a VbGoto term
            /// whose frame passes the conflict check; label 7 defers later positions. Line is
            /// already bound here, so each candidate frame carries the label that
            /// IsConflictiveTryBlock is asked about.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TryCode, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchExitGotoElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, iseg, cframe_save, env, globals}));
                    }
                    exp = exp.cdr;
                    theexp.setEnd(exp);
                }
                return MatchExitGotoElement(exp, cframe, env, globals);
            }

            /// <summary>
            /// Matches the goto term, binding Salir, and then filters through label 1, which keeps
            /// the frame only where CheckTryBlockNotConflictive yields a non-FALSE value. Frames
            /// that pass go through label 6 to the comment scan. When the check runs, the frame's
            /// TryCode segment ends at this element, because the scan stopped here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitGotoElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchExitGoto(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterExitGoto(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchCommentSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Greedy, like ChainStream.MatchTrailingComments: every comment right after the goto
            /// term goes into CommentStatements, and the first non-comment element must be the
            /// label term for Line. Example: [c1, c2, (LabelKeyword L), ...] binds
            /// CommentStatements to [c1, c2] and then tries the label term.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CommentStatements, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchCommentStatement(exp.car, cframe_save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        exp = exp.cdr;
                        if(found.isSingletonStream()) cframe_save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)found.getHead();
                        else return found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp, iseg, env, globals}));
                    } else return MatchErrorLabelElement(exp, cframe, env, globals);
                    theexp.setEnd(exp);
                }
                return MatchErrorLabelElement(exp, cframe, env, globals);
            }

            /// <summary>
            /// A type check only: the incoming frame comes back when exp is an RCommentStatement,
            /// and nothing is bound.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
            }

            /// <summary>
            /// The element must be the label term naming Line; label 4 then scans CatchCode over
            /// what follows.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorLabelElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchErrorLabel(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterErrorLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchCatchCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// CatchCode is everything between the Line label term and a later label term naming
            /// Salir; label 3 defers later positions, so a second Salir label gives another split.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCatchCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CatchCode, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchExitLabelElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[] {exp, iseg, cframe_save, env, globals}));
                    }
                    exp = exp.cdr;
                    theexp.setEnd(exp);
                }
                return MatchExitLabelElement(exp, cframe, env, globals);
            }

            /// <summary>
            /// A label term equal to Salir ends CatchCode, and label 2 binds ResumeCode to the rest
            /// of the Seq.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitLabelElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchExitLabel(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterExitLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return BindResumeCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// ResumeCode is the tail after the Salir label term, possibly empty.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResumeCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ResumeCode, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitLabel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null) {
                return MatchExitLabelArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitLabelArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Exactly one argument, equalp to the Salir value already in the frame.
                // getBinding(Salir) relies on BindExitLabel having run earlier in the same chain.
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.Salir).firstValue().equalp(exp.car)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorLabel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null) {
                return MatchErrorLabelArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorLabelArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // Compared against Line, which BindErrorLabel bound before TryCode was scanned, so
                // only the label named by the VbOnErrorGoto term is accepted.
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.Line).firstValue().equalp(exp.car)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Negates the head of IsConflictiveTryBlock applied to Line and TryCode: the result is
            /// TRUE when that head is Globals.FALSE, and FALSE otherwise.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTryBlockNotConflictive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notConflictive;
                if(env.lookupVariable(RuleSymbols.IsConflictiveTryBlock).apply(env.lookupVariable(RuleSymbols.Line).crossCons(env.lookupVariable(RuleSymbols.TryCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                notConflictive = falseValue;
                }                 
                else notConflictive = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                return notConflictive;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExitGoto(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchGotoKeyword(exp, cframe, env, globals);
            }

            /// <summary>
            /// Any VbGoto term with exactly one argument fits here. BindExitLabel takes that
            /// argument as Salir, and the later label comparison decides whether this goto leads to
            /// a full match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGotoKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbGoto)) != null) {
                return BindExitLabel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExitLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Salir, exp.car));
                return cframe;
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// A VbOnErrorGoto term with exactly one argument, which is bound to Line; any other
            /// arity fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnErrorGoto(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGoto)) != null) {
                return BindErrorLabel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindErrorLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Line, exp.car));
                return cframe;
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Continuations of this matcher. Labels 11 and 1 are filters: they adjoin the frame to
            /// state[0] and run a check. A singleton result keeps the frame unless it is
            /// Globals.FALSE, an empty result drops it, and a longer stream goes through 10 or 0,
            /// which keep the frame once per non-FALSE value. Labels 9, 7 and 3 restart segment
            /// scans; 8, 6, 4 and 2 continue after a matched element; 5 resumes the comment scan.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) { 
                // On a singleton result, arg, the frame that was checked, is returned itself, so a
                // passing frame keeps every binding made so far.
                case 11: { Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;test = CheckLabelsNotReferenced(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);if(test != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if(test.isSingletonStream()) {if(test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)  return arg;return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {arg}));} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
                case 10: { if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break; } 
                case 9: { result = MatchPreCodeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; } 
                case 8: { result = MatchAfterOnError((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 7: { result = MatchTryCodeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; } 
                case 6: { result = MatchAfterExitGoto((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 5: { result = MatchCommentSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; } 
                case 4: { result = MatchAfterErrorLabel((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 3: { result = MatchCatchCodeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; } 
                case 2: { result = MatchAfterExitLabel((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 1: { Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;test = CheckTryBlockNotConflictive(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);if(test != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if(test.isSingletonStream()) {if(test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)  return arg;return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {arg}));} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
                case 0: { if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break; } 
                }
                return result;
            }

            /// <summary>
            /// Matches the Seq pattern, then label 11 drops every frame in which Line or Salir is
            /// referenced in PreCode, CatchCode or ResumeCode.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPattern(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {env, globals}));
            }
        }

        /// <summary>
        /// Matches (Seq PreCode... (VbOnErrorGoto Line) TryCode... (LabelKeyword Line) comments...
        /// rest). rest may start with an If term that tests an error number; otherwise all of it is
        /// PostCode. Frames pass only if IsConflictiveTryBlock is false for Line and TryCode, and
        /// ReferencesLabel is false for Line against PreCode, CatchCode and PostCode.
        /// IsErrorHandlingCode is TRUE exactly when the If term was taken as the handler, with
        /// CatchCode as its body.
        /// </summary>
        [System.Serializable]
        public class ErrorLabelMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            public ErrorLabelMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = e;
            }

            /// <summary>
            /// Returns Globals.TRUE when the head of ReferencesLabel for Line over Bag(PreCode,
            /// CatchCode, PostCode) is Globals.FALSE, and FALSE otherwise. Unlike ExitLabelMatcher,
            /// only one label is tested, and PostCode takes the place of ResumeCode.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLabelNotReferenced(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable unreferenced;
                if(env.lookupVariable(RuleSymbols.ReferencesLabel).apply(env.lookupVariable(RuleSymbols.Line).crossCons(env.lookupVariable(RuleSymbols.Bag).apply(env.lookupVariable(RuleSymbols.PreCode).crossCons(env.lookupVariable(RuleSymbols.CatchCode).crossCons(env.lookupVariable(RuleSymbols.PostCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                unreferenced = falseValue;
                }                 
                else unreferenced = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                return unreferenced;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchSeq(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeq(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Seq)) != null) {
                return MatchSeqArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPreCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// PreCode is every element before the VbOnErrorGoto term that leads to a full match;
            /// label 15 defers the positions after a success.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPreCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PreCode, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchOnErrorElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] {exp, iseg, cframe_save, env, globals}));
                    }
                    exp = exp.cdr;
                    theexp.setEnd(exp);
                }
                return MatchOnErrorElement(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnErrorElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // After the VbOnErrorGoto term binds Line, label 14 scans TryCode over the rest.
                return MatchOnErrorGoto(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterOnError(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchTryCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// TryCode runs up to a label term for Line whose frame survives the conflict check;
            /// label 13 defers later positions. This matcher has no goto between them, so the label
            /// term itself closes the try code.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTryCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.TryCode, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchLabelElement(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 13, new object[] {exp, iseg, cframe_save, env, globals}));
                    }
                    exp = exp.cdr;
                    theexp.setEnd(exp);
                }
                return MatchLabelElement(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Label 1 applies the CheckTryBlockNotConflictive filter after the label term
                // matches, while the frame's TryCode ends at this element; label 12 then moves on
                // to the comments after it.
                return MatchErrorLabel(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchCommentSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Greedy comment run after the label term, bound to CommentStatements; the first
            /// non-comment element, or the end of the list, goes to MatchAfterComments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CommentStatements, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchCommentStatement(exp.car, cframe_save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        exp = exp.cdr;
                        if(found.isSingletonStream()) cframe_save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)found.getHead();
                        else return found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {exp, iseg, env, globals}));
                    } else return MatchAfterComments(exp, cframe, env, globals);
                    theexp.setEnd(exp);
                }
                return MatchAfterComments(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCommentStatement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterComments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchOptionalErrorCheck(exp, cframe, env, globals);
            }

            /// <summary>
            /// Decides IsErrorHandlingCode and PostCode. With nothing left, the flag is FALSE and
            /// PostCode is empty. If the first remaining element is an If term matched by
            /// MatchErrorCheck, two readings are kept: flag TRUE with PostCode after the If, and
            /// flag FALSE with PostCode including the If. Any other first element gives flag FALSE
            /// with the whole rest as PostCode. The flag travels as the car of a Compound built
            /// around the rest.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalErrorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp) {
                    return BindErrorHandlingFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
                }                 
                else {
                    // Only the first remaining element is tried as the check, so an If term
                    // further down always stays inside PostCode.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = MatchErrorCheck(exp.car, cframe, env, globals);
                    if(check != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // The TRUE reading goes per If-match frame through label 10, so those
                        // frames carry Mod and CatchCode. The FALSE reading starts from the frame
                        // before the If and is computed at once, then cast to Forzable for
                        // interleave.
                        return check.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {exp, env, globals})).interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)BindErrorHandlingFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
                    }                     
                    else return BindErrorHandlingFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
                }

            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchIfKeyword(exp, cframe, env, globals);
            }

            /// <summary>
            /// exp carries the flag as its car and the rest of the list as its cdr; the flag is
            /// bound to IsErrorHandlingCode, and the cdr becomes PostCode. Example: for rest [(If
            /// ...), p], the TRUE path passes (TRUE p), so PostCode is [p]. The FALSE path passes
            /// (FALSE (If ...) p), so PostCode is [(If ...), p].
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindErrorHandlingFlag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.IsErrorHandlingCode, exp.car));
                    exp = exp.cdr;
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                return BindPostCodeSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// PostCode is everything left after the flag, running to the end of the list.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPostCodeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.PostCode, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            }

            /// <summary>
            /// If term arguments are leading RModifier elements bound to Mod, then a condition,
            /// then exactly one element bound to CatchCode.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.If)) != null) {
                return MatchIfArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIfArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchModifierSegment(exp, exp, cframe, env, globals);
            }

            /// <summary>
            /// Greedy like the comment scans: each leading RModifier element widens Mod, and the
            /// first other element is tried as the condition. Example: for (If m1 cond body), Mod
            /// is [m1], cond is checked, and body becomes CatchCode.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifierSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom theexp = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Mod, theexp));
                while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    if((found = MatchModifier(exp.car, cframe_save, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        exp = exp.cdr;
                        if(found.isSingletonStream()) cframe_save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)found.getHead();
                        else return found.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {exp, iseg, env, globals}));
                    } else return MatchConditionElement(exp, cframe, env, globals);
                    theexp.setEnd(exp);
                }
                return MatchConditionElement(exp, cframe, env, globals);
            }

            /// <summary>
            /// A type check only: the frame comes back unchanged when exp is an RModifier.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchModifier(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RModifier, exp, env, globals)) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
            }

            /// <summary>
            /// The condition is checked by MatchErrorCondition; label 8 then requires exactly one
            /// element after it for CatchCode.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchErrorCondition(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Here CatchCode is a single element, unlike the segment of the same name in
            /// ExitLabelMatcher; an If term with no element, or more than one, after the condition
            /// fails.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCatchCode(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.CatchCode, exp.car));
                return cframe;
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Tries three condition shapes. First comes LessGreater with the Dot term on the left
            /// and ZeroInteger on the right. Through label 7 comes the mirrored LessGreater, and
            /// through label 6 the bare Dot term. The Dot term is (Dot (FunCall (Id ErrObjectName))
            /// (Id NumberKey)). Each shape returns the frame unchanged, so the shape only decides
            /// whether the If term counts.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable found = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_save = cframe;
                found = MatchErrNumberNotZero(exp, cframe, env, globals);
                return found.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, cframe_save, env, globals}));
            }

            /// <summary>
            /// The bare shape: the condition is the Dot term itself.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchErrNumberDot(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroNotErrNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchZeroNotErrNumberOperator(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrNumberDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Dot)) != null) {
                return MatchErrNumberDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// The first argument of Dot must be the FunCall term; label 5 then requires exactly
            /// one more argument, the NumberKey Id.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrNumberDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchErrCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumberElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchNumberId(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumberId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
                return MatchNumberIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// The Id must hold exactly one argument, equalp to ErrorToTryCatchAtoms.NumberKey.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumberIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.NumberKey)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCall)) != null) {
                return MatchErrCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// The FunCall must hold exactly one argument, and that argument must be the
            /// ErrObjectName Id.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchErrId(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
                return MatchErrIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The Id must hold exactly one argument, equalp to
                // ErrorToTryCatchAtoms.ErrObjectName.
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ErrObjectName)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// The mirrored shape: a LessGreater term whose first argument is ZeroInteger and whose
            /// second and last argument is the Dot term.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroNotErrNumberOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LessGreater)) != null) {
                return MatchZeroNotErrNumberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroNotErrNumberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The first argument is compared with ErrorToTryCatchAtoms.ZeroInteger by equalp;
                // then exactly one argument must remain.
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ZeroInteger)) {
                    exp = exp.cdr;
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchRightErrNumber(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightErrNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Dot)) != null) {
                return MatchRightErrNumberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightErrNumberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Dot on the right-hand side: FunCall first, then label 4 requires the NumberKey
                // Id as its last argument.
                return MatchRightErrCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightNumberElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchRightNumberId(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightNumberId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
                return MatchRightNumberIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightNumberIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.NumberKey)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightErrCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCall)) != null) {
                return MatchRightErrCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightErrCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchRightErrId(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightErrId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
                return MatchRightErrIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRightErrIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ErrObjectName)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// The first shape: a LessGreater term with the Dot term as its first argument.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrNumberNotZero(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LessGreater)) != null) {
                return MatchErrNumberNotZeroArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrNumberNotZeroArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // After the Dot term matches, label 3 requires ZeroInteger as the single remaining
                // argument.
                return MatchLeftErrNumber(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The comparison uses equalp against ErrorToTryCatchAtoms.ZeroInteger, and the
                // frame is returned unchanged.
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ZeroInteger)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftErrNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Dot)) != null) {
                return MatchLeftErrNumberArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftErrNumberArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The left-hand Dot term is checked the same way as in the other shapes: FunCall
                // first, then label 2 for the NumberKey Id.
                return MatchLeftErrCall(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {exp.cdr, env, globals}));
                } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftNumberElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchLeftNumberId(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftNumberId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
                return MatchLeftNumberIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftNumberIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.NumberKey)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftErrCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FunCall)) != null) {
                return MatchLeftErrCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftErrCallArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    return MatchLeftErrId(exp.car, cframe, env, globals);
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftErrId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Id)) != null) {
                return MatchLeftErrIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeftErrIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(ErrorToTryCatchAtoms.ErrObjectName)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            /// <summary>
            /// Same check as in ExitLabelMatcher: TRUE when the head of IsConflictiveTryBlock for
            /// Line and TryCode is Globals.FALSE.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTryBlockNotConflictive(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable notConflictive;
                if(env.lookupVariable(RuleSymbols.IsConflictiveTryBlock).apply(env.lookupVariable(RuleSymbols.Line).crossCons(env.lookupVariable(RuleSymbols.TryCode).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                notConflictive = falseValue;
                }                 
                else notConflictive = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                return notConflictive;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchErrorLabel(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchLabelKeyword(exp, cframe, env, globals);
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LabelKeyword)) != null) {
                return MatchLabelArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLabelArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                // The label's single argument must be equalp to the Line value bound by
                // BindErrorLabel.
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.Line).firstValue().equalp(exp.car)) return cframe;
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnErrorGoto(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGoto)) != null) {
                return BindErrorLabel(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
                }return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindErrorLabel(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                    // Line is later read by MatchLabelArgs, CheckTryBlockNotConflictive and
                    // CheckLabelNotReferenced.
                    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Line, exp.car));
                return cframe;
                }                 
                else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /// <summary>
            /// Continuations of this matcher. Labels 17 and 1 are filters as in ExitLabelMatcher,
            /// with 16 and 0 used for longer check streams. Labels 15 and 13 restart segment scans;
            /// 14, 12, 8, 5, 4, 3 and 2 continue after a matched element with arg as the frame.
            /// Labels 11 and 9 resume greedy scans; 10 takes the TRUE reading of the If check; 7
            /// and 6 supply the second and third condition shapes.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
                switch (label) { 
                case 17: { Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;test = CheckLabelNotReferenced(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);if(test != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if(test.isSingletonStream()) {if(test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)  return arg;return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 16, new object[] {arg}));} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
                case 16: { if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break; } 
                case 15: { result = MatchPreCodeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; } 
                case 14: { result = MatchAfterOnError((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 13: { result = MatchTryCodeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break; } 
                case 12: { result = MatchAfterLabel((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 11: { result = MatchCommentSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; } 
                // state[0] is the list starting at the If term, so its cdr is the list after the
                // If. The flag Compound is rebuilt with TRUE around that tail and bound on the
                // frame from the If match.
                case 10: { result = BindErrorHandlingFlag(new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 9: { result = MatchModifierSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; } 
                case 8: { result = BindCatchCode((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                // The second condition shape, interleaved with a promise for the third; here
                // state[0] is the condition term itself, not a list.
                case 7: { result = MatchZeroNotErrNumber((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[] {(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]})); break; } 
                case 6: { result = MatchErrNumber((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]); break; } 
                case 5: { result = MatchNumberElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 4: { result = MatchRightNumberElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 3: { result = MatchZeroElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 2: { result = MatchLeftNumberElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break; } 
                case 1: { Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;test = CheckTryBlockNotConflictive(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);if(test != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {if(test.isSingletonStream()) {if(test != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)  return arg;return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;} else return test.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {arg}));} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; } 
                case 0: { if(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; break; } 
                }
                return result;
            }

            /// <summary>
            /// Matches the Seq pattern, then label 17 drops every frame in which Line is referenced
            /// in PreCode, CatchCode or PostCode.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return MatchPattern(exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] {env, globals}));
            }
        }
    }
}
