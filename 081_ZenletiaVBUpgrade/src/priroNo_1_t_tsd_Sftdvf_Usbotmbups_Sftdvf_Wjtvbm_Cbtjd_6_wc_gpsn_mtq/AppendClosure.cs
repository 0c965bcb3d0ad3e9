/*
 * Builds a call to the value bound to FormControlArrayTarget when the closure with id 0 is applied
 * to no arguments, and otherwise classifies the expression it is handed. apply chooses the path
 * from closureid and args, Instantiate assembles the argument list from the extended environment,
 * and getcopy rebinds the same id to another environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gpsn_mtq
{
	[Serializable]
	public class AppendClosure : ClosureAtom
	{
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and environment are kept, so getcopy can
		/// pass null for it.
		/// </summary>
		public AppendClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public Flowable Instantiate(Environment env, Globals globals)
		{
			// The list starts with the TypeSymbol and NameSymbol values, each consed as one
			// element, followed by the IndexesName value joined with crossAppend rather than
			// consed; the callee gets a null expression.
			return env.lookupVariable(SymbolNames.FormControlArrayTarget).apply(env.lookupVariable(SymbolNames.TypeSymbol).crossCons(env.lookupVariable(SymbolNames.NameSymbol).crossCons(env.lookupVariable(SymbolNames.IndexesName).crossAppend(Compound.nil))), null, globals);
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable retval = null;
			Flowable body = null;
			int label = closureid;
			bool cond;
			if (label != 0)
			{
			}
			else
			{
				// With no arguments, body stays PairFrame.nil, so the later empty-stream check
				// lets the instantiated retval through unchanged.
				cond = !object.ReferenceEquals(args, Compound.nil);
				if (!cond)
				{
					body = PairFrame.nil;
					retval = Instantiate(env.adjoin((Frame)body.getHead()), globals);
				}
				else
				{
					body = KStream.theEmptyStream;
				}
			}
			// Only the with-arguments path sets the empty stream: a reference-equal CallXOperator
			// gives an empty result, any other symbol is returned itself, and anything else throws
			// OutOfTheLanguageException.
			cond = !object.ReferenceEquals(body, KStream.theEmptyStream);
			if (!cond)
			{
				cond = !object.ReferenceEquals(exp, SymbolNames.CallXOperator);
				if (!cond)
				{
					retval = KStream.theEmptyStream;
				}
				else
				{
					cond = !(exp is SymbolAtom);
					if (!cond)
					{
						retval = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retval;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new AppendClosure(closureid, env, null);
		}
	}
}
