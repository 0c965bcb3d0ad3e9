/*
 * Acts as a callable closure built exactly like ListArgumentClosure, but its argument lists are
 * cached in UpgradeMarker fields 225 to 228 and built from ShortcutCtrlF9 down to ShortcutCtrlF6.
 * apply runs the binder picked by closureid: a one-element args list is bound to z1220597, and the
 * value under z1220731 in the extended environment is called with the cached list. The cache is
 * static, so every instance shares it. Any other arity falls back on exp: z1220619 gives the empty
 * stream, another SymbolAtom is returned, and anything else throws.
 */
using System;
namespace Zenletia.VBUpgrade.Closures14 {
	[Serializable()]
	public class StreamArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Yields a one-binding frame for a single-element list and the empty-stream sentinel
		/// otherwise; apply branches on which of the two comes back.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgumentStep3 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a list of length one. For example, (x) passes, while () and (x y) both
			// fail.
			if ( !((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))|| !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    // The fresh frame binds z1220597 to the list's only element. The cast throws
			    // InvalidCastException if that element is not a Flowable.
			    frame= frame
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// Signals "no match" to apply by identity, not by content.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks up z1220731 in the environment that apply extended with the bound frame, then
		/// applies it to a one-element list with exp set to null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep3 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			// The first call builds the list and stores it; every later call through this step, on
			// any instance, reuses that same object.
			if ((UpgradeMarker.PendingCompound225 != null)){
				callArgs= UpgradeMarker.PendingCompound225;
			}
			else
			{
				// car is UpgradeMarker.ShortcutCtrlF9 and cdr is nil, so the callee always
				// receives exactly one argument.
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF9, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound225= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}
		/// <summary>
		/// Identical one-element test and binding; apply uses it when closureid is 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgumentStep2 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))|| !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    frame= frame
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works like ApplyArgumentsStep3, with the cache in PendingCompound226 and ShortcutCtrlF8
		/// as the argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep2 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			if ((UpgradeMarker.PendingCompound226 != null)){
				callArgs= UpgradeMarker.PendingCompound226;
			}
			else
			{
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF8, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound226= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}
		/// <summary>
		/// Identical one-element test and binding; apply uses it when closureid is 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgumentStep1 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))|| !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    frame= frame
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses PendingCompound227 as its cache and ShortcutCtrlF7 as the argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep1 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			if ((UpgradeMarker.PendingCompound227 != null)){
				callArgs= UpgradeMarker.PendingCompound227;
			}
			else
			{
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF7, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound227= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}
		/// <summary>
		/// Identical one-element test and binding; apply uses it when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgumentStep0 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ( !((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))|| !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    frame= frame
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Uses PendingCompound228 as its cache and ShortcutCtrlF6 as the argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep0 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			if ((UpgradeMarker.PendingCompound228 != null)){
				callArgs= UpgradeMarker.PendingCompound228;
			}
			else
			{
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF6, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound228= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}


        /// <summary>
        /// Chooses the step pair in apply. Values other than 0 to 3 match no case.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// Only cid is stored here; env is handed to the base class, and globals is dropped.
		/// </summary>
		public StreamArgumentClosure ( int  cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals )
		: base (env) {
			closureid = cid;
		}
		/// <summary>
		/// Binds args with the chosen binder, extends env with the bound frame's head, and runs the
		/// matching step. If binding fails, it decides the result from exp instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  body = null;
			// With no default branch, an unmatched closureid keeps body null, skips the fallback
			// below, and returns null.
			switch ( closureid)
			{
				case 3:
					body= BindHeadArgumentStep3
                    ( args, env, globals);
					// A reference check against the sentinel the binder returns for wrong arity.
					if (((object) body != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						// The adjoined environment exists only for this call and is not stored on
						// the closure.
						result= ApplyArgumentsStep3
                        ( env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead())), globals);
					}
					break;
				case 2:
					body= BindHeadArgumentStep2
                    ( args, env, globals);
					if (((object) body != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						result= ApplyArgumentsStep2
                        ( env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead())), globals);
					}
					break;
				case 1:
					body= BindHeadArgumentStep1
                    ( args, env, globals);
					if (((object) body != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						result= ApplyArgumentsStep1
                        ( env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead())), globals);
					}
					break;
				case 0:
					body= BindHeadArgumentStep0
                    ( args, env, globals);
					if (((object) body != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						result= ApplyArgumentsStep0
                        ( env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame) body.getHead())), globals);
					}
					break;
			}
			// Entered for an empty args list or one with two or more elements.
			if ((((((object) body) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))){
				// Only the exact z1220619 object yields the empty stream, because the test
				// compares references.
				if (((((((object) exp) == ((object) WellKnownSymbols.z1220619))))))
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Another SymbolAtom is returned as the result as is.
					if ((((((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) != null))))
					{
						result= exp;
					}
					else
					{
						// Every other exp is rejected. For instance, three arguments with a
						// compound exp end here.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// The step's result, the empty stream, or exp; null only if closureid matched no case.
			return result;
		}
		/// <summary>
		/// Creates a fresh closure with the same closureid over the supplied environment. The null
		/// globals does no harm, since the constructor ignores that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ){
			return new StreamArgumentClosure
                ( closureid, env, null);
		}
	}
}
