/*
 * Defines a type constructor that matches only the empty compound and installs two PairClosure
 * methods into an environment. The constructor binds the instance under DateExpressionSymbol, and
 * DefineVectorType binds it a second time under the given functor, so both names share one object.
 * execbody puts closureid 0 under ExpressionTypeSymbol and closureid 1 under ResToSymbol.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using error = Zenletia.Kablok.Runtime.exceptions.CplOutOfLanguageException;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
    [System.SerializableAttribute()]
    public class VectorTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The constructor has already registered the instance under DateExpressionSymbol. This
        /// call adds the functor binding and returns defineVariable's result.
        /// </summary>
        public static Flowable DefineVectorType(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new VectorTypeConstructor(env, globals));
        }

        override public void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The methods are added only while env is uninitialized, so invoking this on an
            // initialized env leaves it unchanged.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new PairClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new PairClosure(1, env, globals));
            }
        }

        override public Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only Compound.nil matches, producing the PairFrame.nil frame. Any other compound
            // returns the empty stream as failure.
            if (exp == Compound.nil)
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public VectorTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReservedSymbols.NullDateSymbol)
        {
            env = e;
            globals = g;
            type = ReservedSymbols.DateExpressionSymbol;
            // The binding reuses the type symbol, so each construction registers the instance in e
            // under DateExpressionSymbol.
            e.defineVariable(ReservedSymbols.DateExpressionSymbol, this);
        }
    }
}
