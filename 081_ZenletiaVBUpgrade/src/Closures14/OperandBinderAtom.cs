/*
 * Two closure atoms, each working as four one-argument procedures, with closureid choosing which
 * one runs. apply passes its argument list to a Bind method. That method accepts only a list of
 * exactly one element and returns a frame binding WellKnownSymbols.z1220597 to that element, or
 * KStream.theEmptyStream for any other shape. On success the frame is adjoined to the closure's
 * captured env, and the matching Apply method looks up WellKnownSymbols.z1220731 there and applies
 * it to a one-element list cached in a static field of UpgradeMarker. On failure apply falls back
 * on its exp argument: the empty stream for z1220619, the symbol itself for any other SymbolAtom,
 * and an OutOfTheLanguageException otherwise.
 */
using System;

namespace Zenletia.VBUpgrade.Closures14
{
	/// <summary>
	/// Closure atom whose behaviour is fixed at construction by closureid. Ids 0 to 3 each pair a
	/// Bind method with an Apply method, and the four pairs differ only in which cached list the
	/// Apply method hands on.
	/// </summary>
	[System.Serializable]
	public class OperandBinderAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Checks that the argument list has exactly one element, comparing by reference against
		/// Compound.nil. For (x) the result is a frame holding z1220597 bound to x. For nil or (x
		/// y) the result is KStream.theEmptyStream, the no-match signal that apply tests for.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Starts from the empty PairFrame, so the frame returned holds only the single binding
			// added below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The order of the && matters: exp is tested against nil first, so exp.cdr is only
			// read on a non-empty list.
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				// Returning the shared empty-stream instance rather than null lets apply detect a
				// failed match with one reference comparison.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Runs with env already extended by the frame from BindOperand3, so z1220731 is looked up
		/// in that extended environment. Whatever is found is applied to a one-element list whose
		/// only element is UpgradeMarker.ShortcutCtrlU.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperand3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			// The list lives in the static field UpgradeMarker.PendingCompound209, so every
			// instance and every call after the first reuses the same Compound object.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound209;
				
			// Null means no call has built the list yet, so it is created here and stored for
			// later calls.
			if (quoted == null)
			{
				// Builds (ShortcutCtrlU) as a pair whose cdr is Compound.nil, which makes a proper
				// one-element list.
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlU, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound209 = quoted;
			}
			// null is passed as exp, so the procedure being applied receives no original
			// expression to fall back on if its own binding fails.
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Same logic as BindOperand3: a one-element list (x) yields a frame binding z1220597 to x,
		/// and any other shape yields the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same steps as ApplyOperand3, except that the cached list lives in PendingCompound210 and
		/// holds ShortcutCtrlT.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperand2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound210;
				
			// Lazily fills PendingCompound210 on the first call through closure id 2.
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlT, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound210 = quoted;
			}
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindOperand3, used by case 1 of apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as ApplyOperand3, but uses PendingCompound211 and an element of ShortcutCtrlS.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperand1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound211;
				
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlS, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound211 = quoted;
			}
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindOperand3, used by case 0 of apply.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as ApplyOperand3, but uses PendingCompound212 and an element of ShortcutCtrlR.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperand0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound212;
				
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlR, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound212 = quoted;
			}
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Selects which Bind/Apply pair apply uses. The constructor sets it, and getcopy carries
		/// it over.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// base(env) records the captured environment that apply later extends. Only cid is kept by
		/// this constructor; the globals argument is not stored.
		/// </summary>
		public OperandBinderAtom(
			int cid, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
			
		}

		/// <summary>
		/// Dispatches on closureid. If binding succeeds, the chosen Apply method runs in env
		/// extended by the new frame; if binding fails, the result is worked out from exp instead.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null unless a case binds successfully or the fallback below sets it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			#region Variables Declaration
			// The null start decides an edge case: for a closureid outside 0 to 3 no case runs, so
			// bindings stays null rather than the empty stream. The fallback is then skipped and
			// apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			#endregion
			switch( closureid )		 			{
				// Case 3 uses the list cached in PendingCompound209, which holds ShortcutCtrlU.
				case 3 :


					
					#region Function Code
					bindings = BindOperand3(args, 
						env, 
						globals);
					// A reference test against the shared empty stream is how a failed match is
					// recognised here.
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// env is the environment captured by the base ClosureAtom. The head of
						// bindings is cast to Frame and adjoined, so the new binding is visible to
						// the lookup in ApplyOperand3.
						result = ApplyOperand3(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
 				// Case 2 goes through PendingCompound210, which holds ShortcutCtrlT.
 				case 2 :


					
					#region Function Code
					bindings = BindOperand2(args, 
						env, 
						globals);
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyOperand2(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
 				// Case 1 goes through PendingCompound211, which holds ShortcutCtrlS.
 				case 1 :


					
					#region Function Code
					bindings = BindOperand1(args, 
						env, 
						globals);
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyOperand1(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
 				// Case 0 goes through PendingCompound212, which holds ShortcutCtrlR.
 				case 0 :


					
					#region Function Code
					bindings = BindOperand0(args, 
						env, 
						globals);
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyOperand0(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
			}
			// Reached for ids 0 to 3 when args did not have exactly one element. For example, with
			// args () or (a b) the Bind method returned the empty stream.
			if ((Object)(bindings) == (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Identity comparison: only the z1220619 object itself maps to the empty stream,
				// not a different object that happens to look equal.
				if ((Object)(exp) == (Object)(WellKnownSymbols.z1220619))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is returned unchanged as the result of the call.
					result = exp;
				}
				else
				{
					// Every other kind of exp ends evaluation with an exception that carries exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
						exp);
				}
				
			}
			return result;
		}


		/// <summary>
		/// Builds a new atom with the same closureid, bound to the given environment. The
		/// constructor stores only cid, so passing null for globals changes nothing.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new OperandBinderAtom( this.closureid, env, null);
		}
	}
}
namespace Zenletia.VBUpgrade.Closures14
{
	/// <summary>
	/// Same design as OperandBinderAtom, but its four Apply methods hand on a different set of
	/// cached lists, built from ShortcutCtrlQ, ShortcutCtrlP, ShortcutCtrlO and ShortcutCtrlN.
	/// </summary>
	[System.Serializable]
	public class OperandBinderAltAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Accepts only a one-element list (x) and returns a frame binding z1220597 to x. For nil
		/// or longer lists it returns KStream.theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltOperand3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// exp is tested against nil before exp.cdr is read, so an empty list never reaches the
			// cdr access.
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Looks up z1220731 in env, which already includes the BindAltOperand3 frame, and applies
		/// the result to the cached list (ShortcutCtrlQ).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltOperand3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			// Static cache in PendingCompound213, shared by all instances and filled on first use.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound213;
				
