/*
 * Provides four closures that differ only in closureid, which selects the branch taken in apply.
 * When applied to an empty argument list, a closure adjoins the head of PairFrame.nil to the
 * inherited env and passes that environment to its resolver. The resolver looks up
 * SymbolTable4.ProcedureVariable and applies the procedure it finds to a cached two-element list:
 * EmptyStringAtom followed by one of Integer360Atom through Integer363Atom. When applied to any
 * other argument list, apply skips the resolvers and checks exp instead, returning the empty
 * stream, returning exp itself, or throwing.
 */
namespace Zenletia.VBUpgrade.Closures5
{
	using System;

	[System.Serializable()]
	public class CxrClosureAtomOne : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: 3, 2, 1 and 0 map to the First, Second, Third and Fourth
		/// resolvers. Any other value matches no case, so result stays null and apply returns null.
		/// </summary>
		public int closureid=0;

		/// <summary>
		/// Only env reaches the base class and globals is never stored, which is why getcopy can
		/// pass null for it.
		/// </summary>
		public CxrClosureAtomOne(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid=cid;
		}

		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable new_env = null;

			switch (closureid)
			{
				case 3:
					// Only the empty list matches, so these closures take no parameters. A
					// non-empty args sets new_env to theEmptyStream, which triggers the check
					// after the switch.
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						// new_env serves two roles: here its head, cast to Frame, is the frame
						// adjoined to env for the resolver, and after the switch it is compared
						// with theEmptyStream to decide whether the fallback runs.
						result = ResolveFirstHeadPairOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 2:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveSecondHeadPairOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 1:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveThirdHeadPairOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
				case 0:
					if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
					{
						new_env = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
						result = ResolveFourthHeadPairOne(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) new_env.getHead()), globals);
					}
					else
						new_env = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					break;
			}

			// This fallback handles a call made with arguments. If exp equals
			// SymbolTable4.NilSymbol the result is the empty stream, any other SymbolAtom is
			// returned unchanged, and anything else raises OutOfTheLanguageException carrying exp.
			// For example, closureid 2 applied to a one-element list with a symbol as exp returns
			// that symbol without calling ResolveSecondHeadPairOne.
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
		/// Builds a closure with the same closureid over a different environment. The copy reaches
		/// the same resolver but looks ProcedureVariable up through the new env.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new CxrClosureAtomOne(closureid, env, null);
		}

		/// <summary>
		/// Looks ProcedureVariable up in the environment that apply built, so whichever binding is
		/// visible there is the one called. The arguments are EmptyStringAtom then Integer363Atom,
		/// and exp is passed as null.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstHeadPairOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The list is built on the first call and stored in AtomConstants.CompoundSlot16175.
			// Later calls, from any instance, reuse that same Compound.
			return (value_found1.apply(AtomConstants.CompoundSlot16175!=null ? AtomConstants.CompoundSlot16175 : (AtomConstants.CompoundSlot16175 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer363Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSecondHeadPairOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot6168!=null ? AtomConstants.CompoundSlot6168 : (AtomConstants.CompoundSlot6168 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer362Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveThirdHeadPairOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot16163!=null ? AtomConstants.CompoundSlot16163 : (AtomConstants.CompoundSlot16163 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer361Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

		/// <summary>
		/// Reached for closureid 0; it follows the same pattern, with Integer360Atom in a list
		/// cached in CompoundSlot6158.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFourthHeadPairOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value_found1;
			value_found1 = env.lookupVariable(SymbolTable4.ProcedureVariable);
			return (value_found1.apply(AtomConstants.CompoundSlot6158!=null ? AtomConstants.CompoundSlot6158 : (AtomConstants.CompoundSlot6158 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.EmptyStringAtom, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(AtomConstants.Integer360Atom, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals));
		}

	}
}
