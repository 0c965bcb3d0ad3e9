/*
 * Implements four closures in one ClosureAtom, chosen by closureid in apply: ids 2 and 3 take one
 * argument, and ids 0 and 1 take none. Each body runs in the captured environment adjoined with
 * the argument's frame. It works by looking up procedures by symbol and applying them to lists
 * built with crossCons. Id 2 installs an id-3 closure as z1703 and may continue into RecurseStep,
 * which calls that closure and so reaches CheckAndExtend. Id 1 reassigns the variables that
 * RecurseStep reads.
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
	public class ListSearchAtom : ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs; getcopy keeps it.
		/// </summary>
		public int closureid = 0;

		public ListSearchAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// For args (x), cdr is nil, so x is bound to z1715. Both () and (x y) yield the empty
		/// stream, which apply treats as an arity mismatch.
		/// </summary>
		public Flowable BindHeadAsPrimary(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
				if (exp != Compound.nil && exp.cdr == Compound.nil)
				{
					{
						frame = frame.addBinding(new Binding(SymbolTable2.z1715, (Flowable)exp.car));
						return frame;
					}
				}
				else
				{
					return KStream.theEmptyStream;
				}
			
		}
		
		/// <summary>
		/// z1703 is defined as an id-3 closure before RecurseStep can call it. RecurseStep runs
		/// only when z1683 applied to m674 yields a head other than the FALSE object, and its
		/// return value is dropped.
		/// </summary>
		public Flowable RunForwardPass(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.z1703, new ListSearchAtom(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m676, MUtils.the_sexecuting(SymbolTable2.m714, env.lookupVariable(SymbolTable2.m606)).apply(env.lookupVariable(SymbolTable2.z1715).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m674, env.lookupVariable(SymbolTable2.z1675).apply(env.lookupVariable(SymbolTable2.m676).crossCons(env.lookupVariable(SymbolTable2.z1695).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((object)env.lookupVariable(SymbolTable2.z1683).apply(env.lookupVariable(SymbolTable2.m674).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (Flowable)Globals.TRUE : RecurseStep(env, globals)).forceAllSolutions();
			// Looked up again, so this is the m674 that RecurseStep may have reassigned.
			return env.lookupVariable(SymbolTable2.m674);
		}
		
		/// <summary>
		/// Reads m676, z1715 and z1703, so it relies on RunForwardPass having defined them.
		/// </summary>
		public Flowable RecurseStep(Environment env, Globals globals)
		{
			// crossAppend joins m696 with the one-element list of m676 before m412 is applied.
			env.setVariable(SymbolTable2.m696, env.lookupVariable(SymbolTable2.m412).apply(env.lookupVariable(SymbolTable2.m696).crossAppend(env.lookupVariable(SymbolTable2.m676).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Calling z1703 runs CheckAndExtend on m676.
			env.setVariable(SymbolTable2.m674, env.lookupVariable(SymbolTable2.z1679).apply(((Sexp)UpgradeAtomTable.CtxPrefixKey).crossCons(env.lookupVariable(SymbolTable2.z1703).apply(env.lookupVariable(SymbolTable2.m676).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// The result is forced and not kept; the final call passes z1695 and the new m674
			// instead.
			env.lookupVariable(SymbolTable2.m682).apply(env.lookupVariable(SymbolTable2.m676).crossCons(env.lookupVariable(SymbolTable2.z1697).crossCons(env.lookupVariable(SymbolTable2.m718).apply(env.lookupVariable(SymbolTable2.z1715).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m682).apply(env.lookupVariable(SymbolTable2.m676).crossCons(env.lookupVariable(SymbolTable2.z1695).crossCons(env.lookupVariable(SymbolTable2.m674).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Same single-argument check as BindHeadAsPrimary, but the argument is bound to m676.
		/// </summary>
		public Flowable BindHeadAsSecondary(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			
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
		
		public Flowable CheckAndExtend(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.z1705, env.lookupVariable(SymbolTable2.m706).apply(env.lookupVariable(SymbolTable2.m676).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			Flowable result;
			// Any head other than the FALSE object, compared by reference, takes the z1711 branch.
			if ((object)env.lookupVariable(SymbolTable2.z1693).apply(env.lookupVariable(SymbolTable2.z1705).crossCons(env.lookupVariable(SymbolTable2.z1467).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				result = env.lookupVariable(SymbolTable2.z1711).apply(env.lookupVariable(SymbolTable2.m676).crossCons(Compound.nil), null, globals);
			else
			{
				Flowable predicate = env.lookupVariable(SymbolTable2.z1707);
				Flowable item = env.lookupVariable(SymbolTable2.m676);
				Flowable joiner = env.lookupVariable(SymbolTable2.m412);
				Compound dotArgs;
				// Built once and cached in the static CompoundSlot1709, so all later calls and
				// instances share the same Compound.
				if (UpgradeAtomTable.CompoundSlot1709 != null)
					dotArgs = UpgradeAtomTable.CompoundSlot1709;
				else
				{
					dotArgs = new Compound((Sexp)UpgradeAtomTable.DotChar, Compound.nil);
					UpgradeAtomTable.CompoundSlot1709 = dotArgs;
				}
				result = predicate.apply(item.crossCons(joiner.apply(dotArgs, null, globals).crossCons(((Sexp)UpgradeAtomTable.UnderscoreChar).crossCons(Compound.nil))), null, globals);
			}
			return result;
		}
		
		/// <summary>
		/// Reassigns three variables to fresh no-argument results of m422 and m412, and returns the
		/// value of the last setVariable.
		/// </summary>
		public Flowable ResetState(Environment env, Globals globals)
		{
			env.setVariable(SymbolTable2.z1695, env.lookupVariable(SymbolTable2.m422).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.setVariable(SymbolTable2.m696, env.lookupVariable(SymbolTable2.m412).apply(Compound.nil, null, globals)).forceAllSolutions();
			return env.setVariable(SymbolTable2.z1697, env.lookupVariable(SymbolTable2.m422).apply(Compound.nil, null, globals));
		}
		
		public Flowable NegateTest(Environment env, Globals globals)
		{
			Flowable result;
			// FALSE when z1693 applied to z1649 and EmptyString gives a non-FALSE head, otherwise
			// TRUE.
			if ((object)env.lookupVariable(SymbolTable2.z1693).apply(env.lookupVariable(SymbolTable2.z1649).crossCons(((Sexp)UpgradeAtomTable.EmptyString).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
				result = Globals.FALSE;
			else
				result = Globals.TRUE;
			return result;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frame = null;
			switch (closureid)
			{
				case 3:
					frame = BindHeadAsSecondary(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = CheckAndExtend(env.adjoin((Frame)(object)frame.getHead()), globals);
					break;
				case 2:
					frame = BindHeadAsPrimary(args, env, globals);
					if (frame != KStream.theEmptyStream)
						result = RunForwardPass(env.adjoin((Frame)(object)frame.getHead()), globals);
					break;
				case 1:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = ResetState(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
				case 0:
					if (args == Compound.nil)
					{
						frame = PairFrame.nil;
						result = NegateTest(env.adjoin((Frame)(object)frame.getHead()), globals);
					}
					else
						frame = KStream.theEmptyStream;
					break;
			}
			// An arity mismatch does not fail outright: exp equal to m1056 gives the empty stream,
			// any other SymbolAtom is returned as is, and anything else throws
			// OutOfTheLanguageException.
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
		/// The constructor ignores globals, so passing null changes nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ListSearchAtom(closureid, env, null);
		}
	}
}
