/*
 * Runs the bodies of four interpreted functions, chosen by closureid: apply binds the call's
 * arguments to named variables, runs the matching body in env extended by that frame, and falls
 * back on the call operator when the arguments do not fit. Id 1 defines ScalarType, Result and
 * TargetType, then may map an id-2 closure over Types. Each id-2 call resolves one Type, records
 * the first resolved type in ScalarType, and sets Result to FALSE on a type it cannot resolve or
 * an incompatible one. Keyword-form matching uses lazy streams of frames whose deferred steps
 * re-enter this object through call with a numeric label.
 */
namespace TyperCorrector
{
	using System;
	using Zenletia.Kablok.Runtime;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;

	/// <summary>
	/// Each instance carries a closureid that picks which of four bodies apply runs, plus the
	/// environment handed to ClosureAtom; getcopy rebuilds it with the same id over another
	/// environment.
	/// </summary>
	[Serializable()]
    
    public class InterpreterClosure : ClosureAtom
	{
		
		/// <summary>
		/// Accepts exactly two arguments, binding the first to Type1 and the second to Type2 in a
		/// fresh frame. For args (a b) the frame holds Type1=a and Type2=b; any other count gives
		/// the empty stream, which apply treats as a failed match.
		/// </summary>
		public  Flowable BindTwoArguments(Compound exp,Environment env,Globals globals) {
		Frame rib = PairFrame.nil  ;
		{
		if ((exp.Length() == 2)) {
		rib = rib.addBinding(new Binding(SymbolCatalog.Type1, ((Flowable)exp.car))) ;
		exp = exp.cdr  ;
		rib = rib.addBinding(new Binding(SymbolCatalog.Type2, ((Flowable)exp.car))) ;
		exp = exp.cdr  ;
		return rib ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Body of closure id 3: calls the IsEqual function found in env with Type1 and Type2 as a
		 /// two-element argument list and returns its answer unchanged.
		 /// </summary>
		 public  Flowable ApplyBoundPair(Environment env,Globals globals) {
		 return env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Type1).crossCons(env.lookupVariable(SymbolCatalog.Type2).crossCons(((Flowable)Compound.nil))), null, globals) ;
		 }
		/// <summary>
		/// The test passes only when exp is non-empty and its cdr is nil, that is, exactly one
		/// argument: (t) binds Types=t, while () or (t u) give the empty stream.
		/// </summary>
		public  Flowable BindSingleArgument(Compound exp,Environment env,Globals globals) {
		Frame rib = PairFrame.nil  ;
		{
		if (!((exp == Compound.nil) || !((exp.cdr) == Compound.nil))) {
		rib = rib.addBinding(new Binding(SymbolCatalog.Types, ((Flowable)exp.car))) ;
		return rib ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Body of closure id 1. ScalarType starts as nil and Result as TRUE; ReduceAndCollect
		 /// later builds its id-2 closures over this same env, so they read and overwrite these
		 /// two. TargetType is ResolveMultiType applied to an atom from ComAtomTable and to Types
		 /// after RemoveTheCategory drops TcatScalar. Each define is forced so it takes effect
		 /// before the next step reads it.
		 /// </summary>
		 public  Flowable RunIterativeBlock(Environment env,Globals globals) {
		( env.defineVariable(SymbolCatalog.ScalarType, ((Flowable)Compound.nil))).forceAllSolutions() ;
		( env.defineVariable(SymbolCatalog.Result, Globals.TRUE)).forceAllSolutions() ;
		( env.defineVariable(SymbolCatalog.TargetType, env.lookupVariable(SymbolCatalog.ResolveMultiType).apply(((Sexp)ComAtomTable.EmptyString).crossCons(env.lookupVariable(SymbolCatalog.RemoveTheCategory).apply(((Sexp)SymbolCatalog.TcatScalar).crossCons(env.lookupVariable(SymbolCatalog.Types).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions() ;
		{Flowable noPendingSolution;
		// noPendingSolution is TRUE only when TargetType matches none of the five keyword forms
		// tried by HasPendingSolution.
		if (!((object)HasPendingSolution(env,globals).getHead() == (object)Globals.FALSE)) {
		noPendingSolution = Globals.FALSE ;
		}
		else {
		noPendingSolution = Globals.TRUE ;
		}
		Flowable mustCollect;
		// mustCollect is TRUE only when there is no pending solution and SegmentIncludes answers
		// FALSE for Types against LastCheckedTypesForAvoidingOverflow. A call whose Types is
		// already on that list skips the mapping and returns Result as the TRUE defined above.
		if (!((object)noPendingSolution.getHead() == (object)Globals.FALSE)) {
		if (!((object)env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.Types).crossCons(env.lookupVariable(SymbolCatalog.LastCheckedTypesForAvoidingOverflow).crossCons(((Flowable)Compound.nil))), null, globals).getHead() == (object)Globals.FALSE)) {
		mustCollect = Globals.FALSE ;
		}
		else {
		mustCollect = Globals.TRUE ;
		}}
		else {
		mustCollect = Globals.FALSE ;
		}
		(((object)mustCollect.getHead() == (object)Globals.FALSE) ? Globals.TRUE : ReduceAndCollect(env,globals)).forceAllSolutions() ;
		// Result is still TRUE unless an id-2 call made during the mapping set it to FALSE.
		return env.lookupVariable(SymbolCatalog.Result) ;
		}}
		
		 /// <summary>
		 /// Starts from a nil frame on the head of TargetType and returns TRUE when the stream it
		 /// gets back is not the empty stream; the frames of the match are not kept.
		 /// </summary>
		 public  Flowable HasPendingSolution(Environment env,Globals globals) {
		{var candidates = ChainCandidateStream((env.lookupVariable(SymbolCatalog.TargetType).getHead()), PairFrame.nil, env, globals);
		if (!((candidates) == KStream.theEmptyStream)) {
		return Globals.TRUE ;
		}
		else {
		return Globals.FALSE ;
		
		}}
		}
		
		/// <summary>
		/// Tries the KeywordVariant form eagerly and interleaves a promise with label 10, which
		/// goes through call to chain the KeywordObject, KeywordUnresolved, KeywordEmpty and
		/// KeywordNothing forms in that order, each deferred behind the one before. fail only
		/// carries cframe into the promise.
		/// </summary>
		public  Flowable ChainCandidateStream(Sexp exp,Frame cframe,Environment env,Globals globals) {
		Frame fail = cframe  ;
		/*work around cframe's redundancy in C#*/
		Flowable stream = null ;
		stream = MatchEpsilonHead(exp,cframe,env,globals) ;
		return stream.interleave(new GenericPromise(this, 10, exp, fail, env, globals)) ;
		}
		
		 /// <summary>
		 /// Reached from call label 7, the last link of the candidate chain.
		 /// </summary>
		 public  Flowable ResolveAlphaForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
		return MatchAlphaHead(exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Reached from call label 8, before label 7 is tried.
		 /// </summary>
		 public  Flowable ResolveBetaForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
		return MatchBetaHead(exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Reached from call label 9.
		 /// </summary>
		 public  Flowable ResolveGammaForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
		return MatchGammaHead(exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Reached from call label 10, the first deferred link after the KeywordVariant form.
		 /// </summary>
		 public  Flowable ResolveDeltaForm(Sexp exp,Frame cframe,Environment env,Globals globals) {
		return MatchDeltaHead(exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// When wfeFunctorCheckExpression accepts exp as a KeywordNothing form, the cdr of its
		 /// result, the argument list, goes to CheckAlphaEnd; otherwise there is no match.
		 /// </summary>
		 public  Flowable MatchAlphaHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordNothing);
		if (wfeCheck != null) {
		return CheckAlphaEnd(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Succeeds with the unchanged frame only for an empty argument list, so the form must
		 /// take no arguments; a form with any argument gives the empty stream.
		 /// </summary>
		 public  Flowable CheckAlphaEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Same shape as MatchAlphaHead, for the KeywordEmpty form.
		 /// </summary>
		 public  Flowable MatchBetaHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordEmpty);
		if (wfeCheck != null) {
		return CheckBetaEnd(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Zero arguments required, as in CheckAlphaEnd.
		 /// </summary>
		 public  Flowable CheckBetaEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Same shape as MatchAlphaHead, for the KeywordUnresolved form.
		 /// </summary>
		 public  Flowable MatchGammaHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordUnresolved);
		if (wfeCheck != null) {
		return CheckGammaEnd(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 public  Flowable CheckGammaEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Same shape as MatchAlphaHead, for the KeywordObject form.
		 /// </summary>
		 public  Flowable MatchDeltaHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordObject);
		if (wfeCheck != null) {
		return CheckDeltaEnd(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 public  Flowable CheckDeltaEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Same shape as MatchAlphaHead, for the KeywordVariant form, the one ChainCandidateStream
		 /// tries first.
		 /// </summary>
		 public  Flowable MatchEpsilonHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordVariant);
		if (wfeCheck != null) {
		return CheckEpsilonEnd(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 public  Flowable CheckEpsilonEnd(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Runs only from RunIterativeBlock when mustCollect is TRUE.
		 /// </summary>
		 public  Flowable ReduceAndCollect(Environment env,Globals globals) {
		// The list is then replaced by Segment applied to the old list with Types appended as one
		// more element, so (a) and Types t give Segment of (a t). MapSegment then runs a new id-2
		// closure over this env on Types; both results are forced so the effects happen in that
		// order.
		var previousChecked = env.lookupVariable(SymbolCatalog.LastCheckedTypesForAvoidingOverflow);
		( env.setVariable(SymbolCatalog.LastCheckedTypesForAvoidingOverflow, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LastCheckedTypesForAvoidingOverflow).crossAppend(env.lookupVariable(SymbolCatalog.Types).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions() ;
		( env.lookupVariable(SymbolCatalog.MapSegment).apply((new InterpreterClosure(2, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.Types).crossCons(((Flowable)Compound.nil))), null, globals)).forceAllSolutions() ;
		// Restoring the previous list afterwards makes the guard cover only the time while this mapping is
		// running, so checking the same Types later is not blocked.
		return env.setVariable(SymbolCatalog.LastCheckedTypesForAvoidingOverflow, previousChecked) ;
		}
		
		/// <summary>
		/// Exactly one argument, bound to Type; any other count gives the empty stream.
		/// </summary>
		public  Flowable BindTemplateArgument(Compound exp,Environment env,Globals globals) {
		Frame rib = PairFrame.nil  ;
		{
		if (!((exp == Compound.nil) || !((exp.cdr) == Compound.nil))) {
		rib = rib.addBinding(new Binding(SymbolCatalog.Type, ((Flowable)exp.car))) ;
		return rib ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Body of closure id 2. After ResolveGoalSolutions has resolved Type and possibly set
		 /// ScalarType, IsCompatibleScalarTypes compares ScalarType with Type. A FALSE answer sets
		 /// Result to FALSE; otherwise TRUE is returned and Result keeps its value.
		 /// </summary>
		 public  Flowable ProcessPendingGoal(Environment env,Globals globals) {
		ResolveGoalSolutions(env,globals).forceAllSolutions() ;
		{Flowable incompatible;
		// incompatible is TRUE only when the compatibility check answers FALSE.
		if (!((object)env.lookupVariable(SymbolCatalog.IsCompatibleScalarTypes).apply(env.lookupVariable(SymbolCatalog.ScalarType).crossCons(env.lookupVariable(SymbolCatalog.Type).crossCons(((Flowable)Compound.nil))), null, globals).getHead() == (object)Globals.FALSE)) {
		incompatible = Globals.FALSE ;
		}
		else {
		incompatible = Globals.TRUE ;
		}return ((object)incompatible.getHead() == (object)Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.Result, Globals.FALSE);
		}
		}
		
		 /// <summary>
		 /// Tries two cases on the head of Type, in order: a value of type CorrectorVbScalarType
		 /// goes to ContinueGoalSearch; a KeywordClass form, or a KeywordInstance form whose first
		 /// argument is a KeywordClass form, goes to AdvanceGoalCursor. Only the first frame of
		 /// each stream is used.
		 /// </summary>
		 public  Flowable ResolveGoalSolutions(Environment env,Globals globals) {
		var typeHead = env.lookupVariable(SymbolCatalog.Type).getHead();
		var rib = PairFrame.nil  ;
		{var solutions = RequireNonAtomic(typeHead,PairFrame.nil,env,globals);
		if (!((solutions) == KStream.theEmptyStream)) {
		// The frame is empty here, because RequireNonAtomic passes its nil start frame through
		// unchanged.
		env = env.adjoin((Frame)solutions.getHead());
		return ContinueGoalSearch(env,globals) ;
		}
		else {
		// rib is still the nil frame.
		solutions = ChainSolutionStream(typeHead,rib,env,globals);
		if (!((solutions) == KStream.theEmptyStream)) {
		// Adjoining the first frame makes TheClass, bound to the matched Class form, visible to
		// AdvanceGoalCursor.
		env = env.adjoin((Frame)solutions.getHead());
		return AdvanceGoalCursor(env,globals) ;
		}
		else {
		// Neither case matched, so this Type cannot be resolved and Result becomes FALSE.
		solutions = PairFrame.nil ;
		env = env.adjoin((Frame)solutions.getHead());
		return env.setVariable(SymbolCatalog.Result, Globals.FALSE) ;
		
		}}}
		}
		
		 /// <summary>
		 /// Takes the Value of Type through MUtils.the_sexecuting and compares it with
		 /// Rest(Bottom(), Bottom()), built by calling the functions bound to those keywords.
		 /// </summary>
		 public  Flowable AdvanceGoalCursor(Environment env,Globals globals) {
		{Flowable isNotRest;
		if (!((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.Value, env.lookupVariable(SymbolCatalog.Type)).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordRest).apply((env.lookupVariable(SymbolCatalog.KeywordBottom).apply(((Compound)Compound.nil), null, globals)).crossCons((env.lookupVariable(SymbolCatalog.KeywordBottom).apply(((Compound)Compound.nil), null, globals)).crossCons(((Flowable)Compound.nil))), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).getHead() == (object)Globals.FALSE)) {
		isNotRest = Globals.FALSE ;
		}
		else {
		isNotRest = Globals.TRUE ;
		}
		// Short-circuit: the comparison with Empty() is made only when the Rest comparison failed.
		// Type is replaced by ResolveType of the Value only when it equals neither; otherwise Type
		// is left as it is.
		Flowable mustResolve;
		if (!((object)isNotRest.getHead() == (object)Globals.FALSE)) {
		if (!((object)env.lookupVariable(SymbolCatalog.IsEqual).apply(MUtils.the_sexecuting(SymbolCatalog.Value, env.lookupVariable(SymbolCatalog.Type)).apply(((Compound)Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.KeywordEmpty).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals).getHead() == (object)Globals.FALSE)) {
		mustResolve = Globals.FALSE ;
		}
		else {
		mustResolve = Globals.TRUE ;
		}}
		else {
		mustResolve = Globals.FALSE ;
		}
		(((object)mustResolve.getHead() == (object)Globals.FALSE) ? Globals.TRUE : env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.ResolveType).apply(MUtils.the_sexecuting(SymbolCatalog.Value, env.lookupVariable(SymbolCatalog.Type)).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil)), null, globals))).forceAllSolutions() ;
		// ScalarType is set only while IsNull still reports it as null. The first type any id-2
		// call resolves becomes ScalarType, and later ones are only checked against it in
		// ProcessPendingGoal.
		if (((env.lookupVariable(SymbolCatalog.IsNull).apply((env.lookupVariable(SymbolCatalog.ScalarType).crossCons(((Flowable)Compound.nil))), null, globals).getHead() == Globals.FALSE)))
		return Globals.TRUE;
		else
		return env.setVariable(SymbolCatalog.ScalarType, env.lookupVariable(SymbolCatalog.Type));
		}}
		
		 /// <summary>
		 /// Tries the bare KeywordClass form first and interleaves a promise with label 6 for the
		 /// KeywordInstance form; both branches end by binding TheClass to a Class form.
		 /// </summary>
		 public  Flowable ChainSolutionStream(Sexp exp,Frame cframe,Environment env,Globals globals) {
		var fail = cframe  ;
		/*work around cframe's redundancy in C#*/
		Flowable stream = null ;
		stream = EvaluateBodyHead(exp,cframe,env,globals) ;
		return stream.interleave(new GenericPromise(this, 6, exp, fail, env, globals)) ;
		}
		
		 public  Flowable ResolveSolutionTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
		return MatchSolutionHead(exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Accepts a KeywordInstance form and hands its argument list on.
		 /// </summary>
		 public  Flowable MatchSolutionHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordInstance);
		if (wfeCheck != null) {
		return ExpandSolutionClauses(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// An Instance form needs at least one argument, and the first must itself be a
		 /// KeywordClass form, which binds TheClass. Each frame then goes with the remaining
		 /// arguments to label 5, ScanClauseSequence. For example, Instance(Class(x), y) yields a
		 /// frame with TheClass bound to Class(x).
		 /// </summary>
		 public  Flowable ExpandSolutionClauses(Compound exp,Frame cframe,Environment env,Globals globals) {
		if (!((exp == Compound.nil))) {
		return EvaluateClauseHead(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 5, exp.cdr, env, globals)) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Starts the scan with iseg set to the whole list.
		 /// </summary>
		 public  Flowable ScanClauseSequence(Compound exp,Frame cframe,Environment env,Globals globals) {
		return ScanClauseSequenceWithSeed(exp,exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Walks the arguments, checking each with KeepFrameUnchanged. While a step gives a single
		 /// frame the loop goes on with it; a stream of several frames would be continued frame by
		 /// frame through label 4 with the rest of the list. Reaching the end returns cframe
		 /// through FinishClauseScan.
		 /// </summary>
		 public  Flowable ScanClauseSequenceWithSeed(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		Flowable rib = null  ;
		var lframe = cframe  ;
		while (((exp != Compound.nil))) {
		{rib = KeepFrameUnchanged(exp.car,lframe,env,globals);
		if (!((rib) == KStream.theEmptyStream)) {
		exp = exp.cdr;
		/*work around singleton in C#*/
		if ((rib.isSingletonStream())) {
		lframe = ((Frame)rib.getHead());
		}
		else {

		return rib.flatmap(new GenericInternalFunction(this, 4, exp, iseg, env, globals)) ;
		}}
		else {
		return FinishClauseScan(exp,cframe,env,globals) ;
		}}}
		return FinishClauseScan(exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Accepts every argument, so no argument ends the scan early.
		 /// </summary>
		 public  Flowable KeepFrameUnchanged(Sexp exp,Frame cframe,Environment env,Globals globals) { return cframe ; }
		
		 /// <summary>
		 /// Succeeds only once the whole list has been consumed.
		 /// </summary>
		 public  Flowable FinishClauseScan(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Matches a KeywordClass form and, for each frame, binds TheClass to exp through label 3.
		 /// </summary>
		 public  Flowable EvaluateClauseHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		Flowable stream = null ;
		stream = MatchClauseHead(exp,cframe,env,globals) ;
		return stream.flatmap(new GenericInternalFunction(this, 3, exp, env, globals)) ;
		}
		
		 /// <summary>
		 /// Binds TheClass to the whole Class form, not just its arguments.
		 /// </summary>
		 public  Flowable ExtendFrameWithBinding(Sexp exp,Frame cframe,Environment env,Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.TheClass, ((Flowable)exp))) ;
		return cframe ;
		}
		
		 public  Flowable MatchClauseHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordClass);
		if (wfeCheck != null) {
		return CheckClauseTail(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Starts ScanClauseBody with iseg set to the whole argument list.
		 /// </summary>
		 public  Flowable CheckClauseTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		return ScanClauseBody(exp,exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Same loop as ScanClauseSequenceWithSeed, continuing through label 2 when a step gives
		 /// more than one frame.
		 /// </summary>
		 public  Flowable ScanClauseBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		Flowable rib = null  ;
		var lframe = cframe  ;
		while (((exp != Compound.nil))) {
		{rib = KeepFrameIdentity(exp.car,lframe,env,globals);
		if (!((rib) == KStream.theEmptyStream)) {
		exp = exp.cdr;
		/*work around singleton in C#*/
		if ((rib.isSingletonStream())) {
		lframe = ((Frame)rib.getHead());
		}
		else {

		return rib.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals)) ;
		}}
		else {
		return FinishClauseBody(exp,cframe,env,globals) ;
		}}}
		return FinishClauseBody(exp,cframe,env,globals) ;
		}
		
		 public  Flowable KeepFrameIdentity(Sexp exp,Frame cframe,Environment env,Globals globals) { return cframe ; }
		
		 public  Flowable FinishClauseBody(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Same binding as ExtendFrameWithBinding, reached through label 1 for the bare Class
		 /// form.
		 /// </summary>
		 public  Flowable ExtendFrameWithPair(Sexp exp,Frame cframe,Environment env,Globals globals) {
		cframe = cframe.addBinding(new Binding(SymbolCatalog.TheClass, ((Flowable)exp))) ;
		return cframe ;
		}
		
		 /// <summary>
		 /// Matches a KeywordClass form and binds TheClass to exp through label 1.
		 /// </summary>
		 public  Flowable EvaluateBodyHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		Flowable stream = null ;
		stream = MatchBodyHead(exp,cframe,env,globals) ;
		return stream.flatmap(new GenericInternalFunction(this, 1, exp, env, globals)) ;
		}
		
		 public  Flowable MatchBodyHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
		{var wfeCheck = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) SymbolCatalog.KeywordClass);
		if (wfeCheck != null) {
		return CheckBodyTail(((Compound)wfeCheck).cdr,cframe,env,globals) ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 public  Flowable CheckBodyTail(Compound exp,Frame cframe,Environment env,Globals globals) {
		return ScanBodyForms(exp,exp,cframe,env,globals) ;
		}
		
		 /// <summary>
		 /// Same loop as ScanClauseSequenceWithSeed, continuing through label 0 when a step gives
		 /// more than one frame.
		 /// </summary>
		 public  Flowable ScanBodyForms(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
		Flowable rib = null  ;
		var lframe = cframe  ;
		while (((exp != Compound.nil))) {
		{rib = KeepBodyFrame(exp.car,lframe,env,globals);
		if (!((rib) == KStream.theEmptyStream)) {
		exp = exp.cdr;
		/*work around singleton in C#*/
		if ((rib.isSingletonStream())) {
		lframe = ((Frame)rib.getHead());
		}
		else {

		return rib.flatmap(new GenericInternalFunction(this, 0, exp, iseg, env, globals)) ;
		}}
		else {
		return FinishBodyForms(exp,cframe,env,globals) ;
		}}}
		return FinishBodyForms(exp,cframe,env,globals) ;
		}
		
		 public  Flowable KeepBodyFrame(Sexp exp,Frame cframe,Environment env,Globals globals) { return cframe ; }
		
		 public  Flowable FinishBodyForms(Compound exp,Frame cframe,Environment env,Globals globals) {
		if ((exp == Compound.nil)) {
		return cframe ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		
		 /// <summary>
		 /// Scalar case: Type is replaced by ResolveType of itself and then recorded in ScalarType
		 /// if that is still null, as in AdvanceGoalCursor.
		 /// </summary>
		 public  Flowable ContinueGoalSearch(Environment env,Globals globals) {
		( env.setVariable(SymbolCatalog.Type, env.lookupVariable(SymbolCatalog.ResolveType).apply((env.lookupVariable(SymbolCatalog.Type).crossCons(((Flowable)Compound.nil))), null, globals))).forceAllSolutions() ;
		if (((env.lookupVariable(SymbolCatalog.IsNull).apply((env.lookupVariable(SymbolCatalog.ScalarType).crossCons(((Flowable)Compound.nil))), null, globals).getHead() == Globals.FALSE)))
		return Globals.TRUE;
		else
		return env.setVariable(SymbolCatalog.ScalarType, env.lookupVariable(SymbolCatalog.Type));
		}
		
		 /// <summary>
		 /// Passes cframe through when AMHelper.isType reports that expr is of type
		 /// CorrectorVbScalarType, and gives the empty stream otherwise.
		 /// </summary>
		 public  Flowable RequireNonAtomic(Sexp expr,Frame cframe,Environment env,Globals globals) {
		if (!(AMHelper.isType(SymbolCatalog.CorrectorVbScalarType, expr, env, globals))) {
		return KStream.theEmptyStream ;
		}
		else {
		return cframe ;
		
		}}
		
		 /// <summary>
		 /// Exactly one argument, bound to S; any other count gives the empty stream.
		 /// </summary>
		 public  Flowable MatchPredicateArgument(Compound exp,Environment env,Globals globals) {
		Frame rib = PairFrame.nil  ;
		{
		if (!((exp == Compound.nil) || !((exp.cdr) == Compound.nil))) {
		rib = rib.addBinding(new Binding(SymbolCatalog.S, ((Flowable)exp.car))) ;
		return rib ;
		}
		else {
		return KStream.theEmptyStream ;
		
		}}
		}
		
		 /// <summary>
		 /// Body of closure id 0: calls GetAllSameStrength with S and the result of calling Segment
		 /// with no arguments.
		 /// </summary>
		 public  Flowable ProjectPredicateCall(Environment env,Globals globals) {
		return env.lookupVariable(SymbolCatalog.GetAllSameStrength).apply(env.lookupVariable(SymbolCatalog.S).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(((Compound)Compound.nil), null, globals).crossCons(((Flowable)Compound.nil))), null, globals) ;
		}
		
		
		/// <summary>
		/// Resumes deferred steps. Promises, labels 10 to 6, take exp, frame, env and globals from
		/// state. Flatmap functions, labels 5 to 0, take the current frame as arg and the remaining
		/// list, seed list, env and globals from state. Labels 10, 9 and 8 each interleave the next
		/// label's promise, so candidates come in Object, Unresolved, Empty, Nothing order.
		/// </summary>
		public  override Flowable call(int label,object[] state,Sexp arg) { 
		Flowable result = null;
		switch(label) { 
		case 10:
		result = ResolveDeltaForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 9, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
		break;
		case 9:
		result = ResolveGammaForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
		break;
		case 8:
		result = ResolveBetaForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
		break;
		case 7: result = 
		ResolveAlphaForm((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
		;
		break;
		case 6: result = 
		ResolveSolutionTail((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])
		;
		break;
		case 5: result = 
		ScanClauseSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2])
		;
		break;
		case 4: result = 
		ScanClauseSequenceWithSeed((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3])
		;
		break;
		case 3: result = 
		ExtendFrameWithBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2])
		;
		break;
		case 2: result = 
		ScanClauseBody((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3])
		;
		break;
		case 1: result = 
		ExtendFrameWithPair((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2])
		;
		break;
		case 0: result = 
		ScanBodyForms((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3])
		;
		break;
		}
		return result;
		}
		
		
		
		/* main method to trigger a closure */
		
		public int closureid = 0;
		/// <summary>
		/// Only cid and env are kept, env through ClosureAtom; globals is not stored.
		/// </summary>
		public InterpreterClosure(int cid,Environment env,Globals globals) : base(env) {
		this.closureid = cid;
		}
		
		/// <summary>
		/// Binds args for the chosen closureid and, on success, runs that body in env extended by
		/// the bound frame.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals){
		Flowable result = null;
		Flowable done = null;
		switch(closureid){
		
		/* BindTemplateArgument */
		case 2:
		done = BindTemplateArgument(args,env,globals);
		if (!((done) == KStream.theEmptyStream)) {
		result = ProcessPendingGoal(env.adjoin((Frame)done.getHead()),globals) ;
		 }
		break;
		
		/* BindTwoArguments */
		case 3:
		done = BindTwoArguments(args,env,globals);
		if (!((done) == KStream.theEmptyStream)) {
		result = ApplyBoundPair(env.adjoin((Frame)done.getHead()),globals) ;
		 }
		break;
		
		/* BindSingleArgument */
		case 1:
		done = BindSingleArgument(args,env,globals);
		if (!((done) == KStream.theEmptyStream)) {
		result = RunIterativeBlock(env.adjoin((Frame)done.getHead()),globals) ;
		 }
		break;
		
		/* MatchPredicateArgument */
		case 0:
		done = MatchPredicateArgument(args,env,globals);
		if (!((done) == KStream.theEmptyStream)) {
		result = ProjectPredicateCall(env.adjoin((Frame)done.getHead()),globals) ;
		 }
		break;
		}
		// The arguments did not fit: the result is the empty stream when exp is CallXOperator, exp
		// itself when it is any other symbol, and an OutOfTheLanguageException for anything else.
		if(done == KStream.theEmptyStream) {
		if(exp == SymbolCatalog.CallXOperator )
		result = KStream.theEmptyStream;
		else if(exp is SymbolAtom)
		result = exp;
		else throw new OutOfTheLanguageException(exp);
		}
		return result;
		}
		/// <summary>
		/// Keeps the same id over the given env; passing null for globals has no effect, since the
		/// constructor does not keep it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env){
		return new InterpreterClosure(closureid, env, null);
}}}
