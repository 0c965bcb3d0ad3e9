/*
 * Defines three closure atoms for the Kablok runtime. They share one structure and differ only in
 * which cached argument lists they pass on. Each instance carries a closureid, and apply uses it
 * to pick one of four ApplyCase methods when called with exactly Compound.nil as arguments. The
 * chosen method extends the closure's environment with the head of PairFrame.nil. It then looks up
 * the procedure variable there and applies it to a two-element list of EmptyStringAtom and an
 * integer atom. Other argument lists fall through to a fallback that returns the empty stream,
 * returns a symbol expression as is, or throws OutOfTheLanguageException.
 */
using System;

namespace Zenletia.VBUpgrade.Closures5
{
	#region Closure class- Lambda- PairPrimitiveClosure
	/// <summary>
	/// Closure whose four cases apply the looked-up procedure to EmptyStringAtom followed by one of
	/// Integer168Atom through Integer171Atom. The closureid field, set at construction, selects the
	/// case.
	/// </summary>
	[Serializable]
	public class PairPrimitiveClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The procedure is looked up in the env argument, not in this.env, so the lookup sees
			// the frame that apply adjoined before the call.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The list (EmptyStringAtom Integer171Atom) is built on the first call and kept in a
			// static slot on AtomConstants. Every later call, from any instance, reuses that same
			// Compound object, so a change made to it by a callee would be seen by all later
			// calls.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot15119 ?? (AtomConstants.CompoundSlot15119 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer171Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The callee gets null as its expression argument plus the shared globals, and its
			// result is returned unchanged.
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Same as ApplyCase3, but caches its list in CompoundSlot5112 with Integer170Atom; apply
		/// reaches it for closureid 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot5112 ?? (AtomConstants.CompoundSlot5112 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer170Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Same shape, caching in CompoundSlot15107 with Integer169Atom; used for closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot15107 ?? (AtomConstants.CompoundSlot15107 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer169Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Same shape, caching in CompoundSlot5102 with Integer168Atom; used for closureid 0.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot5102 ?? (AtomConstants.CompoundSlot5102 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer168Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}

		/// <summary>
		/// Selects the ApplyCase that apply runs. The constructor always overwrites the default 0.
		/// The field is public, so reassigning it later changes which case runs on later calls.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is neither stored nor used: env goes to the base class and cid to
		/// closureid.
		/// </summary>
		public PairPrimitiveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Example: closureid 2 with args identical to Compound.nil runs ApplyCase2, which applies
		/// the procedure to (EmptyStringAtom Integer170Atom). Any other args take the fallback. If
		/// closureid is not 0 to 3, no branch runs, frameResult stays null and null is returned.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// res is the value returned. frameResult records the path taken: PairFrame.nil for a
			// matched empty call, theEmptyStream for rejected arguments.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameResult = null;
			// Ids are tested from 3 down to 0; each branch has the same shape and differs only in
			// which ApplyCase it calls.
			if (this.closureid == 3)
			{
				// This is a reference comparison, so only the Compound.nil singleton counts as no
				// arguments. Any other list, even an equal one, goes to the fallback.
				if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The head of PairFrame.nil is cast through object to Frame, which compiles
					// whatever getHead's declared type is and throws InvalidCastException at run
					// time if the head is not a Frame. The environment returned by adjoin is what
					// ApplyCase3 receives.
					res = ApplyCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
				}
				else
				{
					// Marks the arguments as rejected so the fallback after the dispatch decides
					// the result.
					frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				if (this.closureid == 2)
				{
					if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ApplyCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
					}
					else
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					if (this.closureid == 1)
					{
						if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						{
							frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							res = ApplyCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
						}
						else
						{
							frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						if (this.closureid == 0)
						{
							if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							{
								frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
								res = ApplyCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
							}
							else
							{
								frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
					}
				}
			}

			// The fallback runs only when frameResult is the empty stream by reference. A matched
			// call stores PairFrame.nil there, so its ApplyCase result normally stands.
			if (object.ReferenceEquals(frameResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// NilSymbol is checked first, so it yields the empty stream even if NilSymbol is
				// also a SymbolAtom.
				if (object.ReferenceEquals(exp, SymbolTable4.NilSymbol))
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol expression becomes the result itself, without evaluation.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}
					else
					{
						// Every remaining expression type is rejected with an exception that
						// carries exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((exp));
					}
				}
			}

			return res;
		}



