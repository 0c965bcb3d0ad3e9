/*
 * Recognizes a call of the form AmpCall, name, AmpParamList with exactly three parameters, and
 * accepts it only when the complete name computed for the bound name equals
 * VbNameTable.VbaInformationRgbName. smatch starts from the empty frame, and the Match methods
 * bind Rgb, P1, P2 and P3 while walking the expression. Label 0 of call then adds Rgbfunc for the
 * whole expression, and label 2 runs the name test in the environment extended by each frame. A
 * failed step at any point yields the empty stream instead of a frame.
 */
namespace Zenletia.VBUpgrade.Closures20 {
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.utils;

  [Serializable]
  public class ExistsProperty : Property
  {
    public Flowable TestCondition (Environment env, Globals globals)
    {
      return EvaluateCondition (env, globals);
    }
    public Flowable MatchStructure (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchAndBindWhole (exp, cframe, env, globals);
    }
    /// <summary>
    /// Applies the procedure bound to SymbolTableStar to GetCompleteName and a list built from the
    /// Rgb binding, then takes the head of the result. env must already hold the match frame, which
    /// label 2 supplies by adjoining it. The answer is always Globals.TRUE or Globals.FALSE.
    /// </summary>
    public Flowable EvaluateCondition (Environment env, Globals globals)
    {
      Flowable result = null;
      Sexp completeName = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply (env.lookupVariable (UpgradeSymbols.Rgb).crossCons(Compound.nil), (Flowable)null, globals).getHead ();
      if((result = MatchRgbName (completeName, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        return Globals.TRUE;
      else {
        return Globals.FALSE;
      }
    }
    public Flowable MatchRgbName (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      // On success the incoming frame is handed back unchanged; EvaluateCondition only checks it
      // against the empty stream.
      if(expr.equalp (VbNameTable.VbaInformationRgbName))
        return cframe;
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable MatchAndBindWhole (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Flowable matched = null;
      matched = MatchAmpCall (exp, cframe, env, globals);
      // The state is packed as exp, env, globals because label 0 reads it back by those indexes.
      return matched.flatmap(new GenericInternalFunction(this, 0, new object[] {exp, env, globals}));
    }
    public Flowable BindWholeExpression (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // The binding lives in the frame that addBinding returns, so that frame is reassigned and
      // returned. It stores the whole original expression, not its arguments.
      cframe = cframe.addBinding(new Binding (UpgradeSymbols.Rgbfunc,(Flowable)exp));
      return cframe; 
    }
    public Flowable MatchAmpCall (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null result means exp is not headed by AmpCall; otherwise the compound's cdr is the
      // argument list after the functor.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
        return MatchAmpCallArgs(((Compound)exp).cdr,cframe,env,globals);
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable MatchAmpCallArgs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if(!(exp == Compound.nil))
      {
        // The first argument is the called name, which EvaluateCondition later looks up through
        // Rgb.
        cframe = cframe.addBinding(new Binding (UpgradeSymbols.Rgb,(Flowable)exp.car));
        exp = exp.cdr;
      }
      else
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      // Exactly one element must follow the name. With two elements left, for example, exp.cdr is
      // not nil and the match fails.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil))
        return MatchAmpParamList(exp.car,cframe,env,globals);
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable MatchAmpParamList (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParamList)) != null)
        return MatchParams(((Compound)exp).cdr,cframe,env,globals);
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable MatchParams (Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // Only a three-parameter list matches; its elements are bound in order to P1, P2 and P3,
      // with exp moving to its cdr after each.
      if(exp.Length() == 3)
      {
        cframe = cframe.addBinding(new Binding (UpgradeSymbols.P1,(Flowable)exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding (UpgradeSymbols.P2,(Flowable)exp.car)); exp = exp.cdr;
        cframe = cframe.addBinding(new Binding (UpgradeSymbols.P3,(Flowable)exp.car)); exp = exp.cdr;
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }


    public override Flowable call (int label, object[] state, Sexp arg)
    {
       Flowable ret = null;
       switch(label)
       {
         case 2:
           {
             Flowable tempFstream = null;
             // Adjoining the candidate frame lets the condition see Rgb and the other bindings.
             tempFstream = TestCondition (((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
             if(tempFstream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
             {
               ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
             }
             else
             {
               // A singleton answer decides directly: FALSE drops the frame and any other value
               // keeps it. A longer stream is filtered element by element through label 1.
               if(tempFstream.isSingletonStream())
               {
                 if(tempFstream == Globals.FALSE)
                 {
                   ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                 }
                 else
                 {
                   return arg;
                 }
               }
               else
               {
                 return tempFstream.flatmap(new GenericInternalFunction(this, 1, new object[]{arg}));
               }
             }
             break;
           }
         case 1:
           {
             // Label 1 keeps the stored frame for each non-FALSE element; a FALSE
             // element yields the empty stream.
             if(arg != Globals.FALSE)
             {
               ret = (Flowable)state[0];
             }
             else
             {
               return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
             }
             break;
           }
         case 0:
           {
             ret = BindWholeExpression ((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
             break;
           }
       }
       return ret;
    }
    public ExistsProperty (Environment e, Globals g) : base ()
    {
      env = e;
      globals = g;
      type = UpgradeSymbols.VbNumericToColorExpression;
      // The instance is defined under VbNumericToColorExpression, the same symbol stored as its
      // type.
      env.defineVariable(UpgradeSymbols.VbNumericToColorExpression, this);
    }

    public override Flowable smatch (Sexp exp, Environment env, Globals globals)
    {
      Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      Flowable matched = null;
      matched = MatchStructure (exp, cframe, env, globals);
      // Each frame from the structure match is passed to label 2, with env and globals stored in
      // that order.
      return matched.flatmap(new GenericInternalFunction(this, 2, new object[] {env, globals}));
    }
  }
}
