/*
 * A closure atom whose behaviour is chosen by an integer id. `apply` picks one of three
 * match/evaluate pairs: the match step binds the arguments into a frame, and the evaluate step
 * runs in the captured environment extended by that frame. When matching yields the empty stream,
 * the result comes from `exp` instead. `getcopy` rebuilds the same id over another environment.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.primitives;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;
    
    
    public partial class ClosureAtomOfId : ClosureAtom
    {
        
        /// <summary>
        /// Selects the case in `apply`. An id other than 0, 1 or 2 matches no case, so `x` stays
        /// null, the fallback below is skipped and `apply` returns null.
        /// </summary>
        public int closureid = 0;
        
        public ClosureAtomOfId(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret = null;
            Flowable x = null;
            Environment tenv = null;
            switch (this.closureid)
            {
                case 2:
                    x = this.MatchArguments(args, this.env, globals);
                    // The empty stream signals that the arguments did not match. Otherwise the
                    // stream's head is the `Frame` of bindings.
                    if ((x != KStream.theEmptyStream ))
                    {
                        // Adjoining the frame to the captured `env` lets the evaluation see both
                        // the new bindings and the closure's outer scope.
                        ret = this.EvaluateMatch(this.env.adjoin(((Frame)(x.getHead()))), globals);
                    }
                    
                    break;
                case 1:
                    x = this.MatchSingleElement(args, this.env, globals);
                    if ((x != KStream.theEmptyStream ))
                    {
                        ret = this.EvaluateSingleCheck(this.env.adjoin(((Frame)(x.getHead()))), globals);
                    }
                    
                    break;
                case 0:
                    x = this.BindSingleArgument(args, this.env, globals);
                    if ((x != KStream.theEmptyStream ))
                    {
                        ret = this.ApplyBody(this.env.adjoin(((Frame)(x.getHead()))), globals);
                    }
                    
                    break;
            }
            // No match: the stop symbol yields the empty stream, any other symbol is returned
            // unchanged, and a non-symbol throws.
            if ((x == KStream.theEmptyStream ))
            {
                if ((exp == MigrationSymbols.StopSymbol))
                {
                    ret = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        ret = exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            
            return ret;
        } 
        
        public override ClosureAtom getcopy(Environment env)
        {
            // Only the id carries over, and `globals` is passed as null, so the copy's behaviour
            // differs only in the environment it closes over.
            return new ClosureAtomOfId(this.closureid, env, null);
        }
    }
}
