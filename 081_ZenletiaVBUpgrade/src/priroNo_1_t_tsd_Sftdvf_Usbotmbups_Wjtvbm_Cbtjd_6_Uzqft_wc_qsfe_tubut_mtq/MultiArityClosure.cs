/*
 * Implements three methods that take no arguments in one closure class, with an integer id fixed
 * at construction choosing the body. apply accepts only an empty argument list, and then runs the
 * chosen body in the closure's environment extended by an empty frame. Any other argument list is
 * a failed match, and the caller's exp then decides the result: the empty stream, exp itself if it
 * is a symbol, or an exception. Two bodies return constant atoms, and the third combines the
 * values bound to HandleName and Position.
 */
using System;
using Zenletia.Kablok;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime;
using Zenletia.VBUpgrade;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq {
    [Serializable]
    public class MultiArityClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        #region Source code

        /// <summary>
        /// Applies ColonVbSeek to a two-item list, built with crossCons. Each item is ForceType
        /// applied to the list made of AmpLong's no-argument result followed by one looked-up
        /// value: HandleName for the first item and Position for the second. Every function is
        /// resolved in env at call time.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ToResBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(VbSymbols.ColonVbSeek).apply(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.HandleName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(VbSymbols.ForceType).apply(env.lookupVariable(VbSymbols.AmpLong).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(VbSymbols.Position).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Ignores env and globals and returns the same keyword atom on every call; GetStrBody
        /// below does the same with another atom.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LprintBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms.SeekStatement;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetStrBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return global::Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms.EmptyString;
        }
        #endregion Source code
        /// <summary>
        /// Selects the body in apply: 0 runs GetStrBody, 1 runs LprintBody and 2 runs ToResBody.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is not stored; apply receives its own globals on each call.
        /// </summary>
        public MultiArityClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable res = null;
            Flowable refR = null;
            switch (closureid)
            {
                case 2:
                    if ((args == Compound.nil))
                    {
                        // These bodies have no parameters, so an empty frame is adjoined. refR
                        // also serves as the flag tested after the switch.
                        refR = PairFrame.nil;
                        res = ToResBody(env.adjoin((Frame)refR.getHead()), globals);
                    }
                    else
                    {
                        // Any argument at all counts as a failed match, marked with the empty
                        // stream in the same way that match marks one.
                        refR = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    if ((args == Compound.nil))
                    {
                        refR = PairFrame.nil;
                        res = LprintBody(env.adjoin((Frame)refR.getHead()), globals);
                    }
                    else
                    {
                        refR = KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((args == Compound.nil))
                    {
                        refR = PairFrame.nil;
                        res = GetStrBody(env.adjoin((Frame)refR.getHead()), globals);
                    }
                    else
                    {
                        refR = KStream.theEmptyStream;
                    }
                    break;
            }
            if ((refR == KStream.theEmptyStream))
            {
                // This test comes before the general symbol case, so this one symbol yields the
                // empty stream rather than itself.
                if ((exp == VbSymbols.Callxoperator))
                {
                    res = KStream.theEmptyStream;
                }
                else if ((exp is SymbolAtom))
                {
                    res = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return res;
        }
        /// <summary>
        /// The copy keeps the id but binds to the given environment; the constructor does not keep
        /// globals, so passing null here has no effect.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new MultiArityClosure(this.closureid, env, null);
        }
    }
}
