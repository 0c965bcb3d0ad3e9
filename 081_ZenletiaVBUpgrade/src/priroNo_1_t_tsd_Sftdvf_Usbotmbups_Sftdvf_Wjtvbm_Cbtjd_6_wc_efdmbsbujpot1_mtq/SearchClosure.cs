/*
 * Implements three one-argument closures over one environment, chosen by closureid. Id 0 evaluates
 * its argument with EvalKey in the optimized environment, and id 2 passes it to EvalDepthFirstKey.
 * Id 1 checks a call expression and binds its functor, its arguments as a segment and the original
 * expression. RunQueryPass then hands closure 2 and the arguments to MapSegmentKey, evaluates the
 * functor and applies it to the results. Under CallXOperatorKey, id 1 runs that pass for every
 * matching frame through flatmap and call; otherwise it uses only the first frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_efdmbsbujpot1_mtq
{
[System.Serializable]
	public class SearchClosure: ClosureAtom
	{
      /// <summary>
      /// Accepts exactly one argument and hands that element on with an empty frame; any other
      /// argument count yields the empty stream.
      /// </summary>
      public Flowable EvaluateHead(Compound exp, Environment env, Globals globals)
      {
   Frame cenv = PairFrame.nil;
 {
           if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
            return EvaluateWithFlatMap(exp.car, cenv, env, globals);
           }
           else{
            return KStream.theEmptyStream;
           }
          }
}

      /// <summary>
      /// Gets the frames from CheckAndProcess, then adds OriginalStructureKey to each of them
      /// through flatmap with label 0. The exp saved in state is the value before
      /// wfeCheckExpression, because CheckAndProcess reassigns only its own copy of the parameter.
      /// </summary>
      public Flowable EvaluateWithFlatMap(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
Flowable checkedFrames=null;{

	   checkedFrames = CheckAndProcess(exp, cframe, env, globals);
 Flowable frames=checkedFrames;
SearchClosure target=this;
			
              int _label = 0;
			  
              object[] state = new object[3];
			  
                      state[0] = exp;
		      state[1] = env;
		      state[2] = globals;
			  
                  return frames.flatmap(
                         new GenericInternalFunction(
                         (DelayedCallInterface)target,
                         _label, state)
                  );
	  }
      }

      public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
   cframe = cframe.addBinding(new Binding(SymbolNames.OriginalStructureKey, exp));
   return cframe;
      }

      /// <summary>
      /// Only an expression for which wfeCheckExpression returns non-null continues. That result is
      /// cast to Compound, so the checked form must be a list.
      /// </summary>
      public Flowable CheckAndProcess(Sexp exp, Frame cframe, Environment env, Globals globals)
      {
 if ((exp = WfeHelper.wfeCheckExpression(exp)) != null){
   return ProcessCompound((Compound)exp, cframe, env, globals);
  }
  else{
   return KStream.theEmptyStream;
  }
      }

      /// <summary>
      /// For (f a b), FunctorKey gets f and the rest (a b) goes to BindSegment; an empty list
      /// fails.
      /// </summary>
      public Flowable ProcessCompound(Compound exp, Frame cframe, Environment env, Globals globals)
      {
 if (exp != Compound.nil){
   cframe = cframe.addBinding(new Binding(SymbolNames.FunctorKey, exp.car));
   exp = exp.cdr;
  }
  else{
   return KStream.theEmptyStream;
  }
  return BindSegment(exp, exp, cframe, env, globals);
      }

      /// <summary>
      /// Binds RestKey to a SegmentAtom over the argument list and returns the frame itself as the
      /// single solution.
      /// </summary>
      public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {
   return cframe = cframe.addBinding(new Binding(SymbolNames.RestKey, new SegmentAtom(exp,Compound.nil)));
      }

      /// <summary>
      /// Runs in an environment that holds FunctorKey and RestKey, and forces each define before
      /// the next lookup reads it. For functor f and rest (a b), NewRestKey receives the
      /// MapSegmentKey result for closure 2 and (a b). ResultKey receives f evaluated in the
      /// optimized environment and then applied to the elements of NewRestKey.
      /// </summary>
      public Flowable RunQueryPass(Environment env, Globals globals)
      {
 ((Sexp)env.defineVariable(SymbolNames.NewRestKey, 
      env.lookupVariable(SymbolNames.MapSegmentKey).apply(
 new SearchClosure(2,env, globals).crossCons(
 env.lookupVariable(SymbolNames.RestKey).crossCons(
 Compound.nil)), null, globals)
 )).forceAllSolutions();


 ((Sexp)env.defineVariable(SymbolNames.ResultKey, 
      env.lookupVariable(SymbolNames.EvalKey).apply(
 env.lookupVariable(SymbolNames.FunctorKey).crossCons(
 ((Sexp)env.optimize()).crossCons(
 Compound.nil)), null, globals).apply(
 env.lookupVariable(SymbolNames.NewRestKey).crossAppend(Compound.nil), null, globals)
 )).forceAllSolutions();
  return env.lookupVariable(SymbolNames.ResultKey);
      }

      public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
      {
   Frame cenv = PairFrame.nil;
 {
           if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
             cenv = cenv.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
            return cenv;
           }
           else{
            return KStream.theEmptyStream;
           }
          }
}

      public Flowable ApplyBoundArgument(Environment env, Globals globals)
      {
  return env.lookupVariable(SymbolNames.EvalDepthFirstKey).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(Compound.nil), null, globals);
}

      public Flowable BindSingleFrame(Compound exp, Environment env, Globals globals)
      {
   Frame cenv = PairFrame.nil;
 {
           if (!(exp == Compound.nil || exp.cdr != Compound.nil)){
             cenv = cenv.addBinding(new Binding(SymbolNames.XSymbol, exp.car));
            return cenv;
           }
           else{
            return KStream.theEmptyStream;
           }
          }
}

      /// <summary>
      /// Evaluates the bound XSymbol with EvalKey against the optimized environment, stores it in
      /// ResultKey and returns that lookup.
      /// </summary>
      public Flowable RunOptimizePass(Environment env, Globals globals)
      {
 ((Sexp)env.defineVariable(SymbolNames.ResultKey, 
      env.lookupVariable(SymbolNames.EvalKey).apply(
 env.lookupVariable(SymbolNames.XSymbol).crossCons(
 ((Sexp)env.optimize()).crossCons(
 Compound.nil)), null, globals)
 )).forceAllSolutions();
  return env.lookupVariable(SymbolNames.ResultKey);
}

	/// <summary>
	/// Continuation for flatmap. Label 0 receives a frame from CheckAndProcess with state (exp,
	/// env, globals); label 1 receives a frame from EvaluateHead with state holding only globals.
	/// </summary>
	public override Flowable call  (int label,Object[] state,Sexp  arg)
          {
	    Flowable flow1 = null;
              switch(label)
              {
                      case 1 :
             // The extended environment goes into InternalFunction.addjoinresult, a static field,
             // so its value is shared beyond this instance; RunQueryPass then reads it back as its
             // argument.
             InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
   flow1 = RunQueryPass(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 0 :
   flow1 = AddExpressionBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
break;
              }
             return flow1;
          }

      public int closureid = 0;

      public SearchClosure(int cid, Environment env, Globals globals) : base(env)
      {
   closureid = cid;
      }

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
          {
	    Flowable result = null;
	    Flowable frames = null;
              switch(closureid)
              {
                      case 2 :
   frames = BindSingleArgument(args, env, globals);
   if (frames != KStream.theEmptyStream){
    result = ApplyBoundArgument(env.adjoin((Frame)frames.getHead()), globals);
   }
break;
case 1 :
   frames = EvaluateHead(args, env, globals);
   if (frames != KStream.theEmptyStream){
    // Outside CallXOperatorKey only the first frame of the stream is evaluated; under it every
    // frame is evaluated through flatmap with label 1.
    if (exp != SymbolNames.CallXOperatorKey){
     result = RunQueryPass(env.adjoin((Frame)frames.getHead()), globals);
    }
    else{
     object[] state = new object[1];
     state[0] = globals;
     result = frames.flatmap(
              new GenericInternalFunction(
              (DelayedCallInterface)this,
              1, state));
    }
   }
break;
case 0 :
   frames = BindSingleFrame(args, env, globals);
   if (frames != KStream.theEmptyStream){
    result = RunOptimizePass(env.adjoin((Frame)frames.getHead()), globals);
   }
break;
              }
   // On a failed match the result is the empty stream under CallXOperatorKey, the symbol itself
   // for a bare symbol, and otherwise an OutOfTheLanguageException.
   if (frames == KStream.theEmptyStream){
    if (exp == SymbolNames.CallXOperatorKey){
     result = KStream.theEmptyStream;
    }
    else if (exp is SymbolAtom){
     result = exp;
    }
    else{
     throw new OutOfTheLanguageException(exp);
    }
   }
             return result;
          }

	/// <summary>
	/// Keeps the closure id but drops globals when the closure is bound to a new environment.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
          {
   return new SearchClosure(closureid, env, null);
          }
    }
}
