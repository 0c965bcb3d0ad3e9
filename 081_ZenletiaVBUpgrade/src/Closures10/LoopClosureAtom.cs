/*
 * Defines two closure atoms for the Kablok evaluator, each picking one of four behaviours by an
 * integer closure id fixed at construction. On apply, the chosen case's bind method checks that
 * the argument list has exactly one element and, if so, returns a frame binding XSymbol to it.
 * That frame is adjoined to the captured environment, and the case body looks up
 * ConstructorKeyword there and applies it to a one-element list naming a type, built once and
 * cached in a field reached through TypeNameAtoms. If binding fails, apply returns the empty
 * stream, returns exp itself, or throws, depending on exp.
 */
using System; 

namespace Zenletia.VBUpgrade.Closures10 
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.exceptions;
	/// <summary>
	/// Closure whose behaviour is chosen by closureid (0 to 3): each case binds the single
	/// argument, then applies the environment's constructor to a case-specific cached type-name
	/// list. getcopy carries the id over so a copy dispatches the same way.
	/// </summary>
	[System.Serializable]
	public class LoopClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Returns a Frame, as a Flowable, when the arguments bind, or KStream.theEmptyStream as a
		/// failure sentinel that apply tests for by reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase3 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Starts from the empty PairFrame so the returned frame holds only the one binding
			// added below.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// True only for a list of exactly one element: non-nil with a nil tail. For example,
			// (a) binds, while () and (a b) both fall through to the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The lone argument is cast to Flowable unchecked, so a car that is not a Flowable
				// throws InvalidCastException here rather than reporting an arity failure.
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    // The frame itself is the success value; apply later takes its head and casts it
			    // back to Frame before adjoining it.
			    return newframe; 
			}
			// Any arity other than one ends up here, which makes apply take its fallback path
			// instead of running the case body.
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Receives the environment already extended with the XSymbol frame, so ConstructorKeyword
		/// is resolved through that frame first and then through the captured environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCase3 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				// The argument list is created on the first call and stored in ReservedCompound32,
				// so later calls reuse that same Compound instance. Passing null for exp means the
				// constructor gets no expression to fall back on.
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound32 != null ? TypeNameAtoms.ReservedCompound32 : 
							(TypeNameAtoms.ReservedCompound32 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.PropertyBagName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		/// <summary>
		/// Same one-argument check and XSymbol binding as case 3; only the body it leads to
		/// differs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase2 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Case 2 body: applies the constructor to the cached list holding DragDropEffectsName,
		/// kept in ReservedCompound33.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCase2 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound33 != null ? TypeNameAtoms.ReservedCompound33 : 
							(TypeNameAtoms.ReservedCompound33 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.DragDropEffectsName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		/// <summary>
		/// Same one-argument check as the other bind methods; a result other than the empty stream
		/// leads apply to ApplyCachedCase1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase1 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Case 1 body: applies the constructor to the cached list holding SelectionModeName,
		/// created lazily in ReservedCompound34.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCase1 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound34 != null ? TypeNameAtoms.ReservedCompound34 : 
							(TypeNameAtoms.ReservedCompound34 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.SelectionModeName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		/// <summary>
		/// Bind step for case 0; like the others, it succeeds only when args is a single-element
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentCase0 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Case 0 body: applies the constructor to the cached list holding CursorName, kept in
		/// ReservedCompound35.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCase0 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound35 != null ? TypeNameAtoms.ReservedCompound35 : 
							(TypeNameAtoms.ReservedCompound35 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.CursorName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		/// <summary>
		/// Selects the case in apply and is copied by getcopy; only 0 to 3 match a case.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The captured environment goes to the base ClosureAtom, which apply reads as env; globals
		/// is not kept by this constructor, and getcopy passes null for it.
		/// </summary>
		public LoopClosureAtom (int cid,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
				closureid = cid;
			}		
		/// <summary>
		/// Dispatches on closureid: binds args, adjoins the new frame to the captured env, and runs
		/// the case body. exp is read only when binding fails, to choose the fallback result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			// Both stay null if closureid matches no case; in that case the empty-stream test
			// below fails and apply returns null.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
			
// Each case runs its own bind then body pair, so behaviour is fixed per instance by the id given
// at construction.
switch(closureid)
{																	
// For example, with closureid 3 and args (a): BindArgumentCase3 returns a frame binding XSymbol to
// a, and ApplyCachedCase3 applies the constructor to (PropertyBagName).
case 3:
				newenv = 
					BindArgumentCase3(args,env,globals);
				
				// Compared by reference to the shared empty-stream sentinel; any other result is
				// taken to be a frame.
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ApplyCachedCase3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
case 2:
				newenv = 
					BindArgumentCase2(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ApplyCachedCase2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
case 1:
				newenv = 
					BindArgumentCase1(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ApplyCachedCase1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
case 0:
				newenv = 
					BindArgumentCase0(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ApplyCachedCase0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
}		
			// Fallback for a failed bind, meaning the argument list did not have exactly one
			// element.
			if (newenv  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				// Compared by reference, so only the CallXOperatorSymbol instance itself yields
				// the empty stream; an equal but distinct object does not.
				if ((object) exp == (object) SymbolRegistry.CallXOperatorSymbol) {
					res =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else 	if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					// Any other symbol is returned unevaluated as the call's result.
					res =  exp;
				} else {
					// A non-symbol exp, including null, reaches this throw and carries exp into
					// the exception.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
				}
			}	
				
				// Holds the case body's result on success, the fallback value after a failed bind,
				// or null for an id that matches no case.
				return res;
			}		
		/// <summary>
		/// Rebuilds the closure over a new environment with the same closureid, so the copy takes
		/// the same case path against different bindings.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return 
					new Zenletia.VBUpgrade.Closures10.LoopClosureAtom(closureid,env,null);
			}							
	}
	/// <summary>
	/// Same dispatch scheme as LoopClosureAtom over four cases, except that case 1 gates its
	/// constructor call on a flag function and can return nil instead.
	/// </summary>
	[System.Serializable]
	public class ConditionalClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Identical single-argument check and XSymbol binding; success leads apply to
		/// ConditionalApplyCase3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalBindCase3 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Case 3 body: applies the constructor to the cached list holding MouseButtonsName, kept
		/// in ReservedCompound36.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalApplyCase3 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound36 != null ? TypeNameAtoms.ReservedCompound36 : 
							(TypeNameAtoms.ReservedCompound36 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.MouseButtonsName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalBindCase2 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalApplyCase2 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound37 != null ? TypeNameAtoms.ReservedCompound37 : 
							(TypeNameAtoms.ReservedCompound37 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.EventLogEntryTypeName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalBindCase1 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Case 1 body. It calls the function bound to CurrentMigrationToNetPlatformFlag with no
		/// arguments and takes the head of its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyWhenFalse (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				// If that head is any object other than the Globals.FALSE instance, the result is
				// Compound.nil and no constructor is called. Only when it is exactly FALSE is the
				// constructor applied to the cached Vb6LoadResConstantsName list in
				// ReservedCompound38.
				return 
					((object) env.lookupVariable(SymbolRegistry.CurrentMigrationToNetPlatformFlag).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).getHead() 
					!= (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? 
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
					: 
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound38 != null ? TypeNameAtoms.ReservedCompound38 : 
							(TypeNameAtoms.ReservedCompound38 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.Vb6LoadResConstantsName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals));	
			} 
		/// <summary>
		/// Bind step for case 0, with the same exactly-one-argument rule as the other cases.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalBindCase0 (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				newframe =
					newframe.addBinding(
					new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.XSymbol,
					(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)); 
			    return newframe; 
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ; 						
		}
		/// <summary>
		/// Case 0 body: applies the constructor to the cached list holding KeysName, created on
		/// first use in ReservedCompound39.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionalApplyCase0 (
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
			{
				return
					env.lookupVariable(SymbolRegistry.ConstructorKeyword).
						apply(TypeNameAtoms.ReservedCompound39 != null ? TypeNameAtoms.ReservedCompound39 : 
							(TypeNameAtoms.ReservedCompound39 = 
							new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(TypeNameAtoms.KeysName ,
							Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							,null,globals);
			} 
		/// <summary>
		/// Chooses among the four conditional cases; it is read only by apply and getcopy.
		/// </summary>
		public int closureid = 0;
		public ConditionalClosureAtom (int cid,
				Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
				Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
				closureid = cid;
			}		
		/// <summary>
		/// Same control flow as LoopClosureAtom.apply: bind, adjoin, run the case body, or fall
		/// back on exp when binding fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
				Zenletia.Kablok.Runtime.evaluator.Globals globals) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv = null;
			
switch(closureid)
{																	
case 3:
				newenv = 
					ConditionalBindCase3(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ConditionalApplyCase3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
case 2:
				newenv = 
					ConditionalBindCase2(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ConditionalApplyCase2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
// Case 1 is the only case whose body can skip the constructor, depending on what the flag function
// returns.
case 1:
				newenv = 
					ConditionalBindCase1(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ApplyWhenFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
case 0:
				newenv = 
					ConditionalBindCase0(args,env,globals);
				
				if (newenv  != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
					res = 
					ConditionalApplyCase0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) newenv.getHead()),globals);	
				}
				break;
}		
			// Reached when the argument list does not have exactly one element; exp then decides
			// between the empty stream, exp itself, or an exception.
			if (newenv  == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				if ((object) exp == (object) SymbolRegistry.CallXOperatorSymbol) {
					res =  Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				} else 	if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
					res =  exp;
				} else {
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
				}
			}	
				
				return res;
			}		
		/// <summary>
		/// Keeps closureid so the copy follows the same conditional case, now over the given
		/// environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy (Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
				return 
					new Zenletia.VBUpgrade.Closures10.ConditionalClosureAtom(closureid,env,null);
			}							
	}
}
