/*
 * Implements a rewriting closure that matches an argument list against one of four patterns,
 * chosen by closureid, and builds a replacement expression from the variables the match binds.
 * Each matcher passes a Frame of bindings through a chain of helper methods. A chain returns
 * KStream.theEmptyStream for no match, or a stream of frames built with flatmap and interleave.
 * The GenericInternalFunction and GenericPromise objects in those streams carry integer labels
 * that route back into call. apply runs the matcher, then builds one result from the first frame,
 * or, when exp is CallXOperator, maps every frame lazily through the builder. Builders read the
 * bound variables, and the functions they apply, from an environment made by adjoining a frame to
 * the closure's env.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq {
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	
	/// <summary>
	/// The labels 0 to 8 given to GenericInternalFunction and GenericPromise in this class are
	/// exactly the cases handled by call, each carrying its arguments in a state array.
	/// </summary>
	[System.Serializable]
	public class QueryClosure3: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Matches two arguments. It binds X to the first, passes that frame through the
		/// environment test in FilterMatchResults, then hands each surviving frame to
		/// EvaluateNegation (label 7) with the remaining arguments. An empty list fails here; a
		/// missing or extra second argument fails in EvaluateNegation.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConjunction(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil){
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1 = FilterMatchResults(BindArgument(exp.car, cframe, env, globals), env, globals);
			return flow1.flatmap(new GenericInternalFunction(this, 7, new System.Object[]{exp.cdr, env, globals}));
			} else{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts the rest list only when it has exactly one element and that element is not of
		/// the type named by TransformationSymbols.DotnetType, so a successful MatchSexpType means
		/// rejection here. On acceptance Y is bound to that element on top of the incoming frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp == Compound.nil  ||  exp.cdr != Compound.nil){
			return KStream.theEmptyStream; 
			}
			if(MatchSexpType(exp.car, cframe, env, globals) != KStream.theEmptyStream){
			return KStream.theEmptyStream; 
			}
			cframe = cframe.addBinding(new Binding(TransformationSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Returns the frame unchanged when AMHelper.isType accepts exp for DotnetType, and the
		/// empty stream otherwise; it adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(TransformationSymbols.DotnetType, exp, env, globals))){
				return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Gates a match on InvertFailureFlag, evaluated in env extended with the match frame. A
		/// singleton FALSE drops the match and any other singleton keeps the original frame. A
		/// longer stream is flat-mapped through label 6, which keeps the frame once for each
		/// element that is not FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			// BindArgument always returns a frame, so on the EvaluateConjunction path this early
			// exit does not fire.
			if((matchresult == KStream.theEmptyStream)){
			return KStream.theEmptyStream;
			}
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			result = InvertFailureFlag(env.adjoin((Frame)matchresult), globals);
			if(result == KStream.theEmptyStream){
			result = KStream.theEmptyStream;
			} else if(result.isSingletonStream()){
			if((result == Globals.FALSE)){
			result =  KStream.theEmptyStream;
			} else{
			result = matchresult;
			}
			} else{
			return result.flatmap(new GenericInternalFunction(this, 6, new System.Object[]{matchresult}));
			}
			return result;
		}
		/// <summary>
		/// Returns FALSE when the head of the variable named by ForVisualStudio2017OrSuperior is
		/// anything other than FALSE, and TRUE when that head is FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvertFailureFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(env.lookupVariable(TransformationSymbols.ForVisualStudio2017OrSuperior).getHead() != Globals.FALSE){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = Globals.FALSE; return result1;
			}
			return Globals.TRUE;
		}
		/// <summary>
		/// Binds X to exp without inspecting it, so this step never fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Binding(TransformationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return cframe;
		}
		/// <summary>
		/// Applies the function bound to EqualOp to the two-element list (X Y), with all three read
		/// from env; this is the builder for closureid 3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(TransformationSymbols.EqualOp).apply(env.lookupVariable(TransformationSymbols.XSymbol).crossCons(env.lookupVariable(TransformationSymbols.YSymbol).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument and matches it starting from an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp == Compound.nil  ||  exp.cdr != Compound.nil){
			return KStream.theEmptyStream; 
			}
			return EvaluateInterleaved(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Tries the bare EqualOp form first and interleaves its result with the parenthesised form
		/// reached through label 4. The promise captures the same starting frame, so the second
		/// alternative is matched against the same bindings as the first.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame saveframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = null;
			result1 = CheckWfeFunctorC(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow0 = result1;
			return flow0.interleave(new GenericPromise(this, 4, new System.Object[]{exp, saveframe, env, globals}));
		}
		/// <summary>
		/// Deferred second alternative, reached through label 4: matches (Paren (EqualOp a b)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSingleGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return CheckWfeFunctorA(exp, cframe, env, globals);
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns null when exp does not fit the Paren functor;
		/// otherwise its result is cast to Compound and its cdr is taken as the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctorA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Paren)) == null){
			return KStream.theEmptyStream;
			}
			return CheckSingleArgumentA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// Continues only when Paren has exactly one argument; nil or two or more arguments fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSingleArgumentA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(exp == Compound.nil  ||  exp.cdr != Compound.nil)){
			return CheckWfeFunctorB(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Inner EqualOp check of the parenthesised form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctorB(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.EqualOp)) == null){
			return KStream.theEmptyStream;
			}
			return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// Binds X and Y to the two arguments in order; any other count, including zero, fails. For
		/// the arguments (a b), X is a and Y is b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp.Length() == 2)){
			cframe = cframe.addBinding(new Binding(TransformationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			} else{
			return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// EqualOp check for the bare form; its arguments go to BindPairArgumentsAlt, which binds X
		/// and Y the same way as BindPairArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctorC(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.EqualOp)) == null){
			return KStream.theEmptyStream;
			}
			return BindPairArgumentsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// Same two-argument binding of X and Y as BindPairArguments; any count other than two
		/// fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgumentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp.Length() == 2)){
			cframe = cframe.addBinding(new Binding(TransformationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(TransformationSymbols.YSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			} else{
			return KStream.theEmptyStream;
			}
			return cframe;
		}
		/// <summary>
		/// Applies NotEqualOp to (X Y). This is the builder for closureid 2, so either matched form
		/// is rewritten with NotEqualOp over the same two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(TransformationSymbols.NotEqualOp).apply(env.lookupVariable(TransformationSymbols.XSymbol).crossCons(env.lookupVariable(TransformationSymbols.YSymbol).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Requires exactly one argument, which must then be a string atom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringGoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp == Compound.nil  ||  exp.cdr != Compound.nil){
			return KStream.theEmptyStream; 
			}
			return CheckStringAtom(exp.car, cframe, env, globals);
		}
		/// <summary>
		/// Non-string arguments fail; a string is turned into its list of characters for segment
		/// matching.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(exp is StringAtom)){
				return KStream.theEmptyStream;
			}
			return EvaluateCharList(((StringAtom)exp).toCharList(), cframe, env, globals);
		}
		/// <summary>
		/// Starts the segment scan with the segment start and the scan position both at the head of
		/// the character list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return EvaluateSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans for the tail that is a single HashChar, binding Digits to a SegmentAtom that
		/// starts at iseg and whose end setEnd moves along with exp. For the characters (1 2 #) the
		/// scan passes (1 2 #) and (2 #); at (#) CheckEmptySegment succeeds and the segment covers
		/// 1 and 2. A match is interleaved with the label 2 promise, which resumes one element
		/// further from saveframe. Reaching nil without a match returns the result of the final
		/// check on nil, which is the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame saveframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Digits, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while(exp != Compound.nil){
			if((result1 = CheckEmptySegment(exp, cframe, env, globals)) != KStream.theEmptyStream){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow0 = result1;
			return flow0.interleave(new GenericPromise(this, 2, new System.Object[]{exp, iseg, saveframe, env, globals}));
			}
			exp = exp.cdr;
			seg.setEnd(exp);
			}
			return CheckEmptySegment(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds, returning the frame unchanged, only when exp holds exactly one element that
		/// equals HashChar; nil, longer lists and other characters fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(exp == Compound.nil  ||  exp.cdr != Compound.nil  ||  !(exp.car.equalp(KnownAtoms.HashChar)))){
			return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Spreads the Digits segment into an argument list and applies StringKeyword to those
		/// characters. It then applies DblValue to a one-element list holding that result; this is
		/// the builder for closureid 1.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentJoin(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(TransformationSymbols.DblValue).apply(env.lookupVariable(TransformationSymbols.StringKeyword).apply(env.lookupVariable(TransformationSymbols.Digits).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Matches (Var name) followed by exactly one (New type params...) form. The first argument
		/// binds NameValue, and each resulting frame flows through label 0 into EvaluateFirstGoal
		/// with the remaining arguments. An empty list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil){
			
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow1 = CheckRuleFunctor(exp.car, cframe, env, globals);
			return flow1.flatmap(new GenericInternalFunction(this, 0, new System.Object[]{exp.cdr, env, globals}));
			} else{
			return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one remaining argument; none or more than one fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstGoal(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(!(exp == Compound.nil  ||  exp.cdr != Compound.nil)){
			return CheckGoalFunctor(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Checks the New functor and passes its argument list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.New)) == null){
			return KStream.theEmptyStream;
			}
			return BindGoalHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// New needs at least one argument. The first binds TypeKeyword, and the rest, possibly
		/// empty, go to BindGoalSegment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if(exp == Compound.nil){
			return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(TransformationSymbols.TypeKeyword, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			exp = exp.cdr;
			return BindGoalSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Params to a SegmentAtom running from exp to the end of the list, so every
		/// remaining argument is taken; iseg is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindGoalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			cframe = cframe.addBinding(new Binding(TransformationSymbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		/// <summary>
		/// Checks the Var functor on the first argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckRuleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Var)) == null){
			return KStream.theEmptyStream;
			}
			return BindRuleHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
		}
		/// <summary>
		/// Var must have exactly one argument, which is bound to NameValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			if((exp == Compound.nil  ||  exp.cdr != Compound.nil)){
			return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(TransformationSymbols.NameValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
			return cframe;
		}
		/// <summary>
		/// Builds nested applications from the inside out: New applied to TypeKeyword followed by
		/// the Params elements, then InitValue applied to that, then Var applied to NameValue and
		/// the InitValue result, and last Variable applied to the Var result and TypeKeyword.
		/// TypeKeyword is therefore used twice, as New's first argument and as Variable's second.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			return env.lookupVariable(TransformationSymbols.Variable).apply(env.lookupVariable(TransformationSymbols.Var).apply(env.lookupVariable(TransformationSymbols.NameValue).crossCons(env.lookupVariable(TransformationSymbols.InitValue).apply(env.lookupVariable(TransformationSymbols.New).apply(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(env.lookupVariable(TransformationSymbols.Params).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Resumes deferred work by label. Labels 8, 5, 3 and 1 adjoin the head of the incoming
		/// frame stream to the closure's env and run the builder for closureid 3, 2, 1 and 0, with
		/// globals taken from state[0]. Labels 7 and 0 continue a match on a frame, 6 is the FALSE
		/// filter, and 4 and 2 are the interleaved alternatives.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result1 = null;
			switch(label) {
			// InternalFunction.addjoinresult is a static field on InternalFunction rather than a
			// local; it is assigned and then read at once within this case.
			case 8: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result1 = BuildCrossResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); } break;
			case 7: result1 = EvaluateNegation((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]); break;
			// Keeps the saved match frame for each element of the flag stream that is not FALSE.
			case 6: if((arg != Globals.FALSE)){
			return (Flowable)state[0];
			} return KStream.theEmptyStream;
			case 5: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result1 = BuildPairResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); } break;
			case 4: return DispatchSingleGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
			case 3: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result1 = BuildSegmentJoin(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); } break;
			case 2: return EvaluateSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
			case 1: { Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead()); result1 = BuildRuleResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals)state[0]); } break;
			case 0: return EvaluateFirstGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
		}
		return result1;
		}
		/// <summary>
		/// Selects which matcher and builder pair apply runs: 3, 2, 1 or 0.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The environment goes to the base class and is the env that builders extend with match
		/// frames.
		/// </summary>
		public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		
		/// <summary>
		/// Runs the matcher chosen by closureid on args. When exp is not CallXOperator, only the
		/// first matching frame is used to build a single value; when it is, every frame is mapped
		/// lazily through the builder's label. With no match, CallXOperator gives the empty stream,
		/// a symbol exp is returned unchanged, and anything else raises OutOfTheLanguageException.
		/// A closureid outside 0 to 3 leaves result null, which skips that fallback, so apply
		/// returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable value = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(this.closureid) {
			case 3: result = EvaluateConjunction(args, env, globals); if((result != KStream.theEmptyStream)){
			if((exp != TransformationSymbols.CallXOperator)){
			value = BuildCrossResult(env.adjoin((Frame)result.getHead()), globals);
			} else{
			return result.flatmap(new GenericInternalFunction(this, 8, new System.Object[]{globals}));
			}
			} break;
			case 2: result = EvaluateQuery(args, env, globals); if((result != KStream.theEmptyStream)){
			if((exp != TransformationSymbols.CallXOperator)){
			value = BuildPairResult(env.adjoin((Frame)result.getHead()), globals);
			} else{
			return result.flatmap(new GenericInternalFunction(this, 5, new System.Object[]{globals}));
			}
			} break;
			case 1: result = EvaluateStringGoals(args, env, globals); if((result != KStream.theEmptyStream)){
			if((exp != TransformationSymbols.CallXOperator)){
			value = BuildSegmentJoin(env.adjoin((Frame)result.getHead()), globals);
			} else{
			return result.flatmap(new GenericInternalFunction(this, 3, new System.Object[]{globals}));
			}
			} break;
			case 0: result = EvaluateSequence(args, env, globals); if((result != KStream.theEmptyStream)){
			if((exp != TransformationSymbols.CallXOperator)){
			value = BuildRuleResult(env.adjoin((Frame)result.getHead()), globals);
			} else{
			return result.flatmap(new GenericInternalFunction(this, 1, new System.Object[]{globals}));
			}
			} break;
		}
		if((result == KStream.theEmptyStream)){
			if(exp == TransformationSymbols.CallXOperator){
			value = KStream.theEmptyStream;
			} else if(exp is SymbolAtom){
			value = exp;
			} else{
			throw new OutOfTheLanguageException(exp);
			}
		}
		return value;
	}
	/// <summary>
	/// Makes a closure with the same closureid over the given environment.
	/// </summary>
	public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env){
		return new QueryClosure3(closureid, env, null);
	}
    }
}
