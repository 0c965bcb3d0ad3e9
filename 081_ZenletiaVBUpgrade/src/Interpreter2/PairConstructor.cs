/*
 * A type constructor that accepts exactly one argument and records it under
 * SymbolTable2.TypeSymbol in the resulting frame. Construction binds the instance to RTypeSymbol,
 * and DefineConstructor also binds it under the functor. execbody installs a ResultClosure with id
 * 0 as the ResultToSymbol method; that closure looks up a TypeSymbol binding and passes its value
 * to the ConstructorControlArraySetter function.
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
    public class PairConstructor : TypeConstructor
    {
        
        public static Flowable DefineConstructor(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new PairConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The ResultClosure is installed only when IsInitialized is false.
            if ((!env.IsInitialized()))
            {
                env.defineMethod(SymbolTable2.ResultToSymbol, new ResultClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // This requires a list of exactly one element. For example, (t) gives a frame with
            // TypeSymbol bound to t, while nil or (t u) gives the empty stream.
            if ((exp != Compound.nil && exp.cdr == Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolTable2.TypeSymbol, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public PairConstructor(Environment e, Globals g) : base(SymbolTable2.ConstructorControlArraySymbol)
        {
            env = e;
            globals = g;
            type = SymbolTable2.RTypeSymbol;
            // Registering under RTypeSymbol changes the environment passed in, separately from the
            // functor binding made by DefineConstructor.
            e.defineVariable(SymbolTable2.RTypeSymbol, this);
        }
    }
}
