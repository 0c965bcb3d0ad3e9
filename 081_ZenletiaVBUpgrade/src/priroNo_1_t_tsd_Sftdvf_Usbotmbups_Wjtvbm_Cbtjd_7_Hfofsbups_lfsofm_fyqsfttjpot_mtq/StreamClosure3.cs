/*
 * Implements a closure that rewrites an argument list by pattern matching over lazy streams. apply
 * matches the list against one of four shapes, chosen by closureid, which produces a stream of
 * binding frames, and then builds a result term from the bound expression. Every shape binds the
 * first argument to ExprSymbol. Shape 3 then needs exactly two more arguments, each one of seven
 * zero-argument target terms. Shapes 2, 1 and 0 bind the middle arguments as a segment under
 * TypeSymbol and need a final Double, Single or Decimal target. Untried alternatives are deferred
 * through GenericPromise and flatmap callbacks, which come back through call, where an integer
 * label selects the next step.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	/// <summary>
	/// A closure whose behaviour is fixed by closureid. call and apply adjoin match frames onto the
	/// inherited env that this closure captured.
	/// </summary>
	[System.Serializable]
	public class StreamClosure3 : ClosureAtom
	{
		/// <summary>
		/// Selects the shape that apply handles (3, 2, 1 or 0); getcopy carries it over to the
		/// copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only cid and env are kept.
		/// </summary>
		public StreamClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Lists end in the shared Compound.nil instance, which is compared by reference.
		/// </summary>
		private static bool IsNil(Compound exp)
		{
			return ReferenceEquals(exp, Compound.nil);
		}

		/// <summary>
		/// A failed match is signalled by returning the shared KStream.theEmptyStream, so emptiness
		/// is checked by reference without consuming the stream.
		/// </summary>
		private static bool IsEmpty(Flowable stream)
		{
			return ReferenceEquals(stream, KStream.theEmptyStream);
		}

		/// <summary>
		/// Copies the first four state entries (exp, cframe, env, globals) into a new array and
		/// lazily chains the alternative for label after first. state must therefore hold at least
		/// four entries.
		/// </summary>
		private Flowable InterleaveNext(Flowable first, int label, object[] state)
		{
			object[] next = new object[] { state[0], state[1], state[2], state[3] };
			return first.interleave(new GenericPromise(this, label, next));
		}

		// Expression followed by two numeric conversion targets.
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			// With no arguments there is no expression to bind, so there is no frame.
			if (IsNil(exp))
				return KStream.theEmptyStream;
			// Starts from an empty frame and binds the first argument to ExprSymbol; later matches
			// only extend this frame.
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(Symbols.ExprSymbol, exp.car));
			exp = exp.cdr;
			// An expression with no targets fails.
			if (IsNil(exp))
				return KStream.theEmptyStream;
			// The second argument must match one of the target forms, and each resulting frame
			// goes to label 18, which checks the rest. Example: for (e, a ByteTargetSymbol term,
			// an IntegerTargetSymbol term), the byte branch matches here, then EvaluateSingle
			// matches the integer branch on the one-element tail.
			Flowable matches = EvaluateGroup(exp.car, frame, env, globals);
			return matches.flatmap(new GenericInternalFunction(this, 18, new object[] { exp.cdr, env, globals }));
		}

		public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when exactly one element remains; an empty or longer tail gives the
			// empty stream.
			if (!IsNil(exp) && IsNil(exp.cdr))
				return EvaluateChoice(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateChoice(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Tries the ByteTargetSymbol form first, then lazily appends Integer, Long, Currency,
			// Decimal, Single and Double through labels 17 down to 12.
			Flowable first = MatchFunctorTailG(exp, cframe, env, globals);
			return first.interleave(new GenericPromise(this, 17, new object[] { exp, cframe, env, globals }));
		}

		/// <summary>
		/// Last link of the EvaluateChoice chain, reached through label 12.
		/// </summary>
		public Flowable EvaluateFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailA(exp, cframe, env, globals);
		}

		/// <summary>
		/// Link for label 13 in the EvaluateChoice chain.
		/// </summary>
		public Flowable EvaluateStepA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailB(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailC(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailD(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailE(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailF(exp, cframe, env, globals);
		}

		/// <summary>
		/// A null from wfeFunctorCheckExpression means exp is not a term with that functor.
		/// Otherwise the part after its head must be empty for the match to hold.
		/// </summary>
		public Flowable MatchFunctorTailA(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailA(((Compound)matched).cdr, cframe, env, globals);
		}

		/// <summary>
		/// Target terms must have no arguments. A nil tail succeeds by returning cframe itself as
		/// the result stream, unchanged, so which target matched is never recorded in the frame.
		/// </summary>
		public Flowable MatchTailA(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailB(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SingleTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailB(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailB(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailC(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DecimalTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailC(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailC(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailD(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CurrencyTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailD(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailD(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailE(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailE(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailE(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailF(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailF(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailF(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First alternative of the EvaluateChoice chain.
		/// </summary>
		public Flowable MatchFunctorTailG(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailG(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailG(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Tries the same seven forms in the same order as EvaluateChoice, starting with
		/// ByteTargetSymbol, but continues through its own labels 11 down to 6.
		/// </summary>
		public Flowable EvaluateGroup(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable first = MatchFunctorTailN(exp, cframe, env, globals);
			return first.interleave(new GenericPromise(this, 11, new object[] { exp, cframe, env, globals }));
		}

		/// <summary>
		/// Last link of the EvaluateGroup chain, reached through label 6.
		/// </summary>
		public Flowable EvaluateStepF(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailH(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepG(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailI(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepH(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailJ(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepI(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailK(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepJ(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailL(exp, cframe, env, globals);
		}

		public Flowable EvaluateStepK(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFunctorTailM(exp, cframe, env, globals);
		}

		public Flowable MatchFunctorTailH(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailH(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailH(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailI(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SingleTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailI(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailI(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailJ(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DecimalTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailJ(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailJ(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailK(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.CurrencyTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailK(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailK(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailL(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.LongTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailL(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailL(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable MatchFunctorTailM(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailM(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailM(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// First alternative of the EvaluateGroup chain.
		/// </summary>
		public Flowable MatchFunctorTailN(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ByteTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return MatchTailN(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable MatchTailN(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		// Translated form of the bound expression.
		public Flowable ApplyLookupStep(Environment env, Globals globals)
		{
			// Applies the ResArrowSymbol function to a one-element list holding the ExprSymbol
			// value. env must already include a match frame, since ExprSymbol is bound only there.
			return env.lookupVariable(Symbols.ResArrowSymbol).apply(env.lookupVariable(Symbols.ExprSymbol).crossCons(Compound.nil), null, globals);
		}

		// Expression followed by a source type segment ending in a double target.
		public Flowable EvaluateSegmentList(Compound exp, Environment env, Globals globals)
		{
			// An empty argument list fails before any expression is bound.
			if (IsNil(exp))
				return KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(Symbols.ExprSymbol, exp.car));
			exp = exp.cdr;
			// The segment both starts at, and is first scanned from, the element after the
			// expression.
			return SegmentLoop(exp, exp, frame, env, globals);
		}

		public Flowable SegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// startFrame lacks the TypeSymbol binding, so a resumed scan (label 4) builds a fresh
			// segment instead of reusing this one.
			Frame startFrame = cframe;
			// The segment is created from iseg to exp, and its end is moved forward in place. The
			// frame holds this same object, so the Type seen by a match spans the elements skipped
			// so far.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, segment));
			// Advances until the tail is exactly one element long and that element is a
			// zero-argument DoubleTargetSymbol term. Example: for (a, b, D) the first two
			// positions fail because more than one element remains; the segment grows to cover a
			// and b, and at (D) a frame is returned.
			while (!IsNil(exp))
			{
				Flowable result = EvaluateLastSegment(exp, cframe, env, globals);
				if (!IsEmpty(result))
					return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream; this also happens when a resumed
			// scan starts past the last element.
			return EvaluateLastSegment(exp, cframe, env, globals);
		}

		public Flowable EvaluateLastSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a one-element tail is tested, which forces the target to be the final argument.
			if (!IsNil(exp) && IsNil(exp.cdr))
				return EvaluateSegmentItem(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DoubleTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return SegmentTailMatch(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable SegmentTailMatch(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		private static bool IsDateSource(Environment env, Globals globals)
		{
			// Builds a segment of one zero-argument DateTargetSymbol term and asks the
			// EqualPredicateSymbol function whether it equals the bound TypeSymbol segment. Any
			// head other than Globals.FALSE counts as equal.
			Flowable dateTarget = env.lookupVariable(Symbols.DateTargetSymbol).apply(Compound.nil, null, globals);
			Flowable dateSegment = env.lookupVariable(Symbols.SegmentSymbol).apply(dateTarget.crossCons(Compound.nil), null, globals);
			Flowable isEqual = env.lookupVariable(Symbols.EqualPredicateSymbol).apply(env.lookupVariable(Symbols.TypeSymbol).crossCons(dateSegment.crossCons(Compound.nil)), null, globals);
			return !ReferenceEquals(isEqual.getHead(), Globals.FALSE);
		}

		private Flowable DateMemberAccess(Environment env, Globals globals)
		{
			// Builds a DotSymbol term whose operands are the translated expression and an IdSymbol
			// term over DateMemberAtom.
			Flowable dot = env.lookupVariable(Symbols.DotSymbol);
			Flowable translated = ApplyLookupStep(env, globals);
			Flowable id = env.lookupVariable(Symbols.IdSymbol);
			// The argument list is created once and kept in a static field shared by every
			// instance; later calls reuse the same compound.
			if (CachedCompounds.DateMemberArgs == null)
				CachedCompounds.DateMemberArgs = new Compound(CachedCompounds.DateMemberAtom, Compound.nil);
			Compound memberArgs = CachedCompounds.DateMemberArgs;
			return dot.apply(translated.crossCons(id.apply(memberArgs, null, globals).crossCons(Compound.nil)), null, globals);
		}

		private Flowable ConversionCall(Compound callArgs, Environment env, Globals globals)
		{
			// Builds CallSymbol(IdSymbol(callArgs), ParamSymbol(translated expression)): a call of
			// the named conversion with the translated expression as its only parameter.
			Flowable call = env.lookupVariable(Symbols.CallSymbol);
			Flowable id = env.lookupVariable(Symbols.IdSymbol);
			Flowable function = id.apply(callArgs, null, globals);
			Flowable parameter = env.lookupVariable(Symbols.ParamSymbol).apply(ApplyLookupStep(env, globals).crossCons(Compound.nil), null, globals);
			return call.apply(function.crossCons(parameter.crossCons(Compound.nil)), null, globals);
		}

		public Flowable EvaluateJoinPrimary(Environment env, Globals globals)
		{
			// A source whose Type equals the date segment becomes a member access instead of a
			// conversion call.
			if (IsDateSource(env, globals))
				return DateMemberAccess(env, globals);
			// Cached once in a static field, as in DateMemberAccess.
			if (CachedCompounds.DoubleConvertArgs == null)
				CachedCompounds.DoubleConvertArgs = new Compound(CachedCompounds.DoubleConvertAtom, Compound.nil);
			return ConversionCall(CachedCompounds.DoubleConvertArgs, env, globals);
		}

		// Expression followed by a source type segment ending in a single target.
		public Flowable EvaluateBindingSegments(Compound exp, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(Symbols.ExprSymbol, exp.car));
			exp = exp.cdr;
			return BindingSegmentLoop(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Same scan as SegmentLoop, but it ends on a SingleTargetSymbol term and resumes through
		/// label 2.
		/// </summary>
		public Flowable BindingSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, segment));
			while (!IsNil(exp))
			{
				Flowable result = LastBindingSegment(exp, cframe, env, globals);
				if (!IsEmpty(result))
					return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, startFrame, env, globals }));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return LastBindingSegment(exp, cframe, env, globals);
		}

		public Flowable LastBindingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsNil(exp) && IsNil(exp.cdr))
				return BindingSegmentItem(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable BindingSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.SingleTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return BindingSegmentTail(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable BindingSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateJoinSecondary(Environment env, Globals globals)
		{
			// Same as EvaluateJoinPrimary, but with the SingleConvertAtom callee.
			if (IsDateSource(env, globals))
				return DateMemberAccess(env, globals);
			if (CachedCompounds.SingleConvertArgs == null)
				CachedCompounds.SingleConvertArgs = new Compound(CachedCompounds.SingleConvertAtom, Compound.nil);
			return ConversionCall(CachedCompounds.SingleConvertArgs, env, globals);
		}

		// Expression followed by a source type segment ending in a decimal target.
		public Flowable EvaluateFrameSegments(Compound exp, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return KStream.theEmptyStream;
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(Symbols.ExprSymbol, exp.car));
			exp = exp.cdr;
			return FrameSegmentLoop(exp, exp, frame, env, globals);
		}

		/// <summary>
		/// Same scan as SegmentLoop, but it ends on a DecimalTargetSymbol term and resumes through
		/// label 0.
		/// </summary>
		public Flowable FrameSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame startFrame = cframe;
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.TypeSymbol, segment));
			while (!IsNil(exp))
			{
				Flowable result = LastFrameSegment(exp, cframe, env, globals);
				if (!IsEmpty(result))
					return result.interleave(new GenericPromise(this, 0, new object[] { exp, iseg, startFrame, env, globals }));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return LastFrameSegment(exp, cframe, env, globals);
		}

		public Flowable LastFrameSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!IsNil(exp) && IsNil(exp.cdr))
				return FrameSegmentItem(exp.car, cframe, env, globals);
			return KStream.theEmptyStream;
		}

		public Flowable FrameSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DecimalTargetSymbol);
			if (matched == null)
				return KStream.theEmptyStream;
			return FrameSegmentTail(((Compound)matched).cdr, cframe, env, globals);
		}

		public Flowable FrameSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
				return cframe;
			return KStream.theEmptyStream;
		}

		public Flowable EvaluateJoinTertiary(Environment env, Globals globals)
		{
			// Same as EvaluateJoinPrimary, but with the DecimalConvertAtom callee.
			if (IsDateSource(env, globals))
				return DateMemberAccess(env, globals);
			if (CachedCompounds.DecimalConvertArgs == null)
				CachedCompounds.DecimalConvertArgs = new Compound(CachedCompounds.DecimalConvertAtom, Compound.nil);
			return ConversionCall(CachedCompounds.DecimalConvertArgs, env, globals);
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			// label selects a step, and state holds the values captured when the promise or
			// callback was made. Labels 19, 5, 3 and 1 are flatmap callbacks whose arg head is a
			// match frame; 18 receives the frame itself as arg; all other labels ignore arg.
			Flowable result = null;
			switch (label)
			{
				case 19:
					// Adjoins the frame to the closure's env and also stores the result in the
					// static InternalFunction.addjoinresult before use; state[0] holds globals.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyLookupStep(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 18:
					// state[0] is the tail after the second argument, and arg is a frame from
					// EvaluateGroup.
					result = EvaluateSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 17:
					// Each link matches one more target form and chains the next label, down to
					// 12, which ends the chain without a further promise.
					result = InterleaveNext(EvaluateStepE((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 16, state);
					break;
				case 16:
					result = InterleaveNext(EvaluateStepD((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 15, state);
					break;
				case 15:
					result = InterleaveNext(EvaluateStepC((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 14, state);
					break;
				case 14:
					result = InterleaveNext(EvaluateStepB((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 13, state);
					break;
				case 13:
					result = InterleaveNext(EvaluateStepA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 12, state);
					break;
				case 12:
					result = EvaluateFunctorTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					result = InterleaveNext(EvaluateStepK((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 10, state);
					break;
				case 10:
					result = InterleaveNext(EvaluateStepJ((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 9, state);
					break;
				case 9:
					result = InterleaveNext(EvaluateStepI((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 8, state);
					break;
				case 8:
					result = InterleaveNext(EvaluateStepH((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 7, state);
					break;
				case 7:
					result = InterleaveNext(EvaluateStepG((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]), 6, state);
					break;
				case 6:
					// End of the EvaluateGroup chain, so no further promise is added.
					result = EvaluateStepF((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateJoinPrimary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 4:
					// Resumes the segment scan one element past the position that last matched,
					// with the original frame and segment start.
					result = SegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 3:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateJoinSecondary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 2:
					result = BindingSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = EvaluateJoinTertiary(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 0:
					result = FrameSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
			}
			return result;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			// When exp is CallXOperatorSymbol, every frame goes through a callback label and the
			// streams are combined by flatmap; otherwise only the first frame is adjoined to env
			// and used directly.
			Flowable result = null;
			Flowable frames = null;
			switch (closureid)
			{
				case 3:
					// Shape 3 yields the translated expression alone; which targets matched does
					// not affect the result.
					frames = EvaluateSequence(args, env, globals);
					if (!IsEmpty(frames))
					{
						if (!ReferenceEquals(exp, Symbols.CallXOperatorSymbol))
							result = ApplyLookupStep(env.adjoin((Frame)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 19, new object[] { globals }));
					}
					break;
				case 2:
					// Shape 2: segment ending on a Double target; the result is the Double
					// conversion or the date member access.
					frames = EvaluateSegmentList(args, env, globals);
					if (!IsEmpty(frames))
					{
						if (!ReferenceEquals(exp, Symbols.CallXOperatorSymbol))
							result = EvaluateJoinPrimary(env.adjoin((Frame)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
					}
					break;
				case 1:
					// Shape 1: segment ending on a Single target.
					frames = EvaluateBindingSegments(args, env, globals);
					if (!IsEmpty(frames))
					{
						if (!ReferenceEquals(exp, Symbols.CallXOperatorSymbol))
							result = EvaluateJoinSecondary(env.adjoin((Frame)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
					}
					break;
				case 0:
					// Shape 0: segment ending on a Decimal target.
					frames = EvaluateFrameSegments(args, env, globals);
					if (!IsEmpty(frames))
					{
						if (!ReferenceEquals(exp, Symbols.CallXOperatorSymbol))
							result = EvaluateJoinTertiary(env.adjoin((Frame)frames.getHead()), globals);
						else
							result = frames.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
					}
					break;
			}
			// No match: under CallXOperatorSymbol this gives an empty stream, a symbol exp is
			// returned unchanged, and any other exp raises OutOfTheLanguageException.
			if (IsEmpty(frames))
			{
				if (ReferenceEquals(exp, Symbols.CallXOperatorSymbol))
					result = KStream.theEmptyStream;
				else if (exp is SymbolAtom)
					result = exp;
				else
					throw new OutOfTheLanguageException(exp);
			}
			return result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// The copy keeps closureid and captures the given env; passing null for globals is
			// harmless because the constructor ignores it.
			return new StreamClosure3(closureid, env, null);
		}
	}
}
