namespace Zenletia.VBUpgrade.Closures11
{

    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

    public partial class ClosureFormEvaluator : ClosureAtom {

		/// <summary>
		/// Binds OneChar only when exp is a one-element list. Nil and lists of two or more elements
		/// both give the empty stream.
		/// </summary>
		public Flowable BindArgument( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		//20290:if null? (cdr exp) then 
		if (!((( exp == (Compound) Compound.nil || !((exp . cdr) == (Compound) Compound.nil) )))) {
		//20291:add_frame_binding (binding! '2*list* cframe, car exp) 
		cframe = cframe.addBinding(new Binding(KeywordSymbols.OneChar, ((Flowable) exp.car)));
		//20292:cframe 
		return cframe;
				//20293:else => emptyStream 
				} else {
					return KStream.theEmptyStream;
					} 
		}
		/// <summary>
		/// Only expressions headed by ParamListType are evaluated, and their tail is used as the
		/// argument list.
		/// </summary>
		public Flowable ApplyFunctorArguments( Sexp exp, Frame cframe, Environment env, Globals globals ) { 
		{ Sexp tempWFEConstantPattern202961 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.ParamListType); if( (exp = tempWFEConstantPattern202961) != null) { 
		//20186:match_term !sexecuting Eseq 
		//20187:[sexecuting, Eseq] => 
		//20188:do2_eval Eseq, cframe 'extend 
		return EvaluateArguments((((Compound) exp).cdr), cframe, env, globals);
		}} 
		//20192:else => emptyStream 
		return KStream.theEmptyStream;
		}
		/// <summary>
		/// The first argument is bound to P1 and then filtered by ResolveMatchResult. Continuation
		/// 13 evaluates the remaining arguments against each surviving frame.
		/// </summary>
		public Flowable EvaluateArguments( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		//20135:if notNull? exp then 
		if (!((exp == (Compound) Compound.nil))) {
		//20136:let*(stream = eval car! exp, cframe, env,  
		Flowable stream = ResolveMatchResult(BindExpression(exp.car, cframe, env, globals), env, globals);
		//20137:stream.flatmap(lambda(frame)  
		return stream.flatmap(new GenericInternalFunction(this, 13, new object[] { (Compound) exp.cdr, env, globals }));
				//20149:else => emptyStream 
				} else {
					return KStream.theEmptyStream;
					} 
		}
		/// <summary>
		/// Continuation 12 applies the string check to each remaining argument for every frame
		/// produced by the first one.
		/// </summary>
		public Flowable EvaluateStringArguments( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		//20108:if notNull? exp then 
		if (!((exp == (Compound) Compound.nil))) {
		//20109:let*(stream = eval_once_flow car! exp, cframe, env,  
		Flowable stream = EvaluateStringAtom((exp.car), cframe, env, globals);
		//20110:stream.flatmap(lambda(frame)  
		return stream.flatmap(new GenericInternalFunction(this, 12, new object[] { (Compound) exp.cdr, env, globals }));
				//20122:else => emptyStream 
				} else {
					return KStream.theEmptyStream;
					} 
		}
		public Flowable EvaluateSequence( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		//20072:eseq% exp, exp, cframe, env 
		return EvaluateSequenceWithSegment((exp), (exp), cframe, env, globals);
		}
		/// <summary>
		/// Each expression is evaluated against the current frame. A single result frame is
		/// threaded into the next step. More than one result hands the rest of the work to
		/// continuation 11. The first empty result ends the whole sequence with the empty stream.
		/// </summary>
		public Flowable EvaluateSequenceWithSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) { 
		//20084:let cframe = cframe, continue = true in  
		Flowable continueL = (Flowable) null;
		// A local copy carries the threaded frame. Each singleton step replaces it, and the loop
		// reads it again for the next expression.
		Frame cframeL = (Frame) (cframe);
		//20085:while not(null? iseg) do  
		while (!((exp == (Compound) Compound.nil))) {
		//20086:if (continue = eval! car! iseg, cframe, env) == emptyStream then 
		if ((continueL = EvaluateExpression(exp.car, (Frame) (cframeL), env, globals)) == (Flowable) KStream.theEmptyStream) {
		//20087:emptyStream 
		return (Flowable) KStream.theEmptyStream;
				//20088:else iseg = cdr! iseg;  
				} else {
					// Advance before any flatmap so the continuation receives only the expressions
					// not yet evaluated.
					exp = (exp . cdr);
					//20089:if singletonStream? continue then 
					if (continueL.isSingletonStream()) {
					//20090:cframe = (continue. head) 
					cframeL = (Frame) continueL.getHead();
						//20092:else return continue.flatmap  
						} else {
							// The continuation captures the remaining expressions and iseg, so
							// every result frame runs the rest of the sequence independently.
							return continueL.flatmap(new GenericInternalFunction(this, 11, new object[] { (Compound) exp, iseg, env, globals }));
							} 
					} 
		}
		//20094:eseq_flat% iseg, cframe, env 
		return CompleteSequence((exp), cframe, env, globals);
		}
		public Flowable EvaluateExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) { 
		//20302:csp_eval e, cframe, env 
		return EvaluateFunctorBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// A sequence completes only when no expressions remain. Leftovers mean a step did not
		/// consume the sequence, so the result is empty.
		/// </summary>
		public Flowable CompleteSequence( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		//20062:if null? exp then cframe 
		if ((exp == (Compound) Compound.nil)) {
		//20062:if null? exp then cframe 
		return cframe;
				//20062:else emptyStream 
				} else {
					return (Flowable) KStream.theEmptyStream;
					} 
		}
		public Flowable EvaluateFunctorBody( Sexp exp, Frame cframe, Environment env, Globals globals ) { 
		{ Sexp tempWFEConstantPattern202392 = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) KeywordSymbols.DefaultValueType); if( (exp = tempWFEConstantPattern202392) != null) { 
		//20028:match_term !sexecuting Admit2 
		//20029:[sexecuting, Admit2] => 
		//20030:eseq_flat! cdr! exp, cframe, env 
		return CompleteFunctorBody((((Compound) exp).cdr), cframe, env, globals);
		}} 
		//20034:else => emptyStream 
		return KStream.theEmptyStream;
		}
		/// <summary>
		/// The same rule applies to functor bodies: only an empty body passes the frame through
		/// unchanged.
		/// </summary>
		public Flowable CompleteFunctorBody( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		//20017:if null? exp then cframe 
		if ((exp == (Compound) Compound.nil)) {
		//20017:if null? exp then cframe 
		return cframe;
				//20017:else emptyStream 
				} else {
					return (Flowable) KStream.theEmptyStream;
					} 
		}
		public Flowable EvaluateStringAtom( Sexp exp, Frame cframe, Environment env, Globals globals ) { 
		//20297:match exp { 
		//20298:[string]: 
		if (exp is StringAtom) {
		//20298:[string]: 
		//20299:string_eval (string_to_list string), cframe, env 
		return MatchStringLiteral((((StringAtom) exp) . toCharList()), cframe, env, globals);
				//20300:else => emptyStream; 
				} else {
					return (Flowable) KStream.theEmptyStream;
					} 
		}
		public Flowable MatchStringLiteral( Compound exp, Frame cframe, Environment env, Globals globals ) { 
		// Succeeds only for a character list of exactly one element equal to SingleQuoteChar. An
		// empty list, a list of two or more characters, or a different single character all yield
		// the empty stream.
		if (!((exp == (Compound) Compound.nil || !(exp.cdr == (Compound) Compound.nil) || !exp.car.equalp((Sexp) VisualBasicAliasTable.SingleQuoteChar)))) {
		//20164:cframe 
		return cframe;
				//20165:else emptyStream 
				} else {
					return (Flowable) KStream.theEmptyStream;
					} 
		}
		public Flowable ResolveMatchResult( Flowable matchresult, Environment env, Globals globals ) { 
		// An empty match result short-circuits before the environment is extended, so
		// lookupVariable only sees the match frame when one exists.
		if (((matchresult == (Flowable) KStream.theEmptyStream))) {
		return (Flowable) KStream.theEmptyStream;
				}
				{
		// GenerateCsharp is looked up with the match frame adjoined. A single non-FALSE value
		// passes matchresult through, FALSE yields the empty stream, and several values are mapped
		// through continuation 10.
		Flowable execResult =  (Flowable) null;
		//20142:if (let exec_result =  
		//20143:env.adjoin  <- !environment, matchresult).lookupVariable  
		//20144:!sexecuting in  
		//20145:!emptyStream == (exec_result) then emptyStream 
		if (!((execResult = ((env.adjoin((Frame) matchresult)).lookupVariable(KeywordSymbols.GenerateCsharp))) == (Flowable) KStream.theEmptyStream)) {
		//20146:else if exec_result.singletonStream? then 
		if (execResult.isSingletonStream()) {
		//20147:if (exec_result != !false) then 
		if (!((execResult == (Flowable) Globals.FALSE))) {
		//20148:matchresult 
		execResult = (Flowable) matchresult;
				//20149:else emptyStream 
				} else {
					execResult = (Flowable) KStream.theEmptyStream;
					} 
				//20150:else eseq2% exec_result, matchresult, cframe, env 
				} else {
					// Multiple lookup results each re-run the decision against the same
					// matchresult, carried in the captured argument array.
					return execResult.flatmap(new GenericInternalFunction(this, 10, new object[] { (Flowable) matchresult }));
					} 
				} 
		
		return execResult;
				}
		}
		public Flowable LookupMatchEnvironment( Environment env, Globals globals ) { 
		//20157:lookupVariable !sexecuting, environment 
		return env.lookupVariable(KeywordSymbols.GenerateCsharp);
		}
		public Flowable BindExpression( Sexp exp, Frame cframe, Environment env, Globals globals ) { 
		//20182:cframe.add_binding <- !binding, 2*car, exp 
		cframe = cframe.addBinding(new Binding(KeywordSymbols.P1, ((Flowable) exp)));
		return cframe;
		}
		/// <summary>
		/// Starts from a fresh empty frame rather than a caller frame. It binds Expression only for
		/// a one-element list, and that value is what ExecuteQuery later reads back.
		/// </summary>
		public Flowable BindFirstArgument2( Compound exp, Environment env, Globals globals ) { 
		//20074:let cframe = @`concrete-frame 
		Frame cframe = (Frame) (PairFrame.nil);
		//20074:let cframe = @`concrete-frame 
		//20075:if notNull? exp and null? cdr! exp then 
		if (!((exp == (Compound) Compound.nil || !((exp . cdr) == (Compound) Compound.nil) ))) {
		//20076:cframe.add_binding! '2*list* car! exp 
		cframe = cframe.addBinding(new Binding(KeywordSymbols.Expression, ((Flowable) exp.car)));
		//20077:cframe 
		return cframe;
				//20078:else => emptyStream 
				} else {
					return KStream.theEmptyStream;
					} 
		}
		public Flowable RunQuery( Environment env, Globals globals ) { 
		return ExecuteQuery(env, globals);
		}
		public Flowable ExecuteQuery( Environment env, Globals globals ) { 
		//20246:match the_seq_execution 
		 
		//20247:pattern if_extend! true then: 
		//20248:eseq_iterate_extend seq!, nil_frame, env, env.lookupVariable !2*car 
		Sexp seq = env.lookupVariable(KeywordSymbols.Expression).getHead();
		Flowable frame =  (Flowable) null;
		Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Only the head of the resulting frame stream is adjoined to env. Any further frames are
		// ignored when building the call.
		if (!((frame = ((InterleaveWithFrame(seq, (Frame) (emptyFrame), env, globals)))) == (Flowable) KStream.theEmptyStream)) {
		//20256:env.adjoin frame.head; 
		env = ((env).adjoin((Frame) frame.getHead()));
		// Builds the helper method-call form. Its arguments are the input-box name, then the
		// prompt cast to the string type, then any remaining arguments appended.
		return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting((KeywordSymbols.ScMethodCall), env.lookupVariable(KeywordSymbols.Helpers)).apply(((Sexp) VisualBasicAliasTable.InputBoxHelperName).crossCons(((Sexp) VisualBasicAliasTable.InputBoxName).crossCons(env.lookupVariable(KeywordSymbols.ForceType).apply(env.lookupVariable(KeywordSymbols.StringType).apply(Compound.nil, (Flowable) null, globals).crossCons(env.lookupVariable(KeywordSymbols.Prompt).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(CollectRemainingArguments(env, globals).crossAppend((Flowable) Compound.nil)))), (Flowable) null, globals);
				//20254:else '() 
				} else {
					// Failure returns the empty list, not the empty stream, so callers see an
					// empty form rather than a failed match.
					frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					//20254:else '() 
					return Compound.nil;
					} 
		}
}
}
