/*
 * Implements a closure that evaluates one of two environment variables when called with empty
 * arguments. closureid 1 applies the value bound to NullDoubleArrowSymbol through ResolveFirst,
 * and closureid 0 applies the value bound to DoubleSymbol through ResolveSecond, each with
 * Compound.nil and a null exp. SequenceTypeConstructor installs id 0 as ExpressionTypeSymbol and
 * id 1 as ResToSymbol. For non-empty arguments exp alone sets the result.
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
    public class StreamClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks NullDoubleArrowSymbol up in the given env and applies the result with empty
        /// arguments, a null exp and the same globals. apply supplies the closure's env with a
        /// frame adjoined.
        /// </summary>
        public Flowable ResolveFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.NullDoubleArrowSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Works like ResolveFirst for the variable bound to DoubleSymbol. It is used only when
        /// closureid is 0.
        /// </summary>
        public Flowable ResolveSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.DoubleSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Chooses the apply branch. An id outside 0 and 1 runs no switch case, leaving rt and
        /// sVflow1 null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env is passed on and globals is discarded, which is why getcopy can supply null.
        /// </summary>
        public StreamClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable rt = null;
            Flowable sVflow1 = null;
            {
                Boolean ExpressionConvert3 = false;
                // sVflow1 marks the outcome. It holds PairFrame.nil for empty args and the empty
                // stream otherwise, and it drives the check after the switch.
                switch (closureid)
                {
                    case 1:
                        ExpressionConvert3 = args != Compound.nil;
                        if (!ExpressionConvert3)
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Example: apply(Compound.nil, e, g) with id 1 adjoins the frame from
                            // PairFrame.nil's head to env and returns ResolveFirst's value. e is
                            // ignored on this path.
                            rt = ResolveFirst((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sVflow1.getHead())), globals);
                        }
                        else
                        {
                            // Non-empty args, for example one element, leave rt null so that the
                            // failure path decides the result.
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        ExpressionConvert3 = args != Compound.nil;
                        if (!ExpressionConvert3)
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Same as case 1, returning the value bound to DoubleSymbol instead.
                            rt = ResolveSecond((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sVflow1.getHead())), globals);
                        }
                        else
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // Failure path, reached only when args were non-empty. An exp equal to
                // CallXOperatorSymbol yields the empty stream, another symbol is returned as is,
                // and any other value throws.
                ExpressionConvert3 = sVflow1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!ExpressionConvert3)
                {
                    ExpressionConvert3 = exp != ReservedSymbols.CallXOperatorSymbol;
                    if (!ExpressionConvert3)
                    {
                        rt = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        ExpressionConvert3 = exp is SymbolAtom;
                        if (!ExpressionConvert3)
                        {
                            // A non-symbol exp, null included, cannot stand as a result here.
                            throw new OutOfTheLanguageException(exp);
                        }
                        else
                        {
                            rt = exp;
                        }
                    }
                }
            }
            return rt;
        }

        /// <summary>
        /// Only closureid is copied, so the new closure branches as this one does but resolves
        /// variables in the supplied env.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new StreamClosure(this.closureid, env, null);
        }
    }
}
