/*
 * Provides the two zero-argument methods installed by RecordConstructor, with closureid choosing
 * between them. Id 1 applies MakeTodo to the elements of Params. Id 0 returns a fixed reserved
 * atom. Any non-empty argument list fails the match, and the shared fallback then returns the
 * empty stream, echoes a symbol or throws.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_fss_nbobhn_mtq
{
	
	[System.Serializable]
	public class SegmentClosure:ClosureAtom
	{
		public Flowable ApplySegmentResult(Environment env, Globals globals)
		{
			// crossAppend spreads the Params segment, so MakeTodo receives its elements as
			// separate arguments rather than one list.
			return env.lookupVariable(SymbolCatalog.MakeTodo).apply(env.lookupVariable(SymbolCatalog.Params).crossAppend(Compound.nil), null, globals);
		}
		
		public Flowable GetConstantResult(Environment env, Globals globals)
		{
			return ReservedAtoms.z1143735;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rexp = null;
			Flowable initframe = null;
			switch (closureid)
			{
				
				case 1: 
					// The empty frame is adjoined only to satisfy the common call shape; it adds
					// no bindings.
					if (args == Compound.nil)
					{
						initframe = (Frame) PairFrame.nil;
						rexp = ApplySegmentResult(env.adjoin((Frame) initframe.getHead()), globals);
					}
					else
					{
						initframe = KStream.theEmptyStream;
					}
					break;
				
				case 0: 
					if (args == Compound.nil)
					{
						initframe = (Frame) PairFrame.nil;
						rexp = GetConstantResult(env.adjoin((Frame) initframe.getHead()), globals);
					}
					else
					{
						initframe = KStream.theEmptyStream;
					}
					break;
				}
			// An unknown closureid leaves initframe null, so the fallback is skipped and null is
			// returned.
			if (initframe == KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					rexp = KStream.theEmptyStream;
				}				
				else
				{
					if (exp is SymbolAtom)
					{
						rexp = exp;
					}					
					else
					{
						// A failed match outside CallXOperator, when exp is not a symbol, ends in
						// OutOfTheLanguageException.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rexp;
		}
		
		public int closureid = 0;
		public SegmentClosure(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			return new SegmentClosure(closureid, env, null);
		}
	}
}
