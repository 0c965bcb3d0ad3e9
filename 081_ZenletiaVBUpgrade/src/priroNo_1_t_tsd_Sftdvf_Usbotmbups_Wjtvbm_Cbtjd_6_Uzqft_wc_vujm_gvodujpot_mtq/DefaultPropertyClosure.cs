/*
 * Matches an argument list against one of four pattern sets chosen by closureid and, when it
 * matches, builds a result from frames of bindings. Each pattern is a chain of small methods. Each
 * method checks a functor or a list length, adds bindings to a frame, and returns that frame or
 * KStream.theEmptyStream. Stages are joined by flatmap or interleave using GenericInternalFunction
 * or GenericPromise objects that call back into call with a numeric label. apply adjoins a
 * matching frame to the closure's environment and runs a solve method, which reads the bound names
 * back with lookupVariable and applies functions found in that environment. Closures 0 to 2 take
 * four arguments; closure 3 takes one expression and answers Globals.FALSE or the result of
 * HashMultiElemIncludes.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq
{
	/// <summary>
	/// One object is both the callable value, through apply, and the target of every continuation
	/// it creates, through call; closureid decides which pattern apply tries.
	/// </summary>
	[System.Serializable()]
	public class DefaultPropertyClosure:ClosureAtom
	{
		/// <summary>
		/// The globals argument is not stored. Only the id and the environment given to the base
		/// class are kept, which is why getcopy can pass null for it.
		/// </summary>
		public DefaultPropertyClosure(int cid,Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):
		   base(env)
		  {
		    closureid=cid;
		  }
		/// <summary>
		/// apply handles 0, 1, 2 and 3. Any other value leaves matched null, which is not
		/// theEmptyStream, so apply returns null.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// Resumes a pipeline stage. The label is the number given to the GenericInternalFunction
		/// or GenericPromise that made the continuation, and state holds the values captured there,
		/// in order. arg is the stream element being mapped, usually the frame built so far. If a
		/// label changes at a creation site, the matching case here must change with it.
		/// </summary>
		public override Flowable call(int label, object [] state , Sexp arg){
   Flowable ret = null;
switch(label)
{
// Label 11 comes from the promise in InterleaveAlternatives, with state (exp, unchanged frame,
// env, globals).
case 11:
	ret=  ConjoinClauses((Sexp)(state[0]),(Frame)(state[1]),(Environment)(state[2]),(Globals)(state[3]));
	 break;
// Label 10 receives the Call arguments left after the DotWith head, with the frame from
// ResolveHeadGoal as arg.
case 10:
	ret=  BindClauseHead((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
case 9:
	ret=  TryBranch((Sexp)(state[0]),(Frame)(state[1]),(Environment)(state[2]),(Globals)(state[3]));
	 break;
case 8:
	ret=  BindBranchParams((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
case 7:
	// Labels 7, 4 and 1 come from apply's CallXOperator branches. Each matched frame is adjoined
	// to this closure's own env, not to a captured one. The shared InternalFunction.addjoinresult
	// is written and read at once.
	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
	ret=  SolveRuleFrame((Environment)InternalFunction.addjoinresult,(Globals)(state[0]));
	 break;
case 6:
	// Label 6 receives the three arguments after the Type form, and label 5 receives the Type form
	// itself.
	ret=  BindRuleParts((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
case 5:
	ret=  BindRuleHead((Sexp)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
case 4:
	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
	ret=  SolveHeadGoal((Environment)InternalFunction.addjoinresult,(Globals)(state[0]));
	 break;
case 3:
	// Labels 3 and 2 are closure 1's stages and label 0 is closure 0's, each with state (remaining
	// args or form, env, globals).
	ret=  BindHeadFrame((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
case 2:
	ret=  BindHeadExpr((Sexp)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
case 1:
	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
	ret=  SolveTriple((Environment)InternalFunction.addjoinresult,(Globals)(state[0]));
	 break;
case 0:
	ret=  BindGoalTriple((Compound)(state[0]),(Frame)arg,(Environment)(state[1]),(Globals)(state[2]));
	 break;
}

return ret;

		}
		/// <summary>
		/// For an ordinary call, only the head frame of the matches is used and one result comes
		/// back. When exp is Symbols.CallXOperator, every matching frame goes through flatmap to
		/// the same solve method via label 1, 4 or 7, and a stream comes back.
		/// </summary>
		public override Flowable apply( Compound args, Flowable exp,Globals globals){
		 Flowable ret = null;
		 Flowable matched = null;

switch(closureid)
{
case 3:
  // Closure 3 ignores exp once it has matched and always uses only the first frame.
  matched= BindSingleExpression(args,env,globals);
  if(matched!=KStream.theEmptyStream){
  ret=  RunQuery(env.adjoin((Frame)matched.getHead()),globals);
  }
  break;
case 2:
  matched= ExpandRuleBody(args,env,globals);
  if(matched!=KStream.theEmptyStream){
 if(exp!=Symbols.CallXOperator){
  ret=  SolveRuleFrame(env.adjoin((Frame)matched.getHead()),globals);
  }
  else
  {
ret = matched.flatmap(new GenericInternalFunction(this,7,globals));
  }
  }
  break;
case 1:
  matched= ExpandHeadGoal(args,env,globals);
  if(matched!=KStream.theEmptyStream){
 if(exp!=Symbols.CallXOperator){
  ret=  SolveHeadGoal(env.adjoin((Frame)matched.getHead()),globals);
  }
  else
  {
ret = matched.flatmap(new GenericInternalFunction(this,4,globals));
  }
  }
  break;
case 0:
  matched= ExpandGoalPair(args,env,globals);
  if(matched!=KStream.theEmptyStream){
 if(exp!=Symbols.CallXOperator){
  ret=  SolveTriple(env.adjoin((Frame)matched.getHead()),globals);
  }
  else
  {
ret = matched.flatmap(new GenericInternalFunction(this,1,globals));
  }
  }
  break;
}


		  // With no match, a CallXOperator call gets the empty stream and a symbol exp is returned
		  // unchanged as the fallback value. Anything else raises OutOfTheLanguageException.
		  if(matched==KStream.theEmptyStream){
		    if (exp == Symbols.CallXOperator){
		      ret = KStream.theEmptyStream;
		    }else{
		      if (exp is SymbolAtom){
		      ret = exp;
		      }else {
		        throw new OutOfTheLanguageException(exp);
		      }
		    }
		  }


		 return ret;
		}
		 public override ClosureAtom getcopy(Environment env){
		  // The copy keeps the same closureid but binds it to the given environment.
		  return new DefaultPropertyClosure(closureid,env, null);
		}
		/// <summary>
		/// Accepts exactly one argument. (x) binds TheVar to x, while () and (x y) give the empty
		/// stream. The frame is returned as the match, and apply casts its head to Frame.
		/// </summary>
		public Flowable BindSingleExpression( Compound exp, Environment env, Globals globals){ 
  Frame cframe=PairFrame.nil;
  
  if(!(exp==Compound.nil ||exp.cdr!=Compound.nil))
  {
  
  cframe= cframe.addBinding(new Binding(Symbols.TheVar,(Flowable)(exp.car)));
  return cframe;
  }
  else
  {
    return KStream.theEmptyStream;
  }
}
 
public Flowable RunQuery( Environment env, Globals globals){ 
return RunQueryEnv(env,globals);
}


/// <summary>
/// Tries two shapes in order. The first is a member access with an explicit left side, (Dot L (Id
/// n)) or (Call (Dot L (Id n)) p), which binds LeftSide and RightSideName. The second is the
/// DotWith access, (DotWith (Id n)) or (Call (DotWith (Id n)) p), which binds only RightSideName.
/// If neither shape matches, the answer is Globals.FALSE.
/// </summary>
public Flowable RunQueryEnv( Environment env, Globals globals){ 
  Sexp expr;Frame cframe=PairFrame.nil;
  
  Flowable matched;
  
  
  // TheVar was bound by BindSingleExpression, and getHead takes its value.
  expr=(env.lookupVariable((Symbols.TheVar))).getHead() ;
  matched= TryFirstBranch(expr,cframe,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  return SolveRemainder(env,globals);
  }

  
  matched= InterleaveAlternatives(expr,cframe,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  return DefineAndForce(env,globals);
  }

  return Globals.FALSE;
}


/// <summary>
/// The DotWith shapes bind no LeftSide, so it is defined here. Its value is the result of applying
/// GetFirstElementFromWithExpressionStack to no arguments. That value is forced with
/// forceAllSolutions before CheckNegatedGoal reads LeftSide.
/// </summary>
public Flowable DefineAndForce( Environment env, Globals globals){ 
  ((Sexp)env.defineVariable((Symbols.LeftSide),env.lookupVariable((Symbols.GetFirstElementFromWithExpressionStack)).apply(Compound.nil,null,globals))).forceAllSolutions();
return CheckNegatedGoal(env,globals);
}



/// <summary>
/// Looks up LeftSide's type through GetType on the symbol table and requires a VbUserType. It
/// rejects the type when its complete name equals UpgradeSymbols.CodeMinus1. Otherwise it answers
/// HashMultiElemIncludes applied to IsAPropWithLet, StringAppend of the complete name, DotString
/// and RightSideName, and PropertiesTable.
/// </summary>
public Flowable CheckNegatedGoal( Environment env, Globals globals){ 
  Sexp expr;Frame cframe=PairFrame.nil;
  
  Flowable matched;
  
  
  expr=MUtils.the_sexecuting((Symbols.GetType),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.LeftSide)).crossCons(Compound.nil),null,globals).getHead() ;
  matched= MatchTypeFrame(expr,PairFrame.nil,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  // check starts TRUE and becomes FALSE whenever Equal returns anything but FALSE, so a name equal
  // to CodeMinus1 makes the method return FALSE.
  Flowable check=Globals.TRUE;
  if (env.lookupVariable((Symbols.Equal)).apply(MUtils.the_sexecuting((Symbols.GetCompleteName),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.Type)).crossCons(Compound.nil),null,globals).crossCons(((Sexp)UpgradeSymbols.CodeMinus1).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
    check=Globals.FALSE;
  if (check.getHead()==Globals.FALSE)
    return Globals.FALSE;
  return env.lookupVariable((Symbols.HashMultiElemIncludes)).apply(env.lookupVariable((Symbols.IsAPropWithLet)).crossCons(env.lookupVariable((Symbols.StringAppend)).apply(MUtils.the_sexecuting((Symbols.GetCompleteName),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.Type)).crossCons(Compound.nil),null,globals).crossCons(((Sexp)UpgradeSymbols.DotString).crossCons(env.lookupVariable((Symbols.RightSideName)).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable((Symbols.PropertiesTable)).crossCons(Compound.nil))),null,globals);
  }

  // A type that is not a VbUserType also gives FALSE.
  return Globals.FALSE;
}


/// <summary>
/// Binds Type to expr only when AMHelper.isType reports a VbUserType; the caller passes the empty
/// frame.
/// </summary>
public Flowable MatchTypeFrame( Sexp expr, Frame cframe, Environment env, Globals globals){ 
if (AMHelper.isType((Symbols.VbUserType),expr,env,globals))
 cframe= cframe.addBinding(new Binding(Symbols.Type,(Flowable)(expr)));
 else
{
return (KStream.theEmptyStream);
}
return cframe;
}



/// <summary>
/// Runs the same steps as CheckNegatedGoal, but LeftSide comes from the pattern frame. Example: for
/// (Dot obj (Id Name)), StringAppend receives GetCompleteName of obj's type, DotString and Name,
/// and that joined string is then checked against PropertiesTable.
/// </summary>
public Flowable SolveRemainder( Environment env, Globals globals){ 
  Sexp expr;Frame cframe=PairFrame.nil;
  
  Flowable matched;
  
  
  expr=MUtils.the_sexecuting((Symbols.GetType),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.LeftSide)).crossCons(Compound.nil),null,globals).getHead() ;
  matched= MatchExprType(expr,PairFrame.nil,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  Flowable check=Globals.TRUE;
  if (env.lookupVariable((Symbols.Equal)).apply(MUtils.the_sexecuting((Symbols.GetCompleteName),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.Type)).crossCons(Compound.nil),null,globals).crossCons(((Sexp)UpgradeSymbols.CodeMinus1).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
    check=Globals.FALSE;
  if (check.getHead()==Globals.FALSE)
    return Globals.FALSE;
  return env.lookupVariable((Symbols.HashMultiElemIncludes)).apply(env.lookupVariable((Symbols.IsAPropWithLet)).crossCons(env.lookupVariable((Symbols.StringAppend)).apply(MUtils.the_sexecuting((Symbols.GetCompleteName),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.Type)).crossCons(Compound.nil),null,globals).crossCons(((Sexp)UpgradeSymbols.DotString).crossCons(env.lookupVariable((Symbols.RightSideName)).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable((Symbols.PropertiesTable)).crossCons(Compound.nil))),null,globals);
  }

  return Globals.FALSE;
}


/// <summary>
/// Same VbUserType test as MatchTypeFrame, used by SolveRemainder.
/// </summary>
public Flowable MatchExprType( Sexp expr, Frame cframe, Environment env, Globals globals){ 
if (AMHelper.isType((Symbols.VbUserType),expr,env,globals))
 cframe= cframe.addBinding(new Binding(Symbols.Type,(Flowable)(expr)));
 else
{
return (KStream.theEmptyStream);
}
return cframe;
}



/// <summary>
/// Joins the Call form from ExpandFirstPattern with the bare (DotWith (Id n)) form. The bare form
/// is passed as a GenericPromise with label 11 that holds the unchanged frame, so both alternatives
/// start from the same bindings.
/// </summary>
public Flowable InterleaveAlternatives( Sexp exp, Frame cframe, Environment env, Globals globals){ 
  Frame cframebackup=cframe;
  Flowable alternatives=null;Flowable current=null;
alternatives=ExpandFirstPattern(exp,cframe,env,globals);
current=alternatives;
return current.interleave(new GenericPromise(this,11,exp,cframebackup,env,globals));
}
 
public Flowable ConjoinClauses( Sexp exp, Frame cframe, Environment env, Globals globals){ 
return ConjoinClauseList(exp,cframe,env,globals);
}


/// <summary>
/// Matches the DotWith functor, then requires exactly one argument, which ConjoinTail passes on.
/// </summary>
public Flowable ConjoinClauseList( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.DotWithSymbol );

if (exp!=null){
  return ConjoinTail(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ConjoinTail( Compound exp, Frame cframe, Environment env, Globals globals){ 
// The condition holds only for a one-element list: (a) passes, while () and (a b) fail.
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  return ParseSecondTerm(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}



/// <summary>
/// Requires the Id form with exactly one argument and binds RightSideName to that argument.
/// </summary>
public Flowable ParseSecondTerm( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.IdSymbol );

if (exp!=null){
  return ParseSecondTail(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ParseSecondTail( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  cframe=cframe.addBinding(new Binding(Symbols.RightSideName,(Flowable)(exp.car)));
  return cframe;
}
return KStream.theEmptyStream;
}



/// <summary>
/// Matches (Call (DotWith (Id n)) p). Example: (Call (DotWith (Id Item)) p) binds
/// RightSideName=Item, then ParamListSymbol=p through label 10.
/// </summary>
public Flowable ExpandFirstPattern( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.CallSymbol );

if (exp!=null){
  return ExpandPatternTail(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ExpandPatternTail( Compound exp, Frame cframe, Environment env, Globals globals){ 
  // Any non-empty list passes here. BindClauseHead later requires exactly one element after the
  // head.
  if(!(exp==Compound.nil ))
  {
    Flowable alternatives=ResolveHeadGoal(exp.car,cframe,env,globals);
    return alternatives.flatmap(new GenericInternalFunction(this,10,exp.cdr,env,globals));
  }else
{
    return KStream.theEmptyStream;
}
}



/// <summary>
/// Binds ParamListSymbol only when one element is left after the head; (p) passes and (p q) fails.
/// </summary>
public Flowable BindClauseHead( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  cframe=cframe.addBinding(new Binding(Symbols.ParamListSymbol,(Flowable)(exp.car)));
  return cframe;
}
return KStream.theEmptyStream;
}



/// <summary>
/// Same DotWith and Id chain as ConjoinClauseList, applied to the first Call argument.
/// </summary>
public Flowable ResolveHeadGoal( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.DotWithSymbol );

if (exp!=null){
  return ResolveHeadTail(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ResolveHeadTail( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  return ResolveNestedGoal(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ResolveNestedGoal( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.IdSymbol );

if (exp!=null){
  return ResolveNestedTail(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ResolveNestedTail( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  cframe=cframe.addBinding(new Binding(Symbols.RightSideName,(Flowable)(exp.car)));
  return cframe;
}
return KStream.theEmptyStream;
}



/// <summary>
/// Tries the Call form through ReadBranchHead first. The plain (Dot L (Id n)) form is passed as a
/// promise with label 9.
/// </summary>
public Flowable TryFirstBranch( Sexp exp, Frame cframe, Environment env, Globals globals){ 
  Frame cframebackup=cframe;
  Flowable alternatives=null;Flowable current=null;
alternatives=ReadBranchHead(exp,cframe,env,globals);
current=alternatives;
return current.interleave(new GenericPromise(this,9,exp,cframebackup,env,globals));
}



public Flowable TryBranch( Sexp exp, Frame cframe, Environment env, Globals globals){ 
return TryBranchCore(exp,cframe,env,globals);
}


/// <summary>
/// Matches the Dot functor and hands its argument list to TryBranchTail.
/// </summary>
public Flowable TryBranchCore( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.DotSymbol );

if (exp!=null){
  return TryBranchTail(((Compound)exp).cdr,cframe,env,globals);
  }
return KStream.theEmptyStream;
}



/// <summary>
/// Needs exactly two arguments. The first becomes LeftSide, and the second must be an Id form.
/// Example: (obj (Id Name)) binds LeftSide=obj and RightSideName=Name, while (obj) or (obj x y)
/// give the empty stream.
/// </summary>
public Flowable TryBranchTail( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (exp==Compound.nil){
  return KStream.theEmptyStream;
}
 cframe=cframe.addBinding(new Binding(Symbols.LeftSide,(Flowable)(exp.car)));
exp=exp.cdr;
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  return TryBranchGoal(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}



/// <summary>
/// Requires the Id form with exactly one argument, which becomes RightSideName.
/// </summary>
public Flowable TryBranchGoal( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.IdSymbol );

if (exp!=null){
  return TryBranchArgs(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable TryBranchArgs( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  cframe=cframe.addBinding(new Binding(Symbols.RightSideName,(Flowable)(exp.car)));
  return cframe;
}
return KStream.theEmptyStream;
}



public Flowable ReadBranchHead( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.CallSymbol );

if (exp!=null){
  return ReadBranchArgs(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



/// <summary>
/// Reads the Dot head from the first Call argument. Label 8 then requires exactly one remaining
/// element, bound as ParamListSymbol.
/// </summary>
public Flowable ReadBranchArgs( Compound exp, Frame cframe, Environment env, Globals globals){ 
  if(!(exp==Compound.nil ))
  {
    Flowable alternatives=ReadFirstBranch(exp.car,cframe,env,globals);
    return alternatives.flatmap(new GenericInternalFunction(this,8,exp.cdr,env,globals));
  }else
{
    return KStream.theEmptyStream;
}
}



public Flowable BindBranchParams( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  cframe=cframe.addBinding(new Binding(Symbols.ParamListSymbol,(Flowable)(exp.car)));
  return cframe;
}
return KStream.theEmptyStream;
}



public Flowable ReadFirstBranch( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.DotSymbol );

if (exp!=null){
  return ReadBranchRest(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



/// <summary>
/// Same two-argument rule as TryBranchTail, used for the Dot inside a Call.
/// </summary>
public Flowable ReadBranchRest( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (exp==Compound.nil){
  return KStream.theEmptyStream;
}
 cframe=cframe.addBinding(new Binding(Symbols.LeftSide,(Flowable)(exp.car)));
exp=exp.cdr;
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  return ReadBranchGoal(exp.car,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ReadBranchGoal( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.IdSymbol );

if (exp!=null){
  return ReadBranchBinding(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



public Flowable ReadBranchBinding( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil || exp.cdr !=Compound.nil)){
  cframe=cframe.addBinding(new Binding(Symbols.RightSideName,(Flowable)(exp.car)));
  return cframe;
}

  return KStream.theEmptyStream;
}



/// <summary>
/// Closure 2's pattern is a Type form followed by three more arguments. Example: ((Type T a b) x s
/// c) binds LeftSideTypeName=(Type T a b), TypeName=T, R=segment (a b), LeftSide=x, SubExp=s and
/// IsTypeCheck=c.
/// </summary>
public Flowable ExpandRuleBody( Compound exp, Environment env, Globals globals){ 
  Frame cframe=PairFrame.nil;
  if(!(exp==Compound.nil ))
  {
    Flowable alternatives=ExpandRuleHead(exp.car,cframe,env,globals);
    return alternatives.flatmap(new GenericInternalFunction(this,6,exp.cdr,env,globals));
  }else
{
    return KStream.theEmptyStream;
}
}



public Flowable BindRuleParts( Compound exp, Frame cframe, Environment env, Globals globals){ 
 // Requires exactly three arguments after the Type form, so four in all.
 if ((exp.Length() == 3)){
  cframe=cframe.addBinding(new Binding(Symbols.LeftSide,(Flowable)(exp.car)));
exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(Symbols.SubExp,(Flowable)(exp.car)));
exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(Symbols.IsTypeCheck,(Flowable)(exp.car)));
exp=exp.cdr;

  return cframe;
}
return KStream.theEmptyStream;
}



/// <summary>
/// Binds LeftSideTypeName to the whole Type form through label 5, and only after
/// ExpandRuleHeadCheck has matched it.
/// </summary>
public Flowable ExpandRuleHead( Sexp exp, Frame cframe, Environment env, Globals globals){ 
  Flowable alternatives=null;Flowable current=null;
alternatives=ExpandRuleHeadCheck(exp,cframe,env,globals);
current=alternatives;
return current.flatmap(new GenericInternalFunction(this,5,exp,env,globals));
}



public Flowable BindRuleHead( Sexp exp, Frame cframe, Environment env, Globals globals){ 
 cframe=cframe.addBinding(new Binding(Symbols.LeftSideTypeName,(Flowable)(exp)));
return cframe;
}



public Flowable ExpandRuleHeadCheck( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.TypeSymbol );
 if (exp!=null){
  return ParseRuleTerm(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



/// <summary>
/// The Type form needs at least its name. Everything after the name, possibly nothing, is kept as
/// segment R.
/// </summary>
public Flowable ParseRuleTerm( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (!(exp==Compound.nil )){
  cframe=cframe.addBinding(new Binding(Symbols.TypeName,(Flowable)(exp.car)));
exp=exp.cdr;

}
else
{
  return KStream.theEmptyStream;
}

 return BindRuleSegment(exp,exp,cframe,env,globals);
}



public Flowable BindRuleSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
 // The segment runs from exp to Compound.nil, covering all remaining elements.
 return cframe=cframe.addBinding(new Binding(Symbols.R,(Flowable)(new SegmentAtom(exp,Compound.nil))));
}



public Flowable SolveRuleFrame( Environment env, Globals globals){ 
  return  SolveRuleFrameCore(env,globals);
}
 
/// <summary>
/// Asks GetDotType2 for a type from LeftSideTypeName, SubExp and IsTypeCheck. A nil answer goes to
/// SolvePatternGoal. Any other answer is bound as Type, and the result is Epair applied to the
/// DotSymbol function's result for LeftSide and SubExp, together with that Type.
/// </summary>
public Flowable SolveRuleFrameCore( Environment env, Globals globals){ 
  Sexp expr=null;Frame cframe=PairFrame.nil;
  Flowable matched;
  
  
  expr=MUtils.the_sexecuting((Symbols.GetDotType2),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.LeftSideTypeName)).crossCons(env.lookupVariable((Symbols.SubExp)).crossCons(env.lookupVariable((Symbols.IsTypeCheck)).crossCons(Compound.nil))),null,globals).getHead() ;
  matched= CheckEmptyPattern(expr,PairFrame.nil,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  return SolvePatternGoal(env,globals);
  }

  
  // BindPatternFrame accepts any value, so every non-nil answer takes this branch.
  matched= BindPatternFrame(expr,PairFrame.nil,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
return env.lookupVariable((Symbols.Epair)).apply(env.lookupVariable((Symbols.DotSymbol)).apply(env.lookupVariable((Symbols.LeftSide)).crossCons(env.lookupVariable((Symbols.SubExp)).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable((Symbols.Type)).crossCons(Compound.nil)),null,globals);

  }

throw new OutOfTheLanguageException((Flowable)UpgradeSymbols.MatchCaseMarker);
}



public Flowable BindPatternFrame( Sexp expr, Frame cframe, Environment env, Globals globals){ 
  cframe=cframe.addBinding(new Binding(Symbols.Type,(Flowable)(expr)));
return cframe;
}



/// <summary>
/// Queries GetDefaultPropAllSources with the complete name of LeftSideTypeName. A nil answer
/// returns Compound.nil. Otherwise the answer is bound as DefaultSymbol and SolvePatternTail
/// continues. BindPatternExpr accepts any value, so the two branches cover every expr.
/// </summary>
public Flowable SolvePatternGoal( Environment env, Globals globals){ 
  Sexp expr;Frame cframe=PairFrame.nil;
  
  Flowable matched;
  
  
  expr=env.lookupVariable((Symbols.GetDefaultPropAllSources)).apply(MUtils.the_sexecuting((Symbols.GetCompleteName),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.LeftSideTypeName)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead() ;
  matched= CheckEmptyFrame(expr,PairFrame.nil,env,globals);
  if(matched!=KStream.theEmptyStream){
return Compound.nil;
  }

  
  matched= BindPatternExpr(expr,PairFrame.nil,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  return SolvePatternTail(env,globals);

  }

throw new OutOfTheLanguageException((Flowable)UpgradeSymbols.MatchCaseMarker);
}



/// <summary>
/// Asks GetDotType2 for a type from LeftSideTypeName, an Id form built from DefaultSymbol, and
/// IsTypeCheck. A Type answer leads to GetDefaultPropForDot. Example: with DefaultSymbol=D and
/// answer (Type U v), it is applied to (Type U v), (Dot x (Id D)), SubExp and IsTypeCheck. Any
/// other answer gives Compound.nil.
/// </summary>
public Flowable SolvePatternTail( Environment env, Globals globals){ 
  Sexp expr=null;Frame cframe=PairFrame.nil;
  Flowable matched;
  
  
  expr=MUtils.the_sexecuting((Symbols.GetDotType2),env.lookupVariable((Symbols.SymbolTable))).apply(env.lookupVariable((Symbols.LeftSideTypeName)).crossCons(env.lookupVariable((Symbols.IdSymbol)).apply(env.lookupVariable((Symbols.DefaultSymbol)).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable((Symbols.IsTypeCheck)).crossCons(Compound.nil))),null,globals).getHead() ;
  matched= MatchPatternGoal(expr,cframe,env,globals);
  if(matched!=KStream.theEmptyStream){
  env=env.adjoin((Frame)matched.getHead());
  // crossAppend splices R2's elements into the rebuilt Type form rather than nesting them as one
  // list.
  return env.lookupVariable((Symbols.GetDefaultPropForDot)).apply(env.lookupVariable((Symbols.TypeSymbol)).apply(env.lookupVariable((Symbols.NewTypeName)).crossCons(env.lookupVariable((Symbols.R2)).crossAppend(Compound.nil)),null,globals).crossCons(env.lookupVariable((Symbols.DotSymbol)).apply(env.lookupVariable((Symbols.LeftSide)).crossCons(env.lookupVariable((Symbols.IdSymbol)).apply(env.lookupVariable((Symbols.DefaultSymbol)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable((Symbols.SubExp)).crossCons(env.lookupVariable((Symbols.IsTypeCheck)).crossCons(Compound.nil)))),null,globals);
  }

return Compound.nil;
}



public Flowable MatchPatternGoal( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.TypeSymbol );

if (exp!=null){
  return ParsePatternHead(((Compound)exp).cdr,cframe,env,globals);
}
return KStream.theEmptyStream;
}



/// <summary>
/// Binds NewTypeName to the first argument, and keeps the rest, possibly empty, as segment R2.
/// </summary>
public Flowable ParsePatternHead( Compound exp, Frame cframe, Environment env, Globals globals){ 
if (exp==Compound.nil){
  return KStream.theEmptyStream;
}
  cframe=cframe.addBinding(new Binding(Symbols.NewTypeName,(Flowable)(exp.car)));
exp=exp.cdr;

  return BindPatternSegment(exp,exp,cframe,env,globals);
}
 
public Flowable BindPatternSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals){ 
 return cframe=cframe.addBinding(new Binding(Symbols.R2,(Flowable)(new SegmentAtom(exp,Compound.nil))));
}


public Flowable BindPatternExpr( Sexp expr, Frame cframe, Environment env, Globals globals){ 
  cframe=cframe.addBinding(new Binding(Symbols.DefaultSymbol,(Flowable)(expr)));
return cframe;
}



/// <summary>
/// Succeeds with the unchanged frame only when expr is Compound.nil, so a nil answer selects the
/// branch.
/// </summary>
public Flowable CheckEmptyFrame( Sexp expr, Frame cframe, Environment env, Globals globals){ 
if (!(expr==Compound.nil )){
return  KStream.theEmptyStream;
}
return cframe;
}



/// <summary>
/// Same nil test as CheckEmptyFrame, used by SolveRuleFrameCore.
/// </summary>
public Flowable CheckEmptyPattern( Sexp expr, Frame cframe, Environment env, Globals globals){ 
if (!(expr==Compound.nil )){
return  KStream.theEmptyStream;
}
return cframe;
}



/// <summary>
/// Closure 1's pattern is a TypeDot form with exactly two arguments, followed by three more
/// arguments. Example: ((TypeDot a b) x s c) binds LeftSideTypeName=(TypeDot a b), LeftSide=x,
/// SubExp=s and IsTypeCheck=c, while a and b are only counted.
/// </summary>
public Flowable ExpandHeadGoal( Compound exp, Environment env, Globals globals){ 
  Frame cframe=PairFrame.nil;
  if(!(exp==Compound.nil ))
  {
Flowable current=null;    Flowable alternatives=ExpandHeadCheck(exp.car,cframe,env,globals);
    current=alternatives.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
      return current;
  }else
{
    return KStream.theEmptyStream;
}
}



public Flowable BindHeadFrame( Compound exp, Frame cframe, Environment env, Globals globals){ 
 // Same three-argument binding as BindRuleParts, reached through label 3.
 if ((exp.Length() == 3)){
  cframe=cframe.addBinding(new Binding(Symbols.LeftSide,(Flowable)(exp.car)));
exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(Symbols.SubExp,(Flowable)(exp.car)));
exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(Symbols.IsTypeCheck,(Flowable)(exp.car)));
exp=exp.cdr;

  return cframe;
}

return KStream.theEmptyStream;
}



/// <summary>
/// Binds LeftSideTypeName to the whole TypeDot form through label 2, after ParseHeadGoal has
/// checked it.
/// </summary>
public Flowable ExpandHeadCheck( Sexp exp, Frame cframe, Environment env, Globals globals){ 
  Flowable alternatives=null;Flowable current=null;
alternatives=ParseHeadGoal(exp,cframe,env,globals);
current=alternatives;
return current.flatmap(new GenericInternalFunction(this,2,exp,env,globals));
}
 
public Flowable BindHeadExpr( Sexp exp, Frame cframe, Environment env, Globals globals){ 
 return cframe=cframe.addBinding(new Binding(Symbols.LeftSideTypeName,(Flowable)(exp)));
}


public Flowable ParseHeadGoal( Sexp exp, Frame cframe, Environment env, Globals globals){ 
 if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.TypeDotSymbol ))!=null){
  return CheckHeadLength(((Compound)exp).cdr,cframe,env,globals);
}

return KStream.theEmptyStream;
}



/// <summary>
/// Checks only the argument count and binds nothing.
/// </summary>
public Flowable CheckHeadLength( Compound exp, Frame cframe, Environment env, Globals globals){ 
if ((exp.Length() == 2)){
exp=exp.cdr;
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}



/// <summary>
/// Passes the TypeDot form through ReduceTypeDots, then applies GetDefaultPropForDot to that result
/// and the three bound parts.
/// </summary>
public Flowable SolveHeadGoal( Environment env, Globals globals){ 
return env.lookupVariable((Symbols.GetDefaultPropForDot)).apply(env.lookupVariable((Symbols.ReduceTypeDots)).apply(env.lookupVariable((Symbols.LeftSideTypeName)).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable((Symbols.LeftSide)).crossCons(env.lookupVariable((Symbols.SubExp)).crossCons(env.lookupVariable((Symbols.IsTypeCheck)).crossCons(Compound.nil)))),null,globals);
}



/// <summary>
/// Closure 0's pattern. Example: ((FunType T u) a b c) binds Type=T, LeftSide=a, SubExp=b and
/// IsTypeCheck=c, while u is counted but not bound.
/// </summary>
public Flowable ExpandGoalPair( Compound exp, Environment env, Globals globals){ 
  Frame cframe=PairFrame.nil;
  if(!(exp==Compound.nil ))
  {
Flowable current=null;    Flowable alternatives=ParseGoalPair(exp.car,cframe,env,globals);
    current=alternatives.flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
      return current;
  }else
{
    return KStream.theEmptyStream;
}
}



public Flowable BindGoalTriple( Compound exp, Frame cframe, Environment env, Globals globals){ 
 if ((exp.Length() == 3)){
  cframe=cframe.addBinding(new Binding(Symbols.LeftSide,(Flowable)(exp.car)));
exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(Symbols.SubExp,(Flowable)(exp.car)));
exp=exp.cdr;
  cframe=cframe.addBinding(new Binding(Symbols.IsTypeCheck,(Flowable)(exp.car)));
exp=exp.cdr;

  return cframe;
}

return KStream.theEmptyStream;
}



public Flowable ParseGoalPair( Sexp exp, Frame cframe, Environment env, Globals globals){ 
	exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)Symbols.FunTypeSymbol );

if (exp!=null){
  return BindGoalPair(((Compound)exp).cdr,cframe,env,globals);

}
return KStream.theEmptyStream;
}



/// <summary>
/// Requires exactly two FunType arguments and binds the first as Type.
/// </summary>
public Flowable BindGoalPair( Compound exp, Frame cframe, Environment env, Globals globals){ 
if ((exp.Length() == 2)){
  cframe=cframe.addBinding(new Binding(Symbols.Type,(Flowable)(exp.car)));
exp=exp.cdr;
exp=exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}



/// <summary>
/// Same call as SolveHeadGoal, except that Type is used as bound, with no ReduceTypeDots step.
/// </summary>
public Flowable SolveTriple( Environment env, Globals globals){ 
return env.lookupVariable((Symbols.GetDefaultPropForDot)).apply(env.lookupVariable((Symbols.Type)).crossCons(env.lookupVariable((Symbols.LeftSide)).crossCons(env.lookupVariable((Symbols.SubExp)).crossCons(env.lookupVariable((Symbols.IsTypeCheck)).crossCons(Compound.nil)))),null,globals);
}


		
	}
}
