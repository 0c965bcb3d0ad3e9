/*
 * Implements a closure that dispatches on an integer id from 0 to 3, set by its constructor. apply
 * first runs the matching ScopedBindArgument method, which accepts exactly one argument and binds
 * it to WellKnownSymbols.z1220597 in a new frame. It then runs the matching ScopedApplyStep method
 * in the captured environment extended with that frame. Ids 1 to 3 apply a callable obtained
 * through MUtils.the_sexecuting to a cached two-element list. Id 0 instead applies the value of
 * z1220731 directly to a cached one-element list.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Closures14
{
	[System.Serializable]
	public class ScopedClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element list. For args (a) it returns a frame binding z1220597 to a,
		/// and () or (a b c) return KStream.theEmptyStream as the no-match signal; the other
		/// ScopedBindArgument methods behave identically.
		/// </summary>
		public	Flowable	ScopedBindArgument3(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ScopedApplyStep3(	Environment	env,	Globals	globals)
		{
			// The callable comes from m220734 in the extended environment, passed through
			// MUtils.the_sexecuting with m221674.
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound104;
			// The loop body runs at most once: it builds (PrinterHelper PrinterPrbnEnvelope) on
			// first use and caches it in the static PendingCompound104, so every later call
			// applies the same Compound.
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnEnvelope)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound104 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		public	Flowable	ScopedBindArgument2(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ScopedApplyStep2(	Environment	env,	Globals	globals)
		{
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound105;
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnCassette)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound105 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		public	Flowable	ScopedBindArgument1(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ScopedApplyStep1(	Environment	env,	Globals	globals)
		{
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound106;
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnAuto)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound106 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		public	Flowable	ScopedBindArgument0(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ScopedApplyStep0(	Environment	env,	Globals	globals)
		{
			// Unlike ids 1 to 3, this step skips MUtils.the_sexecuting and applies the looked-up
			// value of z1220731 itself, so that value must already support apply.
			Flowable fe = env.lookupVariable(WellKnownSymbols.z1220731);
			Compound x = UpgradeMarker.PendingCompound168;
			while(x == null)
			{
				// The cached list has a single element, ShortcutShiftIns, and is stored in
				// PendingCompound168 after the first build.
				x = new Compound(((Sexp)(UpgradeMarker.ShortcutShiftIns)),((Compound)(Compound.nil)));
				UpgradeMarker.PendingCompound168 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		/// <summary>
		/// Picks the branch in apply; values outside 0 to 3 reach no case.
		/// </summary>
		public	int	closureid = 0;
		/// <summary>
		/// globals is accepted but not kept; only env is handed to the base class.
		/// </summary>
		public	ScopedClosure(int	cid,	Environment	env,	Globals	globals)
		:
			base((Environment)env)
		{
			closureid = cid;
		}
		public	override	Flowable	apply(	Compound	args,	Flowable	exp,	Globals	globals)
		{
			Flowable result = null;
			 Flowable r = null;
			 // With an unmatched id, r and result both stay null, and because null is not the
			 // empty stream the method returns null.
			 switch(closureid) {
			case 3: r = ScopedBindArgument3(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					// The frame from the binder is adjoined to env, and ScopedApplyStep3 does its
					// lookups in this extended environment.
					result = ScopedApplyStep3(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			case 2: r = ScopedBindArgument2(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					result = ScopedApplyStep2(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			case 1: r = ScopedBindArgument1(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					result = ScopedApplyStep1(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			case 0: r = ScopedBindArgument0(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					result = ScopedApplyStep0(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			 }
			if(r != KStream.theEmptyStream) 
			{
				return result;
			}
			// When binding fails, a SymbolAtom exp is returned unchanged, z1220619 produces the
			// empty stream, and anything else throws OutOfTheLanguageException.
			if(exp != WellKnownSymbols.z1220619) 
			{
				if(exp is SymbolAtom) 
				{
					return (Flowable)exp;
				}
				throw new OutOfTheLanguageException(((Sexp)(exp)));
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Rebuilds the closure with the same id over the given environment; globals is null, which
		/// the constructor does not use.
		/// </summary>
		public	override	ClosureAtom	getcopy(	Environment	env)
		{
			return new ScopedClosure(closureid,env,null);
		}
	}
}
