/*
 * Decides a corrected type from array sizes computed out of the environment, and logs
 * scalar-to-array messages. Evaluate and EvaluateAndDefine read and write shared variables in env
 * such as ArraySize, Nt, R and PrevMsgs. The Match* methods are hand-written pattern matchers that
 * start from PairFrame.nil and return a Frame on success or KStream.theEmptyStream on failure.
 * Deferred work goes to GenericInternalFunction or GenericPromise objects tagged with small
 * integer indices, and streams are combined by flatmap and interleave.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
namespace TyperCorrector{
	public partial class BooleanFormAtom : ClosureAtom {
		/// <summary>
		/// ArraySize is defined from DetermineArraySizes applied to OldType, and forceAllSolutions
		/// runs it fully before the branch below reads ArraySize; the result of the branch becomes
		/// the new Nt.
		/// </summary>
		public Flowable Evaluate(Environment env , Globals globals){
			((Sexp) (env).defineVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(env.lookupVariable(SymbolCatalog.OldType).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			// First case: when the head of IsLastTypeArrayInconsistent is anything but FALSE, Nt
			// is wrapped by AmpArrayInconsistentDimensions and the other cases are not evaluated.
			return env.setVariable(SymbolCatalog.Nt, 
				(((Sexp) env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent)).getHead() != Globals.FALSE)?
				env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(Compound.nil), null, globals):
				
				(((Sexp) ((((Sexp)env.lookupVariable(SymbolCatalog.IsType)).getHead() != Globals.FALSE)? Globals.FALSE: Globals.TRUE)).getHead() != Globals.FALSE?
				env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)), null, globals)
				:
				env.lookupVariable(SymbolCatalog.GreaterThan).apply(env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Dynamic, new Compound(SymbolCatalog.Obj, Compound.nil)), env.lookupVariable(SymbolCatalog.OldType)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals
				).crossCons(ResolveBinding(env, globals).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 12, env, globals)).getHead() == Globals.FALSE? 
				(((Sexp) Globals.TRUE).getHead() == Globals.FALSE? Globals.FALSE: env.lookupVariable(SymbolCatalog.Type)): 
				env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.Nt).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)), null, globals)));
		}
	
		
		/// <summary>
		/// Works on the static sizes of OldType. An empty segment gives OneValue; any other value
		/// is bound to N and its segment length is returned.
		/// </summary>
		public Flowable ResolveBinding(Environment env , Globals globals){
			Sexp expr= env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(MUtils.theexecuting(new Compound(SymbolCatalog.Static, new Compound(SymbolCatalog.Obj, Compound.nil)), env.lookupVariable(SymbolCatalog.OldType)).crossCons(Compound.nil), null, globals).getHead();
			Flowable cframe = null;
			// CheckSegmentNotEmpty produces a frame only for an empty SegmentAtom, so this branch
			// is the empty-segment case.
			if((cframe = CheckSegmentNotEmpty(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
			return ComAtomTable.OneValue;
			}else if((cframe = BindFrame(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
			// The adjoined frame makes N visible to the lookup on the next line; env is reassigned
			// only inside this method.
			env = env.adjoin((Frame) cframe.getHead());
			return env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.N).crossCons(Compound.nil), null, globals);
			}else{
			// Reached only when neither case produced a frame.
			throw new OutOfTheLanguageException(ComAtomTable.MatchCaseDirective);
			}
		}
	
		/// <summary>
		/// Returns the frame with N bound to expr, used as a one-result match.
		/// </summary>
		public Flowable BindFrame(Sexp expr , Frame cframe , Environment env , Globals globals){cframe = cframe.addBinding(new Binding(SymbolCatalog.N, expr));
			return cframe;
		}
	
		public Flowable CheckSegmentNotEmpty(Sexp expr , Frame cframe , Environment env , Globals globals){
			// For example, an empty SegmentAtom returns cframe, while a non-empty segment or any
			// non-segment value returns the empty stream.
			if(!(expr is SegmentAtom && ((SegmentAtom) expr).isEmpty())){
			return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		/// <summary>
		/// A condition must be a constant, so symbolic input throws. FALSE is replaced by the
		/// negation of IsTruthy and passed through continuation 11, and any other constant is
		/// returned unchanged.
		/// </summary>
		public Flowable ReduceConditional(Sexp arg , Environment env , Globals globals){
			if(arg.symbolicP()){
			throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
			return (((Sexp) IsTruthy(env, globals)).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE).flatmap(new GenericInternalFunction(this, 11, env, globals));
			}
			return arg;
		}
		public Flowable IsTruthy(Environment env , Globals globals){
			// Only the head of Type is matched; the result is reduced to the TRUE or FALSE
			// constants.
			Sexp expr= env.lookupVariable(SymbolCatalog.Type).getHead();
			Flowable cframe = null;
			if((cframe = MatchHead(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
			return Globals.TRUE;
			}
			return Globals.FALSE;
		}
	
		public Flowable MatchHead(Sexp exp , Frame cframe , Environment env , Globals globals){
			// A non-null check result means exp is a compound with functor AmpArray, and its cdr
			// is the argument list.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) != null) return MatchArguments(((Compound) exp).cdr, cframe, env, globals);
			else
			return KStream.theEmptyStream;
		}
		public Flowable MatchArguments(Compound exp , Frame cframe , Environment env , Globals globals){
			// Requires exactly one argument: an empty list or a list of two or more fails.
			if(exp == Compound.nil || exp.cdr != Compound.nil){
				return KStream.theEmptyStream;
			}
			else if(MatchArgument(exp.car, cframe, env, globals) != KStream.theEmptyStream){
			// The single-argument test is inverted here: an argument that matches MatchArgument
			// gives the empty stream, and only a non-matching one returns cframe.
			return KStream.theEmptyStream;
			}
			return cframe;
		}
	
		public Flowable MatchArgument(Sexp exp , Frame cframe , Environment env , Globals globals){
			// savedFrame keeps the incoming frame so the alternative in promise 10 restarts from
			// it, and interleave merges those later results with MatchAndTail's.
			Frame savedFrame = cframe;
			Flowable matches = null;
			return (matches = MatchAndTail(exp, cframe, env, globals)).interleave(new GenericPromise(this, 10, exp, savedFrame, env, globals));
		}
	
		public Flowable MatchPattern(Sexp exp , Frame cframe , Environment env , Globals globals){return MatchFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchFunctor(Sexp exp , Frame cframe , Environment env , Globals globals){
			// Succeeds only for AmpObject with no arguments, through MatchEmptyTail.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) != null) return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
	
		public Flowable MatchEmptyTail(Compound exp , Frame cframe , Environment env , Globals globals){
			// An empty remaining argument list means the pattern matched with no new bindings.
			if(exp == Compound.nil){
			return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable MatchAndTail(Sexp exp , Frame cframe , Environment env , Globals globals){
			// Succeeds only for AmpVariant with no arguments.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) != null) return MatchEmptyRest(((Compound) exp).cdr, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
	
		public Flowable MatchEmptyRest(Compound exp , Frame cframe , Environment env , Globals globals){
			if(exp == Compound.nil){
			return cframe;
			}
			return KStream.theEmptyStream;
		}
	
		public Flowable NegateConstant(Sexp arg , Environment env , Globals globals){
			// Same constant rules as ReduceConditional, except FALSE is returned as FALSE with no
			// further matching.
			if(arg.symbolicP()){
			throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
			return Globals.FALSE;
			}
			return arg;
		}
		/// <summary>
		/// Binds Nt to expr in the given frame and returns that frame as the match result.
		/// </summary>
		public Flowable BindVariable(Sexp expr , Frame cframe , Environment env , Globals globals){cframe = cframe.addBinding(new Binding(SymbolCatalog.Nt, expr));
			return cframe;
		
		}
		/// <summary>
		/// R is defined as Segment applied to AmpArray(AmpVariant()). When Asp() is FALSE,
		/// ProcessingSkeleton is FALSE and IsType is FALSE (passed through continuation 9), a
		/// LogEwi message built from ScalarToArray and SymbName is added in front of PrevMsgs with
		/// ConsSegment. R is returned in every case.
		/// </summary>
		public Flowable EvaluateAndDefine(Environment env , Globals globals){
			((Sexp) (env).defineVariable(SymbolCatalog.R, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
			((((Sexp) (((Sexp) env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals)).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE)).getHead() != Globals.FALSE? (((Sexp) (((Sexp) env.lookupVariable(SymbolCatalog.ProcessingSkeleton)).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE)).getHead() != Globals.FALSE? ((Sexp) (((Sexp)env.lookupVariable(SymbolCatalog.IsType)).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE)).flatmap(new GenericInternalFunction(this, 9, env, globals)): Globals.FALSE): Globals.FALSE).getHead() == Globals.FALSE? Globals.TRUE: env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.SymbName).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.R);
		
		}
	
		/// <summary>
		/// Like ReduceConditional, but FALSE is replaced by the negation of IsNotMatched and passed
		/// through continuation 8.
		/// </summary>
		public Flowable ReduceNegation(Sexp arg , Environment env , Globals globals){
			if(arg.symbolicP()){
			throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
			return (((Sexp) IsNotMatched(env, globals)).getHead() != Globals.FALSE? Globals.FALSE: Globals.TRUE).flatmap(new GenericInternalFunction(this, 8, env, globals));
			}
			return arg;
		}
	
		public Flowable IsNotMatched(Environment env , Globals globals){
			// Returns TRUE when the head of Type is an AmpArray compound whose argument list
			// MatchSequence accepts.
			Sexp expr= env.lookupVariable(SymbolCatalog.Type).getHead();
			Flowable cframe = null;
			if((cframe = MatchNegated(expr, PairFrame.nil, env, globals)) != KStream.theEmptyStream){
			return Globals.TRUE;
			}
			return Globals.FALSE;
		}
	
		public Flowable MatchNegated(Sexp exp , Frame cframe , Environment env , Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) != null) return MatchAllArguments(((Compound)exp).cdr, cframe, env, globals);
			else return  KStream.theEmptyStream;
		}
	
		public Flowable MatchAllArguments(Compound exp , Frame cframe , Environment env , Globals globals){return MatchSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the argument list one element at a time. A single-frame result moves frame
		/// forward; a multi-result stream hands the rest of the list and the whole list iseg to
		/// continuation 7. Both other exits call m6664 with the original cframe, not the advanced
		/// frame.
		/// </summary>
		public Flowable MatchSequence(Compound exp , Compound iseg , Frame cframe , Environment env , Globals globals){
			Flowable cframe1 = null;
			Frame frame = cframe;
			while(exp != Compound.nil){
			if((cframe1 = IdentityFrame(exp.car, frame, env, globals)) != KStream.theEmptyStream){
			exp = exp.cdr;
			if(cframe1.isSingletonStream()){
			frame = (Frame) cframe1.getHead();
			}else{
			return cframe1.flatmap(new GenericInternalFunction(this, 7, exp, iseg, env, globals));
			}
			}else{
			return m6664(exp, cframe, env, globals);
			}
			}
			return m6664(exp, cframe, env, globals);
		}
	
		/// <summary>
		/// Every element matches: the frame is returned unchanged, with no bindings added.
		/// </summary>
		public Flowable IdentityFrame(Sexp exp , Frame cframe , Environment env , Globals globals){
			return cframe;
		}
	}
}
