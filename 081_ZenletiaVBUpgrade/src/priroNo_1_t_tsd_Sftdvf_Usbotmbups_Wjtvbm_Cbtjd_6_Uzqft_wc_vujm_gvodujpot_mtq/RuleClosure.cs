/*
 * Evaluates four argument-matching rules held in one closure class, where an integer id picks the
 * rule. apply matches the argument list against the chosen rule's pattern, which yields either a
 * binding Frame or the empty stream. It then evaluates the rule's body in the closure environment
 * extended with that frame. Guards call functions looked up in the environment, such as IsConst or
 * IsRefToAFunction, and drop frames whose answer is FALSE. Steps that must continue over streams
 * of several values resume through call, keyed by an integer label, with their inputs packed into
 * a state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq 
{
/// <summary>
/// A closure whose closureid, 0 to 3, selects which rule apply runs. Every entry matcher starts
/// from PairFrame.nil, so a rule's bindings come only from its argument list and are then layered
/// over the closure's environment with adjoin.
/// </summary>
[System.Serializable]
public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{
		/// <summary>
		/// Matcher for rule 3. It binds Expression to the first argument and NoMap to the rest, so
		/// args (a b c) give Expression=a and NoMap covering (b c). An empty argument list fails
		/// with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The frame starts empty, so a match can only contain the bindings added here and in
			// BindRestSegment.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// exp now points at the remaining arguments, so both list parameters of
				// BindRestSegment refer to them. With a single argument the rest is nil, and NoMap
				// gets an empty segment.
				exp = exp.cdr;}
			else {
				
				
				// The pattern needs at least one argument, so an empty list does not match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
					return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Adds NoMap as a SegmentAtom running from exp to nil. This lets BuildOutputList later
		/// splice the remaining arguments into a list with crossAppend. It never fails and returns
		/// the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NoMap, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Body of rule 3; env must already contain the frame from BindFirstArg. It calls the
		/// ProcessStatement function with the list (Expression, FALSE, rest...). For example,
		/// Expression=a and NoMap=(b c) give ProcessStatement applied to (a FALSE b c).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOutputList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.ProcessStatement).apply(env.lookupVariable(Symbols.Expression).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons(env.lookupVariable(Symbols.NoMap).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 2. The first argument must pass the CallSymbol shape check in
		/// EvaluateSingleExpression. Each frame that check yields then goes to label 11, the
		/// CheckAllTestsHold guard. Only kept frames reach label 12, which binds Params to the
		/// remaining arguments. The guard needs FunRef and Call, which exist only after the first
		/// argument matched, so this order cannot be swapped.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapArgumentsSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// Matching starts from an empty frame; no binding from the caller is visible to the
			// shape check.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				// Frames the guard rejects never reach label 12, so a failing guard yields no
				// Params binding at all.
				return EvaluateSingleExpression(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] {env, globals})).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] {exp.cdr, env, globals}));}
			else {
				
				
				// No arguments means there is no first argument to inspect, so the rule does not
				// match.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Label 12 target. It binds Params to the arguments that follow the first one in rule 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindSegmentMatch(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Extends cframe with Params as a SegmentAtom from exp to nil. It always succeeds, so with
		/// no further arguments Params is an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Guard for rule 2, run with the candidate frame adjoined to env. It returns FALSE at once
		/// when ApplyCodeImprovements is FALSE. Otherwise condition becomes TRUE only when FunRef's
		/// complete name is a real property and the pairing of GenerateCsharp with a true
		/// IsPropertyToSub does not hold. Label 9 then lets a FALSE condition still pass when
		/// TestExecutionResult finds an array type for FunRef.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAllTestsHold(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead takes the first value of the looked-up stream, so only that value decides
			// whether the guard runs at all.
			if (env.lookupVariable(Symbols.ApplyCodeImprovements).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// Gets FunRef's complete name by running GetCompleteName against SymbolTable, then
			// passes that name to IsARealProperty. A FALSE answer makes condition FALSE.
			if (env.lookupVariable(Symbols.IsARealProperty).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
			else if (env.lookupVariable(Symbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE && Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.IsPropertyToSub, env.lookupVariable(Symbols.Call)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
			else {
				// Only the real-property case that the branch above does not exclude reaches TRUE.
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}
			// Label 9 sends the constant to ReduceConditionTrue: TRUE is returned as is, and FALSE
			// is retried through TestExecutionResult.
			return condition.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {env, globals}));
		}
		
		/// <summary>
		/// Delegates to EvaluateThenMap, which keeps the unreduced expression so the whole first
		/// argument can later be bound to Call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return EvaluateThenMap(exp, cframe, env, globals);
		}
		/// <summary>
		/// Continuation for label 9. A condition that is still symbolic throws
		/// UnknownErrorException, because the guard must reduce to a constant. FALSE is retried
		/// through TestExecutionResult and label 8, and any other constant is returned unchanged,
		/// so TRUE stays TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionTrue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
			// This FALSE branch is what gives the guard its "real property or array type"
			// behaviour.
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				return TestExecutionResult(env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] {env, globals}));}
			else {
				
				
				return arg;}
		}
		/// <summary>
		/// Asks whether FunRef's type, fetched with GetType from SymbolTable, matches either array
		/// pattern in InterleaveTerms. It returns TRUE when any match exists and FALSE otherwise,
		/// never the matched frames.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestExecutionResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// getHead keeps only the first type value that GetType yields.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp typeExpression = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.FunRef).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyEnv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Matching starts from an empty frame because only the shape of the type matters. The
			// resulting frames, including the TypeParams binding, are discarded.
			if (!((matchresult = InterleaveTerms(typeExpression, emptyEnv, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;}
			
			
			// Neither an ArraySymbol form nor a one-argument ArrayInconsistentDimensionsSymbol
			// form was found.
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		
		/// <summary>
		/// Tries two alternative patterns on exp. The first is ExpandTermsFirst for an ArraySymbol
		/// form; the second, through a promise with label 7, is ExpandCdrSequence for an
		/// ArrayInconsistentDimensionsSymbol form with one argument. interleave merges both result
		/// streams, and emptyEnv keeps the starting frame so the second branch starts from the same
		/// bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTerms(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyEnv = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = ExpandTermsFirst(exp, cframe, env, globals);
			
			
			// The second alternative is wrapped in GenericPromise, so its matching is done by call
			// with label 7 rather than here.
			return matchresult.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] {exp, emptyEnv, env, globals}));
		}
		/// <summary>
		/// Label 7 target; it forwards its inputs unchanged to ExpandCdrSequence.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return ExpandCdrSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches an ArrayInconsistentDimensionsSymbol form whose argument list has exactly one
		/// element. (ArrayInconsistentDimensionsSymbol x) matches, while a form with zero or two
		/// arguments gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCdrSequence(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// wfeFunctorCheckExpression gives null when exp is not a form headed by the given
			// symbol. Otherwise exp is reassigned and cast to Compound, so cdr reads the form's
			// arguments.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.ArrayInconsistentDimensionsSymbol)) != null){
				return ReturnIfSingleton(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Returns cframe unchanged only when exp has exactly one element, because the test is true
		/// for nil and for any list whose cdr is not nil. So (x) gives cframe, while () or (x y)
		/// give the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return cframe;}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Matches a form headed by ArraySymbol with any number of arguments and binds TypeParams
		/// to all of them. Any other shape gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTermsFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.ArraySymbol)) != null){
				return BindTermsSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Starts the segment binding for the arguments of the ArraySymbol form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindTermsSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds TypeParams as a SegmentAtom from exp to nil; it never fails, even for an
		/// ArraySymbol form with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTermsSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.TypeParams, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Continuation for label 8, run on the TestExecutionResult answer. A symbolic value throws
		/// just as in ReduceConditionTrue, FALSE stays FALSE, and anything else is returned. The
		/// guard's final value therefore equals the array-type answer.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (arg.symbolicP()){
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
			if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
			else {
				
				
				return arg;}
		}
		/// <summary>
		/// Runs the CallSymbol shape match, then label 6 adds a Call binding to every frame that
		/// match yields.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThenMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			
			matchresult = ExpandWrappedExpression(exp, cframe, env, globals);
			
			
			// The exp in the state array is this method's parameter, not the value reassigned
			// inside ExpandWrappedExpression. Call is therefore bound to the whole form, head
			// included.
			return matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] {exp, env, globals}));
		}
		
		/// <summary>
		/// Label 6 target; it never fails. Binding Call after the shape match means a failed shape
		/// never produces a Call binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Call, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			
			return cframe;
		}
		/// <summary>
		/// Accepts only a CallSymbol form and hands its argument list to MatchFunctorArguments; any
		/// other expression does not match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.CallSymbol)) != null){
				return MatchFunctorArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Requires exactly two elements. The first must have type VbIdReference and is bound to
		/// FunRef; the second must be a ParamListSymbol form with no arguments. (f (ParamList))
		/// binds FunRef=f, while (f) or (f (ParamList) z) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				// isType checks the first element against VbIdReference in env. A mismatch ends
				// the match with the empty stream before the rest is looked at.
				if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbIdReference, exp.car, env, globals)){
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));}
				else {
					
					
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				exp = exp.cdr;}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			// Uses the same exactly-one-element test as ReturnIfSingleton, applied to what is left
			// after FunRef.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				return MatchSingleArgument(exp.car, cframe, env, globals);}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// The remaining element must be a ParamListSymbol form; its own arguments go on to
		/// CheckEmptyArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Symbols.ParamListSymbol)) != null){
				return CheckEmptyArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Succeeds only for an empty argument list and returns cframe unchanged. (ParamList)
		/// matches, while (ParamList a) gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
				return cframe;}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		
		/// <summary>
		/// Body of rule 2. It calls ToResult with FunRef followed by the Params arguments spliced
		/// in. For example, FunRef=f and Params=(p q) give ToResult applied to (f p q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsAppendedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.FunRef).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 1. The first argument must be a VbIdReference, bound to Reference, and
		/// must pass FilterMatchResult; label 4 then binds Params to the remaining arguments. An
		/// empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyNestedSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				// The guard runs on each candidate before label 4, so a rejected Reference never
				// gets a Params binding.
				return FilterMatchResult(BindFirstType(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {exp.cdr, env, globals}));}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Label 4 target; it binds Params to the arguments after the Reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindNestedSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds and adds Params as a SegmentAtom running from exp to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Keeps matchresult only when CheckConsecutiveMatch, run with the frame adjoined to env,
		/// gives a non-FALSE value. An empty match, an empty guard result or a single FALSE all
		/// give the empty stream. A single non-FALSE value returns the frame, and a guard stream of
		/// several values goes through label 3, which yields the frame once per non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cqlresult = null;
			
			// The cast to Frame relies on BindFirstType handing over a single frame when it
			// succeeds.
			cqlresult = CheckConsecutiveMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (!(cqlresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				
				
				cqlresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			else {
				// A singleton stream is compared directly with FALSE, so the frame is returned
				// without a flatmap.
				if (cqlresult.isSingletonStream()){
					if (!(cqlresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
						
						cqlresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
					else {
						
						
						return matchresult;}}
				else {
					// Label 3 receives each guard value along with the saved frame.
					return cqlresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {matchresult}));}}
			
			return cqlresult;
		}
		/// <summary>
		/// Guard for rule 1, and FALSE unless ProcessingTypeDecl is set. When it is set, the guard
		/// is FALSE if IsConst says Reference is not a constant. Otherwise it is the answer of
		/// IsNativeType for the name StringAppend builds from CurrentModuleName, DotString and
		/// ProcessingTypeDeclName, in that order. For example, module M and type decl T give
		/// IsNativeType applied to M, DotString and T appended together.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckConsecutiveMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			// The ternary evaluates the IsNativeType branch only when IsConst does not answer
			// FALSE.
			if (env.lookupVariable(Symbols.ProcessingTypeDecl).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) return env.lookupVariable(Symbols.IsConst).apply(env.lookupVariable(Symbols.Reference).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsNativeType).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CurrentModuleName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)UpgradeSymbols.DotString).crossCons(env.lookupVariable(Symbols.ProcessingTypeDeclName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			else  return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Binds Reference to exp when exp has type VbIdReference; otherwise the match fails with
		/// the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbIdReference, exp, env, globals)){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 1. It calls ToResult with one value: what GetConstValue returns for
		/// Reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendedList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.GetConstValue).apply(env.lookupVariable(Symbols.Reference).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		
		/// <summary>
		/// Matcher for rule 0. It works like rule 1's matcher but filters the first argument with
		/// FilterPairMatchResult and CheckPairMatch; label 1 then binds Params to the rest. An
		/// empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBindingSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){
				// The candidate frame is built by BindPairFirstType and checked by the guard
				// before label 1 sees it.
				return FilterPairMatchResult(BindPairFirstType(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {exp.cdr, env, globals}));}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
		}
		/// <summary>
		/// Label 1 target; it binds Params to the arguments after the Reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return BindPairSegmentFrame(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Always succeeds, adding Params as a SegmentAtom from exp to nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Uses the same filtering steps as FilterMatchResult, but with CheckPairMatch as the guard
		/// and label 0 for guard streams of several values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterPairMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cqlresult = null;
			
			// The guard sees Reference through env.adjoin of the candidate frame.
			cqlresult = CheckPairMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (!(cqlresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				
				
				cqlresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			else {
				if (cqlresult.isSingletonStream()){
					if (!(cqlresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
						
						cqlresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
					else {
						
						
						return matchresult;}}
				else {
					return cqlresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {matchresult}));}}
			
			return cqlresult;
		}
		/// <summary>
		/// Guard for rule 0. It is FALSE when InsideCall, run on Reference, gives a non-FALSE first
		/// value; otherwise it is the answer of IsRefToAFunction for Reference.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPairMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notInsideCall;
			// notInsideCall holds the negation of InsideCall's first result.
			if (Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.InsideCall, env.lookupVariable(Symbols.Reference)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
				notInsideCall = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;}
			else notInsideCall = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// IsRefToAFunction is consulted only when Reference is not marked as inside a call.
			return notInsideCall.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(Symbols.IsRefToAFunction).apply(env.lookupVariable(Symbols.Reference).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binds Reference to exp when exp has type VbIdReference; any other element fails the
		/// match.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairFirstType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbIdReference, exp, env, globals)){
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Reference, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));}
			else {
				
				
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
			
			return cframe;
		}
		
		/// <summary>
		/// Body of rule 0. It defines Result in env as ToResult applied to a list. That list's
		/// first element is the value bound to CallSymbol, applied to Reference and to
		/// ParamListSymbol with no arguments, and its rest is the Params values. For example,
		/// Reference=r and Params=(p q) give ToResult of that call followed by p and q.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.Reference).crossCons(env.lookupVariable(Symbols.ParamListSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			
			
			// Both statements end in forceAllSolutions and run in order. Result is defined first,
			// then SetInsideCall runs on Reference with the one-element list (FALSE). That list is
			// built once, cached in UpgradeSymbols.CompoundSlot60 and reused on later calls.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.SetInsideCall, env.lookupVariable(Symbols.Reference)).apply(UpgradeSymbols.CompoundSlot60 != null ? UpgradeSymbols.CompoundSlot60 :  UpgradeSymbols.CompoundSlot60 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Returns the value just defined, read back from env.
			return env.lookupVariable(Symbols.Result);
		}
		
		/// <summary>
		/// Continuation dispatcher for GenericInternalFunction and GenericPromise. label selects
		/// the step, and state carries the values captured when the step was scheduled. arg is the
		/// stream element being processed: a frame, or a guard value for labels 0, 3 and 10. Labels
		/// 14, 13, 5 and 2 run a rule body; 12, 4 and 1 bind Params; 11 runs rule 2's guard; 9 and
		/// 8 reduce its condition; 7 matches the second array pattern; 6 binds Call.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable cqlresult = null;
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable testresult = null;
				
				switch (label){
							// Labels 14, 13, 5 and 2 adjoin arg's first frame to the closure's own
							// env field. They store the result in the static
							// InternalFunction.addjoinresult before running the body, with
							// state[0] holding globals.
							case 14: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							cqlresult = BuildOutputList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
							case 13: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							cqlresult = ApplyConsAppendedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
							// state holds the rest of the arguments, env and globals, while arg is
							// the frame matched so far.
							case 12: cqlresult = BindSegmentArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
							// Applies the FilterMatchResult steps inline, running the guard with
							// the frame adjoined to state[0]. A single non-FALSE result returns
							// the frame arg, and a single FALSE or an empty result drops it.
							case 11: testresult = CheckAllTestsHold(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
							if (!(testresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
								
								
								cqlresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
							else {
								if (testresult.isSingletonStream()){
									if (testresult != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
										
										
										return arg;}
									else {
										
										cqlresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}}
								else {
									// With several guard values, label 10 yields the saved frame
									// once for each non-FALSE value.
									return testresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {arg}));}}
							break;
							// Handles one guard value: FALSE drops the frame and any other value
							// yields the saved frame in state[0]. Labels 3 and 0 do the same for
							// rules 1 and 0.
							case 10: if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
								
								
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
							else cqlresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
							break;
							// state holds the env and globals captured in CheckAllTestsHold; arg
							// is the condition constant.
							case 9: cqlresult = ReduceConditionTrue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
							break;
							// Runs after TestExecutionResult when the first condition was FALSE.
							case 8: cqlresult = ReduceConditionFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
							break;
							// state holds the expression, the starting frame, env and globals
							// captured in InterleaveTerms.
							case 7: cqlresult = SkipHead((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
							break;
							// state holds the unreduced first argument, env and globals; arg is
							// the frame from the CallSymbol match.
							case 6: cqlresult = BindExpressionArg((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
							// Rule 1 body for each frame when apply was called with CallXOperator.
							case 5: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							cqlresult = BuildAppendedList(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
							// Rule 1's Params binding over the arguments stored in state[0].
							case 4: cqlresult = BindNestedSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
							case 3: if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
								
								
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
							else cqlresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
							break;
							// Rule 0 body for each frame, so each one defines Result and resets
							// InsideCall in turn.
							case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
							cqlresult = DefineMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
							break;
							// Rule 0's Params binding over the arguments stored in state[0].
							case 1: cqlresult = BindPairSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
							break;
							case 0: if (!(arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){
								
								
								return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
							else cqlresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
							break;}
				return cqlresult;
		}
		/// <summary>
		/// closureid picks the rule in apply. The globals argument is not stored; only env goes to
		/// the base class.
		/// </summary>
		public int closureid = 0;public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Entry point. It runs the matcher for closureid on args. When exp is not CallXOperator,
		/// only the first matching frame is used and the body runs at once; with CallXOperator,
		/// every frame is sent through flatmap to the body's label. If nothing matched,
		/// CallXOperator gets the empty stream, a SymbolAtom exp is returned unchanged, and any
		/// other exp throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable cqlresult = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult = null;
			switch (closureid) {
							// Consider rule 3 with args (a b) and exp not CallXOperator. The frame
							// holds Expression=a and NoMap=(b), so the result is ProcessStatement
							// applied to (a FALSE b).
							case 3: matchresult = BindFirstArg(args, env, globals);
							if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								// matchresult.getHead() picks the first frame; any later frames
								// are ignored in this branch.
								if (exp != Symbols.CallXOperator){
									cqlresult = BuildOutputList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);}
								else
								cqlresult = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[] {globals}));}
							break;
							// Rule 2: FunRef, Call and Params come from the matcher, and the body
							// is ApplyConsAppendedResult.
							case 2: matchresult = MapArgumentsSequence(args, env, globals);
							if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								if (exp != Symbols.CallXOperator){
									cqlresult = ApplyConsAppendedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);}
								else
								cqlresult = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 13, new object[] {globals}));}
							break;
							// Rule 1: Reference and Params, with BuildAppendedList as the body.
							case 1: matchresult = ApplyNestedSequence(args, env, globals);
							if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								if (exp != Symbols.CallXOperator){
									cqlresult = BuildAppendedList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);}
								else
								cqlresult = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {globals}));}
							break;
							// Rule 0: Reference and Params, with DefineMatchResult as the body.
							case 0: matchresult = ApplyBindingSequence(args, env, globals);
							if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
								if (exp != Symbols.CallXOperator){
									cqlresult = DefineMatchResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult.getHead()), globals);}
								else
								cqlresult = matchresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));}
							break;}
			// The fallback runs only when the selected matcher produced the empty stream.
			if (!(matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)){
				
				
				// A caller using CallXOperator treats no match as no results rather than as an
				// error.
				if (!(exp != Symbols.CallXOperator)){
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;}
				
				
				
				// A symbol that no rule matches is returned as itself.
				if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
					return exp;}
				
				
				// Any other unmatched expression is reported as OutOfTheLanguageException carrying
				// exp.
				throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);}
			
			return cqlresult;
		}
		/// <summary>
		/// Makes a copy with the same closureid bound to another environment. It passes null for
		/// globals, which the constructor does not keep.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
			return new RuleClosure(closureid, env, null);
		}
}
}
