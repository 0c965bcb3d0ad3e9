/*
 * Implements four small methods as one closure type whose integer id picks the body that apply
 * runs. Each body runs in the closure's environment extended by the frame its argument match
 * produced. Ids 0 and 3 take exactly one argument and store it into OriginalType or
 * IsIntToShortForced. Ids 1 and 2 take none and return a type-name atom, with id 1 choosing it
 * from the IncVarSize and GenerateCsharp flags. A failed match is handled by the shared fallback
 * at the end of apply.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
	[Serializable()]
	public class ConditionAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs; getcopy carries it over, so a copy runs the same body.
		/// </summary>
		public int closureid = 0;
		public ConditionAtom(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Succeeds only for a list of exactly one element and returns a frame binding V to it; an
		/// empty or longer list yields the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable MatchFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				a = a.addBinding(new Binding(SymbolCatalog.V, (Flowable) exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs in the extended environment, so V resolves to the matched argument, and that value
		/// becomes the new IsIntToShortForced.
		/// </summary>
		public Flowable AssignCheckedValue(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.IsIntToShortForced, env.lookupVariable(SymbolCatalog.V));
		}
		public Flowable ReturnNilGoal(Environment env, Globals globals)
		{
			return UpgradeAtoms.IntegerTypeName;
		}
		/// <summary>
		/// A flag counts as set when its head is anything other than Globals.FALSE. Both IncVarSize
		/// and GenerateCsharp set give IntLowerTypeName, only IncVarSize gives IntegerTypeName, and
		/// only GenerateCsharp gives ShortLowerTypeName. With neither set, control reaches the
		/// final test on the constant TRUE, which gives ShortTypeName.
		/// </summary>
		public Flowable EvaluateBranch(Environment env, Globals globals)
		{
			Flowable f;
			if (((( env.lookupVariable(SymbolCatalog.IncVarSize).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.GenerateCsharp))).getHead()) != Globals.FALSE)
				f = UpgradeAtoms.IntLowerTypeName; else
			{
				Flowable a, c;
				if ( env.lookupVariable(SymbolCatalog.IncVarSize).getHead() != Globals.FALSE)
				{
					if ( env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)
					{
						a = Globals.FALSE;
						c = a;
					}
					else
						c = Globals.TRUE;
				}
				else
					c = Globals.FALSE;
				if ((c.getHead()) != Globals.FALSE)
					f = UpgradeAtoms.IntegerTypeName; else
				{
					Flowable d;
					if ( env.lookupVariable(SymbolCatalog.IncVarSize).getHead() != Globals.FALSE)
					{
						a = Globals.FALSE;
						d = a;
					}
					else
						d = Globals.TRUE;
					if ((((d.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.GenerateCsharp))).getHead()) != Globals.FALSE)
					{
						f = UpgradeAtoms.ShortLowerTypeName;
					}
					else
					{
						if ((((Flowable) Globals.TRUE).getHead()) != Globals.FALSE)
						{
							a = UpgradeAtoms.ShortTypeName;
							f = a;
						}
						else
							f = Globals.FALSE;
					}
				}
			}
			return f;
		}
		/// <summary>
		/// Same shape as MatchFirstArgument, but binds NewType, which AssignArgument then copies
		/// into OriginalType.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame a = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				a = a.addBinding(new Binding(SymbolCatalog.NewType, (Flowable) exp.car));
				return a;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable AssignArgument(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.OriginalType, env.lookupVariable(SymbolCatalog.NewType));
		}
		/// <summary>
		/// Each known id sets b, and b equal to the empty stream marks a failed match; an id
		/// outside 0 to 3 leaves a and b null, so null is returned.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable a = null;
			Flowable b = null;
			switch (closureid)
			{
				case 3:
					b = MatchFirstArgument(args, env, globals);
					if (b !=  KStream.theEmptyStream)
					{
						a = AssignCheckedValue(env.adjoin((Frame) b.getHead()), globals);
					}
					break;
				case 2:
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = ReturnNilGoal(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 1:
					if (args == Compound.nil)
					{
						b = PairFrame.nil;
						a = EvaluateBranch(env.adjoin((Frame) b.getHead()), globals);
					}
					else
					{
						b = KStream.theEmptyStream;
					}
					break;
				case 0:
					b = MatchSingleArgument(args, env, globals);
					if (b !=  KStream.theEmptyStream)
					{
						a = AssignArgument(env.adjoin((Frame) b.getHead()), globals);
					}
					break;
			}
			// On a failed match the result depends on exp: the Callxoperator symbol gets the empty
			// stream, any other symbol is returned as is, and a non-symbol raises
			// OutOfTheLanguageException.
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
		/// <summary>
		/// The copy keeps the id but is bound to the given environment, and no globals are passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionAtom(closureid, env, null);
		}
	}
}
