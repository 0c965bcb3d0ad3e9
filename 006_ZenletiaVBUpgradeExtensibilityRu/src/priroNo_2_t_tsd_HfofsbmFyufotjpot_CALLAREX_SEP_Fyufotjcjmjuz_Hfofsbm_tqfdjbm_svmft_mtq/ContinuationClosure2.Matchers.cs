/*
 * Applies one of four rule closures chosen by an integer id, and supplies the pattern matchers
 * those rules can use. apply evaluates the call arguments with the Evaluate method for that id. It
 * then either runs the matching Apply method on the environment extended with the first resulting
 * frame or, for the CallXOperator form, flatmaps over every frame through a
 * GenericInternalFunction callback. An empty stream of frames means the evaluation failed: the
 * caller then gets an empty stream, the symbol itself back, or an exception. The four nested
 * matchers accept an expression headed by RdoSymbols.Id with exactly one argument, and bind or
 * check that argument under RdoSymbols.MsrdcName.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq {
    public partial class ContinuationClosure2 : ClosureAtom {
        /// <summary>
        /// Selects the rule body in apply and is the only state getcopy carries over. Only 0 to 3
        /// are handled; any other id leaves both locals in apply null, so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not used here, which is why getcopy can pass null.
        /// </summary>
        public ContinuationClosure2(int cid, Environment env, Globals globals)
            : base(env) {
            closureid = cid;

        }

        /// <summary>
        /// exp decides how a successful evaluation is consumed and how a failure is reported. args
        /// goes, with the captured env, to the Evaluate method for the current id.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable returnvalue = null;
            Flowable evaluated_value = null;
            switch (closureid) {
                case 3: {
                        evaluated_value = EvaluateSequence(args, env, globals);
                        // Outside the CallXOperator form, only the head frame is adjoined and any
                        // later frames are ignored. With CallXOperator, each frame is passed to
                        // callback number 177 along with globals, and the results are flattened
                        // into one stream.
                        if (!(evaluated_value == KStream.theEmptyStream)) { if (!(exp == RdoSymbols.CallXOperator)) { returnvalue = ApplySequence(env.adjoin((Frame)evaluated_value.getHead()), globals); } else { returnvalue = evaluated_value.flatmap(new GenericInternalFunction(this, 177, new Object[] { globals })); } };
                        break;
                    }
                case 2: {
                        evaluated_value = EvaluateRest(args, env, globals);
                        // Same shape as case 3, using the Rest evaluate and apply pair and
                        // callback number 135.
                        if (!(evaluated_value == KStream.theEmptyStream)) { if (!(exp == RdoSymbols.CallXOperator)) { returnvalue = ApplyRest(env.adjoin((Frame)evaluated_value.getHead()), globals); } else { returnvalue = evaluated_value.flatmap(new GenericInternalFunction(this, 135, new Object[] { globals })); } };
                        break;
                    }
                case 1: {
                        evaluated_value = EvaluatePair(args, env, globals);
                        // Same shape again for the Pair rule, with callback number 88.
                        if (!(evaluated_value == KStream.theEmptyStream)) { if (!(exp == RdoSymbols.CallXOperator)) { returnvalue = ApplyPair(env.adjoin((Frame)evaluated_value.getHead()), globals); } else { returnvalue = evaluated_value.flatmap(new GenericInternalFunction(this, 88, new Object[] { globals })); } };
                        break;
                    }
                case 0: {
                        evaluated_value = EvaluateCompound(args, env, globals);
                        // Same shape for the Compound rule, with callback number 41.
                        if (!(evaluated_value == KStream.theEmptyStream)) { if (!(exp == RdoSymbols.CallXOperator)) { returnvalue = ApplyCompound(env.adjoin((Frame)evaluated_value.getHead()), globals); } else { returnvalue = evaluated_value.flatmap(new GenericInternalFunction(this, 41, new Object[] { globals })); } };
                        break;
                    }
            }

            // This check runs after the switch, so it covers every handled case at once. For
            // example, if the evaluation yields no frames, a CallXOperator call gives an empty
            // stream, a plain symbol such as foo comes back as foo, and any other expression
            // raises OutOfTheLanguageException.
            if (evaluated_value == KStream.theEmptyStream) {
                if (exp == RdoSymbols.CallXOperator) {
                    returnvalue = KStream.theEmptyStream;
                } else if (exp is SymbolAtom) {
                    returnvalue = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }

            return returnvalue;
        }

        /// <summary>
        /// Rebinds the same rule to a different environment; the closure id is copied and nothing
        /// else.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new ContinuationClosure2(closureid, env, null);
        }

        /// <summary>
        /// Succeeds for an Id expression with a single argument. The four nested matchers in this
        /// class share this logic line for line and differ only in their names.
        /// </summary>
        [Serializable()]
        public class CompoundPatternMatcher : SchMatcherFunc {
            private Environment env = null;
            public CompoundPatternMatcher(Environment e) : base() { env = e; }
            public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals) {
                // A null result from the functor check against RdoSymbols.Id counts as no match.
                // Otherwise the result is cast to Compound, and its argument list, the cdr, goes
                // to the tail matcher.
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id)) != null) {
                    return MatchBindingTail(((Compound)exp).cdr, cframe, env, globals);
                } else { return KStream.theEmptyStream; }
            }
            public Flowable MatchBindingTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                // Exactly one argument is required; an empty list or a list of two or more fails.
                // Example: (Id foo) against a frame without MsrdcName returns a new frame binding
                // MsrdcName to foo, while (Id foo bar) returns an empty stream.
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    if (cframe.getValue(RdoSymbols.MsrdcName) != null) {
                        // An existing binding acts as a constraint. With MsrdcName already bound
                        // to foo, (Id baz) fails because baz is not equalp to foo, while (Id foo)
                        // returns the frame unchanged.
                        if (!cframe.getBinding(RdoSymbols.MsrdcName).firstValue().equalp(exp.car)) { return KStream.theEmptyStream; }
                        exp = exp.cdr;
                    } else {
                        // The result of addBinding is assigned back to cframe, so the frame
                        // returned below is the one carrying the new binding.
                        cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcName, exp.car));
                        exp = exp.cdr;
                    }
                    // Success is a single frame and failure is the empty stream, which lets
                    // callers tell the two apart by comparing with KStream.theEmptyStream.
                    return cframe;
                } else { return KStream.theEmptyStream; }
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchCompound(exp, cframe, env, globals); }
        }
        /// <summary>
        /// Same matching rule as CompoundPatternMatcher, reached through MatchArguments.
        /// </summary>
        [Serializable()]
        public class ArgumentsPatternMatcher : SchMatcherFunc {
            private Environment env = null;
            public ArgumentsPatternMatcher(Environment e) : base() { env = e; }
            public Flowable MatchArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id)) != null) {
                    return MatchArgumentsTail(((Compound)exp).cdr, cframe, env, globals);
                } else { return KStream.theEmptyStream; }
            }
            public Flowable MatchArgumentsTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    if (cframe.getValue(RdoSymbols.MsrdcName) != null) {
                        if (!cframe.getBinding(RdoSymbols.MsrdcName).firstValue().equalp(exp.car)) { return KStream.theEmptyStream; }
                        exp = exp.cdr;
                    } else {
                        cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcName, exp.car));
                        exp = exp.cdr;
                    }
                    return cframe;
                } else { return KStream.theEmptyStream; }
            }
            /// <summary>
            /// Entry point for callers of the matcher; it delegates directly to MatchArguments.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchArguments(exp, cframe, env, globals); }
        }
        /// <summary>
        /// Same matching rule as CompoundPatternMatcher, reached through MatchRest.
        /// </summary>
        [Serializable()]
        public class RestPatternMatcher : SchMatcherFunc {
            private Environment env = null;
            public RestPatternMatcher(Environment e) : base() { env = e; }
            public Flowable MatchRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id)) != null) {
                    return MatchRestTail(((Compound)exp).cdr, cframe, env, globals);
                } else { return KStream.theEmptyStream; }
            }
            public Flowable MatchRestTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    if (cframe.getValue(RdoSymbols.MsrdcName) != null) {
                        if (!cframe.getBinding(RdoSymbols.MsrdcName).firstValue().equalp(exp.car)) { return KStream.theEmptyStream; }
                        exp = exp.cdr;
                    } else {
                        cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcName, exp.car));
                        exp = exp.cdr;
                    }
                    return cframe;
                } else { return KStream.theEmptyStream; }
            }
            /// <summary>
            /// Entry point for callers of the matcher; it delegates directly to MatchRest.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchRest(exp, cframe, env, globals); }
        }
        /// <summary>
        /// Same matching rule as CompoundPatternMatcher, reached through MatchPair.
        /// </summary>
        [Serializable()]
        public class PairPatternMatcher : SchMatcherFunc {
            private Environment env = null;
            public PairPatternMatcher(Environment e) : base() { env = e; }
            public Flowable MatchPair(Sexp exp, Frame cframe, Environment env, Globals globals) {
                if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)RdoSymbols.Id)) != null) {
                    return MatchPairTail(((Compound)exp).cdr, cframe, env, globals);
                } else { return KStream.theEmptyStream; }
            }
            public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
                if (exp != Compound.nil && exp.cdr == Compound.nil) {
                    if (cframe.getValue(RdoSymbols.MsrdcName) != null) {
                        if (!cframe.getBinding(RdoSymbols.MsrdcName).firstValue().equalp(exp.car)) { return KStream.theEmptyStream; }
                        exp = exp.cdr;
                    } else {
                        cframe = cframe.addBinding(new Binding(RdoSymbols.MsrdcName, exp.car));
                        exp = exp.cdr;
                    }
                    return cframe;
                } else { return KStream.theEmptyStream; }
            }
            /// <summary>
            /// Entry point for callers of the matcher; it delegates directly to MatchPair.
            /// </summary>
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) { return MatchPair(exp, cframe, env, globals); }
        }
    }
}