		/// <summary>
		/// Rebinds the closure to the given environment while keeping closureid, so the copy runs
		/// the same case. Globals is passed as null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PairPrimitiveClosure(this.closureid, env, null);
		}

	}
	#endregion
	#region Closure class- Lambda- SequencePrimitiveClosure
	/// <summary>
	/// Closure built exactly like PairPrimitiveClosure. Its four cases pass EmptyStringAtom with
	/// Integer164Atom through Integer167Atom, and closureid picks the case.
	/// </summary>
	[Serializable]
	public class SequencePrimitiveClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Looked up in the adjoined env passed by apply, not in this.env.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// Built once into the static CompoundSlot15097 and shared by all later calls and
			// instances of this case.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot15097 ?? (AtomConstants.CompoundSlot15097 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer167Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The callee gets a null expression argument, and its result is returned as is.
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Variant for closureid 2: the cached list in CompoundSlot5090 holds Integer166Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot5090 ?? (AtomConstants.CompoundSlot5090 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer166Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Variant for closureid 1: the cached list in CompoundSlot15085 holds Integer165Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot15085 ?? (AtomConstants.CompoundSlot15085 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer165Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Variant for closureid 0: the cached list in CompoundSlot5080 holds Integer164Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot5080 ?? (AtomConstants.CompoundSlot5080 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer164Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}

		/// <summary>
		/// Case selector read on each apply call. Values other than 0 to 3 make apply return null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept; the globals argument is ignored.
		/// </summary>
		public SequencePrimitiveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Example: closureid 0 with args Compound.nil runs ApplyCase0, which applies the procedure
		/// to (EmptyStringAtom Integer164Atom). Non-nil args take the fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameResult = null;
			// Descends through ids 3, 2, 1, 0. Each branch differs only in the ApplyCase method it
			// calls.
			if (this.closureid == 3)
			{
				// Identity test against the Compound.nil singleton, not a length check.
				if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Casting through object defers the Frame check to run time, where a non-Frame
					// head throws InvalidCastException.
					res = ApplyCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
				}
				else
				{
					// Rejected arguments leave res null until the fallback assigns it or throws.
					frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				if (this.closureid == 2)
				{
					if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ApplyCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
					}
					else
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					if (this.closureid == 1)
					{
						if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						{
							frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							res = ApplyCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
						}
						else
						{
							frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						if (this.closureid == 0)
						{
							if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							{
								frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
								res = ApplyCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
							}
							else
							{
								frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
					}
				}
			}

			// Reached only for rejected arguments, detected by reference equality with the empty
			// stream.
			if (object.ReferenceEquals(frameResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// NilSymbol is tested before the SymbolAtom check, so it always maps to the empty
				// stream.
				if (object.ReferenceEquals(exp, SymbolTable4.NilSymbol))
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Other symbols are returned unevaluated as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}
					else
					{
						// Non-symbol expressions end the call with OutOfTheLanguageException.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((exp));
					}
				}
			}

			return res;
		}



		/// <summary>
		/// The copy keeps closureid but binds the new environment, so it runs the same case against
		/// a different scope.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SequencePrimitiveClosure(this.closureid, env, null);
		}

	}
	#endregion
	#region Closure class- Lambda- StreamPrimitiveClosure
	/// <summary>
	/// Third closure with the same structure. Its four cases pass EmptyStringAtom with
	/// Integer160Atom through Integer163Atom, and closureid picks the case.
	/// </summary>
	[Serializable]
	public class StreamPrimitiveClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The lookup goes through the env argument so the frame adjoined in apply is visible.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// Created lazily in the static CompoundSlot15075. After the first call the same list
			// object is passed every time.
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot15075 ?? (AtomConstants.CompoundSlot15075 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer163Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			// The callee gets null as its expression argument, and its result becomes this
			// closure's result.
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Variant for closureid 2, using CompoundSlot5068 and Integer162Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot5068 ?? (AtomConstants.CompoundSlot5068 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer162Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Variant for closureid 1, using CompoundSlot15063 and Integer161Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot15063 ?? (AtomConstants.CompoundSlot15063 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer161Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}
		/// <summary>
		/// Variant for closureid 0, using CompoundSlot5058 and Integer160Atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCase0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newExp = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound newArgs = AtomConstants.CompoundSlot5058 ?? (AtomConstants.CompoundSlot5058 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer160Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
			return newExp.apply(newArgs, null, globals);
		}

		/// <summary>
		/// Selects the case. Ids outside 0 to 3 match no branch in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted for signature compatibility with getcopy's call but is not stored.
		/// </summary>
		public StreamPrimitiveClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			this.closureid = cid;
		}

		/// <summary>
		/// Example: closureid 1 with args Compound.nil runs ApplyCase1, which applies the procedure
		/// to (EmptyStringAtom Integer161Atom). Any other args are rejected and handled by the
		/// fallback.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frameResult = null;
			// Same descending id chain as the other two closures.
			if (this.closureid == 3)
			{
				// Only the exact Compound.nil reference is accepted as an empty argument list.
				if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
					frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// The frame is taken from PairFrame.nil's head and adjoined to this.env. A
					// non-Frame head throws InvalidCastException at the cast.
					res = ApplyCase3(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
				}
				else
				{
					// Flags rejection; res stays null until the fallback sets it.
					frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
			}
			else
			{
				if (this.closureid == 2)
				{
					if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						res = ApplyCase2(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
					}
					else
					{
						frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					if (this.closureid == 1)
					{
						if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
						{
							frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							res = ApplyCase1(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
						}
						else
						{
							frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}
					}
					else
					{
						if (this.closureid == 0)
						{
							if (object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
							{
								frameResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
								res = ApplyCase0(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frameResult.getHead()), globals);
							}
							else
							{
								frameResult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
					}
				}
			}

			// Fallback for rejected arguments, matched by reference against the empty stream.
			if (object.ReferenceEquals(frameResult, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
			{
				// A NilSymbol expression produces the empty stream before any other check.
				if (object.ReferenceEquals(exp, SymbolTable4.NilSymbol))
				{
					res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// Any other symbol passes through unchanged as the result.
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					{
						res = exp;
					}
					else
					{
						// Everything else raises OutOfTheLanguageException carrying the offending
						// expression.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((exp));
					}
				}
			}

			return res;
		}



		/// <summary>
		/// Produces a closure with the same case bound to the supplied environment; the null
		/// globals argument is ignored by the constructor.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new StreamPrimitiveClosure(this.closureid, env, null);
		}

	}
	#endregion
}
