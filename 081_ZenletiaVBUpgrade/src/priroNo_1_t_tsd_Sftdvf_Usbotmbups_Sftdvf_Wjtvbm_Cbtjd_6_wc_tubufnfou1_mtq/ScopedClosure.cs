/*
 * Closures chosen by id and installed by PairTypeConstructor. Unlike AlternativeClosure, they read
 * Label. Id 2 (ResTo) passes Label and HasEwi to ResumeArrow, and id 1 (LPrint) forces
 * ResumeWithLabelAtom and then returns Label's value. Id 0 (GenerateEwi) sets HasEwi to TRUE and
 * logs through LogAndGetEwi, using LPrint's result. Every id needs an empty argument list and runs
 * in the captured environment, extended with the head of PairFrame.nil, so Label and HasEwi must
 * resolve from there.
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
	public class ScopedClosure : ClosureAtom
	{
		/// <summary>
		/// Builds the list (Label HasEwi) from current values and applies ResumeArrow to it. For
		/// example, Label = L20 and HasEwi = FALSE give the argument list (L20 FALSE).
		/// </summary>
		public Flowable InvokeWithEmptyArgs(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.ResumeArrow).apply(env.lookupVariable(VbSyntaxSymbols.Label).crossCons(env.lookupVariable(VbSyntaxSymbols.HasEwi).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Forces ResumeWithLabelAtom and discards the outcome. The value returned is whatever
		/// Label is bound to.
		/// </summary>
		public Flowable ForceAndReturnResult(Environment env, Globals globals)
		{
			((Sexp)VisualBasicKeywordAtoms.ResumeWithLabelAtom).forceAllSolutions();
			return env.lookupVariable(VbSyntaxSymbols.Label);
		}
		/// <summary>
		/// Forces HasEwi to TRUE first, then passes the list (LogErrorHandlingNotHandled value,
		/// result of LPrint with no arguments) to LogAndGetEwi. Here LPrint is id 1, so its result
		/// is Label.
		/// </summary>
		public Flowable SetFlagAndApply(Environment env, Globals globals)
		{
			env.setVariable(VbSyntaxSymbols.HasEwi, Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(VbSyntaxSymbols.LogAndGetEwi).apply(env.lookupVariable(VbSyntaxSymbols.LogErrorHandlingNotHandled).crossCons(env.lookupVariable(VbSyntaxSymbols.LPrint).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Only 0, 1 and 2 select a body. Any other id returns null, because mayberesult stays null
		/// and skips the fallback.
		/// </summary>
		public int closureid = 0;
		public ScopedClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable mayberesult = null;
			// A non-empty argument list sets mayberesult to the empty stream instead of running
			// the body, which sends the call to the exp fallback.
			switch (closureid)
			{
				case 2: 
					if (args == Compound.nil)
					{
						mayberesult = PairFrame.nil;
						result = InvokeWithEmptyArgs(env.adjoin((Frame) mayberesult.getHead()), globals);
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
						result = ForceAndReturnResult(env.adjoin((Frame) mayberesult.getHead()), globals);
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
			// Unmatched call. CallXOperator yields the empty stream, any other symbol is returned
			// as is, and any non-symbol exp throws OutOfTheLanguageException.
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
		/// Recreates the closure with the same id over env. Passing null for globals is harmless
		/// because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ScopedClosure(closureid, env, null);
		}
	}
}
