/*
 * Implements a closure whose integer id picks one of four behaviours when it is applied to an
 * argument list. Id 0 binds one argument as NewParam, seeds Result with FALSE, then applies the
 * environment's TryCatch to two closures built on that same extended environment: id 1, a body
 * taking no arguments, and id 2, which takes a message and a stack trace and returns nil. Id 1
 * tests whether NewParam is a VbIdentifier or an RIdentifier and, if so, stores the_sexecuting of
 * IsRefParam on it into Result, which id 0 then returns. Id 3 takes four arguments and returns the
 * first.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qsfe_tubut_mtq
{
[Serializable()]
public class ClauseClosure2 : ClosureAtom {
 /// <summary>
 /// Selects the branch in apply; an id outside 0 to 3 matches no case, so bindings stays null and
 /// apply returns null.
 /// </summary>
 public int closureid = 0;
 /// <summary>
 /// The globals argument is not stored, which is why getcopy can pass null.
 /// </summary>
 public ClauseClosure2(int cid, Environment env, Globals globals) : base(env) {
  		closureid = cid;
 }
 public override Flowable apply(Compound args,Flowable exp,Globals globals) {
  Flowable result = null;
  Flowable bindings = null;


  switch (closureid) {
    case 0: bindings = this.BindSingleArgument(args,env,globals);
      
      // The empty stream means the argument count did not fit; otherwise the frame extends the
      // captured environment for the branch body.
      if (!(bindings == KStream.theEmptyStream)) {

        result= this.RunAllSolutions(env.adjoin((Frame) bindings.getHead()),globals);
      }
      break;
    case 1: 
      // Id 1 accepts only an empty argument list and runs with an empty frame.
      if (args == Compound.nil) {

        bindings = PairFrame.nil;
        result= this.AssertExecution(env.adjoin((Frame) bindings.getHead()),globals);
      }
      else bindings = KStream.theEmptyStream;
      break;
    case 2: bindings = this.BindTwoArguments(args,env,globals);
      
      if (!(bindings == KStream.theEmptyStream)) {

        result= this.ReturnNil(env.adjoin((Frame) bindings.getHead()),globals);
      }
      break;
    case 3: bindings = this.BindFourTerms(args,env,globals);
      
      if (!(bindings == KStream.theEmptyStream)) {

        result= this.ResolveFirstVariable(env.adjoin((Frame) bindings.getHead()),globals);
      }
      break;
  }
  // Reached only when the arity check failed: the Callxoperator expression yields no solutions,
  // other symbols are returned unchanged, and anything else is rejected.
  if (bindings==KStream.theEmptyStream) 
  	if (exp==VbSymbols.Callxoperator) result= KStream.theEmptyStream;
  	else if (exp is SymbolAtom)
    	result= exp;
    else throw new OutOfTheLanguageException(exp);
  return result;
 }
 
 /// <summary>
 /// For a list (a b c d), binds RaiseCall=a, FunType=b, OrigArgs=c, IsControlArrayCall=d; any other
 /// length yields the empty stream.
 /// </summary>
 public Flowable BindFourTerms(Compound exp, Environment env, Globals globals) {
  Frame newframe= PairFrame.nil;
  if (exp.Length() == 4) {

    newframe= newframe.addBinding(new Binding (VbSymbols.RaiseCall, (Flowable) exp.car)); exp= exp.cdr;
    newframe= newframe.addBinding(new Binding (VbSymbols.FunType, (Flowable) exp.car)); exp= exp.cdr;
    newframe= newframe.addBinding(new Binding (VbSymbols.OrigArgs, (Flowable) exp.car)); exp= exp.cdr;
    newframe= newframe.addBinding(new Binding (VbSymbols.IsControlArrayCall, (Flowable) exp.car)); exp= exp.cdr;
    return newframe;
  }
  else return KStream.theEmptyStream;
 }


 public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
  Frame newframe= PairFrame.nil;
  // Accepts a list of exactly one element.
  if (!((exp == Compound.nil) || (exp.cdr != Compound.nil))) {

    newframe= newframe.addBinding(new Binding (VbSymbols.NewParam, (Flowable) exp.car));
    return newframe;
  }
  else return KStream.theEmptyStream;
 }


 public Flowable RunAllSolutions(Environment env, Globals globals) {
  ((Sexp) env.defineVariable(VbSymbols.Result, Globals.FALSE)).forceAllSolutions();
  // Builds the list (body handler) from ids 1 and 2; both capture this environment, so they see
  // NewParam and write the Result defined above.
  env.lookupVariable(VbSymbols.TryCatch).apply(new ClauseClosure2(1, env, globals).crossCons(new ClauseClosure2(2, env, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).forceAllSolutions();
  return env.lookupVariable(VbSymbols.Result);
 }


 public Flowable ResolveFirstVariable(Environment env, Globals globals) {
 		return env.lookupVariable(VbSymbols.RaiseCall);
 }


 public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals) {
  Frame newframe= PairFrame.nil;
  if (exp.Length() == 2) {

    newframe= newframe.addBinding(new Binding (VbSymbols.ExceptionMessage, (Flowable) exp.car)); exp= exp.cdr;
    newframe= newframe.addBinding(new Binding (VbSymbols.StackTrace, (Flowable) exp.car)); exp= exp.cdr;
    return newframe;
  }
  else return KStream.theEmptyStream;
 }


 public Flowable ReturnNil(Environment env, Globals globals) {
 		return Compound.nil;
 }


 public Flowable AssertExecution(Environment env, Globals globals) {
  Flowable results= null;

  // FALSE means neither identifier test matched; TRUE is then returned and Result keeps its FALSE.
  if (((object) this.CheckAnySolution(env,globals).getHead()) == Globals.FALSE) {
    results= Globals.TRUE;
  }
  else {

    results= env.setVariable(VbSymbols.Result, MUtils.the_sexecuting(VbSymbols.IsRefParam, env.lookupVariable(VbSymbols.NewParam)));
  }



  return results;
 }


 public Flowable CheckAnySolution(Environment env, Globals globals) {
  Frame newframe= PairFrame.nil;
  // Only the first value of NewParam is tested.
  Sexp exp= env.lookupVariable(VbSymbols.NewParam).getHead();
  Flowable mresult= null;
  newframe= PairFrame.nil;
  if (!((mresult = this.InterleaveSolutions(exp,newframe,env,globals)) == KStream.theEmptyStream)) {

    return Globals.TRUE;
  }
  mresult= PairFrame.nil;
  return Globals.FALSE;
 }


 public Flowable MatchPrimaryType(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (!(AMHelper.isType(VbSymbols.RIdentifier,exp,env,globals)))
   return KStream.theEmptyStream;
  return cframe;
 }


 public Flowable MatchSecondaryType(Sexp exp, Frame cframe, Environment env, Globals globals) {
  if (!(AMHelper.isType(VbSymbols.VbIdentifier,exp,env,globals)))
   return KStream.theEmptyStream;
  return cframe;
 }


 public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
  Frame newframe= cframe;
  Flowable mresult= null;
  mresult= this.MatchSecondaryType(exp,cframe,env,globals);
  // The RIdentifier test is wrapped in a GenericPromise with label 0, which call dispatches back
  // to MatchPrimaryType; the merged stream is non-empty if either test passes.
  return mresult.interleave(new GenericPromise(this, 0, new object[] { exp, newframe, env, globals }));
 }


 /// <summary>
 /// Entry point for promises created by this closure; label 0 is the only one used.
 /// </summary>
 public override Flowable call(int label, object[] state, Sexp arg) {
  Flowable result = null;


  switch (label) {
    case 0: result = this.MatchPrimaryType((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]); break;
  }

  return result;
 }




/// <summary>
/// The copy keeps the branch id but is bound to the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env){
	return new ClauseClosure2(this.closureid, env, null);
}

};//end of class ClauseClosure2
}
