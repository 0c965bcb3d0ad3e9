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
    public class ASPTypeLibrary_IVariantSessionState_Count : ClosureAtom {
        /// <summary>
        /// Constructor of a closure.
        /// </summary>
        /// <param name="env">For a static closure, the map out asp objects.</param>
        public ASPTypeLibrary_IVariantSessionState_Count(Environment env) : base(env) { }

        /// <summary>
        /// CPS apply routine.
        /// </summary>
        /// <param name="args">arguments for the closure</param>
        /// <param name="exp">current continuation</param>
        /// <param name="globals">globals object</param>
        /// <returns>updated current continuation</returns>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment env = null;
            // The argument pattern is matched with no enclosing environment; the match result is
            // either the empty stream or a stream whose head is the binding frame.
            Flowable mmexpFlow = mmpatfunc(args, env, globals);
            // Any argument list other than exactly one element fails the match, and this closure
            // then throws rather than returning an empty result.
            if (mmexpFlow == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            // Bindings are layered over the closure's own environment, so the bound argument is
            // visible alongside the closure's static names.
            env = this.env.adjoin((Frame)mmexpFlow.getHead());
            // The replacement is assembled by applying looked-up rule functions; the single
            // matched argument is consed onto an empty list before being passed in.
            return env.lookupVariable(xxxx.z14371)
                                  .apply(env.lookupVariable(xxxx.z14243).apply(xxxxx.m4384 ?? (xxxxx.m4384 = new Compound(xxxxx.z14383, Compound.nil)), null, globals)
                                                                                                                                     .crossAppend(Compound.nil), null, globals)
                                  .apply(env.lookupVariable(xxxx.m4370)
                                                                                                .crossCons(Compound.nil), null, globals);
        }

        /// <summary>
        /// Method to map out the MM patterns.
        /// </summary>
        /// <param name="exp">Sexp over a Compound that contains the arguments.</param>
        /// <param name="env">current environment</param>
        /// <param name="globals">globals object</param>
        /// <returns>Flowable object containing the current environment.</returns>
        public Flowable mmpatfunc(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            // Accepts only a one-element list: an empty list or a list with a second element
            // returns the empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(xxxx.m4370, exp.car));
                return cframe;
            } else
                return KStream.theEmptyStream;
        }
    }
}
