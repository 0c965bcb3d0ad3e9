/*
 * Implements four one-argument closures in one class, chosen by closureid: 0 binds TargetPath, 1
 * binds Type, 2 binds Imports and 3 binds S. apply runs the matching Match method on the
 * arguments, adjoins the resulting frame to the closure's environment and runs the paired Body
 * method in it. Only the Type body answers the bound value; the other bodies answer nil. A failed
 * match returns KStream.theEmptyStream, which sends apply to the shared fallback.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	[Serializable]
	public class ReadFlow : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument, that is, a non-nil list whose cdr is nil. For (x) it
		/// returns a frame binding S to x. For () or (x y) it returns KStream.theEmptyStream, which
		/// apply compares by reference as the failure marker.
		/// </summary>
		public Flowable MatchS(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.S, exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyS(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable MatchImports(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.Imports, exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyImports(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		public Flowable MatchType(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.Type, exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyType(Environment env, Globals globals)
		{
			// Reads Type from the environment that apply extended with MatchType's frame, so
			// applying closure 1 to (foo) returns foo.
			return env.lookupVariable(SymbolAtoms.Type);
		}
		public Flowable MatchTargetPath(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.TargetPath, exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyTargetPath(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Selects which Match and Body pair apply uses; getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		public ReadFlow(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable filtered = null;
			switch (closureid)
			{
				case 3:
				{
					filtered = MatchS(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyS(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					filtered = MatchImports(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyImports(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					filtered = MatchType(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyType(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					filtered = MatchTargetPath(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyTargetPath(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
			}
			// Reached when the chosen matcher failed. A CallXOperator expression yields the empty
			// stream, any other symbol is returned as it is, and a non-symbol raises
			// OutOfTheLanguageException.
			if ((filtered == KStream.theEmptyStream))
			{
				if ((exp == SymbolAtoms.CallXOperator))
				{
					ret = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						ret = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return ret;
		}
		/// <summary>
		/// Builds a fresh closure with the same closureid, bound to the given env. The constructor
		/// does not read globals, so passing null here has no effect.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ReadFlow(this.closureid, env, null);
		}
	}
}
