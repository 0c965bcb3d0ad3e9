/*
 * Registers a rule object that, once its environment is set up, installs four SequenceClosure
 * methods and a Type value, and that matches only a single-element argument list.
 * DefineConstructor creates the instance, and the constructor already binds it under VbOperation,
 * so the object is then bound a second time under the given functor.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Rules{
[Serializable]
public class  DefinitionConstructor : TypeConstructor
    {
        public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals) {;
            return env.defineVariable(functor, new DefinitionConstructor(env, globals));
        }
        public override void execbody(Environment env, Globals globals) {
            if(!env.IsInitialized())
            {
                env.defineMethod(CommonSymbols.GetStr,new SequenceClosure(0,env, globals));
                env.defineMethod(CommonSymbols.ConstExpression,new SequenceClosure(1,env, globals));
                env.defineMethod(CommonSymbols.ToRes,new SequenceClosure(2,env, globals));
                // ToRes is defined a second time, now with closure 3, which takes one WithoutMap()
                // argument where closure 2 takes none.
                env.defineMethod(CommonSymbols.ToRes,new SequenceClosure(3,env, globals));
            }
            // This runs on every execbody call, not only the first, so Type is rebound each time
            // to the result of applying AmpBoolean to an empty list.
            env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil, null, globals));
        }
        public override Flowable match( Compound exp, Environment env, Globals globals ) {
            Frame nenv = PairFrame.nil;
            // Accepts exactly one argument: for (x) the result is a fresh frame binding End to x,
            // while nil or two or more arguments give the empty stream.
            if(exp != Compound.nil && exp.cdr == Compound.nil){
                nenv = nenv.addBinding(new Binding(CommonSymbols.End, exp.car));
                return nenv;
            }
            else
                return KStream.theEmptyStream;
    }
        public DefinitionConstructor( Environment e, Globals g ) : base (CommonSymbols.AmpTo) {
            env = e;
            globals = g;
            type = CommonSymbols.VbOperation;
            e.defineVariable(CommonSymbols.VbOperation, this);
        }

    }
}
