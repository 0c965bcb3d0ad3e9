/*
 * Rule-evaluation steps of the GoalEvaluator closure, which read and write interpreter variables
 * by their SymbolCatalog names and call the functions stored in those variables through apply.
 * Pattern helpers return either a Frame of new bindings or KStream.theEmptyStream as the failure
 * marker, and callers test for that marker by reference. On success, a caller adjoins the head
 * frame to the Environment and runs the code that uses those bindings. Several methods overwrite
 * shared variables such as NewVarDecls, ArgNames, SymbDeclsToIgnore and PrevMsgs, so the order of
 * their calls matters.
 */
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
using System;

namespace TyperCorrector {

	public partial class GoalEvaluator : ClosureAtom {
		/// <summary>
		/// Runs CorrectAst on the first element of ChangedStatements, with AddSymbol and
		/// RemoveSymbol around it. Each forceAllSolutions forces a lazy stream right away, so each
		/// assignment takes effect before the next line reads it. NewVarDecls is first saved in
		/// TmpNewVarDecls and then restored near the end, so the caller's value survives the inner
		/// work.
		/// </summary>
		public Flowable ExecuteQuery(Environment env, Globals globals) {
			((Sexp)env.defineVariable(SymbolCatalog.TmpNewVarDecls, env.lookupVariable(SymbolCatalog.NewVarDecls))).forceAllSolutions();
			// NewVarDecls is replaced by the result of calling Segment with no arguments, so that
			// CorrectAst sees its own value rather than the caller's.
			env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SymbDeclsToIgnore, env.lookupVariable(SymbolCatalog.ArgNames)).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.ResultSymbName, env.lookupVariable(SymbolCatalog.PropertySymbName))).forceAllSolutions();
			// AddSymbol registers ResultSymbName here. It is paired with the RemoveSymbol call
			// whose stream is returned at the end.
			env.lookupVariable(SymbolCatalog.AddSymbol).apply(env.lookupVariable(SymbolCatalog.ResultSymbName).crossCons(Compound.nil), (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(SymbolCatalog.SubBodyVars, env.lookupVariable(SymbolCatalog.FrameOf).apply(env.lookupVariable(SymbolCatalog.SymbolWord).crossCons(Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// Calls SegmentFirst on ChangedStatements, passes that with SubBodyVars to CorrectAst,
			// and wraps the result with Segment. The result replaces ChangedStatements.
			env.setVariable(SymbolCatalog.ChangedStatements, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.CorrectAst).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.ChangedStatements).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.SubBodyVars).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SymbDeclsToIgnore, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.TmpNewVarDecls)).forceAllSolutions();
			// The RemoveSymbol stream is returned without being forced, so the caller decides when
			// it runs.
			return env.lookupVariable(SymbolCatalog.RemoveSymbol).apply(env.lookupVariable(SymbolCatalog.ResultSymbName).crossCons(Compound.nil), (Flowable)null, globals);
		}
		/// <summary>
		/// Fails when the condition is still symbolic. A condition that is the Globals.FALSE object
		/// starts a SegmentIncludes test of the AmpPrivate value against Modifiers, and internal
		/// function 13 continues each of its results. Any other constant is returned unchanged.
		/// </summary>
		public Flowable EvaluateConditional(Sexp arg, Environment env, Globals globals) {
		if ((bool)(arg.symbolicP())) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		// This is a reference comparison, so only the Globals.FALSE instance itself takes this
		// branch.
		if ((bool)((object)arg == (object)Globals.FALSE)) {
			return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(Compound.nil)), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 13, new Object[] { env, globals }));
		} else {
			return arg;
		}
		}
		/// <summary>
		/// Works like EvaluateConditional: a symbolic argument throws. A constant that is
		/// Globals.FALSE by reference yields Globals.FALSE, and any other constant comes back as it
		/// is.
		/// </summary>
		public Flowable SimplifyCondition(Sexp arg, Environment env, Globals globals) {
		if ((bool)(arg.symbolicP())) {
			throw new UnknownErrorException("Condition not reducible to constant");
		}
		
		if ((bool)((object)arg == (object)Globals.FALSE)) {
			return Globals.FALSE;
		} else {
			return arg;
		}
		}
		/// <summary>
		/// Calls ChangeArgumentDecls with eight environment values in a fixed order, keeps only the
		/// head of its result, and expects that head to have the shape of a Bag expression with
		/// four elements. On a match, the four parts become rule variables through
		/// AssignRuleVariables. Otherwise the result is nil and no variable changes.
		/// </summary>
		public Flowable ApplyRuleMatch(Environment env, Globals globals) {
		Sexp exp150 = env.lookupVariable(SymbolCatalog.ChangeArgumentDecls).apply(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.IsATypeChanged).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(env.lookupVariable(SymbolCatalog.IsBody).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(env.lookupVariable(SymbolCatalog.PropertySymbName).crossCons(env.lookupVariable(SymbolCatalog.OrigFunc).crossCons(env.lookupVariable(SymbolCatalog.IsExposedFunction).crossCons(Compound.nil)))))))), (Flowable)null, globals).getHead();
		Flowable retval150 = null;
		Frame cframe150 = PairFrame.nil;
		
		// Only the first frame of the match stream is used, even if more solutions exist.
		if (!((bool)((object)(retval150 = MatchExpressionTail2(exp150, cframe150, env, globals)) == (object)KStream.theEmptyStream))) {
			env = env.adjoin((Frame)retval150.getHead());
			return AssignRuleVariables(env, globals);
		} else {
			retval150 = PairFrame.nil;
			return Compound.nil;
		}
		}
		/// <summary>
		/// Copies the four values bound by BindQuadruple into the working variables. It needs an
		/// environment where those bindings have been adjoined, because looking up the Res names
		/// otherwise has nothing to find.
		/// </summary>
		public Flowable AssignRuleVariables(Environment env, Globals globals) {
			env.setVariable(SymbolCatalog.ChangedArgs, env.lookupVariable(SymbolCatalog.ChangedArgsRes)).forceAllSolutions();
			env.setVariable(SymbolCatalog.IsATypeChanged, env.lookupVariable(SymbolCatalog.ATypeChangedRes)).forceAllSolutions();
			env.setVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.ArgNamesRes)).forceAllSolutions();
			return env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.PrevMsgsRes));
		}
		public Flowable MatchExpressionTail2(Sexp exp, Frame cframe, Environment env, Globals globals) {
		// A null result from wfeFunctorCheckExpression means the expression is not a Bag form. A
		// non-null result is treated as a compound, and its cdr holds the arguments.
		if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag))) != (object)null) {
			return BindQuadruple(((Compound)exp).cdr, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable BindQuadruple(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Needs exactly four elements. For example, (a b c d) binds ChangedArgsRes=a,
		// ATypeChangedRes=b, ArgNamesRes=c and PrevMsgsRes=d, while three or five elements fail.
		if (exp.Length() == 4) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ChangedArgsRes, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ATypeChangedRes, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.ArgNamesRes, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolCatalog.PrevMsgsRes, (Flowable)exp.car));
			exp = exp.cdr;
			return cframe;
		} else {
			return KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// Matches a list of exactly one element and binds it to Arg. The list (a) gives Arg=a, and
		/// both () and (a b) return the empty stream.
		/// </summary>
		public Flowable BindSingleElement(Compound exp, Environment env, Globals globals) {
		Frame cframe151 = PairFrame.nil;
		
		if (!((bool)((object)exp == (object)Compound.nil || (object)exp.cdr != (object)Compound.nil))) {
			cframe151 = cframe151.addBinding(new Binding(SymbolCatalog.Arg, (Flowable)exp.car));
			return cframe151;
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable EvaluateRule(Environment env, Globals globals) {
			return RunRuleAndUpdate(env, globals);
		}
		/// <summary>
		/// Searches the head of Arg for the first element after its leading item that passes the
		/// IsString test under the name Name. It then sets ArgNames to ConsSegment(Name, ArgNames).
		/// If nothing matches, the result is nil and ArgNames is left as it was.
		/// </summary>
		public Flowable RunRuleAndUpdate(Environment env, Globals globals) {
		Sexp exp149 = env.lookupVariable(SymbolCatalog.Arg).getHead();
		Flowable retval149 = null;
		Frame cframe149 = PairFrame.nil;
		
		if (!((bool)((object)(retval149 = MatchChecked(exp149, cframe149, env, globals)) == (object)KStream.theEmptyStream))) {
			env = env.adjoin((Frame)retval149.getHead());
			return env.setVariable(SymbolCatalog.ArgNames, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(env.lookupVariable(SymbolCatalog.ArgNames).crossCons(Compound.nil)), (Flowable)null, globals));
		} else {
			retval149 = PairFrame.nil;
			return Compound.nil;
		}
		}
		public Flowable MatchChecked(Sexp exp, Frame cframe, Environment env, Globals globals) {
		if (((object)(exp = WfeHelper.wfeCheckExpression(exp))) != (object)null) {
			return MatchBody((Compound)exp, cframe, env, globals);
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable MatchBody(Compound exp, Frame cframe, Environment env, Globals globals) {
		// Skips the first element of the compound, so it is never tested. An empty list fails at
		// once.
		if (!((object)exp == (object)Compound.nil)) {
			exp = exp.cdr;
		} else {
			return KStream.theEmptyStream;
		}
		
		return MatchSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the list one element at a time, with S1 bound to a segment that runs from iseg to
		/// the current position. For (a b c), S1 starts empty, grows to (a) when a fails, and so
		/// on. The first element that matches returns its results, interleaved with promise 12,
		/// which receives the current position and the original frame.
		/// </summary>
		public Flowable MatchSegmentSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
		Frame backup152 = cframe;
		Flowable retval152 = null;
		SegmentAtom seg152 = new SegmentAtom(iseg, exp);
		cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, (Flowable)seg152));
		while (!((bool)((object)exp == (object)Compound.nil))) {
			if (!((bool)((object)(retval152 = MatchFirstElement(exp, cframe, env, globals)) == (object)KStream.theEmptyStream))) {
				return retval152.interleave(new GenericPromise(this, 12, new Object[] { exp, iseg, backup152, env, globals }));
			}
			exp = exp.cdr;
			// Moving the end of the shared SegmentAtom updates the S1 binding already added to
			// cframe, with no new binding needed.
			seg152.setEnd(exp);
		}
		
		// This point is reached only when exp is nil, so MatchFirstElement returns the empty
		// stream.
		return MatchFirstElement(exp, cframe, env, globals);
		}
		public Flowable MatchFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
		if (!((bool)((object)exp == (object)Compound.nil))) {
			// Binds the element as Name, keeps it only if FilterMatches accepts it, and hands the
			// remaining list to internal function 11 for each frame that survives.
			return FilterMatches(BindCurrentItem(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[] { exp.cdr, env, globals }));
		} else {
			return KStream.theEmptyStream;
		}
		}
		public Flowable MatchAllElements(Compound exp, Frame cframe, Environment env, Globals globals) {
			return BindRemainder(exp, exp, cframe, env, globals);
		}
		public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// Binds S2 to the segment from exp to the end of the list, so it holds every remaining
			// element.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.S2, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Checks a candidate frame by evaluating IsString on Name in an environment that has the
		/// frame's bindings. A single result other than Globals.FALSE keeps the frame, and FALSE or
		/// no result drops it. A result with several values goes through internal function 10, one
		/// value at a time.
		/// </summary>
		public Flowable FilterMatches(Flowable matchresult, Environment env, Globals globals) {
		if (!((bool)((object)matchresult != (object)KStream.theEmptyStream))) {
			return KStream.theEmptyStream;
		}
		
		var retval152 = (Flowable)null;
		retval152 = ExpandSolutions(env.adjoin((Frame)matchresult), globals);
		if (!((bool)((object)retval152 != (object)KStream.theEmptyStream))) {
			retval152 = KStream.theEmptyStream;
		} else {
		if (!((bool)(retval152.isSingletonStream()))) {
			retval152 = retval152.flatmap(new GenericInternalFunction(this, 10, new Object[] { matchresult }));
		} else if (!((bool)((object)retval152 == (object)Globals.FALSE))) {
		retval152 = matchresult;
		} else {
		retval152 = KStream.theEmptyStream;
		}
		}
		
		return retval152;
		}
		public Flowable ExpandSolutions(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Name).crossCons(Compound.nil), (Flowable)null, globals);
		}
		public Flowable BindCurrentItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Name, (Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Sorts the head of PropPart by keyword. A match with LetPrefix, SetPrefix or GetPrefix
		/// evaluates the matching Proplet, Propset or Propget prefix in TyperEnv. Any other value
		/// yields ComAtomTable.EmptyString, because BindOperand binds X to whatever it receives.
		/// </summary>
		public Flowable ClassifyExpression(Environment env, Globals globals) {
		Sexp expr154 = env.lookupVariable(SymbolCatalog.PropPart).getHead();
		Flowable retval154 = null;
		Frame cframe154 = PairFrame.nil;
		
		if (!((bool)((object)(retval154 = MatchThirdKeyword(expr154, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))) {
			env = env.adjoin((Frame)retval154.getHead());
			return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PropletPrefix).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), (Flowable)null, globals);
		}
			
		if (!((bool)((object)(retval154 = MatchSecondKeyword(expr154, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))) {
			env = env.adjoin((Frame)retval154.getHead());
			return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PropsetPrefix).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), (Flowable)null, globals);
		}
			
		if (!((bool)((object)(retval154 = MatchFirstKeyword(expr154, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))) {
			env = env.adjoin((Frame)retval154.getHead());
			return env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.PropgetPrefix).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), (Flowable)null, globals);
		}
			
		if (!((bool)((object)(retval154 = BindOperand(expr154, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))) {
			return ComAtomTable.EmptyString;
		}
			
		throw new OutOfTheLanguageException(ComAtomTable.MatchCaseDirective);
		}
		public Flowable BindOperand(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)expr));
			return cframe;
		}
		/// <summary>
		/// The keyword matchers compare with equalp and return the frame unchanged on success. A
		/// match therefore adds no bindings.
		/// </summary>
		public Flowable MatchFirstKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if (!((bool)(expr.equalp(ComAtomTable.GetPrefix)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
		}
		public Flowable MatchSecondKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if (!((bool)(expr.equalp(ComAtomTable.SetPrefix)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
		}
		public Flowable MatchThirdKeyword(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if (!((bool)(expr.equalp(ComAtomTable.LetPrefix)))) {
			return KStream.theEmptyStream;
		}
		return cframe;
		}
		/// <summary>
		/// Returns TRUE only when ExecuteSegment yields the empty stream for the head of Modifiers,
		/// and FALSE otherwise. The outcome is negation by failure.
		/// </summary>
		public Flowable TestPatternMatch(Environment env, Globals globals) {
		Sexp expr155 = env.lookupVariable(SymbolCatalog.Modifiers).getHead();
		Flowable retval155 = null;
		Frame cframe155 = PairFrame.nil;
		
		if (!((bool)((object)(retval155 = RejectIfMatched(expr155, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream))) {
			return Globals.TRUE;
		} else {
		retval155 = PairFrame.nil;
		return Globals.FALSE;
		}
		}
		/// <summary>
		/// Reverses the result of ExecuteSegment: a failure there becomes success with the frame
		/// unchanged, and any success becomes the empty stream.
		/// </summary>
		public Flowable RejectIfMatched(Sexp expr, Frame cframe, Environment env, Globals globals) {
		if (!((bool)((object)ExecuteSegment(expr, cframe, env, globals) == (object)KStream.theEmptyStream))) {
			return KStream.theEmptyStream;
		}
		return cframe;
		}
	}
}
