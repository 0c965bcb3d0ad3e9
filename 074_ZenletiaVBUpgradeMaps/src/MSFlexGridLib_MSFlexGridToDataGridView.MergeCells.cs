/*
 * Treats the call as taking one argument, bound to xxxx.m968 over env. It applies m1308, rather
 * than z1969, to m736's result on a cached constant list. The function produced is then called
 * with the argument crossConsed onto nil. Calls with zero or several arguments throw.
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
    public class MSFlexGridLib_MSFlexGrid_MergeCells : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_MergeCells(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            // The empty stream signals a failed match; it is the only value MatchArguments returns
            // besides a frame.
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            scope = env.adjoin((Frame)result.getHead());
            // The list (xxxxx.m1486) is created once into xxxxx.z11487. The outer apply runs only
            // after m736 and m1308 have both returned.
            return scope.lookupVariable(xxxx.m1308).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.z11487 ?? (xxxxx.z11487 = new Compound(xxxxx.m1486, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // Passes only when exp has exactly one element.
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
