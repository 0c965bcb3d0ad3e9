/*
 * Implements a closure with four fixed behaviours chosen by closureid. When called with exactly
 * Compound.nil as its arguments, it extends its captured environment with the head of
 * PairFrame.nil. It then looks up SymbolTable4.ProcedureVariable there and calls that procedure
 * with a two-item list of AtomConstants.EmptyStringAtom and one of Integer12Atom to Integer15Atom.
 * Any other argument list skips the call: exp comes back if it is a symbol, SymbolTable4.NilSymbol
 * becomes the empty stream, and anything else throws OutOfTheLanguageException. Each argument list
 * is built once and kept in a static AtomConstants slot, so all instances share it.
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
	/// Serializable closure atom whose behaviour depends only on closureid and on the environment
	/// handed to the base constructor, which apply reads back as env.
	/// </summary>
	[System.SerializableAttribute()]
	public class FirstSelectorClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
        /// <summary>
        /// Selects the branch of apply: 3 calls ApplyLeftFrameCall, 2 ApplyRightFrameCall, 1
        /// ApplyUpperFrameCall and 0 ApplyLowerFrameCall. Any other value matches no case, so
        /// frames stays null, the fallback is skipped and apply returns null.
        /// </summary>
        public int closureid = 0;
		
		
		/// <summary>
		/// Only cid and env are kept; globals is not stored, so apply uses the globals passed to
		/// each call.
		/// </summary>
		public FirstSelectorClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
            closureid = cid;
		}
		
		/// <summary>
		/// result carries the called procedure's value on the nil-argument path. frames doubles as
		/// a flag: it is set to KStream.theEmptyStream only when args is not Compound.nil, and that
		/// sends control to the symbol checks after the switch.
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
					// This is a reference-identity test, not a structural one: an empty list that
					// is a different object from Compound.nil counts as a mismatch and takes the
					// fallback path.
					mismatch = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					if (!mismatch)
					{
						frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The procedure is looked up in env extended by the head of PairFrame.nil,
						// cast to Frame, rather than in env itself.
						result = ApplyLeftFrameCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) ((object) frames.getHead())), globals);
					}
					else
					{
						// After the switch, only this exact value leads into the exp checks.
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

			// Reached with result still null whenever args was not Compound.nil; result is then
			// derived from exp.
			mismatch = !((object) frames == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!mismatch)
			{
			    // This identity check runs before the SymbolAtom test, so NilSymbol yields the
			    // empty stream even if it would also pass that test.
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
						// Any other symbol is handed back unchanged.
						result = exp;
					}
					else
					{
						// Anything that is neither NilSymbol nor a SymbolAtom is rejected here.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			// Example: closureid 2 with args Compound.nil returns whatever the looked-up procedure
			// returns for (EmptyStringAtom Integer14Atom); closureid 7 returns null for any input.
			return result;
		}
		
		/// <summary>
		/// Rebinds the same closureid to a new environment; passing null for globals loses nothing
		/// because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new FirstSelectorClosure(closureid, env, null);
		}


		/// <summary>
		/// Applies the procedure bound to SymbolTable4.ProcedureVariable in the given environment
		/// to a fixed two-item list, passing null as exp, and returns its result directly.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLeftFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			// Lazy cache: the first call builds the list and stores it in the static
			// CompoundSlot14261. Later calls from any instance reuse that same object, so a change
			// the callee makes to it would be seen by every later call. A slot already filled
			// elsewhere is used as it is.
			if (AtomConstants.CompoundSlot14261 != null)
			{
				arguments = AtomConstants.CompoundSlot14261;
			}
			else
			{
				// Builds the proper list (EmptyStringAtom Integer15Atom), ending in Compound.nil.
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer15Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14261 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern as ApplyLeftFrameCall, using Integer14Atom cached in CompoundSlot4254.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRightFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4254 != null)
			{
				arguments = AtomConstants.CompoundSlot4254;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer14Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4254 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern, using Integer13Atom cached in CompoundSlot14249.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyUpperFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot14249 != null)
			{
				arguments = AtomConstants.CompoundSlot14249;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer13Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot14249 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Same pattern, using Integer12Atom cached in CompoundSlot4244; this is the branch taken
		/// for closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLowerFrameCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound arguments;
			if (AtomConstants.CompoundSlot4244 != null)
			{
				arguments = AtomConstants.CompoundSlot4244;
			}
			else
			{
				arguments = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer12Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot4244 = arguments;
			}
			return procedure.apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) arguments, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
	}
}
