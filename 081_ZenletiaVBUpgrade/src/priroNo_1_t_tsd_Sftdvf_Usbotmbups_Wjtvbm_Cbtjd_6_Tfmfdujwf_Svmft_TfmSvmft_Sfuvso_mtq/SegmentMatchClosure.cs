/*
 * Rewrites argument lists of s-expressions, using one of four rules chosen by the closure id. Each
 * rule matches the arguments into a Frame of bindings. apply then adjoins that frame to the
 * closure's environment and either builds a new expression from the bindings or returns one bound
 * value. The id-3 rule takes one expression headed by VbSubDeclSymbol and binds its first two
 * arguments. It then searches the remaining arguments for each element headed by SeqSymbol,
 * resuming that search lazily through call with numeric labels. If a rule does not match, apply
 * returns the empty stream under CallXOperator, returns a symbol input as it is, and otherwise
 * throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
[System.Serializable]
public class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Matcher for rule 3. It starts from an empty frame and yields the empty stream unless the
  /// argument list holds exactly one expression.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame selectrule = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // The negated test passes only when exp is non-nil and exp.cdr is nil, meaning exactly one
    // argument.
    if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return  ApplyFunctorPattern(exp.car, selectrule, env, globals) ;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The helper's non-null result is treated as a Compound whose cdr holds the functor's
    // arguments. A null result means no match.
    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CodeRuleSymbols.VbSubDeclSymbol))!=null) {
    return  BindPairTerms(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals) ;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Binds the first argument to Modifiers and the second to TypeKeyword, each on a new frame. With
  /// fewer than two arguments it yields the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairTerms(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    bool b21 = exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    if (!b21) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Modifiers, exp.car)) ;
    exp = exp.cdr;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    b21 = exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    if (!b21) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword, exp.car)) ;
    exp = exp.cdr;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    // exp is passed twice so that the prefix segment begins empty, starting and ending at the
    // first remaining argument.
    return  MatchSegmentSequence(exp, exp, cframe, env, globals) ;
  }
  /// <summary>
  /// Walks the list and yields one frame for each element headed by SeqSymbol. Section1 spans from
  /// iseg up to that element, Statements holds its arguments, and Section2 holds everything after
  /// it. For example, (a (Seq s1 s2) b) gives Section1 = (a), Statements = (s1 s2) and Section2 =
  /// (b).
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Keeps the frame from before Section1 is bound, so a resumed search can bind a fresh segment.
    Zenletia.Kablok.Runtime.evaluator.environments.Frame varframe = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable phraseres = null;
    Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);;
    // The segment object is bound before the loop, and setEnd later extends it in place. Because
    // of this, Section1 grows without rebinding.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section1, segment)) ;
    while (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    // A non-empty result means the current element is a Seq form.
    bool b1169 = (phraseres = MatchEachTerm(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    if (!b1169) {
    // The frames for this position come first. Label 1 lazily resumes the scan one element further
    // on, starting again from varframe with a new SegmentAtom. This way, frames already yielded
    // keep their own Section1 end.
    return phraseres.interleave(
        new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] {exp, iseg, varframe, env, globals})) ;
    } else {
    // No match here, so the current element joins the prefix: its end moves past it.
    exp = exp.cdr;
    segment.setEnd(exp);
    }
    }
    // Reached only when exp is nil, so MatchEachTerm yields the empty stream.
    return  MatchEachTerm(exp, cframe, env, globals) ;
  }
  /// <summary>
  /// Matches the head element against a Seq form. Through label 0 of call, each resulting frame
  /// then binds Section2 to the tail after that element.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEachTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable deftest = MatchFunctorSegment(exp.car, cframe, env, globals);
    return  deftest.flatmap(
        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {exp.cdr, env, globals})) ;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  /// <summary>
  /// Reached through label 0 with the frame produced for the Seq element as cframe.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return  BindRestSegment(exp, exp, cframe, env, globals) ;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Section2 covers from exp up to nil, which is the whole rest of the list. The new frame is
    // returned as the result.
    return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Section2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
  }
  /// <summary>
  /// Accepts exp only when the helper recognises it as a SeqSymbol functor expression. It then
  /// binds that expression's arguments.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if ((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CodeRuleSymbols.SeqSymbol))!=null) {
    return  StartSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals) ;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return  BindSegment(exp, exp, cframe, env, globals) ;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Statements covers the Seq form's arguments through to the end of the list.
    return  cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Statements, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) ;
  }
  /// <summary>
  /// Applies the value bound to VbSubDeclSymbol to a list built from the bindings. Modifiers and
  /// TypeKeyword come first, then Section1 spliced in. Next comes CreateReturnStatementsBlock
  /// applied to Seq(Statements spliced) and TypeKeyword, and last Section2 spliced in. crossCons
  /// adds one element, while crossAppend splices a whole list.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeResultExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return  env.lookupVariable(CodeRuleSymbols.VbSubDeclSymbol).apply(env.lookupVariable(CodeRuleSymbols.Modifiers).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(env.lookupVariable(CodeRuleSymbols.Section1).crossAppend(env.lookupVariable(CodeRuleSymbols.CreateReturnStatementsBlock).apply(env.lookupVariable(CodeRuleSymbols.SeqSymbol).apply(env.lookupVariable(CodeRuleSymbols.Statements).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.Section2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals) ;
  }
  /// <summary>
  /// Matcher for rule 2. For exactly one argument it binds SubDecl to that argument; otherwise it
  /// yields the empty stream.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleTerm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame selectrule = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if (!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    selectrule = selectrule.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.SubDecl, exp.car)) ;
    return selectrule;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupSingleTerm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Rule 2 returns its single argument as it came in.
    return  env.lookupVariable(CodeRuleSymbols.SubDecl) ;
  }
  /// <summary>
  /// Matcher for rule 1. It needs exactly two arguments, and it succeeds only when the first one
  /// fails the TypeCheckMatcher test.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame selectrule = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    bool b1170 = !(exp.Length()==2);
    if (!b1170) {
    // b1169 is true when the type-check match produced no frames, meaning the first argument is
    // not a CurrentTranslatedFunctionRef.
    bool b1169 = (new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(
        new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
            new SegmentMatchClosure.TypeCheckMatcher(env), null), exp.car, selectrule, env, globals).flatmap(
        new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(
            CodeRuleSymbols.Sch, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(
                new SegmentMatchClosure.TypeCheckMatcher(env), null), exp.car, env)))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    // A successful type check rejects the rule. Only a failed check goes on to bind Body to the
    // first argument.
    if (!b1169) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else selectrule = selectrule.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Body, exp.car)) ;
    exp = exp.cdr;
    exp = exp.cdr;
    return selectrule;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupPairHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Rule 1 returns the first of its two arguments as it came in.
    return  env.lookupVariable(CodeRuleSymbols.Body) ;
  }
  /// <summary>
  /// Matcher for rule 0. It needs exactly two arguments, and the first must be of type
  /// RBlockEndingWithFunctionReturn. The first argument is bound to Body and the second to
  /// TypeKeyword.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame selectrule = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    bool b1170 = !(exp.Length()==2);
    if (!b1170) {
    bool b1169 = !Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.RBlockEndingWithFunctionReturn, exp.car, env, globals);
    if (!b1169) {
    selectrule = selectrule.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.Body, exp.car)) ;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    exp = exp.cdr;
    selectrule = selectrule.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CodeRuleSymbols.TypeKeyword, exp.car)) ;
    exp = exp.cdr;
    return selectrule;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComposeTypedPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // Builds CreateReturnStatementsBlock2 applied to ForceCreateReturnStatements(Body) and
    // TypeKeyword.
    return  env.lookupVariable(CodeRuleSymbols.CreateReturnStatementsBlock2).apply(env.lookupVariable(CodeRuleSymbols.ForceCreateReturnStatements).apply(env.lookupVariable(CodeRuleSymbols.Body).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(CodeRuleSymbols.TypeKeyword).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals) ;
  }
  /// <summary>
  /// Continuation dispatch. Label 0 comes from the flatmap in MatchEachTerm, label 1 from the
  /// promise in MatchSegmentSequence, and label 2 from apply under CallXOperator. Any other label
  /// returns null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        
  switch (label) {
  // The adjoined environment goes through a static field of InternalFunction and is read back at
  // once. That field is shared by every user of the class.
  case 2: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg.getHead());
  return  ComposeResultExpression(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]) ;
  
  // Resumes the scan one element past the matched Seq element, starting from the frame without
  // Section1.
  case 1: return  MatchSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]) ;
  
  // arg is the frame produced by MatchFunctorSegment, and state[0] is the tail after the matched
  // element.
  case 0: return  StartSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]) ;
  
  }
  return null;
  }

/// <summary>
/// Chooses which of the four rules apply runs.
/// </summary>
public int closureid = 0;
  /// <summary>
  /// The globals argument is not stored; only env reaches the base class.
  /// </summary>
  public SegmentMatchClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    closureid = cid;
  }

/// <summary>
/// Runs the rule chosen by closureid against args. The exp argument acts as a mode marker:
/// CallXOperator asks for every match, and anything else is the fallback value.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable pattern = null;
    
    switch (closureid) {
    case 3: if ((pattern = EvaluateSingle(args, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    // Outside CallXOperator mode only the first frame is used. Under CallXOperator, each frame is
    // composed lazily through label 2.
    if (exp!=CodeRuleSymbols.CallXOperator) result = ComposeResultExpression(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)pattern.getHead()), globals) ;
    else result = pattern.flatmap(
        new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {globals}));
    }
    break;
    
    case 2: if ((pattern = MatchSingleTerm(args, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
    result = LookupSingleTerm(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)pattern.getHead()), globals);
    break;
    
    case 1: if ((pattern = MatchPairHead(args, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
    result = LookupPairHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)pattern.getHead()), globals); 
    break;
    
    case 0: if ((pattern = MatchTypedPair(args, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
    result = ComposeTypedPair(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(System.Object)pattern.getHead()), globals);
    break;
    
    }
    // If closureid is not 0 to 3, pattern stays null, this fallback is skipped, and null is
    // returned.
    if (pattern==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
    if (exp==CodeRuleSymbols.CallXOperator) 
    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; 
    else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) result = exp;
    else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    
    return result;
    }
  

public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
  // Creates a closure with the same rule id over the given environment. Passing null for globals
  // is harmless because the constructor ignores it.
  return new SegmentMatchClosure(closureid, env, null);
}
/// <summary>
/// A matcher that passes the incoming frame through when the expression is of type
/// CurrentTranslatedFunctionRef, and otherwise yields the empty stream.
/// </summary>
[System.Serializable]
public class TypeCheckMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
  private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
  public TypeCheckMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
    env = e;
  }
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    // The check uses the env parameter passed to match, not the field set by the constructor.
    if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(CodeRuleSymbols.CurrentTranslatedFunctionRef, exp, env, globals)) {
    return cframe;
    } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
}
}
