/*
 * Three serializable closure classes, each holding a closure id from 0 to 3 that picks one of four
 * bodies when the closure is applied. A call with an empty argument list extends the captured
 * environment with a frame. It then looks up SymbolTable4.ProcedureVariable there and applies it
 * to a two-element list of EmptyStringAtom and an integer atom chosen by class and id. A call with
 * any arguments falls back on exp: NilSymbol yields the empty stream, another symbol is returned
 * as is, and anything else throws OutOfTheLanguageException. getcopy rebinds the same id to a new
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.Closures5
{

	/// <summary>
	/// RuleStream67's four bodies pass Integer264Atom through Integer267Atom for ids 0 through 3.
	/// </summary>
	[Serializable]
	public class RuleStream67 : ClosureAtom
	{
		/// <summary>
		/// Body for id 3. The procedure is looked up in env on every call, so whatever
		/// ProcedureVariable is bound to at that moment is what gets applied; exp is passed as
		/// null, and the callee's result is returned unchanged.
		/// </summary>
		public Flowable ApplyCase3(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The ?? returns the list already stored in the slot and builds it only while the slot
			// is still null, storing it so later calls reuse that same Compound; the list is
			// EmptyStringAtom then Integer267Atom, ended by Compound.nil.
			Compound newcall_6 = AtomConstants.CompoundSlot15647 ?? (AtomConstants.CompoundSlot15647 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer267Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase2(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot5640 ?? (AtomConstants.CompoundSlot5640 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer266Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase1(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot15635 ?? (AtomConstants.CompoundSlot15635 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer265Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase0(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot5630 ?? (AtomConstants.CompoundSlot5630 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer264Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		/// <summary>
		/// Selects which ApplyCase body apply runs; a value outside 0 to 3 matches no case in the
		/// switch, so envs_4 stays null, the exp fallback is not entered, and apply returns null.
		/// </summary>
		public int closureid = 0;
		public RuleStream67(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
		/// <summary>
		/// result_3 carries the body's answer, and envs_4 records the match: theEmptyStream means
		/// the arguments did not fit and exp must decide the result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result_3 = null;
			Flowable envs_4 = null;
			switch (closureid) {
				// Example: with closureid 2 and args equal to Compound.nil, case 2 runs
				// ApplyCase2, which applies the procedure to EmptyStringAtom and Integer266Atom,
				// and that call's value becomes result_3.
				case 3:
					// The body takes no parameters, so only the empty argument list fits; the test
					// compares the reference with Compound.nil.
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						// The head of PairFrame.nil, cast to Frame, is adjoined to the captured
						// env, and the body runs in that extended environment.
						result_3 = ApplyCase3(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						// Any non-empty argument list is a mismatch, and the check after the
						// switch chooses the result from exp.
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase2(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase1(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase0(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
			}
			// Reached only on a mismatch. For example, with args holding one element, an exp of
			// NilSymbol gives theEmptyStream, some other SymbolAtom is handed back unchanged, and
			// a non-symbol throws with exp attached.
			if ((envs_4 == KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					result_3 = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					result_3 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result_3;
		}
		/// <summary>
		/// Keeps the closure id and binds the given environment; the constructor reads only cid and
		/// env, so passing null for globals drops nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleStream67(closureid, env, null);
		}
	}
	/// <summary>
	/// RuleStream66 works like RuleStream67 but passes Integer260Atom through Integer263Atom for
	/// ids 0 through 3, each list cached in its own AtomConstants slot.
	/// </summary>
	[Serializable]
	public class RuleStream66 : ClosureAtom
	{
		public Flowable ApplyCase3(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot15625 ?? (AtomConstants.CompoundSlot15625 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer263Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase2(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot5618 ?? (AtomConstants.CompoundSlot5618 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer262Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase1(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot15613 ?? (AtomConstants.CompoundSlot15613 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer261Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase0(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// Id 0 of this class applies the procedure to EmptyStringAtom and Integer260Atom,
			// building that list only on the first call.
			Compound newcall_6 = AtomConstants.CompoundSlot5608 ?? (AtomConstants.CompoundSlot5608 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer260Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public int closureid = 0;
		public RuleStream66(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
		/// <summary>
		/// Same dispatch as RuleStream67: an empty argument list runs the body for closureid, and
		/// any other list falls through to the exp check.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result_3 = null;
			Flowable envs_4 = null;
			switch (closureid) {
				case 3:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase3(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase2(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase1(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase0(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
			}
			// A non-empty argument list with an exp that is neither NilSymbol nor a SymbolAtom
			// ends in OutOfTheLanguageException.
			if ((envs_4 == KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					result_3 = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					result_3 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result_3;
		}
		/// <summary>
		/// The copy keeps closureid, so it runs the same body against the new environment's
		/// ProcedureVariable binding.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleStream66(closureid, env, null);
		}
	}
	/// <summary>
	/// RuleStream65 repeats the scheme with Integer256Atom through Integer259Atom for ids 0 through
	/// 3.
	/// </summary>
	[Serializable]
	public class RuleStream65 : ClosureAtom
	{
		public Flowable ApplyCase3(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot15603 ?? (AtomConstants.CompoundSlot15603 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer259Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase2(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot5596 ?? (AtomConstants.CompoundSlot5596 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer258Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase1(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound newcall_6 = AtomConstants.CompoundSlot15591 ?? (AtomConstants.CompoundSlot15591 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer257Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public Flowable ApplyCase0(Environment env, Globals globals)
		{
			Flowable three_5 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The list holding Integer256Atom goes into CompoundSlot5586 the first time id 0 runs
			// and is reused after that.
			Compound newcall_6 = AtomConstants.CompoundSlot5586 ?? (AtomConstants.CompoundSlot5586 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer256Atom, Compound.nil)));
			return three_5.apply(newcall_6, null, globals);
		}
		public int closureid = 0;
		public RuleStream65(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
		/// <summary>
		/// An empty argument list gives the procedure's result for this id; otherwise the result
		/// comes from exp alone.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result_3 = null;
			Flowable envs_4 = null;
			switch (closureid) {
				case 3:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase3(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase2(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 1:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase1(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
				case 0:
					if ((args == Compound.nil))
					{
						envs_4 = PairFrame.nil;
						result_3 = ApplyCase0(env.adjoin((Frame)envs_4.getHead()), globals);
					}
					else
					{
						envs_4 = KStream.theEmptyStream;
					}
					break;
			}
			// NilSymbol is tested before the SymbolAtom check, so it always yields the empty
			// stream rather than being returned itself.
			if ((envs_4 == KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					result_3 = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					result_3 = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result_3;
		}
		/// <summary>
		/// Builds a fresh instance instead of mutating this one, so this closure keeps its own
		/// environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleStream65(closureid, env, null);
		}
	}
}
