/*
 * Runs one of seven pattern rules, chosen by closureid in apply; each rule matches the argument
 * list into frames of variable bindings and then evaluates a body in the closure environment
 * extended with a matching frame. Matchers signal failure with KStream.theEmptyStream and success
 * with a Frame or a stream of frames. Segment variables are bound to SegmentAtom ranges, found
 * either shortest first, with later positions deferred in GenericPromise objects, or as greedy
 * prefixes; every deferred step re-enters the class through call with a numeric label. Rule 0
 * takes apart an expression containing an AmpDimList form and applies its first element to a
 * rebuilt list; rule 1 turns a type form into a name or string; rule 2 dispatches on the value
 * bound to TipoCorreccion; rules 3 to 5 rebuild a segment element by element through
 * RemoveVirtual; rule 6 calls AmpNop. Rule 2 installs closures 3, 4 and 5 under RemoveVirtual
 * before it computes ParamsV with them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;





namespace TyperCorrector
{
	/// <summary>
	/// Closure whose behaviour is selected by closureid in apply. Matcher continuations created by
	/// an instance come back through call with a label, and both apply and call use the inherited
	/// env as the closure environment.
	/// </summary>
	[System.SerializableAttribute()]
	public class MatcherClosure: ClosureAtom
	{
		/// <summary>
		/// Rule 6 head match: binds Params to a segment covering the whole argument list and makes
		/// no other test, so any argument list matches, including an empty one.
		/// </summary>
		public  Flowable StartSegmentMatch (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			return BindSegmentFrame(exp, exp, cframeAux1, env, globals);
		}
		/// <summary>
		/// The segment runs from exp to the end of the list, so the binding covers every argument.
		/// </summary>
		public  Flowable BindSegmentFrame (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Rule 6 body: looks up AmpNop in the environment and applies it to an empty argument
		/// list.
		/// </summary>
		public  Flowable CompleteSegmentMatch (Environment env, Globals globals)
		{
			return 
env.lookupVariable(SymbolCatalog.AmpNop).apply(Compound.nil, null, globals)
;
		}
		/// <summary>
		/// Rule 2 head match: needs at least one argument, binds the first to TipoCorreccion and
		/// the rest to Params. For arguments (k a b) this gives TipoCorreccion = k and Params = (a
		/// b); with no arguments the result is the empty stream.
		/// </summary>
		public  Flowable MatchFirstItem (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			if (!((exp) == (Compound.nil))) {
			cframeAux1 = cframeAux1.addBinding(new Binding(SymbolCatalog.TipoCorreccion, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return  KStream.theEmptyStream;
			}
			return BindRestSegment(exp, exp, cframeAux1, env, globals);
		}
		/// <summary>
		/// Binds Params to the segment from the current position to the end, that is, every
		/// argument after the first.
		/// </summary>
		public  Flowable BindRestSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Rule 2 body. It defines V, defines closures 3, 4 and 5 under RemoveVirtual in that
		/// order, computes ParamsV by applying RemoveVirtual to Params, and then dispatches on
		/// TipoCorreccion. ParamsV has to come after the RemoveVirtual definitions because it calls
		/// RemoveVirtual, and RunMatchDispatch reads ParamsV. Each definition's result is forced
		/// before the next statement runs.
		/// </summary>
		public  Flowable InstallCoreDefinitions (Environment env, Globals globals)
		{
			Environment aux4 = env;
			SymbolAtom aux7 = SymbolCatalog.V;
			// V is defined as the result of applying StringToSegment to a one-element list that
			// holds ComAtomTable.VirtualMarker.
			Flowable aux5 = env.lookupVariable(SymbolCatalog.StringToSegment);
			// The one-element list is created on first use and stored in
			// ComAtomTable.CompoundCache02, so later calls reuse the same Compound. The three
			// defines after this line give each new MatcherClosure this env as its closure
			// environment.
			Compound aux6 = (ComAtomTable.CompoundCache02==null)?(ComAtomTable.CompoundCache02=new Compound(ComAtomTable.VirtualMarker, Compound.nil)):ComAtomTable.CompoundCache02;
			((Sexp)aux4.defineVariable(aux7, aux5.apply(aux6, null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RemoveVirtual, (Flowable) new MatcherClosure(3, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RemoveVirtual, (Flowable) new MatcherClosure(4, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.RemoveVirtual, (Flowable) new MatcherClosure(5, env, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ParamsV, env.lookupVariable(SymbolCatalog.RemoveVirtual).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			return 
RunMatchDispatch(env, globals)
;
		}
		/// <summary>
		/// Compares the head of TipoCorreccion with ComAtomTable.OneValue, TwoValue, ThreeValue and
		/// FourValue, in that order, using equalp. The first equal constant selects the message
		/// symbol passed to LogGetNum: LogTyperVarCorrection, LogTyperSubargCorrection,
		/// LogTyperSubretCorrection or LogTyperScalarToArray. AmpRemTyper then receives that number
		/// followed by the elements of ParamsV. If no constant is equal, AmpRem is applied to the
		/// cached ErrorCodeNotFoundMessage list instead.
		/// </summary>
		public  Flowable RunMatchDispatch (Environment env, Globals globals)
		{
			// Only the first value of TipoCorreccion is examined.
			Sexp aux2 = env.lookupVariable(SymbolCatalog.TipoCorreccion).getHead();
			Flowable resultAux4 = null;
			Frame cframeAux4 = PairFrame.nil;
			// Each MatchKeyword helper returns the frame it was given when the test passes, so the
			// frame adjoined below is the empty frame and adds no bindings.
			if (!((resultAux4 = MatchKeywordBegin(aux2, PairFrame.nil, env, globals)) == (KStream.theEmptyStream))) {
				env = env.adjoin((Frame) resultAux4.getHead());
				// The argument list is LogGetNum's result consed in front of the elements that
				// crossAppend takes from ParamsV.
				return 
env.lookupVariable(SymbolCatalog.AmpRemTyper).apply(env.lookupVariable(SymbolCatalog.LogGetNum).apply(env.lookupVariable(SymbolCatalog.LogTyperVarCorrection).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamsV).crossAppend(Compound.nil)), null, globals)
;
			} else {
				if (!((resultAux4 = MatchKeywordIf(aux2, PairFrame.nil, env, globals)) == (KStream.theEmptyStream))) {
				env = env.adjoin((Frame) resultAux4.getHead());
				return 
env.lookupVariable(SymbolCatalog.AmpRemTyper).apply(env.lookupVariable(SymbolCatalog.LogGetNum).apply(env.lookupVariable(SymbolCatalog.LogTyperSubargCorrection).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamsV).crossAppend(Compound.nil)), null, globals)
;
				} else {
					if (!((resultAux4 = MatchKeywordAnd(aux2, PairFrame.nil, env, globals)) == (KStream.theEmptyStream))) {
				env = env.adjoin((Frame) resultAux4.getHead());
				return 
env.lookupVariable(SymbolCatalog.AmpRemTyper).apply(env.lookupVariable(SymbolCatalog.LogGetNum).apply(env.lookupVariable(SymbolCatalog.LogTyperSubretCorrection).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamsV).crossAppend(Compound.nil)), null, globals)
;
					} else {
						if (!((resultAux4 = MatchKeywordOr(aux2, PairFrame.nil, env, globals)) == (KStream.theEmptyStream))) {
				env = env.adjoin((Frame) resultAux4.getHead());
				return 
env.lookupVariable(SymbolCatalog.AmpRemTyper).apply(env.lookupVariable(SymbolCatalog.LogGetNum).apply(env.lookupVariable(SymbolCatalog.LogTyperScalarToArray).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamsV).crossAppend(Compound.nil)), null, globals)
;
						} else {
							// No constant matched. The empty frame is adjoined, so env gains no
							// bindings, and the fallback below runs.
							resultAux4 = PairFrame.nil;
env = env.adjoin((Frame) resultAux4.getHead());
							Flowable aux3 = env.lookupVariable(SymbolCatalog.AmpRem);
							// ErrorCodeNotFoundMessage is wrapped in a one-element list, cached in
							// CompoundCache01 on first use, and passed as AmpRem's argument list.
							Compound aux1 = (ComAtomTable.CompoundCache01==null)?(ComAtomTable.CompoundCache01=new Compound(ComAtomTable.ErrorCodeNotFoundMessage, Compound.nil)):ComAtomTable.CompoundCache01;
							return 
aux3.apply(aux1, null, globals)
;
						}
					}
				}
			}
		}
		/// <summary>
		/// Returns the unchanged frame when expr equalp ComAtomTable.FourValue and the empty stream
		/// otherwise. The three helpers below have the same shape and test ThreeValue, TwoValue and
		/// OneValue.
		/// </summary>
		public  Flowable MatchKeywordOr (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(ComAtomTable.FourValue))) {
				return KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable MatchKeywordAnd (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(ComAtomTable.ThreeValue))) {
				return KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable MatchKeywordIf (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(ComAtomTable.TwoValue))) {
				return KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable MatchKeywordBegin (Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr.equalp(ComAtomTable.OneValue))) {
				return KStream.theEmptyStream;
			} else
			return cframe;
		}
		/// <summary>
		/// Rule 5 head match: accepts exactly one argument and hands it to MatchSegmentValue. Zero
		/// arguments, or two or more, give the empty stream.
		/// </summary>
		public  Flowable MatchFirstOfCompound (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			if (!(((exp) == (Compound.nil))|| (!((exp.cdr) == (Compound.nil))))) {
				return  
MatchSegmentValue(exp.car, cframeAux1, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The single argument must be a SegmentAtom; its element list, taken with segmentValue, is
		/// matched next.
		/// </summary>
		public  Flowable MatchSegmentValue (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return  
ApplyRepeatedMatch(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires a non-empty list whose first element is a string that MatchStringAtom can
		/// split. For each resulting frame, continuation label 30 binds Rest to the elements after
		/// that string. An empty list fails, which leaves rule 5 unmatched.
		/// </summary>
		public  Flowable ApplyRepeatedMatch (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  MatchStringAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 30, new System.Object[] { exp.cdr, env, globals }));
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Reached from label 30 with the list that follows the string element.
		/// </summary>
		public  Flowable BindSegmentStart (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindSegmentCollection(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Binds Rest to the segment from exp to the end of the list.
		/// </summary>
		public  Flowable BindSegmentCollection (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Elements that are not strings fail. A string is turned into its character list with
		/// toCharList before matching.
		/// </summary>
		public  Flowable MatchStringAtom (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom) {
				return  
MatchCharList(((StringAtom)(exp)).toCharList(), cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the character list as both exp and iseg, so the prefix segment starts empty at
		/// the first character.
		/// </summary>
		public  Flowable MatchCharList (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchSequence(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Shortest-first split of a character list at a character equal to ComAtomTable.CharDot. V
		/// is bound to the prefix from iseg to exp, which grows by one element on each loop pass.
		/// At each position MatchTailAfterHeader tests the next character. The first success is
		/// returned interleaved with a label 29 promise that resumes the scan one element further,
		/// so later CharDot positions come lazily as further solutions. With characters p, d, q
		/// where d equals CharDot, the first solution is V = (p) and R = (q).
		/// </summary>
		public  Flowable MatchSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cframeAux1 keeps the frame from before V is bound. The promise restarts from it, so
			// the resumed scan binds V again from scratch.
			Frame cframeAux1 = cframe;
			Flowable resultAux2 = null;
			// The segment spans from iseg up to exp. On a fresh call the two are the same list and
			// the prefix is empty; when resumed, it already covers the characters skipped.
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.V, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux2 = MatchTailAfterHeader(exp, cframe, env, globals)) == (KStream.theEmptyStream))) {
					return  resultAux2.interleave(new GenericPromise(this, 29, new System.Object[] { exp, iseg, cframeAux1, env, globals }));
				}
				// Moving the segment end with setEnd keeps the prefix in line with the position
				// tested next.
				exp = exp.cdr;
				segAux2.setEnd(exp);
			}
			// Here exp is nil and MatchTailAfterHeader fails on nil, so a string with no CharDot
			// character gives the empty stream.
			return 
MatchTailAfterHeader(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Needs a non-empty list whose first character equals CharDot. It skips that character and
		/// binds R to all the characters after it. An empty list, or any other first character,
		/// fails.
		/// </summary>
		public  Flowable MatchTailAfterHeader (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp) == (Compound.nil))|| (!(exp.car.equalp(ComAtomTable.CharDot))))) {
				exp = exp.cdr;
			} else {
				return  KStream.theEmptyStream;
			}
			return 
BindTailSegment(exp, exp, cframe, env, globals)
;
		}
		public  Flowable BindTailSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Rule 5 body. It applies StringWord to R's characters and RemoveVirtual to the Rest
		/// segment, then returns Segment applied to the StringWord result followed by the elements
		/// of the RemoveVirtual result. When RemoveVirtual names the closures installed by
		/// InstallCoreDefinitions, the remaining elements go through rules 3, 4 and 5 in the same
		/// way.
		/// </summary>
		public  Flowable ComposeListBuilder (Environment env, Globals globals)
		{
			return 
env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.StringWord).apply(env.lookupVariable(SymbolCatalog.R).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.RemoveVirtual).apply(env.lookupVariable(SymbolCatalog.Rest).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals)
;
		}
		/// <summary>
		/// Rule 4 head match: exactly one argument, passed on to MatchSegmentItem. Any other count
		/// fails.
		/// </summary>
		public  Flowable MatchSingleItem (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			if (!(((exp) == (Compound.nil))|| (!((exp.cdr) == (Compound.nil))))) {
				return  
MatchSegmentItem(exp.car, cframeAux1, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The argument must be a SegmentAtom; its elements go to MatchSegmentRest.
		/// </summary>
		public  Flowable MatchSegmentItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom) {
				return  
MatchSegmentRest(((SegmentAtom)(exp)).segmentValue(), cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds X to the first element and R to the segment of the remaining elements. An empty
		/// segment fails here; rule 3 accepts that case.
		/// </summary>
		public  Flowable MatchSegmentRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return  KStream.theEmptyStream;
			}
			return 
BindRemainingSegment(exp, exp, cframe, env, globals)
;
		}
		public  Flowable BindRemainingSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Rule 4 body: returns Segment applied to X followed by the elements returned by
		/// RemoveVirtual on R. For a segment (a b) this is Segment applied to a and then the result
		/// of RemoveVirtual on (b).
		/// </summary>
		public  Flowable BuildPairAccumulator (Environment env, Globals globals)
		{
			return 
env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.X).crossCons(env.lookupVariable(SymbolCatalog.RemoveVirtual).apply(env.lookupVariable(SymbolCatalog.R).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals)
;
		}
		/// <summary>
		/// Rule 3 head match: succeeds with the empty frame only for exactly one argument that is
		/// an empty SegmentAtom. Any other argument list gives the empty stream.
		/// </summary>
		public  Flowable CheckEmptySegment (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			if ((((exp) == (Compound.nil))|| (!((exp.cdr) == (Compound.nil))))||(!(((exp.car is SegmentAtom)&&(((SegmentAtom)(exp.car)).isEmpty()))))) {
				return KStream.theEmptyStream;
			} else {
				return  cframeAux1;
			}
		}
		/// <summary>
		/// Rule 3 body: returns Segment applied to no arguments, the result for an empty input
		/// segment.
		/// </summary>
		public  Flowable EmptyListResult (Environment env, Globals globals)
		{
			return 
env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)
;
		}
		/// <summary>
		/// Rule 1 head match: exactly one argument, bound to NewType. Any other count fails.
		/// </summary>
		public  Flowable BindSingleElement (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			if (!(((exp) == (Compound.nil))|| (!((exp.cdr) == (Compound.nil))))) {
				cframeAux1 = cframeAux1.addBinding(new Binding(SymbolCatalog.NewType, (Flowable) (exp.car)));
				return  cframeAux1;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable EvaluateWithFrame (Environment env, Globals globals)
		{
			return 
ResolveSyntaxRule(env, globals)
;
		}
		/// <summary>
		/// Maps the head of NewType to a result by trying four cases in order. An AmpInteger form
		/// with no arguments returns ComAtomTable.ShortTypeName, and an AmpLong form with no
		/// arguments returns IntegerTypeName. An AmpTypeDot form with exactly two arguments
		/// evaluates NewType with Eval in ParentEnv and passes the result with GetStr2 to
		/// MUtils.the_sexecuting. Anything else does the same with GetStr. The value returned by
		/// the_sexecuting is applied to an empty argument list.
		/// </summary>
		public  Flowable ResolveSyntaxRule (Environment env, Globals globals)
		{
			Sexp aux1 = env.lookupVariable(SymbolCatalog.NewType).getHead();
			Flowable resultAux2 = null;
			Frame cframeAux2 = PairFrame.nil;
			// The case helpers return cframeAux2 unchanged on success, so the first two branches
			// only test the shape and add no bindings.
			if (!((resultAux2 = MatchHeadKeyword(aux1, cframeAux2, env, globals)) == (KStream.theEmptyStream))) {
				return  ComAtomTable.ShortTypeName;
			} else {
				if (!((resultAux2 = MatchOptionalKeyword(aux1, cframeAux2, env, globals)) == (KStream.theEmptyStream))) {
				return  ComAtomTable.IntegerTypeName;
				} else {
					if (!((resultAux2 = MatchOptionalBinding(aux1, cframeAux2, env, globals)) == (KStream.theEmptyStream))) {
				env = env.adjoin((Frame) resultAux2.getHead());
				return  
MUtils.the_sexecuting(SymbolCatalog.GetStr2, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), null, globals)).apply(Compound.nil, null, globals)
;
					} else {
						// The fallback differs from the branch above only in passing GetStr
						// instead of GetStr2.
						resultAux2 = PairFrame.nil;
env = env.adjoin((Frame) resultAux2.getHead());
						return  
MUtils.the_sexecuting(SymbolCatalog.GetStr, env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.ParentEnv).crossCons(Compound.nil)), null, globals)).apply(Compound.nil, null, globals)
;
					}
				}
			}
		}
		/// <summary>
		/// Matches forms headed by AmpTypeDot; their argument list then goes to CheckPairLength.
		/// </summary>
		public  Flowable MatchOptionalBinding (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpTypeDot)) == null)) {
				return  
CheckPairLength(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds with the unchanged frame only when the list has exactly two elements, so
		/// (AmpTypeDot a b) matches and (AmpTypeDot a) does not.
		/// </summary>
		public  Flowable CheckPairLength (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp.Length()==(2))) {
				return KStream.theEmptyStream;
			} else
			exp = exp.cdr;
			exp = exp.cdr;
			return cframe;
		}
		/// <summary>
		/// Matches forms headed by AmpLong that have no arguments.
		/// </summary>
		public  Flowable MatchOptionalKeyword (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLong)) == null)) {
				return  
MatchEmptyTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only on an empty argument list. CheckEmptyFrame, CheckEmptyExpression,
		/// CheckAltEnd and the other Check helpers that test for nil below follow the same rule.
		/// </summary>
		public  Flowable MatchEmptyTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else 
			return 
cframe
;
		}
		/// <summary>
		/// Matches forms headed by AmpInteger with no arguments; ResolveSyntaxRule tries this case
		/// first.
		/// </summary>
		public  Flowable MatchHeadKeyword (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) == null)) {
				return  
CheckEmptyFrame(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable CheckEmptyFrame (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else 
			return 
cframe
;
		}
		/// <summary>
		/// Rule 0 head match. The first argument must be an Epair form with exactly two arguments,
		/// which bind V and T. For each resulting frame, continuation label 26 matches the
		/// remaining arguments through MatchSequenceHead. An empty argument list fails.
		/// </summary>
		public  Flowable MatchSequenceList (Compound exp, Environment env, Globals globals)
		{
			Frame cframeAux1 = PairFrame.nil;
			if (!((exp) == (Compound.nil))) {
				return  
MatchSymbolFunctor(exp.car, cframeAux1, env, globals).flatmap(new GenericInternalFunction(this, 26, new System.Object[] { exp.cdr, env, globals }))
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one more argument, and it must pass WfeHelper.wfeCheckExpression, so
		/// rule 0 takes two arguments in total.
		/// </summary>
		public  Flowable MatchSequenceHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp) == (Compound.nil))|| (!((exp.cdr) == (Compound.nil))))) {
				return  
MatchExpressionCheck(exp.car, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// A null result from wfeCheckExpression means no match; any other result is treated as a
		/// Compound.
		/// </summary>
		public  Flowable MatchExpressionCheck (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeCheckExpression(exp)) == null)) {
				return  
BindExpressionHead((Compound)(exp), cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds F to the first element of the expression and scans the rest with
		/// MatchExpressionTail. An empty expression fails.
		/// </summary>
		public  Flowable BindExpressionHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.F, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return  KStream.theEmptyStream;
			}
			return 
MatchExpressionTail(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Shortest-first search for an element headed by AmpDimList. Prev is bound to the elements
		/// skipped so far, and MatchExpressionItem tests the element at exp. A success is
		/// interleaved with a label 25 promise that resumes one element later, so each AmpDimList
		/// element is offered as a further alternative. For elements (a, d, b) where only d is an
		/// AmpDimList form, the solution has Prev = (a) and Rest = (b).
		/// </summary>
		public  Flowable MatchExpressionTail (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux1 = cframe;
			Flowable resultAux2 = null;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux2 = MatchExpressionItem(exp, cframe, env, globals)) == (KStream.theEmptyStream))) {
					return  resultAux2.interleave(new GenericPromise(this, 25, new System.Object[] { exp, iseg, cframeAux1, env, globals }));
				}
				exp = exp.cdr;
				segAux2.setEnd(exp);
			}
			// Here exp is nil and MatchExpressionItem fails on nil, so a list without an
			// AmpDimList element gives the empty stream.
			return 
MatchExpressionItem(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Matches the head element as an AmpDimList form and, for each frame, binds Rest to the
		/// elements after it through label 24.
		/// </summary>
		public  Flowable MatchExpressionItem (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  MatchWfeFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 24, new System.Object[] { exp.cdr, env, globals }));
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable BindExpressionRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindTrailingExpression(exp, exp, cframe, env, globals)
;
		}
		public  Flowable BindTrailingExpression (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Only forms headed by AmpDimList pass; their arguments go through MatchFunctorTail.
		/// </summary>
		public  Flowable MatchWfeFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimList)) == null)) {
				return  
MatchFunctorTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable MatchFunctorTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchExpressionList(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Greedy prefix match. It consumes leading arguments while MatchTypedItem accepts them,
		/// binds Modifiers to that prefix, and passes the first rejected position to
		/// FinishTypedMatch. If an item match gives several frames, matching goes on for each frame
		/// through label 23 from the position after that item. For (m1, m2, x) where m1 and m2 have
		/// type VbModifier, Modifiers covers (m1 m2) and FinishTypedMatch starts at (x).
		/// </summary>
		public  Flowable MatchExpressionList (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Modifiers, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				// Items are matched against cframeAux1, which carries item frames from one item to
				// the next; the segment binding lives only in cframe.
				if (!((resultAux1 = MatchTypedItem(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 23, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					// The first rejected element ends the prefix, and no shorter prefix is tried
					// afterwards.
					return  FinishTypedMatch(exp, cframe, env, globals);
				}
				segAux2.setEnd(exp);
			}
			return 
FinishTypedMatch(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Accepts an element when AMHelper.isType reports type VbModifier; the frame is returned
		/// unchanged.
		/// </summary>
		public  Flowable MatchTypedItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(AMHelper.isType(SymbolCatalog.VbModifier, exp, env, globals))) {
				return KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable FinishTypedMatch (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchTypedSequence(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Shortest-first search, like MatchExpressionTail. It binds PrevDim to the skipped
		/// elements and stops at an element that MatchTypedTail accepts; label 22 promises resume
		/// the search past each accepted element.
		/// </summary>
		public  Flowable MatchTypedSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux1 = cframe;
			Flowable resultAux2 = null;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevDim, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux2 = MatchTypedTail(exp, cframe, env, globals)) == (KStream.theEmptyStream))) {
					return  resultAux2.interleave(new GenericPromise(this, 22, new System.Object[] { exp, iseg, cframeAux1, env, globals }));
				}
				exp = exp.cdr;
				segAux2.setEnd(exp);
			}
			return 
MatchTypedTail(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Matches the head element with ApplyTypedMatch and binds RestDim to the elements after it
		/// through label 21. An empty list fails.
		/// </summary>
		public  Flowable MatchTypedTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  ApplyTypedMatch(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 21, new System.Object[] { exp.cdr, env, globals }));
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable BindTypedRest (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindTypedSegment(exp, exp, cframe, env, globals)
;
		}
		public  Flowable BindTypedSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.RestDim, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Tries the element as an AmpDimArray form first and as an AmpDim form second, through
		/// InterleaveMatchResults. For each frame, label 20 then applies the guard in
		/// MatchRawExpression and, through label 19, binds Decl to the element.
		/// </summary>
		public  Flowable ApplyTypedMatch (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			resultAux1 = InterleaveMatchResults(exp, cframe, env, globals);
			return 
resultAux1.flatmap(new GenericInternalFunction(this, 20, new System.Object[] { exp, env, globals }))
;
		}
		/// <summary>
		/// Binds Decl to the matched element itself; TestDefinitionExists later inspects it.
		/// </summary>
		public  Flowable BindRawExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = 
cframe.addBinding(new Binding(SymbolCatalog.Decl, (Flowable) (exp)))
;
			return 
cframe
;
		}
		/// <summary>
		/// Guard step: IdentityFrame keeps the frame unchanged, and ResolveMatchResult filters it.
		/// </summary>
		public  Flowable MatchRawExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
ResolveMatchResult(IdentityFrame(exp, cframe, env, globals), env, globals)
;
		}
		/// <summary>
		/// Filters a match by a guard evaluated in env extended with the frame. An empty match
		/// stays empty. A guard that gives the empty stream or a single FALSE removes the match,
		/// and a single non-FALSE value keeps it. A guard with several values goes through label
		/// 18, which keeps the match once for each non-FALSE value and drops the FALSE ones.
		/// </summary>
		public  Flowable ResolveMatchResult (Flowable matchresult, Environment env, Globals globals)
		{
			Flowable resultAux1;
			if ((matchresult) == (KStream.theEmptyStream)) {
				return  KStream.theEmptyStream;
			} else {
				resultAux1 = null;
				resultAux1 = ExecuteEnvironmentMatch(env.adjoin((Frame) matchresult), globals);
				if ((resultAux1) == (KStream.theEmptyStream)) {
					resultAux1 = KStream.theEmptyStream;
				} else {
					if (resultAux1.isSingletonStream()) {
						// A singleton other than Globals.FALSE counts as true, so any non-FALSE
						// value lets the match through.
						if (!((resultAux1) == (Globals.FALSE))) {
							resultAux1 = matchresult;
						} else {
							resultAux1 = KStream.theEmptyStream;
						}
					} else {
						resultAux1 = resultAux1.flatmap(new GenericInternalFunction(this, 18, new System.Object[] { matchresult }));
					}
				}
				return resultAux1;
			}
		}
		/// <summary>
		/// Evaluates the guard as a short-circuit chain. The value of CorrectingSub goes to
		/// NegateCondition through label 17, which may continue to AssertCondition (label 16) and
		/// ReturnFalseCondition (label 15). The guard is true when CorrectingSub is true, or
		/// TyperIsSharedModule is FALSE for CurrentModuleNameLower, or SegmentIncludes reports
		/// AmpPrivate's result within Modifiers.
		/// </summary>
		public  Flowable ExecuteEnvironmentMatch (Environment env, Globals globals)
		{
			return 
env.lookupVariable(SymbolCatalog.CorrectingSub).flatmap(new GenericInternalFunction(this, 17, new System.Object[] { env, globals }))
;
		}
		public  Flowable IdentityFrame (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe
;
		}
		/// <summary>
		/// Receives CorrectingSub's value. A symbolic value cannot be decided and raises
		/// UnknownErrorException. A non-FALSE value is returned as the guard result. FALSE moves on
		/// to the negation of TyperIsSharedModule applied to CurrentModuleNameLower, which is
		/// handed to AssertCondition through label 16.
		/// </summary>
		public  Flowable NegateCondition (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				Flowable aux1 = 
(( env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
				return 
aux1.flatmap(new GenericInternalFunction(this, 16, new System.Object[] { env, globals }))
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// A non-FALSE value is returned as the result. FALSE leads to SegmentIncludes applied to
		/// AmpPrivate's result and Modifiers, whose value goes to ReturnFalseCondition through
		/// label 15. Symbolic values raise UnknownErrorException.
		/// </summary>
		public  Flowable AssertCondition (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				return 
env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 15, new System.Object[] { env, globals }))
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// Last link of the guard chain: returns the value it is given, and symbolic values raise
		/// UnknownErrorException.
		/// </summary>
		public  Flowable ReturnFalseCondition (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				return 
Globals.FALSE
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// Interleaves the AmpDimArray matches with a label 14 promise that holds the AmpDim
		/// attempt, so solutions of both shapes can be produced.
		/// </summary>
		public  Flowable InterleaveMatchResults (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux1 = cframe;
			Flowable resultAux1 = null;
			resultAux1 = MatchCompoundFunctor(exp, cframe, env, globals);
			return 
resultAux1.interleave(new GenericPromise(this, 14, new System.Object[] { exp, cframeAux1, env, globals }))
;
		}
		public  Flowable MatchAlternative (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchAlternativeCheck(exp, cframe, env, globals);
		}
		/// <summary>
		/// Only forms headed by AmpDim continue; their arguments go to MatchAlternativeSequence.
		/// </summary>
		public  Flowable MatchAlternativeCheck (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDim)) == null)) {
				return  
MatchAlternativeTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable MatchAlternativeTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchAlternativeSequence(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Greedy prefix of AmpRenamesTo items bound to IsRenames; the remaining arguments go to
		/// MatchOrderedItems. Item frames pass through cframeAux1, so once one AmpRenamesTo item
		/// has bound S, each later one must repeat the same argument list. Items that give several
		/// frames continue through label 13.
		/// </summary>
		public  Flowable MatchAlternativeSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux1 = MatchAlternativeItem(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 13, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					return  FinishAlternative(exp, cframe, env, globals);
				}
				segAux2.setEnd(exp);
			}
			return 
FinishAlternative(exp, cframe, env, globals)
;
		}
		public  Flowable MatchAlternativeItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchExpressionFunctor(exp, cframe, env, globals)
;
		}
		public  Flowable FinishAlternative (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchOrderedItems(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Optional leading AmpWithEvents element. When the first element matches, two alternatives
		/// are interleaved: the element consumed with IsWithEvents bound to TRUE (label 12), and
		/// the element left in place with IsWithEvents bound to FALSE. Otherwise only the FALSE
		/// alternative is tried. The flag and the rest of the list travel together as one Compound
		/// whose car is the flag.
		/// </summary>
		public  Flowable MatchOrderedItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1;
			if (!((Compound.nil) == (exp))) {
				resultAux1 = MatchOrderedItem(exp.car, cframe, env, globals);
				if (!((resultAux1) == (KStream.theEmptyStream))) {
					return  resultAux1.flatmap(new GenericInternalFunction(this, 12, new System.Object[] { exp, env, globals })).interleave(BindOrderedHead(new Compound(Globals.FALSE, exp), cframe, env, globals));
				} else {
					return  BindOrderedHead(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			} else {
				return  BindOrderedHead(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public  Flowable MatchOrderedItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchWfeExpression(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Unpacks the flag Compound built by the caller: the car is bound to IsWithEvents and the
		/// cdr is the list still to match.
		/// </summary>
		public  Flowable BindOrderedHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsWithEvents, (Flowable) (exp.car)));
				exp = exp.cdr;
			} else {
				return  KStream.theEmptyStream;
			}
			return 
BindOrderedTail(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Optional type element. If the head has type TType, it is bound to OrigType and consumed,
		/// giving a TRUE-flagged alternative interleaved with a FALSE-flagged one that leaves the
		/// head in place. Either way, CheckOrderedPair then requires exactly one element to remain.
		/// </summary>
		public  Flowable BindOrderedTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1;
			if (!((Compound.nil) == (exp))) {
				resultAux1 = MatchOrderedSymbol(exp.car, cframe, env, globals);
				if (!((resultAux1) == (KStream.theEmptyStream))) {
					return  CheckOrderedPair(new Compound(Globals.TRUE, exp.cdr), (Frame) resultAux1, env, globals).interleave(CheckOrderedPair(new Compound(Globals.FALSE, exp), cframe, env, globals));
				} else {
					return  CheckOrderedPair(new Compound(Globals.FALSE, exp), cframe, env, globals);
				}
			} else {
				return  CheckOrderedPair(new Compound(Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public  Flowable MatchOrderedSymbol (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (AMHelper.isType(SymbolCatalog.TType, exp, env, globals)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.OrigType, (Flowable) (exp)));
			} else {
				return  KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Takes (flag . rest) and succeeds only when rest has exactly one element, a total length
		/// of 2. It binds IsType to the flag and requires that element to equal the value bound to
		/// V by the Epair match. With V bound to n, (TRUE n) succeeds with IsType = TRUE, while
		/// (TRUE n m) and (TRUE k) fail.
		/// </summary>
		public  Flowable CheckOrderedPair (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==(2)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.IsType, (Flowable) (exp.car)));
				exp = exp.cdr;
				if (!(cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car))) {
					return  KStream.theEmptyStream;
				}
				exp = exp.cdr;
				return cframe;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an AmpWithEvents form with no arguments.
		/// </summary>
		public  Flowable MatchWfeExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpWithEvents)) == null)) {
				return  
CheckEmptyExpression(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable CheckEmptyExpression (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else 
			return 
cframe
;
		}
		/// <summary>
		/// Matches an AmpRenamesTo form; MatchEnvironmentValue then checks its arguments against S.
		/// </summary>
		public  Flowable MatchExpressionFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)) == null)) {
				return  
MatchEnvironmentValue(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The first AmpRenamesTo item in a frame binds S to its whole argument list through
		/// BindEnvironmentSegment. When S is already bound, MatchBoundSegment requires the
		/// arguments to equal S's elements exactly.
		/// </summary>
		public  Flowable MatchEnvironmentValue (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((cframe.getValue(SymbolCatalog.S)) == null)) {
				return 
MatchBoundSegment(exp, cframe, env, globals)
;
			} else {
				return  BindEnvironmentSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Binds S to a growing segment and accepts only when the scan reaches the end of the list,
		/// so the one solution binds S to every argument. For arguments (a b), the test fails at (a
		/// b) and at (b), then succeeds at nil with S covering (a b).
		/// </summary>
		public  Flowable BindEnvironmentSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux1 = cframe;
			Flowable resultAux2 = null;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux2 = CheckEmptyTail(exp, cframe, env, globals)) == (KStream.theEmptyStream))) {
					return  resultAux2.interleave(new GenericPromise(this, 11, new System.Object[] { exp, iseg, cframeAux1, env, globals }));
				}
				exp = exp.cdr;
				segAux2.setEnd(exp);
			}
			return 
CheckEmptyTail(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Compares the arguments one by one, using equalp, with the elements from S's start to its
		/// end, and then requires the arguments to be used up. A value under S that is not a
		/// SegmentAtom raises an exception. With S covering (a b), (a b) is accepted, while (a), (a
		/// c) and (a b c) are rejected.
		/// </summary>
		public  Flowable MatchBoundSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound start = null;
			Sexp binding = cframe.getBinding(SymbolCatalog.S).firstValue();
			if (binding is SegmentAtom) {
				SegmentAtom segAux1 = (SegmentAtom)(binding);
				end = segAux1.getEnd();
				start = segAux1.getStart();
			} else {
				throw new System.Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}

			while (((start) != (end))) {
				if (!((exp) == (Compound.nil))) {
					if (!(exp.car.equalp(start.car))) {
						return  KStream.theEmptyStream;
					}
				} else {
					return  KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return 
CheckSegmentExhausted(exp, cframe, env, globals)
;
		}
		public  Flowable CheckSegmentExhausted (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable CheckEmptyTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		/// <summary>
		/// Only forms headed by AmpDimArray continue, and their arguments go through a chain of
		/// four greedy prefixes. With V = n, the arguments (ren, nv, rd, ty, n, s1, s2) give
		/// IsRenames = (ren), IsNew = (nv), IsRedim = (rd), IsType = (ty) and ArraySize = (s1 s2).
		/// </summary>
		public  Flowable MatchCompoundFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDimArray)) == null)) {
				return  
MatchCompoundTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable MatchCompoundTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindCompoundSequence(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// First prefix: leading AmpRenamesTo items, bound to IsRenames; the rest goes to
		/// FinishCompoundMatch. Label 10 continues for each frame when an item gives several.
		/// </summary>
		public  Flowable BindCompoundSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux1 = MatchCompoundItem(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 10, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					return  FinishCompoundMatch(exp, cframe, env, globals);
				}
				segAux2.setEnd(exp);
			}
			return 
FinishCompoundMatch(exp, cframe, env, globals)
;
		}
		public  Flowable MatchCompoundItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchAltFunctorSeq(exp, cframe, env, globals)
;
		}
		public  Flowable FinishCompoundMatch (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindCompoundSegment(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Second prefix: leading AmpNewVar items with no arguments, bound to IsNew; the rest goes
		/// to FinishCompoundSegment, and label 9 handles items that give several frames.
		/// </summary>
		public  Flowable BindCompoundSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsNew, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux1 = MatchCompoundElement(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 9, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					return  FinishCompoundSegment(exp, cframe, env, globals);
				}
				segAux2.setEnd(exp);
			}
			return 
FinishCompoundSegment(exp, cframe, env, globals)
;
		}
		public  Flowable MatchCompoundElement (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchAltFunctor(exp, cframe, env, globals)
;
		}
		public  Flowable FinishCompoundSegment (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindCompoundLoop(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Third prefix: leading AmpRedim items, bound to IsRedim; the rest goes to FinishLoop, and
		/// label 8 handles items that give several frames.
		/// </summary>
		public  Flowable BindCompoundLoop (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRedim, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux1 = MatchLoopItem(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 8, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					return  FinishLoop(exp, cframe, env, globals);
				}
				segAux2.setEnd(exp);
			}
			return 
FinishLoop(exp, cframe, env, globals)
;
		}
		public  Flowable MatchLoopItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchLoopFunctor(exp, cframe, env, globals)
;
		}
		public  Flowable FinishLoop (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
BindLoopSegment(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Fourth prefix: leading elements of type VbType, bound to IsType. CheckLoopHead then
		/// expects V's value next and binds ArraySize to everything after it. Label 7 handles items
		/// that give several frames.
		/// </summary>
		public  Flowable BindLoopSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.IsType, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux1 = CheckLoopType(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 7, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					return  CheckLoopHead(exp, cframe, env, globals);
				}
				segAux2.setEnd(exp);
			}
			return 
CheckLoopHead(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Accepts elements that AMHelper.isType reports as type VbType, returning the frame
		/// unchanged.
		/// </summary>
		public  Flowable CheckLoopType (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(AMHelper.isType(SymbolCatalog.VbType, exp, env, globals))) {
				return KStream.theEmptyStream;
			} else
			return cframe;
		}
		/// <summary>
		/// Needs a non-empty list whose head equals V's value. That head is consumed and the rest
		/// becomes ArraySize; an empty list or a different head makes the AmpDimArray match fail.
		/// </summary>
		public  Flowable CheckLoopHead (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp) == (Compound.nil))|| (!(cframe.getBinding(SymbolCatalog.V).firstValue().equalp(exp.car))))) {
				exp = exp.cdr;
			} else {
				return  KStream.theEmptyStream;
			}
			return 
BindLoopRest(exp, exp, cframe, env, globals)
;
		}
		public  Flowable BindLoopRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe = cframe.addBinding(new Binding(SymbolCatalog.ArraySize, (Flowable) new SegmentAtom(exp, Compound.nil)))
;
		}
		/// <summary>
		/// Matches an AmpRedim form; MatchLoopTail checks its arguments.
		/// </summary>
		public  Flowable MatchLoopFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRedim)) == null)) {
				return  
MatchLoopTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument. The first AmpRedim item binds Preserve to it; later items
		/// in the same frame must have an equalp argument, or the item is rejected and the prefix
		/// ends there.
		/// </summary>
		public  Flowable MatchLoopTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(((exp) == (Compound.nil))|| (!((exp.cdr) == (Compound.nil))))) {
				if (!((cframe.getValue(SymbolCatalog.Preserve)) == null)) {
					if (!(cframe.getBinding(SymbolCatalog.Preserve).firstValue().equalp(exp.car))) {
						return KStream.theEmptyStream;
					}
					exp = exp.cdr;
				} else {
					cframe = cframe.addBinding(new Binding(SymbolCatalog.Preserve, (Flowable) (exp.car)));
					exp = exp.cdr;
				}
				return cframe;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches an AmpNewVar form with no arguments.
		/// </summary>
		public  Flowable MatchAltFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpNewVar)) == null)) {
				return  
CheckAltEnd(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable CheckAltEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else 
			return 
cframe
;
		}
		/// <summary>
		/// AmpRenamesTo check for the AmpDimArray path, with the same S rule as
		/// MatchExpressionFunctor: the first occurrence binds S to all its arguments, and later
		/// ones must equal it.
		/// </summary>
		public  Flowable MatchAltFunctorSeq (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpRenamesTo)) == null)) {
				return  
MatchAltTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable MatchAltTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((cframe.getValue(SymbolCatalog.S)) == null)) {
				return 
MatchAltSegmentItems(exp, cframe, env, globals)
;
			} else {
				return  BindAltSegment(exp, exp, cframe, env, globals);
			}
		}
		/// <summary>
		/// Same scan as BindEnvironmentSegment, resumed through label 6.
		/// </summary>
		public  Flowable BindAltSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux1 = cframe;
			Flowable resultAux2 = null;
			SegmentAtom segAux2 = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable) segAux2));

			while (((exp) != (Compound.nil))) {
				if (!((resultAux2 = CheckAltEmpty(exp, cframe, env, globals)) == (KStream.theEmptyStream))) {
					return  resultAux2.interleave(new GenericPromise(this, 6, new System.Object[] { exp, iseg, cframeAux1, env, globals }));
				}
				exp = exp.cdr;
				segAux2.setEnd(exp);
			}
			return 
CheckAltEmpty(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Same element-by-element comparison against S as MatchBoundSegment.
		/// </summary>
		public  Flowable MatchAltSegmentItems (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Compound end = null;
			Compound start = null;
			Sexp binding = cframe.getBinding(SymbolCatalog.S).firstValue();
			if (binding is SegmentAtom) {
				SegmentAtom segAux1 = (SegmentAtom)(binding);
				end = segAux1.getEnd();
				start = segAux1.getStart();
			} else {
				throw new System.Exception ("Matcher evaluation error #3055: Invalid binding of segment");
			}

			while (((start) != (end))) {
				if (!((exp) == (Compound.nil))) {
					if (!(exp.car.equalp(start.car))) {
						return  KStream.theEmptyStream;
					}
				} else {
					return  KStream.theEmptyStream;
				}
				start = start.cdr;
				exp = exp.cdr;
			}
			return 
CheckAltSegmentEnd(exp, cframe, env, globals)
;
		}
		public  Flowable CheckAltSegmentEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable CheckAltEmpty (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		/// <summary>
		/// Matches an Epair form; BindSymbolPair then needs exactly two arguments.
		/// </summary>
		public  Flowable MatchSymbolFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) == null)) {
				return  
BindSymbolPair(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds V to the first argument and T to the second, and any other length fails. For
		/// (Epair n t0) this gives V = n and T = t0.
		/// </summary>
		public  Flowable BindSymbolPair (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length()==(2)) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.V, (Flowable) (exp.car)));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(SymbolCatalog.T, (Flowable) (exp.car)));
				exp = exp.cdr;
				return cframe;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Rule 0 body, run in env extended with one match frame. It derives declaration values,
		/// collects messages in Msgs, builds CorrectedDecl and RestDims, and records a changed type
		/// through UpdateSymbolEntries. It finally applies F to Prev, Msgs, CorrectedDecl, RestDims
		/// and Rest. Later statements read variables that earlier ones define, and each result is
		/// forced before moving on, so the order matters. IsDimDecl, defined first, is TRUE when
		/// Decl is an AmpDim form.
		/// </summary>
		public  Flowable DefineTopLevelBindings (Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.IsDimDecl, 
TestDefinitionExists(env, globals))).forceAllSolutions();
			// HasType: for an AmpDim declaration it is the IsType flag from CheckOrderedPair;
			// otherwise it is TRUE when the IsType segment from BindLoopSegment is non-empty.
			// DeclType, defined next, is OrigType for AmpDim, otherwise the first IsType element
			// when that segment is non-empty, and otherwise AmpVariant's result. DeclName is V.
			Environment aux11 = env;
			SymbolAtom aux14 = SymbolCatalog.HasType;
			Flowable aux12 = 
(( env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() != Globals.FALSE )? (env.lookupVariable(SymbolCatalog.IsType)): (((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.IsType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE) : (Globals.TRUE))))
;
			((Sexp)aux11.defineVariable(aux14, aux12)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.DeclType, 
(( env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() == Globals.FALSE )? ( env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.IsType).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? ( Globals.TRUE.getHead() == Globals.FALSE ? (Globals.FALSE): (env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.IsType).crossCons(Compound.nil), null, globals))): (env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, null, globals))): (env.lookupVariable(SymbolCatalog.OrigType))))
).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.DeclName, env.lookupVariable(SymbolCatalog.V))).forceAllSolutions();
			// IsWithEventsGen is the IsWithEvents flag for an AmpDim declaration and FALSE
			// otherwise. Next, NewType becomes GetAstArrayStaticType of V and T. When
			// IsLastTypeArray and IsDimDecl are both true, DefineIndexedFrame sets IsNew and
			// ArraySize to empty segments. The following step fills an empty ArraySize with
			// DetermineArraySizes of T when IsLastTypeArray holds, so it must come after. Msgs
			// then starts as an empty Segment.
			Environment aux15 = env;
			SymbolAtom aux17 = SymbolCatalog.IsWithEventsGen;
			Flowable aux16 = 
(( env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
			((Sexp)aux15.defineVariable(aux17, 
(( aux16.getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.IsWithEvents): (Globals.FALSE))
)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetAstArrayStaticType).apply(env.lookupVariable(SymbolCatalog.V).crossCons(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			((
( ( env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE )? Globals.FALSE: ((env.lookupVariable(SymbolCatalog.IsDimDecl))) ).getHead() == Globals.FALSE )? Globals.TRUE: DefineIndexedFrame(env, globals)).forceAllSolutions();
			((
( ( env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE )? Globals.FALSE: (((env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ArraySize).crossCons(Compound.nil), null, globals)))) ).getHead() == Globals.FALSE )? Globals.TRUE: env.setVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(env.lookupVariable(SymbolCatalog.T).crossCons(Compound.nil), null, globals))
).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.Msgs, 
env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)
)).forceAllSolutions();
			// First message block; it is skipped when Asp returns a non-FALSE value.
			Flowable aux19 = env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals);
			Flowable aux20 = 
( ( aux19.getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
			if (!((aux20.getHead() == Globals.FALSE))) {
				Environment aux1 = env;
				SymbolAtom aux2 = SymbolCatalog.Msgs;
				Flowable aux3 = env.lookupVariable(SymbolCatalog.AppendSegment);
				// Messages are considered only when ProcessingSkeleton is FALSE.
				Flowable aux6 = 
(( env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
				Flowable aux10 = Globals.FALSE;
				if (!((aux6.getHead() == Globals.FALSE))) {
					// CheckDefinedSymbol is TRUE when NewType is an AmpVariant or AmpObject form
					// with no arguments; for such a NewType, aux10 stays FALSE and no entry is
					// added here.
					Flowable aux32 = 
(( CheckDefinedSymbol(env, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
					if (!((aux32.getHead() == Globals.FALSE))) {
						// Condition for the message, completed through labels 2 and 1. With a
						// type, NewType must differ from DeclType according to IsEqual; without
						// one, NewType must differ from AmpVariant's result. aux10 stays FALSE
						// when an earlier test failed.
						Flowable aux33 = 
(( env.lookupVariable(SymbolCatalog.HasType).getHead() != Globals.FALSE )? (( env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.DeclType).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE)): (Globals.FALSE))
;
						aux10 = aux33.flatmap(new GenericInternalFunction(this, 2, new System.Object[] { env, globals }));
					}
				}
				// When the condition holds, a one-element Segment carries LogEwi applied to Var,
				// DeclName, GetStrPlain of DeclType (or of AmpVariant's result when there is no
				// type) and GetStrPlain of NewType. Otherwise an empty Segment is used.
				Flowable aux5 = 
(( aux10.getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals): env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.Var).crossCons(env.lookupVariable(SymbolCatalog.DeclName).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(( env.lookupVariable(SymbolCatalog.HasType).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, null, globals): (env.lookupVariable(SymbolCatalog.DeclType))).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals))
;
				Flowable aux4 = env.lookupVariable(SymbolCatalog.Msgs).crossCons(Compound.nil);
				// Msgs is replaced by AppendSegment applied to the new segment and the current
				// Msgs.
				aux1.setVariable(aux2, aux3.apply(aux5.crossCons(aux4), null, globals)).forceAllSolutions();
			} else {
				Globals.TRUE.forceAllSolutions();
			}
			Flowable aux21 = env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals);
			Flowable aux22 = 
( ( aux21.getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
			// Second message block, also skipped when Asp is non-FALSE. A LogEwi entry for
			// ScalarToArray and DeclName is added only for an AmpDim declaration with
			// IsLastTypeArray TRUE and ProcessingSkeleton FALSE.
			if (!((aux22.getHead() == Globals.FALSE))) {
				Environment aux7 = env;
				SymbolAtom aux8 = SymbolCatalog.Msgs;
				Flowable aux9 = env.lookupVariable(SymbolCatalog.AppendSegment);
				Flowable aux13 = 
(( env.lookupVariable(SymbolCatalog.IsDimDecl).getHead() != Globals.FALSE )? ( env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() != Globals.FALSE ? ( env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE): (Globals.FALSE)): (Globals.FALSE))
;
				Flowable aux18 = 
(( aux13.getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals): env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.DeclName).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals))
;
				Flowable aux28 = env.lookupVariable(SymbolCatalog.Msgs).crossCons(Compound.nil);
				aux7.setVariable(aux8, aux9.apply(aux18.crossCons(aux28), null, globals)).forceAllSolutions();
			} else {
				Globals.TRUE.forceAllSolutions();
			}
			((Sexp)env.defineVariable(SymbolCatalog.IsRedimv, 
(( env.lookupVariable(SymbolCatalog.IsSegment).apply(env.lookupVariable(SymbolCatalog.IsRedim).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals): env.lookupVariable(SymbolCatalog.IsRedim))
)).forceAllSolutions();
			// IsRedimv, defined just above, is IsRedim when IsSegment accepts it and an empty
			// Segment otherwise. RestDims is an AmpDimList of the elements of Modifiers, PrevDim
			// and RestDim when PrevDim or RestDim is non-empty, a test completed through labels 5
			// and 4. Otherwise RestDims is an empty Segment.
			Environment aux23 = env;
			SymbolAtom aux25 = SymbolCatalog.RestDims;
			Flowable aux30 = 
(( env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.PrevDim).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
			Flowable aux24 = 
aux30.flatmap(new GenericInternalFunction(this, 5, new System.Object[] { env, globals }))
;
			aux23.defineVariable(aux25, 
(( aux24.getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals): env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.PrevDim).crossAppend(env.lookupVariable(SymbolCatalog.RestDim).crossAppend(Compound.nil))), null, globals)))
.forceAllSolutions();
			(( env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).getHead() == Globals.FALSE ) ? Globals.TRUE: ClearSymbolFlag(env, globals)).forceAllSolutions();
			// ClearSymbolFlag, run just above when IsLastTypeArrayInconsistent is true, can set
			// IsLastTypeArray to FALSE. It therefore has to run before CorrectedDecl reads that
			// flag.
			Environment aux26 = env;
			SymbolAtom aux27 = SymbolCatalog.CorrectedDecl;
			Flowable aux29 = 
( env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE)
;
			// CorrectedDecl: when IsLastTypeArray is FALSE and IsRedimv is empty, it is an AmpDim
			// form of IsRenames, an AmpWithEvents() element when IsWithEventsGen holds, NewType
			// and DeclName. Otherwise it is an AmpDimArray form of IsRenames, IsNew, IsRedimv,
			// NewType, DeclName and ArraySize. In both cases the form is wrapped in AmpDimList
			// after the elements of Modifiers.
			Flowable aux35 = 
(( aux29.getHead() == Globals.FALSE )? Globals.FALSE: (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.IsRedimv).crossCons(Compound.nil), null, globals)))
;
			((Sexp)aux26.defineVariable(aux27, 
(( aux35.getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.AmpDimArray).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.IsNew).crossAppend(env.lookupVariable(SymbolCatalog.IsRedimv).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.DeclName).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)))))), null, globals).crossCons(Compound.nil)), null, globals): env.lookupVariable(SymbolCatalog.AmpDimList).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossAppend(env.lookupVariable(SymbolCatalog.AmpDim).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(( env.lookupVariable(SymbolCatalog.IsWithEventsGen).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals): (env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpWithEvents).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).crossAppend(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.DeclName).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil)), null, globals))
)).forceAllSolutions();
			// When IsEqual reports that DeclType and NewType differ, UpdateSymbolEntries records
			// the new type.
			Flowable aux36 = 
(( env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.DeclType).crossCons(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
			(( aux36.getHead() == Globals.FALSE )? Globals.TRUE: UpdateSymbolEntries(env, globals)).forceAllSolutions();
			// Applies F, the first element of the matched expression bound in BindExpressionHead,
			// to the elements of Prev, then Msgs, then CorrectedDecl as one element, then the
			// elements of RestDims and Rest. CorrectedDecl and the messages thus sit between Prev
			// and Rest, where the matched AmpDimList element stood.
			return 
env.lookupVariable(SymbolCatalog.F).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.Msgs).crossAppend(env.lookupVariable(SymbolCatalog.CorrectedDecl).crossCons(env.lookupVariable(SymbolCatalog.RestDims).crossAppend(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil))))), null, globals)
;
		}
		/// <summary>
		/// Completes NewType with GetCompleteType and then calls PpinfoPutType with a key built by
		/// StringAppend. When CorrectingSub is true the key is CurrentModuleNameLower,
		/// DotSeparator, CurrentPmeName, DotSeparator and V; otherwise it is
		/// CurrentModuleNameLower, DotSeparator and V. The values passed are TyperQualifyType of
		/// the completed NewType, and DeclType.
		/// </summary>
		public  Flowable UpdateSymbolEntries (Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.GetCompleteType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			Flowable aux1 = 
(( env.lookupVariable(SymbolCatalog.CorrectingSub).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
			return 
(( aux1.getHead() == Globals.FALSE )? env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.CurrentPmeName).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DeclType).crossCons(Compound.nil))), null, globals): env.lookupVariable(SymbolCatalog.PpinfoPutType).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(ComAtomTable.DotSeparator.crossCons(env.lookupVariable(SymbolCatalog.V).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperQualifyType).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.DeclType).crossCons(Compound.nil))), null, globals))
;
		}
		/// <summary>
		/// Wraps NewType with AmpArrayInconsistentDimensions and sets IsLastTypeArray to FALSE;
		/// with that flag FALSE, CorrectedDecl takes the AmpDim shape unless IsRedimv is non-empty.
		/// </summary>
		public  Flowable ClearSymbolFlag (Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.NewType, env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			return 
env.setVariable(SymbolCatalog.IsLastTypeArray, Globals.FALSE)
;
		}
		/// <summary>
		/// Second link of the RestDims test. A non-FALSE value from the PrevDim test is returned;
		/// FALSE leads to a test of whether RestDim is non-empty, through label 4. Symbolic values
		/// raise UnknownErrorException.
		/// </summary>
		public  Flowable RequireTrueCondition (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				Flowable aux1 = 
(( env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.RestDim).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
				return 
aux1.flatmap(new GenericInternalFunction(this, 4, new System.Object[] { env, globals }))
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// Last link of the RestDims test: returns the value it receives, and symbolic values raise
		/// UnknownErrorException.
		/// </summary>
		public  Flowable ReturnFalseIfNotTrue (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				return 
Globals.FALSE
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// Returns TRUE when the head of NewType is an AmpVariant or AmpObject form with no
		/// arguments, and FALSE otherwise. Only whether a match exists matters, not its bindings.
		/// </summary>
		public  Flowable CheckDefinedSymbol (Environment env, Globals globals)
		{
			Sexp aux1 = env.lookupVariable(SymbolCatalog.NewType).getHead();
			Flowable resultAux2 = null;
			Frame cframeAux2 = PairFrame.nil;
			if (!((resultAux2 = MatchDefinedHead(aux1, cframeAux2, env, globals)) == (KStream.theEmptyStream))) {
				return  Globals.TRUE;
			} else {
				resultAux2 = PairFrame.nil;
				return  Globals.FALSE;
			}
		}
		/// <summary>
		/// AmpVariant is tried first, and the AmpObject alternative waits in the label 3 promise.
		/// </summary>
		public  Flowable MatchDefinedHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeAux1 = cframe;
			Flowable resultAux2 = null;
			resultAux2 = MatchDefinedFunctor(exp, cframe, env, globals);
			return 
resultAux2.interleave(new GenericPromise(this, 3, new System.Object[] { exp, cframeAux1, env, globals }))
;
		}
		public  Flowable MatchDefinedItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchDefinedTail(exp, cframe, env, globals);
		}
		public  Flowable MatchDefinedTail (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) == null)) {
				return  
CheckDefinedEnd(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDefinedEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		public  Flowable MatchDefinedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) == null)) {
				return  
CheckDefinedTerminal(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable CheckDefinedTerminal (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		/// <summary>
		/// Second link of the message condition in DefineTopLevelBindings. A non-FALSE value passes
		/// through. FALSE leads to the no-type test, which requires HasType FALSE and NewType not
		/// IsEqual to AmpVariant's result, finished by ReturnFalseGuard through label 1. Symbolic
		/// values raise UnknownErrorException.
		/// </summary>
		public  Flowable RequireTrueGuard (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				Flowable aux1 = 
(( env.lookupVariable(SymbolCatalog.HasType).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE))
;
				Flowable aux2 = 
(( aux1.getHead() != Globals.FALSE )? (( env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NewType).crossCons(env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE )? (Globals.FALSE): (Globals.TRUE)): (Globals.FALSE))
;
				return 
aux2.flatmap(new GenericInternalFunction(this, 1, new System.Object[] { env, globals }))
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// Last link of the message condition: returns the value it receives, and symbolic values
		/// raise UnknownErrorException.
		/// </summary>
		public  Flowable ReturnFalseGuard (Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP()) {
				throw new UnknownErrorException ("Condition not reducible to constant");
			}
			if (((arg) == (Globals.FALSE))) {
				return 
Globals.FALSE
;
			} else {
				return  arg;
			}
		}
		/// <summary>
		/// Sets IsNew and ArraySize to empty Segments, so CorrectedDecl has values for them and the
		/// ArraySize step in DefineTopLevelBindings sees an empty segment to fill.
		/// </summary>
		public  Flowable DefineIndexedFrame (Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(SymbolCatalog.IsNew, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			return 
env.defineVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))
;
		}
		/// <summary>
		/// Returns TRUE when the head of Decl is an AmpDim form, whatever its arguments, and FALSE
		/// otherwise; DefineTopLevelBindings stores this as IsDimDecl.
		/// </summary>
		public  Flowable TestDefinitionExists (Environment env, Globals globals)
		{
			Sexp resultAux1 = env.lookupVariable(SymbolCatalog.Decl).getHead();
			Flowable resultAux2 = null;
			Frame cframeAux2 = PairFrame.nil;
			if (!((resultAux2 = MatchDefinitionHead(resultAux1, cframeAux2, env, globals)) == (KStream.theEmptyStream))) {
				return  Globals.TRUE;
			} else {
				resultAux2 = PairFrame.nil;
				return  Globals.FALSE;
			}
		}
		public  Flowable MatchDefinitionHead (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDim)) == null)) {
				return  
MatchDefinitionTail(((Compound)(exp)).cdr, cframe, env, globals)
;
			} else {
				return  KStream.theEmptyStream;
			}
		}
		public  Flowable MatchDefinitionTail (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return 
MatchDefinitionSequence(exp, exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Walks all the arguments. BindDefinitionItem accepts each element unchanged, so the loop
		/// reaches the end and CheckDefinitionEnd succeeds on nil. Label 0 resumes for each frame
		/// if an item gives several.
		/// </summary>
		public  Flowable MatchDefinitionSequence (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable resultAux1 = null;
			Frame cframeAux1 = cframe;

			while (((exp) != (Compound.nil))) {
				if (!((resultAux1 = BindDefinitionItem(exp.car, cframeAux1, env, globals)) == (KStream.theEmptyStream))) {
					exp = exp.cdr;
					if (resultAux1.isSingletonStream()) {
						cframeAux1 = (Frame) resultAux1.getHead();
					} else {
						return  resultAux1.flatmap(new GenericInternalFunction(this, 0, new System.Object[] { exp, iseg, env, globals }));
					}
				} else {
					return  CheckDefinitionEnd(exp, cframe, env, globals);
				}
			}
			return 
CheckDefinitionEnd(exp, cframe, env, globals)
;
		}
		/// <summary>
		/// Accepts any element and returns the frame unchanged.
		/// </summary>
		public  Flowable BindDefinitionItem (Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return 
cframe
;
		}
		public  Flowable CheckDefinitionEnd (Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!((exp) == (Compound.nil))) {
				return  KStream.theEmptyStream;
			} else
			return cframe;
		}
		/// <summary>
		/// Continuation entry point: the label numbers given to GenericInternalFunction and
		/// GenericPromise in this class select a case here, and state holds the values captured at
		/// creation, in order. Labels 27, 28, 31, 32 and 33 adjoin the head of arg, a match frame,
		/// to the closure environment and run a rule body. The other labels resume a matcher with
		/// arg as the frame, or continue a condition chain with arg as the value. A label with no
		/// case returns null.
		/// </summary>
		public override Flowable call (int label, object[] state, Sexp arg)
		{
			Flowable resultAux1 = null;
			switch (label) {
			// InternalFunction.addjoinresult is a static slot written here and passed straight on.
			// The environment comes from the closure, not from state.
			case 33: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
 resultAux1 = CompleteSegmentMatch(InternalFunction.addjoinresult, (Globals) state[0]); 
			break;
			case 32: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
 resultAux1 = InstallCoreDefinitions(InternalFunction.addjoinresult, (Globals) state[0]); 
			break;
			case 31: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
 resultAux1 = ComposeListBuilder(InternalFunction.addjoinresult, (Globals) state[0]); 
			break;
			// Label 30, from ApplyRepeatedMatch, binds Rest to the elements after the string
			// element.
			case 30: resultAux1 = BindSegmentStart((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			// Promise labels 29, 25, 22, 11 and 6 resume a shortest-first scan one element past
			// the previous solution, starting from the frame saved before the segment binding.
			case 29: resultAux1 = MatchSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
			case 28: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
 resultAux1 = BuildPairAccumulator(InternalFunction.addjoinresult, (Globals) state[0]); 
			break;
			case 27: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
 resultAux1 = DefineTopLevelBindings(InternalFunction.addjoinresult, (Globals) state[0]); 
			break;
			case 26: resultAux1 = MatchSequenceHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			case 25: resultAux1 = MatchExpressionTail(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
			case 24: resultAux1 = BindExpressionRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			case 23: resultAux1 = MatchExpressionList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			case 22: resultAux1 = MatchTypedSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
			case 21: resultAux1 = BindTypedRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			// Label 20 filters the frame through the guard and then, through label 19, binds Decl
			// to the element kept in state[0]. Label 19 is given the closure env.
			case 20: Flowable resultAux2 = MatchRawExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
resultAux1 = resultAux2.flatmap(new GenericInternalFunction(this, 19, new System.Object[] { (Sexp) state[0], env, (Globals) state[2] })); 
			break;
			case 19: resultAux1 = BindRawExpression((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			// Label 18 returns the stored match for a non-FALSE guard value and the empty stream
			// for FALSE.
			case 18: if (!((arg) == (Globals.FALSE))) {
				resultAux1 = (Flowable) state[0];
			} else {
				return  KStream.theEmptyStream;
			}
			break;
			// Labels 17 to 15, labels 5 and 4, and labels 2 and 1 are links of the three
			// short-circuit condition chains; arg is the value of the previous condition.
			case 17: resultAux1 = NegateCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
			case 16: resultAux1 = AssertCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
			case 15: resultAux1 = ReturnFalseCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
			case 14: resultAux1 = MatchAlternative((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
			case 13: resultAux1 = MatchAlternativeSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			// Label 12 is the consumed alternative of the optional AmpWithEvents element: the flag
			// is TRUE and matching continues after the element.
			case 12: resultAux1 = BindOrderedHead(new Compound(Globals.TRUE, ((Compound) state[0]).cdr), (Frame) arg, (Environment) state[1], (Globals) state[2]);
			break;
			case 11: resultAux1 = BindEnvironmentSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
			// Labels 10, 9, 8, 7, 13, 23 and 0 continue a greedy prefix loop with one frame from
			// an item that gave several solutions.
			case 10: resultAux1 = BindCompoundSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			case 9: resultAux1 = BindCompoundSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			case 8: resultAux1 = BindCompoundLoop((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			case 7: resultAux1 = BindLoopSegment((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			case 6: resultAux1 = BindAltSegment(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
			break;
			case 5: resultAux1 = RequireTrueCondition(arg, (Environment) state[0], (Globals) state[1]);
			break;
			case 4: resultAux1 = ReturnFalseIfNotTrue(arg, (Environment) state[0], (Globals) state[1]);
			break;
			// Label 3 is the deferred AmpObject test of CheckDefinedSymbol.
			case 3: resultAux1 = MatchDefinedItem((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
			break;
			case 2: resultAux1 = RequireTrueGuard(arg, (Environment) state[0], (Globals) state[1]);
			break;
			case 1: resultAux1 = ReturnFalseGuard(arg, (Environment) state[0], (Globals) state[1]);
			break;
			case 0: resultAux1 = MatchDefinitionSequence((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
			break;
			}
			return resultAux1;
		}
		
		/// <summary>
		/// Selects the rule that apply runs; apply handles ids 0 to 6, and InstallCoreDefinitions
		/// creates ids 3, 4 and 5.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only the id and the base environment are kept.
		/// </summary>
		public MatcherClosure(int cid, Environment env, Globals globals): base (env)
{
closureid = cid;
}
		/// <summary>
		/// Runs the head match of the selected rule on args. On a match, when exp is not
		/// SymbolCatalog.CallXOperator, only the first frame is used and the body runs directly.
		/// With CallXOperator, every frame goes through a flatmap continuation, so each solution
		/// runs the body. Rules 1 and 3 use the first frame in both cases. An id outside 0 to 6
		/// returns null.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultAux = null;
			Flowable resultAux1 = null;
			switch (closureid) {
			case 5: resultAux1 = MatchFirstOfCompound(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
if (!((exp) == (SymbolCatalog.CallXOperator))) {
					resultAux = ComposeListBuilder(env.adjoin((Frame) resultAux1.getHead()), globals);
				} else {
					resultAux = resultAux1.flatmap(new GenericInternalFunction(this, 31, new System.Object[] { globals }));
				}
			}
			break;
			case 4: resultAux1 = MatchSingleItem(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
if (!((exp) == (SymbolCatalog.CallXOperator))) {
					resultAux = BuildPairAccumulator(env.adjoin((Frame) resultAux1.getHead()), globals);
				} else {
					resultAux = resultAux1.flatmap(new GenericInternalFunction(this, 28, new System.Object[] { globals }));
				}
			}
			break;
			case 3: resultAux1 = CheckEmptySegment(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
resultAux = EmptyListResult(env.adjoin((Frame) resultAux1.getHead()), globals);
			}
			break;
			case 6: resultAux1 = StartSegmentMatch(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
if (!((exp) == (SymbolCatalog.CallXOperator))) {
					resultAux = CompleteSegmentMatch(env.adjoin((Frame) resultAux1.getHead()), globals);
				} else {
					resultAux = resultAux1.flatmap(new GenericInternalFunction(this, 33, new System.Object[] { globals }));
				}
			}
			break;
			case 2: resultAux1 = MatchFirstItem(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
if (!((exp) == (SymbolCatalog.CallXOperator))) {
					resultAux = InstallCoreDefinitions(env.adjoin((Frame) resultAux1.getHead()), globals);
				} else {
					resultAux = resultAux1.flatmap(new GenericInternalFunction(this, 32, new System.Object[] { globals }));
				}
			}
			break;
			case 1: resultAux1 = BindSingleElement(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
resultAux = EvaluateWithFrame(env.adjoin((Frame) resultAux1.getHead()), globals);
			}
			break;
			case 0: resultAux1 = MatchSequenceList(args, env, globals);
			if (!(resultAux1 == KStream.theEmptyStream)) {
if (!((exp) == (SymbolCatalog.CallXOperator))) {
					resultAux = DefineTopLevelBindings(env.adjoin((Frame) resultAux1.getHead()), globals);
				} else {
					resultAux = resultAux1.flatmap(new GenericInternalFunction(this, 27, new System.Object[] { globals }));
				}
			}
			break;
			}
			// No match: CallXOperator gives the empty stream, a SymbolAtom exp is returned as the
			// result, and any other exp raises OutOfTheLanguageException.
			if ((resultAux1) == (KStream.theEmptyStream)) {
			if ((exp) != (SymbolCatalog.CallXOperator)) {
				if (exp is SymbolAtom) {
					resultAux = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			} else {
				resultAux = KStream.theEmptyStream;
			}
			}
			return resultAux;
		}
		
		/// <summary>
		/// Creates a closure with the same id over the given environment; globals is passed as null
		/// because the constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
			return new MatcherClosure(closureid,env, null);
		}
		
	}
}
