/*
 * Works as a one-argument function. Its argument is bound to xxxx.m968, and z1969 is applied to
 * m736's result on a lazily cached constant list. The function that comes back is then called with
 * the argument crossConsed onto nil. A call with zero or several arguments throws before any
 * lookup.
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
    public class MSFlexGridLib_MSFlexGrid_MouseCol : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_MouseCol(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                // Thrown whenever matching fails, that is, when there is not exactly one argument.
                throw new System.Exception("Map out the language");
            }
            scope = env.adjoin((Frame)result.getHead());
            // xxxxx.m1502 receives (xxxxx.z11501) on first use and keeps it for later calls.
            return scope.lookupVariable(xxxx.z1969).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.m1502 ?? (xxxxx.m1502 = new Compound(xxxxx.z11501, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // For (a) the test passes and a is bound to xxxx.m968; () and (a b) fail it.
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
