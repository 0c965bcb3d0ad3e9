/*
 * Defines four expression types for a Kablok-runtime evaluator, each as a TypeConstructor paired
 * with a ClosureAtom subclass. A constructor's match checks the shape of an argument list. It
 * returns either a frame binding X (and Y for the pair kinds) or the empty stream when the shape
 * is wrong. Its execbody registers closures, told apart only by closureid, as methods under
 * ExpressionType, ResTo and, for the pair kinds, SqlPrintl. Applied with no arguments, a closure
 * dispatches on closureid to a body that looks up X, Y and operator symbols in its environment and
 * applies those operators. The three pair kinds differ only in the symbols they use.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq{
  /// <summary>
  /// Closure whose closureid picks one of two bodies. EvaluateTail, run for id 1, applies the
  /// operator bound to PostRescueExpressionArrow to the one-element list holding X's value, passing
  /// a null expression.
  /// </summary>
  [Serializable] public class SingleArgumentClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public Flowable EvaluateTail(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.PostRescueExpressionArrow).apply(env.lookupVariable(ParserSymbols.X).crossCons(((Flowable)Compound.nil)),(((Flowable)null)),globals);}
  /// <summary>
  /// Run for id 0: it applies whatever is bound to Boolean to an empty argument list, so its result
  /// depends only on that binding.
  /// </summary>
  public Flowable EvaluateHead(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil,((Flowable)(null)),globals);}
  /// <summary>
  /// Selects the body in apply: 0 runs EvaluateHead and 1 runs EvaluateTail. Any other value
  /// matches no case, so apply returns null.
  /// </summary>
  public int closureid=0;
  /// <summary>
  /// The globals parameter is not stored, which is why getcopy can pass null for it.
  /// </summary>
  public SingleArgumentClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}
  /// <summary>
  /// Only an empty args list runs a body; its result is returned as is. Any argument counts as a
  /// failed match, and the result then comes from exp, as handled after the switch.
  /// </summary>
  public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable   return_value_=null;
Flowable   auxFlowable=null;
switch(closureid){
case 1:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  // The body runs in this closure's environment extended through adjoin, so its lookup of X goes
  // through that environment.
  return_value_=EvaluateTail(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 0:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateHead(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
}
// Reached only when args was non-empty. An exp equal to CallXOperator yields the empty stream, any
// other SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException. For
// example, apply((a), s) with s a plain symbol returns s.
if((auxFlowable)==(KStream.theEmptyStream) ){
  if((exp)==(ParserSymbols.CallXOperator) )
    return_value_=KStream.theEmptyStream    ;
  else {
    if((exp is SymbolAtom))
      return_value_=exp;
    else
      throw new OutOfTheLanguageException(exp);}}
{
return return_value_;}
}
/// <summary>
/// Builds a closure with the same closureid, bound to the given environment instead of the current
/// one.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
	return new SingleArgumentClosure(closureid,env,null);
} 
} 
 /// <summary>
 /// Type constructor for the one-argument form; DefineConstructor binds its instances under a
 /// functor.
 /// </summary>
 [Serializable] public class SingleArgumentConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
  /// <summary>
  /// The constructor itself also binds RLogicExpression in env, so one call defines two names:
  /// RLogicExpression during construction, then functor.
  /// </summary>
  public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals){
    return env.defineVariable(functor,new SingleArgumentConstructor(env,globals));}
  /// <summary>
  /// Registers methods only while env reports not initialized, so a repeated call on an initialized
  /// environment adds nothing. ExpressionType gets closure 0 (EvaluateHead) and ResTo gets closure
  /// 1 (EvaluateTail), both closing over env.
  /// </summary>
  public override void execbody(Environment env,Globals globals)
{
	if (!env.IsInitialized())
	{
	  env.defineMethod(ParserSymbols.ExpressionType, new SingleArgumentClosure(0,env,globals));
	  env.defineMethod(ParserSymbols.ResTo, new SingleArgumentClosure(1,env,globals));
	}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
	Frame frame=PairFrame.nil;
	// Nil is tested first so exp.cdr is never read from the empty list. For (a) the cdr is nil and
	// X is bound to a. For () or (a b) the empty stream signals no match.
	if( ((exp)==(Compound.nil)) || ((exp.cdr)!=(Compound.nil)))return KStream.theEmptyStream;
	frame=frame.addBinding(new Binding(ParserSymbols.X,exp.car));
	return frame;
} 
    /// <summary>
    /// Passes PostRescueExpression to the base constructor, stores e and g, and sets type to
    /// RLogicExpression. It also registers this instance under RLogicExpression in e as a side
    /// effect of construction.
    /// </summary>
    public SingleArgumentConstructor (Environment e,Globals g):base(ParserSymbols.PostRescueExpression) {
env=e;
globals=g;
type=ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression,this);
}} 
 /// <summary>
 /// Closure for the NotEqual pair type, with three bodies chosen by closureid. EvaluateZip, run for
 /// id 2, applies the operator bound to NotEqualArrow to the two-element list (X Y).
 /// </summary>
 [Serializable] public class PairClosure2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public Flowable EvaluateZip(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.NotEqualArrow).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals);}
  public Flowable EvaluateCompose(Environment env,Globals globals){
    // Applies NotEqualBranch to (X Y), then applies Eval to a two-element list of that result
    // followed by the value of DatabaseEnvironment.
    return env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.NotEqualBranch).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals).crossCons(env.lookupVariable(ParserSymbols.DatabaseEnvironment).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals);}
  /// <summary>
  /// Id 0 applies Boolean to no arguments, the same body as the one-argument type's EvaluateHead.
  /// </summary>
  public Flowable EvaluateEmpty(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil,((Flowable)(null)),globals);}
  public int closureid=0;
  public PairClosure2(int cid,Environment env,Globals globals):base(env){closureid=cid;}
  /// <summary>
  /// Same protocol as SingleArgumentClosure.apply. Only an empty args list runs a body; otherwise
  /// exp decides between the empty stream, returning the symbol itself, or
  /// OutOfTheLanguageException.
  /// </summary>
  public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable   return_value_=null;
Flowable   auxFlowable=null;
// 2 runs EvaluateZip, 1 runs EvaluateCompose, and 0 runs EvaluateEmpty; any other id leaves both
// locals null, so apply returns null.
switch(closureid){
case 2:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateZip(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 1:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateCompose(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 0:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateEmpty(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
}
if((auxFlowable)==(KStream.theEmptyStream) ){
  if((exp)==(ParserSymbols.CallXOperator) )
    return_value_=KStream.theEmptyStream    ;
  else {
    if((exp is SymbolAtom))
      return_value_=exp;
    else
      throw new OutOfTheLanguageException(exp);}}
{
return return_value_;}
}
/// <summary>
/// The copy keeps closureid and closes over env; globals is passed as null because the constructor
/// ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
	return new PairClosure2(closureid,env,null);
} 
} 
 /// <summary>
 /// Pair constructor whose match binds two operands, X and Y, for the NotEqual closures.
 /// </summary>
 [Serializable] public class PairConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
  public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals){
    return env.defineVariable(functor,new PairConstructor(env,globals));}
  /// <summary>
  /// ExpressionType maps to id 0, SqlPrintl to id 1 and ResTo to id 2, registered only on an
  /// environment not yet initialized.
  /// </summary>
  public override void execbody(Environment env,Globals globals)
{
	if (!env.IsInitialized())
	{
	  env.defineMethod(ParserSymbols.ExpressionType, new PairClosure2(0,env,globals));
	  env.defineMethod(ParserSymbols.SqlPrintl, new PairClosure2(1,env,globals));
	  env.defineMethod(ParserSymbols.ResTo, new PairClosure2(2,env,globals));
	}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
	Frame frame=PairFrame.nil;
	// The length must be exactly 2. For (a b), X becomes a and Y becomes b; (a) or (a b c) returns
	// the empty stream.
	if (exp.Length()!=2)return KStream.theEmptyStream;
	frame=frame.addBinding(new Binding(ParserSymbols.X,exp.car));
	exp=exp.cdr;
	frame=frame.addBinding(new Binding(ParserSymbols.Y,exp.car));
	exp=exp.cdr;
	return frame;
} 
    /// <summary>
    /// Like the one-argument constructor, but passes NotEqual to the base; it too registers itself
    /// under RLogicExpression in e.
    /// </summary>
    public PairConstructor (Environment e,Globals g):base(ParserSymbols.NotEqual) {
env=e;
globals=g;
type=ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression,this);
}} 
 /// <summary>
 /// Same layout as PairClosure2, with GreaterOrEqualArrow and GreaterOrEqualBranch in place of the
 /// NotEqual symbols.
 /// </summary>
 [Serializable] public class SecondPairClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public Flowable EvaluateZip(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.GreaterOrEqualArrow).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals);}
  public Flowable EvaluateCompose(Environment env,Globals globals){
    // Eval receives the list (GreaterOrEqualBranch applied to (X Y), value of
    // DatabaseEnvironment).
    return env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.GreaterOrEqualBranch).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals).crossCons(env.lookupVariable(ParserSymbols.DatabaseEnvironment).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals);}
  public Flowable EvaluateEmpty(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil,((Flowable)(null)),globals);}
  public int closureid=0;
  public SecondPairClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}
  public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable   return_value_=null;
Flowable   auxFlowable=null;
switch(closureid){
case 2:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateZip(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 1:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateCompose(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 0:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateEmpty(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
}
if((auxFlowable)==(KStream.theEmptyStream) ){
  if((exp)==(ParserSymbols.CallXOperator) )
    return_value_=KStream.theEmptyStream    ;
  else {
    if((exp is SymbolAtom))
      return_value_=exp;
    else
      throw new OutOfTheLanguageException(exp);}}
{
return return_value_;}
}
public override ClosureAtom getcopy(Environment env)
{
	return new SecondPairClosure(closureid,env,null);
} 
} 
 /// <summary>
 /// Pair constructor for GreaterOrEqual; its match rule and method table match PairConstructor's.
 /// </summary>
 [Serializable] public class SecondPairConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
  public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals){
    return env.defineVariable(functor,new SecondPairConstructor(env,globals));}
  public override void execbody(Environment env,Globals globals)
{
	if (!env.IsInitialized())
	{
	  env.defineMethod(ParserSymbols.ExpressionType, new SecondPairClosure(0,env,globals));
	  env.defineMethod(ParserSymbols.SqlPrintl, new SecondPairClosure(1,env,globals));
	  env.defineMethod(ParserSymbols.ResTo, new SecondPairClosure(2,env,globals));
	}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
	Frame frame=PairFrame.nil;
	// For example, (3 5) yields a frame with X=3 and Y=5, and (3) fails with the empty stream.
	if (exp.Length()!=2)return KStream.theEmptyStream;
	frame=frame.addBinding(new Binding(ParserSymbols.X,exp.car));
	exp=exp.cdr;
	frame=frame.addBinding(new Binding(ParserSymbols.Y,exp.car));
	exp=exp.cdr;
	return frame;
} 
    /// <summary>
    /// Passes GreaterOrEqual to the base, and registers this instance under RLogicExpression in e
    /// during construction.
    /// </summary>
    public SecondPairConstructor (Environment e,Globals g):base(ParserSymbols.GreaterOrEqual) {
env=e;
globals=g;
type=ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression,this);
}} 
 /// <summary>
 /// Same layout as PairClosure2, with LessOrEqualArrow and LessOrEqualBranch as the operators.
 /// </summary>
 [Serializable] public class ThirdPairClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom{public Flowable EvaluateZip(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.LessOrEqualArrow).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals);}
  public Flowable EvaluateCompose(Environment env,Globals globals){
    // Eval receives the list (LessOrEqualBranch applied to (X Y), value of DatabaseEnvironment).
    return env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.LessOrEqualBranch).apply(env.lookupVariable(ParserSymbols.X).crossCons(env.lookupVariable(ParserSymbols.Y).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals).crossCons(env.lookupVariable(ParserSymbols.DatabaseEnvironment).crossCons(((Flowable)Compound.nil))),(((Flowable)null)),globals);}
  public Flowable EvaluateEmpty(Environment env,Globals globals){
    return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil,((Flowable)(null)),globals);}
  public int closureid=0;
  public ThirdPairClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}
  public override Flowable apply(Compound args,Flowable exp,Globals globals)
{
Flowable   return_value_=null;
Flowable   auxFlowable=null;
switch(closureid){
case 2:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateZip(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 1:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateCompose(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
case 0:if ((args)!=(Compound.nil))
  auxFlowable=KStream.theEmptyStream;
else{
  auxFlowable=PairFrame.nil;
  return_value_=EvaluateEmpty(env.adjoin((Frame)auxFlowable.getHead()),globals);}break;
}
if((auxFlowable)==(KStream.theEmptyStream) ){
  if((exp)==(ParserSymbols.CallXOperator) )
    return_value_=KStream.theEmptyStream    ;
  else {
    if((exp is SymbolAtom))
      return_value_=exp;
    else
      throw new OutOfTheLanguageException(exp);}}
{
return return_value_;}
}
public override ClosureAtom getcopy(Environment env)
{
	return new ThirdPairClosure(closureid,env,null);
} 
} 
 /// <summary>
 /// Pair constructor for LessOrEqual, with the same matching and method registration as the other
 /// pair kinds.
 /// </summary>
 [Serializable] public class ThirdPairConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor{
  public static Flowable DefineConstructor(SymbolAtom functor,Environment env,Globals globals){
    return env.defineVariable(functor,new ThirdPairConstructor(env,globals));}
  public override void execbody(Environment env,Globals globals)
{
	if (!env.IsInitialized())
	{
	  env.defineMethod(ParserSymbols.ExpressionType, new ThirdPairClosure(0,env,globals));
	  env.defineMethod(ParserSymbols.SqlPrintl, new ThirdPairClosure(1,env,globals));
	  env.defineMethod(ParserSymbols.ResTo, new ThirdPairClosure(2,env,globals));
	}
}
public override Flowable match(Compound exp,Environment env,Globals globals)
{
	Frame frame=PairFrame.nil;
	// Two operands are required: X gets the first and Y the second, and any other length returns
	// the empty stream.
	if (exp.Length()!=2)return KStream.theEmptyStream;
	frame=frame.addBinding(new Binding(ParserSymbols.X,exp.car));
	exp=exp.cdr;
	frame=frame.addBinding(new Binding(ParserSymbols.Y,exp.car));
	exp=exp.cdr;
	return frame;
} 
    /// <summary>
    /// Passes LessOrEqual to the base, and binds RLogicExpression in e to this instance before
    /// DefineConstructor binds the functor.
    /// </summary>
    public ThirdPairConstructor (Environment e,Globals g):base(ParserSymbols.LessOrEqual) {
env=e;
globals=g;
type=ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression,this);
}}}
