/*
 * Implements four rewriting rules over sub-declaration s-expressions in one closure class, and the
 * instance's closure id picks which rule apply runs. Each rule matches its single argument against
 * a pattern by passing a Frame of bindings through chains of Match methods. A Match method returns
 * the extended frame on success or KStream.theEmptyStream on failure. The rule then evaluates a
 * body in the closure environment adjoined with that frame. When a sub-match can yield several
 * frames, the rest of the work is handed to flatmap or interleave as a GenericInternalFunction or
 * GenericPromise with a numeric label and a state array, and call resumes the matching method for
 * that label. Rule 0 rebuilds a declaration whose arguments are mapped through rule 1 closures
 * sharing the NewStats variable; rule 3 feeds a checked declaration to ConvertSubOptionalArgs2,
 * and rule 2 feeds its argument to AddOptionalArgsInitializations.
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
using AtomLiterals = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq.AtomLiterals;

/// <summary>
/// apply dispatches on closureid and call resumes suspended matches by label, so each label number
/// and the layout of its state array must stay in step between the place that creates the
/// continuation and the matching case in call.
/// </summary>
[System.Serializable]
public class PatternMatchClosure : ClosureAtom
{
	/// <summary>
	/// Entry of rule 3: the argument list must hold exactly one element, and a list of zero or of
	/// two or more elements yields the empty stream, which apply treats as no match. Matching
	/// starts from the empty PairFrame.
	/// </summary>
	public Flowable EvaluateSingleton(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp != Compound.nil && exp.cdr == Compound.nil ) {
			return MatchOperand(exp.car, frame, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Checks the GenerateCsharp guard before any structure is matched: PassThroughFrame returns
	/// the frame unchanged and ResolveMatchResult drops it when the variable is FALSE. Each
	/// surviving frame then goes through label 16, which matches the declaration shape and finally
	/// binds SubDecl through label 15.
	/// </summary>
	public Flowable MatchOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		Flowable match = ResolveMatchResult(PassThroughFrame(exp, cframe, env, globals), env, globals);
		return match.flatmap(new GenericInternalFunction(this, 16, new object[]{exp, env, globals}));
	}
	/// <summary>
	/// Runs last in rule 3's match (label 15), so SubDecl is bound to the whole declaration only
	/// after every part of it has matched.
	/// </summary>
	public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolSubDecl, exp));
		return cframe;
	}
	public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchCompoundBody(exp, cframe, env, globals);
	}
	/// <summary>
	/// The expression must be headed by VbSubDeclKeyword. The checked result is cast to Compound,
	/// and its cdr, the operand list, is matched positionally.
	/// </summary>
	public Flowable MatchCompoundBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolVbSubDeclKeyword)) != null) {
			return MatchSequenceItems(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds the first three operands to Modifiers, Type and Name in that order, and fails as soon
	/// as operands run out. The fourth becomes Args and must pass ApplyMatchResult, so the
	/// ContainsOptionalByRefArgQ test runs before the remaining operands are looked at. Those go to
	/// the attribute segment through label 14. Example: operands (m t n a x y) bind m, t, n and a,
	/// and (x y) continue.
	/// </summary>
	public Flowable MatchSequenceItems(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolModifiers, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolType, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolName, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		return ApplyMatchResult(BindMatchResult(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
	}
	/// <summary>
	/// Starts the Attributes segment with start and end at the same cell, so it holds no elements
	/// until the loop consumes some.
	/// </summary>
	public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchSegmentLoop(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Greedily consumes leading operands that match an attribute-list form, growing the Attributes
	/// segment from iseg to the first unconsumed cell, then hands the remainder to
	/// MatchTailPattern. Elements are matched against pframe, which lacks Attributes and gathers
	/// each element's bindings. The tail continues from cframe, so bindings made inside the loop do
	/// not reach it. The segment object is bound before the loop and moved with setEnd, so the
	/// binding sees its final extent.
	/// </summary>
	public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable match;
		Frame pframe=cframe;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolAttributes, seg));
		while( exp != Compound.nil && (match = MatchElement(exp.car, pframe, env, globals)) != KStream.theEmptyStream ) {
			exp = exp.cdr;
			if( match.isSingletonStream()) {
				pframe = (Frame) match.getHead();
			} else {
				// A multi-frame element match cannot be followed in place. Each frame resumes this
				// loop through label 13 with exp already advanced and the original iseg, so the
				// fresh segment still spans from the first attribute list.
				return match.flatmap(new GenericInternalFunction(this, 13, new object[]{exp, iseg, env, globals}));
			}
			seg.setEnd( exp);
		}
		return MatchTailPattern( exp, cframe, env, globals);
	}
	public Flowable MatchElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchAlternative(exp, cframe, env, globals);
	}
	/// <summary>
	/// At least one operand must remain for Implements; everything after it is split among BodyQ,
	/// Handles and GenericConstraints.
	/// </summary>
	public Flowable MatchTailPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolImplements, exp.car));
		exp = exp.cdr;
		return MatchSegmentRest(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Tries each split point for the BodyQ segment, shortest first. At each position the remainder
	/// goes to MatchFinalSegment, and a success is interleaved with a promise (label 12) that
	/// retries with BodyQ one element longer. The promise keeps pframe, the frame without BodyQ, so
	/// the retry binds BodyQ afresh. Example: for remainder (a b), BodyQ is tried as (), then (a),
	/// then (a b).
	/// </summary>
	public Flowable MatchSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame pframe=cframe;
		Flowable match;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolBodyQ, seg));
		while( exp != Compound.nil ) {
			if( ( match = MatchFinalSegment(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				return match.interleave(new GenericPromise(this, 12, new object[]{exp, iseg, pframe, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd( exp);
		}
		// Last try, with BodyQ covering the whole remainder and nothing left for Handles or
		// GenericConstraints.
		return MatchFinalSegment(exp, cframe, env, globals);
	}
	public Flowable MatchFinalSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchSegmentElements(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Same greedy scheme as MatchSegmentLoop, but it fills the Handles segment from HandlesKeyword
	/// forms and resumes through label 11. Whatever is left goes on to the GenericConstraints
	/// segment.
	/// </summary>
	public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable match;
		Frame pframe=cframe;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolHandles, seg));
		while( exp != Compound.nil && (match = MatchSingleExpression(exp.car, pframe, env, globals)) != KStream.theEmptyStream ) {
			exp = exp.cdr;
			if( match.isSingletonStream()) {
				pframe = (Frame) match.getHead();
			} else {
				return match.flatmap(new GenericInternalFunction(this, 11, new object[]{exp, iseg, env, globals}));
			}
			seg.setEnd( exp);
		}
		return MatchSegmentEnd( exp, cframe, env, globals);
	}
	public Flowable MatchSingleExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchExpressionWrapper(exp, cframe, env, globals);
	}
	public Flowable MatchSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
		return MatchSegmentSpan(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Greedily collects GenericConstraintWhereKeyword forms into GenericConstraints, resuming
	/// through label 10, then requires the list to be exhausted. Any operand that fits none of the
	/// segments makes this split fail, and MatchSegmentRest moves on to a longer BodyQ.
	/// </summary>
	public Flowable MatchSegmentSpan(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable match;
		Frame pframe=cframe;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolGenericConstraints, seg));
		while( exp != Compound.nil && (match = MatchFunctorPart(exp.car, pframe, env, globals)) != KStream.theEmptyStream ) {
			exp = exp.cdr;
			if( match.isSingletonStream()) {
				pframe = (Frame) match.getHead();
			} else {
				return match.flatmap(new GenericInternalFunction(this, 10, new object[]{exp, iseg, env, globals}));
			}
			seg.setEnd( exp);
		}
		return ResultIfEmpty( exp, cframe, env, globals);
	}
	public Flowable MatchFunctorPart(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchFunctorCheck(exp, cframe, env, globals);
	}
	/// <summary>
	/// Succeeds with the frame only when no operand is left over.
	/// </summary>
	public Flowable ResultIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Accepts only forms headed by GenericConstraintWhereKeyword and matches their operands as one
	/// Constraints segment.
	/// </summary>
	public Flowable MatchFunctorCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolGenericConstraintWhereKeyword)) != null) {
			return MatchWithBinding(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Constraints is already bound when an earlier where-form in the same span has matched,
	/// because pframe carries its bindings; the operands must then repeat that segment exactly.
	/// Otherwise a new segment is captured.
	/// </summary>
	public Flowable MatchWithBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( cframe.getValue(SymbolCatalog.SymbolConstraints) != null) {
			return MatchSegmentContent(exp, cframe, env, globals);
		}
		return MatchSegmentBinding(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// ResultIfNil succeeds only on an empty remainder, so the loop just extends the segment to the
	/// end of the list and the final call succeeds. Constraints ends up holding every operand: (c1
	/// c2) binds (c1 c2), and () binds an empty segment.
	/// </summary>
	public Flowable MatchSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame pframe=cframe;
		Flowable match;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolConstraints, seg));
		while( exp != Compound.nil ) {
			if( ( match = ResultIfNil(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				return match.interleave(new GenericPromise(this, 9, new object[]{exp, iseg, pframe, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd( exp);
		}
		return ResultIfNil(exp, cframe, env, globals);
	}
	/// <summary>
	/// Compares the operands one by one with equalp against the stored segment, from its start up
	/// to its end cell, then requires the operands to end there too. Example: with Constraints
	/// bound to (a b), operands (a b) succeed, (a) fails on running out, and (a b c) fails at
	/// ResultIfEndOfList. A bound value that is not a SegmentAtom throws.
	/// </summary>
	public Flowable MatchSegmentContent(Compound exp, Frame cframe, Environment env, Globals globals) {
		Sexp value = cframe.getBinding( SymbolCatalog.SymbolConstraints).firstValue();
		if( !(value is SegmentAtom)) {
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		SegmentAtom seg = (SegmentAtom) value;
		Compound se=seg.getEnd();
		Compound sb=seg.getStart();
		while( sb != se) {
			if( exp == Compound.nil || ! exp.car.equalp(sb.car)) {
				return KStream.theEmptyStream;
			}
			sb = sb.cdr;
			exp = exp.cdr;
		}
		return ResultIfEndOfList(exp, cframe, env, globals);
	}
	public Flowable ResultIfEndOfList(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ResultIfNil(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Handles-form counterpart of MatchFunctorCheck: it captures the HandlesNames segment, or
	/// rechecks it when it is already bound, with the same logic.
	/// </summary>
	public Flowable MatchExpressionWrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolHandlesKeyword)) != null) {
			return MatchWithBindingOther(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchWithBindingOther(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( cframe.getValue(SymbolCatalog.SymbolHandlesNames) != null) {
			return MatchSegmentContentOther(exp, cframe, env, globals);
		}
		return MatchSegmentCapture(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Like MatchSegmentBinding: HandlesNames ends up spanning every operand of the Handles form,
	/// and label 8 is the retry.
	/// </summary>
	public Flowable MatchSegmentCapture(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame pframe=cframe;
		Flowable match;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolHandlesNames, seg));
		while( exp != Compound.nil ) {
			if( ( match = ResultIfNilOther(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				return match.interleave(new GenericPromise(this, 8, new object[]{exp, iseg, pframe, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd( exp);
		}
		return ResultIfNilOther(exp, cframe, env, globals);
	}
	/// <summary>
	/// Same element-wise equalp comparison as MatchSegmentContent, against the HandlesNames
	/// segment.
	/// </summary>
	public Flowable MatchSegmentContentOther(Compound exp, Frame cframe, Environment env, Globals globals) {
		Sexp value = cframe.getBinding( SymbolCatalog.SymbolHandlesNames).firstValue();
		if( !(value is SegmentAtom)) {
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		SegmentAtom seg = (SegmentAtom) value;
		Compound se=seg.getEnd();
		Compound sb=seg.getStart();
		while( sb != se) {
			if( exp == Compound.nil || ! exp.car.equalp(sb.car)) {
				return KStream.theEmptyStream;
			}
			sb = sb.cdr;
			exp = exp.cdr;
		}
		return ResultIfEndOfListOther(exp, cframe, env, globals);
	}
	public Flowable ResultIfEndOfListOther(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ResultIfNilOther(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Attribute-list counterpart using the X segment. MatchSegmentSpanOther and
	/// MatchSegmentContentThird mirror the Constraints methods and resume through label 7.
	/// </summary>
	public Flowable MatchAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolAttributeListKeyword)) != null) {
			return MatchAlternativeBody(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchAlternativeBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( cframe.getValue(SymbolCatalog.SymbolX) != null) {
			return MatchSegmentContentThird(exp, cframe, env, globals);
		}
		return MatchSegmentSpanOther(exp, exp, cframe, env, globals);
	}
	public Flowable MatchSegmentSpanOther(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame pframe=cframe;
		Flowable match;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolX, seg));
		while( exp != Compound.nil ) {
			if( ( match = ResultIfNilThird(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				return match.interleave(new GenericPromise(this, 7, new object[]{exp, iseg, pframe, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd( exp);
		}
		return ResultIfNilThird(exp, cframe, env, globals);
	}
	public Flowable MatchSegmentContentThird(Compound exp, Frame cframe, Environment env, Globals globals) {
		Sexp value = cframe.getBinding( SymbolCatalog.SymbolX).firstValue();
		if( !(value is SegmentAtom)) {
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		SegmentAtom seg = (SegmentAtom) value;
		Compound se=seg.getEnd();
		Compound sb=seg.getStart();
		while( sb != se) {
			if( exp == Compound.nil || ! exp.car.equalp(sb.car)) {
				return KStream.theEmptyStream;
			}
			sb = sb.cdr;
			exp = exp.cdr;
		}
		return ResultAfterMatch(exp, cframe, env, globals);
	}
	public Flowable ResultAfterMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ResultIfNilThird(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Filters a candidate frame by evaluating LookupResultList in env adjoined with that frame. An
	/// empty result or a single FALSE rejects the frame, and any other single value passes it
	/// unchanged. A multi-valued result goes through label 6, which returns the frame once per
	/// non-FALSE value. Example: values (FALSE x y) yield the frame twice.
	/// </summary>
	public Flowable ApplyMatchResult(Flowable matchresult, Environment env, Globals globals) {
		if( matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		Flowable result = LookupResultList(env.adjoin( (Frame) matchresult), globals);
		if( result == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		if( result.isSingletonStream()) {
			if( result == Globals.FALSE) {
				return KStream.theEmptyStream;
			}
			return matchresult;
		}
		return result.flatmap(new GenericInternalFunction(this, 6, new object[]{matchresult}));
	}
	/// <summary>
	/// Returns FALSE at once when GenerateCsharp's first value is FALSE, so
	/// ContainsOptionalByRefArgQ is applied to the one-element list holding Args only otherwise.
	/// </summary>
	public Flowable LookupResultList(Environment env, Globals globals) {
		if( env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp).getHead() == Globals.FALSE) {
			return Globals.FALSE;
		}
		return env.lookupVariable(SymbolCatalog.SymbolContainsOptionalByRefArgQ).apply(env.lookupVariable(SymbolCatalog.SymbolArgs).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Binds the fourth operand to Args; this step never fails, and ApplyMatchResult does the
	/// testing.
	/// </summary>
	public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolArgs, exp));
		return cframe;
	}
	/// <summary>
	/// Same filter as ApplyMatchResult, but it tests the value of GenerateCsharp itself and resumes
	/// multi-valued results through label 5.
	/// </summary>
	public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals) {
		if( matchresult == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		Flowable result = LookupResultVariable(env.adjoin( (Frame) matchresult), globals);
		if( result == KStream.theEmptyStream) {
			return KStream.theEmptyStream;
		}
		if( result.isSingletonStream()) {
			if( result == Globals.FALSE) {
				return KStream.theEmptyStream;
			}
			return matchresult;
		}
		return result.flatmap(new GenericInternalFunction(this, 5, new object[]{matchresult}));
	}
	public Flowable LookupResultVariable(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.SymbolGenerateCsharp);
	}
	/// <summary>
	/// Operand pattern that accepts anything and binds nothing, so rule 3's first check is only the
	/// GenerateCsharp guard.
	/// </summary>
	public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return cframe;
	}
	/// <summary>
	/// Body of rule 3: applies ConvertSubOptionalArgs2 to a one-element argument list holding
	/// SubDecl.
	/// </summary>
	public Flowable ApplyDefinedFunction(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(env.lookupVariable(SymbolCatalog.SymbolSubDecl).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Matcher of rule 2: exactly one argument, bound to SubDecl.
	/// </summary>
	public Flowable BuildFrameSingle(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp != Compound.nil && exp.cdr == Compound.nil ) {
			frame = frame.addBinding(new Binding( SymbolCatalog.SymbolSubDecl, exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body of rule 2: applies AddOptionalArgsInitializations to a one-element list holding
	/// SubDecl.
	/// </summary>
	public Flowable ApplyLookupFunction(Environment env, Globals globals) {
		return env.lookupVariable(SymbolCatalog.SymbolAddOptionalArgsInitializations).apply(env.lookupVariable(SymbolCatalog.SymbolSubDecl).crossCons(Compound.nil), null, globals);
	}
	/// <summary>
	/// Entry of rule 0; like rule 3, it requires exactly one argument.
	/// </summary>
	public Flowable BuildFrameFromExp(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp != Compound.nil && exp.cdr == Compound.nil ) {
			return MatchFirstOperand(exp.car, frame, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolVbSubDeclKeyword)) != null) {
			return MatchFourOperands(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds Modifiers, Type, Name and Args positionally, failing if any is missing, and sends the
	/// rest to the attribute segment. Unlike MatchSequenceItems, Args is bound here without a
	/// guard.
	/// </summary>
	public Flowable MatchFourOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolModifiers, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolType, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolName, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolArgs, exp.car));
		exp = exp.cdr;
		return MatchOperandSequence( exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Rule 0's greedy Attributes segment, using the scheme of MatchSegmentLoop with label 3.
	/// Elements are matched against pframe, which gains X from the first attribute list. A later
	/// attribute list therefore matches only if its operands equal that X segment, and the first
	/// one that differs ends Attributes.
	/// </summary>
	public Flowable MatchOperandSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Flowable match;
		Frame pframe=cframe;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolAttributes, seg));
		while( exp != Compound.nil && (match = MatchOperandExpression(exp.car, pframe, env, globals)) != KStream.theEmptyStream ) {
			exp = exp.cdr;
			if( match.isSingletonStream()) {
				pframe = (Frame) match.getHead();
			} else {
				return match.flatmap(new GenericInternalFunction(this, 3, new object[]{exp, iseg, env, globals}));
			}
			seg.setEnd( exp);
		}
		return MatchOperandTail( exp, cframe, env, globals);
	}
	public Flowable MatchOperandExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		return MatchRestOperands(exp, cframe, env, globals);
	}
	/// <summary>
	/// Needs Implements followed by a Seq form. The Seq operands become BodyStats, and through
	/// label 2 every operand after the Seq form becomes Rest. Example: tail (impl (Seq s1 s2) r)
	/// binds Implements=impl, BodyStats=(s1 s2) and Rest=(r).
	/// </summary>
	public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolImplements, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		return MatchSegmentOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
	}
	public Flowable BindSegmentOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentAtom(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// Rest is a segment from exp to nil, that is, the whole remaining list, possibly empty.
	/// </summary>
	public Flowable BindSegmentAtom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolRest, new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// The operand after Implements must be a Seq form; anything else fails rule 0.
	/// </summary>
	public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolSeqKeyword)) != null) {
			return MatchSegmentOperandBody(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchSegmentOperandBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		return BindSegmentSpan(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// BodyStats spans all operands of the Seq form, ending at nil.
	/// </summary>
	public Flowable BindSegmentSpan(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolBodyStats, new SegmentAtom(exp, (Compound)Compound.nil)));
		return cframe;
	}
	/// <summary>
	/// Accepts only attribute-list forms and matches their operands as the X segment.
	/// </summary>
	public Flowable MatchRestOperands(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolAttributeListKeyword)) != null) {
			return MatchRestOperandBody(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	/// <summary>
	/// A bound X means an earlier attribute list matched, so these operands must equal it;
	/// otherwise a new X segment is captured.
	/// </summary>
	public Flowable MatchRestOperandBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( cframe.getValue(SymbolCatalog.SymbolX) != null) {
			return MatchRestSegmentContent(exp, cframe, env, globals);
		}
		return MatchRestSegment(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// ResultIfNilSegment succeeds only at the end of the list, so X ends up spanning every
	/// operand; label 1 is the retry.
	/// </summary>
	public Flowable MatchRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame pframe=cframe;
		Flowable match;
		SegmentAtom seg = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolX, seg));
		while( exp != Compound.nil ) {
			if( ( match = ResultIfNilSegment(exp, cframe, env, globals)) != KStream.theEmptyStream ) {
				return match.interleave(new GenericPromise(this, 1, new object[]{exp, iseg, pframe, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd( exp);
		}
		return ResultIfNilSegment(exp, cframe, env, globals);
	}
	/// <summary>
	/// Element-wise equalp comparison against the stored X segment, then the operands must end too.
	/// A non-segment binding throws.
	/// </summary>
	public Flowable MatchRestSegmentContent(Compound exp, Frame cframe, Environment env, Globals globals) {
		Sexp value = cframe.getBinding( SymbolCatalog.SymbolX).firstValue();
		if( !(value is SegmentAtom)) {
			throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
		}
		SegmentAtom seg = (SegmentAtom) value;
		Compound se=seg.getEnd();
		Compound sb=seg.getStart();
		while( sb != se) {
			if( exp == Compound.nil || ! exp.car.equalp(sb.car)) {
				return KStream.theEmptyStream;
			}
			sb = sb.cdr;
			exp = exp.cdr;
		}
		return ResultIfNilRest(exp, cframe, env, globals);
	}
	public Flowable ResultIfNilRest(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	public Flowable ResultIfNilSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Body of rule 0. NewStats is defined as an empty Segment before NewArgs because mapping Args
	/// creates a rule 1 closure over this env for each argument, and that closure appends
	/// statements to NewStats. Both definitions are forced here, so the appended statements are in
	/// place before NewStats is read below.
	/// </summary>
	public Flowable DefineMatchFunctions(Environment env, Globals globals) {
		((Sexp)env.defineVariable( SymbolCatalog.SymbolNewStats, env.lookupVariable(SymbolCatalog.SymbolSegment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
		((Sexp)env.defineVariable( SymbolCatalog.SymbolNewArgs, env.lookupVariable(SymbolCatalog.SymbolMapSegment).apply(new PatternMatchClosure(1, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolArgs).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
		// Rebuilds the declaration by applying VbSubDeclKeyword's value. crossCons adds one
		// element and crossAppend splices a segment, giving (Modifiers Type Name NewArgs
		// Attributes... Implements Seq-form Rest...), where the Seq form holds NewStats...
		// followed by BodyStats....
		return env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(
			env.lookupVariable(SymbolCatalog.SymbolModifiers).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolType).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolNewArgs).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolAttributes).crossAppend(
			env.lookupVariable(SymbolCatalog.SymbolImplements).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolNewStats).crossAppend(env.lookupVariable(SymbolCatalog.SymbolBodyStats).crossAppend(Compound.nil)), null, globals).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolRest).crossAppend(Compound.nil)))))))), null, globals);
	}
	/// <summary>
	/// Matcher of rule 1: exactly one argument, bound to Arg.
	/// </summary>
	public Flowable BuildSingleFrame(Compound exp, Environment env, Globals globals) {
		Frame frame = PairFrame.nil;
		if( exp != Compound.nil && exp.cdr == Compound.nil ) {
			frame = frame.addBinding(new Binding( SymbolCatalog.SymbolArg, exp.car));
			return frame;
		}
		return KStream.theEmptyStream;
	}
	public Flowable ApplyMatchClosure(Environment env, Globals globals) {
		return EvaluateMatchBody(env, globals);
	}
	/// <summary>
	/// Tries two cases in order. An optional Date argument with a non-constant default is rewritten
	/// by ResolveMatchVariables; any other argument matches the catch-all X binding and comes back
	/// unchanged. Only the first frame of each match is used.
	/// </summary>
	public Flowable EvaluateMatchBody(Environment env, Globals globals) {
		Sexp argument = env.lookupVariable(SymbolCatalog.SymbolArg).getHead();
		Flowable match;
		if( ( match = MatchHeadExpression(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin( (Frame) match.getHead());
			return ResolveMatchVariables(env, globals);
		}
		if( ( match = BindMatchFrame(argument, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
			env = env.adjoin( (Frame) match.getHead());
			return env.lookupVariable(SymbolCatalog.SymbolX);
		}
		throw new OutOfTheLanguageException( AtomLiterals.MatchCaseAtom);
	}
	public Flowable BindMatchFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolX, expr));
		return cframe;
	}
	/// <summary>
	/// The one-element lists holding AtomLiterals.DefaultAtom and AtomLiterals.DateTimeAtom are
	/// built on first use and stored back into CompoundSlot10 and CompoundSlot09, so later calls
	/// reuse the same lists.
	/// </summary>
	public Flowable ResolveMatchVariables(Environment env, Globals globals) {
		Compound defaultList = AtomLiterals.CompoundSlot10;
		if( defaultList == null) {
			defaultList = new Compound(AtomLiterals.DefaultAtom, (Compound)Compound.nil);
			AtomLiterals.CompoundSlot10 = defaultList;
		}
		Compound dateTimeList = AtomLiterals.CompoundSlot09;
		if( dateTimeList == null) {
			dateTimeList = new Compound(AtomLiterals.DateTimeAtom, (Compound)Compound.nil);
			AtomLiterals.CompoundSlot09 = dateTimeList;
		}
		// Appends to NewStats a line If statement. It compares the argument, as an Id form, with
		// the Funcall over the Id forms of the two lists and, when they are equal, assigns the
		// original DefaultValue to the argument.
		env.setVariable( SymbolCatalog.SymbolNewStats, env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
			env.lookupVariable(SymbolCatalog.SymbolNewStats).crossAppend(
			env.lookupVariable(SymbolCatalog.SymbolIfKeyword).apply(
				env.lookupVariable(SymbolCatalog.SymbolLineIfKeyword).apply((Compound)Compound.nil, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.SymbolEqualsKeyword).apply(
					env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(Compound.nil), null, globals).crossCons(
					env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(
						env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(defaultList, null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(dateTimeList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(
					env.lookupVariable(SymbolCatalog.SymbolAssignKeyword).apply(
						env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(Compound.nil), null, globals).crossCons(
						env.lookupVariable(SymbolCatalog.SymbolDefaultValue).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
		// Returns the argument declaration rebuilt with the same ByRefQ, Date type and ArgName,
		// but with that Funcall as its default in place of DefaultValue.
		return env.lookupVariable(SymbolCatalog.SymbolVbArgOptionalKeyword).apply(
			env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolDateKeyword).apply((Compound)Compound.nil, null, globals).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(
			env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword).apply(
				env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(defaultList, null, globals).crossCons(
				env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(dateTimeList, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)))), null, globals);
	}
	/// <summary>
	/// Pattern (VbArgOptional byRef (Date) name default): ByRefQ is the first operand, the second
	/// must be a Date form with no operands, and BindHeadPattern (label 0) takes exactly two more.
	/// </summary>
	public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolVbArgOptionalKeyword)) != null) {
			return MatchHeadBody(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable MatchHeadBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolByRefQ, exp.car));
		exp = exp.cdr;
		if( exp == Compound.nil) {
			return KStream.theEmptyStream;
		}
		return MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
	}
	/// <summary>
	/// Requires exactly two remaining operands, for example (n d). The type test is inverted: when
	/// CheckTypeMatch accepts d as an RConstantExpression the match fails. So only a non-constant d
	/// is bound to DefaultValue, alongside ArgName=n.
	/// </summary>
	public Flowable BindHeadPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp.Length() == 2) {
			cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolArgName, exp.car));
			exp = exp.cdr;
			if( CheckTypeMatch( exp.car, cframe, env, globals) != KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding( SymbolCatalog.SymbolDefaultValue, exp.car));
			return cframe;
		}
		return KStream.theEmptyStream;
	}
	public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( !AMHelper.isType(SymbolCatalog.SymbolRConstantExpression, exp, env, globals)) {
			return KStream.theEmptyStream;
		}
		return cframe;
	}
	/// <summary>
	/// The Date form must have no operands; (Date x) fails.
	/// </summary>
	public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, SymbolCatalog.SymbolDateKeyword)) != null) {
			return ResultIfNilHead(((Compound)exp).cdr , cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}
	public Flowable ResultIfNilHead(Compound exp, Frame cframe, Environment env, Globals globals) {
		if( exp == Compound.nil) {
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
	}
	/// <summary>
	/// Continuation dispatcher for the flatmap, interleave and promise objects made in this class.
	/// label picks the method to resume, state holds what the creating site stored, and arg is the
	/// frame or value produced by the stream. Labels 12, 9, 8, 7 and 1 are segment retries: they
	/// advance state[0] one cell and reuse the stored pframe.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg ) {
		switch( label ) {
		// Rule 3 under CallXOperator: the body runs once per matched frame, in the closure's
		// environment adjoined with that frame.
		case 17:
			InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead());
			return ApplyDefinedFunction( InternalFunction.addjoinresult, (Globals)state[0]);
		// Label 15 receives the closure's own env field as its environment, not state[1].
		case 16:
			return MatchExpression((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]).flatmap(new GenericInternalFunction(this, 15, new object[]{(Sexp)state[0], env, (Globals)state[2]}));
		case 15:
			return BindExpression((Sexp)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
		case 14:
			return MatchSegmentFromStart((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
		case 13:
			return MatchSegmentLoop((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
		case 12:
			return MatchSegmentRest(((Compound)state[0]).cdr, (Compound )state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		case 11:
			return MatchSegmentElements((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
		case 10:
			return MatchSegmentSpan((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
		case 9:
			return MatchSegmentBinding(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		case 8:
			return MatchSegmentCapture(((Compound)state[0]).cdr, (Compound )state[1], (Frame) state[2], (Environment)state[3], (Globals)state[4]);
		case 7:
			return MatchSegmentSpanOther(((Compound)state[0]).cdr, (Compound )state[1], (Frame) state[2], (Environment)state[3], (Globals)state[4]);
		// Labels 6 and 5 return the frame stored in state[0] once for each non-FALSE value and
		// drop it otherwise.
		case 6:
			if( arg != Globals.FALSE ) {
				return (Flowable) state[0];
			} else {
				return KStream.theEmptyStream;
			}
		case 5:
			if( arg != Globals.FALSE ) {
				return (Flowable) state[0];
			} else {
				return KStream.theEmptyStream;
			}
		// Rule 0 under CallXOperator: the body runs for each matched frame.
		case 4:
			InternalFunction.addjoinresult = env.adjoin( (Frame) arg.getHead());
			return DefineMatchFunctions(InternalFunction.addjoinresult, (Globals)state[0]);
		case 3:
			return MatchOperandSequence((Compound)state[0], (Compound)state[1], (Frame) arg, (Environment)state[2], (Globals)state[3]);
		case 2:
			return BindSegmentOperands((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
		case 1:
			return MatchRestSegment(((Compound)state[0]).cdr, (Compound )state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		case 0:
			return BindHeadPattern((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
		}
		return null;
	}
	/// <summary>
	/// Selects the rule apply runs (0, 1, 2 or 3); getcopy carries it over.
	/// </summary>
	public int closureid=0;
	/// <summary>
	/// The globals argument is not stored; only cid and the environment passed to the base are
	/// kept.
	/// </summary>
	public PatternMatchClosure(int cid, Environment env, Globals globals):base(env){
		closureid = cid;
	}
	/// <summary>
	/// Runs the rule chosen by closureid on args. Under CallXOperator, rules 0 and 3 evaluate their
	/// body for every matched frame through flatmap; otherwise, and always for rules 1 and 2, only
	/// the first frame's environment is used. On a failed match the result is the empty stream
	/// under CallXOperator, exp itself when exp is a SymbolAtom, and otherwise an
	/// OutOfTheLanguageException.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals) {
		Flowable r=null;
		Flowable joinResult=null;
		switch( closureid ) {
		case 1:
			joinResult = BuildSingleFrame(args, env, globals);
			if( joinResult != KStream.theEmptyStream ) {
				r = ApplyMatchClosure(env.adjoin( (Frame) joinResult.getHead()), globals);
			}
			break;
		case 3:
			joinResult = EvaluateSingleton(args, env, globals);
			if( joinResult != KStream.theEmptyStream ) {
				if( exp != SymbolCatalog.SymbolCallXOperator ) {
					r = ApplyDefinedFunction( env.adjoin( (Frame) joinResult.getHead()), globals);
				} else {
					r = joinResult.flatmap(new GenericInternalFunction(this, 17, new object[]{globals}));
				}
			}
			break;
		case 2:
			joinResult = BuildFrameSingle(args, env, globals);
			if( joinResult != KStream.theEmptyStream ) {
				r = ApplyLookupFunction(env.adjoin( (Frame) joinResult.getHead()), globals);
			}
			break;
		case 0:
			joinResult = BuildFrameFromExp(args, env, globals);
			if( joinResult != KStream.theEmptyStream ) {
				if( exp != SymbolCatalog.SymbolCallXOperator ) {
					r = DefineMatchFunctions( env.adjoin( (Frame) joinResult.getHead()), globals);
				} else {
					r = joinResult.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
				}
			}
			break;
		}
		if( joinResult == KStream.theEmptyStream ) {
			if( exp == SymbolCatalog.SymbolCallXOperator ) {
				return KStream.theEmptyStream;
			} else if( exp is SymbolAtom ) {
				return exp;
			} else {
				throw new OutOfTheLanguageException( exp);
			}
		}
		return r;
	}
	/// <summary>
	/// Same rule, same closureid, over the given environment.
	/// </summary>
	override public ClosureAtom getcopy(Environment env)
	{
		return new PatternMatchClosure(closureid, env, null);
	}
}
