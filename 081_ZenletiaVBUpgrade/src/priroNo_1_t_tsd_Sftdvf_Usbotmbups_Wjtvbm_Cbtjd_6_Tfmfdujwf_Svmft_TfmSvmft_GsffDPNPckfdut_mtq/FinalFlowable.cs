/*
 * Matches an argument list against one of four rule shapes, chosen by closureid, and evaluates a
 * result from the bindings found. Each matcher starts from PairFrame.nil and builds a Frame of
 * bindings or a stream of frames, and returns KStream.theEmptyStream when the shape does not fit.
 * Side conditions are checked by applying a function looked up in an environment adjoined with the
 * candidate frame; a frame is kept only when the answer is not Globals.FALSE. For closureid 1 to
 * 3, apply adjoins only the first frame to the closure environment, unless exp is
 * RuleSymbols.CallXOperator, in which case call runs the body once per frame. The nested
 * ListMatcher and SegmentMatcher scan a Dim or DimNew form for a last element that IsEqual pairs
 * with IdName. When nothing matches, apply returns the empty stream, returns a symbol exp
 * unchanged, or throws OutOfTheLanguageException.
 */
using System;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq {
		/// <summary>
		/// Closure whose closureid selects the branch apply runs. The methods between the markers
		/// are the pattern and body steps of those branches, and call resumes them from stream
		/// continuations by label.
		/// </summary>
		[System.Serializable()]
		public class FinalFlowable:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
				/* declarations of internal functions */
				
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					// Branch 3 pattern: exactly two arguments. The first is bound to Reference
					// with no check, and the second must pass BindIfMatchesType. For example, (r
					// x) with x a VbIdReference gives the frame {Reference=r, Call=x}, provided
					// the IsFunctionOrPropWithArgs test on x then succeeds.
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					// After the first argument is taken, exactly one must remain. A nil exp means
					// only one argument was given, and a non-nil cdr means three or more; both
					// fail.
					if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else{
						// The type check binds Call first, and ContinueWithMatch then runs the
						// side test in an environment that can see that binding.
						return ContinueWithMatch(BindIfMatchesType(exp.car,cframe,env,globals),env,globals);
					}
				}
				/// <summary>
				/// Filters a candidate frame by the answer of BuildMatchResult. An empty candidate
				/// fails at once, and the test is never evaluated for it.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
						// Adjoining the frame to env is what lets BuildMatchResult look up Call
						// and get the value bound above.
						res = BuildMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
						if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}else{
							// A single answer is read as a boolean. Any value other than
							// Globals.FALSE, compared by reference, keeps the whole frame; FALSE
							// drops it.
							if (res.isSingletonStream()){
								if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
									res = matchresult;
								}else{
									res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
							}else{
								// When the test yields several answers, call label 4 maps each
								// non-FALSE answer to this same frame. The frame can therefore
								// appear more than once in the result.
								res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, matchresult));
							}
						}
						return res;
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Applies the value bound to IsFunctionOrPropWithArgs to the list built by
				/// crossCons of Call's value onto nil. The result is the stream of test answers
				/// filtered by ContinueWithMatch.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env_,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return env_.lookupVariable(RuleSymbols.IsFunctionOrPropWithArgs).apply(env_.lookupVariable(RuleSymbols.Call).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				/// <summary>
				/// Binds Call to exp only when AMHelper.isType reports it as a VbIdReference. Any
				/// other expression fails with the empty stream.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIfMatchesType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.VbIdReference,exp,env,globals)){
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Call, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					return cframe;
				}
				/// <summary>
				/// Body of branch 3: once its pattern matches, the branch answers Globals.FALSE and
				/// does not read the bindings.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				/// <summary>
				/// Branch 2 pattern: exactly two arguments. The first is bound to Reference, and
				/// the second must be a CallRef form whose operands are bound as Rest.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else{
						return MatchFunctorSegment(exp.car,cframe,env,globals);
					}
				}
				/// <summary>
				/// Unwraps a CallRef form and hands the cdr of the checked form to
				/// MatchSegmentTail. A null result from wfeFunctorCheckExpression means the form
				/// does not fit, and the match fails.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.CallRef)) != null) {
						return MatchSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,globals);
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// BindSegment takes a current position and a segment start; both are the operand
				/// list here.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return BindSegment(exp,exp,cframe,env,globals);
				}
				/// <summary>
				/// Binds Rest to a SegmentAtom running from exp to Compound.nil. This step has no
				/// failure path, so a CallRef form with no operands also matches.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
					return cframe;
				}
				/// <summary>
				/// Body of branch 2: answers Globals.FALSE whenever the pattern matched.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailSegmentMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				/// <summary>
				/// Branch 1 pattern. The first argument must be an IdRef form with exactly one
				/// operand; that operand is bound to IdName and must pass the IsLocalVar test.
				/// Exactly one further argument must remain, and it is bound to Value. An empty
				/// argument list fails.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
						// flatmap calls MatchSingleElement for each frame that survived the IdRef
						// step. exp.cdr, env and globals are captured in that order, and call
						// label 1 unpacks them as state[0], state[1] and state[2].
						return MatchFunctorElement(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, exp.cdr,env,globals));
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Accepts only a one-element remainder. For (v) it binds Value to v; for () or (v
				/// w) it fails.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else{
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
						return cframe;
					}
				}
				/// <summary>
				/// Unwraps an IdRef form and passes the cdr of the checked form to
				/// MatchElementList. Any other form yields the empty stream.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,
