/*
 * Supplies the procedure that SequenceTypeConstructor installs under ResToKey, plus a helper
 * closure that it hands to the MapSegmentKey procedure. Closure id 0 takes no arguments and reads
 * ClassDeclarationsKey. If the head of GenerateCSharpFlag is FALSE, it keeps the declarations as
 * they are; otherwise it passes ConditionalClosure(1) and the declarations to the MapSegmentKey
 * procedure. The chosen value is stored under DeclarationsKey and then passed, together with
 * ClassHeaderKey, to DataEnvAccessor. Closure id 1 takes exactly one argument and passes it to
 * ConvertSubOptionalArgs.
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
	public class ConditionalClosure: ClosureAtom
	{
      public Flowable EvaluateConditional(Environment env, Globals globals)
      {
  ((Sexp)env.defineVariable(SymbolNames.DeclarationsKey, 
 (Sexp)env.lookupVariable(SymbolNames.GenerateCSharpFlag).getHead() == Globals.FALSE ? env.lookupVariable(SymbolNames.ClassDeclarationsKey) : env.lookupVariable(SymbolNames.MapSegmentKey).apply(
 new ConditionalClosure(1,env, globals).crossCons(env.lookupVariable(SymbolNames.ClassDeclarationsKey).crossCons(
 Compound.nil)), null, globals)
 )).forceAllSolutions();
 // The defined value is forced before this lookup reads DeclarationsKey back.
 return env.lookupVariable(SymbolNames.DataEnvAccessor).apply(env.lookupVariable(SymbolNames.ClassHeaderKey).crossCons(
 env.lookupVariable(SymbolNames.DeclarationsKey).crossCons(
 Compound.nil)), null, globals);
}

      /// <summary>
      /// Succeeds only for a one-element argument list. (a) gives a frame binding XSymbol to a,
      /// while () or (a b) give the empty stream, which apply treats as a failed match.
      /// </summary>
      public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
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

      public Flowable ApplyBoundValue(Environment env, Globals globals)
      {
  return env.lookupVariable(SymbolNames.ConvertSubOptionalArgs).apply(env.lookupVariable(SymbolNames.XSymbol).crossCons(Compound.nil), null, globals);
}

      /// <summary>
      /// Selects the behaviour of apply: 0 for the top-level conditional, 1 for the per-declaration
      /// conversion.
      /// </summary>
      public int closureid = 0;

      public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
      {
   closureid = cid;
      }

	public override Flowable apply(Compound args, Flowable exp, Globals globals)
          {
	    Flowable result = null;
	    Flowable frames = null;
              switch(closureid)
              {
                      case 1 :
   frames = BindFirstArgument(args, env, globals);
   if (frames != KStream.theEmptyStream){
    result = ApplyBoundValue(env.adjoin((Frame)frames.getHead()), globals);
   }
break;
case 0 :
           // Id 0 accepts only an empty argument list; any argument makes it a failed match.
           if (args == Compound.nil){
             frames = PairFrame.nil;
             result = EvaluateConditional(env.adjoin((Frame)frames.getHead()), globals);
   }
   else{
    frames = KStream.theEmptyStream;
   }
break;
              }
   // On a failed match the failure propagates as an empty stream under CallXOperatorKey, a bare
   // symbol is returned unchanged, and any other expression is rejected with
   // OutOfTheLanguageException.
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
	/// Rebinds the same closure id to another environment; globals are not carried over.
	/// </summary>
	public override ClosureAtom getcopy(Environment env)
          {
   return new ConditionalClosure(closureid, env, null);
          }
    }
}
