/*
 * Supplies the argument-less method bodies that TailSegmentConstructor registers for a matched
 * comment block, chosen by closure id: id 0 (GetStr) yields the empty-string atom, id 1 (Lprint)
 * yields the Rem keyword atom, and id 2 (ToRes) rewrites the block through ApplyConsAppend. apply
 * runs the chosen body in the inherited env extended by a frame from PairFrame.nil. When arguments
 * are supplied, it falls back to resolving exp. ApplyConsAppend reads the Comments binding that
 * TailSegmentConstructor.match adds to its frame.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class ConsAppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Two chained applications: the value bound to Comments, crossCons'ed onto nil, is the
		/// argument list for the closure bound to ArrowRes; that result, crossAppend'ed onto nil,
		/// becomes the argument list for the closure bound to ColonBlockRem. Both calls pass null
		/// as exp, and all three names must be reachable from env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonBlockRem).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Comments).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFirstResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbKeywordAtoms.RemKeyword;
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		/// <summary>
		/// Picks the body that apply runs; it is set once by the constructor and carried unchanged
		/// into copies by getcopy.
		/// </summary>
		public int closureid = 0;
		public ConsAppendClosure(int cid,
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
			// An id other than 0, 1 or 2 matches no case, so newenv and r1x both stay null and
			// apply returns null.
			switch (closureid)
			{
				case 2 :
				{
					// Each body takes no arguments, so a non-empty args list skips evaluation and
					// marks newenv with the empty stream for the fallback below.
					if (args.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						r1x = ApplyConsAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()), globals);
					}
					else
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1 :
				{
					if (args.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						r1x = GetFirstResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()), globals);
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
			// Argument-mismatch fallback: exp that is the very Callxoperator symbol gives the
			// empty stream, any other SymbolAtom is returned unchanged, and anything else raises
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
		/// Rebinds the same body to another environment; globals is passed as null, and the
		/// constructor does not read it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ConsAppendClosure(closureid, env, null);
		}
	}
}
