/*
 * Binds exactly one argument to xxxx.m968 and evaluates in env extended by that frame. m736 is
 * called on a cached list, its result is crossAppended with nil and passed to z1969, and that
 * result is applied to the argument crossConsed onto nil.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps {
    [Serializable]
    public class MSFlexGridLib_MSFlexGrid_HighLight : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_HighLight(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            // MatchArguments fails only by returning the empty stream, so any argument list that
            // is empty or longer than one item ends here with a plain Exception.
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            scope = env.adjoin((Frame)result.getHead());
            // xxxxx.z11471 is filled with (xxxxx.m1470) on first use, so later calls skip building
            // the list.
            return scope.lookupVariable(xxxx.z1969).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.z11471 ?? (xxxxx.z11471 = new Compound(xxxxx.m1470, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // Only a single-item list gets past this check.
            if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
                scope = scope.addBinding(new Binding(xxxx.m968, exp.car));
                return scope;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
    }
}
