/*
 * Defines a type constructor that matches only the empty compound and installs two StreamClosure
 * methods into an environment. Its constructor binds the instance under DoubleExpressionSymbol,
 * and DefineSequenceType binds it once more under the supplied functor, so both names point to the
 * same object. execbody registers closureid 0 as ExpressionTypeSymbol and closureid 1 as
 * ResToSymbol.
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
    public class SequenceTypeConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The new instance is bound under DoubleExpressionSymbol inside its constructor before
        /// this line binds it under functor. The result is whatever defineVariable returns.
        /// </summary>
        public static Flowable DefineSequenceType(SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new SequenceTypeConstructor(env, globals));
        }

        override public void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Method definitions happen only while env is uninitialized, so calling this on an
            // initialized env does nothing.
            if (!env.IsInitialized())
            {
                env.defineMethod(ReservedSymbols.ExpressionTypeSymbol, new StreamClosure(0, env, globals));
                env.defineMethod(ReservedSymbols.ResToSymbol, new StreamClosure(1, env, globals));
            }
        }

        override public Flowable match(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match is only Compound.nil, which yields the PairFrame.nil frame. Every other
            // compound returns the empty stream as the failure value.
            if (exp == Compound.nil)
            {
                return frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        public SequenceTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(ReservedSymbols.NullDoubleSymbol)
        {
            env = e;
            globals = g;
            type = ReservedSymbols.DoubleExpressionSymbol;
            // Binding to the same symbol used for type means every construction registers the
            // instance in e under DoubleExpressionSymbol.
            e.defineVariable(ReservedSymbols.DoubleExpressionSymbol, this);
        }
    }
}
