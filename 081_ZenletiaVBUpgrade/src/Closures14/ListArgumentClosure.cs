/*
 * Acts as a callable closure that accepts only a one-element argument list. It binds that element
 * to z1220597 in a fresh frame, then calls whatever the extended environment holds under z1220731,
 * passing a fixed one-element list kept in a static UpgradeMarker field. The id given at
 * construction picks one of four Bind/Apply pairs; the pairs differ only in which cache field and
 * which UpgradeMarker value they use. When the argument list has any other length, apply falls
 * back on exp: one particular symbol yields the empty stream, another SymbolAtom is returned, and
 * anything else throws.
 */
using System;
namespace Zenletia.VBUpgrade.Closures14 {
	[Serializable()]
	public class ListArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns a frame with one binding when exp is a list of exactly one element, and
		/// KStream.theEmptyStream otherwise. apply compares against that sentinel by reference to
		/// tell a match from no match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadArgumentStep3 ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The double negation reduces to exp != nil && exp.cdr == nil. For (a) it is true; for
			// () the first test fails; for (a b) the cdr is not nil. Both of those last cases take
			// the else branch.
			if ( !((((object) exp) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))|| !(((object) exp.cdr) == ((object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
			{
			    // Starts from PairFrame.nil, so the frame holds only this binding of z1220597 to
			    // the sole element. The element is cast to Flowable, so an element of another
			    // runtime type throws InvalidCastException.
			    frame= frame
                .addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return frame;
			}
			else
			{
				// Every arity other than one ends here, which sends apply to its fallback on exp.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs in the environment apply built by adjoining the bound frame. It calls the value
		/// found there under z1220731 with a fixed argument list and a null exp, and returns that
		/// call's result unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep3 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			// The argument list is built on first use and kept in a static UpgradeMarker field.
			// Later calls, from any instance or copy of this class, reuse the same Compound
			// object.
			if ((UpgradeMarker.PendingCompound229 != null)){
				callArgs= UpgradeMarker.PendingCompound229;
			}
			else
			{
				// A one-element list whose car is UpgradeMarker.ShortcutCtrlF5 and whose cdr is
				// nil.
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF5, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound229= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindHeadArgumentStep3; apply uses it when
		/// closureid is 2.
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
		/// Same shape as ApplyArgumentsStep3, but it caches in PendingCompound230 and uses
		/// ShortcutCtrlF4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep2 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			if ((UpgradeMarker.PendingCompound230 != null)){
				callArgs= UpgradeMarker.PendingCompound230;
			}
			else
			{
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF4, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound230= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}
		/// <summary>
		/// Same check and binding as the other binders; apply uses it when closureid is 1.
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
		/// Caches in PendingCompound231 and passes ShortcutCtrlF3 as the only argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep1 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			if ((UpgradeMarker.PendingCompound231 != null)){
				callArgs= UpgradeMarker.PendingCompound231;
			}
			else
			{
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF3, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound231= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}
		/// <summary>
		/// Same check and binding as the other binders; apply uses it when closureid is 0.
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
		/// Caches in PendingCompound232 and passes ShortcutCtrlF2 as the only argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyArgumentsStep0 ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  callee= env
                .lookupVariable(WellKnownSymbols.z1220731);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  callArgs;
			if ((UpgradeMarker.PendingCompound232 != null)){
				callArgs= UpgradeMarker.PendingCompound232;
			}
			else
			{
				callArgs= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ShortcutCtrlF2, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound232= callArgs;
			}
			return callee.apply(callArgs, null, globals);
		}

        /// <summary>
        /// Selects which Bind/Apply pair apply runs. Only 0 to 3 have a case, and getcopy carries
        /// the value over to the copy.
        /// </summary>
        public int closureid = 0;
		/// <summary>
		/// The globals argument is not kept. Only env goes to the base, and cid goes to closureid.
		/// </summary>
		public ListArgumentClosure ( int  cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment  env, Zenletia.Kablok.Runtime.evaluator.Globals  globals )
		: base (env) {
			closureid = cid;
		}
		/// <summary>
		/// Runs the selected binder on args. On a match it adjoins the frame's head to the
		/// inherited env and runs the matching apply step; on no match it falls back on exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable  exp, Zenletia.Kablok.Runtime.evaluator.Globals  globals ){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  body = null;
			// There is no default case. A closureid outside 0 to 3 leaves body null, which is not
			// the empty stream, so the fallback is skipped and null is returned.
			switch ( closureid)
			{
				case 3:
					body= BindHeadArgumentStep3
                    ( args, env, globals);
					if (((object) body != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
						// body.getHead() is cast to Frame and adjoined to env, so the apply step's
						// lookup sees the new binding.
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
			// Reached only when the binder rejected args, meaning the list was empty or had two or
			// more elements.
			if ((((((object) body) == ((object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))){
				// The comparison is by reference, so only this exact object maps to the empty
				// stream, not a distinct object that looks the same.
				if (((((((object) exp) == ((object) WellKnownSymbols.z1220619))))))
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other SymbolAtom, including an instance of a subclass, is handed back
					// unevaluated as the result.
					if ((((((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) != null))))
					{
						result= exp;
					}
					else
					{
						// Every other exp ends here. For example, args (a b) with a non-symbol exp
						// throws.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Holds the step's result, the empty stream, or exp; it is null when closureid matched
			// no case.
			return result;
		}
		/// <summary>
		/// Builds a new instance with the same closureid over the given environment. globals is
		/// passed as null, which the constructor does not keep anyway.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy ( Zenletia.Kablok.Runtime.evaluator.environments.Environment  env ){
			return new ListArgumentClosure
                ( closureid, env, null);
		}
	}
}
