/*
 * Accepts a single argument, bound to xxxx.m968 in a new frame adjoined to env. m736 is applied to
 * a cached one-item constant list, m1308 is applied to that result crossAppended with nil, and the
 * returned function receives the argument. Any other shape of argument list throws.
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
    public class MSFlexGridLib_MSFlexGrid_MergeCol : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_MergeCol(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            // Matching fails for () and for two or more arguments, and the call stops here.
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            scope = env.adjoin((Frame)result.getHead());
            // xxxxx.m1492 caches (xxxxx.z11491) after the first call that finds it null, so the
            // list is not rebuilt per call.
            return scope.lookupVariable(xxxx.m1308).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.m1492 ?? (xxxxx.m1492 = new Compound(xxxxx.z11491, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // Example: exp = (v) has cdr nil and binds v; exp = (v w) has a non-nil cdr and is
            // rejected.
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
