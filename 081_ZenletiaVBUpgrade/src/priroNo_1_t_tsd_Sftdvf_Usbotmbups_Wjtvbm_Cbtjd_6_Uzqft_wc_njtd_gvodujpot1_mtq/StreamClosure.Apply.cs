/*
 * Each closure picks one pair of frame-building and evaluating methods from its numeric id. apply
 * builds a stream from the call arguments. If the stream is non-empty, its head is cast to a
 * Frame, adjoined onto the captured environment, and evaluated there. If the stream is empty, the
 * result comes from exp instead.
 */
using System;

using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq
{
	public partial class StreamClosure:ClosureAtom
	{
		/// <summary>
		/// Selects the case in apply. Only ids 0 to 3 have branches; any other id leaves both
		/// locals null, so apply returns null.
		/// </summary>
		public int closureid = 0;
	
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public StreamClosure(int cid, Environment env, Globals globals):base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable r = null; 
			Flowable tableExpressions = null;
			switch(this.closureid)
			{
				case 3 : 
					tableExpressions = this.MakeOperandFrame(args, env, globals);                       
					// Only the head of a non-empty stream is used; it goes through object so the
					// cast to Frame compiles whatever Flowable's head type is.
					if (tableExpressions != KStream.theEmptyStream)
					{
						r = this.Evaluate(env.adjoin((Frame)(object)tableExpressions.getHead()), globals);                                          
					}
					break;
				case 2 : 
					tableExpressions = this.BindArgumentFrame(args, env, globals);                       
					if (tableExpressions != KStream.theEmptyStream)
					{
						r = this.EvaluateBoundFrame(env.adjoin((Frame)(object)tableExpressions.getHead()), globals);                                          
					}
					break;
				case 1 : 
					tableExpressions = this.BindSingleVariable(args, env, globals);                       
					if (tableExpressions != KStream.theEmptyStream)
					{
						r = this.EvaluateProgram(env.adjoin((Frame)(object)tableExpressions.getHead()), globals);                                          
					}
					break;
				case 0 : 
					tableExpressions = this.BindSingleSymbol(args, env, globals);                       
					if (tableExpressions != KStream.theEmptyStream)
					{
						r = this.ExecuteDefaultQuery(env.adjoin((Frame)(object)tableExpressions.getHead()), globals);                                          
					}
					break;
			}
			// Empty binding means no match: the call-operator symbol yields the empty stream, any
			// other symbol is returned unchanged, and a non-symbol throws.
			if (tableExpressions == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperatorSymbol)
				{
					r = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						r = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return r;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Null globals is harmless here, because the constructor ignores that argument.
			return new StreamClosure(closureid, env, null);
		}
	}
}
