/*
 * Dispatches on closureid to one of four calls on the caller, each passing PrinterHelper with a
 * different constant, in the same way as PairAccessorAtom but with its own constants and cache
 * fields PendingCompound056 to 059. An argument list of exactly one element is bound under
 * ArgumentSymbol, and that frame is adjoined to the closure's environment. CallerSymbol is then
 * looked up there and applied to the cached list. A bind failure falls back on exp: NoMatchSymbol
 * gives the empty stream, a symbol is returned as is, and anything else throws.
 */
using System;
using Zenletia.VBUpgrade.Closures14;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures14
{
	[Serializable]
	public class PairPathAtom : ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply. Values outside 0 to 3 leave candidate null, so apply
		/// returns null and calls nothing.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is ignored here; getcopy relies on that by passing null.
		/// </summary>
		public PairPathAtom(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable candidate = null;
			bool predicate;
			// For example, closureid 0 with args (y) binds ArgumentSymbol to y and calls the
			// caller with (PrinterHelper PrinterPrpsEnvItaly).
			switch (closureid)
			{
				case 3:
					candidate = BindTailStep3Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyTailStep3(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				case 2:
					candidate = BindTailStep2Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyTailStep2(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				case 1:
					candidate = BindTailStep1Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyTailStep1(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				case 0:
					candidate = BindTailStep0Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyTailStep0(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
			}
			// Only the empty stream from a failed bind leads to the exp checks. A successful case
			// has already set result.
			predicate = candidate != KStream.theEmptyStream;
			if (!predicate)
			{
				// NoMatchSymbol means no fallback value exists, so the empty stream reports the
				// failed match.
				predicate = exp != WellKnownSymbols.NoMatchSymbol;
				if (!predicate)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// Symbols pass through unchanged. A non-symbol exp, including null, has no
					// meaning here and raises OutOfTheLanguageException.
					predicate = !(exp is SymbolAtom);
					if (!predicate)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// Keeps closureid and swaps in the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairPathAtom(closureid, env, null);
		}
		/// <summary>
		/// Takes exactly one argument. () and (a b) both give the empty stream, which apply treats
		/// as a failed match. The returned Frame stands in as the stream whose head apply adjoins.
		/// </summary>
		public Flowable BindTailStep3Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable ApplyTailStep3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The callee is whatever CallerSymbol holds in the adjoined environment, made callable
			// by the_sexecuting with CallerNameSymbol.
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			// The static cache is filled on the first call by any instance and reused after that.
			// A later edit to the constant has no effect once the field is set.
			if(UpgradeMarker.PendingCompound056 != null)
				temp_compound = UpgradeMarker.PendingCompound056;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsESheet, Compound.nil));
				UpgradeMarker.PendingCompound056 = temp_compound;
			}
			// No fallback exp is given to the callee.
			return temp_flowable.apply(temp_compound, null, globals);
		}
		/// <summary>
		/// One-argument binding for closureid 2, identical in rule to BindTailStep3Argument.
		/// </summary>
		public Flowable BindTailStep2Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes PrinterPrpsEnvPersonal, cached in PendingCompound057.
		/// </summary>
		public Flowable ApplyTailStep2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			if(UpgradeMarker.PendingCompound057 != null)
				temp_compound = UpgradeMarker.PendingCompound057;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsEnvPersonal, Compound.nil));
				UpgradeMarker.PendingCompound057 = temp_compound;
			}
			return temp_flowable.apply(temp_compound, null, globals);
		}
		/// <summary>
		/// One-argument binding for closureid 1.
		/// </summary>
		public Flowable BindTailStep1Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes PrinterPrpsEnvMonarch, cached in PendingCompound058.
		/// </summary>
		public Flowable ApplyTailStep1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			if(UpgradeMarker.PendingCompound058 != null)
				temp_compound = UpgradeMarker.PendingCompound058;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsEnvMonarch, Compound.nil));
				UpgradeMarker.PendingCompound058 = temp_compound;
			}
			return temp_flowable.apply(temp_compound, null, globals);
		}
		/// <summary>
		/// One-argument binding for closureid 0.
		/// </summary>
		public Flowable BindTailStep0Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Frame result = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				result = result.addBinding(new Binding(WellKnownSymbols.ArgumentSymbol, (Flowable) exp.car));
				return result;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes PrinterPrpsEnvItaly, cached in PendingCompound059.
		/// </summary>
		public Flowable ApplyTailStep0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			if(UpgradeMarker.PendingCompound059 != null)
				temp_compound = UpgradeMarker.PendingCompound059;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsEnvItaly, Compound.nil));
				UpgradeMarker.PendingCompound059 = temp_compound;
			}
			return temp_flowable.apply(temp_compound, null, globals);
		}
	}
}
