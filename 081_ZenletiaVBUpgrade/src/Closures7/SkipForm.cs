/*
 * Matches a three-part expression: an operator that is MulOpSymbol or DivOpSymbol, a value that
 * passes the number predicate, and a last element of type PixelsToTwipsXExpressionSymbol, the same
 * symbol this class registers under. The steps chain through stream flatmaps. Each
 * GenericInternalFunction stores a label and state, and call later routes it to the next step,
 * feeding each surviving frame in as arg. The number step binds NSymbol to the second element, so
 * a successful match returns a frame carrying that binding. Any failed step gives
 * KStream.theEmptyStream.
 */
namespace Zenletia.VBUpgrade.Closures7
{ 
    [System.Serializable]
    public class SkipForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {

    /// <summary>
    /// Only when WfeHelper accepts the expression is it treated as a Compound list and matched from
    /// its operator onward.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!= null){return MatchOperator((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp,cframe,env,globals);}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
    /// <summary>
    /// For every frame produced by the operator match, label 3 continues with the remaining
    /// elements. An empty list fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperator(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return MatchOperatorSymbol(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,exp.cdr,env,globals));}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
    /// <summary>
    /// BindNumber always yields a frame, and TestNumber then filters it with the predicate. Label 2
    /// passes the still-unmatched tail to MatchRest. For (MulOp 4 e), N is bound to 4 and the tail
    /// is (e).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNumber(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){return TestNumber(BindNumber(exp.car,cframe,env,globals),env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
    /// <summary>
    /// Requires exactly one element left, and that element must pass the type check. A missing
    /// element or extra trailing elements make the match fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){bool boolT0;boolT0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;if(!boolT0){boolT0 = Zenletia.Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.PixelsToTwipsXExpressionSymbol,exp.car,env,globals);if(!boolT0){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}return cframe;}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}
    /// <summary>
    /// The predicate runs in the environment extended with the frame, so N resolves to the bound
    /// element. An empty result rejects the frame. A singleton result rejects the frame only if it
    /// is Globals.FALSE and otherwise keeps it. A result with several values is flatmapped through
    /// label 1, which gives the frame once for each value other than FALSE. For example, a result
    /// of TRUE, FALSE, TRUE yields the frame twice.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNumber(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable boolT0;bool boolT1;boolT1 = matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if(!boolT1){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}boolT0 = null;boolT0 = EvaluateNumberPredicate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult),globals);boolT1 = boolT0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;if(!boolT1){boolT0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}else{boolT1 = !boolT0.isSingletonStream();if(!boolT1){boolT1 = boolT0 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;if(!boolT1){boolT0 = matchresult ;}else{boolT0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}}else{boolT0 = boolT0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,matchresult));}}return boolT0;}
    /// <summary>
    /// Builds a one-element argument list by crossCons-ing N's value onto nil, then applies the
    /// value bound to NumberPredicateSymbol to that list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNumberPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return env.lookupVariable(RuleSymbols.NumberPredicateSymbol).apply(env.lookupVariable(RuleSymbols.NSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);}
    /// <summary>
    /// The returned frame holds the new binding. TestNumber relies on this when it casts its input
    /// to Frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNumber(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.NSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));return cframe;}
    /// <summary>
    /// Tries the MulOp match directly and defers the DivOp match in a promise with label 0. The two
    /// streams are interleaved, and both alternatives start from the original frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.environments.Frame original=cframe;Zenletia.Kablok.Runtime.evaluator.streams.Flowable boolT0;boolT0 = null;boolT0 = MatchMulOp(exp,cframe,env,globals);return boolT0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,0,exp,original,env,globals));}
    /// <summary>
    /// Accepts the bare DivOpSymbol or a typed expression whose inner expression equals it. Success
    /// returns the frame unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDivOp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DivOpSymbol)||exp.typedExpressionp()&&exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.DivOpSymbol))){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}return cframe;}
    /// <summary>
    /// The same test as the division match, but for MulOpSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMulOp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(!(exp.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.MulOpSymbol)||exp.typedExpressionp()&&exp.getExpression().equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)RuleSymbols.MulOpSymbol))){return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}return cframe;}
    /// <summary>
    /// For labels 3 and 2, state holds the saved tail, environment and globals, and arg is the
    /// frame from the previous step. Label 1 compares each predicate value in arg with FALSE and
    /// returns the saved frame. Label 0 unpacks the promise state into MatchDivOp.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg){Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;switch(label){case 3:retVal=MatchNumber((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;case 2:retVal=MatchRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);break;case 1:if(!(arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)){retVal=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];}else{return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ;}break;case 0:retVal=MatchDivOp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);break;}return retVal;}
    /// <summary>
    /// Registering under PixelsToTwipsXExpressionSymbol makes this the matcher for the type that
    /// MatchRest checks its last element against.
    /// </summary>
    public SkipForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment e,Zenletia.Kablok.Runtime.evaluator.Globals g){this.env=e;this.globals=g;this.type=RuleSymbols.PixelsToTwipsXExpressionSymbol;this.env.defineVariable(RuleSymbols.PixelsToTwipsXExpressionSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);}
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable smatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;retVal=MatchForm(exp,cframe,env,globals);return retVal;}}
}
