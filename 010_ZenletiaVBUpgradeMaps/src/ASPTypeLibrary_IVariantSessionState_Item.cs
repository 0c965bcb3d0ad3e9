using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
    /// <summary>
    /// Serializable class for closure atom when map out aspx files
    /// </summary>
    [Serializable]
    public class ASPTypeLibrary_IVariantSessionState_Item : ClosureAtom {
        /// <summary>
        /// Constructor of a closure.
        /// </summary>
        /// <param name="env">For a static closure, the map out asp objects.</param>
        public ASPTypeLibrary_IVariantSessionState_Item(Environment env) : base(env) { }

        /// <summary>
        /// CPS apply routine.
        /// </summary>
        /// <param name="args">arguments for the closure</param>
        /// <param name="exp">current continuation</param>
        /// <param name="globals">globals object</param>
        /// <returns>updated current continuation</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // The whole argument list is matched against a pattern and bound under the same name
            // that mm10 reads back.
            env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z14265, args, this.env);
            return mm10(env, globals);
        }

        /// <summary>
        /// Method to map out the MM patterns.
        /// </summary>
        /// <param name="env">current environment</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable mm10(Environment env, Globals globals) {
            // Only the head of the bound value is examined, so later elements of that binding
            // never take part in the alternatives below.
            Sexp mmexp = env.lookupVariable(xxxx.z14265).getHead();
            Flowable mmexpFlow = null;
            Frame cframe = PairFrame.nil;
            // Pattern #2 is tried before pattern #1; if both could match, the #2 replacement wins,
            // so swapping this order changes the output.
            if ((mmexpFlow = eval3(mmexp, cframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)mmexpFlow.getHead());
                // Each value of the looked-up stream is handed to the if-expression pair 288/287,
                // which chooses between the two #2 replacements in ifmethod.
                return env.lookupVariable(xxxx.m4406)
                          .flatmap(new ifinternalfunction(288, 287, this, env, globals));
            }
            else if ((mmexpFlow = eval2(mmexp, cframe, env, globals)) != KStream.theEmptyStream) {
                // Reached only when pattern #2 fails; labels 290/289 select the pattern #1
                // replacements.
                env = env.adjoin((Frame)mmexpFlow.getHead());
                return env.lookupVariable(xxxx.m4406)
                          .flatmap(new ifinternalfunction(290, 289, this, env, globals));
            }
            else {
                // When neither pattern matches, this returns an empty compound instead of
                // throwing, unlike the Count closure.
                mmexpFlow = PairFrame.nil;
                return Compound.nil;
            }
        }

        /// <summary>
        /// Method to map out the pattern #1.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The functor check returns null on mismatch; on success the arguments after the
            // functor are matched by eval5.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
                return eval5(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #1.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval5(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are required; the first and second are bound in order, and any
            // other count gives the empty stream.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(xxxx.z14247, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.z14407, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #2.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Pattern #2 starts with a different functor; its arguments are matched element by
            // element through eval7 and the call dispatcher.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.m4288)) != null)
                return eval7(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #2.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval7(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The first argument must itself match the nested form checked by eval9Iterator3; the
            // rest of the list continues through label 1 in call.
            if (exp != Compound.nil) {
                return eval9Iterator3(exp.car, cframe, env, globals)
                                                                      .flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #2.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval10(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The second argument must match eval9's form; the remainder is passed on through
            // label 0 in call.
            if (exp != Compound.nil) {
                return eval9(exp.car, cframe, env, globals)
                                                                      .flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #2.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval8(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The remaining list is passed twice; eval12 ignores its second copy.
            return eval12(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Method to map out the pattern #2.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="iseg">segvar of name iseg binded</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval12(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Everything left after the first two arguments is bound as a segment, so pattern #2
            // accepts any number of trailing arguments, including none.
            return cframe.addBinding(new Binding(xxxx.m4400, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Method to map out the pattern #3.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval9(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The second element must be a call with this functor, otherwise pattern #2 fails as a
            // whole.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14285)) != null)
                return eval11(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #3.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval11(Compound exp, Frame cframe, Environment env, Globals globals) {
            // This inner call must have exactly one argument; zero or two or more fail the match.
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(xxxx.m4396, exp.car));
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #4.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval9Iterator3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The first element reuses pattern #1's functor, so a nested pattern #1 form is what
            // pattern #2 expects in first position.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, xxxx.z14279)) != null)
                return eval14(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Method to map out the pattern #4.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="cframe">current frame</param>
        /// <param name="env">current environment of evaluation before the expansion</param>
        /// <param name="globals">globals object</param>
        /// <returns>Sequence after pattern matching.</returns>
        public Flowable eval14(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same two-argument rule as eval5, but bound under different names so the nested pair
            // does not clash with pattern #1's names.
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(xxxx.z14391, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(xxxx.m4392, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Call one of the anonymous functions generated for this closure.
        /// This method is used after a yield or continuation exit.
        /// </summary>
        /// <param name="label">identification for the anonymous function</param>
        /// <param name="state">the state passed by reference to the anonymous function</param>
        /// <param name="arg">a sexp argument</param>
        /// <returns>A Flowable object.</returns>
        public override Flowable call(int label, object[] state, Sexp arg) {
            // Labels 0 and 1 are the continuations created by eval10 and eval7; state holds the
            // remaining list, environment and globals in that order, and arg is the frame built so
            // far.
            Flowable cekLSequence = null;
            switch (label) {
                case 0:
                    cekLSequence = eval8((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals)state[2]);
                    break;
                case 1:
                    cekLSequence = eval10((Compound) state[0], (Frame)arg, (Environment) state[1], (Globals)state[2]);
                    break;
            }
            // An unknown label falls through and returns null.
            return cekLSequence;
        }

        /// <summary>
        /// Call for one of the anonymous functions which is if-expression associated to a 
        /// given label.
        /// </summary>
        /// <param name="label">identification for the anonymous function</param>
        /// <param name="env">current environment</param>
        /// <param name="globals">globals object</param>
        /// <returns>A Flowable containing the updated current environment</returns>
        public override Flowable ifmethod(int label, Environment env, Globals globals) {
            // Labels come in pairs for each pattern (288/287 for #2, 290/289 for #1); each pair is
            // an if-expression's two branches.
            Flowable cekLSequence = null;
            switch (label) {
                case 289:
                    // Pattern #1 variant that wraps the first bound argument together with a
                    // constant-argument call, and passes both to one more outer function.
                    cekLSequence = env.lookupVariable(xxxx.m4312)
                                  .apply(env.lookupVariable(xxxx.z14301)
                                          .apply(env.lookupVariable(xxxx.z14247)
                                                                                                 .crossCons(Compound.nil), null, globals)
                                          .crossCons(env.lookupVariable(xxxx.z14313)
                                                  .apply(xxxxx.z14403 ?? (xxxxx.z14403 = new Compound(xxxxx.z11067, Compound.nil)), null, globals)
                                                                                                                                     .crossCons(Compound.nil)), null, globals);
                    break;
                case 290:
                    // Simplest pattern #1 output: a single function applied only to the first
                    // bound argument; the second bound argument is not used.
                    cekLSequence = env.lookupVariable(xxxx.z14301)
                                  .apply(env.lookupVariable(xxxx.z14247)
                                                                                                 .crossCons(Compound.nil), null, globals);
                    break;
                case 287:
                    // Like 288 but adds the extra wrapping and constant argument used in 289,
                    // still built from the nested first argument and the single inner argument.
                    cekLSequence = env.lookupVariable(xxxx.z14307)
                                  .apply(env.lookupVariable(xxxx.m4312)
                                          .apply(env.lookupVariable(xxxx.z14301)
                                                  .apply(env.lookupVariable(xxxx.z14391)
                                                                                                                             .crossCons(Compound.nil), null, globals)
                                                  .crossCons(env.lookupVariable(xxxx.z14313)
                                                          .apply(xxxxx.z14403 ?? (xxxxx.z14403 = new Compound(xxxxx.z11067, Compound.nil)), null, globals)
                                                  .crossCons(Compound.nil)), null, globals)
                                          .crossCons(env.lookupVariable(xxxx.m4404)
                                                  .apply(env.lookupVariable(xxxx.z14405)
                                                          .apply(Compound.nil, null, globals)
                                                          .crossCons(env.lookupVariable(xxxx.m4396)
                                                                  .crossCons(Compound.nil)), null, globals)
                                                  .crossCons(Compound.nil)), null, globals);
                    break;
                case 288:
                    // Pattern #2 output combining the nested pair's first element with the single
                    // argument bound by eval11.
                    cekLSequence = env.lookupVariable(xxxx.z14307)
                                  .apply(env.lookupVariable(xxxx.z14301)
                                          .apply(env.lookupVariable(xxxx.z14391)
                                                                                                                             .crossCons(Compound.nil), null, globals)
                                          .crossCons(env.lookupVariable(xxxx.m4404)
                                                  .apply(env.lookupVariable(xxxx.z14405)
                                                          .apply(Compound.nil, null, globals)
                                                          .crossCons(env.lookupVariable(xxxx.m4396)
                                                                  .crossCons(Compound.nil)), null, globals)
                                                  .crossCons(Compound.nil)), null, globals);
                    break;
            }
            // Labels other than the four handled here return null.
            return cekLSequence;
        }
    }

}
