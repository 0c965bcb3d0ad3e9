/*
 * Matches nested s-expression forms against fixed functor shapes and produces lazy streams of
 * binding frames, where KStream.theEmptyStream means no match. Each step tests one list element
 * and then chains the remaining elements through flatmap, using a numbered GenericInternalFunction
 * or GenericPromise that captures the rest, env and globals, so matching resumes for each frame.
 * Segment methods bind a SegmentAtom to a variable-length prefix and widen it in place with
 * setEnd. They try the shortest prefix first and defer longer ones. ifmethod maps numeric labels
 * to lookups of Exit or ExitFor in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
	
	[Serializable]
	public partial class DelayedContinuationAtom
		: ClosureAtom
	{
		/// <summary>
		/// Odd labels 3 to 9 return the value bound to Exit as it is. Even labels 4 to 10 look up
		/// ExitFor and apply it to an empty argument list with a null frame. Any other label leaves
		/// the result null.
		/// </summary>
		public override Flowable ifmethod(int label, Environment env, Globals globals)
		{
			Flowable __result = (Flowable) null;
			switch (label)
			{
				case 9:
					__result = ((Flowable) env.lookupVariable(RdoSymbols.Exit));
					break;
				case 10:
					__result = env.lookupVariable(RdoSymbols.ExitFor).apply(Compound.nil, (Flowable) null, globals);
					break;
				case 7:
					__result = ((Flowable) env.lookupVariable(RdoSymbols.Exit));
					break;
				case 8:
					__result = env.lookupVariable(RdoSymbols.ExitFor).apply(Compound.nil, (Flowable) null, globals);
					break;
				case 5:
					__result = ((Flowable) env.lookupVariable(RdoSymbols.Exit));
					break;
				case 6:
					__result = env.lookupVariable(RdoSymbols.ExitFor).apply(Compound.nil, (Flowable) null, globals);
					break;
				case 3:
					__result = ((Flowable) env.lookupVariable(RdoSymbols.Exit));
					break;
				case 4:
					__result = env.lookupVariable(RdoSymbols.ExitFor).apply(Compound.nil, (Flowable) null, globals);
					break;
			}
			return __result;
		}
		/// <summary>
		/// Starts from the empty frame PairFrame.nil, matches the first element with z12831, and
		/// hands every resulting frame, together with the remaining elements, to continuation 114.
		/// An empty list gives the empty stream, not a frame.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			Flowable __result;
			if (exp != Compound.nil)
				return ((Flowable) z12831(exp.car, cframe, env, globals)).flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 114, new object[]{(object) exp.cdr,(object) env,(object) globals}))));
			__result = KStream.theEmptyStream;
			return __result;
		}
		/// <summary>
		/// Succeeds only for a one-element list: (x) qualifies, but () and (x y) do not. That
		/// element must then be a Seq form.
		/// </summary>
		public Flowable EvaluateSingleton(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorBody(exp.car, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			Sexp _wfeCheckResult1;
			// A non-null check result is treated as a Compound whose cdr is the form's argument
			// list. Any other result means no match.
			if ((_wfeCheckResult1 = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Seq)) != null)
				return (Flowable) EvaluateSegmentArgs(((Compound) _wfeCheckResult1).cdr, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable EvaluateSegmentArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentBody(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Splits the list into a With1 segment plus a rest that must match. For the arguments (a
		/// b), the segment starts empty and the rest (a b) is tried first. If that yields nothing,
		/// exp becomes (b), the segment grows to (a), and the next split is tried.
		/// </summary>
		public Flowable EvaluateSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseclause = cframe;
			Flowable myresult = (Flowable) null;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			// The same SegmentAtom object stays bound throughout, and setEnd widens it in place,
			// so cframe is not rebuilt on each step.
			cframe = cframe.addBinding(new Binding(RdoSymbols.With1, (Flowable) newsegment));
			while (exp != Compound.nil)
			{
				if ((myresult = EvaluateRest(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The first split that yields frames is returned interleaved with promise 113.
					// The promise captures the current split and baseclause, the frame without the
					// With1 binding, so longer segments are explored only when the stream is
					// forced.
					return myresult.interleave((Forzable) (new GenericPromise((((DelayedCallInterface) this)), 113, new object[]{(object) exp,(object) iseg,(object) baseclause,(object) env,(object) globals})));
				}
				exp = exp.cdr;
				newsegment.setEnd(exp);
			}
			// Here exp is nil, and EvaluateRest yields the empty stream for nil, so the segment
			// can never take every element.
			return EvaluateRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires at least one element. The head must be a Do form, and continuation 112 matches
		/// the remaining elements for each frame.
		/// </summary>
		public Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
				return ((Flowable) MatchFunctorHead(exp.car, cframe, env, globals)).flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 112, new object[]{(object) exp.cdr,(object) env,(object) globals}))));
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateWithBinding(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds With2 to a segment running from exp to the end of the list and returns that
		/// extended frame as the result.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(RdoSymbols.With2, (Flowable) new SegmentAtom(exp, (Compound) Compound.nil)));
		}
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			Sexp _wfeCheckResult1;
			if ((_wfeCheckResult1 = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Do)) != null)
				return (Flowable) EvaluateHeadAndRest(((Compound) _wfeCheckResult1).cdr, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		/// <summary>
		/// The head goes through m2874. Each resulting frame then passes through continuation 87,
		/// which captures only env and globals, and then through continuation 111 with the
		/// remaining elements. The order of the two flatmaps sets the order of these steps.
		/// </summary>
		public Flowable EvaluateHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			if (exp != Compound.nil)
				return ((Flowable) m2874(exp.car, cframe, env, globals)).flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 87, new object[]{(object) env,(object) globals})))).flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 111, new object[]{(object) exp.cdr,(object) env,(object) globals}))));
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable EvaluateLastOnly(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			// Only a one-element list passes, and its element must be a Seq form.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorTail(exp.car, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			Sexp _wfeCheckResult1;
			if ((_wfeCheckResult1 = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Seq)) != null)
				return (Flowable) EvaluateTailArgs(((Compound) _wfeCheckResult1).cdr, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable EvaluateTailArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateTailSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like EvaluateSegmentBody but binds LoopStat1, and whatever follows the segment
		/// must begin with an IfMarker form. Promise 110 produces the longer segments lazily.
		/// </summary>
		public Flowable EvaluateTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseclause = cframe;
			Flowable myresult = (Flowable) null;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RdoSymbols.LoopStat1, (Flowable) newsegment));
			while (exp != Compound.nil)
			{
				if ((myresult = EvaluateRestItems(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return myresult.interleave((Forzable) (new GenericPromise((((DelayedCallInterface) this)), 110, new object[]{(object) exp,(object) iseg,(object) baseclause,(object) env,(object) globals})));
				}
				exp = exp.cdr;
				newsegment.setEnd(exp);
			}
			return EvaluateRestItems(exp, cframe, env, globals);
		}
		public Flowable EvaluateRestItems(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The head must be an IfMarker form. Continuation 109 receives the remaining elements
			// for each resulting frame.
			if (exp != Compound.nil)
				return ((Flowable) MatchFunctorArgs(exp.car, cframe, env, globals)).flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 109, new object[]{(object) exp.cdr,(object) env,(object) globals}))));
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateBodySegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateBodyFrames(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Requires every element to satisfy MatchSchemeArgs, so LoopStat2 ends up spanning the
		/// whole list. For (p q), p is matched in baseclause; if that gives one frame, it becomes
		/// the base for q. After q, exp is nil and the frame holding LoopStat2 is returned.
		/// </summary>
		public Flowable EvaluateBodyFrames(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable tableresult = (Flowable) null;
			Frame baseclause = cframe;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RdoSymbols.LoopStat2, (Flowable) newsegment));
			while (exp != Compound.nil)
			{
				// Items are matched against baseclause, not cframe, so the LoopStat2 binding is
				// not visible to the item matcher.
				if ((tableresult = MatchSchemeArgs(exp.car, baseclause, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (tableresult.isSingletonStream())
					{
						baseclause = (Frame) tableresult.getHead();
					}
					else
					{
						// When several frames result, each one continues via continuation 108 with
						// the already advanced rest, iseg, env and globals.
						return tableresult.flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 108, new object[]{(object) exp,(object) iseg,(object) env,(object) globals}))));
					}
				}
				else
				{
					// exp is still non-empty at this point, so ReturnFrameIfEmpty yields no match:
					// a single failing element fails the whole list.
					return ReturnFrameIfEmpty(exp, cframe, env, globals);
				}
				newsegment.setEnd(exp);
			}
			// The loop ends only with exp nil, so the result is cframe, the incoming frame plus
			// LoopStat2. Frames taken into baseclause are not part of it.
			return ReturnFrameIfEmpty(exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the Sch matcher with a single EnvironmentMatcherFunc over env. Only whether the
		/// resulting stream is empty matters: on success the given cframe is returned unchanged,
		/// and frames the matcher produced are dropped.
		/// </summary>
		public Flowable MatchSchemeArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((((Flowable) new MatchSchArgs().apply(new SchMatcherFuncList((((SchMatcherFunc) new DelayedContinuationAtom.EnvironmentMatcherFunc(env))), null), exp, cframe, env, globals).flatmap((((InternalFunction) new SchMatcherInternalFunction(RdoSymbols.Sch, new SchMatcherFuncList((((SchMatcherFunc) new DelayedContinuationAtom.EnvironmentMatcherFunc(env))), null), exp, env))))) == KStream.theEmptyStream))
				return KStream.theEmptyStream;
			return cframe;
		}
		public Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Gives the frame only when every element was consumed; any leftover means no match.
			if (exp == Compound.nil)
				return cframe;
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			Sexp _wfeCheckResult1;
			// The expression must be an IfMarker form; its arguments go to EvaluateBindingPairs.
			if ((_wfeCheckResult1 = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.IfMarker)) != null)
				return (Flowable) EvaluateBindingPairs(((Compound) _wfeCheckResult1).cdr, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable EvaluateBindingPairs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Bool to the first argument as it is, then matches the second with z12975 and
			// passes the remaining arguments to continuation 107. Fewer than two arguments gives
			// no match: (c) fails, while (c e) proceeds.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(RdoSymbols.Bool, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp != Compound.nil)
				return ((Flowable) z12975(exp.car, cframe, env, globals)).flatmap((((InternalFunction) new GenericInternalFunction((((DelayedCallInterface) this)), 107, new object[]{(object) exp.cdr,(object) env,(object) globals}))));
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateSingleArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			// Only a one-element list whose element is a Seq form is accepted.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return MatchFunctorSingle(exp.car, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable __result;
			Sexp _wfeCheckResult1;
			if ((_wfeCheckResult1 = WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Seq)) != null)
				return (Flowable) EvaluateSingleTail(((Compound) _wfeCheckResult1).cdr, cframe, env, globals);
			__result = KStream.theEmptyStream;
			return __result;
		}
		public Flowable EvaluateSingleTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return EvaluateSegmentWithBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Works like EvaluateSegmentBody but binds If2, and exactly one element must follow the
		/// segment. Promise 106 yields further splits lazily.
		/// </summary>
		public Flowable EvaluateSegmentWithBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame baseclause = cframe;
			Flowable myresult = (Flowable) null;
			SegmentAtom newsegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(RdoSymbols.If2, (Flowable) newsegment));
			while (exp != Compound.nil)
			{
				if ((myresult = EvaluateLastArg(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return myresult.interleave((Forzable) (new GenericPromise((((DelayedCallInterface) this)), 106, new object[]{(object) exp,(object) iseg,(object) baseclause,(object) env,(object) globals})));
				}
				exp = exp.cdr;
				newsegment.setEnd(exp);
			}
			return EvaluateLastArg(exp, cframe, env, globals);
		}
		public Flowable EvaluateLastArg(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Matches exactly one element via z12985. Empty or longer lists give no match, which
			// keeps the segment loop above growing the prefix.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return z12985(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}
	}
}
