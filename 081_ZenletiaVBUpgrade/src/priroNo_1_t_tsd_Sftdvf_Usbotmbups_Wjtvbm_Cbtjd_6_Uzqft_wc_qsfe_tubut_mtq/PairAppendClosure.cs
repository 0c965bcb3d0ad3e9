/*
 * Provides the two argument-less bodies that ListPatternConstructor registers: id 0 (GetStr)
 * returns the empty-string atom, and id 1 (ToRes) calls BuildConsAppend. BuildConsAppend rejoins
 * the Num head and Strings segment bound by the match and passes them to the ColonUpgradeTodo
 * closure. apply evaluates the body in the inherited env extended by a frame from PairFrame.nil.
 * When arguments are given, it resolves exp as a symbol or throws instead.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class PairAppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The Strings segment is crossAppend'ed onto nil, Num's value is crossCons'ed onto that,
		/// and the resulting list is the argument list for ColonUpgradeTodo. For a match on (a b
		/// c), the arguments are built from a and the segment over (b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildConsAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonUpgradeTodo).apply(env.lookupVariable(VbSymbols.Num).crossCons(env.lookupVariable(VbSymbols.Strings).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		public int closureid = 0;
		public PairAppendClosure(int cid,
		Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable r1x = null;
			// Only ids 0 and 1 have bodies; any other id leaves r1x null and apply returns null.
			switch (closureid)
			{
				case 1 :
				{
					// A non-empty args list means the call does not fit this body, so newenv
					// becomes the empty stream instead of running it.
					if (args.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						r1x = BuildConsAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()), globals);
					}
					else
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0 :
				{
					if (args.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						r1x = GetEmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()), globals);
					}
					else
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}
			// Mismatch handling: the Callxoperator symbol by reference yields the empty stream,
			// another SymbolAtom is returned as is, and any other exp throws
			// OutOfTheLanguageException.
			if (object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if (object.ReferenceEquals(exp, VbSymbols.Callxoperator))
				{
					r1x = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					r1x = exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
				
			}
			return r1x;
		}
		/// <summary>
		/// Copies the id into a closure over the given environment; the null globals is not read by
		/// the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairAppendClosure(closureid, env, null);
		}
	}
}
