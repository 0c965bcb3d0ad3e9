/*
 * Rewrites an argument list for one of four rules, chosen by closureid, by matching it against
 * fixed expression shapes and building a replacement from the bindings a match produces. apply
 * runs the rule's top-level matcher, which starts from an empty PairFrame and works through the
 * list position by position. flatmap with GenericInternalFunction moves on to the next position,
 * and interleave with GenericPromise tries other shapes for the same position. Both kinds of
 * continuation come back into the class through call, whose integer label picks the method to
 * resume. A matcher that succeeds yields a frame and one that fails yields KStream.theEmptyStream.
 * The builder then evaluates a replacement in the closure's env adjoined with a match frame,
 * either once for the first match or, when exp is ParserSymbols.CallXOperator, for every match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq {
   /// <summary>
   /// Each instance is fixed to one rule by closureid (0 to 3). The inherited env is the
   /// environment that match frames are adjoined to, both in apply and in call labels 1, 3 and 13.
   /// </summary>
   [System.Serializable]
   public class ComparisonImprovementClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
   {
      /// <summary>
      /// Rule 3 matcher. It matches the first argument as a conditional shape, starting from an
      /// empty frame. It then passes each resulting frame, with the remaining arguments, to call
      /// label 12, which needs exactly one more argument in a false-like shape. For args
      /// [(PercentQuestion c MinusOneValue ZeroValue), ZeroValue] the single frame binds
      /// BoolCondition to c. An empty argument list gives the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // Matching begins with no bindings; each step that succeeds returns this frame extended, or
  // unchanged when the step is a literal check.
  Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    // flatmap runs label 12 once for each frame the first argument produces, so every alternative
    // match of the first argument gets its own check of the rest.
    return this.MatchMinusOneConditional(exp.car,frame,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,12,exp.cdr,env,globals));
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Continuation for rule 3's second argument. The remaining list must hold exactly one
      /// element, so an empty list or two or more elements gives the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseOperandList (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // nil is tested first, so cdr is never read from an empty list.
  if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else {
    return this.MatchFalseOperand(exp.car,cframe,env,globals);
  }
}
      
   
      /// <summary>
      /// Tries the accepted false-like operand shapes in a fixed order. The bare ZeroValue literal
      /// comes first. Then, through the promise chain at labels 11, 10 and 9, it tries a
      /// PercentFalse call with no operands, a PercentParen around ZeroValue and a PercentParen
      /// around a no-operand PercentFalse call.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseOperand (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   // prev keeps the incoming frame so the deferred alternatives start from the same bindings as
   // the first branch.
   Zenletia.Kablok.Runtime.evaluator.environments.Frame prev = cframe;
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
  tmp = this.MatchZeroLiteral(exp,cframe,env,globals);
  // interleave merges the literal result with the deferred alternatives; the promise carries exp,
  // the original frame, env and globals into call label 11.
  return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,11,exp,prev,env,globals));
}
      }
      
   
      /// <summary>
      /// Reached from call label 9, the last link of the false-operand chain; it returns
      /// MatchParenFalseCall's stream unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenFalseCallAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return this.MatchParenFalseCall(exp,cframe,env,globals);
}
      
   
      /// <summary>
      /// Reached from call label 10; returns MatchParenZero's stream unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenZeroAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return this.MatchParenZero(exp,cframe,env,globals);
}
      
   
      /// <summary>
      /// Reached from call label 11; returns MatchFalseCall's stream unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseCallAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return this.MatchFalseCall(exp,cframe,env,globals);
}
      
   
      /// <summary>
      /// Succeeds only when exp is equalp to KeywordAtomTable.ZeroValue. It returns the frame
      /// unchanged because a literal binds nothing, and any other expression gives the empty
      /// stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchZeroLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!(exp.equalp(KeywordAtomTable.ZeroValue))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else return cframe;
}
      
   
      /// <summary>
      /// Accepts a PercentParen compound. exp is reassigned to the non-null check result, which is
      /// then cast to Compound so its cdr, the operand list, can be checked. A null result gives
      /// the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenFalseCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParen))!=null) {
    return this.MatchParenFalseCallBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// The parenthesised form must wrap exactly one expression, and that expression must be a
      /// PercentFalse call.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenFalseCallBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else {
    return this.MatchFalseCallInParen(exp.car,cframe,env,globals);
  }
}
      
   
      /// <summary>
      /// Inside the parentheses the functor must be PercentFalse; its operand list goes on to
      /// MatchFalseCallInParenArgs.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseCallInParen (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentFalse))!=null) {
    return this.MatchFalseCallInParenArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// The PercentFalse call must have no operands. An empty list returns the frame, and any
      /// operand at all gives the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseCallInParenArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Parenthesised zero: a PercentParen compound whose operands are passed to
      /// MatchParenZeroBody.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenZero (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParen))!=null) {
    return this.MatchParenZeroBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Returns the frame only when the list has exactly one element and that element is equalp to
      /// ZeroValue. The negated disjunction checks nil, then extra elements, then the element, so
      /// car is never read from an empty list.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenZeroBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.ZeroValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Bare PercentFalse call: the functor must be PercentFalse and its operands go to
      /// MatchFalseCallArgs.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseCall (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentFalse))!=null) {
    return this.MatchFalseCallArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Same rule as the parenthesised case: only an empty operand list matches.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseCallArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// First argument of rule 3. It tries the bare PercentQuestion conditional, then through the
      /// label 8 promise the same conditional wrapped in PercentParen, both from the same starting
      /// frame.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOneConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame prev = cframe;
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
  tmp = this.MatchConditional(exp,cframe,env,globals);
  // The promise holds prev, the frame before any conditional binding, so the parenthesised attempt
  // does not see a BoolCondition bound by the bare attempt.
  return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,exp,prev,env,globals));
}
      }
      
   
      /// <summary>
      /// Reached from call label 8; returns MatchParenConditional's stream unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenConditionalAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return this.MatchParenConditional(exp,cframe,env,globals);
}
      
   
      /// <summary>
      /// Accepts a PercentParen compound and hands its operand list to MatchParenConditionalBody.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParen))!=null) {
    return this.MatchParenConditionalBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// The parentheses must hold exactly one expression; anything else gives the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenConditionalBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else {
    return this.MatchConditionalInParen(exp.car,cframe,env,globals);
  }
}
      
   
      /// <summary>
      /// The wrapped expression must have the PercentQuestion functor; its operands go to
      /// MatchConditionalInParenArgs.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalInParen (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentQuestion))!=null) {
    return this.MatchConditionalInParenArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Operands of the parenthesised conditional. The first is bound to BoolCondition and the
      /// second must be a minus-one shape. Call label 7 then requires exactly one more operand
      /// equal to ZeroValue, so exactly three operands match.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalInParenArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    // addBinding returns the extended frame, which replaces cframe for the rest of this match; the
    // operand expression itself is stored under BoolCondition.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.BoolCondition,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  // With only the condition operand present there is no second operand to check, so the match
  // fails.
  bool hasMore = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
  if (hasMore) {
    // Each frame from the minus-one check goes to label 7 together with the operands after the
    // second one.
    return this.MatchMinusOneInParenConditional(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,exp.cdr,env,globals));
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Label 7 continuation: the list left after the second operand must be exactly one element,
      /// equalp to ZeroValue; this frame, holding BoolCondition, is then the match result.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalInParenZeroRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.ZeroValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Second operand inside the parenthesised conditional: the bare MinusOneValue literal, or
      /// through the label 6 promise a PercentMinus call on OneValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOneInParenConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame prev = cframe;
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
  tmp = this.MatchMinusOneLiteralInParenConditional(exp,cframe,env,globals);
  return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,6,exp,prev,env,globals));
}
      }
      
   
      /// <summary>
      /// Reached from call label 6; returns MatchNegatedOneInParenConditional's stream unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOneInParenConditionalAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return this.MatchNegatedOneInParenConditional(exp,cframe,env,globals);
}
      
   
      /// <summary>
      /// Succeeds only when exp is equalp to KeywordAtomTable.MinusOneValue, returning the frame
      /// unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOneLiteralInParenConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!(exp.equalp(KeywordAtomTable.MinusOneValue))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else return cframe;
}
      
   
      /// <summary>
      /// Accepts a PercentMinus compound and checks its operand list.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOneInParenConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentMinus))!=null) {
    return this.MatchNegatedOneInParenConditionalBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// The PercentMinus call must have exactly one operand, equalp to OneValue; the same order of
      /// checks keeps car off an empty list.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOneInParenConditionalBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.OneValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Bare conditional: the functor must be PercentQuestion; its operands go to
      /// MatchConditionalArgs.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditional (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentQuestion))!=null) {
    return this.MatchConditionalArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Same three-operand rule as the parenthesised form, continuing through labels 4 and 5. For
      /// operands (c, (PercentMinus OneValue), ZeroValue), c is bound to BoolCondition and the
      /// second operand passes through the label 4 alternative. Label 5 then accepts the final
      /// ZeroValue, which yields one frame.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    // The bound value is the operand expression, later read back by BuildNotCondition.
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.BoolCondition,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  // A conditional with only a condition operand cannot match.
  bool hasMore = exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
  if (hasMore) {
    // Label 5 receives the operands after the second one and checks for the trailing ZeroValue.
    return this.MatchMinusOne(exp.car,cframe,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,5,exp.cdr,env,globals));
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Label 5 continuation: exactly one remaining operand, equalp to ZeroValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionalZeroRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.ZeroValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Second operand of the bare conditional: MinusOneValue literal first, then through the
      /// label 4 promise a PercentMinus call on OneValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame prev = cframe;
  {
  Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
  tmp = this.MatchMinusOneLiteral(exp,cframe,env,globals);
  // The promise carries prev, which already holds the BoolCondition binding made by
  // MatchConditionalArgs.
  return tmp.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,4,exp,prev,env,globals));
}
      }
      
   
      /// <summary>
      /// Reached from call label 4; returns MatchNegatedOne's stream unchanged.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOneAlternative (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return this.MatchNegatedOne(exp,cframe,env,globals);
}
      
   
      /// <summary>
      /// Succeeds only when exp is equalp to MinusOneValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOneLiteral (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!(exp.equalp(KeywordAtomTable.MinusOneValue))) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else return cframe;
}
      
   
      /// <summary>
      /// Accepts a PercentMinus compound and hands its operands to MatchNegatedOneBody.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentMinus))!=null) {
    return this.MatchNegatedOneBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Exactly one operand equalp to OneValue returns the frame; nil, extra operands or another
      /// value give the empty stream.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegatedOneBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.OneValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Replacement for rule 3. It looks up PercentNot in env and applies it to a one-element list
      /// holding the BoolCondition value. env is the closure's environment adjoined with a match
      /// frame, which is where BoolCondition is bound.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNotCondition (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // crossCons onto Compound.nil builds the argument list, and apply is called with a null exp.
  return env.lookupVariable(ParserSymbols.PercentNot).apply(env.lookupVariable(ParserSymbols.BoolCondition).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
      
   
      /// <summary>
      /// Rule 2 matcher. The first argument must be (PercentParen (PercentPlus e OneValue)), and
      /// label 2 then requires exactly one more argument equal to ZeroValue. For [(PercentParen
      /// (PercentPlus x OneValue)), ZeroValue] the frame binds Exp1 to x.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOneArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    // Each frame binding Exp1 goes to label 2 with the arguments after the first.
    return this.MatchParenPlusOne(exp.car,frame,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,exp.cdr,env,globals));
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Label 2 continuation: the remaining arguments must be exactly one element, equalp to
      /// ZeroValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOneZeroRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.ZeroValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Accepts a PercentParen compound and passes its operand list to MatchParenPlusOneBody.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentParen))!=null) {
    return this.MatchParenPlusOneBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// The parentheses must wrap exactly one expression, which must be the PercentPlus call.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParenPlusOneBody (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  } else {
    return this.MatchPlusOneInParen(exp.car,cframe,env,globals);
  }
}
      
   
      /// <summary>
      /// Inside the parentheses the functor must be PercentPlus.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOneInParen (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentPlus))!=null) {
    return this.MatchPlusOneInParenOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Length is checked before car is read, so operand lists of any other length never reach the
      /// binding. The first operand is bound to Exp1 and the second must be equalp to OneValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOneInParenOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  // Exactly two operands: the expression and the constant.
  if (exp.Length()==2) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Exp1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
    // The binding is already in cframe, but a mismatch here discards it by returning the empty
    // stream.
    if (!(exp.car.equalp(KeywordAtomTable.OneValue))) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      exp = exp.cdr;
      return cframe;
    }
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Replacement for rule 2. It applies PercentGreaterEqual to the Exp1 value and ZeroValue, so
      /// the PercentParen of the matched form does not appear in the output. For Exp1 bound to x
      /// the argument list is (x, ZeroValue).
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildParenGreaterEqualZero (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return env.lookupVariable(ParserSymbols.PercentGreaterEqual).apply(env.lookupVariable(ParserSymbols.Exp1).crossCons(KeywordAtomTable.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
      
   
      /// <summary>
      /// Rule 1 matcher: the same as rule 2 but the first argument is the unwrapped (PercentPlus e
      /// OneValue); label 0 then checks for the trailing ZeroValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOneArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return this.MatchPlusOne(exp.car,frame,env,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,exp.cdr,env,globals));
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Label 0 continuation: the remaining arguments must be exactly one element, equalp to
      /// ZeroValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOneZeroRest (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (!((exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!(exp.car.equalp(KeywordAtomTable.ZeroValue)))))) {
    return cframe;
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Bare PercentPlus call; its operand list goes to MatchPlusOneOperands.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOne (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.PercentPlus))!=null) {
    return this.MatchPlusOneOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Exactly two operands; the first is bound to Exp1 and the second must be equalp to
      /// OneValue.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPlusOneOperands (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp.Length()==2) {
    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Exp1,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
    if (!(exp.car.equalp(KeywordAtomTable.OneValue))) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      exp = exp.cdr;
      return cframe;
    }
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Replacement for rule 1, built the same way as BuildParenGreaterEqualZero:
      /// PercentGreaterEqual applied to (Exp1 value, ZeroValue).
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGreaterEqualZero (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return env.lookupVariable(ParserSymbols.PercentGreaterEqual).apply(env.lookupVariable(ParserSymbols.Exp1).crossCons(KeywordAtomTable.ZeroValue.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}
      
   
      /// <summary>
      /// Rule 0 matcher. It returns a single frame rather than a stream built with flatmap or
      /// interleave, so it has at most one match. The list must have exactly two arguments, the
      /// first of a type that AMHelper.isType accepts for FalseForReplacement. The second is bound
      /// to Condition.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFalseReplacementArgs (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
   Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // A list of any other length gives the empty stream before any element is inspected.
  if (exp.Length()==2) {
    // The type test is done against env and globals, not by comparing with a literal.
    if (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(ParserSymbols.FalseForReplacement,exp.car,env,globals))) {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    } else {
      exp = exp.cdr;
      // exp was moved past the first argument, so the binding takes the second.
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Condition,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
      return frame;
    }
  } else {
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
}
      
   
      /// <summary>
      /// Replacement for rule 0: the value bound to Condition, returned as it is, so the call
      /// reduces to its second argument.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCondition (Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return env.lookupVariable(ParserSymbols.Condition);
}
      
   
    /// <summary>
    /// Dispatch for every continuation created in this class. Labels 0, 2, 5, 7 and 12 resume
    /// matching the rest of a list, with arg as the frame so far and state as (rest, env, globals).
    /// Labels 4, 6, 8, 9, 10 and 11 are deferred alternatives with state (exp, frame, env,
    /// globals). Labels 1, 3 and 13 build a replacement per match with state (globals). A label not
    /// listed returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
    int label,
    object[] state,
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg
  ) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch (label) {
      case 13 :
        // The closure's env adjoined with the frame at arg's head is stored in the static
        // InternalFunction.addjoinresult, then passed straight to the builder.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
        result = BuildNotCondition(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
        break;
      case 12 :
        // Label 12 resumes rule 3 at its second argument, using arg as the frame produced by the
        // first.
        result = this.MatchFalseOperandList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case 11 :
        // Label 11 tries the no-operand PercentFalse call and chains label 10 behind it. The
        // false-operand alternatives therefore run 11, 10, then 9, and 9 queues nothing further.
        result = this.MatchFalseCallAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,10,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      case 10 :
        // Label 10 tries the parenthesised ZeroValue and chains label 9.
        result = this.MatchParenZeroAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3])).interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,9,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2],(Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      case 9 :
        // Label 9 is the last false-operand alternative and creates no promise.
        result = this.MatchParenFalseCallAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      case 8 :
        result = this.MatchParenConditionalAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      case 7 :
        // Label 7 checks the trailing ZeroValue of the parenthesised conditional.
        result = this.MatchConditionalInParenZeroRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case 6 :
        result = this.MatchNegatedOneInParenConditionalAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      case 5 :
        result = this.MatchConditionalZeroRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case 4 :
        result = this.MatchNegatedOneAlternative(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1]),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[3]));
        break;
      case 3 :
        // Same steps as label 13, but builds rule 2's comparison for each match.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
        result = BuildParenGreaterEqualZero(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
        break;
      case 2 :
        result = this.MatchParenPlusOneZeroRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
      case 1 :
        // Same steps as label 13, but builds rule 1's comparison for each match.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = (Zenletia.Kablok.Runtime.evaluator.environments.Environment)env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
        result = BuildGreaterEqualZero(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
        break;
      case 0 :
        result = this.MatchPlusOneZeroRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]),((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)),((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
        break;
    }
    return result;
  }
   
      /// <summary>
      /// Selects the rule in apply; getcopy passes it to the new instance.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// Only env reaches the base class; globals is not stored.
      /// </summary>
      public ComparisonImprovementClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
        closureid = cid;
      }
      
      /// <summary>
      /// Runs the selected rule's matcher on args. exp is also a mode flag. When it is
      /// ParserSymbols.CallXOperator, every match is rebuilt through flatmap. Otherwise only the
      /// first frame is used and the builder runs at once.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
    Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
    // A closureid outside 0 to 3 leaves flow null, so neither this switch nor the check after it
    // assigns result.
    switch (closureid) {
      case 3 :
        flow = this.MatchNegationArgs(args,env,globals);
        // Comparison is by reference with the shared empty-stream instance.
        if (flow!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          if (exp!=ParserSymbols.CallXOperator) {
            // flow.getHead() is the first frame; any later matches are not used in this mode.
            result = this.BuildNotCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead()),globals);
          } else result = flow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,globals));
        }
        break;
      case 2 :
        flow = this.MatchParenPlusOneArgs(args,env,globals);
        if (flow!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          if (exp!=ParserSymbols.CallXOperator) {
            result = this.BuildParenGreaterEqualZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead()),globals);
          } else result = flow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,globals));
        }
        break;
      case 1 :
        flow = this.MatchPlusOneArgs(args,env,globals);
        if (flow!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          if (exp!=ParserSymbols.CallXOperator) {
            result = this.BuildGreaterEqualZero(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead()),globals);
          } else result = flow.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,globals));
        }
        break;
      case 0 :
        flow = this.MatchFalseReplacementArgs(args,env,globals);
        // Rule 0 has no CallXOperator branch; it builds from its single frame in both modes.
        if (flow!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          result = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this.BuildCondition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)flow.getHead()),globals);
        }
        break;
    }
    // No match. With CallXOperator the caller gets an empty stream, and a SymbolAtom exp is
    // returned as it is. Any other exp raises OutOfTheLanguageException carrying exp.
    if (flow==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      if (exp==ParserSymbols.CallXOperator) {
        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
        result = exp;
      } else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
    return result;
  }
   
      /// <summary>
      /// Makes an instance for the same rule bound to a different environment; globals is passed as
      /// null because the constructor does not keep it.
      /// </summary>
      public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
        return new ComparisonImprovementClosure(closureid,env,null);
      }
    }
}
