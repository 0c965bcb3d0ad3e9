/*
 * Matches an s-expression against two alternative shapes and returns a stream of frames, one per
 * successful match. The first alternative is a Symbols.m124544 form whose only argument is equalp
 * to FormPropertyAtoms.FontName. The second is a Symbols.z1124597 form with exactly two arguments,
 * each a Symbols.m124598 form: the first wraps FormPropertyAtoms.StdoleName and the second wraps
 * FormPropertyAtoms.FontName. smatch interleaves the first alternative with a promise for the
 * second, and the second alternative flat-maps first-argument matches into a check of the
 * remaining argument. Both deferred steps re-enter through call with a label and a state array.
 */
namespace Zenletia.VBUpgrade.Closures27 {
    [System.Serializable]
    public class SexpMatchProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

        /// <summary>
        /// Dispatch point for the deferred steps, so the state layout must match what the caller
        /// packed. Label 1 comes from MatchWithInterleave with state {exp, frame, env, globals}.
        /// Label 0 comes from MatchFlatMapArgs with state {remaining args, env, globals}, and the
        /// frame to extend arrives as arg. Any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aFlowable = null;
            if (label == 1) {
                aFlowable = MatchExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            } else {
                if (label == 0) {
                    aFlowable = MatchSingleArg((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                }
            }
            return aFlowable;
        }
        /// <summary>
        /// savedFrame keeps the frame given on entry, so the deferred second alternative starts
        /// from the same frame as the first rather than from anything the first produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            var savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            result = MatchDefineFunctor(exp, cframe, env, globals);
            var firstMatches = result;
            var callTarget = this;
            // The second alternative is not computed here. The promise calls back into call with
            // label 1 and this state array, so reordering the array means changing the casts in
            // call as well.
            return firstMatches.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(callTarget, 1, new object[] { exp, savedFrame, env, globals }));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorBody(exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr
            // is the argument list. Null means the functor did not fit, and the result is the
            // empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z1124597)) != null) {
                return MatchFlatMapArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one argument. The first argument must pass MatchFirstFunctor, and each
        /// frame that produces is handed, together with the remaining arguments, to MatchSingleArg
        /// through call label 0. An empty list yields no frames.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFlatMapArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                var headMatches = MatchFirstFunctor(exp.car, cframe, env, globals);
                var callTarget = this;
                return headMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(callTarget, 0, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Demands exactly one remaining argument, so together with MatchFlatMapArgs the body
            // form takes exactly two arguments. With three arguments, the rest here has a non-nil
            // cdr and the match fails.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchFunctorHead(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124598)) != null) {
                return MatchReturnFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchReturnFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Passes the incoming frame through unchanged, adding no bindings, when the single
            // argument is equalp to FormPropertyAtoms.FontName.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(FormPropertyAtoms.FontName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses the same functor check as MatchFunctorHead, but its argument is compared with
            // FormPropertyAtoms.StdoleName instead.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124598)) != null) {
                return MatchSecondFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Example: for the argument list (StdoleName) the frame passes through, while () or
            // (StdoleName x) gives the empty stream.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(FormPropertyAtoms.StdoleName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // First alternative for smatch, computed eagerly, unlike the promised second one.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124544)) != null) {
                return MatchDefineBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefineBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Applies the same single-argument rule as MatchReturnFrame, comparing against
            // FormPropertyAtoms.FontName.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(FormPropertyAtoms.FontName)) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Registers this instance in e under Symbols.m125192, the same symbol it stores as its
        /// type, so construction alters e.
        /// </summary>
        public SexpMatchProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) {
            this.env = e;
            base.globals = g;
            base.type = Symbols.m125192;
            this.env.defineVariable(Symbols.m125192, this);
        }
        /// <summary>
        /// Every match starts from the empty PairFrame, and each matcher returns its incoming frame
        /// without adding bindings. Each frame in the resulting stream is therefore that empty
        /// frame.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame aFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            result = MatchWithInterleave(exp, aFrame, env, globals);
            return result;
        }
    }
}
