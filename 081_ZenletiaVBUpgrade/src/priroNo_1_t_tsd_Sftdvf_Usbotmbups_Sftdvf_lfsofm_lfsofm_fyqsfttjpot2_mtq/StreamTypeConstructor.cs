/*
 * Defines a type constructor whose match accepts only the empty compound and which installs two
 * BooleanMethodClosure methods into an environment. The constructor binds the instance under
 * DecimalExpressionSymbol, and DefineStreamType adds a second binding under the caller's functor
 * for the same object. execbody places closureid 0 under ExpressionTypeSymbol and closureid 1
 * under ResToSymbol.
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
    public class StreamTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// By the time defineVariable runs here, the constructor has bound the instance under
        /// DecimalExpressionSymbol. This binds it under functor as well and returns
        /// defineVariable's result.
        /// </summary>
        public static Flowable DefineStreamType(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new StreamTypeConstructor(env, globals));
        }

        override public void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The two methods are defined only when env reports it is not initialized, so a later
            // call on an initialized env is a no-op.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new BooleanMethodClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new BooleanMethodClosure(1, env, globals));
            }
        }

        override public Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Succeeds only for Compound.nil, returning the PairFrame.nil frame. Any other
            // compound returns the empty stream to signal no match.
            if (exp == Compound.nil)
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public StreamTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReservedSymbols.NullDecimalSymbol)
        {
            env = e;
            globals = g;
            type = ReservedSymbols.DecimalExpressionSymbol;
            // type and the binding name in e are the same symbol, so every instance is registered
            // under DecimalExpressionSymbol when built.
            e.defineVariable(ReservedSymbols.DecimalExpressionSymbol, this);
        }
    }
}
