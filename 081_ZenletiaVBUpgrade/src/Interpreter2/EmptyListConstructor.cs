/*
 * A type constructor that matches only the empty argument list. Building one binds it under
 * SymbolTable2.RTypeSymbol in the given environment, and DefineEmptyList also binds it under the
 * caller's functor. execbody installs a SequenceClosure with id 0 as the ResultToSymbol method, so
 * a later result request reaches the ParamArraySetter function.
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
    public class EmptyListConstructor : TypeConstructor
    {
        
        public static Flowable DefineEmptyList(SymbolAtom functor, Environment env, Globals globals)
        {
            return env.defineVariable(functor, new EmptyListConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals)
        {
            // The method is defined only while the environment reports that it is not initialized.
            if ((!env.IsInitialized()))
            {
                env.defineMethod(SymbolTable2.ResultToSymbol, new SequenceClosure(0, env, globals));
            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            // Example: nil yields PairFrame.nil with no bindings, while (x) or any longer list
            // yields the empty stream, which means no match.
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public EmptyListConstructor(Environment e, Globals g) : base(SymbolTable2.ParamArraySymbol)
        {
            env = e;
            globals = g;
            type = SymbolTable2.RTypeSymbol;
            // This is a side effect on the caller's environment: RTypeSymbol now names this
            // instance, and DefineEmptyList then adds the functor binding as well.
            e.defineVariable(SymbolTable2.RTypeSymbol, this);
        }
    }
}
