/*
 * Binds its single argument to xxxx.m968 over env. z11475, where most neighbouring maps use z1969
 * or m1308, is applied to m736's result on a cached constant list, and the function produced is
 * applied to the argument. An argument count other than one raises an exception.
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
    public class MSFlexGridLib_MSFlexGrid_hWnd : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_hWnd(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            // MatchArguments returns the empty stream for () and for lists longer than one, so
            // those calls stop here.
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            scope = env.adjoin((Frame)result.getHead());
            // (xxxxx.m1476) is cached in xxxxx.z11477 after the first call that finds it null. The
            // three applies run inside out, with the argument passed last.
            return scope.lookupVariable(xxxx.z11475).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.z11477 ?? (xxxxx.z11477 = new Compound(xxxxx.m1476, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // Succeeds only when exp is non-empty and its cdr is nil.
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
