/*
 * Matches an s-expression against seven alternative functor forms that take no arguments. It
 * yields the incoming frame for each form that fits, or an empty stream when none does. smatch
 * starts from an empty PairFrame and tries the PercentByte form at once. The remaining forms are
 * chained lazily: each step interleaves its own result with a GenericPromise whose label call()
 * later dispatches, counting down from 5 to 0 through PercentShort, PercentInt, PercentLong,
 * PercentDecimal, PercentSingle and PercentDouble. The constructor binds the instance in its
 * environment under SymbolCatalog.VbNumericTypePv.
 */
using System;
using System.Collections;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;











using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;

using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
    [Serializable]
    public class StreamPropertyForm : Property
    {
      /// <summary>
      /// Runs the PercentByte alternative eagerly and defers the other six behind a promise
      /// labelled 5. The state array must keep the order exp, frame, env, globals, because call()
      /// casts its slots in exactly that order.
      /// </summary>
      public Flowable EvaluateWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // nframe is the same reference as cframe, so every deferred alternative starts from the frame
    // this call was given.
    Frame nframe = cframe;
    Flowable ret = null;    
    ret = MatchSeventhHead(exp,cframe,env,globals);
    return ret.interleave(new GenericPromise(this,5,new object[] { exp, nframe, env, globals }));
      }

      /// <summary>
      /// Last link of the chain (label 0): it tries only the PercentDouble form and interleaves
      /// nothing after it, which ends the chain.
      /// </summary>
      public Flowable EvaluateAll(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    return MatchFirstHead(exp,cframe,env,globals);
      }

      /// <summary>
      /// EvaluateStepOne to EvaluateStepFive serve labels 1 to 5 and try PercentSingle,
      /// PercentDecimal, PercentLong, PercentInt and PercentShort respectively; call() attaches the
      /// next promise to their result.
      /// </summary>
      public Flowable EvaluateStepOne(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    return MatchSecondHead(exp,cframe,env,globals);
      }

      public Flowable EvaluateStepTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    return MatchThirdHead(exp,cframe,env,globals);
      }

      public Flowable EvaluateStepThree(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    return MatchFourthHead(exp,cframe,env,globals);
      }

      public Flowable EvaluateStepFour(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    return MatchFifthHead(exp,cframe,env,globals);
      }

      public Flowable EvaluateStepFive(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    return MatchSixthHead(exp,cframe,env,globals);
      }

      public Flowable MatchFirstHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // exp is replaced by the checker's result. A non-null result is cast to Compound so its cdr,
    // the part after the functor, can be tested.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentDouble)) != null)
    {
      return RequireFirstEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      // Any expression that fails the check, including one headed by a different symbol,
      // contributes no results.
      return KStream.theEmptyStream;
    }
      }

      /// <summary>
      /// Accepts only an empty tail. For (PercentDouble) the cdr is Compound.nil and the unchanged
      /// frame itself is the result; a form with any argument after the head gives the empty
      /// stream.
      /// </summary>
      public Flowable RequireFirstEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable MatchSecondHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // Same two-stage check as MatchFirstHead, with PercentSingle as the expected functor.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentSingle)) != null)
    {
      return RequireSecondEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable RequireSecondEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable MatchThirdHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // Same check, for PercentDecimal.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentDecimal)) != null)
    {
      return RequireThirdEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable RequireThirdEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable MatchFourthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // Same check, for PercentLong.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentLong)) != null)
    {
      return RequireFourthEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable RequireFourthEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable MatchFifthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // Same check, for PercentInt.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentInt)) != null)
    {
      return RequireFifthEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable RequireFifthEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable MatchSixthHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    // Same check, for PercentShort.
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentShort)) != null)
    {
      return RequireSixthEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      public Flowable RequireSixthEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      /// <summary>
      /// The only alternative evaluated before any promise is forced, because
      /// EvaluateWithInterleave calls it directly.
      /// </summary>
      public Flowable MatchSeventhHead(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
    if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.PercentByte)) != null)
    {
      return RequireSeventhEnd(((Compound)exp).cdr,cframe,env,globals);
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      /// <summary>
      /// As with the other Require methods, no bindings are added; success returns cframe
      /// untouched.
      /// </summary>
      public Flowable RequireSeventhEnd(Compound exp, Frame cframe, Environment env, Globals globals)
      {
    if(exp == Compound.nil)
    {
      return cframe;
    }
    else
    {
      return KStream.theEmptyStream;
    }
      }

      /// <summary>
      /// Resumes the chain when a promise is forced. Label n runs the step for n and interleaves it
      /// with a new promise for n-1, so forcing from 5 walks Short, Int, Long, Decimal and Single,
      /// then reaches Double at 0, which adds no promise. A label outside 0 to 5 matches no case
      /// and returns null.
      /// </summary>
      public override Flowable call(int label,object[] state, Sexp arg)
      {
    Flowable ret = null;
    switch(label)
    {
      case 5: 
            ret = EvaluateStepFive((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,4,new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
            break;

      case 4: 
            ret = EvaluateStepFour((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,3,new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
            break;

      case 3: 
            ret = EvaluateStepThree((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,2,new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
            break;

      case 2: 
            ret = EvaluateStepTwo((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,1,new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
            break;

      case 1: 
            ret = EvaluateStepOne((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this,0,new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] }));
            break;

      case 0: 
            ret = EvaluateAll((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
            break;
    }
        return ret;
      }
      /// <summary>
      /// Sets the inherited env, globals and type fields. type is set to the same symbol the
      /// instance is bound to in e, and the binding dereferences e, so e must not be null.
      /// </summary>
      public StreamPropertyForm(Environment e,Globals g)
      {
    this.env = e;
    this.globals = g;
        this.type = SymbolCatalog.VbNumericTypePv;
    this.env.defineVariable(SymbolCatalog.VbNumericTypePv,this);
      }
      public override Flowable smatch(Sexp exp, Environment env, Globals globals)
      {
    Flowable ret = null;
    // Matching begins from PairFrame.nil, so a successful match yields that empty frame with
    // nothing bound by this form.
    Frame dframe = PairFrame.nil;
    ret = EvaluateWithInterleave(exp,dframe,env,globals);
    return ret;
      }
    }//END of class
}
