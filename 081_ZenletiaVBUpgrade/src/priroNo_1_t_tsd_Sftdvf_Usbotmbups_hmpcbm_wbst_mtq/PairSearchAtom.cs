/*
 * Implements four closures in one ClosureAtom, chosen by closureid in apply: id 2 takes one
 * argument, and ids 0, 1 and 3 take none. Id 2 binds its argument to m676 and computes m674 from
 * z1675 and z1653. When z1683 accepts that m674, id 2 extends the m654 list, replaces m652 with
 * m678 applied to OneValue and m652, and rebuilds m674. Id 1 resets z1653 and m654, the state that
 * id 2 reads and extends.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using SymbolTable2 = Zenletia.VBUpgrade.Interpreter2.SymbolTable2;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_hmpcbm_wbst_mtq
{
	[System.Serializable]
	public class PairSearchAtom : ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs; getcopy keeps it.
		/// </summary>
		public int closureid = 0;

		public PairSearchAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		public Flowable LookupDefault(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m648);
		}
		
		public Flowable BindHeadAsPrimary(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
				// Exactly one argument is accepted: (x) binds x to m676, while () or (x y) return
				// the empty stream.
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					{
						frame = frame.addBinding(new Binding(SymbolTable2.m676, (Flowable)exp.car));
						return frame;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// ExtendAccumulator runs only on a non-FALSE head from z1683, and its result is dropped.
		/// m674 is looked up again, so any reassignment is what gets returned.
		/// </summary>
		public Flowable CheckNegatedTest(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m674, env.lookupVariable(SymbolTable2.z1675).apply(env.lookupVariable(SymbolTable2.m676).crossCons(env.lookupVariable(SymbolTable2.z1653).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((object)env.lookupVariable(SymbolTable2.z1683).apply(env.lookupVariable(SymbolTable2.m674).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : ExtendAccumulator(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m674);
		}
		
		public Flowable ExtendAccumulator(Environment env, Globals globals)
		{
			// crossAppend joins m654 with the one-element list of m676 before m412 is applied.
			env.setVariable(SymbolTable2.m654, env.lookupVariable(SymbolTable2.m412).apply(env.lookupVariable(SymbolTable2.m654).crossAppend(env.lookupVariable(SymbolTable2.m676).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// m652 is read and replaced in one step, so each call feeds the previous value into
			// m678 together with OneValue.
			env.setVariable(SymbolTable2.m652, env.lookupVariable(SymbolTable2.m678).apply(((Sexp)UpgradeAtomTable.OneValue).crossCons(env.lookupVariable(SymbolTable2.m652).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Uses the m652 value just set, so this line must stay after the one above.
			env.setVariable(SymbolTable2.m674, env.lookupVariable(SymbolTable2.z1679).apply(((Sexp)UpgradeAtomTable.HelpComponentKey).crossCons(env.lookupVariable(SymbolTable2.z1681).apply(env.lookupVariable(SymbolTable2.m652).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Returns m682 applied to m676, z1653 and the new m674; CheckNegatedTest ignores this
			// value.
			return env.lookupVariable(SymbolTable2.m682).apply(env.lookupVariable(SymbolTable2.m676).crossCons(env.lookupVariable(SymbolTable2.z1653).crossCons(env.lookupVariable(SymbolTable2.m674).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Assigns fresh no-argument results of m422 and m412, and returns the value of the second
		/// setVariable.
		/// </summary>
		public Flowable InitializeState(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.z1653, env.lookupVariable(SymbolTable2.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.setVariable(SymbolTable2.m654, env.lookupVariable(SymbolTable2.m412).apply(Compound.nil, null, globals));
		}
		
		public Flowable ProcessNextItem(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolTable2.m406).apply(env.lookupVariable(SymbolTable2.z1407).apply(Compound.nil, null, globals).crossCons(((Sexp)UpgradeAtomTable.OneValue).crossCons(Compound.nil)), null, globals);
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				// Ids 3, 1 and 0 accept only an empty argument list and run with an empty
				// PairFrame adjoined.
				case 3:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = LookupDefault(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
				case 2:
					frame = BindHeadAsPrimary(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = CheckNegatedTest(env.adjoin((Frame)(object)frame.getHead()), globals);
					break;
				case 1:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = InitializeState(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = ProcessNextItem(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
			}
			// On an arity mismatch, m1056 yields the empty stream, another SymbolAtom is returned
			// unchanged, and anything else throws OutOfTheLanguageException.
			if (frame == KStream.theEmptyStream)
			{
				if (exp == SymbolTable2.m1056)
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		/// <summary>
		/// Same id, new environment; the constructor ignores globals.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new PairSearchAtom(closureid, env, null);
		}
	}
}
