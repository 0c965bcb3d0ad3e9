/*
 * Dispatches an apply call on a stored closure id to one of four operator methods. Each operator
 * looks up the procedure variable in an extended environment and applies that procedure to a
 * cached two-element list of an empty-string atom and an integer atom. An operator runs only when
 * apply receives the nil argument list. With any other arguments the result comes from exp
 * instead: the empty stream for the nil symbol, exp itself for any other symbol atom, and an
 * OutOfTheLanguageException otherwise.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Closures5;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures5
{
	[Serializable()]
	public class StreamClosureAtomB : ClosureAtom
	{
		public Flowable RunFifthOperator(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			// The list is created on first use and stored in AtomConstants.CompoundSlot16615, so
			// every later call reuses the same Compound, and a change to it would show up in all
			// of them.
			Compound arguments = ((((AtomConstants.CompoundSlot16615) != null)) ? ((AtomConstants.CompoundSlot16615)) : ((AtomConstants.CompoundSlot16615 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer443Atom, Compound.nil)))));
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable RunSixthOperator(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound arguments = ((((AtomConstants.CompoundSlot6608) != null)) ? ((AtomConstants.CompoundSlot6608)) : ((AtomConstants.CompoundSlot6608 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer442Atom, Compound.nil)))));
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable RunSeventhOperator(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound arguments = ((((AtomConstants.CompoundSlot16603) != null)) ? ((AtomConstants.CompoundSlot16603)) : ((AtomConstants.CompoundSlot16603 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer441Atom, Compound.nil)))));
			return procedure.apply(arguments, null, globals);
		}
		
		public Flowable RunEighthOperator(Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
			Compound arguments = ((((AtomConstants.CompoundSlot6598) != null)) ? ((AtomConstants.CompoundSlot6598)) : ((AtomConstants.CompoundSlot6598 = new Compound(AtomConstants.EmptyStringAtom, new Compound(AtomConstants.Integer440Atom, Compound.nil)))));
			return procedure.apply(arguments, null, globals);
		}
		
		/// <summary>
		/// Chooses the operator in apply: 3 runs RunFifthOperator, 2 RunSixthOperator, 1
		/// RunSeventhOperator and 0 RunEighthOperator. Any other id matches no case, so apply
		/// returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The constructor does not read globals, which is why getcopy can pass null for it.
		/// </summary>
		public StreamClosureAtomB(int cid, Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		public override Flowable apply(Compound args, Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable retFlow = null;
			// Stays null when no case matches. Set to the empty stream, it means arguments were
			// given, and the exp fallback after the switch decides the result.
			Flowable predFlows = null;
			switch (closureid)
			{
				case 3:
				{
					// Example: closureid 2 with args nil reaches the case below this one, calls
					// RunSixthOperator and sets predFlows to PairFrame.nil, so the fallback is
					// skipped.
					if ((args == Compound.nil))
					{
						predFlows = PairFrame.nil;
						// The operator sees the closure's environment adjoined with the head of
						// PairFrame.nil, cast to Frame.
						retFlow = RunFifthOperator(env.adjoin((Frame)predFlows.getHead()), globals);
					}
					else
					{
						predFlows = KStream.theEmptyStream;
					}
					break;
				}
				case 2:
				{
					if ((args == Compound.nil))
					{
						predFlows = PairFrame.nil;
						retFlow = RunSixthOperator(env.adjoin((Frame)predFlows.getHead()), globals);
					}
					else
					{
						predFlows = KStream.theEmptyStream;
					}
					break;
				}
				case 1:
				{
					if ((args == Compound.nil))
					{
						predFlows = PairFrame.nil;
						retFlow = RunSeventhOperator(env.adjoin((Frame)predFlows.getHead()), globals);
					}
					else
					{
						predFlows = KStream.theEmptyStream;
					}
					break;
				}
				case 0:
				{
					if ((args == Compound.nil))
					{
						predFlows = PairFrame.nil;
						retFlow = RunEighthOperator(env.adjoin((Frame)predFlows.getHead()), globals);
					}
					else
					{
						predFlows = KStream.theEmptyStream;
					}
					break;
				}
			}
			// Example: non-nil args with exp as the nil symbol give the empty stream, and exp as
			// any other symbol atom is returned unchanged.
			if ((predFlows == KStream.theEmptyStream))
			{
				if ((exp == SymbolTable4.NilSymbol))
				{
					retFlow = KStream.theEmptyStream;
				}
				else
				{
					if ((exp is SymbolAtom))
					{
						retFlow = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return retFlow;
		}
		
		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps the closure id but is bound to the given environment.
			return new StreamClosureAtomB(closureid, env, null);
		}
	}
}
