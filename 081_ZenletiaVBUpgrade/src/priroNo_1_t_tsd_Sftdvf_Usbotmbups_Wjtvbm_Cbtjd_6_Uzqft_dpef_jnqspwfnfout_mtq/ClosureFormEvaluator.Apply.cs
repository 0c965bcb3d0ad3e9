/*
 * A closure whose apply picks one of four bind-then-evaluate pairs by an integer id fixed at
 * construction. The bind step returns a stream; unless it is the empty stream, its head is cast to
 * a Frame, adjoined to the closure's environment, and the matching evaluate method runs in that
 * extended environment. When binding yields the empty stream, apply falls back on exp instead.
 * getcopy makes the same closure over another environment.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


	public partial class ClosureFormEvaluator : ClosureAtom
	{
		#region Globals


        /// <summary>
        /// Selects the switch case in apply; a value outside 0–3 matches no case, so result stays
        /// null and apply returns null without reaching the fallback.
        /// </summary>
        public int closureid = 0;


        /// <summary>
        /// globals is not stored; only cid and env are kept.
        /// </summary>
        public ClosureFormEvaluator(int cid, Environment env, Globals globals): base(env)
        
        {            	
            this.closureid = cid;
        }


		#endregion

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable value = null;
            Flowable result = null;

            switch (this.closureid)
            {
                case 3:
                    result = BindTwoOperands(args, env, globals);
                    if ((result != KStream.theEmptyStream))
                    {
                        // The cast through object throws InvalidCastException if the stream head
                        // is not a Frame.
                        value = Evaluate2(env.adjoin((Frame)(object)result.getHead()), globals);
                    }
                    break;
                case 2:
                    result = BuildBindings(args, env, globals);
                    if ((result != KStream.theEmptyStream))
                    {
                        value = Evaluate(env.adjoin((Frame)(object)result.getHead()), globals);
                    }
                    break;
                case 1:
                    result = BindArguments(args, env, globals);
                    if ((result != KStream.theEmptyStream))
                    {
                        value = EvaluateBody(env.adjoin((Frame)(object)result.getHead()), globals);
                    }
                    break;
                case 0:
                    result = BindTwoArguments(args, env, globals);
                    if ((result != KStream.theEmptyStream))
                    {
                        value = EvaluateTail(env.adjoin((Frame)(object)result.getHead()), globals);
                    }
                    break;
            }

            // The empty stream means binding failed. The CallxOperator symbol then yields the
            // empty stream, any other symbol returns itself, and any other expression throws.
            if ((result == KStream.theEmptyStream))
            {
                if ((exp == SymbolCatalog.CallxOperator))
                {
                    value = KStream.theEmptyStream;

                }
                else if (exp is SymbolAtom)
                {
                    value = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return value;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Passing null for globals is harmless because the constructor never reads it.
            return new ClosureFormEvaluator(this.closureid, env, null);
        }
	}


}
