/*
 * Implements a closure that, when called with no arguments, forwards to one of two variables of
 * its environment. closureid 1 applies the value bound to NullTimeArrowSymbol via ResolveFront,
 * and closureid 0 applies the value bound to TimeSymbol via ResolveBack, each with Compound.nil
 * and a null exp. ListTypeConstructor installs id 0 under ExpressionTypeSymbol and id 1 under
 * ResToSymbol. Non-empty arguments take a failure path ruled by exp.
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
    public class VectorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks NullTimeArrowSymbol up in the given env and applies the result with empty
        /// arguments, a null exp and the same globals. apply passes the closure's env with a frame
        /// adjoined.
        /// </summary>
        public Flowable ResolveFront(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.NullTimeArrowSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Same pattern as ResolveFront for the variable bound to TimeSymbol. Only closureid 0
        /// reaches it.
        /// </summary>
        public Flowable ResolveBack(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.TimeSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Selects the apply branch. Any id other than 0 or 1 runs no switch case, so rt and
        /// sVflow1 remain null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not kept and only env goes to the base, so the null globals from getcopy
        /// changes nothing.
        /// </summary>
        public VectorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable rt = null;
            Flowable sVflow1 = null;
            {
                Boolean ExpressionConvert3 = false;
                // sVflow1 is PairFrame.nil on empty args and the empty stream on any other args.
                // The check after the switch uses it as the success flag.
                switch (closureid)
                {
                    case 1:
                        ExpressionConvert3 = args != Compound.nil;
                        if (!ExpressionConvert3)
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Example: apply(Compound.nil, e, g) with id 1 adjoins the frame from
                            // PairFrame.nil's head to env and returns ResolveFront's value. e is
                            // not used on this path.
                            rt = ResolveFront((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sVflow1.getHead())), globals);
                        }
                        else
                        {
                            // Non-empty args, such as one element, leave rt null for the failure
                            // path to set.
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        ExpressionConvert3 = args != Compound.nil;
                        if (!ExpressionConvert3)
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Same as case 1, but yields the value bound to TimeSymbol.
                            rt = ResolveBack((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sVflow1.getHead())), globals);
                        }
                        else
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // Failure path only. CallXOperatorSymbol gives the empty stream, any other symbol
                // is returned as is, and a non-symbol exp throws.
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
        /// Carries over only closureid onto the new env. The copy branches the same way while
        /// resolving variables in that env.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new VectorClosure(this.closureid, env, null);
        }
    }
}
