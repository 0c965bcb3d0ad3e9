/*
 * Implements four rewrite rules as one closure object, and closureid picks which one apply runs:
 * three match a single segment argument that contains a call expression and rebuild it, and one
 * returns its single argument unchanged. Each rule's matching is a chain of Match methods. Each
 * one checks one piece of shape and adds bindings to a frame, then returns a frame, a lazy stream
 * of frames, or the empty stream on failure. Where a piece can match at several positions, the
 * rest of the work is stored as an integer label plus a state array and resumed later through
 * call, which switches on that label. After a match, apply evaluates the rule's Build method in
 * the closure environment adjoined with the resulting frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq {
	/// <summary>
	/// Closure whose behaviour depends on closureid: 0 runs the extract rule, 1 the skip rule, 2
	/// the identity rule and 3 the clean rule. The continuation labels 0 to 14 used below are all
	/// handled in call.
	/// </summary>
	[Serializable]
	public class ArgumentStream:ClosureAtom {
		/// <summary>
		/// Entry point of the clean rule. It starts from the empty PairFrame and fails unless the
		/// argument list is exactly one item.
		/// </summary>
		public Flowable MatchCleanRuleArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Accepts a list of exactly one item. For example, (seg) passes, while () and (seg
			// other) return the empty stream.
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchCleanRuleSegment(exp.car, result, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Only a SegmentAtom is accepted. Its segmentValue list is what the following methods walk
		/// element by element.
		/// </summary>
		public Flowable MatchCleanRuleSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp as SegmentAtom != null)) {
				return this.MatchCleanRuleElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Starts the S1 search with both the segment start and the current position at the head of
		/// the list.
		/// </summary>
		public Flowable MatchCleanRuleElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.MatchCleanRuleS1(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Searches for the first position where a marked call can follow a prefix bound to S1.
		/// Example: for [a, C, b], where C is a matching call, position a fails, S1 grows to [a],
		/// and the match at C yields X, RestParam and S2 = [b].
		/// </summary>
		public Flowable MatchCleanRuleS1(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Flowable matchresult1 = null;
			// The segment runs from iseg up to exp, so it starts empty and only its end moves.
			SegmentAtom catom2 = new SegmentAtom(iseg, exp);
			// The binding is added once before the loop. Because catom2 is extended in place by
			// setEnd, the frame sees the longer prefix on each try without being rebound.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, catom2));
			while((exp!=Compound.nil)) {
				// Stops at the first position whose remainder matches, and returns those frames.
				if((((matchresult1 = this.MatchCleanRuleCallAndRest(exp, cframe, env, globals))!=KStream.theEmptyStream))) {
					Flowable matchresult2 = matchresult1;
					ArgumentStream thecapsule3 = this;
					// The promise keeps cframe0, the frame without S1. Resuming at exp.cdr
					// therefore binds a new SegmentAtom, while frames already returned keep
					// catom2, which this call no longer changes after returning.
					int label4 = 13; object[] state5 = {exp, iseg, cframe0, env, globals};
					return matchresult2.interleave(new GenericPromise(thecapsule3, label4, state5));
				}
				// On failure at this position, the prefix absorbs the current element and the
				// search moves one element on.
				exp = exp.cdr;
				catom2.setEnd(exp);
			}
			// Here exp is nil, and CallAndRest returns the empty stream for nil, so this call
			// yields no frames.
			return this.MatchCleanRuleCallAndRest(exp, cframe, env, globals);
		} 
		/// <summary>
		/// The head element must match a marked call. Each frame from that match is then passed by
		/// label 12 to the S2 step, together with the elements after the call.
		/// </summary>
		public Flowable MatchCleanRuleCallAndRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil)) {
				Flowable matchresult6 = this.MatchCleanRuleCall(exp.car, cframe, env, globals);
				ArgumentStream thecapsule7 = this;
				int label8 = 12; object[] state9 = {exp.cdr, env, globals};
				return matchresult6.flatmap(new GenericInternalFunction(thecapsule7, label8, state9));
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Binds S2 to every element that remains, so this step never fails.
		/// </summary>
		public Flowable MatchCleanRuleS2(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.BindCleanRuleS2(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// The SegmentAtom runs from exp to nil, so it covers the whole rest of the list. The frame
		/// is returned as a single result.
		/// </summary>
		public Flowable BindCleanRuleS2(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, new SegmentAtom(exp, Compound.nil)));
		} 
		/// <summary>
		/// A non-null result from wfeFunctorCheckExpression means the element is headed by
		/// CallMarker. The result is treated as a Compound whose cdr holds the call's arguments.
		/// </summary>
		public Flowable MatchCleanRuleCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker))!=null))) {
				return this.MatchCleanRuleCallArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The call needs exactly two arguments: the first is bound to X, and the second must be a
		/// Param expression. For example, (CallMarker f P) can match, but (CallMarker f) and
		/// (CallMarker f P Q) fail.
		/// </summary>
		public Flowable MatchCleanRuleCallArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			bool cond0 = (exp==Compound.nil);
			if((cond0==false)) {
				// X is bound before the second argument is checked. If that check fails, the empty
				// stream is returned, so this partial frame is discarded.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			// After X is taken, the condition is false only when exactly one argument is left.
			cond0 = ((exp==Compound.nil) || (exp.cdr!=Compound.nil));
			if((cond0==false)) {
				return this.MatchCleanRuleParam(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The remaining argument must be headed by Param. Its own elements are matched next.
		/// </summary>
		public Flowable MatchCleanRuleParam(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Param))!=null))) {
				return this.MatchCleanRuleParamElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Starts the RestParam search at the head of the Param elements.
		/// </summary>
		public Flowable MatchCleanRuleParamElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.MatchCleanRuleRestParam(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Same prefix search as for S1, but RestParam must be followed by exactly one last
		/// element. Example: for [p, q, M], positions p and q fail because more than one element
		/// follows, and position M succeeds with RestParam = [p, q].
		/// </summary>
		public Flowable MatchCleanRuleRestParam(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Flowable matchresult1 = null;
			// The segment starts empty and grows by setEnd while positions fail.
			SegmentAtom catom2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestParam, catom2));
			while((exp!=Compound.nil)) {
				if((((matchresult1 = this.MatchCleanRuleLastParam(exp, cframe, env, globals))!=KStream.theEmptyStream))) {
					Flowable matchresult2 = matchresult1;
					ArgumentStream thecapsule3 = this;
					// The label 11 promise resumes after the matched position. Because LastParam
					// needs exactly one element, a later position cannot match again.
					int label4 = 11; object[] state5 = {exp, iseg, cframe0, env, globals};
					return matchresult2.interleave(new GenericPromise(thecapsule3, label4, state5));
				}
				exp = exp.cdr;
				catom2.setEnd(exp);
			}
			return this.MatchCleanRuleLastParam(exp, cframe, env, globals);
		} 
		/// <summary>
		/// Succeeds only when exp is a one-element list, which makes this element the last Param
		/// element.
		/// </summary>
		public Flowable MatchCleanRuleLastParam(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchCleanRuleNoExtractMarker(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The last Param element must be headed by DoNotExtractAsMethod.
		/// </summary>
		public Flowable MatchCleanRuleNoExtractMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoNotExtractAsMethod))!=null))) {
				return this.MatchCleanRuleNoExtractEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The marker must have no arguments. The frame built so far is then returned as the single
		/// successful result.
		/// </summary>
		public Flowable MatchCleanRuleNoExtractEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp==Compound.nil)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Builds (Segment S1... (CallMarker X (Param RestParam...)) S2...) and passes it to
		/// CleanCallProperties. The rebuilt Param holds only RestParam, so the DoNotExtractAsMethod
		/// marker of the matched call is left out.
		/// </summary>
		public Flowable BuildCleanRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.CleanCallProperties).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.CallMarker).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.Param).apply(env.lookupVariable(SymbolCatalog.RestParam).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
		} 
		/// <summary>
		/// Identity rule: it needs exactly one argument and binds it to X in a new frame.
		/// </summary>
		public Flowable MatchIdentityArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				result = result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				return result;
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Returns the value bound to X unchanged.
		/// </summary>
		public Flowable BuildIdentityResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.X);
		} 
		/// <summary>
		/// Entry point of the skip rule. It accepts the same input shape as the clean rule, with
		/// PropertiesSet1 and PropertiesSet2 in place of S1 and S2.
		/// </summary>
		public Flowable MatchSkipRuleArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchSkipRuleSegment(exp.car, result, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Only a SegmentAtom argument can match. Anything else returns the empty stream.
		/// </summary>
		public Flowable MatchSkipRuleSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp as SegmentAtom != null)) {
				return this.MatchSkipRuleElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Starts the PropertiesSet1 search at the head of the segment elements.
		/// </summary>
		public Flowable MatchSkipRuleElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.MatchSkipRulePropertiesSet1(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Prefix search that works like MatchCleanRuleS1, using label 9 to resume after a match.
		/// The saved cframe0 lets each resumed position bind a new PropertiesSet1 segment.
		/// </summary>
		public Flowable MatchSkipRulePropertiesSet1(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Flowable matchresult1 = null;
			SegmentAtom catom2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertiesSet1, catom2));
			while((exp!=Compound.nil)) {
				if((((matchresult1 = this.MatchSkipRuleCallAndRest(exp, cframe, env, globals))!=KStream.theEmptyStream))) {
					Flowable matchresult2 = matchresult1;
					ArgumentStream thecapsule3 = this;
					int label4 = 9; object[] state5 = {exp, iseg, cframe0, env, globals};
					return matchresult2.interleave(new GenericPromise(thecapsule3, label4, state5));
				}
				exp = exp.cdr;
				// A failed position is added to the prefix before the next one is tried.
				catom2.setEnd(exp);
			}
			return this.MatchSkipRuleCallAndRest(exp, cframe, env, globals);
		} 
		/// <summary>
		/// Matches a marked call at the head element. Label 8 then binds PropertiesSet2 to the
		/// elements that follow it.
		/// </summary>
		public Flowable MatchSkipRuleCallAndRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil)) {
				Flowable matchresult6 = this.MatchSkipRuleCall(exp.car, cframe, env, globals);
				ArgumentStream thecapsule7 = this;
				int label8 = 8; object[] state9 = {exp.cdr, env, globals};
				return matchresult6.flatmap(new GenericInternalFunction(thecapsule7, label8, state9));
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		public Flowable MatchSkipRulePropertiesSet2(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.BindSkipRulePropertiesSet2(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// PropertiesSet2 covers everything after the matched call, so this step always succeeds.
		/// </summary>
		public Flowable BindSkipRulePropertiesSet2(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertiesSet2, new SegmentAtom(exp, Compound.nil)));
		} 
		/// <summary>
		/// The head element must be headed by CallMarker, or this position fails.
		/// </summary>
		public Flowable MatchSkipRuleCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker))!=null))) {
				return this.MatchSkipRuleCallArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Requires X followed by exactly one Param argument, checked the same way as
		/// MatchCleanRuleCallArgs.
		/// </summary>
		public Flowable MatchSkipRuleCallArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			bool cond0 = (exp==Compound.nil);
			if((cond0==false)) {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			cond0 = ((exp==Compound.nil) || (exp.cdr!=Compound.nil));
			if((cond0==false)) {
				return this.MatchSkipRuleParam(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The second call argument must be headed by Param.
		/// </summary>
		public Flowable MatchSkipRuleParam(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Param))!=null))) {
				return this.MatchSkipRuleParamElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		public Flowable MatchSkipRuleParamElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.MatchSkipRuleRestParam(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Binds RestParam to all Param elements before the last one. Label 7 resumes after a
		/// match, and that later position cannot match again.
		/// </summary>
		public Flowable MatchSkipRuleRestParam(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Flowable matchresult1 = null;
			SegmentAtom catom2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestParam, catom2));
			while((exp!=Compound.nil)) {
				if((((matchresult1 = this.MatchSkipRuleLastParam(exp, cframe, env, globals))!=KStream.theEmptyStream))) {
					Flowable matchresult2 = matchresult1;
					ArgumentStream thecapsule3 = this;
					int label4 = 7; object[] state5 = {exp, iseg, cframe0, env, globals};
					return matchresult2.interleave(new GenericPromise(thecapsule3, label4, state5));
				}
				exp = exp.cdr;
				catom2.setEnd(exp);
			}
			return this.MatchSkipRuleLastParam(exp, cframe, env, globals);
		} 
		/// <summary>
		/// Checks that exactly one Param element remains.
		/// </summary>
		public Flowable MatchSkipRuleLastParam(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchSkipRuleNoExtractMarker(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The last Param element must be a DoNotExtractAsMethod expression.
		/// </summary>
		public Flowable MatchSkipRuleNoExtractMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DoNotExtractAsMethod))!=null))) {
				return this.MatchSkipRuleNoExtractEnd(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The marker must have no arguments for the frame to be returned.
		/// </summary>
		public Flowable MatchSkipRuleNoExtractEnd(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp==Compound.nil)) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Builds (Segment PropertiesSet1... PropertiesSet2...) with the marked call left out, and
		/// passes it to ExtractCallsFromProperties.
		/// </summary>
		public Flowable BuildSkipRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.ExtractCallsFromProperties).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PropertiesSet1).crossAppend(env.lookupVariable(SymbolCatalog.PropertiesSet2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		} 
		/// <summary>
		/// Entry point of the extract rule. It too requires exactly one SegmentAtom argument.
		/// </summary>
		public Flowable MatchExtractRuleArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchExtractRuleSegment(exp.car, result, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Only a SegmentAtom argument is matched further.
		/// </summary>
		public Flowable MatchExtractRuleSegment(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp as SegmentAtom != null)) {
				return this.MatchExtractRuleElements(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Starts the PropertiesSet1 search at the head of the segment elements.
		/// </summary>
		public Flowable MatchExtractRuleElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.MatchExtractRulePropertiesSet1(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Finds the first element that passes the extract guard, with PropertiesSet1 bound to the
		/// elements before it. Label 5 resumes the search after that position. Example: for [A, B]
		/// where only B passes, PropertiesSet1 = [A] and PropertiesSet2 = [].
		/// </summary>
		public Flowable MatchExtractRulePropertiesSet1(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe0 = cframe;
			Flowable matchresult1 = null;
			SegmentAtom catom2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertiesSet1, catom2));
			while((exp!=Compound.nil)) {
				if((((matchresult1 = this.MatchExtractRuleCallAndRest(exp, cframe, env, globals))!=KStream.theEmptyStream))) {
					Flowable matchresult2 = matchresult1;
					ArgumentStream thecapsule3 = this;
					int label4 = 5; object[] state5 = {exp, iseg, cframe0, env, globals};
					return matchresult2.interleave(new GenericPromise(thecapsule3, label4, state5));
				}
				exp = exp.cdr;
				// The rejected element joins the prefix before the next position is tried.
				catom2.setEnd(exp);
			}
			return this.MatchExtractRuleCallAndRest(exp, cframe, env, globals);
		} 
		/// <summary>
		/// Tests the head element with the guard. Each surviving frame continues through label 4,
		/// which binds PropertiesSet2 to the remaining elements.
		/// </summary>
		public Flowable MatchExtractRuleCallAndRest(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil)) {
				Flowable matchresult6 = this.MatchExtractRuleCall(exp.car, cframe, env, globals);
				ArgumentStream thecapsule7 = this;
				int label8 = 4; object[] state9 = {exp.cdr, env, globals};
				return matchresult6.flatmap(new GenericInternalFunction(thecapsule7, label8, state9));
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		public Flowable MatchExtractRulePropertiesSet2(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.BindExtractRulePropertiesSet2(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// Binds PropertiesSet2 to the whole remaining list, so this step cannot fail.
		/// </summary>
		public Flowable BindExtractRulePropertiesSet2(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PropertiesSet2, new SegmentAtom(exp, Compound.nil)));
		} 
		/// <summary>
		/// Unlike the other two rules, this does not check the element's shape here. The element is
		/// bound as TheCall, filtered by the guard, and each surviving frame then gets ACall bound
		/// to the same element through label 3.
		/// </summary>
		public Flowable MatchExtractRuleCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Flowable result0 = null;
			result0 = this.FilterExtractRuleCall(this.BindTheCall(exp, cframe, env, globals), env, globals);
			Flowable matchresult1 = result0;
			ArgumentStream thecapsule2 = this;
			int label3 = 3; object[] state4 = {exp, env, globals};
			return matchresult1.flatmap(new GenericInternalFunction(thecapsule2, label3, state4));
		} 
		/// <summary>
		/// Adds the ACall binding that BuildExtractRuleResult reads.
		/// </summary>
		public Flowable BindExtractRuleCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ACall, exp));
			return cframe;
		} 
		/// <summary>
		/// Keeps the frame only when the guard holds. An empty input or an empty guard result gives
		/// the empty stream.
		/// </summary>
		public Flowable FilterExtractRuleCall(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((matchresult==KStream.theEmptyStream)) {
				return KStream.theEmptyStream;
			}
			Flowable result0 = null;
			// The guard runs in the closure environment adjoined with this frame. This lets IsCall
			// and IsControlsAddCall look up the TheCall binding just made.
			result0 = this.CheckExtractRuleGuard(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult)), globals);
			if((result0==KStream.theEmptyStream)) {
				result0 = KStream.theEmptyStream;
			}
			else {
				// A single guard value decides at once: anything other than FALSE keeps the frame,
				// and FALSE drops it.
				if((result0.isSingletonStream()==true)) {
					if((result0!=Globals.FALSE)) {
						result0 = matchresult;
					}
					else {
						result0 = KStream.theEmptyStream;
					}
				}
				else {
					// When the guard yields several values, label 2 maps each value other than
					// FALSE back to the same frame and each FALSE to the empty stream.
					Flowable matchresult1 = result0;
					ArgumentStream thecapsule2 = this;
					int label3 = 2; object[] state4 = {matchresult};
					result0 = matchresult1.flatmap(new GenericInternalFunction(thecapsule2, label3, state4));
				}
			}
			return result0;
		} 
		/// <summary>
		/// Returns TRUE only when TheCall is a CallMarker expression that is not the Controls-Add
		/// form. For example, a plain call gives TRUE, the Controls-Add call gives FALSE, and a
		/// non-call element gives FALSE.
		/// </summary>
		public Flowable CheckExtractRuleGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Flowable result0 = null;
			if((this.IsCall(env, globals).getHead()!=Globals.FALSE)) {
				if((this.IsControlsAddCall(env, globals).getHead()!=Globals.FALSE)) {
					Flowable result2 = Globals.FALSE;
					return result2;
				}
				result0 = Globals.TRUE;
			}
			else {
				result0 = Globals.FALSE;
			}
			return result0;
		} 
		/// <summary>
		/// Binds the candidate element so the guard helpers can find it through the environment.
		/// </summary>
		public Flowable BindTheCall(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheCall, exp));
			return cframe;
		} 
		/// <summary>
		/// Only the first value of TheCall is tested. It is matched against a new empty frame,
		/// whose bindings are thrown away, so only TRUE or FALSE comes out.
		/// </summary>
		public Flowable IsCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Sexp lexpr = env.lookupVariable(SymbolCatalog.TheCall).getHead();
			Flowable matchresult0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((((matchresult0 = this.MatchCallMarker(lexpr, cframe1, env, globals))!=KStream.theEmptyStream))) {
				return Globals.TRUE;
			}
			matchresult0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
		} 
		/// <summary>
		/// Any CallMarker expression matches, whatever its arguments.
		/// </summary>
		public Flowable MatchCallMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker))!=null))) {
				return this.MatchCallMarkerElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		public Flowable MatchCallMarkerElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.BindCallRest(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// CallRest takes all the call's arguments, so this step never fails once the functor
		/// matches.
		/// </summary>
		public Flowable BindCallRest(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CallRest, new SegmentAtom(exp, Compound.nil)));
		} 
		/// <summary>
		/// Like IsCall, but tests for the specific shape (CallMarker (Dot (Dot any (Id
		/// ControlsName)) (Id AddName)) (Param ...)).
		/// </summary>
		public Flowable IsControlsAddCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			Sexp lexpr = env.lookupVariable(SymbolCatalog.TheCall).getHead();
			Flowable matchresult0 = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((((matchresult0 = this.MatchControlsAddMarker(lexpr, cframe1, env, globals))!=KStream.theEmptyStream))) {
				return Globals.TRUE;
			}
			matchresult0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			return Globals.FALSE;
		} 
		/// <summary>
		/// The element must be headed by CallMarker before its arguments are examined.
		/// </summary>
		public Flowable MatchControlsAddMarker(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker))!=null))) {
				return this.MatchControlsAddCallArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The first call argument must be the outer Dot expression. Label 1 then checks that the
		/// remaining arguments are exactly one Param expression.
		/// </summary>
		public Flowable MatchControlsAddCallArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil)) {
				Flowable matchresult0 = this.MatchControlsAddDot(exp.car, cframe, env, globals);
				ArgumentStream thecapsule1 = this;
				int label2 = 1; object[] state3 = {exp.cdr, env, globals};
				return matchresult0.flatmap(new GenericInternalFunction(thecapsule1, label2, state3));
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Exactly one argument may follow the Dot expression.
		/// </summary>
		public Flowable MatchControlsAddParam(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchControlsAddParamFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// That argument must be headed by Param. Its elements are accepted as they are.
		/// </summary>
		public Flowable MatchControlsAddParamFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Param))!=null))) {
				return this.MatchControlsAddParamElements(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		public Flowable MatchControlsAddParamElements(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return this.BindControlsAddRestParam(exp, exp, cframe, env, globals);
		} 
		/// <summary>
		/// RestParam takes every Param element, so any argument list is accepted.
		/// </summary>
		public Flowable BindControlsAddRestParam(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.RestParam, new SegmentAtom(exp, Compound.nil)));
		} 
		/// <summary>
		/// The first call argument must be headed by Dot.
		/// </summary>
		public Flowable MatchControlsAddDot(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot))!=null))) {
				return this.MatchControlsAddDotArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The first Dot argument must itself be a Dot ending in ControlsName. Label 0 then
		/// requires the single remaining argument to be the AddName identifier.
		/// </summary>
		public Flowable MatchControlsAddDotArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil)) {
				Flowable matchresult0 = this.MatchControlsDot(exp.car, cframe, env, globals);
				ArgumentStream thecapsule1 = this;
				int label2 = 0; object[] state3 = {exp.cdr, env, globals};
				return matchresult0.flatmap(new GenericInternalFunction(thecapsule1, label2, state3));
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Exactly one argument must remain after the inner Dot.
		/// </summary>
		public Flowable MatchAddIdentifier(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil && exp.cdr==Compound.nil)) {
				return this.MatchAddIdFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The remaining argument must be headed by Id.
		/// </summary>
		public Flowable MatchAddIdFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Id))!=null))) {
				return this.MatchAddName(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The Id must have exactly one argument, and it must be equalp to TokenTable.AddName.
		/// </summary>
		public Flowable MatchAddName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(TokenTable.AddName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The inner expression must also be headed by Dot.
		/// </summary>
		public Flowable MatchControlsDot(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot))!=null))) {
				return this.MatchControlsDotArgs(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The first argument of the inner Dot is skipped without any check. The second must be the
		/// last one.
		/// </summary>
		public Flowable MatchControlsDotArgs(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			bool cond0 = (exp==Compound.nil);
			if((cond0==false)) {
				exp = exp.cdr;
			}
			else {
				return KStream.theEmptyStream;
			}
			cond0 = ((exp==Compound.nil) || (exp.cdr!=Compound.nil));
			if((cond0==false)) {
				return this.MatchControlsIdFunctor(exp.car, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The second argument of the inner Dot must be headed by Id.
		/// </summary>
		public Flowable MatchControlsIdFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Id))!=null))) {
				return this.MatchControlsName(((Compound)(exp)).cdr, cframe, env, globals);
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// The Id must hold exactly TokenTable.ControlsName.
		/// </summary>
		public Flowable MatchControlsName(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			if((exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(TokenTable.ControlsName))) {
				return cframe;
			}
			else {
				return KStream.theEmptyStream;
			}
		} 
		/// <summary>
		/// Builds a Segment that starts with ACall and then appends the result of
		/// ExtractCallsFromProperties applied to (Segment PropertiesSet1... PropertiesSet2...). The
		/// extracted call comes first, and the remaining properties are processed recursively.
		/// </summary>
		public Flowable BuildExtractRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ACall).crossCons(env.lookupVariable(SymbolCatalog.ExtractCallsFromProperties).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.PropertiesSet1).crossAppend(env.lookupVariable(SymbolCatalog.PropertiesSet2).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		} 
		/// <summary>
		/// Resumes a stored continuation. The state layouts are: {exp, iseg, cframe0, env, globals}
		/// for the prefix searches (13, 11, 9, 7, 5); {rest, env, globals} with arg as the frame
		/// (12, 8, 4, 3, 1, 0); {matchresult} for the guard filter (2); and {globals} for the
		/// builders (14, 10, 6).
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result0 = null;
			switch (label) {
				case 14:
					// Adjoins the frame to this closure's env. The static
					// InternalFunction.addjoinresult is written and read right away.
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result0 = this.BuildCleanRuleResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 13:
					// Restarts the S1 search one element after the position that already matched.
					result0 = this.MatchCleanRuleS1(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 12:
					// arg is the frame produced by matching the call, and state[0] is the list
					// after the call.
					result0 = this.MatchCleanRuleS2((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 11:
					result0 = this.MatchCleanRuleRestParam(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result0 = this.BuildSkipRuleResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					result0 = this.MatchSkipRulePropertiesSet1(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 8:
					result0 = this.MatchSkipRulePropertiesSet2((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result0 = this.MatchSkipRuleRestParam(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 6:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result0 = this.BuildExtractRuleResult(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					result0 = this.MatchExtractRulePropertiesSet1(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					result0 = this.MatchExtractRulePropertiesSet2((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					// Binds ACall to the original element in each frame that passed the guard.
					result0 = this.BindExtractRuleCall((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// arg is one guard value, and state[0] is the frame being filtered.
					if((arg!=Globals.FALSE)) {
						result0 = (Flowable)state[0];
					}
					else {
						return KStream.theEmptyStream;
					}
					break;
				case 1:
					result0 = this.MatchControlsAddParam((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result0 = this.MatchAddIdentifier((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Globals)state[2]);
					break;
			}
			return result0;
		}
		/// <summary>
		/// Selects the rule apply runs: 0 extract, 1 skip, 2 identity, 3 clean.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base ClosureAtom. The globals argument is not stored.
		/// </summary>
		public ArgumentStream(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals):base(env) {
			closureid = cid;
		} 
		/// <summary>
		/// Runs the rule chosen by closureid on args. exp decides how results are returned: for
		/// CallXOperator, every match frame is built lazily, and for any other value only the first
		/// frame is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result0 = null;
			Flowable result1 = null;
			bool cond2;
			switch (closureid) {
				case 3:
					result1 = this.MatchCleanRuleArgs(args, env, globals);
					cond2 = (result1!=KStream.theEmptyStream);
					if((cond2==true)) {
						// For any exp other than CallXOperator, only the head frame is built, and
						// later alternatives are ignored.
						cond2 = (exp!=SymbolCatalog.CallXOperator);
						if((cond2==true)) {
							result0 = this.BuildCleanRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result1.getHead())), globals);
						}
						else {
							Flowable matchresult3 = result1;
							ArgumentStream thecapsule4 = this;
							int label5 = 14; object[] state6 = {globals};
							// Label 14 builds a result for each match frame, so all alternatives
							// stay available as a stream.
							result0 = matchresult3.flatmap(new GenericInternalFunction(thecapsule4, label5, state6));
						}
					}
					break;
				case 2:
					result1 = this.MatchIdentityArgs(args, env, globals);
					cond2 = (result1!=KStream.theEmptyStream);
					if((cond2==true)) {
						// The identity rule ignores exp and uses the first frame.
						result0 = this.BuildIdentityResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result1.getHead())), globals);
					}
					break;
				case 1:
					result1 = this.MatchSkipRuleArgs(args, env, globals);
					cond2 = (result1!=KStream.theEmptyStream);
					if((cond2==true)) {
						cond2 = (exp!=SymbolCatalog.CallXOperator);
						if((cond2==true)) {
							result0 = this.BuildSkipRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result1.getHead())), globals);
						}
						else {
							Flowable matchresult7 = result1;
							ArgumentStream thecapsule8 = this;
							int label9 = 10; object[] state10 = {globals};
							result0 = matchresult7.flatmap(new GenericInternalFunction(thecapsule8, label9, state10));
						}
					}
					break;
				case 0:
					result1 = this.MatchExtractRuleArgs(args, env, globals);
					cond2 = (result1!=KStream.theEmptyStream);
					if((cond2==true)) {
						cond2 = (exp!=SymbolCatalog.CallXOperator);
						if((cond2==true)) {
							result0 = this.BuildExtractRuleResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result1.getHead())), globals);
						}
						else {
							Flowable matchresult11 = result1;
							ArgumentStream thecapsule12 = this;
							int label13 = 6; object[] state14 = {globals};
							result0 = matchresult11.flatmap(new GenericInternalFunction(thecapsule12, label13, state14));
						}
					}
					break;
			}
			// Handles a failed match. CallXOperator yields no results, a symbol exp is returned as
			// it is, and any other exp raises OutOfTheLanguageException.
			cond2 = (result1!=KStream.theEmptyStream);
			if((cond2==false)) {
				cond2 = (exp==SymbolCatalog.CallXOperator);
				if((cond2==true)) {
					result0 = KStream.theEmptyStream;
				}
				else {
					// Example: for a failed match with a SymbolAtom as exp, that symbol is the
					// result. For a failed match with a compound as exp, an exception is thrown.
					cond2 = (exp as SymbolAtom!=null);
					if((cond2==true)) {
						result0 = exp;
					}
					else {
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result0;
		} 
		/// <summary>
		/// Creates a closure with the same rule bound to a different environment. Passing null
		/// globals is harmless because the constructor does not read them.
		/// </summary>
		public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new ArgumentStream(closureid, env, null);
		} 
	}
}
