/*
 * Implements four closures in one class, chosen by closureid. Closure 3 takes one argument bound
 * to FullClassName, 2 takes two bound to ClassType and FullClassName, 1 takes one bound to
 * Imports, and 0 takes one bound to Classes. apply runs the chosen Match method, adjoins the
 * resulting frame to the closure's environment and runs the paired Body there. The bodies for 3
 * and 2 answer Globals.FALSE, the Imports body answers nil, and the Classes body answers the bound
 * value. A failed match goes to the fallback at the end of apply.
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
	public class WriteFlow : ClosureAtom
	{
		/// <summary>
		/// Matches a list of exactly one element and binds FullClassName to it. An empty or longer
		/// list yields the empty stream that apply treats as failure.
		/// </summary>
		public Flowable MatchFullClassName(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.FullClassName, exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Ignores the bound name and always answers Globals.FALSE.
		/// </summary>
		public Flowable BodyFullClassName(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}
		/// <summary>
		/// Uses Length() instead of the car/cdr test because two elements are needed. For (t n) it
		/// binds ClassType to t, steps to the cdr and binds FullClassName to n. Lists of any other
		/// length, including the one-element (n), give the empty stream.
		/// </summary>
		public Flowable MatchClassTypeAndName(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.ClassType, exp.car));
				exp = exp.cdr;
				bindings = bindings.addBinding(new Binding(SymbolAtoms.FullClassName, exp.car));
				exp = exp.cdr;
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Like the single-name body, this answers Globals.FALSE whatever was bound.
		/// </summary>
		public Flowable BodyClassTypeAndName(Environment env, Globals globals)
		{
			return Globals.FALSE;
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
		public Flowable MatchClasses(Compound exp, Environment env, Globals globals)
		{
			Frame bindings = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				bindings = bindings.addBinding(new Binding(SymbolAtoms.Classes, exp.car));
				return bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BodyClasses(Environment env, Globals globals)
		{
			// Returns the value MatchClasses bound, read from the environment that apply extended,
			// so closure 0 applied to (cs) answers cs.
			return env.lookupVariable(SymbolAtoms.Classes);
		}
		public int closureid = 0;
		public WriteFlow(int cid, Environment env, Globals globals) : base(env)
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
					filtered = MatchFullClassName(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyFullClassName(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
				case 2:
				{
					filtered = MatchClassTypeAndName(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyClassTypeAndName(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
				case 1:
				{
					filtered = MatchImports(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyImports(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
				case 0:
				{
					filtered = MatchClasses(args, env, globals);
					if ((filtered != KStream.theEmptyStream))
					{
						ret = BodyClasses(env.adjoin(filtered.getHead()), globals);
					}
					break;
				}
			}
			// This fallback runs only when the matcher failed. CallXOperator yields the empty
			// stream, other symbols come back unchanged, and non-symbols raise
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
		/// The copy keeps closureid but takes the new environment; globals is not read by the
		/// constructor, so null is passed.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new WriteFlow(this.closureid, env, null);
		}
	}
}
