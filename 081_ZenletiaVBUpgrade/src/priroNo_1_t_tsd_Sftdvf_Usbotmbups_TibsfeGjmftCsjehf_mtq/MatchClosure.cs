/*
 * Implements four pattern rules, chosen by closureid, that each match an argument list into
 * binding frames and then build a result by calling functions looked up by symbol in the
 * environment. Matching runs over lazy Flowable streams in which theEmptyStream means failure, and
 * each step is chained with flatmap. A continuation is a GenericInternalFunction or GenericPromise
 * carrying an integer label and a state array, and call routes it back to the matching method.
 * Segment patterns try every split point in turn and use interleave so that later splits are
 * produced on demand.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.exceptions;
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which rule apply runs: 0 to 3 each have a case, and labels passed to call are a
		/// separate numbering.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is not stored; only the id and the environment are kept.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// exp sets the mode: when it is SymbolCatalog.CallXOperator, rules 2 and 0 return every
		/// matching frame's result, otherwise only the head frame of the match stream is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable Result = null;
			Flowable iterationresult = null;
			bool findframe;
			object[] internalstate;
			switch (this.closureid)
			{
				// Rule 3 accepts exactly one argument and returns it unchanged through the Key
				// binding.
				case 3:
					iterationresult = this.MatchSingleBinding(args, this.env, globals);
					findframe = iterationresult == KStream.theEmptyStream;
					if (!findframe)
					{
						Result = this.LookupBoundValue(this.env.adjoin((Frame)(object)iterationresult.getHead()), globals);
					}
					break;
				// Rule 2 returns the second argument, the Seg binding, only when that segment
				// already holds a method expression equal to the one given first.
				case 2:
					iterationresult = this.MatchSequence(args, this.env, globals);
					findframe = iterationresult == KStream.theEmptyStream;
					if (!findframe)
					{
						// Stream mode maps label 8 over all frames, so each successful split of
						// the segments yields its own result.
						findframe = exp == SymbolCatalog.CallXOperator;
						if (!findframe)
						{
							Result = this.LookupPrimary(this.env.adjoin((Frame)(object)iterationresult.getHead()), globals);
						}
						else
						{
							internalstate = new object[] { globals };
							Result = iterationresult.flatmap(new GenericInternalFunction(this, 8, internalstate));
						}
					}
					break;
				// Rule 1 needs exactly two arguments and evaluates BuildResultList on them; it
				// always uses only the head frame.
				case 1:
					iterationresult = MatchTwoItems(args, this.env, globals);
					findframe = iterationresult == KStream.theEmptyStream;
					if (!findframe)
					{
						Result = BuildResultList(this.env.adjoin((Frame)(object)iterationresult.getHead()), globals);
					}
					break;
				// Rule 0 matches one argument through the Sch matcher and builds its result with
				// BuildFinalList, once per frame in stream mode.
				case 0:
					iterationresult = MatchArgs(args, this.env, globals);
					findframe = iterationresult == KStream.theEmptyStream;
					if (!findframe)
					{
						findframe = exp == SymbolCatalog.CallXOperator;
						if (!findframe)
						{
							Result = this.BuildFinalList(this.env.adjoin((Frame)(object)iterationresult.getHead()), globals);
						}
						else
						{
							internalstate = new object[] { globals };
							Result = iterationresult.flatmap(new GenericInternalFunction(this, 0, internalstate));
						}
					}
					break;
			}
			// Runs after every rule, so any failed match reaches the same fallback: an empty
			// stream in stream mode, the expression itself if it is a symbol, and otherwise an
			// OutOfTheLanguageException.
			findframe = iterationresult == KStream.theEmptyStream;
			if (findframe)
			{
				findframe = exp == SymbolCatalog.CallXOperator;
				if (findframe)
				{
					Result = KStream.theEmptyStream;
				}
				else
				{
					findframe = exp is SymbolAtom;
					if (findframe)
					{
						Result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return Result;
		}
		/// <summary>
		/// Keeps the rule id but rebinds to the new environment; globals is passed as null because
		/// the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Binds Key only for a one-element list; for (x) the frame holds Key = x, and both () and
		/// (x y) fail.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame testframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				testframe = testframe.addBinding(new Binding(SymbolCatalog.Key, exp.car));
				return testframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable LookupBoundValue(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Key);
		}
		/// <summary>
		/// First argument must be a MethodMarker functor expression; label 7 then matches the
		/// remaining arguments under each frame that first match produces.
		/// </summary>
		public Flowable MatchSequence(Compound exp, Environment env, Globals globals)
		{
			Frame testframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				return MatchFunctorHead(exp.car, testframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The tail after the first argument must hold exactly one element, so rule 2 takes exactly
		/// two arguments.
		/// </summary>
		public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return MatchElement(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Only a SegmentAtom can match; label 6 then binds Seg to that whole element in each
		/// resulting frame.
		/// </summary>
		public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = MatchSegmentAtom(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
		}
		public Flowable BindElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Seg, exp));
			return cframe;
		}
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegment(((SegmentAtom)(object)exp).segmentValue(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentRest(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Enumerates the split points of the segment: S1 is bound to the prefix from iseg up to
		/// exp, and MatchRest must find the method expression at exp.
		/// </summary>
		public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			// The SegmentAtom is added before the loop and then mutated through setEnd, so the
			// frame already holding it sees the prefix grow as exp advances.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segment));
			while (exp != Compound.nil)
			{
				result = MatchRest(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// Returns the first split that succeeds; label 5 resumes the search at exp.cdr
					// from the original frame, so later splits are produced only when the stream
					// is read.
					return result.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// At this point exp is nil, and MatchRest fails on nil, so a segment with no match
			// gives an empty stream.
			return MatchRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Label 4 binds S2 to whatever follows the matched element in the segment.
		/// </summary>
		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return MatchFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		public Flowable BeginSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindEmptySegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S2 runs from exp to the end of the list; iseg is not used.
		/// </summary>
		public Flowable BindEmptySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Calls wfeFunctorCheckExpression with MethodMarker, and a null result is treated as
		/// failure.
		/// </summary>
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodMarker);
			if (exp != null)
			{
				return MatchFunctorArgs(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentElements(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires the candidate method's arguments to begin with the same elements as the Attrs
		/// prefix taken from the first argument, compared with equalp.
		/// </summary>
		public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound segmentend = null;
			Compound segmentstart = null;
			// Attrs is set by MatchSegmentsLoop while the first argument is matched, so this step
			// depends on that match having run first on the same frame chain.
			Sexp bound = cframe.getBinding(SymbolCatalog.Attrs).firstValue();
			SegmentAtom segment;
			if (bound is SegmentAtom)
			{
				segment = (SegmentAtom)(object)bound;
				segmentend = segment.getEnd();
				segmentstart = segment.getStart();
			}
			else
			{
				throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// Walks the Attrs segment from start to end; with Attrs = (a b), the arguments (a b f
			// t g x y) pass this loop and leave (f t g x y).
			while (segmentstart != segmentend)
			{
				if (exp == Compound.nil || !exp.car.equalp(segmentstart.car))
				{
					return KStream.theEmptyStream;
				}
				segmentstart = segmentstart.cdr;
				exp = exp.cdr;
			}
			return MatchPrefixItems(exp, cframe, env, globals);
		}
		/// <summary>
		/// The next three elements must equal FuncName, TypeKeyword and Args, in that order; any
		/// shortfall or mismatch fails.
		/// </summary>
		public Flowable MatchPrefixItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil || !cframe.getBinding(SymbolCatalog.FuncName).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil || !cframe.getBinding(SymbolCatalog.TypeKeyword).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp == Compound.nil || !cframe.getBinding(SymbolCatalog.Args).firstValue().equalp(exp.car))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return BindSuffix(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest2 gets whatever remains, for example (x y) after f t g.
		/// </summary>
		public Flowable BindSuffix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest2, new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Same functor check as MatchFunctor, but here the first argument is broken into its parts
		/// rather than compared.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MethodMarker);
			if (exp != null)
			{
				return MatchFunctorBody(((Compound)(object)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentsLoop(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in the method's arguments as the function name, and Attrs holds the
		/// elements before it. For the arguments (a b f t g r), Attrs starts empty with a as the
		/// candidate; if a fails, Attrs becomes (a) and b is tried, and so on.
		/// </summary>
		public Flowable MatchSegmentsLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startframe = cframe;
			Flowable result = null;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Attrs, segment));
			while (exp != Compound.nil)
			{
				result = MatchList(exp, cframe, env, globals);
				if (result != KStream.theEmptyStream)
				{
					// Label 3 continues from the next position with the original frame, and
					// interleave merges those later alternatives lazily.
					return result.interleave(new GenericPromise(this, 3, new object[] { exp, iseg, startframe, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchList(exp, cframe, env, globals);
		}
		public Flowable MatchList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// FuncName is bound and tested by FinishMatch; label 2 then binds the next
				// elements in each frame that passes.
				return FinishMatch(BindFirst(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Needs at least two more elements, binding TypeKeyword and then Args; Rest1 takes the
		/// rest, which may be empty.
		/// </summary>
		public Flowable MatchPairTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeKeyword, exp.car));
			exp = exp.cdr;
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, exp.car));
			exp = exp.cdr;
			return BindPairRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindPairRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest1, new SegmentAtom(exp, (Compound)Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Treats the frame as valid only when the IsString function does not return FALSE for
		/// FuncName.
		/// </summary>
		public Flowable FinishMatch(Flowable matchresult, Environment env, Globals globals)
		{
			Flowable result;
			if (matchresult == KStream.theEmptyStream)
			{
				return KStream.theEmptyStream;
			}
			result = ApplyAdjoined(env.adjoin((Frame)(object)matchresult), globals);
			if (result == KStream.theEmptyStream)
			{
				result = KStream.theEmptyStream;
			}
			else if (result.isSingletonStream())
			{
				// A single result is compared by reference with Globals.FALSE; any other single
				// value keeps the frame.
				if (result == Globals.FALSE)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					result = matchresult;
				}
			}
			else
			{
				// For a multi-valued result, label 1 yields the frame once for each value that is
				// not FALSE.
				result = result.flatmap(new GenericInternalFunction(this, 1, new object[] { matchresult }));
			}
			return result;
		}
		/// <summary>
		/// Calls the function bound to IsString with a one-element argument list holding FuncName.
		/// </summary>
		public Flowable ApplyAdjoined(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.FuncName).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.FuncName, exp));
			return cframe;
		}
		public Flowable LookupPrimary(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Seg);
		}
		/// <summary>
		/// For (v s), Value = v and Seg = s; any other length fails.
		/// </summary>
		public Flowable MatchTwoItems(Compound exp, Environment env, Globals globals)
		{
			Frame testframe = PairFrame.nil;
			if (exp.Length() == 2)
			{
				testframe = testframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
				exp = exp.cdr;
				testframe = testframe.addBinding(new Binding(SymbolCatalog.Seg, exp.car));
				exp = exp.cdr;
				return testframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes Value to SharedFilesBridgeModifyDims, wraps that result with the Segment
		/// function, and then calls SegmentUnion with Seg and the wrapped value.
		/// </summary>
		public Flowable BuildResultList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentUnion).apply(env.lookupVariable(SymbolCatalog.Seg).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.SharedFilesBridgeModifyDims).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchArgs(Compound exp, Environment env, Globals globals)
		{
			Frame testframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				// The matcher list holds one EmptyTailMatcher built on this environment; a second
				// instance is passed to SchMatcherInternalFunction along with the Sch symbol and
				// the argument.
				return new MatchSchArgs().apply(new SchMatcherFuncList(new MatchClosure.EmptyTailMatcher(env), null), exp.car, testframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Sch, new SchMatcherFuncList(new MatchClosure.EmptyTailMatcher(env), null), exp.car, env));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Reads Sch from the adjoined frame: it calls EmptyRangeMarker with no arguments, passes
		/// that result to DimensionValueMarker, combines Sch with that through Caret, and passes
		/// the outcome to SharedFilesBridgeModifyDims.
		/// </summary>
		public Flowable BuildFinalList(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SharedFilesBridgeModifyDims).apply(env.lookupVariable(SymbolCatalog.Caret).apply(env.lookupVariable(SymbolCatalog.Sch).crossCons(env.lookupVariable(SymbolCatalog.DimensionValueMarker).apply(env.lookupVariable(SymbolCatalog.EmptyRangeMarker).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Each label resumes the matching step that created its continuation; state arrays are
		/// unpacked in the same order they were built.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 8:
					// Adjoins to the closure's own environment rather than one from state, and
					// hands it over through the static InternalFunction.addjoinresult field.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = LookupPrimary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					result = MatchSingleElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = BindElement((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					// Moves past the position that has just been tried while keeping the original
					// segment start and frame.
					result = MatchSegmentRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					result = BeginSegmentBinding((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result = MatchSegmentsLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 2:
					result = MatchPairTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 1:
					// Filters the values of the IsString call: FALSE drops the frame, and any
					// other value returns the frame stored in state.
					if (arg != Globals.FALSE)
					{
						result = (Flowable)state[0];
					}
					else
					{
						return KStream.theEmptyStream;
					}
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildFinalList(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
			}
			return result;
		}
		/// <summary>
		/// The element matcher for rule 0; its stored environment is not used by match, which takes
		/// the environment passed in.
		/// </summary>
		[Serializable] public class EmptyTailMatcher : SchMatcherFunc
		{
			private Environment env = null;
			public EmptyTailMatcher(Environment e) : base()
			{
				this.env = e;
			}
			public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DimensionValueMarker);
				if (exp != null)
				{
					return CheckEmptyTail(((Compound)(object)exp).cdr, cframe, env, globals);
				}
				return KStream.theEmptyStream;
			}
			/// <summary>
			/// Accepts only a DimensionValueMarker expression with no arguments, and returns the
			/// frame unchanged.
			/// </summary>
			public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
			{
				if (exp == Compound.nil)
				{
					return cframe;
				}
				return KStream.theEmptyStream;
			}
			public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals)
			{
				return MatchFunctorExpression(exp, cframe, env, globals);
			}
		}
	}
}
