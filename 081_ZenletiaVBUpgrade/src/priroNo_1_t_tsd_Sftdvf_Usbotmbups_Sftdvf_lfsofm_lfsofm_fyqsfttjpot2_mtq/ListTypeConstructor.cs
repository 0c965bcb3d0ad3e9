/*
 * Defines a type constructor whose match accepts only the empty compound and which installs two
 * VectorClosure methods into an environment. Building it binds the instance under
 * TimeExpressionSymbol, and DefineListType then binds the same object under the caller's functor,
 * so both names refer to one instance. execbody puts closureid 0 under ExpressionTypeSymbol and
 * closureid 1 under ResToSymbol.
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
    public class ListTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Creating the constructor already binds it under TimeExpressionSymbol in env. This call
        /// binds it again under functor and returns whatever defineVariable returns.
        /// </summary>
        public static Flowable DefineListType(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new ListTypeConstructor(env, globals));
        }

        override public void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Methods are added only while env reports that it is not initialized, so a call on an
            // initialized env changes nothing.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new VectorClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new VectorClosure(1, env, globals));
            }
        }

        override public Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only Compound.nil matches and yields the PairFrame.nil frame. Any other compound
            // gets the empty stream, the same failure value the closures use.
            if (exp == Compound.nil)
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public ListTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReservedSymbols.NullTimeSymbol)
        {
            env = e;
            globals = g;
            type = ReservedSymbols.TimeExpressionSymbol;
            // type and this binding use the same symbol, so every instance is both tagged with
            // TimeExpressionSymbol and registered under it in e.
            e.defineVariable(ReservedSymbols.TimeExpressionSymbol, this);
        }
    }
}
