/*
 * Implements four rule closures for a pattern-matching rule runtime, with `closureid` choosing the
 * pair in `apply`. Each closure matches the argument list against a one-argument pattern, extends
 * the closure's environment with the resulting bindings and evaluates a body. Closures 2 and 1
 * split a complete-name string at its single dot and keep the split only if the left part equals
 * `CurrentModuleName`. They then split the right part at its last underscore into a component name
 * and an event name, keeping that split only if the module's WithEvents entry includes the
 * component. A surviving split sets `Result` from a chain of symbol-table lookups, and otherwise
 * `Result` stays FALSE; alternatives needing more than one frame are resumed lazily through `call`
 * using the numeric labels given to `GenericInternalFunction` and `GenericPromise`.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.Closures26
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by `closureid` at construction. The same
	/// instance is the continuation target for `call`, so every label this class passes to
	/// `GenericInternalFunction` or `GenericPromise` needs a matching case in `call`.
	/// </summary>
	[Serializable]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Pattern for closureid 3. The test passes only when `exp` is a one-element list (`exp` is
		/// not nil and its `cdr` is nil). The element is not bound, so the empty frame is the
		/// single result. Any other argument count yields the empty stream, which `apply` treats as
		/// no match.
		/// </summary>
		public Flowable MatchNoArguments(Compound exp, Environment env, Globals globals)
		{
			Frame _bindings = PairFrame.nil;
			if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				return _bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for closureid 3: ignores the environment and always answers FALSE.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return Globals.FALSE;
		}

		/// <summary>
		/// Pattern for closureid 2: the same one-element test as `MatchNoArguments`, but it binds
		/// `CompleteNameSymbol` to the sole argument so `SolveBody` can read it.
		/// </summary>
		public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame _bindings = PairFrame.nil;
			if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				_bindings =_bindings.addBinding(new Binding(WellKnownSymbols.CompleteNameSymbol, ((Sexp)exp.car)));
				return _bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// `Result` is defined as FALSE first so it still holds FALSE when `SolveBody` finds no
		/// surviving match and returns nil; only `BindNestedResults` overwrites it. The return
		/// value of `SolveBody` is discarded and `Result` is read back instead.
		/// </summary>
		public Flowable SolveQuery(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.ResultSymbol, Globals.FALSE)).forceAllSolutions();
			SolveBody(env, globals).forceAllSolutions();
			return env.lookupVariable(WellKnownSymbols.ResultSymbol);
		}

		/// <summary>
		/// Splits the `CompleteName` string at its dot and keeps only frames whose left part equals
		/// `CurrentModuleName` (label 11 in `call`), then continues with the first survivor. For
		/// example, "Form1.Text1_Click" gives `LocalComponentName` "Form1" and `EventName`
		/// "Text1_Click". If `CurrentModuleName` is not "Form1", every frame is dropped and nil is
		/// returned.
		/// </summary>
		public Flowable SolveBody(Environment env, Globals globals)
		{
			// Only the head of the looked-up value is matched; a value that is not a `StringAtom`
			// makes `MatchSexpFrame` return the empty stream.
			Sexp iterate = env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).getHead();
			Flowable closure = null;
			Frame cframe = PairFrame.nil;
			Flowable aux = MatchSexpFrame(iterate, cframe, env, globals);
			// `flatmap` runs the label-11 filter on each candidate frame; a result equal to
			// `KStream.theEmptyStream` means no frame survived.
			if (! ((closure = aux.flatmap(new GenericInternalFunction(this, 11, env, globals))) == KStream.theEmptyStream))
			{
				// Only the first surviving frame is used; later alternatives in the stream are
				// never explored.
				env = env.adjoin((Frame) closure.getHead());
				return BindCallResults(env, globals);
			}
			else
			{
				closure = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// `TheEventName` is the string built by applying the `StringSymbol` function to the items
		/// of the `EventName` segment via `crossAppend`. It is forced before `SolveRemainder` looks
		/// it up.
		/// </summary>
		public Flowable BindCallResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.TheEventNameSymbol, env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.EventNameSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return SolveRemainder(env, globals);
		}

		/// <summary>
		/// Splits `TheEventName` at an underscore into `CompName` and `EventName` (see
		/// `MatchSegmentPrefix`) and keeps frames that pass the WithEvents test of label 15.
		/// "Text1_Click" yields `CompName` "Text1" and `EventName` "Click". The first surviving
		/// frame is adjoined and `BindNestedResults` runs; otherwise nil comes back and `Result`
		/// keeps FALSE.
		/// </summary>
		public Flowable SolveRemainder(Environment env, Globals globals)
		{
			Sexp iterate = env.lookupVariable(WellKnownSymbols.TheEventNameSymbol).getHead();
			Flowable closure = null;
			Frame cframe = PairFrame.nil;
			Flowable aux = MatchSexpSequence(iterate, cframe, env, globals);
			if (! ((closure = aux.flatmap(new GenericInternalFunction(this, 15, env, globals))) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) closure.getHead());
				return BindNestedResults(env, globals);
			}
			else
			{
				closure = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Derives `Result` through three forced definitions, each reading the one before it:
		/// `TheComponentName` is the string of `CompName`, `TheId` is `IdAmp` of that, and
		/// `TheComponentType` is `GetType` called on the `SymbolTable` object with `TheId`.
		/// `Result` is then set to `IsToActiveX` of the type. Reordering the steps would look up a
		/// variable not yet defined.
		/// </summary>
		public Flowable BindNestedResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.TheComponentNameSymbol, env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.CompNameSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheIdSymbol, env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.TheComponentNameSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheComponentTypeSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TheIdSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.setVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.IsToActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.TheComponentTypeSymbol).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Filter for label 15. Looks up `CurrentModuleName` in `WithEventsTable` via `GetHash`;
		/// when the `NullSymbol` predicate is non-FALSE for that value, the frame fails with FALSE.
		/// Otherwise the answer is `SegmentIncludes` applied to the `CompName` string and the same
		/// lookup. A frame therefore passes only when the module has an entry that includes the
		/// component name. `GetHash` is evaluated once for each step.
		/// </summary>
		public Flowable TestNegatedGoal(Environment env, Globals globals)
		{
			Flowable andExp;
			if (env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.WithEventsTableSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable andResult = Globals.FALSE;
				andExp = andResult;
			}
			else
				andExp = Globals.TRUE;
			return andExp.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.CompNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.WithEventsTableSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry point for the underscore split: forwards to `MatchSexpString`, which accepts only
		/// a `StringAtom` and works on its character list.
		/// </summary>
		public Flowable MatchSexpSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSexpString(exp, cframe, env, globals);
		}

		public Flowable MatchSexpString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharSequence(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCharSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentPrefix(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries split points from left to right. At each position `exp`, `CompName` is the segment
		/// from `iseg` up to `exp`, and `MatchAfterSkip` must find an underscore there followed by
		/// an underscore-free tail. The first success is returned interleaved with a label-13
		/// promise that resumes one character later, keeping other splits available lazily. Since
		/// the tail may not contain an underscore, only the last underscore can succeed:
		/// "My_Btn_Click" fails at the first and gives `CompName` "My_Btn", `EventName` "Click".
		/// </summary>
		public Flowable MatchSegmentPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bindings = cframe;
			Flowable closure = null;

			SegmentAtom seg1 = new SegmentAtom(iseg, exp);
			// The binding holds `seg1` itself, so the `setEnd` calls below widen the bound value
			// in place. Returning as soon as a split works keeps that frame's segment from being
			// widened afterwards.
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.CompNameSymbol, seg1));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = MatchAfterSkip(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return closure.interleave(new GenericPromise(this, 13, exp, iseg, bindings, env, globals));
				}
				exp = exp.cdr;
				seg1.setEnd(exp);
			}
			// Reached only with `exp` at the end of the list, where `MatchAfterSkip` always fails,
			// so a string without a usable underscore yields the empty stream.
			return MatchAfterSkip(exp, cframe, env, globals);
		}

		/// <summary>
		/// Requires the current character to be the underscore atom and consumes it; an empty
		/// remainder or any other character fails. The `EventName` segment then starts just after
		/// the underscore.
		/// </summary>
		public Flowable MatchAfterSkip(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || ! exp.car.equalp((Sexp)VbUpgradeNameAtoms.UnderscoreChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchSegmentItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds `EventName` to a segment starting at `iseg` and advances while `RequireNoMatch`
		/// accepts the character, widening `seg2` at each step. Per-character checks receive
		/// `bindings` (without the `EventName` entry), while `MatchEndOfList` receives `cframe`,
		/// which includes it. An underscore sends a non-empty remainder to `MatchEndOfList`, which
		/// fails. An empty tail, as in "Text1_", matches with an empty `EventName`.
		/// </summary>
		public Flowable MatchSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable closure = null;
			Frame bindings = cframe;

			SegmentAtom seg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.EventNameSymbol, seg2));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = RequireNoMatch(exp.car, bindings, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (closure.isSingletonStream())
					{
						bindings = (Frame) closure.getHead();
					}
					else
					{
						// A multi-frame check result hands each frame to label 12, which restarts
						// this scan from the already-advanced `exp` with that frame.
						return closure.flatmap(new GenericInternalFunction(this, 12, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchEndOfList(exp, cframe, env, globals);
				}
				seg2.setEnd(exp);
			}
			return MatchEndOfList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Negative check: succeeds with `cframe` unchanged exactly when `CheckAtomMatch` fails,
		/// that is, when the character is not the underscore atom.
		/// </summary>
		public Flowable RequireNoMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (CheckAtomMatch(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds with `cframe` only when `exp` equals the underscore atom under `equalp`; it
		/// adds no bindings.
		/// </summary>
		public Flowable CheckAtomMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp((Sexp)VbUpgradeNameAtoms.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Filter for label 11: compares the string form of the `LocalComponentName` segment with
		/// `CurrentModuleName` using the `EqualPredicate` function. The value may be a single
		/// result or a stream, and `call` handles each case separately.
		/// </summary>
		public Flowable BuildRuleCall(Environment env, Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.LocalComponentNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Entry point for the dot split used by `SolveBody`; only a `StringAtom` is matched, and
		/// anything else yields the empty stream.
		/// </summary>
		public Flowable MatchSexpFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSexpStringFrame(exp, cframe, env, globals);
		}

		public Flowable MatchSexpStringFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchCharFrame(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchCharFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFrameSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds `LocalComponentName` to a segment from `iseg` and extends it past each non-dot
		/// character. At the first dot, control passes to `MatchFrameItems`, which consumes that
		/// dot. If there is no dot, the loop runs to the end and `MatchFrameItems` fails on the
		/// empty remainder. Unlike `MatchSegmentPrefix`, no alternative split points are kept: only
		/// the first dot is tried.
		/// </summary>
		public Flowable MatchFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable closure = null;
			Frame bindings = cframe;

			SegmentAtom seg1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.LocalComponentNameSymbol, seg1));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = RequireNoMatchFrame(exp.car, bindings, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (closure.isSingletonStream())
					{
						bindings = (Frame) closure.getHead();
					}
					else
					{
						return closure.flatmap(new GenericInternalFunction(this, 9, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchFrameItems(exp, cframe, env, globals);
				}
				seg1.setEnd(exp);
			}
			return MatchFrameItems(exp, cframe, env, globals);
		}

		public Flowable RequireNoMatchFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (CheckFrameAtomAlt(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Consumes exactly one dot and starts the `EventName` segment after it; an empty remainder
		/// or a non-dot character fails.
		/// </summary>
		public Flowable MatchFrameItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || ! exp.car.equalp((Sexp)VbUpgradeNameAtoms.DotChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchFrameSegmentItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Extends `EventName` over the rest of the string. A second dot sends a non-empty
		/// remainder to `MatchFrameEnd`, which fails, so "a.b.c" produces no frame. "Form1." gives
		/// an empty `EventName`.
		/// </summary>
		public Flowable MatchFrameSegmentItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable closure = null;
			Frame bindings = cframe;

			SegmentAtom seg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.EventNameSymbol, seg2));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = MatchFrameItem(exp.car, bindings, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (closure.isSingletonStream())
					{
						bindings = (Frame) closure.getHead();
					}
					else
					{
						return closure.flatmap(new GenericInternalFunction(this, 8, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchFrameEnd(exp, cframe, env, globals);
				}
				seg2.setEnd(exp);
			}
			return MatchFrameEnd(exp, cframe, env, globals);
		}

		/// <summary>
		/// Accepts any character except the dot, returning `cframe` unchanged.
		/// </summary>
		public Flowable MatchFrameItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (CheckFrameAtom(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchFrameEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckFrameAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp((Sexp)VbUpgradeNameAtoms.DotChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same dot test as `CheckFrameAtom`, used by `RequireNoMatchFrame` for the part before the
		/// dot.
		/// </summary>
		public Flowable CheckFrameAtomAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp((Sexp)VbUpgradeNameAtoms.DotChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Pattern for closureid 1, identical to `MatchSingleArgument`: a one-element argument list
		/// whose element is bound to `CompleteNameSymbol`.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame _bindings = PairFrame.nil;
			if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				_bindings =_bindings.addBinding(new Binding(WellKnownSymbols.CompleteNameSymbol, ((Sexp)exp.car)));
				return _bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same flow as `SolveQuery` for closureid 1: `Result` starts as FALSE and only
		/// `BindAlternativeTail` replaces it.
		/// </summary>
		public Flowable SolveAlternative(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.ResultSymbol, Globals.FALSE)).forceAllSolutions();
			SolveAlternativeBody(env, globals).forceAllSolutions();
			return env.lookupVariable(WellKnownSymbols.ResultSymbol);
		}

		/// <summary>
		/// Mirrors `SolveBody` through its own matcher chain and labels 3 and 2; the dot split and
		/// the module-name filter behave the same way.
		/// </summary>
		public Flowable SolveAlternativeBody(Environment env, Globals globals)
		{
			Sexp iterate = env.lookupVariable(WellKnownSymbols.CompleteNameSymbol).getHead();
			Flowable closure = null;
			Frame cframe = PairFrame.nil;
			Flowable aux = MatchAlternativeGoal(iterate, cframe, env, globals);
			if (! ((closure = aux.flatmap(new GenericInternalFunction(this, 3, env, globals))) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) closure.getHead());
				return BindAlternativeResults(env, globals);
			}
			else
			{
				closure = PairFrame.nil;
				return Compound.nil;
			}
		}

		public Flowable BindAlternativeResults(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.TheEventNameSymbol, env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.EventNameSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			return SolveAlternativeTail(env, globals);
		}

		/// <summary>
		/// Mirrors `SolveRemainder` through labels 5, 4, 7 and 6: a last-underscore split of
		/// `TheEventName` followed by the WithEvents filter of `TestAlternativeNegation`.
		/// </summary>
		public Flowable SolveAlternativeTail(Environment env, Globals globals)
		{
			Sexp iterate = env.lookupVariable(WellKnownSymbols.TheEventNameSymbol).getHead();
			Flowable closure = null;
			Frame cframe = PairFrame.nil;
			Flowable aux = MatchAlternativeSexp(iterate, cframe, env, globals);
			if (! ((closure = aux.flatmap(new GenericInternalFunction(this, 7, env, globals))) == KStream.theEmptyStream))
			{
				env = env.adjoin((Frame) closure.getHead());
				return BindAlternativeTail(env, globals);
			}
			else
			{
				closure = PairFrame.nil;
				return Compound.nil;
			}
		}

		/// <summary>
		/// Extends the chain of `BindNestedResults` by two steps: the component type's complete
		/// name from the symbol table's `GetCompleteNameSafe`, then `GetLeftSide` of that name.
		/// `Result` becomes `IsActiveX` of this string rather than `IsToActiveX` of the type. Each
		/// definition is forced before the next one reads it.
		/// </summary>
		public Flowable BindAlternativeTail(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(WellKnownSymbols.TheComponentNameSymbol, env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.CompNameSymbol).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheIdSymbol, env.lookupVariable(WellKnownSymbols.IdAmpSymbol).apply(env.lookupVariable(WellKnownSymbols.TheComponentNameSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheComponentTypeSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetTypeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TheIdSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheComponentTypeCompleteNameSymbol, MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSafeSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.TheComponentTypeSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(WellKnownSymbols.TheComponentTypeNameStringSymbol, env.lookupVariable(WellKnownSymbols.GetLeftSideSymbol).apply(env.lookupVariable(WellKnownSymbols.TheComponentTypeCompleteNameSymbol).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return env.setVariable(WellKnownSymbols.ResultSymbol, env.lookupVariable(WellKnownSymbols.IsActiveXSymbol).apply(env.lookupVariable(WellKnownSymbols.TheComponentTypeNameStringSymbol).crossCons(Compound.nil), null, globals));
		}

		/// <summary>
		/// Same test as `TestNegatedGoal`, applied by label 7 on the alternative path.
		/// </summary>
		public Flowable TestAlternativeNegation(Environment env, Globals globals)
		{
			Flowable andExp;
			if (env.lookupVariable(WellKnownSymbols.NullSymbol).apply(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.WithEventsTableSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
			{
				Flowable andResult = Globals.FALSE;
				andExp = andResult;
			}
			else
				andExp = Globals.TRUE;
			return andExp.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(WellKnownSymbols.SegmentIncludesSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.CompNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.GetHashSymbol).apply(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(env.lookupVariable(WellKnownSymbols.WithEventsTableSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		public Flowable MatchAlternativeSexp(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeString(exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchAlternativeChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAlternativeChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same split-point search as `MatchSegmentPrefix`; label 5 resumes it one character later
		/// with the original bindings.
		/// </summary>
		public Flowable MatchAlternativeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame bindings = cframe;
			Flowable closure = null;

			SegmentAtom seg1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.CompNameSymbol, seg1));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = MatchAlternativeTail(exp, cframe, env, globals)) == KStream.theEmptyStream))
				{
					return closure.interleave(new GenericPromise(this, 5, exp, iseg, bindings, env, globals));
				}
				exp = exp.cdr;
				seg1.setEnd(exp);
			}
			return MatchAlternativeTail(exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || ! exp.car.equalp((Sexp)VbUpgradeNameAtoms.UnderscoreChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchAlternativeItems(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same underscore-free tail scan as `MatchSegmentItems`; multi-frame check results
		/// continue through label 4.
		/// </summary>
		public Flowable MatchAlternativeItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable closure = null;
			Frame bindings = cframe;

			SegmentAtom seg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.EventNameSymbol, seg2));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = MatchAlternativeItem(exp.car, bindings, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (closure.isSingletonStream())
					{
						bindings = (Frame) closure.getHead();
					}
					else
					{
						return closure.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchAlternativeEnd(exp, cframe, env, globals);
				}
				seg2.setEnd(exp);
			}
			return MatchAlternativeEnd(exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (CheckAlternativeAtom(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchAlternativeEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckAlternativeAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp((Sexp)VbUpgradeNameAtoms.UnderscoreChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Same module-name filter as `BuildRuleCall`, applied by label 3.
		/// </summary>
		public Flowable BuildAlternativeCall(Environment env, Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.EqualPredicateSymbol).apply(env.lookupVariable(WellKnownSymbols.StringSymbol).apply(env.lookupVariable(WellKnownSymbols.LocalComponentNameSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(WellKnownSymbols.CurrentModuleNameSymbol).crossCons(Compound.nil)), null, globals);
		}

		public Flowable MatchAlternativeGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeGoalString(exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeGoalString(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchAlternativeGoalChars(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchAlternativeGoalChars(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeGoalSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same first-dot split as `MatchFrameSegment`. Multi-frame results continue through label
		/// 1 here and through label 0 in the tail scan.
		/// </summary>
		public Flowable MatchAlternativeGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable closure = null;
			Frame bindings = cframe;

			SegmentAtom seg1 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.LocalComponentNameSymbol, seg1));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = MatchAlternativeGoalItem(exp.car, bindings, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (closure.isSingletonStream())
					{
						bindings = (Frame) closure.getHead();
					}
					else
					{
						return closure.flatmap(new GenericInternalFunction(this, 1, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchAlternativeGoalTail(exp, cframe, env, globals);
				}
				seg1.setEnd(exp);
			}
			return MatchAlternativeGoalTail(exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeGoalItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (CheckAlternativeGoalAtomAlt(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchAlternativeGoalTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (exp == Compound.nil || ! exp.car.equalp((Sexp)VbUpgradeNameAtoms.DotChar)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return MatchAlternativeGoalItems(exp, exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeGoalItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable closure = null;
			Frame bindings = cframe;

			SegmentAtom seg2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(WellKnownSymbols.EventNameSymbol, seg2));

			while (!(exp == Compound.nil))
			{
				if (! ((closure = MatchAlternativeGoalOne(exp.car, bindings, env, globals)) == KStream.theEmptyStream))
				{
					exp = exp.cdr;
					if (closure.isSingletonStream())
					{
						bindings = (Frame) closure.getHead();
					}
					else
					{
						return closure.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals));
					}
				}
				else
				{
					return MatchAlternativeGoalEnd(exp, cframe, env, globals);
				}
				seg2.setEnd(exp);
			}
			return MatchAlternativeGoalEnd(exp, cframe, env, globals);
		}

		public Flowable MatchAlternativeGoalOne(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! (CheckAlternativeGoalAtom(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchAlternativeGoalEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CheckAlternativeGoalAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp((Sexp)VbUpgradeNameAtoms.DotChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable CheckAlternativeGoalAtomAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (! exp.equalp((Sexp)VbUpgradeNameAtoms.DotChar))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Pattern for closureid 0: a one-element list whose element `AMHelper.isType` accepts for
		/// `Vb6RefSymbol`; that element is bound to `RefSymbol`. A wrong count or a rejected type
		/// gives the empty stream.
		/// </summary>
		public Flowable MatchUnaryBinding(Compound exp, Environment env, Globals globals)
		{
			Frame _bindings = PairFrame.nil;
			if (! (exp == Compound.nil || ! (exp.cdr == Compound.nil)))
			{
				if (AMHelper.isType(WellKnownSymbols.Vb6RefSymbol, exp.car, env, globals))
				{
					_bindings =_bindings.addBinding(new Binding(WellKnownSymbols.RefSymbol, ((Sexp)exp.car)));
				}
				else
				{
					return KStream.theEmptyStream;
				}

				return _bindings;
			}
			else
			{
				return KStream.theEmptyStream;
			}

		}

		/// <summary>
		/// Body for closureid 0: asks the symbol table for `Ref`'s complete name via
		/// `GetCompleteName` and returns `IsCompleteNameFromOtherProject` applied to it, without
		/// touching `Result`.
		/// </summary>
		public Flowable SolveUnaryBody(Environment env, Globals globals)
		{
			return env.lookupVariable(WellKnownSymbols.IsCompleteNameFromOtherProjectSymbol).apply(MUtils.the_sexecuting(WellKnownSymbols.GetCompleteNameSymbol, env.lookupVariable(WellKnownSymbols.SymbolTableSymbol)).apply(env.lookupVariable(WellKnownSymbols.RefSymbol).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Continuation dispatcher for the labels created in this class. For function labels,
		/// `state` holds the values passed after the label, in order, and `arg` is the incoming
		/// frame or value. For promise labels 13 and 5, `state` also carries the saved bindings and
		/// `arg` is unused. Filter labels return `arg` on a single non-FALSE value, the empty
		/// stream on FALSE, and otherwise fan out through a second label.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable r = null;
			switch (label)
			{
				case 15:
					Flowable andExp;
					andExp = null;
					// The test runs in the captured environment extended with the candidate frame,
					// so that frame's `CompName` and `EventName` are visible to it.
					andExp = TestNegatedGoal(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (andExp == KStream.theEmptyStream)
					{
						r = KStream.theEmptyStream;
					}
					else
					{
						if (andExp.isSingletonStream())
						{
							if (andExp != Globals.FALSE)
							{
								return arg;
							}
							r = KStream.theEmptyStream;
						}
						else
						{
							return andExp.flatmap(new GenericInternalFunction(this, 14, arg));
						}
					}
					break;
				// Label 14 continues a multi-valued test. A non-FALSE value passes on the captured
				// frame, and FALSE drops it.
				case 14:
					if (arg != Globals.FALSE)
					{
						r = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 13:
					// Resumes the split search one character past the saved position with the
					// bindings saved before `CompName` was added, so each resumed attempt builds a
					// fresh segment.
					r = MatchSegmentPrefix(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 12:
					// Continues the tail scan from the saved position with one frame taken from a
					// multi-frame check result.
					r = MatchSegmentItems((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					Flowable andExp2;
					andExp2 = null;
					andExp2 = BuildRuleCall(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (andExp2 == KStream.theEmptyStream)
					{
						r = KStream.theEmptyStream;
					}
					else
					{
						if (andExp2.isSingletonStream())
						{
							if (andExp2 != Globals.FALSE)
							{
								return arg;
							}
							r = KStream.theEmptyStream;
						}
						else
						{
							return andExp2.flatmap(new GenericInternalFunction(this, 10, arg));
						}
					}
					break;
				// Label 10 does for the module-name filter of label 11 what label 14 does for
				// label 15: `state[0]` is the candidate frame.
				case 10:
					if (arg != Globals.FALSE)
					{
						r = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 9:
					// Labels 9 and 8 resume the two halves of the dot split from the saved
					// position with the given frame.
					r = MatchFrameSegment((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					r = MatchFrameSegmentItems((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				// Label 7 is label 15's test for the alternative path; labels 6, 5 and 4 likewise
				// mirror 14, 13 and 12.
				case 7:
					Flowable andExp3;
					andExp3 = null;
					andExp3 = TestAlternativeNegation(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (andExp3 == KStream.theEmptyStream)
					{
						r = KStream.theEmptyStream;
					}
					else
					{
						if (andExp3.isSingletonStream())
						{
							if (andExp3 != Globals.FALSE)
							{
								return arg;
							}
							r = KStream.theEmptyStream;
						}
						else
						{
							return andExp3.flatmap(new GenericInternalFunction(this, 6, arg));
						}
					}
					break;
				case 6:
					if (arg != Globals.FALSE)
					{
						r = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 5:
					r = MatchAlternativeSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					r = MatchAlternativeItems((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				// Label 3 mirrors label 11 using `BuildAlternativeCall`; label 2 mirrors label 10,
				// and labels 1 and 0 mirror 9 and 8.
				case 3:
					Flowable andExp4;
					andExp4 = null;
					andExp4 = BuildAlternativeCall(((Environment)state[0]).adjoin((Frame) arg), (Globals)state[1]);
					if (andExp4 == KStream.theEmptyStream)
					{
						r = KStream.theEmptyStream;
					}
					else
					{
						if (andExp4.isSingletonStream())
						{
							if (andExp4 != Globals.FALSE)
							{
								return arg;
							}
							r = KStream.theEmptyStream;
						}
						else
						{
							return andExp4.flatmap(new GenericInternalFunction(this, 2, arg));
						}
					}
					break;
				case 2:
					if (arg != Globals.FALSE)
					{
						r = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					r = MatchAlternativeGoalSegment((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					r = MatchAlternativeGoalItems((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
					break;
			}

			return r;
		}

		/// <summary>
		/// Selects which pattern and body `apply` runs; `apply` handles the values 0 to 3.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only `cid` and `env` are kept; `globals` is not stored, so `getcopy` can pass null.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

	/// <summary>
	/// Runs the pattern for `closureid` and, on a match, the body in `env` extended with the
	/// pattern's single frame. When the pattern fails, the outcome depends on `exp`:
	/// `CallXOperatorSymbol` gives the empty stream, any other `SymbolAtom` is returned as the
	/// value, and anything else raises `OutOfTheLanguageException`.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable _v=null;
		Flowable _bindings = null;
		switch (closureid)
		{
			case 3: _bindings = MatchNoArguments(args, env, globals);
				if (_bindings != KStream.theEmptyStream)
				{
					_v = ReturnFalse(env.adjoin((Frame) _bindings.getHead()), globals);
				}
				break;
			case 2: _bindings = MatchSingleArgument(args, env, globals);
				if (_bindings != KStream.theEmptyStream)
				{
					_v = SolveQuery(env.adjoin((Frame) _bindings.getHead()), globals);
				}
				break;
			case 1: _bindings = MatchSingleBinding(args, env, globals);
				if (_bindings != KStream.theEmptyStream)
				{
					_v = SolveAlternative(env.adjoin((Frame) _bindings.getHead()), globals);
				}
				break;
			case 0: _bindings = MatchUnaryBinding(args, env, globals);
				if (_bindings != KStream.theEmptyStream)
				{
					_v = SolveUnaryBody(env.adjoin((Frame) _bindings.getHead()), globals);
				}
				break;
		}

		if (_bindings == KStream.theEmptyStream)
		{
			if (exp == WellKnownSymbols.CallXOperatorSymbol)
			{
				_v = KStream.theEmptyStream;
			}
			else
			{
				if (exp is SymbolAtom)
				{
					_v = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
		}

		return _v;
		}

	/// <summary>
	/// Copies the closure with the same `closureid` onto a new environment; no other per-instance
	/// state exists to carry over.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
	{
		return new RuleClosure3(closureid, env, null);
		}
	}
}
