/*
 * Works as a one-argument function for the evaluator. The argument is bound to xxxx.m968 in a
 * frame over env. z1969 is applied to m736's result on a cached constant list, and the function
 * that comes back is applied to the argument. Any other argument count throws.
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
    public class MSFlexGridLib_MSFlexGrid_GridLineWidth : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_GridLineWidth(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            scope = env.adjoin((Frame)result.getHead());
            // The one-item list holding xxxxx.z11465 is built on the first call that finds
            // xxxxx.m1466 null, then reused. Evaluation runs inside out: m736 first, then z1969,
            // and the bound argument last.
            return scope.lookupVariable(xxxx.z1969).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.m1466 ?? (xxxxx.m1466 = new Compound(xxxxx.z11465, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // For (a), exp is not nil and its cdr is nil, so a is bound. Both () and (a b) give
            // the empty stream.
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
