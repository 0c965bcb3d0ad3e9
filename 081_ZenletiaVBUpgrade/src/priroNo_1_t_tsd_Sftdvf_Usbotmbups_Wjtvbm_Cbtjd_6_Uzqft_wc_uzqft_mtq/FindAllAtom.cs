/*
 * Implements the ToResult method installed by ConditionTypeConstructor. It obtains a value from
 * IntegerKeyword, stores it as Res, sets IncVarSize on it and returns it. The IsIntToShortForced
 * variable, written by ConditionAtom id 3, decides whether IncVarSize is set to FALSE or copied
 * from the current environment. apply runs this only for id 0 with no arguments.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class FindAllAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public int closureid = 0;
		public FindAllAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public Flowable ExecuteAndForce(Environment env, Globals globals)
		{
			Flowable c;
			((Sexp) env.defineVariable(SymbolCatalog.Res, env.lookupVariable(SymbolCatalog.IntegerKeyword).apply((Compound) Compound.nil, null, globals))).forceAllSolutions();
			// When the flag is set, Res gets IncVarSize FALSE; otherwise it receives this
			// environment's own IncVarSize value in a list built with crossCons.
			if ( env.lookupVariable(SymbolCatalog.IsIntToShortForced).getHead() != Globals.FALSE)
			{
				Flowable a = MUtils.the_sexecuting(SymbolCatalog.SetIncVarSize, env.lookupVariable(SymbolCatalog.Res));
				Compound b;
				// The one-element list holding FALSE is built on first use and kept in the static
				// ReservedCompound13, so later calls reuse the same list.
				if (UpgradeAtoms.ReservedCompound13 != null) b = UpgradeAtoms.ReservedCompound13; else
				{
					b = new Compound((Sexp) Globals.FALSE, (Compound) Compound.nil);
					UpgradeAtoms.ReservedCompound13 = b;
				}
				c = a.apply(b, null, globals);
			}
			else
				c = MUtils.the_sexecuting(SymbolCatalog.SetIncVarSize, env.lookupVariable(SymbolCatalog.Res)).apply(env.lookupVariable(SymbolCatalog.IncVarSize).crossCons((Flowable)  Compound.nil), null, globals);

			// Forces all solutions of the SetIncVarSize call before Res is read back and returned.
			c.forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Res);
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable a = null;
			Flowable b = null;
			int c = closureid;
			if (c == 0)
			{
				if (args == Compound.nil)
				{
					b = PairFrame.nil;
					a = ExecuteAndForce(env.adjoin((Frame) b.getHead()), globals);
				}
				else
				{
					b = KStream.theEmptyStream;
				}
			}
			if (b ==  KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.Callxoperator)
				{
					a = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						a = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return a;
		}
		public override ClosureAtom getcopy(Environment env)
		{
			return new FindAllAtom(closureid, env, null);
		}
	}
}