			// Null means the list has not been built yet, so it is constructed and stored once.
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlQ, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound213 = quoted;
			}
			// exp is passed as null, so the procedure being applied gets no expression to fall
			// back on.
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindAltOperand3, used by case 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltOperand2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as ApplyAltOperand3, but the cached list is PendingCompound214, holding
		/// ShortcutCtrlP.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltOperand2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound214;
				
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlP, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound214 = quoted;
			}
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindAltOperand3, used by case 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltOperand1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as ApplyAltOperand3, but the cached list is PendingCompound215, holding
		/// ShortcutCtrlO.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltOperand1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound215;
				
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlO, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound215 = quoted;
			}
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Same one-element check and binding as BindAltOperand3, used by case 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAltOperand0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((Object)(exp) != (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (Object)(
					exp.cdr) == (Object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				result = 
					result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
					WellKnownSymbols.z1220597, 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
					exp.car));
				
				return result;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Same as ApplyAltOperand3, but the cached list is PendingCompound216, holding
		/// ShortcutCtrlN.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAltOperand0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = env.lookupVariable(
				WellKnownSymbols.z1220731);
			
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound quoted;
			quoted = 
				UpgradeMarker.PendingCompound216;
				
			if (quoted == null)
			{
				quoted = new 

					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
					(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) 
					UpgradeMarker.ShortcutCtrlN, 
					(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) 
					Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				UpgradeMarker.PendingCompound216 = quoted;
			}
			return result.apply(
				quoted, 
				(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) 
				null, 
				globals);
		}
		/// <summary>
		/// Chooses the Bind/Apply pair that apply dispatches to; getcopy preserves it.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Stores only cid; env goes to the base ClosureAtom as the captured environment.
		/// </summary>
		public OperandBinderAltAtom(
			int cid, 
			Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
			
		}

		/// <summary>
		/// Same control flow as OperandBinderAtom.apply: bind, then apply in the extended
		/// environment, or fall back on exp when binding fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
			Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			
			#region Variables Declaration
			// For a closureid outside 0 to 3, bindings stays null, so the fallback below is
			// skipped and null is returned.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			#endregion
			switch( closureid )		 			{
				case 3 :


					
					#region Function Code
					bindings = BindAltOperand3(args, 
						env, 
						globals);
					// A failed match is recognised by reference equality with the shared empty
					// stream.
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// The head of bindings is cast to Frame and adjoined to the captured env
						// before ApplyAltOperand3 looks up z1220731.
						result = ApplyAltOperand3(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
 				case 2 :


					
					#region Function Code
					bindings = BindAltOperand2(args, 
						env, 
						globals);
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyAltOperand2(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
 				case 1 :


					
					#region Function Code
					bindings = BindAltOperand1(args, 
						env, 
						globals);
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyAltOperand1(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
 				case 0 :


					
					#region Function Code
					bindings = BindAltOperand0(args, 
						env, 
						globals);
					if ((Object)(bindings) != (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						result = ApplyAltOperand0(
							env.adjoin(
								(Zenletia.Kablok.Runtime.evaluator.environments.Frame) 
								bindings.getHead()), 
							globals);
						
					}
					#endregion

					
					break;
			}
			// Taken when args was not a one-element list, for example () or (a b c).
			if ((Object)(bindings) == (Object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// Only the z1220619 object itself, compared by identity, produces the empty
				// stream.
				if ((Object)(exp) == (Object)(WellKnownSymbols.z1220619))
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					// Any other symbol is passed back unchanged.
					result = exp;
				}
				else
				{
					// Every other kind of exp raises an exception that carries the offending exp.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(
						exp);
				}
				
			}
			return result;
		}


		/// <summary>
		/// Copies the closure with the same closureid onto a new environment; null globals is
		/// harmless because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new OperandBinderAltAtom( this.closureid, env, null);
		}
	}
}
