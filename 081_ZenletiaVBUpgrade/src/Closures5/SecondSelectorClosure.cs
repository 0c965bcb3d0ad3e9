/*
 * Defines a closure whose closureid picks one of four canned calls. When args is exactly
 * Compound.nil, apply extends its environment with the head of PairFrame.nil and looks up
 * SymbolTable4.ProcedureVariable. It calls that procedure with the list (EmptyStringAtom
 * IntegerNAtom), where N runs from 8 to 11 by branch. Otherwise it falls back on exp:
 * SymbolTable4.NilSymbol gives the empty stream, another SymbolAtom is returned as is, and
 * anything else raises OutOfTheLanguageException. The argument lists are created on first use and
 * cached in static AtomConstants slots shared by all instances.
 */
namespace Zenletia.VBUpgrade.Closures5
{
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;


	/// <summary>
	/// Serializable closure atom; its behaviour is set by closureid plus the environment stored by
	/// the base constructor and read back as env.
	/// </summary>
	[System.SerializableAttribute()]
	public class SecondSelectorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Branch selector for apply: 3 calls ApplyLeftFrameCall, 2 ApplyRightFrameCall, 1
        /// ApplyUpperFrameCall, 0 ApplyLowerFrameCall. Values outside 0 to 3 leave frames null, so
        /// apply returns null.
        /// </summary>
        public int closureid = 0;
		
		
		/// <summary>
		/// The globals argument is not kept; only cid and env survive construction.
		/// </summary>
		public SecondSelectorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// On a nil argument list, result comes from the called procedure. frames is set to
		/// KStream.theEmptyStream only on the non-nil path, and that value alone triggers the exp
		/// checks below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			bool mismatch;

			switch (closureid)
			{
            case 3:
				{
					// The comparison is by reference, so only the Compound.nil object itself
					// counts as no arguments; any other list, even an empty one, takes the
					// fallback.
					mismatch = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!mismatch)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The lookup happens in env extended by the head of PairFrame.nil, cast to
						// Frame.
						result = ApplyLeftFrameCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) frames.getHead())), globals);
					}
					else
					{
						// Marks the fallback; after the switch only this value leads into the exp
						// checks.
						frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 2:
				{
					mismatch = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!mismatch)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyRightFrameCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) frames.getHead())), globals);
					}
					else
					{
						frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 1:
				{
					mismatch = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!mismatch)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyUpperFrameCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) frames.getHead())), globals);
					}
					else
					{
						frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
				case 0:
				{
					mismatch = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!mismatch)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ApplyLowerFrameCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) frames.getHead())), globals);
					}
					else
					{
						frames = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				}
			}

			// Here args was not Compound.nil and result is still null, so exp decides the outcome.
			mismatch = !((object) frames == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!mismatch)
			{
			    // Tested before the SymbolAtom check, so NilSymbol maps to the empty stream even
			    // if it also passes that check.
			    mismatch = !((object) exp == (object) SymbolTable4.NilSymbol);
				if (!mismatch)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					mismatch = !((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!mismatch)
					{
						// Other symbols are returned unchanged.
						result = exp;
					}
					else
					{
						// Non-symbol expressions other than NilSymbol end here.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Example: closureid 2 with Compound.nil as args returns the procedure's result for
			// (EmptyStringAtom Integer10Atom); the same id with any other args and a SymbolAtom
			// exp returns that exp.
			return result;
		}
		
		/// <summary>
		/// Produces a new instance with the same closureid over the given environment; null for
		/// globals is harmless since the constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SecondSelectorClosure(closureid, env, null);
		}


		/// <summary>
		/// Applies the procedure bound to SymbolTable4.ProcedureVariable in the given environment
		/// to a fixed two-item list, with null as exp, and returns its result unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLeftFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// Built on the first call and stored in the static CompoundSlot14239. Every later
			// call, from any instance, reuses that one object, so a change made to it by the
			// callee would persist. A slot already filled elsewhere is used as it is.
			if (AtomConstants.CompoundSlot14239 != null)
			{
				arguments = AtomConstants.CompoundSlot14239;
			}
			else
			{
				// Creates the proper list (EmptyStringAtom Integer11Atom) terminated by
				// Compound.nil.
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer11Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14239 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern as ApplyLeftFrameCall, with Integer10Atom cached in CompoundSlot4232.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRightFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4232 != null)
			{
				arguments = AtomConstants.CompoundSlot4232;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer10Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4232 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern, with Integer9Atom cached in CompoundSlot14227.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUpperFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14227 != null)
			{
				arguments = AtomConstants.CompoundSlot14227;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer9Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14227 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern, with Integer8Atom cached in CompoundSlot4222; reached when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLowerFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4222 != null)
			{
				arguments = AtomConstants.CompoundSlot4222;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer8Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4222 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
	}
}
