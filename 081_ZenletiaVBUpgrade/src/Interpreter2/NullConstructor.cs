/*
 * A type constructor for the ObjectSymbol name that accepts only an empty argument list. The
 * constructor binds the instance under RTypeSymbol, and DefineNull binds it under the given
 * functor as well. execbody attaches a ChainClosure with id 0 as the ResultToSymbol method, which
 * calls the ObjectSetter function with no arguments.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Interpreter2
{
    [Serializable]
    public class NullConstructor : TypeConstructor
    {
        
        public static Flowable DefineNull(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new NullConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The ChainClosure is attached only when IsInitialized is false for the environment.
            if ((!env.IsInitialized()))
            {
                env.defineMethod(SymbolTable2.ResultToSymbol, new ChainClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Only nil matches, giving a frame with no bindings. For example, (a) produces the
            // empty stream and so no solution.
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public NullConstructor(Environment e, Globals g) : base(SymbolTable2.ObjectSymbol)
        {
            env = e;
            globals = g;
            type = SymbolTable2.RTypeSymbol;
            // The environment passed in gets an RTypeSymbol binding to this object before
            // DefineNull adds its own binding.
            e.defineVariable(SymbolTable2.RTypeSymbol, this);
        }
    }
}
