/*
 * Evaluates a one-argument call by binding it to xxxx.m968 over env. m1308 is applied to m736's
 * result on a cached constant list, and the function this yields is applied to the argument.
 * Argument lists of any other length cause an exception.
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
    public class MSFlexGridLib_MSFlexGrid_MergeRow : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_MergeRow(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            // The frame carries a single binding, for xxxx.m968; adjoining it to env lets the
            // lookups below find it.
            scope = env.adjoin((Frame)result.getHead());
            // (xxxxx.m1496) is built once into xxxxx.z11497 and reused later. m736 runs first and
            // the argument is applied last.
            return scope.lookupVariable(xxxx.m1308).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.z11497 ?? (xxxxx.z11497 = new Compound(xxxxx.m1496, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            if (!((exp == Compound.nil || exp.cdr != Compound.nil))) {
                scope = scope.addBinding(new Binding(xxxx.m968, exp.car));
                return scope;
            }
            else {
                // Reached for nil or for lists of two or more items; apply turns this into an
                // exception.
                return KStream.theEmptyStream;
            }
        }
    }
}
