/*
 * Implements a closure that, when called with no arguments, evaluates one of two variables of its
 * environment. closureid picks the target: 1 applies the value bound to NullDateArrowSymbol and 0
 * the value bound to DateSymbol, each with Compound.nil arguments and a null exp.
 * VectorTypeConstructor installs id 0 under ExpressionTypeSymbol and id 1 under ResToSymbol.
 * Non-empty arguments go to a failure path that is decided only by exp.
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
    public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Looks NullDateArrowSymbol up in the env it is given and applies the result with empty
        /// arguments, a null exp and the same globals. apply passes the closure's env with a frame
        /// adjoined.
        /// </summary>
        public Flowable ResolveLeft(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.NullDateArrowSymbol).apply(Compound.nil, null, globals);
        }

        public Flowable ResolveRight(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(ReservedSymbols.DateSymbol).apply(Compound.nil, null, globals);
        }

        /// <summary>
        /// Selects the branch of apply. Values other than 0 and 1 match no switch case, which
        /// leaves both rt and sVflow1 null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored, and only env reaches the base. This is why getcopy
        /// can pass null without losing anything.
        /// </summary>
        public PairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable rt = null;
            Flowable sVflow1 = null;
            {
                Boolean ExpressionConvert3 = false;
                // sVflow1 records the outcome. It is PairFrame.nil when args is Compound.nil and
                // the empty stream otherwise, and the check after the switch reads it.
                switch (closureid)
                {
                    case 1:
                        ExpressionConvert3 = args != Compound.nil;
                        if (!ExpressionConvert3)
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Example: apply(Compound.nil, x, g) on id 1 adjoins the frame taken
                            // from PairFrame.nil's head to env and returns what ResolveLeft
                            // yields. x is not consulted on this path.
                            rt = ResolveLeft((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sVflow1.getHead())), globals);
                        }
                        else
                        {
                            // A non-empty args, such as a one-element compound, leaves rt null
                            // here, so the failure path below must set it.
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                    case 0:
                        ExpressionConvert3 = args != Compound.nil;
                        if (!ExpressionConvert3)
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            // Same success path as case 1, but the value returned comes from the
                            // variable bound to DateSymbol.
                            rt = ResolveRight((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)sVflow1.getHead())), globals);
                        }
                        else
                        {
                            sVflow1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        break;
                }
                // Failure path only. CallXOperatorSymbol yields the empty stream, any other symbol
                // is returned unchanged, and other values throw.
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
        /// Keeps only closureid and binds it to the new env, so the copy picks its branch the same
        /// way but looks variables up elsewhere.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairClosure(this.closureid, env, null);
        }
    }
}
