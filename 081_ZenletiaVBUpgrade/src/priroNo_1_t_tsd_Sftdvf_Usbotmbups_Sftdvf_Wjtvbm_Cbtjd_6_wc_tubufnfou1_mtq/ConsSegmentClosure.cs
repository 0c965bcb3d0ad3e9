/*
 * Closure bodies for the methods that ConsSegmentConstructor defines. Each ConsSegmentClosure
 * holds an id fixed at construction, and apply dispatches on it. Id 1 rebuilds a call to the
 * VbMsgBoxArrow value from the Message and MsgTypeQuery bindings that the constructor's match
 * makes. Id 0 yields MsgBoxAtom. Both ids run only on an empty argument list; any other input
 * falls to a shared tail that decides the result from exp.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	[System.Serializable()]
	public class ConsSegmentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Looks up VbMsgBoxArrow and applies it to a list headed by the Message value. The rest of
		/// that list comes from crossAppend of the MsgTypeQuery value onto nil. MsgTypeQuery is
		/// bound to a SegmentAtom in ConsSegmentConstructor, so it goes through crossAppend rather
		/// than crossCons. exp is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAppendSegments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.VbMsgBoxArrow).apply(env.lookupVariable(VbSyntaxSymbols.Message).crossCons(env.lookupVariable(VbSyntaxSymbols.MsgTypeQuery).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)))), globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicKeywordAtoms.MsgBoxAtom;
		}
		
		/// <summary>
		/// Selects the branch taken in apply; set once by the constructor and carried over by
		/// getcopy.
		/// </summary>
		public int closureid = 0;
		public ConsSegmentClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool condition;
			// An id other than 0 or 1 matches no case and leaves frame and result null, so apply
			// returns null.
			switch (closureid)
			{
				case 1: 
					condition = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The body is evaluated in env adjoined with the head of the empty pair
						// frame, so the lookups in EvaluateAppendSegments go through that
						// environment rather than env itself.
						result = EvaluateAppendSegments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0: 
					condition = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = EvaluateEmpty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// When args was not nil, frame is theEmptyStream and the result comes from exp.
			// CallXOperator is tested first and gives theEmptyStream. Any other SymbolAtom is
			// returned unchanged. Anything else, including a null exp, throws
			// OutOfTheLanguageException.
			condition = !((object) frame == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!condition)
			{
				condition = !((object) exp == (object) VbSyntaxSymbols.CallXOperator);
				if (!condition)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					condition = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!condition)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) result);
		}
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps closureid and takes the new env; the constructor does not store
			// globals, so passing null changes nothing it keeps.
			return new ConsSegmentClosure(closureid, env, ((Zenletia.Kablok.Runtime.evaluator.Globals) (null)));
		}
	}
}
