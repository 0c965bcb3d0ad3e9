/*
 * Matches s-expressions against fixed shapes and binds their parts into frames. Each match returns
 * either a frame or the shared empty stream when nothing matches. Each shape is checked by a chain
 * of small methods: one confirms the functor with WfeHelper.wfeFunctorCheckExpression, and the
 * next checks the list length, adds a Binding and passes the remainder on. A frame is returned
 * directly as the one-result stream, and KStream.theEmptyStream, compared by reference, marks
 * failure throughout. EvaluateBody runs one such match against the bound Expression and, on
 * success, builds a nested call from variables in the extended environment. Cases with several
 * results are deferred through GenericPromise and GenericInternalFunction, which call back into
 * this instance by slot number.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures12
{
	public partial class ClosureCall : ClosureAtom
	{
		public Flowable BindAndEvalPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// This is a reference comparison against the nil sentinel, and the casts to object
			// keep any overloaded equality out of it. An empty list cannot match the pattern.
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// addBinding returns the extended frame, which is reassigned so that later bindings
			// stack onto it.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArray, (Flowable)exp.car));
			exp = exp.cdr;
			// Exactly one element must follow the first. For (a b) the check passes with exp =
			// (b), while (a) or (a b c) fail.
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return CheckFunctorThenBindRest(exp.car, cframe, env, globals);
		}

		public Flowable CheckFunctorThenBindRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The checker yields null when exp does not have the given functor. Otherwise its
			// result is treated as a Compound whose cdr holds the arguments.
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null)
			{
				return BindSingleArgument(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a one-element list such as (x), and binds Index to x.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Index, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Matches a ParamListType form whose sole argument is a CallType form. That inner form's
		/// first argument is bound to CtrlArray, and its second must be a one-argument
		/// ParamListType form bound to Index.
		/// </summary>
		public Flowable CheckFunctorThenBindSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null)
			{
				return BindSingleFromRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleFromRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				return CheckFunctorThenBindPair(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckFunctorThenBindPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType)) != null)
			{
				return BindPairThenDispatch(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindPairThenDispatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.CtrlArray, (Flowable)exp.car));
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			return CheckFunctorForDispatch(exp.car, cframe, env, globals);
		}

		public Flowable CheckFunctorForDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null)
			{
				return BindSingleFrame(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Index, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Starts from the empty PairFrame rather than a caller frame, so the result holds only the
		/// Expression binding.
		/// </summary>
		public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.Expression, (Flowable)exp.car));
				return frame;
			}
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateInEnvironment(Environment env, Globals globals)
		{
			return EvaluateBody(env, globals);
		}

		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			// Takes the head of the Expression variable's value and matches it starting from an
			// empty frame.
			Sexp expression = env.lookupVariable(SymbolCatalog.Expression).getHead();
			Frame emptyFrame = PairFrame.nil;
			Flowable frames = InterleaveWithPromise(expression, emptyFrame, env, globals);
			// When nothing matches, the result is the nil list rather than the empty stream.
			if ((object)frames == (object)KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			// Only the head frame is adjoined, so any further frames in the stream are ignored.
			// The bindings of the head frame become visible to the lookups below.
			env = env.adjoin((Frame)(object)frames.getHead());
			Flowable funcall = env.lookupVariable(SymbolCatalog.FuncallKeyword);
			Flowable dot = env.lookupVariable(SymbolCatalog.DotKeyword);
			// forcedType is ForceType applied to a list built with crossCons from StringType
			// (applied to no arguments) and the Str value.
			Flowable forcedType = env.lookupVariable(SymbolCatalog.ForceType).apply(
				env.lookupVariable(SymbolCatalog.StringType).apply((Compound)Compound.nil, (Flowable)null, globals)
					.crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons((Flowable)Compound.nil)),
				(Flowable)null, globals);
			Flowable id = env.lookupVariable(SymbolCatalog.IdKeyword);
			// The argument list holding ToUpperName is built once and cached in CompoundSlot026,
			// so later calls reuse the same Compound.
			Compound nameArguments = VbFunctionMap.CompoundSlot026;
			if ((object)nameArguments == null)
			{
				nameArguments = new Compound((Sexp)VbFunctionMap.ToUpperName, (Compound)Compound.nil);
				VbFunctionMap.CompoundSlot026 = nameArguments;
			}
			// The result is funcall applied to one argument: dot applied to forcedType and to id
			// called with the cached name list.
			return funcall.apply(
				dot.apply(
					forcedType.crossCons(id.apply(nameArguments, (Flowable)null, globals).crossCons((Flowable)Compound.nil)),
					(Flowable)null, globals).crossCons((Flowable)Compound.nil),
				(Flowable)null, globals);
		}

		public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Direct matches feed the interleave, and the promise keeps exp, cframe, env and
			// globals for the deferred slot-2 call on this instance, which is only evaluated when
			// the stream forces it.
			Flowable values = CheckFunctorForValue(exp, cframe, env, globals);
			object[] arguments = new object[] { exp, cframe, env, globals };
			return values.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 2, arguments));
		}

		public Flowable ExpandFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ExpandFunctorCallChecked(exp, cframe, env, globals);
		}

		public Flowable ExpandFunctorCallChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.CallType)) != null)
			{
				return FlatMapRest(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable FlatMapRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first element is skipped and only the second is matched, but both must exist.
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if ((object)exp == (object)Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			Flowable frames = CheckFunctorThenBindValue(exp.car, cframe, env, globals);
			object[] arguments = new object[] { exp.cdr, env, globals };
			// Each frame with Str bound is passed to slot 1 on this instance, along with the list
			// after the second element. The resulting streams are flattened into one.
			return frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, arguments));
		}

		public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSequenceLoop(exp, exp, cframe, env, globals);
		}

		public Flowable EvaluateSequenceLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable frames;
			Frame frame = cframe;
			// Walks the list while each step yields a single frame, threading that frame into the
			// next step. Staying with singletons keeps the walk iterative instead of building a
			// flatmap.
			while ((object)exp != (object)Compound.nil)
			{
				frames = PassThroughFrame(exp.car, frame, env, globals);
				if ((object)frames == (object)KStream.theEmptyStream)
				{
					// An empty result stops the walk. Because exp is not nil here, FrameIfAtEnd
					// gives the empty stream.
					return FrameIfAtEnd(exp, cframe, env, globals);
				}
				exp = exp.cdr;
				// When a step gives several frames, the rest of the list, already past the current
				// element, is handed to slot 0 for each frame, with iseg carried along unchanged.
				if (!frames.isSingletonStream())
				{
					object[] arguments = new object[] { exp, iseg, env, globals };
					return frames.flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, arguments));
				}
				frame = (Frame)(object)frames.getHead();
			}
			return FrameIfAtEnd(exp, cframe, env, globals);
		}

		public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Every element matches and leaves the frame as it is.
			return cframe;
		}

		public Flowable FrameIfAtEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the whole list has been consumed.
			if ((object)exp == (object)Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckFunctorThenBindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null)
			{
				return BindSingleValue(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts a one-element argument list and binds Str to its element, the same way
			// BindLeadingValue does.
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}

		public Flowable CheckFunctorForValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ParamListType)) != null)
			{
				return BindLeadingValue(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		public Flowable BindLeadingValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((object)exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, (Flowable)exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
	}
}
