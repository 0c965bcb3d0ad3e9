/*
 * Supplies the three zero-argument closures that FlagConstructor installs. Id 1 returns the
 * OnErrorResumeNext keyword atom. Id 2 applies VbOnErrorResumeNextArrow to the current HasEwi
 * value. Id 0 sets HasEwi to TRUE and then logs through LogAndGetEwi. RunPrimary calls LPrint to
 * build its log arguments, so LPrint must be bound in the same environment. apply accepts only the
 * empty list and otherwise answers from exp.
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
	public class PredicateClosure: ClosureAtom
	{
		/// <summary>
		/// Chooses the body: 0 runs RunPrimary, 1 runs ReturnUnknown and 2 runs ResolveFallback.
		/// Any other id makes apply return null.
		/// </summary>
		public int closureid = 0;
		public PredicateClosure(int cid, Environment env, Globals globals):
			base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null; 
			var flag = false;
			switch(closureid)
			{
				case 2:
					{
						// A non-empty args list is a mismatch, signalled by putting the empty
						// stream in frame.
						flag = !(args == Compound.nil);
						if (!flag)
						{
							frame = PairFrame.nil;
							result = ResolveFallback(env.adjoin((Frame) frame.getHead()), globals);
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
							result = ReturnUnknown(env.adjoin((Frame) frame.getHead()), globals);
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
							result = RunPrimary(env.adjoin((Frame) frame.getHead()), globals);
						}
						else
						{
							frame = KStream.theEmptyStream;
						}
						break;
					}
			}
			// Mismatch handling: exp equal to CallXOperator gives the empty stream, another
			// SymbolAtom comes back unchanged, and anything else throws OutOfTheLanguageException.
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
			// The constructor ignores globals, so passing null here changes nothing.
			return new PredicateClosure(this.closureid, env, null);
		}
		public Flowable ResolveFallback(Environment env, Globals globals)
		{
			// HasEwi is read at call time, so an earlier GenerateEwi call in this environment
			// shows up here as TRUE.
			return env.lookupVariable(VbSyntaxSymbols.VbOnErrorResumeNextArrow).apply(env.lookupVariable(VbSyntaxSymbols.HasEwi).crossCons(Compound.nil), null, globals);
		}
		public Flowable ReturnUnknown(Environment env, Globals globals)
		{
			return VisualBasicKeywordAtoms.OnErrorResumeNextAtom;
		}
		public Flowable RunPrimary(Environment env, Globals globals)
		{
			// The flag is set and forced first, so it is already TRUE before LPrint and
			// LogAndGetEwi are called below.
			env.setVariable(VbSyntaxSymbols.HasEwi, Globals.TRUE).forceAllSolutions();
			// The argument list is (LogErrorHandlingNotHandled, result of LPrint()), built
			// innermost-first with crossCons.
			return env.lookupVariable(VbSyntaxSymbols.LogAndGetEwi).apply(env.lookupVariable(VbSyntaxSymbols.LogErrorHandlingNotHandled).crossCons(env.lookupVariable(VbSyntaxSymbols.LPrint).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
		}
	}
}
