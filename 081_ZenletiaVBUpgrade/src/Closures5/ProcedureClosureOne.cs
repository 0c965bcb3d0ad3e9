/*
 * Three closure classes share one dispatch scheme, chosen per instance by closureid in the range 0
 * to 3. When apply gets the shared empty list Compound.nil, it adjoins a frame to the inherited
 * env, looks up SymbolTable4.ProcedureVariable there, and applies that procedure to a two-item
 * list of EmptyStringAtom and an integer atom. For any other argument list it falls back on exp:
 * NilSymbol gives theEmptyStream, any other SymbolAtom is returned as is, and anything else throws
 * OutOfTheLanguageException. The argument lists are built lazily and kept in static AtomConstants
 * slots, so all instances of a class reuse them across calls. The classes differ only in their
 * slots and in their integer atoms: 48 to 51, 44 to 47 and 40 to 43, by case. getcopy rebinds a
 * closure to another environment and keeps its closureid.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// One instance serves exactly one case, fixed by the cid it is built with; cases 0 to 3 use
	/// Integer48Atom through Integer51Atom.
	/// </summary>
	[Serializable]
public class ProcedureClosureOne : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 helper. The procedure is resolved by name on every call, so it sees whatever
		/// ProcedureVariable is bound to in the given env at that moment, and its result is
		/// returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedCaseThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the argument list is cached, never the procedure, so a rebinding of
			// ProcedureVariable takes effect on the next call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// Lazy cache: the first call builds the list and stores it in CompoundSlot14459. Every
			// later call, from any instance, passes that same object by reference.
			if (AtomConstants.CompoundSlot14459 != null)
			{
				arguments = AtomConstants.CompoundSlot14459;
			}
			else
			{
				// Nesting builds the proper list (EmptyStringAtom Integer51Atom), ended by
				// Compound.nil.
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer51Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14459 = arguments;
			}
			// exp is passed as null and globals is passed through. env is used only for the lookup
			// above and is not handed to apply.
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedCaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4452 != null)
			{
				arguments = AtomConstants.CompoundSlot4452;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer50Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4452 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedCaseOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14447 != null)
			{
				arguments = AtomConstants.CompoundSlot14447;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer49Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14447 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCachedCaseZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4442 != null)
			{
				arguments = AtomConstants.CompoundSlot4442;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer48Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4442 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		/// <summary>
		/// Values 0 to 3 select InvokeCachedCaseZero through InvokeCachedCaseThree in apply. Any
		/// other value matches no case, so no procedure is called and decider stays null.
		/// </summary>
		public int closureid = (int) 0;
		/// <summary>
		/// globals is accepted but not stored. Only env goes to the base constructor, and cid is
		/// kept in closureid.
		/// </summary>
		public ProcedureClosureOne(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Works in two stages. The switch either calls a helper, when args is Compound.nil, or
		/// sets decider to theEmptyStream, and only that marker lets the block after the switch
		/// choose a result from exp. Example: closureid 1 with args nil returns
		/// InvokeCachedCaseOne's result. closureid 1 with a non-empty args and exp NilSymbol
		/// returns theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbUpgradeInnerResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable decider = null;
			bool BoolTemp2 = false;
			// The cases differ only in the helper they call. A new case must set decider on both
			// paths, because the block after the switch reads it.
			switch (closureid)
			{
				case (int) 3:
				
				// This is a reference comparison: only the shared Compound.nil instance counts as
				// empty, and any other Compound object takes the fallback path.
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					// The head of PairFrame.nil is cast to Frame and adjoined to the inherited env
					// before the helper's lookup. If getHead returns some other non-null type, the
					// cast throws InvalidCastException before any procedure runs.
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeCachedCaseThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					// For non-empty args no procedure is called. vbUpgradeInnerResult is still
					// null here, and the marker passes control to the exp checks below.
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 2:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeCachedCaseTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 1:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeCachedCaseOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 0:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeCachedCaseZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
			}
			
			{
				// This block sits outside the switch so that it runs after every case. It changes
				// the result only when decider is theEmptyStream.
				BoolTemp2 = !((decider == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if (!BoolTemp2)
				{
					
					// NilSymbol is tested before the SymbolAtom type test, so it maps to
					// theEmptyStream even though other symbols are returned unchanged.
					BoolTemp2 = !((exp == SymbolTable4.NilSymbol));
					if (!BoolTemp2)
					{
						vbUpgradeInnerResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						
						// Example: a symbol atom other than NilSymbol comes back as the same
						// object, while a Compound goes to the throw. A null exp fails the is test
						// and, unless it equals NilSymbol, also reaches the throw.
						BoolTemp2 = !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if (!BoolTemp2)
						{
							vbUpgradeInnerResult = exp;
						}
						else
						{
							// The exception carries the offending exp. Nothing here catches it, so
							// it propagates to whoever called apply.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
					
				}
				
			}
			// The result is the helper's result, theEmptyStream, the symbol exp, or null when
			// closureid matched no case.
			return vbUpgradeInnerResult;
		}
		/// <summary>
		/// Only closureid is copied. globals is passed as null, which the constructor ignores
		/// anyway, so the copy behaves like the original but resolves ProcedureVariable against the
		/// given env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.Closures5.ProcedureClosureOne(this.closureid, env, null);
		}
	}
}
namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// Same dispatch as ProcedureClosureOne, but with its own slots and Integer44Atom through
	/// Integer47Atom, so its calls never share a cached list with the other classes.
	/// </summary>
	[Serializable]
public class ProcedureClosureTwo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 helper. Its list (EmptyStringAtom Integer47Atom) is cached in CompoundSlot14437.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAltCachedCaseThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14437 != null)
			{
				arguments = AtomConstants.CompoundSlot14437;
			}
			else
			{
				// The list is built only while the slot is null. If two helpers pointed at one
				// slot, whichever ran first would fix the argument list for both.
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer47Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14437 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAltCachedCaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4430 != null)
			{
				arguments = AtomConstants.CompoundSlot4430;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer46Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4430 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAltCachedCaseOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14425 != null)
			{
				arguments = AtomConstants.CompoundSlot14425;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer45Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14425 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeAltCachedCaseZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4420 != null)
			{
				arguments = AtomConstants.CompoundSlot4420;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer44Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4420 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		/// <summary>
		/// Values 0 to 3 map onto InvokeAltCachedCaseZero through InvokeAltCachedCaseThree. Any
		/// other value skips every case.
		/// </summary>
		public int closureid = (int) 0;
		public ProcedureClosureTwo(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Mirrors ProcedureClosureOne.apply except for the helper names, so a change in behaviour
		/// has to be repeated in all three classes to keep them alike.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbUpgradeInnerResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable decider = null;
			bool BoolTemp2 = false;
			// closureid is public and read on every call, so assigning it after construction
			// changes which helper runs.
			switch (closureid)
			{
				case (int) 3:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Example: with closureid 3 and args Compound.nil, ProcedureVariable is
					// applied to (EmptyStringAtom Integer47Atom), and that call's result becomes
					// apply's result.
					vbUpgradeInnerResult = this.InvokeAltCachedCaseThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 2:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeAltCachedCaseTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 1:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeAltCachedCaseOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 0:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeAltCachedCaseZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
			}
			
			{
				// Reached with the marker only when args was not Compound.nil. The same exp rules
				// apply: NilSymbol gives theEmptyStream, another SymbolAtom gives exp, and
				// anything else throws.
				BoolTemp2 = !((decider == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if (!BoolTemp2)
				{
					
					BoolTemp2 = !((exp == SymbolTable4.NilSymbol));
					if (!BoolTemp2)
					{
						vbUpgradeInnerResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						
						BoolTemp2 = !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if (!BoolTemp2)
						{
							vbUpgradeInnerResult = exp;
						}
						else
						{
							// A non-symbol exp, such as a Compound, ends the call here, and no
							// partial result is returned.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
					
				}
				
			}
			// Null when closureid fell outside 0 to 3. Otherwise it holds the helper's result or
			// the value chosen from exp.
			return vbUpgradeInnerResult;
		}
		/// <summary>
		/// The copy is a ProcedureClosureTwo, so it keeps this class's slots and integer atoms
		/// along with the closureid.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.Closures5.ProcedureClosureTwo(this.closureid, env, null);
		}
	}
}
namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// Cases 0 to 3 use CompoundSlot4398, CompoundSlot14403, CompoundSlot4408 and
	/// CompoundSlot14415, paired with Integer40Atom through Integer43Atom.
	/// </summary>
	[Serializable]
public class ProcedureClosureThree : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Case 3 helper. It applies ProcedureVariable to the cached list (EmptyStringAtom
		/// Integer43Atom).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThirdCachedCaseThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14415 != null)
			{
				arguments = AtomConstants.CompoundSlot14415;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer43Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14415 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThirdCachedCaseTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4408 != null)
			{
				arguments = AtomConstants.CompoundSlot4408;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer42Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4408 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThirdCachedCaseOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14403 != null)
			{
				arguments = AtomConstants.CompoundSlot14403;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer41Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14403 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeThirdCachedCaseZero(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4398 != null)
			{
				arguments = AtomConstants.CompoundSlot4398;
			}
			else
			{
				// Case 0 list (EmptyStringAtom Integer40Atom). After the first call stores it, the
				// same Compound is reused by every instance of this class.
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer40Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4398 = arguments;
			}
			return procedure.apply(arguments, null, globals);
		}
		/// <summary>
		/// Selects among the InvokeThirdCachedCase helpers. Its default of 0 is overwritten by the
		/// constructor.
		/// </summary>
		public int closureid = (int) 0;
		public ProcedureClosureThree(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Same two-stage result as in the other classes: a helper call for Compound.nil args,
		/// otherwise a value chosen from exp.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable vbUpgradeInnerResult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable decider = null;
			bool BoolTemp2 = false;
			// Example: closureid 0 with args nil calls InvokeThirdCachedCaseZero, and the fallback
			// block is then skipped.
			switch (closureid)
			{
				case (int) 3:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeThirdCachedCaseThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 2:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeThirdCachedCaseTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 1:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeThirdCachedCaseOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
				case (int) 0:
				
				BoolTemp2 = !((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				if (!BoolTemp2)
				{
					decider = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					vbUpgradeInnerResult = this.InvokeThirdCachedCaseZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) decider.getHead()), globals);
				}
				else
				{
					decider = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				
				break;
			}
			
			{
				// Any args other than Compound.nil lead here, because every case sets decider to
				// theEmptyStream on that path.
				BoolTemp2 = !((decider == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
				if (!BoolTemp2)
				{
					
					BoolTemp2 = !((exp == SymbolTable4.NilSymbol));
					if (!BoolTemp2)
					{
						vbUpgradeInnerResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					else
					{
						
						BoolTemp2 = !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
						if (!BoolTemp2)
						{
							vbUpgradeInnerResult = exp;
						}
						else
						{
							// Raised for any exp that is neither NilSymbol nor a SymbolAtom.
							throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
						}
					}
					
				}
				
			}
			// The helper's result, theEmptyStream, the symbol exp, or null when no case matched.
			return vbUpgradeInnerResult;
		}
		/// <summary>
		/// A new ProcedureClosureThree with the same closureid, bound to the given env, with
		/// globals left null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new Zenletia.VBUpgrade.Closures5.ProcedureClosureThree(this.closureid, env, null);
		}
	}
}
#pragma warning restore 109
