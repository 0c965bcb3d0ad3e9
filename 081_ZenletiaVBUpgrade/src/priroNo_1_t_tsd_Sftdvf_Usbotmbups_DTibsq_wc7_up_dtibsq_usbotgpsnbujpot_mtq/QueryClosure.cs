/*
 * Rewrites argument lists for a rule-based evaluator whose results are lazy streams of binding
 * frames. A QueryClosure is built with a closure id from 0 to 3, and apply uses that id to pick
 * one of four patterns to match against its arguments. Each pattern walks the argument list with a
 * growing prefix segment, and for each position tries to match one element, so every split point
 * can yield a frame. The frames are threaded through GenericPromise and GenericInternalFunction
 * objects, which call back into call() with an integer label and a saved state array. Once a frame
 * is found, it is adjoined to the closure's environment and an Apply method looks the bound
 * variables up again to build the rewritten call.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// The apply entry point selects a pattern by closureid. The public methods are the matcher
	/// steps, and call() is the single re-entry point for deferred work. Labels 8, 4 and 1 resume a
	/// scan. Labels 7, 3 and 0 bind the tail segment. Label 6 tries the second alternative. Labels
	/// 9, 5 and 2 build a result from one frame.
	/// </summary>
	[Serializable()]
	public class QueryClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry for closure id 3. It scans args starting from an empty PairFrame, so every binding
		/// it produces comes from this match alone. It returns a stream of frames, or
		/// theEmptyStream when no element qualifies.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return IterateSegments(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each position of the list as the matched element. SOne is bound to the prefix from
		/// iseg up to the current position. Only the first position that matches is explored now.
		/// The rest of the scan is deferred into a promise, so further matches are produced lazily
		/// through interleave.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// The segment starts empty, with its start and end both at exp. It is bound once into
			// cframe, and the loop below moves its end, so the frame sees the prefix grow without
			// being rebuilt.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = startFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.SOne, segment));
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// A non-empty stream means the element at exp matched. The loop must stop here,
				// because any further setEnd call would change the SOne segment already captured
				// in the returned frames.
				if((result=EvaluateList(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 8 resumes this method with state[0].cdr, the position after the match,
					// together with the same iseg and startFrame. The resumed call builds a fresh
					// segment, so frames already produced keep their own prefix. For example, with
					// args (a (ReadOnly) b), this first yields SOne=(a); the promise then restarts
					// from (b).
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[]{exp, iseg, startFrame, env, globals}));
				}
				// The scan advances one element, and the prefix end follows it. After skipping a,
				// SOne covers exactly (a).
				exp=exp.cdr;segment.setEnd(exp);
			}
			// Here exp is nil, and EvaluateList returns theEmptyStream for nil. A list in which no
			// element matches therefore yields no frames.
			return EvaluateList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Matches the head element, then flatmaps label 7 over each resulting frame. Label 7 binds
		/// the remaining tail exp.cdr as STwo. A nil list cannot match and gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateInterleaved(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called through label 7 with a frame produced by the element match. It binds the rest of
		/// the list in that frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAllSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// STwo spans from exp to the end of the list, so it takes every element after the
			// matched one. If the match was the last element, exp is nil and STwo is empty.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.STwo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Offers two alternatives for one element. The ReadOnly check runs at once. The WriteOnly
		/// check is deferred as promise label 6 and merged with interleave, so either form can
		/// produce frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = CheckFunctorExpression(exp, cframe, env, globals);
			// The promise saves startFrame, so the second alternative starts from the same frame
			// as the first, not from any frame the first produced.
			return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new object[]{exp, startFrame, env, globals}));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Reached only through label 6, as the deferred second alternative of
			// EvaluateInterleaved.
			return EvaluateFunctorArgs(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The element must be a WriteOnly form. A non-null result from the helper is treated
			// as a Compound, and its cdr holds the form's arguments.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.WriteOnly))!=null)
				return FinishFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts only when no arguments follow the functor. It then returns the frame itself,
		/// unchanged, as a one-frame result. A form with any argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first alternative: the element must be a ReadOnly form. Its argument list is
			// checked by FinishFrameArgs.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.ReadOnly))!=null)
				return FinishFrameArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFrameArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// As in FinishFrame, the form must have no arguments. The frame is returned as the
			// match, with no new bindings.
			if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Builds the closure id 3 result. Property is applied to the elements of SOne followed by
		/// those of STwo, which drops the matched ReadOnly or WriteOnly element. For example, with
		/// args (a (ReadOnly) b c), the call receives (a b c). The variables are looked up in an
		/// environment that already has the chosen frame adjoined.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(TransformationSymbols.Property).apply(env.lookupVariable(TransformationSymbols.SOne).crossAppend(env.lookupVariable(TransformationSymbols.STwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
		}
		
		/// <summary>
		/// Closure id 2 accepts exactly one argument that equalp MeKeyword. It returns the empty
		/// frame, so the match adds no bindings. An empty list, a longer list or any other atom
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(KnownAtoms.MeKeyword))
				return cframe;
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The result of closure id 2 is This applied to an empty argument list. The keyword
			// argument does not appear in the call.
			return env.lookupVariable(TransformationSymbols.This).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals);
		}
		
		/// <summary>
		/// Entry for closure id 1. It scans args from an empty frame for an element that matches
		/// the nested DoWhile, Not, Not form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return IterateGroupBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Works the same way as IterateSegments, but binds the prefix as StOne and tries only one
		/// alternative per position. Matches found later in the list are deferred through promise
		/// label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateGroupBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = startFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.StOne, segment));
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// As with SOne, the loop must exit as soon as a match is found, so that the StOne
				// segment captured in the result is not advanced further.
				if((result=EvaluateGroupItem(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 4 restarts the scan one element past the current match, from the saved
					// startFrame.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp=exp.cdr;segment.setEnd(exp);
			}
			// At the end of the list EvaluateGroupItem receives nil and returns the empty stream.
			return EvaluateGroupItem(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matches the head element, then flatmaps label 3 over the frames, which binds the
			// elements after it as StTwo.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateGroupKey(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindGroupSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// StTwo runs from the element after the match to the end of the list. It is empty when
			// the match was the last element.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.StTwo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The first layer of the group pattern: the element must be a DoWhile form, and its
			// arguments go to the next check.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.DoWhile))!=null)
				return EvaluateGroupKeyCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupKeyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// DoWhile must have exactly one argument. A form with zero or two arguments fails
			// here.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateGroupValue(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The second layer: that single argument must itself be a Not form.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Not))!=null)
				return EvaluateGroupValueCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupValueCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// That outer Not must also have exactly one argument.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateGroupElement(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGroupElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The third layer: that argument must again be a Not form. This matches a Not applied
			// directly to another Not.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Not))!=null)
				return BindGroupElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGroupElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The inner Not must have exactly one operand. That operand is bound as Expr in a
			// frame extended from cframe, and that frame is the single match.
			if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.Expr, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyGroupQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the closure id 1 result. Do is applied to the StOne elements, then DoWhile
			// applied to Expr alone, then the StTwo elements. This replaces the double Not with
			// its operand. For example, (p (DoWhile (Not (Not x))) q) becomes Do over p, DoWhile
			// called on x, and q.
			return env.lookupVariable(TransformationSymbols.Do).apply(env.lookupVariable(TransformationSymbols.StOne).crossAppend(env.lookupVariable(TransformationSymbols.DoWhile).apply(env.lookupVariable(TransformationSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(TransformationSymbols.StTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// Entry for closure id 0. It scans args for a DoWhile whose single argument is a Not
		/// applied to a LessEqualOp form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return IterateOrderBody(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Uses the same scan as IterateGroupBody and binds the same StOne and StTwo names. Matches
		/// found later are deferred through promise label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateOrderBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = startFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.StOne, segment));
			while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if((result=EvaluateOrderItem(exp, cframe, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					// Label 1 resumes after the current element. The frames returned so far keep
					// the StOne prefix that ends at this match.
					return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, iseg, startFrame, env, globals}));
				}
				exp=exp.cdr;segment.setEnd(exp);
			}
			// With exp nil, EvaluateOrderItem returns the empty stream, which ends the scan.
			return EvaluateOrderItem(exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Label 0 binds the elements after a successful element match as StTwo.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateOrderKey(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return BindOrderSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// StTwo covers the tail after the matched element, and is empty if that element was
			// last.
			return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.StTwo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderKey(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The order pattern starts like the group pattern: a DoWhile form with exactly one
			// argument.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.DoWhile))!=null)
				return EvaluateOrderKeyCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderKeyCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Exactly one argument is required to descend further. Anything else fails.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateOrderValue(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// That argument must be a Not form.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.Not))!=null)
				return EvaluateOrderValueCheck(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderValueCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The Not must wrap exactly one expression.
			if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				return EvaluateOrderElement(exp.car, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOrderElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// That expression must be a LessEqualOp form. Its argument list goes to BindOrderPair.
			if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,TransformationSymbols.LessEqualOp))!=null)
				return BindOrderPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOrderPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The comparison must have exactly two operands. They are bound in order, the first as
			// ExprOne and the second as ExprTwo. Any other count gives the empty stream.
			if (exp.Length()==2 ) {
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExprOne, exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(TransformationSymbols.ExprTwo, exp.car));
				exp=exp.cdr;
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOrderQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Builds the closure id 0 result. Do is applied to the StOne elements, then DoWhile
			// applied to the result of GreaterOp on ExprOne and ExprTwo, then the StTwo elements.
			// This replaces the Not of a LessEqualOp with a GreaterOp on the same operands in the
			// same order. For example, (Not (LessEqualOp a b)) becomes GreaterOp on a and b.
			return env.lookupVariable(TransformationSymbols.Do).apply(env.lookupVariable(TransformationSymbols.StOne).crossAppend(env.lookupVariable(TransformationSymbols.DoWhile).apply(env.lookupVariable(TransformationSymbols.GreaterOp).apply(env.lookupVariable(TransformationSymbols.ExprOne).crossCons(env.lookupVariable(TransformationSymbols.ExprTwo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(TransformationSymbols.StTwo).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
		}
		
		/// <summary>
		/// The single callback used by every promise and internal function created in this class.
		/// The label picks the step and state holds the values saved when that step was deferred.
		/// For labels 7, 3 and 0, arg is the frame that the preceding match produced. For labels 9,
		/// 5 and 2, arg is a stream whose head frame is used. Labels not listed return null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable acc = null;
			switch(label)
			{
				// Used when apply received CallXOperator. Each frame is adjoined to this closure's
				// env, the result is stored in the static addjoinresult, and that environment is
				// used to build the closure id 3 result.
				case 9:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					acc = ApplyCollected(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Labels 8, 4 and 1 are the deferred remainders of the three scans. Each passes
				// state[0].cdr so that the element just matched is not tried again.
				case 8:
					acc = IterateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Labels 7, 3 and 0 receive arg as a Frame and bind the tail saved in state[0].
				case 7:
					acc = BindSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 6 runs the WriteOnly alternative from the frame that was saved before the
				// ReadOnly check.
				case 6:
					acc = EvaluateSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Builds the closure id 1 result for each frame when apply received CallXOperator.
				// The steps mirror label 9.
				case 5:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					acc = ApplyGroupQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 4:
					acc = IterateGroupBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 3:
					acc = EvaluateGroupSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Builds the closure id 0 result for each frame when apply received CallXOperator.
				case 2:
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					acc = ApplyOrderQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1:
					acc = IterateOrderBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 0:
					acc = EvaluateOrderSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return acc;
		}
		
		#pragma warning disable 649		
		/// <summary>
		/// Selects the pattern apply runs. Only 0 to 3 are handled. Any other value leaves ss and
		/// acc null, so apply returns null.
		/// </summary>
		public int closureid=0;
		#pragma warning restore 649
		/// <summary>
		/// Only env is passed to the base class. globals is not kept, so it has to be supplied to
		/// each apply call.
		/// </summary>
		public QueryClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid=cid;
		}
		
		/// <summary>
		/// Matches args against the pattern for closureid. exp acts as a mode flag. If it is
		/// CallXOperator, every matching frame is rewritten and a failed match gives the empty
		/// stream. Otherwise only the first frame is used, and a failed match returns exp when it
		/// is a SymbolAtom, or else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable acc = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable ss = null;
			switch(closureid)
			{
				case 3:
					ss=EvaluateBindings(args, env, globals);
					if (ss!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						// Outside CallXOperator mode only ss.getHead() is rewritten, so any later
						// matches in the lazy stream are never forced.
						if ((object)exp != TransformationSymbols.CallXOperator) {
							acc=ApplyCollected(env.adjoin((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ss.getHead()))), globals);
						} else {
							// In CallXOperator mode label 9 maps every frame to its own rewritten
							// result.
							acc=ss.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{globals}));
						}
					}
					break;
				case 2:
					ss=MatchKeyword(args, env, globals);
					if (ss!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						acc=ApplyEmpty(env.adjoin((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ss.getHead()))), globals);
					}
					break;
				case 1:
					ss=EvaluateGroupBody(args, env, globals);
					if (ss!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if ((object)exp != TransformationSymbols.CallXOperator) {
							acc=ApplyGroupQuery(env.adjoin((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ss.getHead()))), globals);
						} else {
							acc=ss.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
				case 0:
					ss=EvaluateOrderBody(args, env, globals);
					if (ss!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						if ((object)exp != TransformationSymbols.CallXOperator) {
							acc=ApplyOrderQuery(env.adjoin((((Zenletia.Kablok.Runtime.evaluator.environments.Frame)ss.getHead()))), globals);
						} else {
							acc=ss.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
						}
					}
					break;
			}
			// The fallback applies only when the pattern produced no frames. A successful match
			// skips it even if the rewrite itself returned empty.
			if(ss==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// In CallXOperator mode a failed match is not an error. It simply contributes no
				// results.
				if ((object)exp == TransformationSymbols.CallXOperator)
					acc=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
					acc=exp;
				else
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return acc;
		}
		
		/// <summary>
		/// Copies the closure with the same closureid onto a new environment. The null globals
		/// argument has no effect, because the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure(closureid, env, null);
		}
	}
}
