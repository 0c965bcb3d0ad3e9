/*
 * Matches s-expression terms against fixed shapes and yields a stream of frames: the input frame
 * when a shape matches, the empty stream when it does not. Each Evaluate method checks that a term
 * is a compound headed by the dot or id symbol and passes its argument list on to a matcher. The
 * Match methods accept only a list holding exactly one element equalp to a given constant, and
 * they return the frame they were given, unchanged. Shapes with several parts are matched left to
 * right: the first element is matched here, and through flatmap each resulting frame goes to a
 * continuation built over this object with a numeric selector, the rest of the list, the
 * environment and the globals.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq {
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.matcher;
	
	public partial class AmbSequenceAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
	
		/// <summary>
		/// Yields the matches of an id term whose only argument is VbNormal, interleaved with a
		/// second alternative. That alternative is wrapped as a promise with selector 5 over the
		/// same expression, frame, environment and globals, so it is not evaluated during this
		/// call.
		/// </summary>
		public Flowable EvaluateInterleaved2(Sexp exp, Frame cframe, Environment env, Globals globals) { 
			Frame scope = cframe;
			Flowable result = null;
			result = EvaluateTailHead(exp, cframe, env, globals);
			return result.interleave((Forzable)new GenericPromise((DelayedCallInterface)this, 5, new object[] { exp, scope, env, globals }));
		}
		
		
		/// <summary>
		/// Succeeds only when the whole expression is equalp to VbConstantMappings.ZeroValue; any
		/// other term gives the empty stream.
		/// </summary>
		public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if (!exp.equalp(VbConstantMappings.ZeroValue)) {
	return KStream.theEmptyStream;
}
			
			return cframe;
		}
		
		
		/// <summary>
		/// Forwards unchanged to EvaluateArguments, so both accept the same dot-headed shape.
		/// </summary>
		public Flowable EvaluateBody2(Sexp exp, Frame cframe, Environment env, Globals globals) { 
			return EvaluateArguments(exp, cframe, env, globals);
		}
		
		
		/// <summary>
		/// Accepts exactly the dot-headed shape that EvaluateRest matches.
		/// </summary>
		public Flowable EvaluateTail(Sexp exp, Frame cframe, Environment env, Globals globals) { 
			return EvaluateRest(exp, cframe, env, globals);
		}
		
		
		public Flowable EvaluateArguments(Sexp exp, Frame cframe, Environment env, Globals globals) { 
// The checker's result replaces exp. A null result means the term is not headed by the dot symbol,
// so nothing matches. A non-null result is cast to Compound to reach its argument list.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
	return EvaluateAndFlatMap(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Matches a non-empty argument list: the first element must be an id term holding
		/// VbFileAttribute, and every frame that yields is passed with the remaining elements to
		/// continuation selector 2. An empty list gives no frames, so a dot term with no arguments
		/// never matches.
		/// </summary>
		public Flowable EvaluateAndFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil)) {
	return EvaluateOperandList(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 2, new object[] { exp.cdr, env, globals }));
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Accepts a list of exactly one element and matches it as an id term holding VbNormal; for
		/// example (x) proceeds, while () and (x y) give the empty stream.
		/// </summary>
		public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil))) {
	return EvaluateOperand(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
	return MatchOperandKeyword(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable MatchOperandKeyword(Compound exp, Frame cframe, Environment env, Globals globals) { 
// Cases for the inverted test: nil fails at once; a list holding only VbNormal has a nil cdr and
// an equal car, so the frame is returned; (VbNormal y) fails on its cdr; (z) fails on the equalp
// check.
if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbNormal))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateOperandList(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
	return MatchListKeyword(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Same single-element test as MatchOperandKeyword, but the element must be equalp to
		/// VbFileAttribute.
		/// </summary>
		public Flowable MatchListKeyword(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateRest(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
	return EvaluateRestFlatMap(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Matches the first element through EvaluateHead, which requires a nested dot term, and
		/// passes every resulting frame with the remaining elements to continuation selector 1; an
		/// empty list matches nothing.
		/// </summary>
		public Flowable EvaluateRestFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil)) {
	return EvaluateHead(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 1, new object[] { exp.cdr, env, globals }));
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Exactly-one-element check like EvaluateSingle, leading to EvaluateElement and its
		/// VbNormal test.
		/// </summary>
		public Flowable EvaluateSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil))) {
	return EvaluateElement(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
	return MatchElementKeyword(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable MatchElementKeyword(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbNormal))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null) {
	return EvaluateHeadFlatMap(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Innermost step of the nested dot shape: the first element must be an id term holding
		/// Vba, and continuation selector 0 receives the rest of the list with each resulting
		/// frame.
		/// </summary>
		public Flowable EvaluateHeadFlatMap(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil)) {
	return EvaluateTailList(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction((DelayedCallInterface)this, 0, new object[] { exp.cdr, env, globals }));
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Exactly-one-element check leading to an id term that must hold VbFileAttribute.
		/// </summary>
		public Flowable EvaluateSingleHead(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : !(exp.cdr == Compound.nil))) {
	return EvaluateHeadCdr(exp.car, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateHeadCdr(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
	return MatchHeadKeyword(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable MatchHeadKeyword(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbFileAttribute))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable EvaluateTailList(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
	return MatchTailKeyword2(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable MatchTailKeyword2(Compound exp, Frame cframe, Environment env, Globals globals) { 
// Succeeds only for a list holding a single element equalp to Vba; nil, longer lists and other
// values give the empty stream.
if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.Vba))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		/// <summary>
		/// Matches the first alternative of EvaluateInterleaved2: an id term whose only argument is
		/// VbNormal.
		/// </summary>
		public Flowable EvaluateTailHead(Sexp exp, Frame cframe, Environment env, Globals globals) { 
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null) {
	return MatchTailSymbol(((Compound)exp).cdr, cframe, env, globals);
} else {
	return KStream.theEmptyStream;
}
		}
		
		
		public Flowable MatchTailSymbol(Compound exp, Frame cframe, Environment env, Globals globals) { 
if (!(exp == Compound.nil ? true : exp.cdr != Compound.nil || !exp.car.equalp(VbConstantMappings.VbNormal))) {
	return cframe;
} else {
	return KStream.theEmptyStream;
}
		}
	}
}
