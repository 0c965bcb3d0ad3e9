/*
 * Matches a form whose head is a type keyword with no arguments and whose tail holds exactly one
 * expression. The result is a frame binding Type to the head and Expression to that tail element.
 * match starts from the empty frame, runs EvaluateOperand on the head, then passes each frame it
 * yields to BindCarToFrame along with the tail. The head is checked against eleven keyword
 * alternatives joined by interleave, and each deferred step re-enters through call, where its
 * integer label picks the method and its state array carries the arguments in a fixed order.
 */
namespace Zenletia.VBUpgrade.Rules {

    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    /// <summary>
    /// Matching methods return a Flowable: KStream.theEmptyStream means no match, and a Frame cast
    /// to Flowable stands for one successful match.
    /// </summary>
    [System.Serializable]
    public class AlternativeForm : TypeConstructor {
     /// <summary>
     /// Binds functor to a new instance and returns what defineVariable returns; the constructor
     /// has already bound VbExpression in the same env, so both names then refer to this one
     /// instance.
     /// </summary>
     public static Flowable Register(SymbolAtom functor, Environment env, Globals globals) {
      return (env.defineVariable(functor, new AlternativeForm(env, globals)));
     }

     /// <summary>
     /// Keeps e and g for later use and, as a side effect of construction, defines VbExpression in
     /// e as this instance.
     /// </summary>
     public AlternativeForm(Environment e, Globals g) 
       : base(CommonSymbols.AmpCoerce) {
      env = e;
      globals = g;
      type = CommonSymbols.VbExpression;
      e.defineVariable(CommonSymbols.VbExpression, this);
     }

     /// <summary>
     /// The two method definitions are made only while env reports it is not initialized.
     /// </summary>
     public override void execbody(Environment env, Globals globals) {
      if(!env.IsInitialized()) {
        // The integers 0 and 1 are passed to ConditionalClosure2 for GetStr and ToRes
        // respectively.
        env.defineMethod(CommonSymbols.GetStr, new ConditionalClosure2(0, env, globals));
        env.defineMethod(CommonSymbols.ToRes, new ConditionalClosure2(1, env, globals));
      }
     }

