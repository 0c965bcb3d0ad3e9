/*
 * Implements three zero-argument behaviours chosen by closureid. Id 1 yields the OnErrorGoto
 * keyword atom. Id 2 passes the bound Line and the current HasEwi value to the VbOnErrorGotoArrow
 * function. Id 0 sets HasEwi to TRUE and then logs through LogAndGetEwi. apply runs a body only
 * for an empty argument list; any other list is answered by looking at exp. getcopy rebinds the
 * same id to another environment, so one definition can serve many environments.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using VbSyntaxSymbols = Zenletia.VBUpgrade.VbRescueTranslator.VbSyntaxSymbols;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_tubufnfou1_mtq 
{
	[Serializable]
	public class BindingClosure: ClosureAtom
	{
		/// <summary>
		/// Selects the body apply runs: 0 runs RunBinding, 1 runs ReturnKey and 2 runs
		/// ResolveBinding.
		/// </summary>
		public int closureid = 0;
		public BindingClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null; 
			var flag = false;
			// An id with no case leaves frame null. Null differs from the empty stream, so apply
			// then returns null.
			switch(closureid)
			{
				case 2:
					{
						// Only the empty list matches. For args (x), frame becomes the empty
						// stream and the body is skipped.
						flag = !(args == Compound.nil);
						if (!flag)
						{
							frame = PairFrame.nil;
							result = ResolveBinding(env.adjoin((Frame) frame.getHead()), globals);
						}
						else
						{
							frame = KStream.theEmptyStream;
						}
						break;
					}
				case 1:
					{
						flag = !(args == Compound.nil);
						if (!flag)
						{
							frame = PairFrame.nil;
							result = ReturnKey(env.adjoin((Frame) frame.getHead()), globals);
						}
						else
						{
							frame = KStream.theEmptyStream;
						}
						break;
					}
				case 0:
					{
						flag = !(args == Compound.nil);
						if (!flag)
						{
							frame = PairFrame.nil;
							result = RunBinding(env.adjoin((Frame) frame.getHead()), globals);
						}
						else
						{
							frame = KStream.theEmptyStream;
						}
						break;
					}
			}
			// On an argument mismatch, exp decides the result: CallXOperator yields the empty
			// stream, any other symbol is returned unchanged, and a non-symbol throws.
			flag = !(frame == KStream.theEmptyStream);
			if (!flag)
			{
				flag = !(exp == VbSyntaxSymbols.CallXOperator);
				if (!flag)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					flag = !(exp is SymbolAtom);
					if (!flag)
					{
						result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			// The constructor keeps only cid and env, so passing null for globals loses nothing.
			return new BindingClosure(this.closureid, env, null);
		}
		public Flowable ResolveBinding(Environment env, Globals globals)
		{
			// crossCons nests into the two-element list (Line, HasEwi). Line is the name that
			// UnaryBindingConstructor.match binds.
			return env.lookupVariable(VbSyntaxSymbols.VbOnErrorGotoArrow).apply(env.lookupVariable(VbSyntaxSymbols.Line).crossCons(env.lookupVariable(VbSyntaxSymbols.HasEwi).crossCons(Compound.nil)), null, globals);
		}
		public Flowable ReturnKey(Environment env, Globals globals)
		{
			return VisualBasicKeywordAtoms.OnErrorGotoAtom;
		}
		public Flowable RunBinding(Environment env, Globals globals)
		{
			// forceAllSolutions drives the assignment to completion, so HasEwi is TRUE before
			// LPrint and LogAndGetEwi are called below.
			env.setVariable(VbSyntaxSymbols.HasEwi, Globals.TRUE).forceAllSolutions();
			// Passes the list (LogErrorHandlingNotHandled, LPrint()) to LogAndGetEwi. LPrint is
			// looked up in env, so it runs whatever closure the constructor bound there.
			return env.lookupVariable(VbSyntaxSymbols.LogAndGetEwi).apply(env.lookupVariable(VbSyntaxSymbols.LogErrorHandlingNotHandled).crossCons(env.lookupVariable(VbSyntaxSymbols.LPrint).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
