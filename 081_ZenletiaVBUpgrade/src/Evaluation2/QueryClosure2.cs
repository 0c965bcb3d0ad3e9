/*
 * Four closure bodies, chosen by closureid in apply, build qualified name strings and type
 * descriptions by pattern matching over s-expressions. Each body first matches its argument list
 * with a chain of matcher methods. A matcher returns a Frame of bindings on success, or
 * KStream.theEmptyStream on failure. The body then runs in the closure environment adjoined with
 * the first frame; when exp is CallXOperator, the frames go through a flatmap instead. Matchers
 * pass control to each other through call: a numeric label picks a flatmap continuation
 * (GenericInternalFunction) or a deferred interleave alternative (GenericPromise), and the
 * arguments they need travel in the state array. Bodies keep intermediate values as environment
 * variables such as Temp, Res and DefaultProp, and call helper functions looked up there, such as
 * NullP, StringAppend and GetFullyQualifiedName.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
	using Zenletia.Kablok.Runtime.evaluator;

	using Zenletia.Kablok.Runtime.evaluator.environments;
	
	using Zenletia.Kablok.Runtime.evaluator.streams;
	
	using Zenletia.Kablok.Runtime.exceptions;
	
	using Zenletia.Kablok.Runtime.matcher;
	
	using Zenletia.Kablok.Runtime.parser.sexpressions;

	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	using Zenletia.Kablok.Runtime.utils;

	[System.Serializable()]
	public class QueryClosure2:ClosureAtom{
		/// <summary>
		/// Matches an argument list of exactly one element and binds that element to TypeName in a
		/// fresh frame. Zero, two or more arguments give the empty stream, so apply falls back to
		/// its no-match handling.
		/// </summary>
		public Flowable BindTypeNameArgument(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			// The negated test accepts only a non-nil list whose cdr is nil, that is, exactly one
			// argument; the same test recurs in the other one-argument matchers below.
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.TypeName, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Temp is defined here as nil first, and the three query steps that follow only call
		/// setVariable on it.
		/// </summary>
		public Flowable BeginQuery(Environment env, Globals globals){
			((Sexp)(env.defineVariable(SymbolCatalog.Temp, (Flowable)Compound.nil))).forceAllSolutions();
			return EvaluateQueryHead(env, globals);
		}
		/// <summary>
		/// First of four lookup steps tried in order: this one, user types in EvaluateQueryTail,
		/// library types in EvaluateQueryRest, then the dummy-to-original table in ResolveRuleBody.
		/// Each step stores its answer in Temp and ends the chain as soon as NullP reports Temp
		/// non-null.
		/// </summary>
		public Flowable EvaluateQueryHead(Environment env, Globals globals){
			// Each step works in a child Environment of the one it receives.
			env=new Environment(env);
			// formCheck is FALSE outside design mode; in design mode it is the result of EqualP
			// between TypeName and FormTypeAtom.
			Flowable formCheck=env.lookupVariable(SymbolCatalog.IsDesignMode).getHead()==Globals.FALSE ? (Flowable)Globals.FALSE : env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((Sexp)WellKnownAtoms.FormTypeAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
			// The flatmap through label 19 (EvaluateIfTruthy) turns formCheck into an or: a truthy
			// formCheck passes through, and a FALSE one is replaced by EqualP of CurrentModuleName
			// and TypeName. Only when both are false is GetTypeInfoFromClass applied to TypeName;
			// otherwise Temp becomes nil and the chain moves on. Example: in design mode with
			// TypeName equal to FormTypeAtom, Temp is nil and EvaluateQueryTail runs.
			env.setVariable(SymbolCatalog.Temp, formCheck.flatmap(new GenericInternalFunction(this, 19, new object[]{env, globals})).getHead()==Globals.FALSE ? env.lookupVariable(SymbolCatalog.GetTypeInfoFromClass).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons((Flowable)Compound.nil), (Flowable)null, globals) : (Flowable)Compound.nil).forceAllSolutions();
			// A non-null Temp is the answer; a null one hands control to the next step.
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE ? (Flowable)env.lookupVariable(SymbolCatalog.Temp) : EvaluateQueryTail(env, globals);
		}
		/// <summary>
		/// Second step: stores the user-type lookup from EvaluateAuxiliaryGoal in Temp and falls
		/// through to EvaluateQueryRest only when that result is null.
		/// </summary>
		public Flowable EvaluateQueryTail(Environment env, Globals globals){
			env=new Environment(env);
			env.setVariable(SymbolCatalog.Temp, EvaluateAuxiliaryGoal(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE ? (Flowable)env.lookupVariable(SymbolCatalog.Temp) : EvaluateQueryRest(env, globals);
		}
		/// <summary>
		/// Third step: same shape, using the library-type lookup of EvaluateLookupGoal and falling
		/// through to ResolveRuleBody on a null result.
		/// </summary>
		public Flowable EvaluateQueryRest(Environment env, Globals globals){
			env=new Environment(env);
			env.setVariable(SymbolCatalog.Temp, EvaluateLookupGoal(env, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.Temp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE ? (Flowable)env.lookupVariable(SymbolCatalog.Temp) : ResolveRuleBody(env, globals);
		}
		/// <summary>
		/// Last step: looks TypeName up in DummyToOriginalTypeTable with Gethash. A nil entry ends
		/// the chain with nil; otherwise the entry is bound to OriginalType and ExpandRuleBody
		/// builds the answer from it.
		/// </summary>
		public Flowable ResolveRuleBody(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.Gethash).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.DummyToOriginalTypeTable).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable result=null;
			// RequireNilExpression succeeds only for nil, so a missing table entry returns nil
			// here.
			if(!((result=RequireNilExpression(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)){
				return Compound.nil;
			}
			else{
				if(!((result=AddMarkerBinding(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)){
					// Adjoining the first frame makes OriginalType visible to ExpandRuleBody.
					env=env.adjoin((Frame)(object)result.getHead());
					return ExpandRuleBody(env, globals);
				}
				else{
					// Raised with MatchCaseBangAtom when no case of this match applies; the other
					// MatchCaseBangAtom throws below follow the same rule.
					throw new OutOfTheLanguageException((Flowable)WellKnownAtoms.MatchCaseBangAtom);
				}
			}
		}
		/// <summary>
		/// Fetches the type info of OriginalType. When it has the form (Bag string rest...) and the
		/// string contains DotAtom, it is rebuilt with the part after the last DotAtom replaced by
		/// TypeName. Any other type info is returned unchanged through the X binding.
		/// </summary>
		public Flowable ExpandRuleBody(Environment env, Globals globals){
			Sexp exp=env.lookupVariable(SymbolCatalog.GetTypeInfo).apply(env.lookupVariable(SymbolCatalog.OriginalType).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			if(!((result=MatchHeadExpression(exp, cframe, env, globals))==KStream.theEmptyStream)){
				env=env.adjoin((Frame)(object)result.getHead());
				// The result is Bag applied to StringAppend of String(LeftSideOnly followed by
				// DotAtom) and TypeName, followed by the elements of Rest. Example: for a first
				// string with characters a, DotAtom, b, DotAtom, c and TypeName T, LeftSideOnly
				// covers a DotAtom b, so the new first element is the string a DotAtom b DotAtom
				// followed by T, and the other Bag elements are carried over.
				return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.LeftSideOnly).crossAppend(((Sexp)WellKnownAtoms.DotAtom).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals);
			}
			else{
				// Fallback case: binds the whole type info to X and returns it.
				if(!((result=AddContinuationBinding(exp, PairFrame.nil, env, globals))==KStream.theEmptyStream)){
					env=env.adjoin((Frame)(object)result.getHead());
					return env.lookupVariable(SymbolCatalog.X);
				}
				else{
					throw new OutOfTheLanguageException((Flowable)WellKnownAtoms.MatchCaseBangAtom);
				}
			}
		}
		/// <summary>
		/// Binds expr to X in the given frame; used as the catch-all case of ExpandRuleBody.
		/// </summary>
		public Flowable AddContinuationBinding(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null unless exp is headed by the given functor (Bag
		/// here); on success, the cdr of the returned compound is the argument list that is matched
		/// next. Every Match...Expression method in this class follows the same convention.
		/// </summary>
		public Flowable MatchHeadExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)))==null))){
				return MatchClauseList(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires at least one argument. The first must match MatchStringClause, then label 22
		/// binds all remaining arguments to Rest in each resulting frame. An empty argument list
		/// fails.
		/// </summary>
		public Flowable MatchClauseList(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil)){
				return MatchStringClause(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds Rest to a SegmentAtom running from exp to the end of the list, so Rest takes every
		/// remaining argument, including none.
		/// </summary>
		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindSegmentBinding(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Only a StringAtom matches; toCharList turns it into a list of characters, which
		/// MatchCharSequence splits.
		/// </summary>
		public Flowable MatchStringClause(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is StringAtom){
				return MatchCharSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the split with an empty left segment: both ends of the segment begin at the first
		/// character.
		/// </summary>
		public Flowable MatchCharSegment(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchCharSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds LeftSideOnly as a prefix ending just before a DotAtom that has no further DotAtom
		/// after it. marker is a SegmentAtom from iseg to exp whose end moves with exp on each loop
		/// turn. Example: for a, DotAtom, b, DotAtom, c, the try at the first DotAtom fails because
		/// b is followed by another DotAtom; the try at the second succeeds with LeftSideOnly = a
		/// DotAtom b and RightSide = c. Characters without any DotAtom give the empty stream.
		/// </summary>
		public Flowable MatchCharSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Frame prev=cframe;
			Flowable result=null;
			SegmentAtom marker=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.LeftSideOnly, (Flowable)marker));
			while(!(exp==Compound.nil)){
				if(!((result=SkipLeadingElement(exp, cframe, env, globals))==KStream.theEmptyStream)){
					// On the first success, the frame found is returned first, and the
					// GenericPromise with label 21 restarts the scan one element further on as a
					// deferred interleave alternative. It starts from prev, the frame without this
					// LeftSideOnly binding.
					return result.interleave(new GenericPromise(this, 21, new object[]{exp, iseg, prev, env, globals}));
				}
				// Not a usable split point: extend the left segment by one element and move on.
				exp=exp.cdr;
				marker.setEnd(exp);
			}
			// At the end of the list, SkipLeadingElement on nil yields the empty stream.
			return SkipLeadingElement(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only when the current element is DotAtom; that element is consumed, and the
		/// characters after it go to MatchElementSequence as RightSide.
		/// </summary>
		public Flowable SkipLeadingElement(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!exp.car.equalp((Sexp)WellKnownAtoms.DotAtom))){
				exp=exp.cdr;
			}
			else{
				return KStream.theEmptyStream;
			}
			return MatchElementSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RightSide to the characters after the split point and accepts the match only if
		/// none of them is DotAtom. Each element is checked against the frame prev. A DotAtom
		/// element ends the loop early at FinishSequence, which fails because the list is not yet
		/// exhausted. An empty tail matches with an empty RightSide.
		/// </summary>
		public Flowable MatchElementSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable result=null;
			Frame prev=cframe;
			SegmentAtom marker=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.RightSide, (Flowable)marker));
			while(!(exp==Compound.nil)){
				if((result=MatchElementOrEnd(exp.car, prev, env, globals))==KStream.theEmptyStream){
					return FinishSequence(exp, cframe, env, globals);
				}
				exp=exp.cdr;
				// A singleton result is carried on as prev. A result with several frames is
				// continued per frame through label 20 with the remaining elements.
				if(result.isSingletonStream()){
					prev=(Frame)(object)result.getHead();
				}
				else{
					return result.flatmap(new GenericInternalFunction(this, 20, new object[]{exp, iseg, env, globals}));
				}
				marker.setEnd(exp);
			}
			return FinishSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts MatchLiteralElement: fails on DotAtom and returns the frame unchanged for any
		/// other element.
		/// </summary>
		public Flowable MatchElementOrEnd(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(MatchLiteralElement(exp, cframe, env, globals)==KStream.theEmptyStream)){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Accepts only when the whole list has been consumed.
		/// </summary>
		public Flowable FinishSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp==Compound.nil){
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when exp is equalp to DotAtom.
		/// </summary>
		public Flowable MatchLiteralElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(exp.equalp((Sexp)WellKnownAtoms.DotAtom))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Binds the table entry to OriginalType for ExpandRuleBody.
		/// </summary>
		public Flowable AddMarkerBinding(Sexp expr, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolCatalog.OriginalType, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// Matches only nil, returning the frame untouched.
		/// </summary>
		public Flowable RequireNilExpression(Sexp expr, Frame cframe, Environment env, Globals globals){
			if(!(expr==Compound.nil)){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Looks TypeName up in LibraryTypes with GethashMultPair. nil gives nil, which lets
		/// EvaluateQueryRest move on. An (Epair module definition) entry gives Bag applied to
		/// Module, Definition and TRUE. Any other shape raises OutOfTheLanguageException.
		/// </summary>
		public Flowable EvaluateLookupGoal(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.GethashMultPair).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.LibraryTypes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			if(!((result=RequireEmptyList(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)){
				return Compound.nil;
			}
			else{
				if(!((result=MatchPatternExpression(expr, cframe, env, globals))==KStream.theEmptyStream)){
					env=env.adjoin((Frame)(object)result.getHead());
					return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.Definition).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				}
				else{
					throw new OutOfTheLanguageException((Flowable)WellKnownAtoms.MatchCaseBangAtom);
				}
			}
		}
		/// <summary>
		/// Accepts (Epair ...) and passes its arguments to BindPairArguments.
		/// </summary>
		public Flowable MatchPatternExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)))==null))){
				return BindPairArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments, bound in order to Module and Definition; any other length
		/// fails.
		/// </summary>
		public Flowable BindPairArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Module, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Definition, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Nil-only match that forms the first case of EvaluateLookupGoal.
		/// </summary>
		public Flowable RequireEmptyList(Sexp expr, Frame cframe, Environment env, Globals globals){
			if(!(expr==Compound.nil)){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Same lookup as EvaluateLookupGoal but over UserTypes, so user entries are consulted
		/// before library entries in the query chain.
		/// </summary>
		public Flowable EvaluateAuxiliaryGoal(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.GethashMultPair).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(env.lookupVariable(SymbolCatalog.UserTypes).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			if(!((result=RequireNilTail(expr, PairFrame.nil, env, globals))==KStream.theEmptyStream)){
				return Compound.nil;
			}
			else{
				if(!((result=MatchAuxiliaryPattern(expr, cframe, env, globals))==KStream.theEmptyStream)){
					env=env.adjoin((Frame)(object)result.getHead());
					return env.lookupVariable(SymbolCatalog.Bag).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.Definition).crossCons(((Sexp)Globals.TRUE).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
				}
				else{
					throw new OutOfTheLanguageException((Flowable)WellKnownAtoms.MatchCaseBangAtom);
				}
			}
		}
		/// <summary>
		/// Accepts (Epair ...) entries of UserTypes.
		/// </summary>
		public Flowable MatchAuxiliaryPattern(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)))==null))){
				return BindPairClause(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly two arguments, bound to Module and Definition; a list of one or three fails.
		/// </summary>
		public Flowable BindPairClause(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length()==2){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Module, (Flowable)exp.car));
				exp=exp.cdr;
				cframe=cframe.addBinding(new Binding(SymbolCatalog.Definition, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Nil-only match for the first case of EvaluateAuxiliaryGoal.
		/// </summary>
		public Flowable RequireNilTail(Sexp expr, Frame cframe, Environment env, Globals globals){
			if(!(expr==Compound.nil)){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Continuation for label 19, computing the or of the design-mode check with EqualP of
		/// CurrentModuleName and TypeName. A symbolic value cannot be decided and raises
		/// UnknownErrorException. FALSE evaluates the second comparison and reduces it through
		/// label 18. Any other value is returned as it is.
		/// </summary>
		public Flowable EvaluateIfTruthy(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg==Globals.FALSE){
				return env.lookupVariable(SymbolCatalog.EqualP).apply(env.lookupVariable(SymbolCatalog.CurrentModuleName).crossCons(env.lookupVariable(SymbolCatalog.TypeName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 18, new object[]{env, globals}));
			}
			else{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 18: returns FALSE or the given value, rejecting a symbolic value
		/// the same way EvaluateIfTruthy does.
		/// </summary>
		public Flowable ReduceConditionalValue(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg==Globals.FALSE){
				return Globals.FALSE;
			}
			else{
				return arg;
			}
		}
		/// <summary>
		/// Argument matcher for closure 2. The single argument must be (AmpDot (AmpId q) (AmpId
		/// name)), where q is VbAtom, VbaAtom, VbRunAtom or StdoleNamespaceAtom. The resulting
		/// frame binds IdName to name and IdExp to the whole (AmpId name) form.
		/// </summary>
		public Flowable EvaluateSequenceHead(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				return MatchLeadingExpression(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the AmpDot functor and hands its arguments on.
		/// </summary>
		public Flowable MatchLeadingExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)))==null))){
				return EvaluateRemainingForms(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// MatchApplyExpression checks the first AmpDot argument; label 16 then requires exactly
		/// one further argument and matches it with EvaluateSingleForm. An empty list fails.
		/// </summary>
		public Flowable EvaluateRemainingForms(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil)){
				return MatchApplyExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 16, new object[]{exp.cdr, env, globals}));
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one element must remain; EvaluateFormWithState matches it.
		/// </summary>
		public Flowable EvaluateSingleForm(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				return EvaluateFormWithState(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches (AmpId name) and, through label 15, binds IdExp to the whole exp rather than
		/// just its arguments. This works because exp is saved in the state array before
		/// MatchCallExpression reassigns its own parameter.
		/// </summary>
		public Flowable EvaluateFormWithState(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchCallExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 15, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds IdExp, which InvokeTopLevelGoal passes to GetFullyQualifiedName.
		/// </summary>
		public Flowable AddQuotedBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolCatalog.IdExp, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// (AmpId name) with one argument, which BindCallArguments binds to IdName.
		/// </summary>
		public Flowable MatchCallExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)))==null))){
				return BindCallArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Exactly one argument, which becomes IdName.
		/// </summary>
		public Flowable BindCallArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// (AmpId q) with exactly one argument, which must be one of four known atoms.
		/// </summary>
		public Flowable MatchApplyExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)))==null))){
				return BindApplyArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// One argument only; it goes on to the atom alternatives.
		/// </summary>
		public Flowable BindApplyArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				return InterleaveApplyResult(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the atoms as alternatives: VbAtom now, then VbaAtom, VbRunAtom and
		/// StdoleNamespaceAtom through promises 14, 13 and 12, each against the same frame prev. An
		/// atom equal to none of them gives the empty stream.
		/// </summary>
		public Flowable InterleaveApplyResult(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame prev=cframe;
			return MatchQuoteExpression(exp, cframe, env, globals).interleave(new GenericPromise(this, 14, new object[]{exp, prev, env, globals}));
		}
		/// <summary>
		/// Succeeds only for StdoleNamespaceAtom, the last alternative (promise 12).
		/// </summary>
		public Flowable MatchAtomExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(exp.equalp((Sexp)WellKnownAtoms.StdoleNamespaceAtom))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Succeeds only for VbRunAtom (promise 13).
		/// </summary>
		public Flowable MatchSymbolExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(exp.equalp((Sexp)WellKnownAtoms.VbRunAtom))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Succeeds only for VbaAtom (promise 14).
		/// </summary>
		public Flowable MatchNumberExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(exp.equalp((Sexp)WellKnownAtoms.VbaAtom))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Succeeds only for VbAtom, the first alternative tried.
		/// </summary>
		public Flowable MatchQuoteExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(exp.equalp((Sexp)WellKnownAtoms.VbAtom))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Body of closure 2: returns GetFullyQualifiedName applied to IdExp.
		/// </summary>
		public Flowable InvokeTopLevelGoal(Environment env, Globals globals){
			return env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.IdExp).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 1. It takes one argument of the form (AmpDot left (AmpId
		/// name)), binding LeftSide to left, IdName to name and, through label 10, DotExpression to
		/// the whole form.
		/// </summary>
		public Flowable EvaluateTopForm(Compound exp, Environment env, Globals globals){
			Frame cframe=PairFrame.nil;
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				return EvaluateExpressionList(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateExpressionList(Sexp exp, Frame cframe, Environment env, Globals globals){
			return EvaluateFormHead(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Binds DotExpression, the expression whose type EvaluateMainQuery asks for.
		/// </summary>
		public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolCatalog.DotExpression, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// The AmpDot functor is required; its arguments go to BindFirstPairArgument.
		/// </summary>
		public Flowable EvaluateFormHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)))==null))){
				return BindFirstPairArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs exactly two arguments. The first is bound to LeftSide, and the second, the only
		/// one left, must be (AmpId name). Zero arguments fail before any binding is made; one or
		/// three fail at the second test.
		/// </summary>
		public Flowable BindFirstPairArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil)){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.LeftSide, (Flowable)exp.car));
				exp=exp.cdr;
			}
			else{
				return KStream.theEmptyStream;
			}
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				return MatchSecondaryExpression(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// (AmpId name) with a single argument.
		/// </summary>
		public Flowable MatchSecondaryExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)))==null))){
				return BindSingletonArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds that single argument to IdName.
		/// </summary>
		public Flowable BindSingletonArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of closure 1. Res starts as EmptyStringAtom, and DotExpType is the type of
		/// DotExpression from the GetType entry of GlobalSymbolTable. A resolved type makes Res the
		/// DotExpression formatted by FormatExpression; an (AmpUnresolvedType) or nil type lets
		/// EvaluateNegation build Res from LeftSide and IdName. The leftmost part of Res is then
		/// fully qualified and spliced back in by BuildResultAnswer.
		/// </summary>
		public Flowable EvaluateMainQuery(Environment env, Globals globals){
			((Sexp)(env.defineVariable(SymbolCatalog.Res, (Flowable)WellKnownAtoms.EmptyStringAtom))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.DotExpType, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.DotExpression).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			// CheckQueryHolds is TRUE for an unresolved or nil type, which selects
			// EvaluateNegation; FALSE selects GetExpr on FormatExpression.
			env.setVariable(SymbolCatalog.Res, CheckQueryHolds(env, globals).getHead()==Globals.FALSE ? (Flowable)MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.DotExpression).crossCons((Flowable)Compound.nil), (Flowable)null, globals) : EvaluateNegation(env, globals)).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.MostLeftSide, env.lookupVariable(SymbolCatalog.GetLastLeftSide).apply(env.lookupVariable(SymbolCatalog.Res).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.ExpandedMostLeftSide, env.lookupVariable(SymbolCatalog.GetFullyQualifiedName).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.MostLeftSide).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			// MostLeftSide and ExpandedMostLeftSide, defined above from Res with GetLastLeftSide
			// and with GetFullyQualifiedName of AmpId applied to MostLeftSide, must exist before
			// BuildResultAnswer reads them.
			return BuildResultAnswer(env, globals);
		}
		/// <summary>
		/// If Res is a string containing DotAtom, everything before its first DotAtom is replaced
		/// by ExpandedMostLeftSide, joined by DotStringAtom to the characters after that DotAtom.
		/// Example: for a, DotAtom, b, DotAtom, c, the result is ExpandedMostLeftSide,
		/// DotStringAtom, then the string of b DotAtom c. A non-string Res, or one without DotAtom,
		/// is returned unchanged.
		/// </summary>
		public Flowable BuildResultAnswer(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.Res).getHead();
			Flowable result=null;
			Frame cframe=PairFrame.nil;
			if(!((result=MatchStringForm(expr, cframe, env, globals))==KStream.theEmptyStream)){
				env=env.adjoin((Frame)(object)result.getHead());
				return env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ExpandedMostLeftSide).crossCons(((Sexp)WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.String).apply(env.lookupVariable(SymbolCatalog.Rest).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
			}
			else{
				// No match: adjoin an empty frame and return Res as computed.
				result=PairFrame.nil;
				env=env.adjoin((Frame)(object)result.getHead());
				return env.lookupVariable(SymbolCatalog.Res);
			}
		}
		/// <summary>
		/// Only a StringAtom is split; its character list goes to MatchCharSequenceTail.
		/// </summary>
		public Flowable MatchStringForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(exp is StringAtom){
				return MatchCharForm(((StringAtom)exp).toCharList(), cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchCharForm(Compound exp, Frame cframe, Environment env, Globals globals){
			return MatchCharSequenceTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans from the left for the first DotAtom: LeftSideOnly grows over every other element,
		/// and the first DotAtom ends the scan in MatchElementTail. A list with no DotAtom reaches
		/// the end and fails there. Unlike MatchCharSequence, no later split point is tried as an
		/// alternative.
		/// </summary>
		public Flowable MatchCharSequenceTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable result=null;
			Frame prev=cframe;
			SegmentAtom marker=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.LeftSideOnly, (Flowable)marker));
			while(!(exp==Compound.nil)){
				if((result=MatchFrameElement(exp.car, prev, env, globals))==KStream.theEmptyStream){
					return MatchElementTail(exp, cframe, env, globals);
				}
				exp=exp.cdr;
				if(result.isSingletonStream()){
					prev=(Frame)(object)result.getHead();
				}
				else{
					// A result with several frames would be continued per frame through label 9
					// with the remaining elements.
					return result.flatmap(new GenericInternalFunction(this, 9, new object[]{exp, iseg, env, globals}));
				}
				marker.setEnd(exp);
			}
			return MatchElementTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Inverts RequireEqualSymbol: DotAtom fails, and any other element passes with the frame
		/// unchanged.
		/// </summary>
		public Flowable MatchFrameElement(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((RequireEqualSymbol(exp, cframe, env, globals)==KStream.theEmptyStream))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Consumes the DotAtom at the split point and binds everything after it as Rest; at the
		/// end of the list it fails.
		/// </summary>
		public Flowable MatchElementTail(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!exp.car.equalp((Sexp)WellKnownAtoms.DotAtom))){
				exp=exp.cdr;
			}
			else{
				return KStream.theEmptyStream;
			}
			return MatchPairSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// IdentityFrame accepts every element, so the loop runs to the end and Rest covers the
		/// whole tail, even an empty one.
		/// </summary>
		public Flowable MatchPairSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			Flowable result=null;
			Frame prev=cframe;
			SegmentAtom marker=new SegmentAtom(iseg, exp);
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Rest, (Flowable)marker));
			while(!(exp==Compound.nil)){
				if((result=IdentityFrame(exp.car, prev, env, globals))==KStream.theEmptyStream){
					return FinishPairSequence(exp, cframe, env, globals);
				}
				exp=exp.cdr;
				if(result.isSingletonStream()){
					prev=(Frame)(object)result.getHead();
				}
				else{
					return result.flatmap(new GenericInternalFunction(this, 8, new object[]{exp, iseg, env, globals}));
				}
				marker.setEnd(exp);
			}
			return FinishPairSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts any element.
		/// </summary>
		public Flowable IdentityFrame(Sexp exp, Frame cframe, Environment env, Globals globals){
			return cframe;
		}
		/// <summary>
		/// Accepts only an exhausted list, which is where the loop above ends.
		/// </summary>
		public Flowable FinishPairSequence(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp==Compound.nil){
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for an element equalp to DotAtom.
		/// </summary>
		public Flowable RequireEqualSymbol(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(exp.equalp((Sexp)WellKnownAtoms.DotAtom))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// TRUE when DotExpType is (AmpUnresolvedType) with no arguments or is nil, FALSE
		/// otherwise; only whether the match stream is empty is tested.
		/// </summary>
		public Flowable CheckQueryHolds(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.DotExpType).getHead();
			Frame cframe=PairFrame.nil;
			if(!((ProbeQueryResult(expr, cframe, env, globals))==KStream.theEmptyStream)){
				return Globals.TRUE;
			}
			else{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// The unresolved-type form is tried first, and nil (promise 7) is the alternative.
		/// </summary>
		public Flowable ProbeQueryResult(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame prev=cframe;
			return MatchQueryHead(exp, cframe, env, globals).interleave(new GenericPromise(this, 7, new object[]{exp, prev, env, globals}));
		}
		/// <summary>
		/// Nil-only alternative reached through label 7.
		/// </summary>
		public Flowable RequireNilQuery(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp==Compound.nil))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// (AmpUnresolvedType) must carry no arguments; FinishQueryHead checks this.
		/// </summary>
		public Flowable MatchQueryHead(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpUnresolvedType)))==null))){
				return FinishQueryHead(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishQueryHead(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((exp==Compound.nil))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// Builds a name string for an expression whose type is unresolved. ExpandedName is
		/// GetDefaultPropAllSourcesUntilMemberPresent over LeftSide and AmpId applied to IdName.
		/// When ExpandedName is non-null, the result is ExpandedName, DotStringAtom and IdName
		/// joined by StringAppend; when it is null, the LeftSide formatted by FormatExpression
		/// takes its place.
		/// </summary>
		public Flowable EvaluateNegation(Environment env, Globals globals){
			((Sexp)(env.defineVariable(SymbolCatalog.ExpandedName, env.lookupVariable(SymbolCatalog.GetDefaultPropAllSourcesUntilMemberPresent).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.IdName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.ExpandedName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE ? (Flowable)env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.ExpandedName).crossCons(((Sexp)WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.StringAppend).apply(MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.LeftSide).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)WellKnownAtoms.DotStringAtom).crossCons(env.lookupVariable(SymbolCatalog.IdName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Argument matcher for closure 0, which takes two arguments (obj memb). obj must be an
		/// AmpId form, an AmpDot form or a bare (AmpMe); it is bound whole to Obj, with R or S
		/// bound to its arguments. memb must be (AmpId name); it is bound whole to Memb, with name
		/// bound to IdName. No arguments give the empty stream.
		/// </summary>
		public Flowable EvaluateConjunction(Compound exp, Environment env, Globals globals){
			PairFrame cframe=PairFrame.nil;
			if(!((exp==Compound.nil))){
				return InterleaveGoalList(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Label 5: exactly one argument must remain after obj.
		/// </summary>
		public Flowable MatchConjunctionHead(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				return InterleaveConjunction(exp.car, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches memb and, through label 4, binds the whole memb to Memb.
		/// </summary>
		public Flowable InterleaveConjunction(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchAssertionExpression(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Memb keeps the full (AmpId name) form for EvaluateNegatedGoal.
		/// </summary>
		public Flowable AddAssertionBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Memb, (Flowable)exp));
			return cframe;
		}
		public Flowable MatchAssertionExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)))==null))){
				return BindAssertionArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindAssertionArgument(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
				cframe=cframe.addBinding(new Binding(SymbolCatalog.IdName, (Flowable)exp.car));
				return cframe;
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches obj against the three shapes, then label 3 binds the whole obj to Obj in each
		/// resulting frame.
		/// </summary>
		public Flowable InterleaveGoalList(Sexp exp, Frame cframe, Environment env, Globals globals){
			return InterleaveAlternatives(exp, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp, env, globals}));
		}
		/// <summary>
		/// Obj holds obj unchanged for the GetType call in EvaluateRuleBodyGoals.
		/// </summary>
		public Flowable AddPredicateBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe=cframe.addBinding(new Binding(SymbolCatalog.Obj, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Order of alternatives: AmpId first, then AmpDot through promise 2, then (AmpMe) through
		/// promise 1, all from the same starting frame.
		/// </summary>
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame prev=cframe;
			return MatchRuleExpression(exp, cframe, env, globals).interleave(new GenericPromise(this, 2, new object[]{exp, prev, env, globals}));
		}
		public Flowable MatchPredicateAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchAlternativeExpression(exp, cframe, env, globals);
		}
		public Flowable MatchPredicateForm(Sexp exp, Frame cframe, Environment env, Globals globals){
			return MatchDisjunctionExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// (AmpMe) with no arguments.
		/// </summary>
		public Flowable MatchAlternativeExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpMe)))==null))){
				return FinishAlternativeList(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable FinishAlternativeList(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((exp==Compound.nil))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// (AmpDot ...) with any arguments, collected in S.
		/// </summary>
		public Flowable MatchDisjunctionExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)))==null))){
				return BindDisjunctionArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindDisjunctionArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindSegmentForm(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// S takes the whole argument list as one segment.
		/// </summary>
		public Flowable BindSegmentForm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// (AmpId ...) with any arguments, collected in R.
		/// </summary>
		public Flowable MatchRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)))==null))){
				return BindRuleArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindRuleArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Body of closure 0. It finds the type of Obj; only an (AmpType ...) result gets a
		/// complete name through GetCompleteName, and any other result leaves the complete name
		/// nil. A non-null complete name is passed to GetDefaultPropAllSources to get DefaultProp.
		/// Without a default property the answer is nil; with one, EvaluateNegatedGoal continues.
		/// </summary>
		public Flowable EvaluateRuleBodyGoals(Environment env, Globals globals){
			((Sexp)(env.defineVariable(SymbolCatalog.LeftSideTypeJoined, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			((Sexp)(env.defineVariable(SymbolCatalog.LeftSideTypeCompleteNameJoined, ProbeFrameResult(env, globals).getHead()==Globals.FALSE ? (Flowable)Compound.nil : MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.LeftSideTypeJoined).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			Flowable hasCompleteName;
			// hasCompleteName is TRUE exactly when NullP reports the complete name as non-null.
			if(env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.LeftSideTypeCompleteNameJoined).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()!=Globals.FALSE){
				hasCompleteName=Globals.FALSE;
			}
			else{
				hasCompleteName=Globals.TRUE;
			}
			((Sexp)(env.defineVariable(SymbolCatalog.DefaultProp, hasCompleteName.getHead()==Globals.FALSE ? (Flowable)Compound.nil : env.lookupVariable(SymbolCatalog.GetDefaultPropAllSources).apply(env.lookupVariable(SymbolCatalog.LeftSideTypeCompleteNameJoined).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			Flowable hasDefaultProp;
			// hasDefaultProp is TRUE exactly when NullP reports DefaultProp as non-null.
			if(env.lookupVariable(SymbolCatalog.NullP).apply(env.lookupVariable(SymbolCatalog.DefaultProp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()!=Globals.FALSE){
				hasDefaultProp=Globals.FALSE;
			}
			else{
				hasDefaultProp=Globals.TRUE;
			}
			return hasDefaultProp.getHead()==Globals.FALSE ? (Flowable)Compound.nil : EvaluateNegatedGoal(env, globals);
		}
		/// <summary>
		/// Uses the AmpDot and AmpId functions to form Obj dotted with DefaultProp, then dotted
		/// with Memb (the member reached through the default property), and stores that
		/// expression's type in ExpandedExpressionType. If the type is resolved, the result is Obj
		/// dotted with DefaultProp, formatted by FormatExpression. If the type is
		/// (AmpUnresolvedType) or nil, GetDefaultPropAllSourcesUntilMemberPresent searches from
		/// that expression for Memb.
		/// </summary>
		public Flowable EvaluateNegatedGoal(Environment env, Globals globals){
			((Sexp)(env.defineVariable(SymbolCatalog.ExpandedExpressionType, MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.DefaultProp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Memb).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)))).forceAllSolutions();
			return ProbeNegatedResult(env, globals).getHead()==Globals.FALSE ? (Flowable)MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.DefaultProp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals) : env.lookupVariable(SymbolCatalog.GetDefaultPropAllSourcesUntilMemberPresent).apply(env.lookupVariable(SymbolCatalog.AmpDot).apply(env.lookupVariable(SymbolCatalog.Obj).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(env.lookupVariable(SymbolCatalog.DefaultProp).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Memb).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}
		/// <summary>
		/// TRUE for an (AmpUnresolvedType) or nil ExpandedExpressionType; the same test as
		/// CheckQueryHolds.
		/// </summary>
		public Flowable ProbeNegatedResult(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.ExpandedExpressionType).getHead();
			PairFrame cframe=PairFrame.nil;
			if(!((MatchNegationFrame(expr, cframe, env, globals))==KStream.theEmptyStream)){
				return Globals.TRUE;
			}
			else{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// (AmpUnresolvedType) is tried first, and nil is the alternative through promise 0.
		/// </summary>
		public Flowable MatchNegationFrame(Sexp exp, Frame cframe, Environment env, Globals globals){
			Frame prev=cframe;
			return MatchNegatedExpression(exp, cframe, env, globals).interleave(new GenericPromise(this, 0, new object[]{exp, prev, env, globals}));
		}
		public Flowable RequireNilBinding(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!((exp==Compound.nil))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// (AmpUnresolvedType) without arguments.
		/// </summary>
		public Flowable MatchNegatedExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpUnresolvedType)))==null))){
				return RequireNilList(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable RequireNilList(Compound exp, Frame cframe, Environment env, Globals globals){
			if(!((exp==Compound.nil))){
				return KStream.theEmptyStream;
			}
			else{
				return cframe;
			}
		}
		/// <summary>
		/// TRUE when LeftSideTypeJoined has the AmpType functor, with any arguments bound to S.
		/// </summary>
		public Flowable ProbeFrameResult(Environment env, Globals globals){
			Sexp expr=env.lookupVariable(SymbolCatalog.LeftSideTypeJoined).getHead();
			PairFrame cframe=PairFrame.nil;
			if(!((MatchProbeExpression(expr, cframe, env, globals))==KStream.theEmptyStream)){
				return Globals.TRUE;
			}
			else{
				return Globals.FALSE;
			}
		}
		public Flowable MatchProbeExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
			if(!(((exp=(WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpType)))==null))){
				return BindProbeArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindProbeArguments(Compound exp, Frame cframe, Environment env, Globals globals){
			return BindProbeSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindProbeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){
			return cframe=cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
		}
		/// <summary>
		/// Continuation dispatcher for every label created in this class. For
		/// GenericInternalFunction labels, arg is the current element of the stream being
		/// flatmapped, usually a frame; for GenericPromise labels, the state array carries the
		/// frame prev saved when the alternative was created. The casts of state entries must match
		/// the array layouts built where each label is created.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg){
			Flowable result=null;
			switch(label){
				case 22:
					result=BindSegmentFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 21:
					// Retries the left/right split one element further along, keeping the same
					// iseg as the start of LeftSideOnly.
					result=MatchCharSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 20:
					result=MatchElementSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 19:
					result=EvaluateIfTruthy(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 18:
					result=ReduceConditionalValue(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 17:
					// Labels 17, 11 and 6 serve apply under CallXOperator. Each adjoins one frame
					// to the closure's env, stores the result in the static
					// InternalFunction.addjoinresult and runs the matching body with it.
					InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
					result=InvokeTopLevelGoal(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 16:
					result=EvaluateSingleForm((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 15:
					result=AddQuotedBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 14:
					// Labels 14 and 13 each chain the next promise, giving the order VbaAtom,
					// VbRunAtom, StdoleNamespaceAtom after VbAtom.
					result=MatchNumberExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 13, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 13:
					result=MatchSymbolExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 12, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 12:
					result=MatchAtomExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 11:
					InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
					result=EvaluateMainQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					result=AddExpressionBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					result=MatchCharSequenceTail((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 8:
					result=MatchPairSequence((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
					break;
				case 7:
					result=RequireNilQuery((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 6:
					InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
					result=EvaluateRuleBodyGoals(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 5:
					result=MatchConjunctionHead((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					result=AddAssertionBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					result=AddPredicateBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// Label 2 tries the AmpDot shape, then promises label 1 for the (AmpMe) shape.
					result=MatchPredicateForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 1:
					result=MatchPredicateAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
				case 0:
					result=RequireNilBinding((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the body in apply: 3 is the type lookup chain, 2 the qualified name of (AmpDot
		/// (AmpId q) (AmpId name)), 1 the member expression name, and 0 the default-property
		/// expansion.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// globals is not stored; only closureid and the base environment are kept.
		/// </summary>
		public QueryClosure2(int cid, Environment env, Globals globals):base(env){
			closureid=cid;
		}
		/// <summary>
		/// Matches args with the chosen argument matcher. On a match, the body runs once with the
		/// first frame, or per frame through flatmap when exp is CallXOperator (cases 0 to 2; case
		/// 3 uses the first frame in both situations). On no match, the result is the empty stream
		/// under CallXOperator, exp itself when it is a SymbolAtom, and an
		/// OutOfTheLanguageException otherwise.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals){
			Flowable result=null;
			Flowable frames=null;
			switch(closureid){
				case 3:
					frames=BindTypeNameArgument(args, env, globals);
					if(!(frames==KStream.theEmptyStream)){
						result=BeginQuery(env.adjoin((Frame)(object)frames.getHead()), globals);
					}
					break;
				case 2:
					frames=EvaluateSequenceHead(args, env, globals);
					if(!(frames==KStream.theEmptyStream)){
						if(!(exp==SymbolCatalog.CallXOperator)){
							result=InvokeTopLevelGoal(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else{
							result=frames.flatmap(new GenericInternalFunction(this, 17, new object[]{globals}));
						}
					}
					break;
				case 1:
					frames=EvaluateTopForm(args, env, globals);
					if(!(frames==KStream.theEmptyStream)){
						if(!(exp==SymbolCatalog.CallXOperator)){
							result=EvaluateMainQuery(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else{
							result=frames.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
						}
					}
					break;
				case 0:
					frames=EvaluateConjunction(args, env, globals);
					if(!(frames==KStream.theEmptyStream)){
						if(!(exp==SymbolCatalog.CallXOperator)){
							result=EvaluateRuleBodyGoals(env.adjoin((Frame)(object)frames.getHead()), globals);
						}
						else{
							result=frames.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
						}
					}
					break;
			}
			// frames is still null for a closureid outside 0 to 3; that skips this block and
			// returns null.
			if(frames==KStream.theEmptyStream){
				if(exp==SymbolCatalog.CallXOperator){
					result=KStream.theEmptyStream;
				}
				else{
					if(exp is SymbolAtom){
						result=exp;
					}
					else{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		/// <summary>
		/// A copy keeps closureid but is bound to the given environment.
		/// </summary>
		override public ClosureAtom getcopy(Environment env){
			return new QueryClosure2(closureid, env, null);
		}
	}
}
