/*
 * Rewrites an argument list for one of three rule shapes, chosen by closureid, by matching it into
 * binding frames and rebuilding an expression from the bound variables. apply calls a matcher from
 * the other part of the class, which returns theEmptyStream on failure or frames on success. It
 * adjoins a frame to the closure's env and hands that env to a builder. When exp is
 * CallXOperatorSymbol, every matched frame is rebuilt through flatmap continuations that call
 * dispatches. Otherwise only the first frame is used.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OpVtfeWbsjbcmf_mtq
{
    public partial class StreamJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule shape in apply (2, 1 or 0); getcopy passes it on to copies.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; env goes to the base ClosureAtom, whose env field apply and call
        /// adjoin frames to.
        /// </summary>
        public StreamJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// args are the operands to match. exp sets the mode: CallXOperatorSymbol (compared by
        /// reference) asks for every match, anything else for the first match only.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp1 = null;
            switch (this.closureid)
            {
                // Two operands are bound to X and Y. The frame itself is the result, so there is
                // only ever one alternative.
                case 2:
                    exp1 = this.BindTwoArguments(args, env, globals);
                    if (exp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        result = this.ApplyCrossTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp1.getHead()), globals);
                    break;
                case 1:
                    exp1 = this.ExpandHead(args, env, globals);
                    if (exp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.CallXOperatorSymbol)
                        {
                            // Only the head of exp1 is used here, so later splittings found by the
                            // interleaved scans are never built.
                            result = this.ComposeCrossPipeline(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aflowable = exp1;
                            StreamJoinClosure thisapply = this;
                            // Label 9 sends each frame of exp1 back through call into
                            // ComposeCrossPipeline, so flatmap combines the rebuilt results of all
                            // matches.
                            int label = (int)9;
                            result = aflowable.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, globals));
                        }
                    }
                    break;
                case 0:
                    exp1 = this.ExpandSecondHead(args, env, globals);
                    if (exp1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != RuleSymbols.CallXOperatorSymbol)
                        {
                            // As in rule 1, only the first frame is rebuilt when exp is not
                            // CallXOperatorSymbol.
                            result = this.ComposeFinalPipeline(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exp1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable aflowable = exp1;
                            StreamJoinClosure thisapply = this;
                            // Label 5 sends each frame through call into ComposeFinalPipeline.
                            int label = (int)5;
                            result = aflowable.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(thisapply, label, globals));
                        }
                    }
                    break;
                default:
                    break;

            }
            // On a failed match, CallX mode yields no results, a SymbolAtom exp is returned
            // unchanged, and any other exp raises OutOfTheLanguageException.
            if (exp1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if (exp == RuleSymbols.CallXOperatorSymbol)
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    return exp;
                else
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid but binds to the given env; the null globals is ignored by the
        /// constructor.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new StreamJoinClosure(closureid, env, null);
        }
    }
}
