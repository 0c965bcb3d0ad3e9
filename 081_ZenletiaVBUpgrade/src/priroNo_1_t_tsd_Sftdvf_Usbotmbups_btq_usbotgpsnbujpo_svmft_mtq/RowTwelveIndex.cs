/*
 * Implements a closure with four variants, and the closure id given at construction picks one.
 * When applied, the variant checks that the argument list has exactly one element, binds X to it,
 * and runs its body in the captured environment extended with that binding. A body first sends a
 * three-element list to the procedure bound to EwiLog, forcing all of that call's solutions. It
 * then returns the result of applying the IdKeyword procedure to a one-element marker list that is
 * cached in a static field. When there is no match, apply returns either the empty stream or the
 * caller's symbol, or it throws.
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
	public class RowTwelveIndex : ClosureAtom
	{
		/// <summary>
		/// Matches only a list whose cdr is nil: (a) yields a frame with X bound to a, while () or
		/// (a b) yields the empty stream. The other three match methods are identical.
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
			// The log call's list is the UndeclaredConstantLog value, this case's marker and
			// m245994; RunCase0 to RunCase2 use z1245953 in that last place.
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1245993.crossCons(SerializableMarker.m245994.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			// Created once and stored in a static field, so all instances share it; this case
			// caches it in z1245995, while the others use m-prefixed fields.
			var args_1099668664 = SerializableMarker.z1245995 ?? ( SerializableMarker.z1245995 = new Compound(SerializableMarker.z1245993, Compound.nil));
			return sol.apply(args_1099668664, null, globals);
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1245985.crossCons(SerializableMarker.z1245953.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			var args_1099667726 = SerializableMarker.m245986 ?? ( SerializableMarker.m245986 = new Compound(SerializableMarker.z1245985, Compound.nil));
			return sol.apply(args_1099667726, null, globals);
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1245979.crossCons(SerializableMarker.z1245953.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			var args_1099668668 = SerializableMarker.m245980 ?? ( SerializableMarker.m245980 = new Compound(SerializableMarker.z1245979, Compound.nil));
			return sol.apply(args_1099668668, null, globals);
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
			env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(SerializableMarker.z1245973.crossCons(SerializableMarker.z1245953.crossCons(Compound.nil))), null, globals).forceAllSolutions();
			Flowable
				sol = env.lookupVariable(SymbolCatalog.IdKeyword);
			var args_1099668665 = SerializableMarker.m245974 ?? ( SerializableMarker.m245974 = new Compound(SerializableMarker.z1245973, Compound.nil));
			return sol.apply(args_1099668665, null, globals);
		}
		/// <summary>
		/// Selects the case run by apply; set by the constructor and copied by getcopy.
		/// </summary>
		public int closureid = 0;
		public RowTwelveIndex(int cid, Environment env, Globals globals):base(env)
		{
			closureid = cid;
		}
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable ret = null;
			Flowable
				cond = null;
			// With an id other than 0 to 3, no case runs, cond remains null and apply returns null
			// without reaching the fallback.
			switch (closureid)
			{
				case 3:
					cond = MatchCase3(args, env, globals);
					if (! ((object) cond == (object) KStream.theEmptyStream))
					{
						// The body sees X only through this adjoined frame, taken from the head of
						// the match result.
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
			// Runs only after a failed match. An exp identical to CallXOperatorSymbol gives the
			// empty stream, any other SymbolAtom comes back as the result, and every other value
			// throws OutOfTheLanguageException.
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
		/// Copies keep the id but use the new environment; null globals is fine because the
		/// constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RowTwelveIndex(closureid, env, null);
		}
	}
}
