/*
 * Defines three closure types that each pick one of four zero-argument rules by their closureid.
 * When called with an empty argument list, a closure looks up the procedure bound to
 * SymbolTable4.ProcedureVariable in its environment and applies it to a two-element list of
 * EmptyStringAtom followed by an integer atom. apply switches on closureid to one helper, runs it
 * in the stored environment adjoined with the head of PairFrame.nil, and returns the helper's
 * result. When the arguments are not empty, apply falls back on exp instead: the empty stream for
 * NilSymbol, exp itself for any other symbol, and an OutOfTheLanguageException otherwise. The
 * argument lists are built once and kept in static AtomConstants slots, so every instance and call
 * shares them.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Closures5
{
	/// <summary>
	/// RuleStream55 covers Integer216Atom through Integer219Atom: closureid 0 maps to 216, 1 to
	/// 217, 2 to 218 and 3 to 219.
	/// </summary>
	[System.Serializable()]
	public class RuleStream55 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Reached from closureid 3, with env already extended by apply. Whatever the looked-up
		/// procedure returns, including null, passes straight back through apply, and any exception
		/// it throws is not caught here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger219(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The lookup is repeated on every call, so rebinding ProcedureVariable between calls
			// changes which procedure receives the list.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The (object) cast makes the null test a reference comparison, so no operator defined
			// on Compound takes part. Once the slot is filled, later calls from any instance reuse
			// that same list object.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot15383 != null) b = AtomConstants.CompoundSlot15383; else
			{
				// Built as nested pairs ending in Compound.nil: the outer pair holds
				// EmptyStringAtom and its tail holds Integer219Atom, giving a proper two-element
				// list.
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer219Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				; AtomConstants.CompoundSlot15383 = b;
			}
			// exp is always null here, whatever exp this closure itself received; the outer exp is
			// not forwarded.
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps as ApplyInteger219 with Integer218Atom and slot CompoundSlot5376; reached
		/// from closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger218(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot5376 != null) b = AtomConstants.CompoundSlot5376; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer218Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				// Filling the slot is what makes the null check above skip construction on later
				// calls.
				AtomConstants.CompoundSlot5376 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer217Atom and slot CompoundSlot15371; reached from closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger217(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot15371 != null) b = AtomConstants.CompoundSlot15371; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer217Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				; AtomConstants.CompoundSlot15371 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer216Atom and slot CompoundSlot5366; reached from closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger216(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot5366 != null) b = AtomConstants.CompoundSlot5366; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer216Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5366 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Selects which helper apply runs; only the values 0 to 3 have a case.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// The environment goes to the base ClosureAtom, and apply later reads it as env. Only cid
		/// is stored here; apply receives its own globals on each call.
		/// </summary>
		public RuleStream55(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Example: a RuleStream55 with closureid 2 called with Compound.nil runs ApplyInteger218
		/// and returns its result; the same closure called with a one-element list and a SymbolAtom
		/// as exp returns that symbol unchanged.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Stays null if closureid is outside 0 to 3, since no case assigns it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;
			// frame serves as a flag: PairFrame.nil when the rule matched, theEmptyStream when it
			// did not, null when no case ran.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
			switch(closureid)
			{
				case 3:
				// The doubled negation reads as args == Compound.nil, so the rule matches only a
				// call with no arguments.
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					// The head of PairFrame.nil, cast to Frame, is adjoined to the stored
					// environment, and the helper runs in the environment adjoin returns.
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger219(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					// Any non-empty args lands here, sending control to the exp fallback after the
					// switch.
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				// closureid 2 runs ApplyInteger218 on a match.
				case 2:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger218(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				// closureid 1 runs ApplyInteger217 on a match.
				case 1:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger217(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				// closureid 0 runs ApplyInteger216 on a match.
				case 0:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger216(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// Runs only when a case set frame to the empty stream, meaning args was not empty; a
			// matched rule keeps the helper's result instead.
			if (((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) != true)
			{
				// Reads as exp != NilSymbol; exp equal to NilSymbol yields the empty stream below.
				if (((exp == SymbolTable4.NilSymbol)) != true)
				{
					// Anything that is not a SymbolAtom raises the exception carrying exp, and a
					// null exp does too, because a null reference never passes an is test.
					if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) != true)
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					else
					{
						retVal = exp;
					}
				}
				else
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Can be null when closureid has no case or when the called procedure returned null.
			return retVal;
		}
		
		/// <summary>
		/// Builds a fresh closure with the same closureid bound to the given env; globals is passed
		/// as null because the constructor does not keep it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleStream55(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same shape as RuleStream55 for Integer212Atom through Integer215Atom: closureid 0 maps to
	/// 212, 1 to 213, 2 to 214 and 3 to 215, each helper with its own AtomConstants slot.
	/// </summary>
	[System.Serializable()]
	public class RuleStream54 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the procedure bound to ProcedureVariable to the list (EmptyStringAtom
		/// Integer215Atom), with a null exp; reached from closureid 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger215(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The slot is a static on AtomConstants rather than on this class, so whatever list
			// already fills it is what gets passed here.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot15361 != null) b = AtomConstants.CompoundSlot15361; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer215Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				; AtomConstants.CompoundSlot15361 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer214Atom and slot CompoundSlot5354; reached from closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger214(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot5354 != null) b = AtomConstants.CompoundSlot5354; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer214Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5354 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer213Atom and slot CompoundSlot15349; reached from closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger213(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot15349 != null) b = AtomConstants.CompoundSlot15349; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer213Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				; AtomConstants.CompoundSlot15349 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer212Atom and slot CompoundSlot5344; reached from closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger212(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot5344 != null) b = AtomConstants.CompoundSlot5344; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer212Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5344 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Chooses the helper in apply; values outside 0 to 3 leave both apply results null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Stores only cid; env goes to the base class and is read by apply.
		/// </summary>
		public RuleStream54(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Example: closureid 0 with Compound.nil as args runs ApplyInteger212; with non-empty args
		/// and NilSymbol as exp it returns the empty stream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
			switch(closureid)
			{
				case 3:
				// True only for an empty argument list.
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The helper runs in the stored environment adjoined with the head of
					// PairFrame.nil.
					retVal = ApplyInteger215(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					// Marks a non-match so the exp fallback below runs.
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 2:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger214(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 1:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger213(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 0:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger212(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// Entered only after a non-match; a matched rule returns the helper's result
			// untouched.
			if (((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) != true)
			{
				if (((exp == SymbolTable4.NilSymbol)) != true)
				{
					if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) != true)
					{
						// Raised for any exp that is neither NilSymbol nor a SymbolAtom, null
						// included.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					else
					{
						retVal = exp;
					}
				}
				else
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			return retVal;
		}
		
		/// <summary>
		/// Copies keep closureid but bind to the new env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleStream54(closureid, env, null);
		}
	}
	
	/// <summary>
	/// Same shape again for Integer208Atom through Integer211Atom: closureid 0 maps to 208, 1 to
	/// 209, 2 to 210 and 3 to 211.
	/// </summary>
	[System.Serializable()]
	public class RuleStream53 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Applies the ProcedureVariable procedure to (EmptyStringAtom Integer211Atom), building
		/// that list into CompoundSlot15339 on first use; reached from closureid 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger211(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot15339 != null) b = AtomConstants.CompoundSlot15339; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer211Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				; AtomConstants.CompoundSlot15339 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer210Atom and slot CompoundSlot5332; reached from closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger210(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot5332 != null) b = AtomConstants.CompoundSlot5332; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer210Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5332 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer209Atom and slot CompoundSlot15327; reached from closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger209(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot15327 != null) b = AtomConstants.CompoundSlot15327; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer209Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				; AtomConstants.CompoundSlot15327 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Same steps with Integer208Atom and slot CompoundSlot5322; reached from closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInteger208(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound b; if ((object) AtomConstants.CompoundSlot5322 != null) b = AtomConstants.CompoundSlot5322; else
			{
				b = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomConstants.Integer208Atom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
				AtomConstants.CompoundSlot5322 = b;
			}
			return a.apply(b, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}

		/// <summary>
		/// Selects the helper; only 0 to 3 are handled.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Keeps cid and hands env to the base class.
		/// </summary>
		public RuleStream53(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
				base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Example: closureid 1 with Compound.nil runs ApplyInteger209; with non-empty args and a
		/// non-symbol exp it throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame=null;
			switch(closureid)
			{
				case 3:
				// Matches only when args is Compound.nil.
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Adjoins the head of PairFrame.nil to the stored environment before the
					// lookup inside the helper.
					retVal = ApplyInteger211(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 2:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger210(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 1:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger209(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 0:
				if (((args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) != true)
				{
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					retVal = ApplyInteger208(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frame.getHead()), globals);
				}
				else
				{
					frame = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// Runs only when the matching case set frame to the empty stream.
			if (((frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) != true)
			{
				if (((exp == SymbolTable4.NilSymbol)) != true)
				{
					if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) != true)
					{
						// Carries exp itself, so the caller sees the value that fell outside the
						// accepted forms.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
					else
					{
						retVal = exp;
					}
				}
				else
				{
					retVal = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			// Either the helper's result, exp, the empty stream, or null when no case ran.
			return retVal;
		}
		
		/// <summary>
		/// Rebinds the same rule to a new environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new RuleStream53(closureid, env, null);
		}
	}
}
