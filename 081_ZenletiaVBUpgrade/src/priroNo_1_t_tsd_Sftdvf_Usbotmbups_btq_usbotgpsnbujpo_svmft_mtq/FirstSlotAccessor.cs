/*
 * Implements a closure with four variants, one of which is fixed by the closure id given at
 * construction. On apply, the chosen variant accepts only a one-element argument list, binds X to
 * that element in a new frame and runs its body in the closure's environment extended by that
 * frame. Each body calls the procedure bound to EwiLog and forces all of its solutions, then
 * applies the procedure bound to IdKeyword to a cached one-element list holding a marker that
 * differs per variant. When the match fails, the result is chosen from the caller's exp.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
	[Serializable]
	public class FirstSlotAccessor : ClosureAtom
	{
		/// <summary>
		/// For args (a) this returns a frame binding X to a; for () or (a b) it returns the empty
		/// stream, which apply reads as no match. MatchCase0 to MatchCase2 run the same test.
		/// </summary>
		public Flowable MatchCase3(Compound exp, Environment env, Globals globals)
		{
			Frame
				frm = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				frm = frm.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frm;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunCase3(Environment env, Globals globals)
		{
			// The EwiLog call comes first, and its result is discarded after every solution is
			// forced; its argument is the UndeclaredConstantLog value followed by two markers.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1246021.crossCons(SerializableMarker.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			// The list is built on the first run of this case and kept in a static
			// SerializableMarker field, so every later run, from any instance, reuses that same
			// Compound.
			var args_1557718609 = SerializableMarker.m246022 ?? ( SerializableMarker.m246022 = new Compound(SerializableMarker.z1246021, Compound.nil));
			return sol.apply(args_1557718609, null, globals);
		}
		public Flowable MatchCase2(Compound exp, Environment env, Globals globals)
		{
			Frame
				frm = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				frm = frm.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frm;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunCase2(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1246013.crossCons(SerializableMarker.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			var args_1099668744 = SerializableMarker.m246014 ?? ( SerializableMarker.m246014 = new Compound(SerializableMarker.z1246013, Compound.nil));
			return sol.apply(args_1099668744, null, globals);
		}
		public Flowable MatchCase1(Compound exp, Environment env, Globals globals)
		{
			Frame
				frm = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				frm = frm.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frm;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunCase1(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1246007.crossCons(SerializableMarker.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			var args_1099667786 = SerializableMarker.m246008 ?? ( SerializableMarker.m246008 = new Compound(SerializableMarker.z1246007, Compound.nil));
			return sol.apply(args_1099667786, null, globals);
		}
		public Flowable MatchCase0(Compound exp, Environment env, Globals globals)
		{
			Frame
				frm = PairFrame.nil;
			if (!((object) exp == (object) Compound.nil || (object) exp.cdr != (object) Compound.nil))
			{
				frm = frm.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
				return frm;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunCase0(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1246001.crossCons(SerializableMarker.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			var args_1557717648 = SerializableMarker.m246002 ?? ( SerializableMarker.m246002 = new Compound(SerializableMarker.z1246001, Compound.nil));
			return sol.apply(args_1557717648, null, globals);
		}
		/// <summary>
		/// Chooses the case in apply; only the constructor sets it, and getcopy carries it over.
		/// </summary>
		public int closureid = 0;
		public FirstSlotAccessor(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable
				cond = null;
			// An id outside 0 to 3 hits no label, so cond stays null, the fallback below is
			// skipped and apply returns null.
			switch (closureid)
			{
				case 3:
					cond = MatchCase3(args, env, globals);
					if (! ((object) cond == (object) KStream.theEmptyStream))
					{
						// The head of the match result is cast to Frame and adjoined to the
						// captured environment, so the body runs with X bound.
						ret = RunCase3(env.adjoin((Frame) cond.getHead()), globals);
					}
					break;
			case 2:
					cond = MatchCase2(args, env, globals);
					if (! ((object) cond == (object) KStream.theEmptyStream))
					{
						ret = RunCase2(env.adjoin((Frame) cond.getHead()), globals);
					}
					break;
			case 1:
					cond = MatchCase1(args, env, globals);
					if (! ((object) cond == (object) KStream.theEmptyStream))
					{
						ret = RunCase1(env.adjoin((Frame) cond.getHead()), globals);
					}
					break;
			case 0:
					cond = MatchCase0(args, env, globals);
					if (! ((object) cond == (object) KStream.theEmptyStream))
					{
						ret = RunCase0(env.adjoin((Frame) cond.getHead()), globals);
					}
					break;
			}
			// Reached only when the chosen case did not match. If exp is the very
			// CallXOperatorSymbol object, the empty stream is returned; any other SymbolAtom is
			// returned unchanged; any other value raises OutOfTheLanguageException.
			if ((object) cond == (object) KStream.theEmptyStream)
			{
				if ((object) exp == (object) SymbolCatalog.CallXOperatorSymbol)
				{
					ret = KStream.theEmptyStream;
				}
				else if ((Object) exp is SymbolAtom)
				{
					ret = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return ret;
		}
		/// <summary>
		/// Builds a closure with the same id over the given environment; globals can be null
		/// because the constructor never stores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new FirstSlotAccessor(closureid, env, null);
		}
	}
}
