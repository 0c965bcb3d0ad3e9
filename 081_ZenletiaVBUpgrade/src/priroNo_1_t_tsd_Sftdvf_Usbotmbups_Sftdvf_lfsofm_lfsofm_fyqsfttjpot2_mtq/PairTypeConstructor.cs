/*
 * Defines a type constructor whose match succeeds only for the empty compound and which installs
 * two SequenceClosure methods into an environment. The constructor binds the instance under
 * DateTimeExpressionSymbol, and DefinePairType also binds it under the given functor, so both
 * names share one object. execbody puts closureid 0 under ExpressionTypeSymbol and closureid 1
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
    public class PairTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The constructor has already bound the instance under DateTimeExpressionSymbol. This adds
        /// a second binding under functor and returns defineVariable's result.
        /// </summary>
        public static Flowable DefinePairType(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new PairTypeConstructor(env, globals));
        }

        override public void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Both methods are defined only when env is not yet initialized, so a repeated call on
            // an initialized env adds nothing.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new SequenceClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new SequenceClosure(1, env, globals));
            }
        }

        override public Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil gives back the PairFrame.nil frame as a success. Every other compound
            // yields the empty stream, which signals no match.
            if (exp == Compound.nil)
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public PairTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReservedSymbols.NullDateTimeSymbol)
        {
            env = e;
            globals = g;
            type = ReservedSymbols.DateTimeExpressionSymbol;
            // The same symbol serves as the type tag and as the binding name in e, so each
            // construction registers the instance there.
            e.defineVariable(ReservedSymbols.DateTimeExpressionSymbol, this);
        }
    }
}
