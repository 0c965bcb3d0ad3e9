/*
 * Defines four zero-argument closures that share one apply and are told apart by closureid. If
 * args is the empty list, apply adjoins the head of PairFrame.nil to the inherited env and calls a
 * resolver. That resolver applies the procedure bound to SymbolTable4.ProcedureVariable to a
 * cached list of EmptyStringAtom followed by an integer atom from Integer356Atom to
 * Integer359Atom. If args is not empty, apply returns a value chosen from exp or throws, without
 * calling any resolver.
 */
namespace Zenletia.VBUpgrade.Closures5
{
	using System;

	[System.Serializable()]
	public class CxrClosureAtomTwo : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The branch key for apply: 3 goes to ResolveFirstTailPairTwo, 2 to Second, 1 to Third and
		/// 0 to Fourth, and any other value makes apply return null.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// globals is accepted but unused; only env is handed to the base constructor.
		/// </summary>
		public CxrClosureAtomTwo(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid=cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_env = null;

			// Each case does the same test on args and differs only in which resolver it calls.
			switch (closureid)
			{
				case 3:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The adjoined frame is the head of PairFrame.nil, cast to Frame, and the
						// extended environment is what the resolver searches for
						// ProcedureVariable.
						result = ResolveFirstTailPairTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveSecondTailPairTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveThirdTailPairTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveFourthTailPairTwo(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}

			// new_env equals theEmptyStream only after a call that supplied arguments. For
			// example, closureid 1 with args holding one element and a SymbolAtom as exp returns
			// exp as is.
			if (new_env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// NilSymbol maps to the empty stream; any non-symbol exp ends the call with
				// OutOfTheLanguageException.
				if (exp == SymbolTable4.NilSymbol)
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else
				{
					if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
						result = exp;
					else
						throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
				}
			}

			return result;
		}

		/// <summary>
		/// Rebinds the closure to another environment while keeping closureid, so the resolver and
		/// its argument list stay the same.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CxrClosureAtomTwo(closureid, env, null);
		}

		/// <summary>
		/// Resolves ProcedureVariable through the environment built in apply and calls it with
		/// EmptyStringAtom and Integer359Atom, passing null as exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstTailPairTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// CompoundSlot16153 is filled on first use and then shared by all later calls, so the
			// list is built once rather than per call.
			return (value_found1.apply(AtomConstants.CompoundSlot16153!=null ? AtomConstants.CompoundSlot16153 : (AtomConstants.CompoundSlot16153 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer359Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondTailPairTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot6146!=null ? AtomConstants.CompoundSlot6146 : (AtomConstants.CompoundSlot6146 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer358Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdTailPairTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot16141!=null ? AtomConstants.CompoundSlot16141 : (AtomConstants.CompoundSlot16141 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer357Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		/// <summary>
		/// Handles closureid 0 and follows the same pattern, with Integer356Atom cached in
		/// CompoundSlot6136.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthTailPairTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot6136!=null ? AtomConstants.CompoundSlot6136 : (AtomConstants.CompoundSlot6136 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer356Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

	}
}
