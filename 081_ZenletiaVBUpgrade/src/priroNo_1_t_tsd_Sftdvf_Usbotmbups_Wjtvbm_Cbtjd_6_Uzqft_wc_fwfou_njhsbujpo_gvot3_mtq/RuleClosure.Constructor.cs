/*
 * Runs one of three rule bodies, chosen by the stored id, when the closure is applied to
 * arguments. Each path first binds the arguments against the captured environment into a stream of
 * frames. If that stream is non-empty, the body runs in the environment extended by its first
 * frame. If binding yields the empty stream, the result instead depends on the expression passed
 * in.
 */
using Microsoft.VisualBasic.CompilerServices;
using System;
using Microsoft.VisualBasic;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
    [Serializable()]
    public partial class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the binder and body pair in apply; getcopy carries it into the copy.
        /// </summary>
        public int closureid = 0;
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ex = null;
            // An id outside 0 to 2 leaves ex null rather than the empty stream, so neither later
            // branch runs and null is returned.
            switch (closureid)
            {
                case 2:
                    ex = BindTripleArguments(args, env, globals);
                    if (!ReferenceEquals(ex, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Only the head frame of the binding stream is used; any further frames
                        // are ignored.
                        retVal = EvaluateSolutions(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ex.getHead())), globals);
                    }
                    break;
                case 1:
                    ex = BindQuintupleArguments(args, env, globals);
                    if (!ReferenceEquals(ex, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retVal = ConstructAppendResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ex.getHead())), globals);
                    }
                    break;
                case 0:
                    ex = BindPairArguments(args, env, globals);
                    if (!ReferenceEquals(ex, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        retVal = InitializeRuleVariables(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ex.getHead())), globals);
                    }
                    break;
            }
            // Binding failed: a BreakPoint expression yields the empty stream, any symbol atom is
            // returned unchanged, and anything else raises OutOfTheLanguageException.
            if (ReferenceEquals(ex, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, PatternSymbols.BreakPoint))
                {
                    retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                {
                    retVal = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return retVal;
        }
        /// <summary>
        /// Builds a closure with the same id over the given environment; the globals argument goes
        /// in as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }
}
