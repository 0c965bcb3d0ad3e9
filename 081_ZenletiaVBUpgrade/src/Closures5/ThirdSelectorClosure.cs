/*
 * Provides a closure that maps each closureid from 0 to 3 to one fixed procedure call. Given
 * exactly Compound.nil as args, apply extends its environment with the head of PairFrame.nil and
 * resolves SymbolTable4.ProcedureVariable there. It invokes that procedure on (EmptyStringAtom
 * IntegerNAtom), with N from 4 to 7 depending on the branch. Any other args route to a fallback
 * that returns exp if it is a symbol, the empty stream for SymbolTable4.NilSymbol, and throws
 * OutOfTheLanguageException otherwise. Each argument list is made once and shared through a static
 * AtomConstants slot.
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
	/// Serializable closure atom whose outcome depends on closureid and on the environment passed
	/// to the base constructor, available in apply as env.
	/// </summary>
	[System.SerializableAttribute()]
	public class ThirdSelectorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Chooses the branch in apply: 3 calls ApplyLeftFrameCall, 2 ApplyRightFrameCall, 1
        /// ApplyUpperFrameCall and 0 ApplyLowerFrameCall. Other values fall through the switch with
        /// frames null, so apply returns null.
        /// </summary>
        public int closureid = 0;
		
		
		/// <summary>
		/// Stores cid and passes env to the base; globals is dropped.
		/// </summary>
		public ThirdSelectorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// result holds the procedure's value when args is Compound.nil. frames serves only as a
		/// flag: KStream.theEmptyStream, set when args is anything else, sends control into the exp
		/// checks after the switch.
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
					// Reference identity, not structural equality: only the Compound.nil object
					// itself counts as no arguments.
					mismatch = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!mismatch)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The procedure is resolved in env extended by the head of PairFrame.nil,
						// cast to Frame.
						result = ApplyLeftFrameCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) frames.getHead())), globals);
					}
					else
					{
						// Flags the fallback; after the switch, only this value leads into the exp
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

			// Taken whenever args was not Compound.nil; result is still null and is now decided by
			// exp.
			mismatch = !((object) frames == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!mismatch)
			{
			    // Runs before the SymbolAtom test, so NilSymbol gives the empty stream even if it
			    // would also pass that test.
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
						// Other symbols pass through untouched.
						result = exp;
					}
					else
					{
						// Anything that is neither NilSymbol nor a symbol is refused.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Example: closureid 1 with Compound.nil returns the procedure's result for
			// (EmptyStringAtom Integer5Atom); closureid 1 with a non-nil list and a non-symbol exp
			// throws.
			return result;
		}
		
		/// <summary>
		/// Returns a new instance with the same closureid over env; null for globals is harmless
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new ThirdSelectorClosure(closureid, env, null);
		}


		/// <summary>
		/// Applies the procedure bound to SymbolTable4.ProcedureVariable in the given environment
		/// to a fixed two-item list, passing null as exp, and returns its result unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLeftFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// First use builds the list and saves it in the static CompoundSlot14217. From then on
			// every instance reuses that same object, so anything the callee changes in it stays
			// changed. A slot already filled elsewhere is used as it is.
			if (AtomConstants.CompoundSlot14217 != null)
			{
				arguments = AtomConstants.CompoundSlot14217;
			}
			else
			{
				// Makes the proper list (EmptyStringAtom Integer7Atom) closed by Compound.nil.
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer7Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14217 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern as ApplyLeftFrameCall, with Integer6Atom cached in CompoundSlot4210.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRightFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4210 != null)
			{
				arguments = AtomConstants.CompoundSlot4210;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer6Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4210 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern, with Integer5Atom cached in CompoundSlot14205.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUpperFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14205 != null)
			{
				arguments = AtomConstants.CompoundSlot14205;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer5Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14205 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern, with Integer4Atom cached in CompoundSlot4200; used when closureid is 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLowerFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4200 != null)
			{
				arguments = AtomConstants.CompoundSlot4200;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer4Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4200 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
	}
}
