/*
 * Rewrites a list of s-expressions around one element that is a compound headed by one of a few
 * operator symbols. apply picks one of four parallel pipelines by closureid. Each pipeline binds
 * S1 to the elements before the match, Func2 to its head, S3 to its operands and S2 to the
 * elements after. A CrossProduct method then rebuilds the list from those bindings under an
 * operator value looked up in the environment. Continuations are GenericInternalFunction or
 * GenericPromise objects carrying a label and a state array, and call routes each label back to
 * its method.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
	[System.Serializable()]
	public class OperatorRuleClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		#region Logic

		/// <summary>
		/// Entry for closureid 3. It starts from the empty PairFrame.nil and passes args twice:
		/// once as the scan position and once as the start of the S1 prefix. Because both are the
		/// same list, the first prefix tried is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateSegmentsFrom(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateSegments(Compound, Environment, Globals): Flowable.

		/// <summary>
		/// Tries each position of exp in turn as the matched element, while iseg fixes where the S1
		/// prefix starts. Returns theEmptyStream when no position matches. Otherwise it returns a
		/// stream whose first frames come from the earliest matching position and whose later
		/// frames come from label 34, which resumes one element further on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// iframe keeps the frame reference that was passed in, taken before the S1 binding
			// below replaces cframe. Label 34 restarts from this reference, so each retry adds its
			// own S1 binding rather than building on this one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			// The prefix segment runs from iseg up to exp. On the first call these are the same
			// list, so S1 covers nothing. The setEnd call in the loop stretches it as elements are
			// skipped.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg ,exp);
			// S1 is bound once, before the loop. The loop only moves the end of isegv, which is
			// the object held by the binding, so the binding does not have to be rebuilt at each
			// step.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1 ,isegv));
			// Worked example: take the list (p q r), where p yields no frame and q is (op u v)
			// with a matching op. The first pass fails on p, exp becomes (q r) and S1 now covers
			// (p). The second pass binds Func2 to op, S3 to (u v) and S2 to (r).
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Failure is detected by comparing the reference with KStream.theEmptyStream. Any
				// other object returned here, even one holding no frames, is treated as a match,
				// so every failing path below returns that exact object.
				if (!((a = EvaluateRemaining(exp ,cframe ,env ,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// On the first match the scan stops. Its frames are interleaved with label 34,
					// which resumes at exp.cdr with the original iseg and iframe, so positions
					// further right still come through as further alternatives instead of being
					// dropped.
					return a.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,34 ,new object[]{exp ,iseg ,iframe ,env ,globals}));
				}
				// Nothing matched at this position. Advance one element and move the end of the S1
				// prefix to the new position, so that the skipped element becomes part of the
				// prefix.
				exp = exp.cdr;
				isegv.setEnd(exp);
			}
			// Reached only when exp has become nil, and EvaluateRemaining returns theEmptyStream
			// for nil. So an empty args list, or one where no element matches, gives no frames.
			return EvaluateRemaining(exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateSegmentsFrom(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Matches the single element exp.car as an operator compound. For each frame produced,
		/// label 33 binds S2 to whatever follows that element. A nil exp has no element to test and
		/// returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The label 33 state carries exp.cdr rather than exp, because S2 must leave out
				// the element that has just matched. env and globals are packed after it in that
				// order, and call unpacks them in the same order.
				return EvaluateExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,33 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				// A nil list has no head to test, so it produces no frames.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateRemaining(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 33. It receives the frame produced by the element match and
		/// forwards the rest of the outer list in both list positions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestOfCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindRestSegment(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindRestOfCompound(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S2 to the segment running from exp to the end of the list (nil). It returns the
		/// extended frame itself as the Flowable result. This is the last of the four bindings made
		/// for closureid 3, added after S1, Func2 and S3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindRestSegment(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Passes the candidate element through WfeHelper.wfeCheckExpression. A null result means
		/// the element cannot match, and theEmptyStream is returned. Otherwise the checked result,
		/// not the original exp, is cast to Compound and used from here on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateCompoundExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) ,cframe ,env ,globals);
			}
			else {
				// An element rejected by the check adds nothing to the stream, and the scan moves
				// on to the next position.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateExpression(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Splits the checked compound into head and operands. The head goes through the operator
		/// tests, and the operands (exp.cdr) are bound as S3 by label 32. A nil compound yields
		/// theEmptyStream, so an empty list never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCompoundExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// The head is tested and bound first, and the operand binding is chained after it.
				// As a result, S3 is only added to frames that already hold Func2.
				return EvaluateSexpressionSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,32 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateCompoundExpression(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 32. Here exp is the operand list of the matched compound, not the
		/// outer list being scanned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentsFromCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentFrame(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindSegmentsFromCompound(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S3 to the operands, from exp through to the end of the compound. For (op u v), S3
		/// covers (u v). For (op), S3 is an empty segment that starts at nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindSegmentFrame(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Runs the head through the two marker tests. For each frame they accept, label 31 binds
		/// Func2 to the head. The state holds the original exp, so a head wrapped as a typed
		/// expression is bound together with its wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpressionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			a = EvaluateSexpPair(exp ,cframe ,env ,globals);
			return a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,31 ,new object[]{exp ,env ,globals}));
		} // End of Logic for EvaluateSexpressionSequence(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 31. Adds the Func2 binding holding the matched head;
		/// CrossProductOfBindings later applies this value to the S3 operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2 ,exp));
			return cframe;
		} // End of Logic for BindSexpFrame(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Offers two alternatives for the head: MatchMarkerZ is tried directly, and
		/// MatchEmptyMarker is reached through label 30. cframe is never reassigned here, so iframe
		/// refers to the same frame that the first test received.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexpPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			b = MatchMarkerZ(exp ,cframe ,env ,globals);
			// Both alternatives are combined with interleave, so frames accepted by either test
			// end up in the result stream.
			return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,30 ,new object[]{exp ,iframe ,env ,globals}));
		} // End of Logic for EvaluateSexpPair(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Accepts the head when it equals Symbols.ShiftRightOperator, either directly or as the
		/// inner expression of a typed expression. On success it returns the incoming frame
		/// unchanged, so matching adds no binding. Otherwise it returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// typedExpressionp is tested first, so getExpression is only reached for typed
			// expressions. The operator symbol inside a typed wrapper therefore counts the same as
			// a bare one.
			if ((exp.equalp(Symbols.ShiftRightOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.ShiftRightOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchEmptyMarker(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Performs the same test for Symbols.ShiftLeftOperator. It is the first alternative
		/// EvaluateSexpPair tries, before MatchEmptyMarker is reached through label 30.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMarkerZ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.ShiftLeftOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.ShiftLeftOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchMarkerZ(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Rebuilds the list from the bindings in env, which must already contain the matched
		/// frame; apply and label 35 arrange this with env.adjoin. Func2 is applied to S3 appended
		/// to nil, the result is consed onto nil and passed to the ParenOperator value, and that
		/// result is consed onto S2 with S1 appended in front. The ConcatOperator value receives
		/// the whole list. For S1=(p), Func2=op, S3=(u v) and S2=(r), that list is p, the
		/// ParenOperator result, then r.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProductOfBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.ConcatOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,null ,globals);
		} // End of Logic for CrossProductOfBindings(Environment, Globals): Flowable.

		/// <summary>
		/// Entry for closureid 2. It starts from an empty frame and an empty S1 prefix, like
		/// EvaluateSegments, but the element test accepts the six heads chained through labels 24
		/// down to 20.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateArgumentListFrom(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateArgumentList(Compound, Environment, Globals): Flowable.

		/// <summary>
		/// Scans the positions of exp in the same way as EvaluateSegmentsFrom. Its resume
		/// continuation is label 28, which calls back into this method with state[0].cdr, the
		/// position just after the last match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentListFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This is the frame from before S1 was added. Label 28 restarts from it, so each
			// resumed scan adds its own S1 binding and prefix segment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			// The prefix runs from iseg to exp. It is empty on the first call because
			// EvaluateArgumentList passes the same list for both.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg ,exp);
			// The binding holds isegv itself, so later calls to setEnd are seen through this
			// binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1 ,isegv));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Stops at the first position that yields any frame and hands the rest of the list
				// to label 28. Failure is again detected by reference equality with
				// theEmptyStream.
				if (!((a = EvaluateRemainingArguments(exp ,cframe ,env ,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					return a.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,28 ,new object[]{exp ,iseg ,iframe ,env ,globals}));
				}
				// This position failed. Move to the next element and widen S1 to cover the element
				// that was skipped.
				exp = exp.cdr;
				isegv.setEnd(exp);
			}
			// exp is nil here, so this always returns theEmptyStream.
			return EvaluateRemainingArguments(exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateArgumentListFrom(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Matches exp.car and chains label 27, which binds S2 to exp.cdr. A nil exp gives
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemainingArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,27 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateRemainingArguments(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 27. Passes the rest of the outer list on to BindArgumentSegment,
		/// using it in both list positions.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindArgumentSegment(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindArgumentRest(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S2 to the elements after the matched one, up to nil, and returns the extended
		/// frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindArgumentSegment(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Only elements for which wfeCheckExpression returns non-null go on. The returned value,
		/// cast to Compound, replaces exp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateArgumentCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) ,cframe ,env ,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateArgument(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Sends the head to the six-way marker chain and the operands (exp.cdr) to label 26 for
		/// the S3 binding. An empty compound gives no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateArgumentSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,26 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateArgumentCompound(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 26. Here exp is the operand list of the matched compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindArgumentSegmentFrame(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindArgumentsFrom(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S3 to the operands, running through to the end of the compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindArgumentSegmentFrame(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Runs the head through the marker chain and, through label 25, binds Func2 to the
		/// original head for each frame that is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			a = EvaluateArgumentPair(exp ,cframe ,env ,globals);
			return a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,25 ,new object[]{exp ,env ,globals}));
		} // End of Logic for EvaluateArgumentSexp(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 25. Func2 holds the head as it appeared in the list, including any
		/// typed-expression wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgumentSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2 ,exp));
			return cframe;
		} // End of Logic for BindArgumentSexp(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// The first alternative is LessOperator, tested directly through MatchArgumentMarkerD.
		/// Label 24 then continues with GreaterOperator, 23 with LessOrEqualOperator, 22 with
		/// GreaterOrEqualOperator, 21 with IsOperator and 20 with TypeOfIsOperator, each
		/// interleaved with the next.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			b = MatchArgumentMarkerD(exp ,cframe ,env ,globals);
			return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,24 ,new object[]{exp ,iframe ,env ,globals}));
		} // End of Logic for EvaluateArgumentPair(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// This is the last link of the chain, reached at label 20, and tests for
		/// Symbols.TypeOfIsOperator. No further promise is attached, so the chain of alternatives
		/// ends here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// A bare symbol and a typed expression wrapping it are treated alike. On success the
			// frame comes back unchanged.
			if ((exp.equalp(Symbols.TypeOfIsOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.TypeOfIsOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchArgumentMarker(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.IsOperator and is reached at label 21, before the final
		/// TypeOfIsOperator test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentMarkerZ(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.IsOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.IsOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchArgumentMarkerZ(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.GreaterOrEqualOperator and is reached at label 22.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentMarkerAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.GreaterOrEqualOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchArgumentMarkerAlt(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.LessOrEqualOperator and is reached at label 23.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentMarkerB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.LessOrEqualOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.LessOrEqualOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchArgumentMarkerB(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.GreaterOperator and is reached at label 24, the first promise in the
		/// chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentMarkerC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.GreaterOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.GreaterOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchArgumentMarkerC(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.LessOperator. EvaluateArgumentPair calls it directly rather than
		/// through a label, so it is the first test applied to every head.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentMarkerD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.LessOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.LessOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchArgumentMarkerD(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Performs the same reassembly as CrossProductOfBindings from S1, Func2, S3 and S2. The
		/// finished list goes to the value bound to Symbols.PostDecrementOperator instead of
		/// ConcatOperator. env must already hold the matched frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProductOfArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.PostDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,null ,globals);
		} // End of Logic for CrossProductOfArguments(Environment, Globals): Flowable.

		/// <summary>
		/// Entry for closureid 1. It starts with an empty frame and an empty prefix, and its
		/// continuations use labels 10 to 18.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateClauseSegments(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateClauseList(Compound, Environment, Globals): Flowable.

		/// <summary>
		/// Scans the positions of exp for the first element whose head passes the clause marker
		/// chain. The remaining positions are deferred to label 18.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This is the frame from before S1 was bound, and label 18 restarts from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			// The prefix covers iseg up to the current position and starts out empty.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg ,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1 ,isegv));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Any stream other than theEmptyStream ends the scan at this position.
				if (!((a = EvaluateClauseRemaining(exp ,cframe ,env ,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// Later positions are still reachable as alternatives through label 18, which
					// resumes at exp.cdr.
					return a.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,18 ,new object[]{exp ,iseg ,iframe ,env ,globals}));
				}
				// This position failed. Step forward and grow the S1 prefix by one element.
				exp = exp.cdr;
				isegv.setEnd(exp);
			}
			// exp is nil, so this returns theEmptyStream, and a list without a match gives no
			// frames.
			return EvaluateClauseRemaining(exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateClauseSegments(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Matches exp.car and, for each frame produced, binds S2 to exp.cdr through label 17. A
		/// nil exp gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateClauseSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,17 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateClauseRemaining(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 17, carrying the rest of the outer list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindClauseSegment(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindClauseRest(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S2 to the elements that follow the matched one, through to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindClauseSegment(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// An element for which wfeCheckExpression returns null cannot match. Otherwise the checked
		/// value is used as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateClauseCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) ,cframe ,env ,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateClauseSexp(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Sends the head to the clause marker chain and the operands to label 16. A nil compound
		/// yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateClauseHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,16 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateClauseCompound(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 16. Here exp is the operand list of the matched compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindClauseSegmentFrame(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindClauseFrom(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S3 to the operands, up to the end of the compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindClauseSegmentFrame(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests the head and binds Func2 to it through label 15 for each frame that is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			a = EvaluateClauseExpression(exp ,cframe ,env ,globals);
			return a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,15 ,new object[]{exp ,env ,globals}));
		} // End of Logic for EvaluateClauseHead(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 15. Stores the head as found, wrapper included.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindClauseSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2 ,exp));
			return cframe;
		} // End of Logic for BindClauseSexp(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Runs the six head alternatives in the same order as the argument chain: LessOperator
		/// directly, then GreaterOperator at label 14, LessOrEqualOperator at 13,
		/// GreaterOrEqualOperator at 12, IsOperator at 11 and TypeOfIsOperator at 10.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			b = MatchClauseMarkerF(exp ,cframe ,env ,globals);
			return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,14 ,new object[]{exp ,iframe ,env ,globals}));
		} // End of Logic for EvaluateClauseExpression(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.TypeOfIsOperator at label 10, the end of the clause chain, which has
		/// no further promise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.TypeOfIsOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.TypeOfIsOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchClauseMarker(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.IsOperator and is reached at label 11.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseMarkerB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.IsOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.IsOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchClauseMarkerB(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.GreaterOrEqualOperator and is reached at label 12.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseMarkerC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.GreaterOrEqualOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchClauseMarkerC(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.LessOrEqualOperator and is reached at label 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseMarkerD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.LessOrEqualOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.LessOrEqualOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchClauseMarkerD(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.GreaterOperator and is reached at label 14.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseMarkerE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.GreaterOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.GreaterOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchClauseMarkerE(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.LessOperator. EvaluateClauseExpression calls it directly, so it is
		/// tried first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClauseMarkerF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.LessOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.LessOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchClauseMarkerF(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Performs the same reassembly as the other CrossProduct methods. The finished list is
		/// applied through the value bound to Symbols.PostIncrementOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProductOfClauses(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.PostIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,null ,globals);
		} // End of Logic for CrossProductOfClauses(Environment, Globals): Flowable.

		/// <summary>
		/// Entry for closureid 0. It starts with an empty frame and an empty S1 prefix, and its
		/// continuations use labels 0 to 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return EvaluateTailSegments(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateTailEntry(Compound, Environment, Globals): Flowable.

		/// <summary>
		/// Scans the positions of exp for an element whose head passes the tail marker chain. Label
		/// 8 resumes the scan after a match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// This is the frame from before S1 was added. Label 8 restarts from it so that each
			// resumed scan binds its own S1.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			// The prefix runs from iseg to exp and is empty on entry from EvaluateTailEntry.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegv = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg ,exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S1 ,isegv));
			while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				// Reference comparison with theEmptyStream decides whether this position matched.
				if (!((a = EvaluateTailRemaining(exp ,cframe ,env ,globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
					// The first match is returned at once, with positions further right
					// interleaved in through label 8.
					return a.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,8 ,new object[]{exp ,iseg ,iframe ,env ,globals}));
				}
				// No match here. Advance and extend S1 over the skipped element.
				exp = exp.cdr;
				isegv.setEnd(exp);
			}
			// exp is nil at this point, so the result is theEmptyStream.
			return EvaluateTailRemaining(exp ,cframe ,env ,globals);
		} // End of Logic for EvaluateTailSegments(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Matches exp.car and binds S2 to exp.cdr through label 7. A nil exp gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateTailSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,7 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateTailRemaining(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 7.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTailSegment(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindTailRest(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S2 to the remainder of the outer list after the matched element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S2 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindTailSegment(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Keeps only elements for which wfeCheckExpression returns non-null, and uses the checked
		/// value as a Compound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return EvaluateTailCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp) ,cframe ,env ,globals);
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateTailSexp(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Sends the head to the tail marker chain and the operands to label 6. An empty compound
		/// gives no frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				return EvaluateTailHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car) ,cframe ,env ,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,6 ,new object[]{exp.cdr ,env ,globals}));
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for EvaluateTailCompound(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 6. Here exp is the matched compound's operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTailSegmentFrame(exp ,exp ,cframe ,env ,globals);
		} // End of Logic for BindTailFrom(Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Binds S3 to the operands, up to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.S3 ,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp ,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		} // End of Logic for BindTailSegmentFrame(Compound, Compound, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests the head and binds Func2 to it through label 5 for each frame that is accepted.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			a = EvaluateTailExpression(exp ,cframe ,env ,globals);
			return a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,5 ,new object[]{exp ,env ,globals}));
		} // End of Logic for EvaluateTailHead(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Target of call label 5. Binds Func2 to the head, including any typed-expression wrapper.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Func2 ,exp));
			return cframe;
		} // End of Logic for BindTailSexp(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Uses the same six-head order as the other two chains: LessOperator directly, then labels
		/// 4, 3, 2, 1 and 0 for GreaterOperator, LessOrEqualOperator, GreaterOrEqualOperator,
		/// IsOperator and TypeOfIsOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable b = null;
			b = MatchTailMarkerF(exp ,cframe ,env ,globals);
			return b.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,4 ,new object[]{exp ,iframe ,env ,globals}));
		} // End of Logic for EvaluateTailExpression(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.TypeOfIsOperator at label 0, the last link of the tail chain.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.TypeOfIsOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.TypeOfIsOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchTailMarker(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.IsOperator and is reached at label 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarkerB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.IsOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.IsOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchTailMarkerB(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.GreaterOrEqualOperator and is reached at label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarkerC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.GreaterOrEqualOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.GreaterOrEqualOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchTailMarkerC(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.LessOrEqualOperator and is reached at label 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarkerD(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.LessOrEqualOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.LessOrEqualOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchTailMarkerD(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.GreaterOperator and is reached at label 4.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarkerE(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.GreaterOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.GreaterOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchTailMarkerE(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Tests for Symbols.LessOperator. EvaluateTailExpression calls it directly, so it is tried
		/// first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailMarkerF(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp ,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp.equalp(Symbols.LessOperator)) || ((exp.typedExpressionp()) && (exp.getExpression().equalp(Symbols.LessOperator)))) {
				return cframe;
			}
			else {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		} // End of Logic for MatchTailMarkerF(Sexp, Frame, Environment, Globals): Flowable.

		/// <summary>
		/// Performs the same reassembly from S1, Func2, S3 and S2. The finished list is applied
		/// through the value bound to Symbols.DotOperator.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CrossProductOfTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.DotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ,null ,globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ,null ,globals);
		} // End of Logic for CrossProductOfTail(Environment, Globals): Flowable.

		/// <summary>
		/// Dispatches every continuation created in this class. Each one stores a label and a state
		/// array, and each case unpacks the state in the order it was packed. Labels 35 to 30 serve
		/// closureid 3, 29 to 20 closureid 2, 19 to 10 closureid 1, and 9 to 0 closureid 0.
		/// Function labels take the frame being extended from arg, while promise labels ignore arg
		/// and read their frame from state.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label ,object[] state ,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returns = null;
			switch (label) {
				case 35:
					// Label 35 is used when apply runs with CallXOperator. The frame from
					// arg.getHead() is adjoined onto this closure's env and stored in the static
					// InternalFunction.addjoinresult, then read back at once. Any later adjoin
					// anywhere overwrites that static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					// state[0] is the Globals packed by apply, and it is the only entry in the
					// state.
					returns = CrossProductOfBindings(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 34:
					// Label 34 resumes the scan one element after the position that matched. It
					// keeps the original prefix start in state[1] and the pre-S1 frame in
					// state[2].
					returns = EvaluateSegmentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr ,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				case 33:
					// For label 33, arg is a frame from the element match and state[0] already
					// holds the rest of the outer list.
					returns = BindRestOfCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 32:
					// For label 32, state[0] is the operand list of the matched compound, which
					// becomes S3.
					returns = BindSegmentsFromCompound(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 31:
					// For label 31, state[0] is the operator head, which becomes Func2.
					returns = BindSexpFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 30:
					// Label 30 is the second head test for closureid 3. It reads the frame saved
					// in state[1], not arg.
					returns = MatchEmptyMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
				case 29:
					// Label 29 does the same per-frame adjoin as label 35, but finishes with
					// CrossProductOfArguments.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					returns = CrossProductOfArguments(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 28:
					// Label 28 resumes EvaluateArgumentListFrom after the matched position.
					returns = EvaluateArgumentListFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr ,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				case 27:
					// Label 27 adds the S2 binding for closureid 2.
					returns = BindArgumentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 26:
					// Label 26 adds the S3 binding for closureid 2.
					returns = BindArgumentsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 25:
					// Label 25 adds the Func2 binding for closureid 2.
					returns = BindArgumentSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 24:
					// Labels 24 to 21 each test one head and interleave the next label, passing on
					// the same four-entry state, so the alternatives form a chain ending at label
					// 20.
					returns = MatchArgumentMarkerC(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,23 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 23:
					returns = MatchArgumentMarkerB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,22 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 22:
					returns = MatchArgumentMarkerAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,21 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 21:
					returns = MatchArgumentMarkerZ(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,20 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 20:
					// Label 20 makes the final TypeOfIsOperator test and attaches no further
					// promise.
					returns = MatchArgumentMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
				case 19:
					// Label 19 adjoins one frame and rebuilds it with CrossProductOfClauses, again
					// passing the result through the static field.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					returns = CrossProductOfClauses(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 18:
					// Label 18 resumes EvaluateClauseSegments at state[0].cdr.
					returns = EvaluateClauseSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr ,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				case 17:
					// Labels 17, 16 and 15 add the S2, S3 and Func2 bindings for closureid 1, each
					// extending the frame given in arg.
					returns = BindClauseRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 16:
					returns = BindClauseFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 15:
					returns = BindClauseSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 14:
					// Labels 14 to 11 step through the clause head tests. Each passes the original
					// head and frame on unchanged.
					returns = MatchClauseMarkerE(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,13 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 13:
					returns = MatchClauseMarkerD(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,12 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 12:
					returns = MatchClauseMarkerC(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,11 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 11:
					returns = MatchClauseMarkerB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,10 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 10:
					// Label 10 ends the clause chain.
					returns = MatchClauseMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
				case 9:
					// Label 9 adjoins one frame and rebuilds it with CrossProductOfTail.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					returns = CrossProductOfTail(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
					break;
				case 8:
					// Label 8 resumes EvaluateTailSegments one element past the last match.
					returns = EvaluateTailSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr ,((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[4]));
					break;
				case 7:
					// Labels 7, 6 and 5 add the S2, S3 and Func2 bindings for closureid 0.
					returns = BindTailRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 6:
					returns = BindTailFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 5:
					returns = BindTailSexp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
					break;
				case 4:
					// Labels 4 to 1 step through the tail head tests, and label 0 ends the chain.
					returns = MatchTailMarkerE(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,3 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 3:
					returns = MatchTailMarkerD(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,2 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 2:
					returns = MatchTailMarkerC(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,1 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 1:
					returns = MatchTailMarkerB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this ,0 ,new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])}));
					break;
				case 0:
					returns = MatchTailMarker(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]) ,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]) ,((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
					break;
			} // End of switch(label)
			// returns stays null for any label outside 0 to 35.
			return returns;
		} // End of LogicHandler

		#endregion // Logic
		#region Attributes

		/// <summary>
		/// Selects the pipeline in apply. A value of 3 uses the
		/// ShiftLeftOperator/ShiftRightOperator rewrite finished by ConcatOperator. Values 2, 1 and
		/// 0 use the six-head rewrites finished by PostDecrementOperator, PostIncrementOperator and
		/// DotOperator. getcopy carries the value over.
		/// </summary>
		public int closureid = 0;

		#endregion // Attributes
		#region Constructors

		/// <summary>
		/// env goes to the ClosureAtom base, where apply and call read it as env. The globals
		/// argument is not stored; every method receives globals on each call instead.
		/// </summary>
		public OperatorRuleClosure(int cid ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env ,Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}

		#endregion // Constructors
		#region Methods

		/// <summary>
		/// Runs the pipeline chosen by closureid on args. If frames result and exp is not
		/// CallXOperator, only the first frame is adjoined and rebuilt, giving a single rewrite;
		/// with CallXOperator, every frame is rebuilt through a flatmap. With no match,
		/// CallXOperator gives theEmptyStream, a SymbolAtom exp is returned as is, and any other
		/// exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args ,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp ,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable returns = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable a = null;
			// All four cases have the same shape. For a closureid outside 0 to 3, both a and
			// returns stay null, the empty check below is false, and null is returned.
			switch (closureid) {
				case 3:
					a = EvaluateSegments(args ,env ,globals);
					if ((!(a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						if ((exp != Symbols.CallXOperator)) {
							// getHead takes only the earliest frame, which comes from the leftmost
							// matching position and the first head test that accepted it.
							returns = CrossProductOfBindings(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)a.getHead())) ,globals);
						}
						else {
							// exp is compared with Symbols.CallXOperator by reference. For every
							// frame, label 35 receives only the Globals and takes env from the
							// closure.
							returns = a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,35 ,new object[]{((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}));
						}
					}
					break;
				case 2:
					a = EvaluateArgumentList(args ,env ,globals);
					if ((!(a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						if ((exp != Symbols.CallXOperator)) {
							// Rebuilds only the first frame, through the PostDecrementOperator
							// value.
							returns = CrossProductOfArguments(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)a.getHead())) ,globals);
						}
						else {
							// Label 29 rebuilds each frame in turn.
							returns = a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,29 ,new object[]{((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}));
						}
					}
					break;
				case 1:
					a = EvaluateClauseList(args ,env ,globals);
					if ((!(a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						if ((exp != Symbols.CallXOperator)) {
							// Rebuilds only the first frame, through the PostIncrementOperator
							// value.
							returns = CrossProductOfClauses(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)a.getHead())) ,globals);
						}
						else {
							// Label 19 rebuilds each frame in turn.
							returns = a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,19 ,new object[]{((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}));
						}
					}
					break;
				case 0:
					a = EvaluateTailEntry(args ,env ,globals);
					if ((!(a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
						if ((exp != Symbols.CallXOperator)) {
							// Rebuilds only the first frame, through the DotOperator value.
							returns = CrossProductOfTail(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)a.getHead())) ,globals);
						}
						else {
							// Label 9 rebuilds each frame in turn.
							returns = a.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this ,9 ,new object[]{((Zenletia.Kablok.Runtime.evaluator.Globals)globals)}));
						}
					}
					break;
			} // End of closureid switch.
			// Reached by any case whose scan found nothing. returns is still null in that case, so
			// this block supplies the result.
			if ((a == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				if ((exp == Symbols.CallXOperator)) {
					returns = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else {
					// A symbol passed as exp is returned unchanged when no rule matched.
					if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
						returns = exp;
					}
					else {
						// Any other exp with no match raises OutOfTheLanguageException carrying
						// exp.
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return returns;
		} // End of apply

		#endregion // Methods
		#region Cloneable methods

		/// <summary>
		/// Makes a fresh closure with the same closureid, bound to the given env. It passes null
		/// for globals, which the constructor does not store.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new OperatorRuleClosure(this.closureid ,env ,null);
		}

		#endregion // Cloneable methods
	} // End of class OperatorRuleClosure
} // End of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq
