/*
 * Matches a list against a two-part pattern: a run of leading items of type z183455, bound as a
 * segment under m82488, followed by a run of items of type z182999, bound under z183641, which
 * must reach the end of the list. match starts MatchSegments with an empty frame. When an item
 * check fails or the list ends, MatchSegments hands over to MatchRemainder, which starts
 * MatchSequence, and CheckEnd succeeds only if nothing is left. When a check yields several
 * frames, matching continues through flatmap, with call as the re-entry point.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using System;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    [Serializable()]
    public class SegmentPatternConstructor : TypeConstructor {
        /// <summary>
        /// Binds functor in env to a new instance; the constructor also binds z182999 in the same
        /// env to that instance.
        /// </summary>
        public static Flowable DefineInstance(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals) {
            // Methods are registered only when env is not yet initialized, while z183647 is
            // redefined on every run by applying the ResultKey variable to an empty argument list.
            if (!(env.IsInitialized())) {
                env.defineMethod(SymbolCatalog.m82292, new SyntaxClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.m83308, new SyntaxClosure(1, env, globals));
                env.defineMethod(SymbolCatalog.m82402, new SyntaxClosure(3, env, globals));
                env.defineMethod(SymbolCatalog.z183667, new ConditionalAtom(0, env, globals));
                env.defineMethod(SymbolCatalog.m83740, new ConditionalAtom(1, env, globals));
                env.defineMethod(SymbolCatalog.z183745, new ConditionalAtom(2, env, globals));
                env.defineMethod(SymbolCatalog.z183745, new ConditionalAtom(3, env, globals));
                env.defineMethod(SymbolCatalog.m83932, new EvaluationClosure(0, env, globals));
                env.defineMethod(SymbolCatalog.m82296, new EvaluationClosure(2, env, globals));
            }
            env.defineVariable(SymbolCatalog.z183647, env.lookupVariable(SymbolCatalog.ResultKey).apply(Compound.nil, null, globals));
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
            // Both the segment start and the current position begin at the whole list.
            Frame cframe = PairFrame.nil;
            return MatchSegments(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable rs = null;
            Frame tframe = cframe;
            SegmentAtom si = new SegmentAtom(iseg, exp);
            // Only cframe carries the segment binding, and only cframe is passed to
            // MatchRemainder; tframe, which lacks that binding, is threaded through the per-item
            // checks instead.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82488, si));
            while (!(exp == Compound.nil)) {
                if ((rs = CheckItem(exp.car, tframe, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (rs.isSingletonStream()) {
                        tframe = (Frame)rs.getHead();
                    } else {
                        // When a check yields several frames, each one continues through call
                        // label 1 from the current position, and the continuation builds a new
                        // SegmentAtom from iseg to that position.
                        return rs.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    return MatchRemainder(exp, cframe, env, globals);
                }
                // Example: for (a b c), where a and b are of type z183455 and c is not, si covers
                // a, then a b; c then fails, and (c) goes to MatchRemainder.
                si.setEnd(exp);
            }
            return MatchRemainder(exp, cframe, env, globals);
        }

        public Flowable CheckItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // On success the frame it was given is returned unchanged as the result.
            if (!(AMHelper.isType(SymbolCatalog.z183455, exp, env, globals))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSequence(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable rs = null;
            Frame tframe = cframe;
            SegmentAtom si = new SegmentAtom(iseg, exp);
            // The same scan as MatchSegments, but with CheckElement as the test and CheckEnd as
            // the final step.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.z183641, si));
            while (!(exp == Compound.nil)) {
                if ((rs = CheckElement(exp.car, tframe, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if (rs.isSingletonStream()) {
                        tframe = (Frame)rs.getHead();
                    } else {
                        return rs.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // A failing element leaves exp non-nil, so CheckEnd returns the empty stream;
                    // the second part therefore has to cover the whole rest of the list.
                    return CheckEnd(exp, cframe, env, globals);
                }
                si.setEnd(exp);
            }
            return CheckEnd(exp, cframe, env, globals);
        }

        public Flowable CheckElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(AMHelper.isType(SymbolCatalog.z182999, exp, env, globals))) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }

        public Flowable CheckEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Reached with nil only after every remaining element passed CheckElement, and in that
            // case the frame with the z183641 binding is the result.
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Re-entry point for flatmap: state holds exp, iseg, env and globals in that order, and
        /// arg is the frame; a label other than 0 or 1 returns null.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg) {
            Flowable rval = null;
            switch (label) {
                case 1:
                    rval = MatchSegments((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
                case 0:
                    rval = MatchSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return rval;
        }

        /// <summary>
        /// The base is given ParseKey, and the instance registers itself in e under z182999, the
        /// same type that CheckElement tests each element against.
        /// </summary>
        public SegmentPatternConstructor(Environment e, Globals g) : 
                base(SymbolCatalog.ParseKey) {
            env=e;
            globals=g;
            type = SymbolCatalog.z182999;
            e.defineVariable(SymbolCatalog.z182999, this);
        }
    }
}