RuleSymbols.IdRef)) != null) {
						return MatchElementList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,globals);
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				
				/// <summary>
				/// The IdRef form must carry exactly one operand. That operand is bound first, and
				/// ContinueElementMatch then tests it.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else{
						return ContinueElementMatch(BindElement(exp.car, cframe, env,globals),env,globals);
					}
				}
				/// <summary>
				/// Same filtering as ContinueWithMatch. The test here is MatchRestOfElements, and
				/// multi-valued answers go through call label 0.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueElementMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
						res = MatchRestOfElements(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
						if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
						}else{
							if (res.isSingletonStream()){
								if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
									res = matchresult;
								}else{
									res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}
							}else{
								res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
							}
						}
						return res;
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Gets a function from MUtils.the_sexecuting, using IsLocalVar and the SymbolTable
				/// value found in env_. It applies that function to a list made from the IdName
				/// value, and a non-FALSE answer keeps the frame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfElements(Zenletia.Kablok.Runtime.evaluator.environments.Environment env_,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.IsLocalVar,env_.lookupVariable(RuleSymbols.SymbolTable)).apply(env_.lookupVariable(RuleSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				}
				/// <summary>
				/// Binds IdName to the IdRef operand; this step cannot fail.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.IdName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
					return cframe;
				}
				/// <summary>
				/// Body of branch 1. apply calls it with the first frame; call label 2 calls it
				/// once per frame.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEither(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return MatchEitherPatterns(env,globals);
				}
				/// <summary>
				/// Takes the head of the CurrentSub value and tests two shapes in order: a Dim form
				/// through ListMatcher, then a DimNew form through SegmentMatcher. Either shape
				/// fits when IsEqual holds between its last element and IdName. The answer is
				/// Globals.TRUE on the first shape that yields any frame and FALSE otherwise; the
				/// frames themselves are discarded.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEitherPatterns(Zenletia.Kablok.Runtime.evaluator.environments.Environment env_,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env_.lookupVariable(RuleSymbols.CurrentSub).getHead();
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframe = null;
					Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					// Each attempt runs MatchSchArgs with a one-matcher SchMatcherFuncList
					// starting from an empty frame, then flatmaps the result through
					// SchMatcherInternalFunction with the same matcher. Only whether the stream is
					// empty decides the answer.
					if ((nextframe=new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FinalFlowable.ListMatcher(env_), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, inframe, env_, globals).flatmap(
							new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FinalFlowable.ListMatcher(env_), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, env_))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
						return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
					}else{
						// Tried only when the Dim attempt produced nothing.
						if ((nextframe=new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FinalFlowable.SegmentMatcher(env_), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, inframe, env_, globals).flatmap(
								new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new FinalFlowable.SegmentMatcher(env_), (Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)null), exp, env_))) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
						}else{
							nextframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
							return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
						}
					}
				}
				/// <summary>
				/// Branch 0 pattern: exactly two arguments, bound to Reference and Value in that
				/// order; any other Length fails. No other check is made, so every two-argument
				/// list matches.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					if (exp.Length() == 2){
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Value, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
						exp = exp.cdr;
						return cframe;
					}else{
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				/// <summary>
				/// Body of branch 0: answers Globals.FALSE.
				/// </summary>
				public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FailPairMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
					return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				/* end of internal functions */
				
				public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
					// Resumes a deferred step. label picks the step, state holds the values
					// captured when the GenericInternalFunction was built, and arg is the stream
					// element being processed.
					switch (label) {
						// Labels 0 and 4 turn one answer of a multi-valued side test into either
						// the captured frame in state[0] or nothing. The net effect keeps the
						// frame once for each non-FALSE answer.
						case 0: {
							if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
								return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
							}else{
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						// Continues MatchAllElements. arg is a frame that passed the IdRef step,
						// and state holds the remaining arguments, env and globals.
						case 1: {
							return MatchSingleElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
						}
						// Labels 2, 3 and 5 run a branch body for one match when apply got
						// CallXOperator. arg's head is the frame, env is this closure's
						// environment, and state[0] is globals.
						case 2: {
							// The adjoined environment goes through
							// InternalFunction.addjoinresult, a static member shared by every
							// user. Its value is overwritten on each such call before being passed
							// on.
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							return MatchEither(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						}
						case 3: {
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							return FailSegmentMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						}
						case 4: {
							if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
								return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
							}else{
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						case 5: {
							Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							return FailMatch(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
						}
					}
					// Any label other than 0 to 5 yields null.
					return null;
				}
				
				/// <summary>
				/// Branch selector for apply: 0 is the plain pair, 1 the IdRef element, 2 the
				/// CallRef segment, and 3 the VbIdReference pair. The constructor sets it and
				/// getcopy carries it over.
				/// </summary>
				public int closureid = 0;
				/// <summary>
				/// Only env_ reaches the base ClosureAtom; the globals argument is not kept.
				/// </summary>
				public FinalFlowable(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env_,  Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env_){
				closureid = cid;
				}
				/// <summary>
				/// Runs the branch chosen by closureid on args. For most values of exp, the body
				/// sees only the first frame of the match stream. When exp is
				/// RuleSymbols.CallXOperator, compared by reference, branches 1 to 3 instead return
				/// a stream of body answers, one per frame.
				/// </summary>
				public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnvalue = null;
				// For a closureid outside 0 to 3, no case runs and nextframe stays null. The
				// fallback below is then skipped and apply returns null.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframe = null;
				switch (closureid) 
					{
					case 0: {
						// Branch 0 always uses only the first frame, whatever exp is.
						if ((nextframe=BindPairPattern(args,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							returnvalue = FailPairMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)nextframe.getHead()), globals);
						}
						break;
					  }
					case 1: {
						if ((nextframe=MatchAllElements(args,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp != RuleSymbols.CallXOperator) {
								returnvalue = MatchEither(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)nextframe.getHead()), globals);
							}else {
								// Defers the body to call label 2 for each frame, so the result
								// holds one answer per match.
								returnvalue = nextframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, globals));
							}
						}
						break;
					  }
					case 2: {
						if ((nextframe=MatchSegmentPattern(args,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp != RuleSymbols.CallXOperator) {
								returnvalue = FailSegmentMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)nextframe.getHead()), globals);
							}else {
								returnvalue = nextframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, globals));
							}
						}
						break;
					  }
					case 3: {
						if ((nextframe=MatchPatternPair(args,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
							if (exp != RuleSymbols.CallXOperator) {
								returnvalue = FailMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)nextframe.getHead()), globals);
							}else {
								returnvalue = nextframe.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, globals));
							}
						}
						break;
					  }
					}
				// Decides the result of a failed match from exp. With CallXOperator the caller
				// gets no results, and a SymbolAtom is returned unchanged. Anything else raises
				// OutOfTheLanguageException carrying exp.
				if (nextframe == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
					if (exp == RuleSymbols.CallXOperator) {
						return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
						return exp;
					}else {
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}else {
					return returnvalue;
				}
				}
				/// <summary>
				/// Rebinds the same branch to another environment. globals is passed as null, which
				/// the constructor does not use.
				/// </summary>
				public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env_){
				return new FinalFlowable(closureid, env_, null);
				}

				/// <summary>
				/// SchMatcherFunc for a DimNew form. It binds DOne to a SegmentAtom that starts at
				/// the first operand and DimName to the last operand, and it keeps a frame only
				/// when IsEqual holds between DimName and IdName.
				/// </summary>
				[System.Serializable()]
				public class SegmentMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
						private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
						public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
							env = e;
						}
						/// <summary>
						/// Unwraps a DimNew form and scans the cdr of the checked form. Any other
						/// form yields the empty stream.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.DimNew)) != null) {
								return MatchSegmentBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,globals);
							}else{
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						/// <summary>
						/// Starts the scan with the segment start and the current cell both at the
						/// first operand.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							return MatchSegmentLoop(exp,exp,cframe,env,globals);
						}
						/// <summary>
						/// Walks the cells until MatchLastSegmentElement succeeds, which requires a
						/// one-element tail and so happens only at the last cell. DOne holds seg
						/// itself, and setEnd moves its end along with exp. For operands (a b c):
						/// the tries at (a b c) and (b c) fail and the end reaches (c); at (c),
						/// DimName is bound to c and IsEqual(c, IdName) is checked.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							// Saves the frame without DOne, so a resumed scan begins a new segment
							// rather than reusing this one.
							Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = cframe;
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframe = null;
							Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DOne, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
							while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
								if ((nextframe=MatchLastSegmentElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
									// On success the frames are interleaved with a promise (label
									// 1) that resumes at exp.cdr. After the last cell that tail is
									// nil, so the resumed scan returns the empty stream and adds
									// no frames.
									return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) nextframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, inframe, env, globals));
								}
								exp = exp.cdr;
								seg.setEnd(exp);
							}
							// Reached when no cell matched, including an empty operand list. exp
							// is nil here, so this returns the empty stream.
							return MatchLastSegmentElement(exp,cframe,env,globals);
						}
						/// <summary>
						/// Only a one-element tail can match; its element is bound to DimName and
						/// then tested.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}else{
								return ContinueSegmentMatch(BindSegmentElement(exp.car, cframe, env,globals),env,globals);
							}
						}
						/// <summary>
						/// Same filtering as FinalFlowable.ContinueWithMatch. The test is
						/// MatchRestOfSegment, and multi-valued answers go through call label 0.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSegmentMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
								res = MatchRestOfSegment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
								if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
									res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}else{
									if (res.isSingletonStream()){
										if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
											res = matchresult;
										}else{
											res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
										}
									}else{
										res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
									}
								}
								return res;
							}else{
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						/// <summary>
						/// Applies the IsEqual value to the list of DimName and IdName. IdName has
						/// to be visible through env_, because this frame binds only DOne and
						/// DimName.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env_,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							return env_.lookupVariable(RuleSymbols.IsEqual).apply(env_.lookupVariable(RuleSymbols.DimName).crossCons(env_.lookupVariable(RuleSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
						}
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DimName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
							return cframe;
						}
						/// <summary>
						/// Label 0 filters multi-valued IsEqual answers. Label 1 resumes the scan
						/// one cell past state[0], using the saved start, frame, env and globals.
						/// </summary>
						public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
							switch (label) {
								case 0: {
									if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
										return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
									}else{
										return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
									}
								}
								case 1: {
									return MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
								}
							}
							return null;
						}
						/// <summary>
						/// Matcher entry point reached through SchMatcherFuncList; it delegates to
						/// MatchSegmentForm.
						/// </summary>
						public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							return MatchSegmentForm(exp,cframe,env,globals);
						}
				}

				/// <summary>
				/// SchMatcherFunc with the same scan as SegmentMatcher, for a Dim form. It binds
				/// DOne to the segment and DimName to the last operand when IsEqual holds with
				/// IdName.
				/// </summary>
				[System.Serializable()]
				public class ListMatcher:Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
						private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
						public ListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
							env = e;
						}
						/// <summary>
						/// Unwraps a Dim form and scans the cdr of the checked form. Any other form
						/// yields the empty stream.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.Dim)) != null) {
								return MatchListBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env,globals);
							}else{
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							// The segment start and the current cell both begin at the first
							// operand.
							return MatchListLoop(exp,exp,cframe,env,globals);
						}
						/// <summary>
						/// Works like MatchSegmentLoop. seg's end follows exp through setEnd, and
						/// only the last cell can bind DimName and pass IsEqual against IdName.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							// Saves the frame without DOne for the resumed scan.
							Zenletia.Kablok.Runtime.evaluator.environments.Frame inframe = cframe;
							Zenletia.Kablok.Runtime.evaluator.streams.Flowable nextframe = null;
							Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DOne, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
							while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
								if ((nextframe=MatchLastListElement(exp,cframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
									// Interleaves the matches with a promise (label 1) that
									// resumes past this cell. At the end of the list that
									// resumption returns the empty stream.
									return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) nextframe.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, exp, iseg, inframe, env, globals));
								}
								exp = exp.cdr;
								seg.setEnd(exp);
							}
							// Reached only with exp nil, for example with no operands, so the
							// result is the empty stream.
							return MatchLastListElement(exp,cframe,env,globals);
						}
						/// <summary>
						/// Requires a one-element tail; its element becomes DimName.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastListElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}else{
								return ContinueListMatch(BindListElement(exp.car, cframe, env,globals),env,globals);
							}
						}
						/// <summary>
						/// Keeps the frame on a single non-FALSE IsEqual answer and drops it on
						/// FALSE or no answer. For several answers, label 0 keeps the frame once
						/// for each non-FALSE answer.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueListMatch(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
								Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
								res = MatchRestOfList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);
								if (res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
									res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
								}else{
									if (res.isSingletonStream()){
										if (res != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
											res = matchresult;
										}else{
											res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
										}
									}else{
										res = res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, matchresult));
									}
								}
								return res;
							}else{
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
							}
						}
						/// <summary>
						/// Tests the last Dim operand against IdName with the IsEqual value found
						/// in env_.
						/// </summary>
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env_,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							return env_.lookupVariable(RuleSymbols.IsEqual).apply(env_.lookupVariable(RuleSymbols.DimName).crossCons(env_.lookupVariable(RuleSymbols.IdName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
						}
						public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindListElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.DimName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
							return cframe;
						}
						/// <summary>
						/// Label 0 filters multi-valued IsEqual answers. Label 1 continues
						/// MatchListLoop one cell past state[0] with the saved start, frame, env
						/// and globals.
						/// </summary>
						public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
							switch (label) {
								case 0: {
									if (arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
										return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
									}else{
										return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
									}
								}
								case 1: {
									return MatchListLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3],(Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
								}
							}
							return null;
						}
						/// <summary>
						/// Matcher entry point reached through SchMatcherFuncList; it delegates to
						/// MatchListForm.
						/// </summary>
						public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals) {
							return MatchListForm(exp,cframe,env,globals);
						}
				}
		}
}
