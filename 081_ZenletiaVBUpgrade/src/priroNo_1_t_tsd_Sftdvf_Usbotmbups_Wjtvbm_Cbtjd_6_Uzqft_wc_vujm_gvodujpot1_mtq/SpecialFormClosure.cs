/*
 * Implements four parameterless-or-three-argument operations that track progress through a block
 * of work and report it as a percentage. The instance's closureid picks which operation apply
 * runs. Every operation reads and assigns variables held in the environment it closes over, so
 * they share one set of counters. InitializeBindings sets up a block, and Iterate and Finish move
 * its position forward. Each of these three then calls the Update method, which Evaluate
 * implements, to recompute and publish the combined progress.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// A single class serves all four forms, so a copy or a new instance must carry the same
	/// closureid to keep its behavior.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Zeroes the file position and jumps the block position straight to its element count,
		/// marking the block complete before the progress is recomputed.
		/// </summary>
		public Flowable Finish(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.FileAdvance, KnownNameAtoms.ZeroValue).forceAllSolutions();
			env.setVariable(SymbolAtoms.BlockAdvance, env.lookupVariable(SymbolAtoms.BlockElements)).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.Update).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Advances the block position by one but never past the element count. With BlockElements
		/// 4, a position of 3 becomes 4, and a further call leaves it at 4 because the LessThan
		/// test then yields FALSE.
		/// </summary>
		public Flowable Iterate(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.FileAdvance, KnownNameAtoms.ZeroValue).forceAllSolutions();
			env.setVariable(SymbolAtoms.BlockAdvance, (env.lookupVariable(SymbolAtoms.LessThan).apply(env.lookupVariable(SymbolAtoms.BlockAdvance).crossCons(env.lookupVariable(SymbolAtoms.BlockElements).crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.BlockElements) : env.lookupVariable(SymbolAtoms.Plus).apply(env.lookupVariable(SymbolAtoms.BlockAdvance).crossCons(KnownNameAtoms.OneValue.crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.Update).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Matches exactly three arguments, bound in order to From, To and NElements in a fresh
		/// frame. Any other count returns the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				frame = frame.addBinding(new Binding(SymbolAtoms.From, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.To, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolAtoms.NElements, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Sets BlockTotal to To minus From and starts the position at zero. For example, From 0.2
		/// and To 0.6 give a BlockTotal of 0.4 and a BlockInit of 0.2.
		/// </summary>
		public Flowable InitializeBindings(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.BlockTotal, env.lookupVariable(SymbolAtoms.Minus).apply(env.lookupVariable(SymbolAtoms.To).crossCons(env.lookupVariable(SymbolAtoms.From).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			env.setVariable(SymbolAtoms.BlockInit, env.lookupVariable(SymbolAtoms.From)).forceAllSolutions();
			env.setVariable(SymbolAtoms.BlockElements, env.lookupVariable(SymbolAtoms.NElements)).forceAllSolutions();
			env.setVariable(SymbolAtoms.BlockAdvance, KnownNameAtoms.ZeroValue).forceAllSolutions();
			return env.lookupVariable(SymbolAtoms.Update).apply(Compound.nil, null, globals);
		}
		/// <summary>
		/// Computes TotalAdvance as BlockInit plus BlockTotal scaled by BlockAdvance/BlockElements,
		/// plus FileTotal scaled by FileAdvance/FileElements. Each ratio term becomes zero when its
		/// element count equals zero, so the Slash is never applied with a zero divisor. FileTotal
		/// and FileElements are not assigned in this class, so their values come from whatever the
		/// environment holds.
		/// </summary>
		public Flowable Evaluate(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.TotalAdvance, env.lookupVariable(SymbolAtoms.Plus).apply(env.lookupVariable(SymbolAtoms.BlockInit).crossCons(((env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.BlockElements).crossCons(KnownNameAtoms.ZeroValue.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Star).apply(env.lookupVariable(SymbolAtoms.BlockTotal).crossCons(env.lookupVariable(SymbolAtoms.Slash).apply(env.lookupVariable(SymbolAtoms.BlockAdvance).crossCons(env.lookupVariable(SymbolAtoms.BlockElements).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals) : KnownNameAtoms.ZeroValue).crossCons((env.lookupVariable(SymbolAtoms.EqualQuery).apply(env.lookupVariable(SymbolAtoms.FileElements).crossCons(KnownNameAtoms.ZeroValue.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolAtoms.Star).apply(env.lookupVariable(SymbolAtoms.FileTotal).crossCons(env.lookupVariable(SymbolAtoms.Slash).apply(env.lookupVariable(SymbolAtoms.FileAdvance).crossCons(env.lookupVariable(SymbolAtoms.FileElements).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals) : KnownNameAtoms.ZeroValue).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
			// Publishes TotalAdvance times 100, rounded. After Finish on a block from 0.2 to 0.6,
			// with no file elements, the block ratio is 1 and the file term is 0, so TotalAdvance
			// is 0.6 and 60 is passed to RsUpdatePercent.
			return env.lookupVariable(SymbolAtoms.RsUpdatePercent).apply(env.lookupVariable(SymbolAtoms.Round).apply(env.lookupVariable(SymbolAtoms.Star).apply(env.lookupVariable(SymbolAtoms.TotalAdvance).crossCons(KnownNameAtoms.HundredValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		public int closureid = 0;
		public SpecialFormClosure(int cid, Environment env, Globals globals)
			: base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. The forms that take no arguments run only when args is nil,
		/// adjoining the frame from PairFrame.nil to the closure's environment. Form 1 runs in an
		/// environment extended with the three bindings.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable head = null;
			Flowable t = null;
			switch (closureid)
			{
				case 3:
					if ((args == Compound.nil))
					{
						t = PairFrame.nil;
						head = Finish(env.adjoin(((Frame)(t.getHead()))), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
				case 2:
					if ((args == Compound.nil))
					{
						t = PairFrame.nil;
						head = Iterate(env.adjoin(((Frame)(t.getHead()))), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;
				case 1:
					t = BindThreeArguments(((Compound)(args)), env, globals);
					if ((t != KStream.theEmptyStream))
					{
						head = InitializeBindings(env.adjoin(((Frame)(t.getHead()))), globals);
					}

					break;
				case 0:
					if ((args == Compound.nil))
					{
						t = PairFrame.nil;
						head = Evaluate(env.adjoin(((Frame)(t.getHead()))), globals);
					}
					else
					{
						t = KStream.theEmptyStream;
					}
					break;

			}
			// On an argument mismatch, Callxoperator yields the empty stream, and any other symbol
			// is returned unevaluated. Anything else raises OutOfTheLanguageException.
			if ((t == KStream.theEmptyStream))
			{
				if ((exp == SymbolAtoms.Callxoperator))
				{
					head = KStream.theEmptyStream;
				}
				else if ((exp is SymbolAtom))
				{
					head = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}

			}

			return head;
		}
		/// <summary>
		/// Passes null globals because each operation receives its globals through apply, not from
		/// the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return (new SpecialFormClosure(closureid, env, null));
		}
	}
}
