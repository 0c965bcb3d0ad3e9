/*
 * Recognizes a call of the form AmpCall, name, AmpParamList holding exactly one parameter, and
 * accepts it only when the complete name computed for the bound name equals
 * VbNameTable.VbaInformationQBColorName. smatch walks the expression from the empty frame, binding
 * QbcolorFunctor to the name and P to the parameter. Label 1 of call then tests the name in the
 * environment extended by each frame. Unlike the RGB rule, no binding for the whole expression is
 * added, so matched frames go straight to the filter.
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
  public class NotExistsProperty : Property
  {
    public Flowable TestCondition (Environment env, Globals globals)
    {
      return EvaluateCondition (env, globals);
    }
    public Flowable EvaluateCondition (Environment env, Globals globals)
    {
      Flowable result = null;
      // The name comes from the QbcolorFunctor binding, so env must already contain the match
      // frame. The result is always Globals.TRUE or Globals.FALSE.
      Sexp completeName = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting (UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply (env.lookupVariable (UpgradeSymbols.QbcolorFunctor).crossCons(Compound.nil), (Flowable)null, globals).getHead ();
      if((result = MatchQBColorName (completeName, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        return Globals.TRUE;
      else {
        return Globals.FALSE;
      }
    }
    public Flowable MatchQBColorName (Sexp expr, Frame cframe, Environment env, Globals globals)
    {
      // Returning the given frame marks success; any other name gives the empty stream, and so
      // FALSE.
      if(expr.equalp (VbNameTable.VbaInformationQBColorName))
        return cframe;
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable MatchStructure (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      return MatchAmpCall (exp, cframe, env, globals);
    }
    public Flowable MatchAmpCall (Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      // A null result means exp is not headed by AmpCall; otherwise the cdr holds the arguments
      // after the functor.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null)
        return MatchAmpCallArgs(((Compound)exp).cdr,cframe,env,globals);
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Flowable MatchAmpCallArgs (Compound exp, Frame cframe, Environment env, Globals globals)
    {
      // The first argument, the called name, is bound to QbcolorFunctor; an empty argument list
      // fails at once.
      if(exp != Compound.nil) { cframe = cframe.addBinding(new Binding (UpgradeSymbols.QbcolorFunctor,(Flowable)exp.car)); exp = exp.cdr; }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      // The parameter list must be the only remaining argument; an extra trailing argument makes
      // the match fail.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil)) return MatchAmpParamList(exp.car,cframe,env,globals);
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
      // Exactly one parameter is accepted and bound to P. An empty list, or one with two
      // parameters, gives the empty stream.
      if(!(exp == Compound.nil || exp.cdr != Compound.nil)) {cframe = cframe.addBinding(new Binding (UpgradeSymbols.P,(Flowable)exp.car)); return cframe;}
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }


    public override Flowable call (int label, object[] state, Sexp arg)
    {
       Flowable ret = null;
       switch(label)
       {
         case 1:
           {
             Flowable tempFstream = null;
             // Adjoining the candidate frame lets EvaluateCondition read QbcolorFunctor.
             tempFstream = TestCondition (((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
             if(tempFstream == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
             {
               ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
             }
             else
             {
               // Singleton answers are decided here: FALSE drops the frame and anything else
               // returns it unchanged. A longer stream is filtered element by element through
               // label 0.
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
                 return tempFstream.flatmap(new GenericInternalFunction(this, 0, new object[]{arg}));
               }
             }
             break;
           }
         case 0:
           {
             // Label 0 keeps the stored frame for each non-FALSE element.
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
       }
       return ret;
    }
    public NotExistsProperty (Environment e, Globals g) : base ()
    {
      env = e;
      globals = g;
      type = UpgradeSymbols.VbNumericToColorExpression;
      // Registers under the same VbNumericToColorExpression variable as the RGB rule; both are
      // kept, and whichever is built last is tried first.
      env.defineVariable(UpgradeSymbols.VbNumericToColorExpression, this);
    }

    public override Flowable smatch (Sexp exp, Environment env, Globals globals)
    {
      Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      Flowable matched = null;
      matched = MatchStructure (exp, cframe, env, globals);
      // Each frame from the structure match is passed to label 1, with env and globals stored in
      // that order.
      return matched.flatmap(new GenericInternalFunction(this, 1, new object[] {env, globals}));
    }
  }
}
