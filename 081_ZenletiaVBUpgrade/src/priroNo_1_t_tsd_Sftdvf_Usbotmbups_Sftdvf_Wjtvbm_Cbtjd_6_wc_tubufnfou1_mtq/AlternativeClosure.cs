/*
 * Provides three argument-less closures chosen by an integer id, which NullListTypeConstructor
 * installs: ids 1 and 2 become the LPrint and ResTo methods, and id 0 becomes GenerateEwi. apply
 * sends each id to one helper and evaluates it in the captured environment, extended with the head
 * of PairFrame.nil. Ids 0 and 2 read HasEwi, and id 0 first sets it to TRUE. A call with any
 * arguments fails to match and goes to the fallback on exp.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq
{
	[Serializable]
	public class AlternativeClosure : ClosureAtom
	{
		/// <summary>
		/// Body of id 2 (ResTo). Applies whatever ResumeArrow is bound to, with a one-element list
		/// holding the current HasEwi value, so the result follows the flag at call time.
		/// </summary>
		public Flowable ApplyWithNilArg(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.ResumeArrow).apply(env.lookupVariable(VbSyntaxSymbols.HasEwi).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Body of id 1 (LPrint). Ignores the environment and always returns the fixed ResumeAtom.
		/// </summary>
		public Flowable ReturnSentinel(Environment env, Globals globals)
		{
			return VisualBasicKeywordAtoms.ResumeAtom;
		}
		/// <summary>
		/// Body of id 0 (GenerateEwi). Forces the set of HasEwi to TRUE, then calls LPrint with no
		/// arguments. It passes the list (LogErrorHandlingNotHandled value, LPrint result) to
		/// LogAndGetEwi.
		/// </summary>
		public Flowable SetFlagAndApply(Environment env, Globals globals)
		{
			env.setVariable(VbSyntaxSymbols.HasEwi, Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(VbSyntaxSymbols.LogAndGetEwi).apply(env.lookupVariable(VbSyntaxSymbols.LogErrorHandlingNotHandled).crossCons(env.lookupVariable(VbSyntaxSymbols.LPrint).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Picks the branch in apply. Only 0, 1 and 2 match a case; any other id leaves result
		/// null, and null is returned.
		/// </summary>
		public int closureid = 0;
		public AlternativeClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable mayberesult = null;
			// Every case accepts only an empty argument list. Any argument sets mayberesult to the
			// empty stream, which marks the call as unmatched for the fallback below.
			switch (closureid)
			{
				case 2: 
					if (args == Compound.nil)
					{
						mayberesult = PairFrame.nil;
						result = ApplyWithNilArg(env.adjoin((Frame) mayberesult.getHead()), globals);
					}
					else
					{
						mayberesult = KStream.theEmptyStream;
					}
					break;
				case 1: 
					if (args == Compound.nil)
					{
						mayberesult = PairFrame.nil;
						result = ReturnSentinel(env.adjoin((Frame) mayberesult.getHead()), globals);
					}
					else
					{
						mayberesult = KStream.theEmptyStream;
					}
					break;
				case 0: 
					if (args == Compound.nil)
					{
						mayberesult = PairFrame.nil;
						result = SetFlagAndApply(env.adjoin((Frame) mayberesult.getHead()), globals);
					}
					else
					{
						mayberesult = KStream.theEmptyStream;
					}
					break;
			}
			// Fallback for an unmatched call. The CallXOperator symbol gives the empty stream, any
			// other symbol is returned unchanged, and any non-symbol throws
			// OutOfTheLanguageException. For example, ResTo called with (x) and exp = S returns S.
			if (mayberesult == KStream.theEmptyStream)
			{
				if (exp == VbSyntaxSymbols.CallXOperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps the same id but binds it to the new environment. globals is passed as null, which
		/// the constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new AlternativeClosure(closureid, env, null);
		}
	}
}
