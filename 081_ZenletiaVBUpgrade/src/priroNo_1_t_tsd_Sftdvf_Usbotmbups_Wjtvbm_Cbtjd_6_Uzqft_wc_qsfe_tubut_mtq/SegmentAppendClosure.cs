/*
 * Supplies the two argument-less bodies that SegmentPatternConstructor registers: id 0 (GetStr)
 * returns the empty-string atom, and id 1 (ToRes) calls ApplySegmentAppend. ApplySegmentAppend
 * passes the Strings segment bound by the match to the ColonTodo closure. apply evaluates the
 * chosen body in the inherited env extended by a frame from PairFrame.nil. When arguments are
 * present, it falls back to resolving exp.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class SegmentAppendClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The Strings segment, crossAppend'ed onto nil, is the whole argument list for the
		/// ColonTodo closure, and exp is passed as null. Strings must be reachable from env, as
		/// after SegmentPatternConstructor.match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySegmentAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonTodo).apply(env.lookupVariable(VbSymbols.Strings).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return VbKeywordAtoms.EmptyString;
		}
		public int closureid = 0;
		public SegmentAppendClosure(int cid,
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
			// Ids 0 and 1 are handled; any other id leaves the result null and skips the fallback,
			// because newenv also stays null.
			switch (closureid)
			{
				case 1 :
				{
					// The body takes no arguments; any supplied args set newenv to the empty
					// stream so the fallback below decides the result.
					if (args.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						r1x = ApplySegmentAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()), globals);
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
			// Callxoperator, compared by reference, maps to the empty stream; other symbol atoms
			// pass through unchanged; any non-symbol exp raises OutOfTheLanguageException.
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
		/// The copy keeps closureid but closes over the given environment; globals is passed as
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SegmentAppendClosure(closureid, env, null);
		}
	}
}
