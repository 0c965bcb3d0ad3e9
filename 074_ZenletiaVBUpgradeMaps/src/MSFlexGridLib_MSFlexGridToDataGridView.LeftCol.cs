/*
 * Takes one argument, binds it to xxxx.m968 and evaluates a chain of looked-up functions. m736
 * runs on a lazily cached constant list, z1969 runs on that outcome, and the function z1969
 * returns is applied to the argument. A wrong argument count raises an exception before any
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
    public class MSFlexGridLib_MSFlexGrid_LeftCol : ClosureAtom {
        public MSFlexGridLib_MSFlexGrid_LeftCol(Environment env)
            : base(env) {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Environment scope = null;
            Flowable result = MatchArguments(args, scope, globals);
            if (result == KStream.theEmptyStream) //means no pattern match signal the problem
            {
                throw new System.Exception("Map out the language");
            }
            // getHead takes the frame built by MatchArguments; adjoining it to env makes xxxx.m968
            // visible to the lookups below.
            scope = env.adjoin((Frame)result.getHead());
            // xxxxx.m1482 holds (xxxxx.z11481) once built and is reused while non-null.
            return scope.lookupVariable(xxxx.z1969).apply(scope.lookupVariable(xxxx.m736).apply(xxxxx.m1482 ?? (xxxxx.m1482 = new Compound(xxxxx.z11481, Compound.nil)), null, globals).crossAppend(Compound.nil), null, globals).apply(scope.lookupVariable(xxxx.m968).crossCons(Compound.nil), null, globals);
        }

        public Flowable MatchArguments(Compound exp, Environment env, Globals globals) {
            Frame scope = PairFrame.nil;
            // A one-item list like (x) binds x; nil or (x y) falls through to the else branch.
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
