/*
 * Matches Kablok s-expressions against patterns for a type-correction closure. Each matcher takes
 * an expression and a frame of bindings, and returns a Flowable: the extended frame as one
 * solution, or KStream.theEmptyStream when the match fails. Steps are chained with flatmap, which
 * feeds each resulting frame to the next stage. They are combined with interleave, which merges a
 * step's results with a deferred GenericPromise built from the frame saved before that step.
 * MatchPatternList starts the work from an empty frame. BuildMatcherProcedure then reads the bound
 * variables back from the environment to build its result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector{
	public partial class TypeCorrectionClosure : ClosureAtom{
		public Flowable MatchTypedBinding(Compound exp, Frame cframe, Environment env, Globals globals){
			// The flag starts true when the list does not have exactly two elements, and that case
			// falls through to failure.
			bool __kablokTempVar93 = (!(exp.Length() == 2));
			if(!__kablokTempVar93){
			// The first element must pass AMHelper.isType against TType; if it does, it is
			// recorded as OrigType.
			__kablokTempVar93=AMHelper.isType(SymbolCatalog.TType, exp.car, env, globals);
			if(__kablokTempVar93){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigType, exp.car));
			}else{
			return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			// This needs V to be bound already, as MatchPairPattern binds it. The second element
			// must be equalp to V's first value.
			__kablokTempVar93=cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car);
			if(__kablokTempVar93){
			exp = exp.cdr;
			return cframe;
			}else{
			return KStream.theEmptyStream;
			}
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals){
			// wfeFunctorCheckExpression yields null on a mismatch. Otherwise its result is cast to
			// Compound, and its cdr (the arguments) is matched.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo))!=null){
			return MatchArgumentList(((Compound)exp).cdr, cframe, env, globals);
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchArgumentList(Compound exp, Frame cframe, Environment env, Globals globals){
			// If S is already bound, the arguments must repeat that earlier segment exactly;
			// otherwise a new segment is opened here.
			if(cframe.getValue(SymbolCatalog.S)!=null){
			return MatchBoundSegment(exp, cframe, env, globals);
			}else{
			return MatchSegmentElements(exp, exp, cframe, env, globals);
			}
		}
		public Flowable MatchSegmentElements(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame __kablokTempVar94 = cframe;
			Flowable __kablokTempVar95 = null;
			// The segment starts empty, with start and end both at iseg. setEnd later moves its
			// end in place, so the binding added to cframe sees each extension without being
			// rebound.
			SegmentAtom segmentAtom = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S, segmentAtom));
			// For (a b), the end advances to (b) and then to nil. The final MatchEndOfSequence
			// call then succeeds, with S covering both elements.
			while(!(exp==Compound.nil)){
			if((__kablokTempVar95=MatchEndOfSequence(exp, cframe, env, globals))!=KStream.theEmptyStream){
			return __kablokTempVar95.interleave(new GenericPromise(this, 21, exp, iseg, __kablokTempVar94, env, globals));
			}
			exp = exp.cdr;
			segmentAtom.setEnd(exp);
			}
			return MatchEndOfSequence(exp, cframe, env, globals);
		}
		public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			Compound end = null;
			Compound start1 = null;
			// Only a SegmentAtom value is accepted for S; any other value raises the #3055
			// exception.
			Sexp __kablokTempVar96 = cframe.getBinding(SymbolCatalog.S).firstValue();
			if(__kablokTempVar96 is SegmentAtom){
			SegmentAtom segment = (SegmentAtom)__kablokTempVar96;
			end = segment.getEnd();
			start1 = segment.getStart();
			}else{
			throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
			}
			// This walks the stored segment from start to end, comparing each element with equalp.
			// It fails if the input runs out first or any element differs.
			while(start1!=end){
			if(exp!=Compound.nil){
			if(!exp.car.equalp(start1.car))
			return KStream.theEmptyStream;
			}else{
			return KStream.theEmptyStream;
			}
			start1 = start1.cdr;
			exp = exp.cdr;
			}
			// With S bound to (a b), the input (a b) succeeds, but (a b c) fails here because an
			// element is left over.
			return RequireEndOfList(exp, cframe, env, globals);
		}
		public Flowable RequireEndOfList(Compound exp, Frame cframe, Environment env, Globals globals){
			// Only an exhausted list succeeds; the frame comes back unchanged.
			if(exp==Compound.nil){
			return cframe;
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEndOfSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			// The check is the same as in RequireEndOfList: nil yields the frame, and anything
			// else yields no solution.
			if(exp==Compound.nil){
			return cframe;
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable stream = null;
			stream = MatchLeftAlternative(exp, cframe, env, globals);
			// Each frame from the left alternative is passed on to internal function 20 together
			// with exp.
			return stream.flatmap(new GenericInternalFunction(this, 20, exp, env, globals));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.DimFunctor, exp));
			return cframe;
		}
		public Flowable MatchLeftAlternative(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame __kablokTempVar97 = cframe;
			Flowable __kablokTempVar98 = null;
			__kablokTempVar98 = MatchSpecialMarker(exp, cframe, env, globals);
			// The promise keeps the frame as it was before the marker check, so the deferred
			// branch does not see what the marker step did.
			return __kablokTempVar98.interleave(new GenericPromise(this, 19, exp, __kablokTempVar97, env, globals));
		}
		public Flowable MatchMarkerExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Either the bare AmpDimNew symbol matches, or a typed expression whose inner
			// expression is AmpDimNew.
			if(!(exp.equalp(SymbolCatalog.AmpDimNew)||(exp.typedExpressionp()&&exp.getExpression().equalp(SymbolCatalog.AmpDimNew)))){
			return KStream.theEmptyStream;
			}else return cframe;
		}
		public Flowable MatchSpecialMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
			// The test is the same as in MatchMarkerExpression but for AmpDim.
			if(!(exp.equalp(SymbolCatalog.AmpDim)||(exp.typedExpressionp()&&exp.getExpression().equalp(SymbolCatalog.AmpDim)))){
			return KStream.theEmptyStream;
			}else return cframe;
		}
		public Flowable MatchSequenceTail(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable stream = null;
			stream = MatchSequenceHead(exp, cframe, env, globals);
			// Frames produced by MatchSequenceHead flow into internal function 18.
			return stream.flatmap(new GenericInternalFunction(this, 18, exp, env, globals));
		}
		public Flowable BindSequenceMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Functor, exp));
			return cframe;
		}
		public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame __kablokTempVar99 = cframe;
			Flowable __kablokTempVar100 = null;
			__kablokTempVar100 = BindSingleMatch(exp, cframe, env, globals);
			// The result of binding AmpClass is interleaved with a promise that holds the
			// original, unextended frame.
			return __kablokTempVar100.interleave(new GenericPromise(this, 17, exp, __kablokTempVar99, env, globals));
		}
		public Flowable BindRestMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Like the other Bind methods, this never fails: it binds exp under one symbol and
			// returns a single frame.
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AmpVbObjectWebClass, exp));
			return cframe;
		}
		public Flowable BindSingleMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.AmpClass, exp));
			return cframe;
		}
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
			// Only an Epair functor form is accepted; its argument list goes on to
			// MatchPairPattern.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair))!=null){
			return MatchPairPattern(((Compound)exp).cdr, cframe, env, globals);
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPairPattern(Compound exp, Frame cframe, Environment env, Globals globals){
			// Exactly two arguments are required: V gets the first and T the second. Any other
			// count fails.
			if(exp.Length()==2){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.V, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
			exp = exp.cdr;
			return cframe;
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable BuildMatcherProcedure(Environment env, Globals globals){
			((Sexp)env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetTypeCollection).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SymbolWord).crossCons(((Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			// PpinfoPutType is given three items: CurrentModuleNameLower joined to V by
			// DotSeparator, then NewType, then OrigType. OrigType must already be defined in env.
			env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(((Sexp)ComAtomTable.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.OrigType).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			// The result is F applied to a nested list. crossAppend splices list values such as
			// Name, Prev, PrevDim, RestDim and Rest, while crossCons adds single items. The
			// innermost call applies DimFunctor to IsRenames followed by NewType and V.
			return env.lookupVariable(SymbolCatalog.F).apply(env.lookupVariable(SymbolCatalog.Name).crossAppend(env.lookupVariable(SymbolCatalog.Functor).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(env.lookupVariable(SymbolCatalog.DimFunctor).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		public Flowable MatchPatternList(Compound exp, Environment env, Globals globals){
			// Matching always begins from the empty PairFrame, so no outside bindings leak in.
			Frame cframe = PairFrame.nil;
			if(exp!=Compound.nil){
			Flowable stream1 = MatchExpressionForm(exp.car, cframe, env, globals);
			Flowable stream2 = stream1.flatmap(new GenericInternalFunction(this, 13, env, globals));
			// The first element's frames pass through internal function 13, then through function
			// 15, which also carries the remaining elements.
			return stream2.flatmap(new GenericInternalFunction(this, 15, exp.cdr, env, globals));
			}else{
			// An empty pattern list yields no solutions.
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSingleElementList(Compound exp, Frame cframe, Environment env, Globals globals){
			// The guard accepts only a list with exactly one element.
			if(!(exp==Compound.nil||exp.cdr!=Compound.nil)){
			return MatchSchPattern(exp.car, cframe, env, globals);
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSchPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
			Flowable stream = null;
			// MatchSchArgs runs with a DispatchMatcher over env. Each resulting frame is then
			// passed to a SchMatcherInternalFunction tagged Srch.
			stream = new MatchSchArgs().apply(new SchMatcherFuncList(new DispatchMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(SymbolCatalog.Srch, new SchMatcherFuncList(new DispatchMatcher(env), null), exp, env));
			return stream.flatmap(new GenericInternalFunction(this, 14, exp, env, globals));
		}
		public Flowable BindWildcardValue(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Block, exp));
			return cframe;
		}
		public Flowable LookupMatcherEnvironment(Environment env, Globals globals){
			// This returns whatever CorrectingSub is bound to in env, without checking it.
			return env.lookupVariable(SymbolCatalog.CorrectingSub);
		}
		public Flowable MatchExpressionForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchFormOperands(exp, cframe, env, globals);
		}
		public Flowable MatchFormOperands(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair))!=null){
			return MatchTwoOperandForm(((Compound)exp).cdr, cframe, env, globals);
			}else{
			return KStream.theEmptyStream;
			}
		}
		public Flowable MatchTwoOperandForm(Compound exp, Frame cframe, Environment env, Globals globals){
			// This works like MatchPairPattern, except that the first argument is bound to VarName
			// instead of V.
			if(exp.Length()==2){
			cframe = cframe.addBinding(new Binding(SymbolCatalog.VarName, exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
			exp = exp.cdr;
			return cframe;
			}else{
			return KStream.theEmptyStream;
			}
		}
	}
}
