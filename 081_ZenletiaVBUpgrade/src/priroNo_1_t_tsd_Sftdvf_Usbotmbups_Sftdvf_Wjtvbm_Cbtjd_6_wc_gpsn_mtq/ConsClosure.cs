/*
 * Produces the result of a matched user-control form by applying the value bound to
 * UserControlTarget to the four names SegmentPattern binds: ControlName, FieldsName, EventsName
 * and ClassKeyword. apply instantiates only for id 0 with an empty argument list and otherwise
 * classifies its expression; getcopy rebinds the same id to a new environment.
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
	public class ConsClosure : ClosureAtom
	{
		public int closureid = 0;
		public ConsClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public Flowable Instantiate(Environment env, Globals globals)
		{
			// The callee receives (ControlName FieldsName EventsName ClassKeyword) in that order,
			// each value consed as a single element, and a null expression.
			return env.lookupVariable(SymbolNames.UserControlTarget).apply(env.lookupVariable(SymbolNames.ControlName).crossCons(env.lookupVariable(SymbolNames.FieldsName).crossCons(env.lookupVariable(SymbolNames.EventsName).crossCons(env.lookupVariable(SymbolNames.ClassKeyword).crossCons(Compound.nil)))), null, globals);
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
				cond = !object.ReferenceEquals(args, Compound.nil);
				if (!cond)
				{
					body = PairFrame.nil;
					// The head of PairFrame.nil, cast to Frame, is adjoined to the closure's
					// environment, and Instantiate resolves its lookups against that extended
					// environment.
					retval = Instantiate(env.adjoin((Frame)body.getHead()), globals);
				}
				else
				{
					body = KStream.theEmptyStream;
				}
			}
			cond = !object.ReferenceEquals(body, KStream.theEmptyStream);
			if (!cond)
			{
				cond = !object.ReferenceEquals(exp, SymbolNames.CallXOperator);
				if (!cond)
				{
					// When arguments are present: a reference-equal CallXOperator yields an empty
					// result, another symbol is returned as is, and any other expression throws
					// OutOfTheLanguageException.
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
			return new ConsClosure(closureid, env, null);
		}
	}
}
