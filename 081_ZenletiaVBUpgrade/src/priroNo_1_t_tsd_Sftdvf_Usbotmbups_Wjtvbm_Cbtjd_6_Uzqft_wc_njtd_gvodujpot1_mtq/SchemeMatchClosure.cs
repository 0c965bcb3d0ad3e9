/*
 * Rewrites a call that has exactly one argument into a new expression, and closureid picks one of
 * three ways to do it: bind the argument directly, or pattern-match it with one of the two nested
 * matcher classes. Each way builds a Frame that binds XSymbol, adds it to the closure's
 * environment, and then builds the result by applying procedures looked up there. The last of
 * these is the procedure bound to ConvertAlignmentSymbol. When exp is CallXOperatorSymbol, flatmap
 * expands every matching frame by calling back into call with a label equal to closureid.
 * Otherwise only the first frame is used.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot1_mtq{
[System.Serializable]
public  class SchemeMatchClosure: ClosureAtom{

  /// <summary>
  /// Chooses the branch in apply: 2 binds the argument directly, 1 uses ValueFormMatcher
  /// (ToContentMiddle) and 0 uses NamedFormMatcher (ToContentTop). Any other value leaves tmp and
  /// the result null.
  /// </summary>
  public int closureid=0;
  /// <summary>
  /// The globals parameter is not stored; only the id and the environment are kept.
  /// </summary>
  public SchemeMatchClosure(int cid, Environment env,Globals globals):base(env)
   {closureid = cid;}
  public override Flowable apply(Compound args, Flowable exp, Globals globals){
    Flowable result =null;Flowable tmp=null;
    switch(closureid)
{
case 2:
tmp = this.BindFirstArgument (args,this.env,globals);
if(tmp!=KStream.theEmptyStream)
{
result = this.ApplyToArguments (this.env.adjoin((Frame)tmp.getHead()),globals);
}break;
case 1:
tmp = this.MatchArguments (args,this.env,globals);
if(tmp!=KStream.theEmptyStream)
{
// Unless exp is CallXOperatorSymbol, only the head frame of the match stream is used, and it
// builds one expression.
if(!(exp == RuleSymbols.CallXOperatorSymbol)){result = this.BuildCallExpression (this.env.adjoin((Frame)tmp.getHead()),globals);}
else
{
// Expands every frame: the GenericInternalFunction with label 1 sends each one back to call, which
// builds one call expression per frame.
result = tmp.flatmap (new GenericInternalFunction(this,1,globals));
}
}break;
case 0:
tmp = this.MatchNamedArguments (args,this.env,globals);
if(tmp!=KStream.theEmptyStream)
{
if(!(exp == RuleSymbols.CallXOperatorSymbol)){result = this.BuildNamedCallExpression (this.env.adjoin((Frame)tmp.getHead()),globals);}
else
{
result = tmp.flatmap (new GenericInternalFunction(this,0,globals));
}
}break;
}
// When the match fails, the result falls back on exp. Under CallXOperatorSymbol it is the empty
// stream, a symbol is returned unchanged, and anything else throws OutOfTheLanguageException.
// Example: closureid 2 with args (a b) fails the arity check, and if exp is a SymbolAtom that
// symbol is returned.
if(tmp==KStream.theEmptyStream){
if(exp == RuleSymbols.CallXOperatorSymbol){
result = KStream.theEmptyStream;
}else if(exp is SymbolAtom){
result = exp;
}else{
throw new OutOfTheLanguageException(exp);
}
}
    return result;
  }
 public override Flowable call(int label, Object[] state,Sexp arg) {
Flowable response = null;
   switch(label){
case 1:
// The environment with the frame added is also written to the static
// InternalFunction.addjoinresult, which every caller shares. state[0] holds the Globals given to
// the GenericInternalFunction.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
response = this.BuildCallExpression (InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 0:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
response = this.BuildNamedCallExpression (InternalFunction.addjoinresult,(Globals)state[0]);
break;
}return response;
}
  public override ClosureAtom getcopy(Environment env){
    // The copy keeps the branch id but uses the new environment. Passing null globals is fine
    // because the constructor does not use them.
    return new SchemeMatchClosure(closureid, env, null);
  }
  public Flowable BindFirstArgument (Compound exp,Environment env,Globals globals )
  {
    Frame cframe__1 = PairFrame.nil;
      // Exactly one argument is required; an empty or longer list returns the empty stream, which
      // apply treats as no match. Example: (v) yields a frame with XSymbol bound to v.
      if(exp == Compound.nil 
 || exp.cdr!=Compound.nil ){return KStream.theEmptyStream;}

    cframe__1 = cframe__1.addBinding(new Binding(RuleSymbols.XSymbol,(Flowable)exp.car));

    return cframe__1;

}
  public Flowable ApplyToArguments (Environment env,Globals globals )
  {

// Calls the ConvertAlignmentSymbol procedure with a one-element list holding the value bound to
// XSymbol.
return env.lookupVariable(RuleSymbols.ConvertAlignmentSymbol).apply(
   env.lookupVariable(RuleSymbols.XSymbol).crossCons((Flowable)Compound.nil),
   null,
   globals
);

}
  public Flowable MatchArguments (Compound exp,Environment env,Globals globals )
  {
    Frame cframe__1 = PairFrame.nil;
      if(exp == Compound.nil 
 || exp.cdr!=Compound.nil ){return KStream.theEmptyStream;}

// Starts from an empty frame and runs the single argument through MatchSchArgs with a
// ValueFormMatcher. Each result is then flatmapped through SchMatcherInternalFunction keyed by
// SchSymbol, which gets its own new matcher list.
return new MatchSchArgs().apply(
   new SchMatcherFuncList(
      new SchemeMatchClosure.ValueFormMatcher(env),null
   ),
exp.car,cframe__1,env,globals).flatmap(
   new SchMatcherInternalFunction(
      RuleSymbols.SchSymbol,
      new SchMatcherFuncList(
         new SchemeMatchClosure.ValueFormMatcher(env),null
      ),
      exp.car,
      env
   )
  );

}
  public Flowable BuildCallExpression (Environment env,Globals globals )
  {

// Built from the inside out. GetClassRef is taken from the helpers and applied to
// (TextAlignmentHelper), and IdKeyword is applied to (ToContentMiddle). DotKeyword is applied to
// those two, Funcall to that result and XSymbol's value, and Caret to SchSymbol's value and that
// call. ConvertAlignment is applied last. The one-element argument lists are made on first use and
// cached in static VbConstantMappings fields.
return env.lookupVariable(RuleSymbols.ConvertAlignmentSymbol).apply(
env.lookupVariable(RuleSymbols.CaretSymbol).apply(
env.lookupVariable(RuleSymbols.SchSymbol).crossCons(
env.lookupVariable(RuleSymbols.FuncallSymbol).apply(
env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
MUtils.the_sexecuting (
RuleSymbols.GetClassRefSymbol,
env.lookupVariable(RuleSymbols.HelpersSymbol)).apply(
VbConstantMappings.CompoundRule4 ?? (VbConstantMappings.CompoundRule4 = new Compound((Sexp)VbConstantMappings.TextAlignmentHelper,(Compound)Compound.nil)),null,globals).crossCons(
env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
VbConstantMappings.CompoundRule1 ?? (VbConstantMappings.CompoundRule1 = new Compound((Sexp)VbConstantMappings.ToContentMiddle,(Compound)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),
null,globals).crossCons(
env.lookupVariable(RuleSymbols.XSymbol).crossCons((Flowable)Compound.nil)),
null,globals).crossCons((Flowable)Compound.nil)),
null,globals).crossCons((Flowable)Compound.nil),
null,globals);

}
  public Flowable MatchNamedArguments (Compound exp,Environment env,Globals globals )
  {
    Frame cframe__1 = PairFrame.nil;
      if(exp == Compound.nil 
 || exp.cdr!=Compound.nil ){return KStream.theEmptyStream;}

// Uses the same arity check and matching steps as MatchArguments, but with NamedFormMatcher.
return new MatchSchArgs().apply(
   new SchMatcherFuncList(
      new SchemeMatchClosure.NamedFormMatcher(env),null
   ),
exp.car,cframe__1,env,globals).flatmap(
   new SchMatcherInternalFunction(
      RuleSymbols.SchSymbol,
      new SchMatcherFuncList(
         new SchemeMatchClosure.NamedFormMatcher(env),null
      ),
      exp.car,
      env
   )
  );

}
  public Flowable BuildNamedCallExpression (Environment env,Globals globals )
  {

// Identical to BuildCallExpression except that IdKeyword receives the cached (ToContentTop) list.
return env.lookupVariable(RuleSymbols.ConvertAlignmentSymbol).apply(
env.lookupVariable(RuleSymbols.CaretSymbol).apply(
env.lookupVariable(RuleSymbols.SchSymbol).crossCons(
env.lookupVariable(RuleSymbols.FuncallSymbol).apply(
env.lookupVariable(RuleSymbols.DotKeywordSymbol).apply(
MUtils.the_sexecuting (
RuleSymbols.GetClassRefSymbol,
env.lookupVariable(RuleSymbols.HelpersSymbol)).apply(
VbConstantMappings.CompoundRule4 ?? (VbConstantMappings.CompoundRule4 = new Compound((Sexp)VbConstantMappings.TextAlignmentHelper,(Compound)Compound.nil)),null,globals).crossCons(
env.lookupVariable(RuleSymbols.IdKeywordSymbol).apply(
VbConstantMappings.CompoundRule2 ?? (VbConstantMappings.CompoundRule2 = new Compound((Sexp)VbConstantMappings.ToContentTop,(Compound)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),
null,globals).crossCons(
env.lookupVariable(RuleSymbols.XSymbol).crossCons((Flowable)Compound.nil)),
null,globals).crossCons((Flowable)Compound.nil)),
null,globals).crossCons((Flowable)Compound.nil),
null,globals);

}
[System.Serializable]
  public class ValueFormMatcher: SchMatcherFunc{
       private Environment env = null;
public ValueFormMatcher(Environment e){ env = e;}
 public override Flowable call(int label, Object[] state,Sexp arg) {
Flowable response = null;
   switch(label){
case 0:
// Resumes MatchExpressionList. state holds the remaining items, the environment and the globals,
// and arg is the frame produced by the head check.
response = this.MatchValueBinding ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}return response;
}
  public override Flowable match(Sexp exp, Frame cframe,Environment env,Globals globals){
    Flowable result = null;if((result = this.MatchFunctorExpression (exp,cframe,env,globals))!=null){
return result;
   }


    return KStream.theEmptyStream;
  }
  public Flowable MatchValueBinding (Compound exp,Frame cframe,Environment env,Globals globals )
  { 

  // Example: for (a ContentMiddle v) the first item is skipped without a check, the second must
  // equal ContentMiddle, and XSymbol is bound to v. Any other length fails.
  if(exp.Length() == 3 ){

  exp = exp.cdr;
   
 if(!exp.car.equalp(VbConstantMappings.ContentMiddle))
  {return KStream.theEmptyStream;}
  
  exp = exp.cdr;
   
   cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol,(Flowable)exp.car));
  
  exp = exp.cdr;
   
  return cframe;

}

return KStream.theEmptyStream;

}
  public Flowable MatchEmptyTail (Compound exp,Frame cframe,Environment env,Globals globals )
  { 

  // Succeeds only for a one-element list whose element equals AlignmentConversion, and returns the
  // frame unchanged.
  if(exp == Compound.nil || exp.cdr != Compound.nil ||
           !exp.car.equalp(VbConstantMappings.AlignmentConversion))
 {return KStream.theEmptyStream;}
else{
   return cframe;
}

}
  public Flowable MatchLetFunctor (Sexp exp,Frame cframe,Environment env,Globals globals )
  {

if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)RuleSymbols.IdKeywordSymbol)) != null){

return this.MatchEmptyTail ((Compound)((Compound)exp).cdr,cframe,env,globals);

}

return KStream.theEmptyStream;

}
  public Flowable MatchExpressionList (Compound exp,Frame cframe,Environment env,Globals globals )
  { 

if(exp != Compound.nil){
  // The head is checked first. For each frame it yields, the GenericInternalFunction with label 0
  // calls back into call to match the tail with MatchValueBinding.
  Flowable temp = this.MatchLetFunctor (exp.car,cframe,env,globals);
return temp.flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));

}

return KStream.theEmptyStream;

}
  public Flowable MatchFunctorExpression (Sexp exp,Frame cframe,Environment env,Globals globals )
  {

// When the helper accepts exp as a FuncallSymbol form, its cdr is matched as the argument list.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)RuleSymbols.FuncallSymbol)) != null){

return this.MatchExpressionList ((Compound)((Compound)exp).cdr,cframe,env,globals);

}

return KStream.theEmptyStream;

}
  }
[System.Serializable]
  public class NamedFormMatcher: SchMatcherFunc{
       private Environment env = null;
public NamedFormMatcher(Environment e){ env = e;}
 public override Flowable call(int label, Object[] state,Sexp arg) {
Flowable response = null;
   switch(label){
case 0:
response = this.MatchNamedBinding ((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
}return response;
}
  public override Flowable match(Sexp exp, Frame cframe,Environment env,Globals globals){
    Flowable result = null;if((result = this.MatchNamedFunctor (exp,cframe,env,globals))!=null){
return result;
   }


    return KStream.theEmptyStream;
  }
  public Flowable MatchNamedBinding (Compound exp,Frame cframe,Environment env,Globals globals )
  { 

  // Example: (a ContentTop v) binds XSymbol to v; any length other than three fails.
  if(exp.Length() == 3 ){

  exp = exp.cdr;
   
 if(!exp.car.equalp(VbConstantMappings.ContentTop))
  {return KStream.theEmptyStream;}
  
  exp = exp.cdr;
   
   cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol,(Flowable)exp.car));
  
  exp = exp.cdr;
   
  return cframe;

}

return KStream.theEmptyStream;

}
  public Flowable MatchNamedTail (Compound exp,Frame cframe,Environment env,Globals globals )
  { 

  if(exp == Compound.nil || exp.cdr != Compound.nil ||
           !exp.car.equalp(VbConstantMappings.AlignmentConversion))
 {return KStream.theEmptyStream;}
else{
   return cframe;
}

}
  public Flowable MatchNamedSequence (Sexp exp,Frame cframe,Environment env,Globals globals )
  {

if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)RuleSymbols.IdKeywordSymbol)) != null){

return this.MatchNamedTail ((Compound)((Compound)exp).cdr,cframe,env,globals);

}

return KStream.theEmptyStream;

}
  public Flowable MatchNamedExpressionList (Compound exp,Frame cframe,Environment env,Globals globals )
  { 

if(exp != Compound.nil){
  Flowable temp = this.MatchNamedSequence (exp.car,cframe,env,globals);
// Label 0 resumes in call, which hands the remaining items to MatchNamedBinding.
return temp.flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));

}

return KStream.theEmptyStream;

}
  public Flowable MatchNamedFunctor (Sexp exp,Frame cframe,Environment env,Globals globals )
  {

if((exp = WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)RuleSymbols.FuncallSymbol)) != null){

return this.MatchNamedExpressionList ((Compound)((Compound)exp).cdr,cframe,env,globals);

}

return KStream.theEmptyStream;

}
  }
}
}