     public override Flowable match(Compound exp, Environment env, Globals globals) {
      // Matching always begins from the empty frame, so the returned frame holds only the Type and
      // Expression bindings added below.
      Frame cframe0 = PairFrame.nil;
      // A nil form yields no results; otherwise the head (car) is matched first and label 11 later
      // hands each resulting frame to BindCarToFrame with the tail (cdr).
      if(exp != Compound.nil) 
        return((Flowable)EvaluateOperand((Sexp)exp.car, cframe0, env, globals).flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals)));
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Reached through call label 11 with the form's tail; the tail must hold exactly one element.
     /// For a tail (x) the frame gains Expression = x, while an empty tail or a tail (x y) gives
     /// the empty stream and drops that frame.
     /// </summary>
     public Flowable BindCarToFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil || exp.cdr != Compound.nil) 
        return((Flowable)KStream.theEmptyStream);
      
      cframe = cframe.addBinding(new Binding(CommonSymbols.Expression, exp.car));
      return((Flowable)cframe);
     }

     /// <summary>
     /// Checks the head against every keyword alternative, then uses label 10 to add the Type
     /// binding to each frame that survives.
     /// </summary>
     public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable result = null;
      result = EvaluateInterleaved((Sexp)exp, cframe, env, globals);
      return((Flowable)result.flatmap(new GenericInternalFunction(this, 10, exp, env, globals)));
     }

     /// <summary>
     /// Reached through call label 10; Type is bound to the whole head sexp, not only its functor.
     /// </summary>
     public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(CommonSymbols.Type, exp));
      return((Flowable)cframe);
     }

     /// <summary>
     /// Builds the alternatives as a nested interleave: AmpString here, then a promise for label 9,
     /// whose branch interleaves AmpByte with label 8, and so on down to label 0 (AmpDecimal).
     /// Nesting order is String, Byte, Boolean, Currency, Date, Integer, Long, Single, Double,
     /// Variant, Decimal.
     /// </summary>
     public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // cframe is not reassigned afterwards, so the promise receives the same frame the first
      // alternative used.
      Frame zcframe0 = cframe;
      Flowable result = null;
      result = ExpectKeywordEleventh((Sexp)exp, cframe, env, globals);
      // The promise state order (exp, frame, env, globals) must match the state[0]..state[3] casts
      // in call cases 0 to 9.
      return((Flowable)result.interleave(new GenericPromise(this, 9, exp, zcframe0, env, globals)));
     }

     /// <summary>
     /// Each ParseStageN is reached from call label N and delegates to the (N+1)th ExpectKeyword
     /// method, so ParseStage0 tests AmpDecimal and ParseStage9 tests AmpByte.
     /// </summary>
     public Flowable ParseStage0(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordFirst((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordSecond((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordThird((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordFourth((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage4(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordFifth((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage5(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordSixth((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage6(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordSeventh((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage7(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordEighth((Sexp)exp, cframe, env, globals));
     }

     public Flowable ParseStage8(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordNinth((Sexp)exp, cframe, env, globals));
     }

     /// <summary>
     /// Highest numbered stage; its label 9 is the first promise created by EvaluateInterleaved.
     /// </summary>
     public Flowable ParseStage9(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return((Flowable)ExpectKeywordTenth((Sexp)exp, cframe, env, globals));
     }

     /// <summary>
     /// wfeFunctorCheckExpression returns null when exp does not pass the functor check; otherwise
     /// the result is cast to Compound and only its argument list (cdr) is examined further.
     /// </summary>
     public Flowable ExpectKeywordFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDecimal);
      if(exp != null) 
        return((Flowable)FinishKeywordFirst(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Only a head with no arguments succeeds: a head with functor AmpDecimal and no arguments
     /// returns cframe unchanged, but the same functor applied to x gives the empty stream.
     /// </summary>
     public Flowable FinishKeywordFirst(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable ExpectKeywordSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpVariant);
      if(exp != null) 
        return((Flowable)FinishKeywordSecond(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordSecond(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable ExpectKeywordThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDouble);
      if(exp != null) 
        return((Flowable)FinishKeywordThird(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordThird(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Same pattern as the other ExpectKeyword methods, checked against AmpSingle and reached
     /// through label 3.
     /// </summary>
     public Flowable ExpectKeywordFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpSingle);
      if(exp != null) 
        return((Flowable)FinishKeywordFourth(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordFourth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable ExpectKeywordFifth(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpLong);
      if(exp != null) 
        return((Flowable)FinishKeywordFifth(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordFifth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Checked against AmpInteger through label 5. For a form whose head is AmpInteger with no
     /// arguments and whose tail is (x), this alternative yields the empty frame, label 10 adds
     /// Type, and label 11 adds Expression = x.
     /// </summary>
     public Flowable ExpectKeywordSixth(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpInteger);
      if(exp != null) 
        return((Flowable)FinishKeywordSixth(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordSixth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable ExpectKeywordSeventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpDate);
      if(exp != null) 
        return((Flowable)FinishKeywordSeventh(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordSeventh(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable ExpectKeywordEighth(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpCurrency);
      if(exp != null) 
        return((Flowable)FinishKeywordEighth(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordEighth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable ExpectKeywordNinth(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpBoolean);
      if(exp != null) 
        return((Flowable)FinishKeywordNinth(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordNinth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Checked against AmpByte; the first alternative reached through a promise (label 9).
     /// </summary>
     public Flowable ExpectKeywordTenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpByte);
      if(exp != null) 
        return((Flowable)FinishKeywordTenth(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     public Flowable FinishKeywordTenth(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Checked against AmpString; EvaluateInterleaved calls it directly rather than through a
     /// promise, so it is the outermost interleave branch.
     /// </summary>
     public Flowable ExpectKeywordEleventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
      exp = WfeHelper.wfeFunctorCheckExpression(exp, CommonSymbols.AmpString);
      if(exp != null) 
        return((Flowable)FinishKeywordEleventh(((Compound)exp).cdr, cframe, env, globals));
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// As with every FinishKeyword method, the frame passes through unchanged, so a successful
     /// keyword match adds no bindings of its own.
     /// </summary>
     public Flowable FinishKeywordEleventh(Compound exp, Frame cframe, Environment env, Globals globals) {
      if(exp == Compound.nil) 
        return((Flowable)cframe);
      return((Flowable)KStream.theEmptyStream);
     }

     /// <summary>
     /// Dispatches deferred work by label. Labels 10 and 11 take the frame from arg and env/globals
     /// from state[1] and state[2], while labels 0 to 9 take everything from state[0]..state[3]; an
     /// unlisted label leaves result null.
     /// </summary>
     public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch(label) {
        case 11: 
          result = (Flowable)BindCarToFrame((Compound)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 10: 
          result = (Flowable)BindExpression((Sexp)state[0], ((Frame)arg), (Environment)state[1], (Globals)state[2]);
          break;
        case 9: 
          // Each of labels 9 to 1 runs its own stage and interleaves it with a promise for the
          // next lower label, passing the same four state values on unchanged.
          result = (Flowable)ParseStage9((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 8, state[0], state[1], state[2], state[3]));
          break;
        case 8: 
          result = (Flowable)ParseStage8((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 7, state[0], state[1], state[2], state[3]));
          break;
        case 7: 
          result = (Flowable)ParseStage7((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 6, state[0], state[1], state[2], state[3]));
          break;
        case 6: 
          result = (Flowable)ParseStage6((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 5, state[0], state[1], state[2], state[3]));
          break;
        case 5: 
          result = (Flowable)ParseStage5((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 4, state[0], state[1], state[2], state[3]));
          break;
        case 4: 
          result = (Flowable)ParseStage4((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 3, state[0], state[1], state[2], state[3]));
          break;
        case 3: 
          result = (Flowable)ParseStage3((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 2, state[0], state[1], state[2], state[3]));
          break;
        case 2: 
          result = (Flowable)ParseStage2((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 1, state[0], state[1], state[2], state[3]));
          break;
        case 1: 
          result = (Flowable)ParseStage1((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, state[0], state[1], state[2], state[3]));
          break;
        case 0: 
          // Label 0 ends the chain: it runs the last alternative and creates no further promise.
          result = (Flowable)ParseStage0((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
          break;
      }
      // Callers receive null only for labels outside 0 to 11.
      return(result);
     }
    }
}
