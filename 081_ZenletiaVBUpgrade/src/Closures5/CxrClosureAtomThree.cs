/*
 * Implements four parameterless closures chosen by closureid, with the same dispatch and fallback
 * rules as the other closure classes here. For an empty argument list, apply extends the inherited
 * env with the head of PairFrame.nil and hands it to one of four resolvers. Each resolver looks up
 * SymbolTable4.ProcedureVariable and applies it to a lazily built, shared list of EmptyStringAtom
 * and an integer atom from Integer352Atom to Integer355Atom. For a non-empty argument list, the
 * result depends only on exp: the empty stream for NilSymbol, exp itself for any other symbol, and
 * an exception otherwise.
 */
namespace Zenletia.VBUpgrade.Closures5
{
	using System;

	[System.Serializable()]
	public class CxrClosureAtomThree : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Set once by the constructor and copied by getcopy. The value 3 reaches
		/// ResolveFirstNestedPairThree and 0 reaches ResolveFourthNestedPairThree, and values
		/// outside 0 to 3 make apply return null.
		/// </summary>
		public int closureid=0;

		public CxrClosureAtomThree(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid=cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// new_env starts as null, so an id that no case handles leaves both the resolver call
			// and the fallback unrun.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_env = null;

			switch (closureid)
			{
				case 3:
					// Compound.nil stands for a call with no arguments; only that form runs the
					// resolver, while every other args selects the exp-based fallback.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// The resolver gets env adjoined with the head of PairFrame.nil, not env
						// itself, so its lookup goes through that added frame first.
						result = ResolveFirstNestedPairThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveSecondNestedPairThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveThirdNestedPairThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveFourthNestedPairThree(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}

			// This branch is reached only when the switch found arguments. As a trace, closureid 0
			// applied to a two-element list with exp equal to NilSymbol returns theEmptyStream,
			// while a non-symbol exp throws OutOfTheLanguageException.
			if (new_env == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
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
		/// The copy keeps closureid but binds the supplied environment. globals is null because the
		/// constructor ignores it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CxrClosureAtomThree(closureid, env, null);
		}

		/// <summary>
		/// The procedure is found by name at call time, so the result depends on what
		/// ProcedureVariable is bound to in the environment passed in. It receives EmptyStringAtom
		/// and Integer355Atom, with a null exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstNestedPairThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The first call fills AtomConstants.CompoundSlot16131, and every later call from any
			// instance passes the same list object.
			return (value_found1.apply(AtomConstants.CompoundSlot16131!=null ? AtomConstants.CompoundSlot16131 : (AtomConstants.CompoundSlot16131 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer355Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondNestedPairThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot6124!=null ? AtomConstants.CompoundSlot6124 : (AtomConstants.CompoundSlot6124 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer354Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdNestedPairThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot16119!=null ? AtomConstants.CompoundSlot16119 : (AtomConstants.CompoundSlot16119 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer353Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		/// <summary>
		/// Used when closureid is 0; it is identical in shape to the other resolvers but sends
		/// Integer352Atom through CompoundSlot6114.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthNestedPairThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot6114!=null ? AtomConstants.CompoundSlot6114 : (AtomConstants.CompoundSlot6114 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer352Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

	}
}
