/*
 * Evaluates one rule body against the evaluator environment and holds the pattern matchers the
 * rule uses. EvaluateBody first defines the variable m82866, then uses IsSatisfied on its head to
 * choose between returning TRUE, asserting through AssertFact, or rewriting m82866. It then
 * recomputes m82608 and builds the returned stream from both. The matchers take an expression and
 * a frame and return either KStream.theEmptyStream on failure or a frame, or a stream of frames,
 * on success. Each functor check strips the head symbol and hands the argument list to the next
 * matcher. Segment matchers bind a mutable SegmentAtom whose end moves forward as elements are
 * consumed.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	public partial class RuleClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Each step is forced with forceAllSolutions, so its side effects on env happen in order
		/// before the next step reads the variables it changed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Defines m82866 from m82908 applied to the one-element list holding z182899;
			// IsSatisfied and AssertFact below both read m82866, so this must run first.
			env.defineVariable(SymbolCatalog.m82866, env.lookupVariable(SymbolCatalog.m82908).apply(env.lookupVariable(SymbolCatalog.z182899).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			(IsSatisfied(env, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(SymbolCatalog.m82868).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? AssertFact(env, globals) : env.setVariable(SymbolCatalog.m82866, env.lookupVariable(SymbolCatalog.z182867).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// The new m82608 is computed from its own old value, which appears twice in the
			// argument list, so it must already be bound.
			env.setVariable(SymbolCatalog.m82608, MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(KnownSymbols.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(MUtils.the_sexecuting(SymbolCatalog.z182607, env.lookupVariable(SymbolCatalog.z182455)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			Flowable p;
			// Any value other than Globals.FALSE counts as true here.
			if (env.lookupVariable(SymbolCatalog.z183081).getHead() != Globals.FALSE)
			{
				// Builds a two-element list for m82466: the first element depends on whether
				// m82382 is FALSE, and both branches use m82608 and m82774 applied to the m82866
				// value set above. The second element is built by m82282. CompoundSlot19 and
				// CompoundSlot23 are created on first use and reused afterwards.
				p = env.lookupVariable(SymbolCatalog.m82466).apply(
					env.lookupVariable(SymbolCatalog.z183079).apply(((env.lookupVariable(SymbolCatalog.m82382).getHead() == Globals.FALSE)
						? env.lookupVariable(SymbolCatalog.m83158).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82378).apply(KnownSymbols.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82854).apply(env.lookupVariable(SymbolCatalog.m82928).apply(env.lookupVariable(SymbolCatalog.z183159).apply(env.lookupVariable(SymbolCatalog.z182943).apply(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil), null, globals).crossCons(KnownSymbols.OneValue.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
						: env.lookupVariable(SymbolCatalog.m82322).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82378).apply(KnownSymbols.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182835).apply(env.lookupVariable(SymbolCatalog.m82854).apply(env.lookupVariable(SymbolCatalog.m82928).apply(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83160).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.m82282).apply(
						env.lookupVariable(SymbolCatalog.z182279).apply((KnownSymbols.CompoundSlot19 != null ? KnownSymbols.CompoundSlot19 : (KnownSymbols.CompoundSlot19 = new Compound(KnownSymbols.ArrayCopyReference, Compound.nil))), null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z183163).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82378).apply(KnownSymbols.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply((KnownSymbols.CompoundSlot23 != null ? KnownSymbols.CompoundSlot23 : (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82378).apply(KnownSymbols.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82774).apply(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
			}
			else
			{
				// The (nil nil) compound is built once, cached in CompoundSlot24 and shared by
				// later calls.
				p = env.lookupVariable(SymbolCatalog.m82466).apply((KnownSymbols.CompoundSlot24 != null ? KnownSymbols.CompoundSlot24 : (KnownSymbols.CompoundSlot24 = new Compound(Compound.nil, new Compound(Compound.nil, Compound.nil)))), null, globals);
			}
			return p;
		}
		/// <summary>
		/// Returns TRUE when the head of m82866 matches through MatchExpression from an empty
		/// frame; the frames produced by the match are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSatisfied(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of the value is matched, so if the stream holds several values only
			// the first is tested.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tConstExpression = env.lookupVariable(SymbolCatalog.m82866).getHead();
			Flowable Result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Success is detected only by comparing against the shared empty-stream instance.
			if ((Result = MatchExpression(tConstExpression, tFrame, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				Result = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Fails unless the expression has the functor z182499; on success the arguments after the
		/// functor go to BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The checker's result replaces exp, and a non-null result is cast to Compound below.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z182499)) != null)
			{
				return BindSingleArgument(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Used for both MatchExpression and, with the same shape test, by MatchGoals: the argument
		/// list must hold exactly one element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The test fails for an empty list and for two or more elements; for example (x)
			// passes, while () and (x y) both give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				// The extended frame itself is returned as the success result.
				return (cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183155, (Flowable) exp.car)));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Calls m82864 with a fixed message and the current m82866, forces it, then sets m82866 to
		/// ZeroValue and returns what setVariable yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFact(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(SymbolCatalog.m82864).apply(KnownSymbols.FixedStringNonConstantMessage.crossCons(env.lookupVariable(SymbolCatalog.m82866).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.setVariable(SymbolCatalog.m82866, (Flowable) KnownSymbols.ZeroValue);
		}
		/// <summary>
		/// Same functor-strip shape as MatchExpression, keyed on ParseKey, leading into MatchGoals.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoalList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParseKey)) != null)
			{
				return MatchGoals(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one goal is allowed; that single element is matched by MatchPattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil))
			{
				return MatchPattern(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the functor m82904; the remaining arguments are treated as a segment list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82904)) != null)
			{
				return MatchSegmentList(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The list is passed twice: once as the cursor and once as the fixed start of the segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Consumes a prefix of elements that each satisfy MatchChoice, then requires the rest to
		/// be a typed pair. Example: with (e1 e2 t n) where e1 and e2 match, the segment bound to
		/// z182363 ends up covering e1 e2, and (t n) goes to MatchTypedPair.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Flowable maybeFailure = null;
			// tempFrame threads the frames produced by element matches from one element to the
			// next.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame = cframe;
			// The segment starts empty, from iseg to exp, and grows through setEnd as the loop
			// advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom remainder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The binding holds the same SegmentAtom object, so later setEnd calls change what the
			// bound segment covers.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182363, (Flowable) remainder));
			while (exp != Compound.nil)
			{
				// Each element is matched against tempFrame, which carries the frame from the
				// previous successful element.
				if ((maybeFailure = MatchElement(exp.car, tempFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// With several solutions, the rest of the work is handed to continuation 8 via
					// flatmap, with the advanced cursor, and this loop stops.
					if (!maybeFailure.isSingletonStream())
					{
						return ((Flowable) maybeFailure).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new Object[]{ exp, iseg, env, globals}));
					}
					else
					{
						tempFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) maybeFailure.getHead();
					}
				}
				else
				{
					// The first element that fails ends the prefix; the remaining list, including
					// that element, must be the typed pair.
					return MatchTypedPair(exp, cframe, env, globals);
				}
				// Moves the segment end past the element just consumed.
				remainder.setEnd(exp);
			}
			// Reached when every element matched. The list is then empty, so the length-2 test in
			// MatchTypedPair fails.
			return MatchTypedPair(exp, cframe, env, globals);
		}
		/// <summary>
		/// Every element is matched the same way, through MatchChoice.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchChoice(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a list of exactly two items whose first is of type z182901. The first
		/// item is bound to z182899, which EvaluateBody later reads, and the second to m82608.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The cast selects the Sexp Length; any other length fails without checking types.
			if (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp).Length() == 2)
			{
				if (AMHelper.isType(SymbolCatalog.z182901, exp.car, env, globals))
				{
					// Binding happens only after the type check passes, so a failed check adds
					// nothing.
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182899, (Flowable) exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				exp = exp.cdr;
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82608, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the functor m82350 and passes its arguments to MatchWithFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChoice(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82350)) != null)
			{
				return MatchWithFrame(((Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Chooses between two entry points depending on whether a segment binding for m82346
		/// already exists in the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// A non-null value means m82346 is already bound, so a fresh segment is not started
			// and m83130 handles the arguments.
			if (cframe.getValue(SymbolCatalog.m82346) != null)
			{
				return m83130(exp, cframe, env, globals);
			}
			else
			{
				return MatchInterleaved(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Scans positions from left to right, binding m82346 to the segment from iseg up to the
		/// current position, and tries m83132 at each position. At the first position that yields
		/// results, it interleaves them with continuation 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame tempFrame = cframe;
			Flowable maybeFailure = null;
			// As in MatchSegmentElements, the atom is shared with the binding and extended in
			// place with setEnd.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom remainder = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// cframe includes this binding, while tempFrame keeps the frame from before it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82346, (Flowable) remainder));
			while (exp != Compound.nil)
			{
				// Positions where m83132 fails only advance the cursor; the segment then covers
				// one more element.
				if ((maybeFailure = m83132(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// Continuation 7 receives the current position, the segment start and the
					// frame from before the m82346 binding, so it can rebuild the binding for a
					// later position.
					return ((Flowable) maybeFailure).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new Object[]{ exp, iseg, tempFrame, env, globals}));
				}
				exp = exp.cdr;
				remainder.setEnd(exp);
			}
			// After every position fails, one last attempt is made with the cursor at the empty
			// list, where the segment spans the whole list.
			return m83132(exp, cframe, env, globals);
		}
	}
}
