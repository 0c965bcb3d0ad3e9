/*
 * Mirrors AlternativeClosure but uses the ResumeNext symbols, and NullTypeConstructor installs it:
 * id 1 is LPrint, id 2 is ResTo and id 0 is GenerateEwi. apply runs the helper for its id only
 * when the argument list is empty, in the captured environment extended with the head of
 * PairFrame.nil. Ids 0 and 2 share the HasEwi variable: id 0 sets it to TRUE, and id 2 passes its
 * value on. Calls with arguments go to the fallback, which depends on exp.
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
	public class ChoiceClosure : ClosureAtom
	{
		/// <summary>
		/// Body of id 2 (ResTo). Applies ResumeNextArrow to the one-element list (HasEwi), so the
		/// flag's value at call time is what gets passed.
		/// </summary>
		public Flowable ApplyWithNilArg(Environment env, Globals globals)
		{
			return env.lookupVariable(VbSyntaxSymbols.ResumeNextArrow).apply(env.lookupVariable(VbSyntaxSymbols.HasEwi).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Body of id 1 (LPrint). Always returns ResumeNextAtom, whatever the environment holds.
		/// </summary>
		public Flowable ReturnSentinel(Environment env, Globals globals)
		{
			return VisualBasicKeywordAtoms.ResumeNextAtom;
		}
		/// <summary>
		/// Body of id 0 (GenerateEwi). Forces HasEwi to TRUE before the lookups, then gives
		/// LogAndGetEwi the two-element list of the LogErrorHandlingNotHandled value and the result
		/// of calling LPrint with no arguments.
		/// </summary>
		public Flowable SetFlagAndApply(Environment env, Globals globals)
		{
			env.setVariable(VbSyntaxSymbols.HasEwi, Globals.TRUE).forceAllSolutions();
			return env.lookupVariable(VbSyntaxSymbols.LogAndGetEwi).apply(env.lookupVariable(VbSyntaxSymbols.LogErrorHandlingNotHandled).crossCons(env.lookupVariable(VbSyntaxSymbols.LPrint).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Only 0, 1 and 2 have cases. Other ids fall through with result null and mayberesult
		/// null, so null is returned without reaching the fallback.
		/// </summary>
		public int closureid = 0;
		public ChoiceClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable mayberesult = null;
			// An empty argument list runs the helper for the id. Any argument marks the call as
			// unmatched by setting mayberesult to the empty stream.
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
			// Unmatched call. CallXOperator gives the empty stream, other symbols come back as
			// they are, and any other exp throws OutOfTheLanguageException.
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
		/// Copies the id into a closure over env. globals is null because the constructor ignores
		/// it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ChoiceClosure(closureid, env, null);
		}
	}
}
