/*
 * Implements a closure whose behaviour is chosen by an integer id from 0 to 3, fixed when it is
 * built. apply runs the matching BindArgument method, which takes exactly one argument and puts it
 * in a frame bound to WellKnownSymbols.z1220597. It then runs the matching ApplyStep method in the
 * closure environment extended with that frame. Each ApplyStep finds a callable in that
 * environment and applies it to a cached two-element list headed by UpgradeMarker.PrinterHelper.
 * When the argument shape does not match, apply falls back on its exp parameter.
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
	public class ExecutingClosure : ClosureAtom
	{
		/// <summary>
		/// Only a one-element argument list is accepted. For args (a) it returns a frame binding
		/// z1220597 to a, while () or (a b) yield KStream.theEmptyStream, which apply reads as no
		/// match; BindArgument0 to 2 follow the same rule.
		/// </summary>
		public	Flowable	BindArgument3(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ApplyStep3(	Environment	env,	Globals	globals)
		{
			// The callable is the value of m220734 in the extended environment, passed through
			// MUtils.the_sexecuting together with m221674; whatever comes back must support apply.
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound100;
			// The loop body runs at most once: the first call builds the list (PrinterHelper
			// PrinterPrbnLower) and stores it in the static PendingCompound100, so later calls
			// reuse that same Compound; each ApplyStep keeps its own PendingCompound field.
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnLower)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound100 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		public	Flowable	BindArgument2(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ApplyStep2(	Environment	env,	Globals	globals)
		{
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound101;
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnLargeFmt)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound101 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		public	Flowable	BindArgument1(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ApplyStep1(	Environment	env,	Globals	globals)
		{
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound102;
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnLargeCapacity)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound102 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		public	Flowable	BindArgument0(	Compound	exp,	Environment	env,	Globals	globals)
		{
			Frame fe = PairFrame.nil;
			if(exp != Compound.nil && exp.cdr == Compound.nil)
			{
				fe = fe.addBinding(new Binding(((Symbol)(WellKnownSymbols.z1220597)),((Flowable)(exp.car))));
				return fe;
			}
			return (Flowable)KStream.theEmptyStream;
		}
		public	Flowable	ApplyStep0(	Environment	env,	Globals	globals)
		{
			Flowable fe = MUtils.the_sexecuting(WellKnownSymbols.m221674,env.lookupVariable(WellKnownSymbols.m220734));
			Compound x = UpgradeMarker.PendingCompound103;
			while(x == null)
			{
				x = new Compound(((Sexp)(UpgradeMarker.PrinterHelper)),new Compound(((Sexp)(UpgradeMarker.PrinterPrbnEnvManual)),((Compound)(Compound.nil))));
				UpgradeMarker.PendingCompound103 = x;
			};
			return (Flowable)fe.apply(((Compound)(x)),((Flowable)(null)),((Globals)(globals)));
		}
		/// <summary>
		/// Selects the BindArgument and ApplyStep pair that apply uses; only the values 0 to 3 have
		/// a branch.
		/// </summary>
		public	int	closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base class.
		/// </summary>
		public	ExecutingClosure(int	cid,	Environment	env,	Globals	globals)
		:
			base((Environment)env)
		{
			closureid = cid;
		}
		public	override	Flowable	apply(	Compound	args,	Flowable	exp,	Globals	globals)
		{
			Flowable result = null;
			 Flowable r = null;
			 // An id outside 0 to 3 matches no case, which leaves r and result null; since null is
			 // not the empty stream, apply then returns null.
			 switch(closureid) {
			case 3: r = BindArgument3(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					// The binder's head is cast to Frame and adjoined to env, and the resulting
					// environment is what ApplyStep3 looks up in; env itself is not reassigned
					// here.
					result = ApplyStep3(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			case 2: r = BindArgument2(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					result = ApplyStep2(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			case 1: r = BindArgument1(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					result = ApplyStep1(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			case 0: r = BindArgument0(args,env,globals);
				if(r != KStream.theEmptyStream) 
				{
					result = ApplyStep0(env.adjoin(((Frame)((object)(r.getHead())))),globals);
				}
				break;
			 }
			if(r != KStream.theEmptyStream) 
			{
				return result;
			}
			// No match: a SymbolAtom exp is returned as it stands, any other value except z1220619
			// raises OutOfTheLanguageException, and z1220619 yields the empty stream.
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
		/// Makes a closure with the same id over another environment; passing null for globals has
		/// no effect, because the constructor ignores it.
		/// </summary>
		public	override	ClosureAtom	getcopy(	Environment	env)
		{
			return new ExecutingClosure(closureid,env,null);
		}
	}
}
