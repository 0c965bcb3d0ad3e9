/*
 * Rewrites the argument list of one of four operators (Dot, BitNot, CastAs or Cast, chosen by
 * closureid) by finding any element that is a call headed by ConditionalOperator and wrapping that
 * element in a ParenOperator call, keeping the elements before and after it in place. apply runs
 * the rule's Match method from an empty frame. The Segment method walks every split point and
 * binds S1 to the prefix; the Rest, Check and Conditional methods test the element there and bind
 * Func2 and S3; the Tail method binds S2 to what follows. Later split points and per-frame steps
 * are deferred through GenericPromise and GenericInternalFunction objects carrying a numeric label
 * and a state array, which call dispatches back to the right method. The Build method then reads
 * S1, Func2, S3 and S2 from an environment extended with a match frame and reassembles the
 * operator call.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
{
	/// <summary>
	/// One instance handles one rule, picked by closureid. The four matching chains differ only in
	/// the labels they register: Dot uses 9, 10 and 11, BitNot uses 6, 7 and 8, CastAs uses 3, 4
	/// and 5, and Cast uses 0, 1 and 2. The Build methods differ only in the operator symbol they
	/// look up.
	/// </summary>
	[System.Serializable]
	public class SelectStream:ClosureAtom
	{
		/// <summary>
		/// Entry point for the Dot rule. It starts from the empty PairFrame, so the resulting
		/// frames hold only bindings made by this match. It passes exp both as the list to scan and
		/// as the start of the S1 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchDot(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame
			cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchDotSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tries each split point of exp in turn. At each position S1 covers the elements from iseg
		/// up to, but not including, the current element, and MatchDotRest tests that element.
		/// Example: for ((g x) (C c t e) b), where C is ConditionalOperator, the first position
		/// yields nothing and the second yields a frame with S1 = ((g x)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchDotSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// Kept so that the resumption promise restarts from the frame without this call's S1
			// binding; the resumed call binds its own fresh segment.
			var
			initialFrame=cframe;
			// The segment spans from iseg up to exp. On the first call both are the same cell, so
			// S1 starts empty.
			var
			segment=new SegmentAtom(iseg, exp);
			// The segment object itself is bound, so later setEnd calls change what S1 holds in
			// this cframe.
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segment));
			// The increment moves exp first and then sets the segment end to the new exp, so the
			// segment always stops right before the element being tested.
			for (;exp!=Compound.nil;exp=exp.cdr, segment.setEnd(exp))
			{
				var
				res=MatchDotRest(exp, cframe, env, globals);
				// Emptiness is detected by reference comparison against the theEmptyStream
				// singleton. Returning at once means setEnd never changes the segment already
				// bound in the frames of res. The promise saves the current position, and label 10
				// later resumes at its cdr with initialFrame, so later split points are produced
				// lazily and interleaved with this one.
				if (res!=KStream.theEmptyStream) return res.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, initialFrame, env, globals}));
			}
			// Reached only when no position matched. exp is nil here, so MatchDotRest returns the
			// empty stream.
			return MatchDotRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Tests the element at the head of exp. For each frame that test yields, it flatmaps
		/// through label 9, so BindDotTail binds S2 to the elements after that element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchDotRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// An empty list gives the empty stream, which the Segment loop reads as no match at
			// this position.
			if (exp!=Compound.nil)
			return CheckDotElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called from label 9 with a frame from the element test as cframe. exp is passed both as
		/// the segment start and as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindDotTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return BindDotTailSegment
			(exp, exp, cframe,
			env,
			globals);
		}
		
		/// <summary>
		/// Binds S2 to the whole of exp, from its first cell to the end of the list. The extended
		/// frame itself is the Flowable returned to the flatmap for that input frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindDotTailSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// wfeCheckExpression either returns an expression, which goes on to the head test as a
		/// Compound, or returns null, which rejects the element with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		CheckDotElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchDotConditional
				((Compound)
				exp, cframe,env,
				globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts the element only when its head is the ConditionalOperator symbol, either bare or
		/// as the expression inside a typed wrapper. Any other head, or an empty compound, gives
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchDotConditional(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// Each failure branch returns, so only a matching head falls through to the call
			// below. Func2 is bound to the head as found, so a typed wrapper is kept and reused
			// when the call is rebuilt.
			if (exp!=Compound.nil)
				if (exp.car.equalp(Symbols.ConditionalOperator)||
					(exp.car.typedExpressionp()&&exp.car.getExpression().equalp
						(Symbols.ConditionalOperator)))
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp.car)
					    );
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// The assignment runs before the second argument is read, so both exp and iseg receive
			// exp.cdr, the operands of the conditional. For (C c t e), S3 becomes (c t e).
			return BindDotArguments
			(exp=exp.cdr, exp,cframe,
			env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the operands and returns the extended frame as the match result; iseg is not
		/// read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindDotArguments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Reassembles the rewritten call from variables bound during matching. env must already
		/// hold S1, S2, S3 and Func2, which apply and call provide by adjoining a match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BuildDot(Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// Working from the inside out: Func2 is applied to S3 to rebuild the conditional, and
			// that result is consed onto nil and passed to ParenOperator. The parenthesised call
			// is consed onto S2, S1 is appended in front, and DotOperator receives the whole list.
			// Continuing the example, S1 = ((g x)) and S2 = (b), so DotOperator gets (g x), then
			// the ParenOperator result holding the conditional, then b.
			return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
				.apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound
					.nil),
				null,
				globals).crossCons(Compound.nil),
				null,
				globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null,
				globals);
		}
		
		/// <summary>
		/// Same matching as MatchDot, from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchBitNot(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame
			cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchBitNotSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point scan as MatchDotSegment, binding S1 to the prefix before the tested
		/// element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchBitNotSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			var
			initialFrame=cframe;
			var
			segment=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segment));
			for (;exp!=Compound.nil;exp=exp.cdr, segment.setEnd(exp))
			{
				var
				res=MatchBitNotRest(exp, cframe, env, globals);
				// Label 7 resumes this scan one element further on with the saved initialFrame, as
				// label 10 does for Dot.
				if (res!=KStream.theEmptyStream) return res.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, initialFrame, env, globals}));
			}
			return MatchBitNotRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 6 routes each frame from the element test to BindBitNotTail, which binds S2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchBitNotRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if (exp!=Compound.nil)
			return CheckBitNotElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called from label 6 with the element-test frame as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindBitNotTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return BindBitNotTailSegment
			(exp, exp, cframe,
			env,
			globals);
		}
		
		/// <summary>
		/// Binds S2 to the elements after the matched element and returns the frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindBitNotTailSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// A null result from wfeCheckExpression rejects the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		CheckBitNotElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchBitNotConditional
				((Compound)
				exp, cframe, env,
				globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Func2 only when the head is ConditionalOperator, bare or typed; otherwise returns
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchBitNotConditional(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if (exp!=Compound.nil)
				if (exp.car.equalp(Symbols.ConditionalOperator)||
					(exp.car.typedExpressionp()&&exp.car.getExpression().equalp
						(Symbols.ConditionalOperator)))
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp.car)
					    );
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// Both arguments receive exp.cdr, because the assignment happens first.
			return BindBitNotArguments
			(exp=exp.cdr, exp,cframe,
			env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the conditional's operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindBitNotArguments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Needs S1, S2, S3 and Func2 in env, like BuildDot.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BuildBitNot(Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// Differs from BuildDot only in the outer operator: the rebuilt list goes to
			// BitNotOperator.
			return env.lookupVariable(Symbols.BitNotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
				.apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound
					.nil),
				null,
				globals).crossCons(Compound.nil),
				null,
				globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null,
				globals);
		}
		
		/// <summary>
		/// Same matching as MatchDot, from an empty frame, for the CastAs rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastAs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame
			cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchCastAsSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point scan, with S1 bound to the prefix before the tested element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastAsSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			var
			initialFrame=cframe;
			var
			segment=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segment));
			for (;exp!=Compound.nil;exp=exp.cdr, segment.setEnd(exp))
			{
				var
				res=MatchCastAsRest
				(exp,
				cframe,
				env,
				globals);
				// Label 4 resumes the scan at the next element.
				if (res!=KStream.theEmptyStream) return res.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, initialFrame, env, globals}));
			}
			return MatchCastAsRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 3 routes each element-test frame to BindCastAsTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastAsRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if (exp!=Compound.nil)
			return CheckCastAsElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called from label 3 with the element-test frame as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindCastAsTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return BindCastAsTailSegment
			(exp, exp, cframe,
			env,
			globals);
		}
		
		/// <summary>
		/// Binds S2 to the elements after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindCastAsTailSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// A null result from wfeCheckExpression rejects the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		CheckCastAsElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchCastAsConditional
				((Compound)
				exp, cframe,env,
				globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Func2 only for a ConditionalOperator head, bare or typed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastAsConditional(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if (exp!=Compound.nil)
				if (exp.car.equalp(Symbols.ConditionalOperator)||
					(exp.car.typedExpressionp()&&exp.car.getExpression().equalp
						(Symbols.ConditionalOperator)))
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp.car)
					    );
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp.cdr goes into both arguments and becomes S3.
			return BindCastAsArguments
			(exp=exp.cdr, exp,cframe,
			env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the conditional's operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindCastAsArguments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Needs S1, S2, S3 and Func2 in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BuildCastAs(Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// The rebuilt list goes to CastAsOperator; otherwise it matches BuildDot.
			return env.lookupVariable(Symbols.CastAsOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
				.apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound
					.nil),
				null,
				globals).crossCons(Compound.nil),
				null,
				globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null,
				globals);
		}
		
		/// <summary>
		/// Same matching as MatchDot, from an empty frame, for the Cast rule.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCast(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame
			cframe =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return MatchCastSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split-point scan, with S1 bound to the prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			var
			initialFrame=cframe;
			var
			segment=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1,segment));
			for (;exp!=Compound.nil;exp=exp.cdr, segment.setEnd(exp))
			{
				var
				res=MatchCastRest(exp, cframe, env, globals);
				// Label 1 resumes the scan at the next element.
				if (res!=KStream.theEmptyStream) return res.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, initialFrame, env, globals}));
			}
			return MatchCastRest(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Label 0 routes each element-test frame to BindCastTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if (exp!=Compound.nil)
			return CheckCastElement(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Called from label 0 with the element-test frame as cframe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindCastTail(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return BindCastTailSegment
			(exp, exp, cframe,
			env,
			globals);
		}
		
		/// <summary>
		/// Binds S2 to the elements after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindCastTailSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// A null result from wfeCheckExpression rejects the element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		CheckCastElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!=null)
				return MatchCastConditional
				((Compound)
				exp, cframe, env,
				globals);
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Binds Func2 only for a ConditionalOperator head, bare or typed.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		MatchCastConditional(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			if (exp!=Compound.nil)
				if (exp.car.equalp(Symbols.ConditionalOperator)||
					(exp.car.typedExpressionp()&&exp.car.getExpression().equalp
						(Symbols.ConditionalOperator)))
					cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2,exp.car)
					    );
				else
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			// exp.cdr goes into both arguments and becomes S3.
			return BindCastArguments
			(exp=exp.cdr, exp,cframe,
			env, globals);
		}
		
		/// <summary>
		/// Binds S3 to the conditional's operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BindCastArguments(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame
		cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3,new SegmentAtom(exp, Compound.nil)));
		}
		
		/// <summary>
		/// Needs S1, S2, S3 and Func2 in env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
		BuildCast(Zenletia.Kablok.Runtime.evaluator.environments.Environment
		env, Zenletia.Kablok.Runtime.evaluator.Globals
		globals)
		{
			// The rebuilt list goes to CastOperator; otherwise it matches BuildDot.
			return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator)
				.apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound
					.nil),
				null,
				globals).crossCons(Compound.nil),
				null,
				globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))),
				null,
				globals);
		}
		
		/// <summary>
		/// Selects the rule apply runs: 3 for Dot, 2 for BitNot, 1 for CastAs, 0 for Cast.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// The globals argument is not stored. env is handed to the ClosureAtom base, and apply and
		/// call read an inherited env member when matching and building.
		/// </summary>
		public SelectStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){closureid=cid;}
		/// <summary>
		/// args is the list to rewrite. exp is compared by reference with CallXOperator to decide
		/// between building from the first match and returning results for every match, and it is
		/// also the fallback value when nothing matches.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null, exprs=null;
			
			switch (closureid){
			case 3: 
				// Matching runs against the closure's env and starts from an empty frame; the
				// resulting frame is joined to env only for building.
				if ((exprs=MatchDot(args, env, globals))!=KStream.theEmptyStream) {
					// Without CallXOperator only the head frame of the match stream is used,
					// giving one rewritten expression. With it, label 11 builds one result per
					// frame through flatmap.
					if (exp != Symbols.CallXOperator)
						res=BuildDot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exprs.getHead()), globals);
					else
						return exprs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{globals}));
				}
				break;
			case 2: 
				if ((exprs=MatchBitNot(args, env, globals))!=KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator)
						res=BuildBitNot(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exprs.getHead()), globals);
					else
						return exprs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{globals}));
				}
				break;
			case 1: 
				if ((exprs=MatchCastAs(args, env, globals))!=KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator)
						res=BuildCastAs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exprs.getHead()), globals);
					else
						return exprs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
				}
				break;
			case 0: 
				if ((exprs=MatchCast(args, env, globals))!=KStream.theEmptyStream) {
					if (exp != Symbols.CallXOperator)
						res=BuildCast(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)exprs.getHead()), globals);
					else
						return exprs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{globals}));
				}
				break;
			
			}
			// On no match, CallXOperator gets the empty stream, a SymbolAtom exp is returned as it
			// is, and any other exp raises OutOfTheLanguageException.
			if (exprs==KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
					return KStream.theEmptyStream;
				if (exp is SymbolAtom)
					return ((SymbolAtom)exp);
				else
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			// The result built from the first matching frame.
			return res;
		}
		
		/// <summary>
		/// Copies the rule into a new closure over env and keeps closureid. Passing null for
		/// globals has no effect, since the constructor does not store it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SelectStream(closureid, env, null);
		}
		
			#region public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		
			/// <summary>
			/// Resumes deferred steps by label. Labels 11, 8, 5 and 2 build a result from the frame
			/// in arg for Dot, BitNot, CastAs and Cast. Labels 10, 7, 4 and 1 restart the segment
			/// scan. Labels 9, 6, 3 and 0 bind S2 using arg as the frame. Each state array must
			/// match the layout stored where its label was created.
			/// </summary>
			public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable  res =null;
				
				switch(label)
			{
				// The adjoined environment is also stored in the static
				// InternalFunction.addjoinresult before BuildDot reads it.
				case 11: res=BuildDot(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				// state holds the position, iseg, initialFrame, env and globals saved in
				// MatchDotSegment. Taking cdr moves one element past the split point that already
				// matched.
				case 10: res=MatchDotSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				// state holds exp.cdr, env and globals saved in MatchDotRest, and arg is a frame
				// from the element test.
				case 9: res=BindDotTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				case 8: res=BuildBitNot(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				case 7: res=MatchBitNotSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				case 6: res=BindBitNotTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				case 5: res=BuildCastAs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				case 4: res=MatchCastAsSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				case 3: res=BindCastAsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
				case 2: res=BuildCast(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
				case 1: res=MatchCastSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]); break;
				case 0: res=BindCastTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]), (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]); break;
			
				}
				// null only when label has none of the cases above.
				return res;
			}
	#endregion
	}
}
