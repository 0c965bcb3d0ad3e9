/*
 * Implements several rule closures for a pattern-directed rule language, chosen by `closureid`.
 * `apply` first matches the argument list against a pattern into a stream of binding frames. It
 * then runs the matching body in `env.adjoin` of a frame. A sentinel `exp` of
 * `SymbolTable2.z1241809` makes `apply` flatmap the body over every frame. Any other `exp` runs
 * the body on the first frame only. Deferred steps re-enter through `call`, which dispatches on
 * the integer label stored in a `GenericInternalFunction` or `GenericPromise`.
 * `ProcessDefinitions` installs closures 4, 5, 6 and 8 and then starts the chain.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsfqspdftt_mtq
{
	using System;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using AMHelper = Zenletia.Kablok.Runtime.matcher.AMHelper;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	
	/// <summary>
	/// Each instance carries a `closureid` that picks its matcher and body in `apply`, plus the
	/// environment passed to the base class. One class serves every rule; the methods are grouped
	/// as matcher, continuation and body for each id.
	/// </summary>
	[Serializable]
	public class ArgumentRuleClosure
		:
		Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Matcher for closure 3. It binds `z1242495` to the only argument and returns the frame
		/// itself as a one-solution stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				// Accepts exactly one argument. For args `(x)`, `car` is x and `cdr` is nil, so it
				// binds. For `()` or `(x y)` it returns the empty stream, which makes `apply` fall
				// back.
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					frame = frame.addBinding(new Binding(SymbolTable2.z1242495, exp.car as Flowable));
					return frame;
				}
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Body for closure 3; `apply` calls it in the environment adjoined with the frame from
		/// `BindSingleArgument`.
		/// </summary>
		public Flowable RunFrameBody(Environment env, Globals globals)
		{ return ProcessDefinitions(env, globals); }
		
		/// <summary>
		/// Defines `m242788` as closure 4 and defines `m242796` four times: first as its own
		/// symbol, then as closures 5, 6 and 8. Each `defineVariable` result is forced immediately,
		/// so each definition takes effect before the next one and before the lookup at the end.
		/// All the new closures capture this same `env`.
		/// </summary>
		public Flowable ProcessDefinitions(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m242788, new ArgumentRuleClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, SymbolTable2.m242796)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, new ArgumentRuleClosure(5, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, new ArgumentRuleClosure(6, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.m242796, new ArgumentRuleClosure(8, env, globals))).forceAllSolutions();
			// Applies whatever `m242796` now names to the single value bound to `z1242495`, and
			// returns that stream as closure 3's result.
			return env.lookupVariable(SymbolTable2.m242796).apply(env.lookupVariable(SymbolTable2.z1242495).crossCons(Compound.nil), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 8. It needs exactly one argument and then hands it to
		/// `FlatmapContinuation`, which can yield several frames.
		/// </summary>
		public Flowable BindFirstFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return FlatmapContinuation(exp.car, frame, env, globals); }
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Binds `z1242819` to the argument, then flatmaps label 8 over that one frame. Each
		/// resulting frame therefore also carries whatever `InterleaveWithPromise` adds.
		/// </summary>
		public Flowable FlatmapContinuation(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			cframe = cframe.addBinding(new Binding(SymbolTable2.z1242819, exp as Flowable));
			result = cframe;
			// The state array order `exp, env, globals` is the order `call` label 8 reads back.
			return result.flatmap(new GenericInternalFunction(this, 8, new object[] { exp, env, globals }));
		}
		
		public Flowable InvokeInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return InterleaveWithPromise(exp, cframe, env, globals); }
		
		/// <summary>
		/// Produces the alternatives for one argument lazily. The first comes from
		/// `AddTypedBinding`, interleaved with promise 7. Promise 7 in turn interleaves the
		/// `z1242259` functor check with promise 6, the `z1242313` functor check. So one input can
		/// yield up to three frames, each with a different binding.
		/// </summary>
		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The frame is kept in `cframe2` so the promise receives the frame as it was on entry.
			Frame cframe2 = cframe;
			Flowable result = null;
			result = AddTypedBinding(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 7, new object[] { exp, cframe2, env, globals }));
		}
		
		public Flowable RouteToFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return CheckFunctorTail(exp, cframe, env, globals); }
		
		public Flowable RouteToAltFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return CheckAltFunctorTail(exp, cframe, env, globals); }
		
		/// <summary>
		/// Extends the frame with `m242744` only when `AMHelper.isType` accepts `exp` for type
		/// `m242762`. Otherwise it returns the empty stream, so this alternative contributes
		/// nothing to the interleave.
		/// </summary>
		public Flowable AddTypedBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if (AMHelper.isType(SymbolTable2.m242762, exp, env, globals))
				{
					cframe = cframe.addBinding(new Binding(SymbolTable2.m242744, exp as Flowable));
				}
				else { return KStream.theEmptyStream; }
				return cframe;
			}
		}
		
		/// <summary>
		/// Matches `exp` as a compound headed by functor `z1242313`. On a match it binds `z1242827`
		/// to a segment over the remaining elements; a non-match yields the empty stream.
		/// </summary>
		public Flowable CheckFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				// `wfeFunctorCheckExpression` returns null on mismatch, and the reassignment lets
				// the `cdr` below skip the functor itself.
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242313)) != null)
				{ return BindSegmentFrame(((Compound)exp).cdr, cframe, env, globals); }
				else { return KStream.theEmptyStream; }
			}
		}
		
		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return AddSegmentBinding(exp, exp, cframe, env, globals); }
		
		/// <summary>
		/// The segment is built from `exp` with `Compound.nil` as its end, so it spans every
		/// element after the functor.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ return cframe = cframe.addBinding(new Binding(SymbolTable2.z1242827, new SegmentAtom(exp, Compound.nil))); }
		
		/// <summary>
		/// Same shape as `CheckFunctorTail`, but it uses functor `z1242259` and binds the segment
		/// to `m242464` instead of `z1242827`.
		/// </summary>
		public Flowable CheckAltFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			{
				if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242259)) != null)
				{ return BindAltSegment(((Compound)exp).cdr, cframe, env, globals); }
				else { return KStream.theEmptyStream; }
			}
		}
		
		public Flowable BindAltSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return AddAltSegmentBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddAltSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ return cframe = cframe.addBinding(new Binding(SymbolTable2.m242464, new SegmentAtom(exp, Compound.nil))); }
		
		public Flowable RunForcedBody(Environment env, Globals globals)
		{ return ForceAndReturnVariable(env, globals); }
		
		/// <summary>
		/// Body for closure 8. It applies `m242752` to the value of `z1242819` and forces every
		/// solution for that call's side effects. The result is discarded, and the value of
		/// `z1242819` is returned instead.
		/// </summary>
		public Flowable ForceAndReturnVariable(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolTable2.m242752).apply(env.lookupVariable(SymbolTable2.z1242819).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z1242819);
		}
		
		public Flowable ExtractFirstArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return FlatmapFirstArgument(exp.car, frame, env, globals); }
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Matcher for closure 6. It splits the argument into head and rest, then continuation
		/// label 4 adds `m241804` bound to the whole argument.
		/// </summary>
		public Flowable FlatmapFirstArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = CheckExpressionAndDispatch(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}
		
		public Flowable AddBindingFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m241804, exp as Flowable));
			return cframe;
		}
		
		/// <summary>
		/// `wfeCheckExpression` returns null when `exp` fails its check; otherwise its result is
		/// treated as a `Compound` list.
		/// </summary>
		public Flowable CheckExpressionAndDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
			{ return BindArgumentList((Compound)exp, cframe, env, globals); }
			else { return KStream.theEmptyStream; }
		}
		
		/// <summary>
		/// For `(f a b)` this binds `z1241797` to f and `m241796` to a segment over `(a b)`. For
		/// `(f)` the segment is over nil.
		/// </summary>
		public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty list cannot supply a head, so it yields no frame.
			if ((exp != Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(SymbolTable2.z1241797, exp.car as Flowable));
				exp = exp.cdr;
			}
			else { return KStream.theEmptyStream; }
			return AddRestSegmentBinding(exp, exp, cframe, env, globals);
		}
		
		public Flowable AddRestSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ return cframe = cframe.addBinding(new Binding(SymbolTable2.m241796, new SegmentAtom(exp, Compound.nil))); }
		
		/// <summary>
		/// Body for closure 6. It sets flag `z1242801` to FALSE, then defines `z1242791` as
		/// `m241792` applied to a new closure 7 and the rest segment `m241796`. Closure 7 can set
		/// the flag to TRUE while that call is forced.
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.z1242801, Globals.FALSE)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolTable2.z1242791, env.lookupVariable(SymbolTable2.m241792).apply(new ArgumentRuleClosure(7, env, globals).crossCons(env.lookupVariable(SymbolTable2.m241796).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// If no call of closure 7 raised the flag, the original argument `m241804` is returned
			// unchanged. Otherwise `m242788` (closure 4) rebuilds it from the original, the head
			// `z1241797` and the new rest `z1242791`.
			return env.lookupVariable(SymbolTable2.z1242801).getHead() == Globals.FALSE ? env.lookupVariable(SymbolTable2.m241804) : env.lookupVariable(SymbolTable2.m242788).apply(env.lookupVariable(SymbolTable2.m241804).crossCons(env.lookupVariable(SymbolTable2.z1241797).crossCons(env.lookupVariable(SymbolTable2.z1242791).crossCons(Compound.nil))), null, globals);
		}
		
		/// <summary>
		/// Matcher for closure 7: exactly one argument, bound to `z1241787`.
		/// </summary>
		public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					frame = frame.addBinding(new Binding(SymbolTable2.z1241787, exp.car as Flowable));
					return frame;
				}
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Body for closure 7. It stores `m242796` applied to the argument in `z1242803`. It then
		/// applies `m242804` to the argument and that result. When that test's head is FALSE, the
		/// double ternary reaches `setVariable` and sets `z1242801` to TRUE; otherwise it evaluates
		/// to a plain TRUE. The new value is always returned.
		/// </summary>
		public Flowable EvaluateNegatedCheck(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.z1242803, env.lookupVariable(SymbolTable2.m242796).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)(env.lookupVariable(SymbolTable2.m242804).apply(env.lookupVariable(SymbolTable2.z1241787).crossCons(env.lookupVariable(SymbolTable2.z1242803).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolTable2.z1242801, Globals.TRUE)).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.z1242803);
		}
		
		/// <summary>
		/// Matcher for closure 5; it binds the same name as closure 7's matcher.
		/// </summary>
		public Flowable BindLeadingArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{
					frame = frame.addBinding(new Binding(SymbolTable2.z1241787, exp.car as Flowable));
					return frame;
				}
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Body for closure 5: it returns its single argument unchanged.
		/// </summary>
		public Flowable LookupFirstBinding(Environment env, Globals globals)
		{ return env.lookupVariable(SymbolTable2.z1241787); }
		
		/// <summary>
		/// Matcher for closure 4. For `(p q r)` it binds `m242792`=p, `z1241797`=q and
		/// `z1242791`=r, in that order. Any other length gives the empty stream.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (exp.Length() == 3)
				{
					frame = frame.addBinding(new Binding(SymbolTable2.m242792, exp.car as Flowable));
					exp = exp.cdr;
					frame = frame.addBinding(new Binding(SymbolTable2.z1241797, exp.car as Flowable));
					exp = exp.cdr;
					frame = frame.addBinding(new Binding(SymbolTable2.z1242791, exp.car as Flowable));
					exp = exp.cdr;
					return frame;
				}
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Body for closure 4. The first statement defines `m242790`. When `z1241877` of
		/// `env.optimize()` is FALSE, `m242790` is `m241786` applied to the head and the optimized
		/// environment, then applied to the rest. Otherwise it is the head applied directly to the
		/// rest. The rest goes in through `crossAppend`, not `crossCons`. The second statement
		/// tests `z1241877` on a cached `Compound(nil, nil)`, created once and stored in
		/// `UpgradeConstants.UnsetCompound`. If that test gives FALSE, `m242790` is replaced by nil
		/// applied to `m242792` and the current `m242790`.
		/// </summary>
		public Flowable DefineOptimizedResult(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolTable2.m242790, env.lookupVariable(SymbolTable2.z1241877).apply(((Sexp)env.optimize()).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolTable2.m241786).apply(env.lookupVariable(SymbolTable2.z1241797).crossCons(((Sexp)env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolTable2.z1242791).crossAppend(Compound.nil), null, globals) : env.lookupVariable(SymbolTable2.z1241797).apply(env.lookupVariable(SymbolTable2.z1242791).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
			((Sexp)(env.lookupVariable(SymbolTable2.z1241877).apply((UpgradeConstants.UnsetCompound != null) ? UpgradeConstants.UnsetCompound : (UpgradeConstants.UnsetCompound = new Compound(Compound.nil, Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolTable2.m242790, ((Sexp)Compound.nil).apply(env.lookupVariable(SymbolTable2.m242792).crossCons(env.lookupVariable(SymbolTable2.m242790).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolTable2.m242790);
		}
		
		public Flowable ExtractSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return FlatmapSingleArgument(exp.car, frame, env, globals); }
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Matcher for closure 2. It needs a compound headed by `z1242313`, binds its tail to
		/// `m242464`, and then continuation label 2 binds `m242268` to the whole argument.
		/// </summary>
		public Flowable FlatmapSingleArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = CheckSecondFunctorTail(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
		}
		
		public Flowable AddSecondBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242268, exp as Flowable));
			return cframe;
		}
		
		public Flowable CheckSecondFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242313)) != null)
			{ return RouteSegmentFromCdr(((Compound)exp).cdr, cframe, env, globals); }
			else { return KStream.theEmptyStream; }
		}
		
		public Flowable RouteSegmentFromCdr(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return AddSegmentAtomBinding(exp, exp, cframe, env, globals); }
		
		public Flowable AddSegmentAtomBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ return cframe = cframe.addBinding(new Binding(SymbolTable2.m242464, new SegmentAtom(exp, Compound.nil))); }
		
		/// <summary>
		/// Body for closure 2: it applies `m242764` to the single value returned by
		/// `MUtils.the_sexecuting` for `z1242269` and the matched argument.
		/// </summary>
		public Flowable ApplySexecutingFunctor(Environment env, Globals globals)
		{ return env.lookupVariable(SymbolTable2.m242764).apply(MUtils.the_sexecuting(SymbolTable2.z1242269, env.lookupVariable(SymbolTable2.m242268)).crossCons(Compound.nil), null, globals); }
		
		public Flowable ExtractFirstElement(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				if (!(exp == Compound.nil || exp.cdr != Compound.nil))
				{ return FlatmapFirstElement(exp.car, frame, env, globals); }
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Matcher for closure 1. It differs from closure 2 only in requiring functor `z1242259`;
		/// both bind `m242464` and `m242268`.
		/// </summary>
		public Flowable FlatmapFirstElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = null;
			result = CheckFunctorFirst(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		
		public Flowable AddFirstBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolTable2.m242268, exp as Flowable));
			return cframe;
		}
		
		public Flowable CheckFunctorFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolTable2.z1242259)) != null)
			{ return RouteFirstSegment(((Compound)exp).cdr, cframe, env, globals); }
			else { return KStream.theEmptyStream; }
		}
		
		public Flowable RouteFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return AddFirstSegmentAtom(exp, exp, cframe, env, globals); }
		
		public Flowable AddFirstSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{ return cframe = cframe.addBinding(new Binding(SymbolTable2.m242464, new SegmentAtom(exp, Compound.nil))); }
		
		/// <summary>
		/// Body for closure 1; it is identical to `ApplySexecutingFunctor`.
		/// </summary>
		public Flowable ApplySexecutingFunctorAlt(Environment env, Globals globals)
		{ return env.lookupVariable(SymbolTable2.m242764).apply(MUtils.the_sexecuting(SymbolTable2.z1242269, env.lookupVariable(SymbolTable2.m242268)).crossCons(Compound.nil), null, globals); }
		
		/// <summary>
		/// Matcher for closure 0: exactly one argument that also passes the `m242762` type test,
		/// bound to `m242744`.
		/// </summary>
		public Flowable ValidateTypedArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			{
				bool noMatch = exp == Compound.nil || exp.cdr != Compound.nil;
				if (!noMatch)
				{
					noMatch = !AMHelper.isType(SymbolTable2.m242762, exp.car, env, globals);
					if (!noMatch)
					{
						frame = frame.addBinding(new Binding(SymbolTable2.m242744, exp.car as Flowable));
					}
					else { return KStream.theEmptyStream; }
					return frame;
				}
				else { return KStream.theEmptyStream; }
			}
		}
		
		/// <summary>
		/// Body for closure 0: it applies `z1242739` to the validated argument.
		/// </summary>
		public Flowable ApplyCollectedArguments(Environment env, Globals globals)
		{ return env.lookupVariable(SymbolTable2.z1242739).apply(env.lookupVariable(SymbolTable2.m242744).crossCons(Compound.nil), null, globals); }
		
		/// <summary>
		/// Re-entry point for deferred work. `state` holds whatever the creating call packed, and
		/// `arg` is the frame a flatmap passes along. Labels 0, 2, 4 and 8 extend or expand that
		/// frame. Labels 1, 3, 5 and 9 adjoin the frame's head to this closure's `env` and run a
		/// body with `state[0]` as the globals. Labels 6 and 7 come from promises, so they ignore
		/// `arg`.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			{
				switch(label)
				{
					case 9:
						// `addjoinresult` is a static field of `InternalFunction`, shared by every
						// closure. It is written here and read on the next line, before any other
						// call can use it.
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = RunForcedBody(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 8:
						result = InvokeInterleave((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 7:
						// Label 7 returns directly so the `z1242259` check is interleaved with a
						// promise for label 6, the `z1242313` check, on the same frame.
						return RouteToAltFunctorCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
					case 6:
						result = RouteToFunctorCheck((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
					case 5:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = EvaluateConditional(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 4:
						result = AddBindingFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 3:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = ApplySexecutingFunctor(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 2:
						result = AddSecondBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
					case 1:
						InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
						result = ApplySexecutingFunctorAlt(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
					case 0:
						result = AddFirstBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
						break;
				}
				return result;
			}
		}
		
		/// <summary>
		/// Chooses the matcher and body used by `apply` and is copied by `getcopy`. Only the ids
		/// handled in `apply`, 0 through 8, do anything; an unknown id leaves `frames` null and
		/// `apply` returns null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// `globals` is not stored; only `env` reaches the base class.
		/// </summary>
		public ArgumentRuleClosure(int cid, Environment env, Globals globals)
			:base(env)
		{ closureid = cid; }

		/// <summary>
		/// `exp` doubles as a mode switch. The sentinel `z1241809` means stream mode: the body is
		/// flatmapped over every matching frame, and a failed match yields the empty stream. Any
		/// other value means single mode: only the first frame is used, and a failed match returns
		/// `exp` if it is a `SymbolAtom` or throws otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable frames = null;
			{
				switch(closureid)
				{
					case 8:
						frames = BindFirstFrame(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							// In single mode only `getHead()` is used, so further frames from
							// interleaved alternatives, as in closure 8, are never evaluated.
							if (exp != SymbolTable2.z1241809)
							{ result = RunForcedBody(env.adjoin((Frame)frames.getHead()), globals); }
							else { result = frames.flatmap(new GenericInternalFunction(this, 9, new object[] { globals })); }
						}
						break;
					case 7:
						frames = BindHeadArgument(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							result = EvaluateNegatedCheck(env.adjoin((Frame)frames.getHead()), globals);
						}
						break;
					case 6:
						frames = ExtractFirstArgument(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							if (exp != SymbolTable2.z1241809)
							{ result = EvaluateConditional(env.adjoin((Frame)frames.getHead()), globals); }
							else { result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals })); }
						}
						break;
					case 5:
						frames = BindLeadingArgument(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							result = LookupFirstBinding(env.adjoin((Frame)frames.getHead()), globals);
						}
						break;
					case 4:
						frames = BindThreeArguments(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							result = DefineOptimizedResult(env.adjoin((Frame)frames.getHead()), globals);
						}
						break;
					case 3:
						frames = BindSingleArgument(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							result = RunFrameBody(env.adjoin((Frame)frames.getHead()), globals);
						}
						break;
					case 2:
						frames = ExtractSingleArgument(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							if (exp != SymbolTable2.z1241809)
							{ result = ApplySexecutingFunctor(env.adjoin((Frame)frames.getHead()), globals); }
							else { result = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals })); }
						}
						break;
					case 1:
						frames = ExtractFirstElement(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							if (exp != SymbolTable2.z1241809)
							{ result = ApplySexecutingFunctorAlt(env.adjoin((Frame)frames.getHead()), globals); }
							else { result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals })); }
						}
						break;
					case 0:
						frames = ValidateTypedArgument(args, env, globals);
						if (frames != KStream.theEmptyStream)
						{
							result = ApplyCollectedArguments(env.adjoin((Frame)frames.getHead()), globals);
						}
						break;
				}
			}
			// Reached only when the matcher rejected the arguments. For example, closure 4 given
			// two arguments in single mode with a symbol `exp` returns that symbol as the result.
			if (frames == KStream.theEmptyStream)
			{
				if (exp != SymbolTable2.z1241809)
				{
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{ throw new OutOfTheLanguageException(exp); }
				}
				else { result = KStream.theEmptyStream; }
			}
			return result;
		}
		
		/// <summary>
		/// The copy keeps the same `closureid` but binds to the new environment. Passing null
		/// globals is harmless because the constructor ignores that parameter.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{ return new ArgumentRuleClosure(closureid, env, null); }
	}
	
	
}
