/*
 * Closure bodies for the methods that QuadrupleConstructor defines, dispatched in apply on an id
 * fixed at construction. Id 1 rebuilds a call to the VbDelegateDeclArrow value from the four
 * bindings made by QuadrupleConstructor.match, passing Args through CorrectArrayArgsForEvents
 * first. Id 0 yields DelegateAtom. Both ids run only for an empty argument list; other input is
 * settled by a tail that looks at exp.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	[System.Serializable()]
	public class QuadrupleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Builds a four-element list: the Modifiers, TypeName and Name values, then the result of
		/// applying the CorrectArrayArgsForEvents value to the one-element list (Args value). That
		/// list is passed to the VbDelegateDeclArrow value, and both applications use null exp. The
		/// inner call runs before the outer one, because its result is an element of the outer
		/// argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuadruple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.VbDelegateDeclArrow).apply(env.lookupVariable(VbSyntaxSymbols.Modifiers).crossCons(env.lookupVariable(VbSyntaxSymbols.TypeName).crossCons(env.lookupVariable(VbSyntaxSymbols.Name).crossCons(env.lookupVariable(VbSyntaxSymbols.CorrectArrayArgsForEvents).apply(env.lookupVariable(VbSyntaxSymbols.Args).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)))), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null)))), globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEmptyQuadruple(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VisualBasicKeywordAtoms.DelegateAtom;
		}
		
		/// <summary>
		/// Read only by the switch in apply, and copied by getcopy.
		/// </summary>
		public int closureid = 0;
		public QuadrupleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
			bool condition;
			// An id other than 0 or 1 leaves frame and result null, so apply returns null.
			switch (closureid)
			{
				case 1: 
					condition = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!condition)
					{
						frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// Evaluated in env adjoined with the head of the empty pair frame, so the
						// lookups in EvaluateQuadruple go through that environment.
						result = EvaluateQuadruple(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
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
						result = EvaluateEmptyQuadruple(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (((Zenletia.Kablok.Runtime.evaluator.environments.PairFrame) frame).getHead()))), globals);
					}
					else
					{
						frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
			}
			// When args was not nil, frame is theEmptyStream and exp decides the result.
			// CallXOperator, tested first, gives theEmptyStream; another SymbolAtom is returned as
			// is. Anything else, including a null exp, throws OutOfTheLanguageException.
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
			// The copy keeps closureid and takes the new env; globals is not stored by the
			// constructor, so null is passed.
			return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq.QuadrupleClosure(closureid, env, ((Zenletia.Kablok.Runtime.evaluator.Globals) (null)));
		}
	}
}
