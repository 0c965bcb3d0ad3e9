/*
 * Holds three argument-less bodies chosen by closure id: id 0 gives the empty-string atom, id 1
 * gives the Rem keyword atom, and id 2 builds a result through ApplyDoubleCons from the Comment
 * binding. apply requires an empty args list, evaluates the chosen body in the inherited env
 * extended by a frame from PairFrame.nil, and returns that result. With arguments present, it
 * instead resolves exp as a symbol or throws. getcopy makes the same body available in another
 * environment.
 */
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq;
using System;
using VbKeywordAtoms = Zenletia.VBUpgrade.TransformationAtoms.VbKeywordAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{

	[Serializable()]
	public class DoubleConsClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Comment's value, crossCons'ed onto nil, is applied by the ArrowRes closure. That result
		/// is crossCons'ed onto nil, not crossAppend'ed, before being handed to the ColonLineRem
		/// closure; the choice of operation in this second step is what separates this chain from
		/// the Comments-based one. Both apply calls pass null as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyDoubleCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(VbSymbols.ColonLineRem).apply(env.lookupVariable(VbSymbols.ArrowRes).apply(env.lookupVariable(VbSymbols.Comment).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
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
		/// Selects the switch case in apply; getcopy copies it into the new closure so a copied
		/// method keeps its behaviour.
		/// </summary>
		public int closureid = 0;
		public DoubleConsClosure(int cid,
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
			// Ids 0, 1 and 2 are handled; any other id leaves newenv and r1x null, so apply
			// returns null without reaching the fallback.
			switch (closureid)
			{
				case 2 :
				{
					// Non-empty args is treated as a mismatch: no body runs and newenv is set to
					// the empty stream to trigger the fallback.
					if (args.Equals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						r1x = ApplyDoubleCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()), globals);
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
			// The Callxoperator symbol itself maps to the empty stream, another SymbolAtom is
			// echoed back as the result, and any other exp raises OutOfTheLanguageException.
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
		/// globals is passed as null here; the constructor only stores cid and hands env to the
		/// base.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new DoubleConsClosure(closureid, env, null);
		}
	}
}
