/*
 * Runs one of four fixed calls to the caller's handler, chosen by the closureid given when the
 * instance is built. apply has the matching Bind method accept the argument list only when it
 * holds exactly one element. That element is bound under ArgumentSymbol in a new frame, which is
 * adjoined to the closure's environment. The matching Apply method then resolves CallerSymbol from
 * that environment into a callable and applies it to a two-element list of PrinterHelper and a
 * per-case constant. Each list is kept in a static UpgradeMarker field and shared by all
 * instances; when binding fails, exp decides the result.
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
	public class PairAccessorAtom : ClosureAtom
	{
		/// <summary>
		/// Only 0 to 3 reach a call. Any other value leaves candidate null, and null is not the
		/// empty stream, so apply returns null without calling anything.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored, which is why getcopy can pass null.
		/// </summary>
		public PairAccessorAtom(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable result = null;
			Flowable candidate = null;
			bool predicate;
			// For example, closureid 2 with args (x) binds ArgumentSymbol to x, then calls the
			// caller with (PrinterHelper PrinterPrpsFanfoldStdGerman).
			switch (closureid)
			{
				case 3:
					candidate = BindStep3Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyStep3(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				case 2:
					candidate = BindStep2Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyStep2(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				case 1:
					candidate = BindStep1Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyStep1(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
				case 0:
					candidate = BindStep0Argument(args, env, globals);
					predicate = candidate == KStream.theEmptyStream;
					if (!predicate)
					{
						result = ApplyStep0(env.adjoin((Frame) candidate.getHead()), globals);
					}
					break;
			}
			// Reached on every path. Only a failed bind, which yields the empty stream, goes on to
			// inspect exp; a successful bind keeps result from its case.
			predicate = candidate != KStream.theEmptyStream;
			if (!predicate)
			{
				// A NoMatchSymbol exp turns the failed bind into the empty stream, so the caller
				// sees no match rather than a value.
				predicate = exp != WellKnownSymbols.NoMatchSymbol;
				if (!predicate)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A symbol exp is returned unchanged. Any other exp, null included, throws
					// OutOfTheLanguageException.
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
		/// The copy keeps the branch and uses the new environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairAccessorAtom(closureid, env, null);
		}
		/// <summary>
		/// Accepts exactly one argument. (a) gives a frame binding ArgumentSymbol to a, while () or
		/// (a b) gives the empty stream. The Frame is returned as the Flowable itself, and apply
		/// reads it back through getHead.
		/// </summary>
		public Flowable BindStep3Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		public Flowable ApplyStep3(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The callable comes from the CallerSymbol value in the adjoined environment, resolved
			// through the_sexecuting under CallerNameSymbol.
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			// The list is built on the first call and reused on every later call from any
			// instance. Changing the constant below therefore takes effect only while this field
			// is still null.
			if(UpgradeMarker.PendingCompound052 != null)
				temp_compound = UpgradeMarker.PendingCompound052;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsFanfoldUs, Compound.nil));
				UpgradeMarker.PendingCompound052 = temp_compound;
			}
			// exp is passed as null, so the callee gets no fallback expression.
			return temp_flowable.apply(temp_compound, null, globals);
		}
		/// <summary>
		/// Same one-argument rule as BindStep3Argument. It serves closureid 2.
		/// </summary>
		public Flowable BindStep2Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Same flow as ApplyStep3, with PrinterPrpsFanfoldStdGerman cached in PendingCompound053.
		/// </summary>
		public Flowable ApplyStep2(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			if(UpgradeMarker.PendingCompound053 != null)
				temp_compound = UpgradeMarker.PendingCompound053;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsFanfoldStdGerman, Compound.nil));
				UpgradeMarker.PendingCompound053 = temp_compound;
			}
			return temp_flowable.apply(temp_compound, null, globals);
		}
		/// <summary>
		/// One-argument binding for closureid 1.
		/// </summary>
		public Flowable BindStep1Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Calls the caller with PrinterPrpsFanfoldLglGerman, cached in PendingCompound054.
		/// </summary>
		public Flowable ApplyStep1(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			if(UpgradeMarker.PendingCompound054 != null)
				temp_compound = UpgradeMarker.PendingCompound054;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsFanfoldLglGerman, Compound.nil));
				UpgradeMarker.PendingCompound054 = temp_compound;
			}
			return temp_flowable.apply(temp_compound, null, globals);
		}
		/// <summary>
		/// One-argument binding for closureid 0.
		/// </summary>
		public Flowable BindStep0Argument(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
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
		/// Calls the caller with PrinterPrpsExecutive, cached in PendingCompound055.
		/// </summary>
		public Flowable ApplyStep0(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable temp_flowable = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.CallerNameSymbol, env.lookupVariable(WellKnownSymbols.CallerSymbol));
			Compound temp_compound;
			if(UpgradeMarker.PendingCompound055 != null)
				temp_compound = UpgradeMarker.PendingCompound055;
			else
			{
				temp_compound = new Compound(UpgradeMarker.PrinterHelper,new Compound(UpgradeMarker.PrinterPrpsExecutive, Compound.nil));
				UpgradeMarker.PendingCompound055 = temp_compound;
			}
			return temp_flowable.apply(temp_compound, null, globals);
		}
	}
}
