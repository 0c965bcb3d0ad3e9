/*
 * Defines three closure types that the runtime applies like procedures, each picking one of four
 * Read methods by its closureid (0 to 3). When apply gets the empty argument list, it extends the
 * closure's environment with the head of PairFrame.nil and calls the chosen Read method. That
 * method looks up SymbolTable4.ProcedureVariable and applies it to a two-element list of
 * EmptyStringAtom and an integer atom of its own. Each list is built on first use and kept in a
 * static AtomConstants slot, so later calls from any instance share it. When apply gets a
 * non-empty argument list, it returns a value based on exp instead, or throws.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// Closure whose closureid selects ReadA0 to ReadA3; marked Serializable so instances,
	/// including closureid, can be serialized.
	/// </summary>
	[Serializable()]
	public class AccessorClosureA:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Calls the procedure bound to ProcedureVariable with the list (EmptyStringAtom
		/// Integer123Atom) and returns its result unchanged. Only apply calls it, with an
		/// environment already extended by one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadA3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The callee is looked up on each call rather than captured when the closure is built,
			// so the binding found at call time is the one invoked.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			// The first call finds CompoundSlot14855 null, builds the list and stores it there.
			// Every later call, from this or any other AccessorClosureA instance, passes that same
			// Compound object. If other code assigns this static slot, that value is passed
			// instead.
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14855)!= null))
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14855);
			}
			else
			{
				// Two nested Compound cells ending in Compound.nil make a proper two-element list,
				// EmptyStringAtom first and Integer123Atom second.
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer123Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// The slot is written only after the whole list exists, so a reader sees either
				// null or a finished list.
				AtomConstants.CompoundSlot14855= args;
			}
			// exp is passed as null, so the callee gets no fallback expression from here.
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Same steps as ReadA3, but with its own cache slot CompoundSlot4848 and Integer122Atom as
		/// the second list element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadA2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4848)!= null)
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4848);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer122Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4848= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Same steps as ReadA3, using CompoundSlot14843 and Integer121Atom; each Read method has a
		/// separate slot, so their lists are cached independently.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadA1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14843)!= null))
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14843);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer121Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14843= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Same steps as ReadA3, using CompoundSlot4838 and Integer120Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadA0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4838)!= null)
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4838);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer120Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4838= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Maps 0 to 3 onto ReadA0 to ReadA3. Any other value reaches the default case, where
		/// result and newenv stay null, so apply returns null whatever its arguments.
		/// </summary>
		public int closureid= 0;
		
		/// <summary>
		/// globals is accepted but neither stored nor used; only env goes to the base constructor
		/// and cid into closureid.
		/// </summary>
		public AccessorClosureA(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid= cid;
		}
		
		/// <summary>
		/// Accepts only the empty argument list for calling a Read method. Example: with closureid
		/// 2 and args equal to Compound.nil, it calls ReadA2, which applies the looked-up procedure
		/// to (EmptyStringAtom Integer122Atom) and returns that result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv= null;
			// In each case, newenv records which path was taken: PairFrame.nil when a Read method
			// ran, theEmptyStream when the arguments were rejected.
			switch ( (closureid))
			{
				case 3:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						// newenv also supplies the frame to adjoin, through its head.
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The environment is the one this closure was built or copied with,
						// extended by the head of PairFrame.nil cast to Frame.
						result= ReadA3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						// A non-empty list is not an error here; it only marks the call for the
						// fallback after the switch.
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadA2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadA1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadA0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				default:
					break;
			}
			// The fallback runs only when the argument list was not empty for ids 0 to 3. If exp
			// equals NilSymbol, the result is theEmptyStream. If it is any other SymbolAtom, it is
			// returned as is. Anything else throws. Example: closureid 1, a one-element list and a
			// symbol atom other than NilSymbol as exp returns that symbol.
			if ((newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result= exp;
					}
					else
					{
						// The exception carries exp, the value that was neither NilSymbol nor a
						// SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Builds a new closure with the same closureid bound to the given env; globals is null
		/// because the constructor ignores it. The cached argument lists are static, so the copy
		/// shares them.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AccessorClosureA(closureid, env, null);
		}
		
	}
	
	/// <summary>
	/// Same dispatch scheme as AccessorClosureA, with closureid selecting ReadB0 to ReadB3 and its
	/// own cache slots and integer atoms.
	/// </summary>
	[Serializable()]
	public class AccessorClosureB:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the procedure bound to ProcedureVariable to (EmptyStringAtom Integer119Atom),
		/// built once and cached in CompoundSlot14833.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadB3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looked up in the environment apply passes, which already has the extra frame
			// adjoined.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			// The first call builds and stores the list; later calls reuse the stored object
			// without rebuilding it.
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14833)!= null))
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14833);
			}
			else
			{
				// The inner Compound holds Integer119Atom and ends with Compound.nil; the outer
				// one puts EmptyStringAtom in front.
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer119Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14833= args;
			}
			// The callee's result is returned directly, with a null exp.
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Like ReadB3, but cached in CompoundSlot4826 with Integer118Atom second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadB2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4826)!= null)
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4826);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer118Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4826= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Like ReadB3, but cached in CompoundSlot14821 with Integer117Atom second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadB1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14821)!= null))
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14821);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer117Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14821= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Like ReadB3, but cached in CompoundSlot4816 with Integer116Atom second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadB0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4816)!= null)
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4816);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer116Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4816= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Ids 0 to 3 select ReadB0 to ReadB3; other values make apply return null.
		/// </summary>
		public int closureid= 0;
		
		/// <summary>
		/// Only env reaches the base class; globals is dropped.
		/// </summary>
		public AccessorClosureB(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid= cid;
		}
		
		/// <summary>
		/// Same control flow as AccessorClosureA.apply. Empty arguments run the Read method chosen
		/// by closureid; anything else falls through to the exp checks below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv= null;
			// There is no case above 3 or below 0, so those ids leave result null and skip the
			// fallback.
			switch ( (closureid))
			{
				case 3:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The Read method's result becomes apply's return value; the check after
						// the switch does not change it on this path.
						result= ReadB3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						// theEmptyStream marks rejected arguments so the check after the switch
						// handles them.
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadB2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadB1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadB0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				default:
					break;
			}
			// Rejected arguments: NilSymbol gives theEmptyStream, another SymbolAtom is echoed
			// back, and any other exp throws.
			if ((newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result= exp;
					}
					else
					{
						// Raised for an exp that is neither NilSymbol nor a SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Rebinds the same closureid to a new environment; the static cached lists stay shared
		/// with the original.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AccessorClosureB(closureid, env, null);
		}
		
	}
	
	/// <summary>
	/// Third closure type of the same shape, dispatching to ReadC0 to ReadC3.
	/// </summary>
	[Serializable()]
	public class AccessorClosureC:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the procedure bound to ProcedureVariable to (EmptyStringAtom Integer115Atom),
		/// built once and kept in CompoundSlot14811.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadC3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			// A null slot means this method has not yet been called, or the slot was cleared
			// elsewhere; either way the list is rebuilt and stored.
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14811)!= null))
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14811);
			}
			else
			{
				// Builds the two-element argument list, ending in Compound.nil.
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer115Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14811= args;
			}
			// Passes a null exp and returns the callee's result as is.
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Like ReadC3, using CompoundSlot4804 and Integer114Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadC2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4804)!= null)
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4804);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer114Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4804= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Like ReadC3, using CompoundSlot14799 and Integer113Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadC1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if ((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14799)!= null))
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot14799);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer113Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14799= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Like ReadC3, using CompoundSlot4794 and Integer112Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadC0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args;
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4794)!= null)
			{
				args= ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) AtomConstants.CompoundSlot4794);
			}
			else
			{
				args= new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer112Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4794= args;
			}
			return result.apply(args, null, globals);
		}
		
		/// <summary>
		/// Picks ReadC0 to ReadC3 for values 0 to 3; any other value makes apply return null.
		/// </summary>
		public int closureid= 0;
		
		/// <summary>
		/// Stores cid and hands env to the base class; globals is unused.
		/// </summary>
		public AccessorClosureC(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
		{
			closureid= cid;
		}
		
		/// <summary>
		/// Empty arguments call the Read method for closureid. Other arguments return
		/// theEmptyStream for a NilSymbol exp, return exp itself if it is a SymbolAtom, or throw.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newenv= null;
			// Each case compares args by reference with Compound.nil, so only that instance counts
			// as empty.
			switch ( (closureid))
			{
				case 3:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadC3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadC2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadC1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result= ReadC0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead())), globals);
					}
					else
					{
						newenv= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				default:
					break;
			}
			// Only rejected, non-empty argument lists reach this branch; successful Read calls and
			// unknown ids skip it.
			if ((newenv == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					result= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
					{
						result= exp;
					}
					else
					{
						// Thrown with exp for any value that is neither NilSymbol nor a
						// SymbolAtom.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Makes a copy with the same closureid over the given environment; globals is passed as
		/// null and ignored by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new AccessorClosureC(closureid, env, null);
		}
		
	}
	
}
