/*
 * Three closures each rewrite one tree-view event form, found in a matched expression, into a call
 * to the List function held in the environment. Each apply binds its arguments against the Kind
 * pattern. Its Run method then tries two matchers in order: a declaration form headed by
 * ApplyEventDeclArrow, then a call form headed by ApplyEventCallArrow. A match adjoins a frame to
 * the environment before List is applied to quoted items naming the target event. When neither
 * form matches the result is Compound.nil, and the classes differ only in event names and
 * correction symbols.
 */
namespace Zenletia.VBUpgrade.Maps
{
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using MUt=Zenletia.Kablok.Runtime.matcher.MUtils;
  using Zenletia.Kablok.Runtime.evaluator;
  /// <summary>
  /// Maps expand events to "AfterExpand". Declarations also carry the TreeViewEventArgs and
  /// TreeViewEventHandler type names, while calls carry only the event name.
  /// </summary>
  [Serializable]
  public class MSComctlLib_TreeView_Expand: ClosureAtom 
  {
    public MSComctlLib_TreeView_Expand(Environment env):base(env) { }
    /// <summary>
    /// MUt.mmpat binds args against the Kind pattern, and its result is cast to Environment.
    /// RunExpand relies on Kind being bound in that environment.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp,Globals globals)
    {
      Environment bind_env = null;
      bind_env =(Environment)MUt.mmpat(SymbolTables2.MapSymbols.Kind,args,env); 
                          return RunExpand(bind_env,globals);
    }

  public Flowable RunExpand(Environment env, Globals globals)
  {
   // Only the head of the value bound to Kind is examined; anything after it is ignored.
   Sexp  source = env.lookupVariable(SymbolTables2.MapSymbols.Kind).getHead();
   Flowable  out_Frameset = null;
   Frame  compareFrameset = PairFrame.nil;
   
// The declaration form is tried first, so an expression matching it never reaches the call
// matcher. Any result other than the empty stream counts as success.
if ((out_Frameset = MatchExpandedNode(source,compareFrameset,env,globals))!= KStream.theEmptyStream)
  {
    // The head of the match result is adjoined as a frame, and List is then looked up in the
    // extended environment.
    env =env.adjoin((Frame)out_Frameset.getHead());
// List receives five quoted items chained by crossCons and closed by Compound.nil: the migration
// function symbol, the event name, the event-args type name, the handler type name and the
// correction symbol. Null is passed as the expression argument.
return env
.lookupVariable(SymbolTables2.MapSymbols.List).apply(new QuotedAtom(SymbolTables2.MapSymbols.DefaultRubyEventMigrationFun)
.crossCons(new QuotedAtom(new StringAtom("AfterExpand"))
.crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.TreeViewEventArgs"))
.crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.TreeViewEventHandler"))
.crossCons(new QuotedAtom(SymbolTables2.MapSymbols.RubyEventTreeViewNodeActionCorrection)
.crossCons(Compound.nil))))),null,globals)
;
  }
  else
  {
 // The call form is checked only after the declaration form fails. Its output has three items and
 // no type names.
 if ((out_Frameset = MatchExpandedChildren(source,compareFrameset,env,globals))!= KStream.theEmptyStream)
  {
    env =env.adjoin((Frame)out_Frameset.getHead());
return env
.lookupVariable(SymbolTables2.MapSymbols.List).apply(new QuotedAtom(SymbolTables2.MapSymbols.DefaultRubyCallEventFun)
.crossCons(new QuotedAtom(new StringAtom("AfterExpand"))
.crossCons(new QuotedAtom(SymbolTables2.MapSymbols.RubyCallEventTreeViewNodeActionCorrection)
.crossCons(Compound.nil))),null,globals)
;
  }
 else
  {
 compareFrameset = PairFrame.nil;
 // Neither form matched, so an empty list is returned rather than the empty stream.
 return Compound.nil; 
  }
  }
  }
  /// <summary>
  /// The functor check must pass for ApplyEventCallArrow. Its result is cast to Compound, and the
  /// cdr goes to the finisher.
  /// </summary>
  public Flowable MatchExpandedChildren(Sexp exp, Frame cframe, Environment env,Globals globals)
    {   if(  (exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolTables2.MapSymbols.ApplyEventCallArrow))!= null)
   {   return   FinishExpandedChildren( ((Compound)exp).cdr,cframe,env,globals); }
    else  return    KStream.theEmptyStream;  
    } 

  /// <summary>
  /// Accepts only an empty remainder: an arrow form with nothing after its functor returns cframe
  /// unchanged. Any trailing element yields the empty stream and fails the match.
  /// </summary>
  public Flowable FinishExpandedChildren(Compound exp, Frame cframe, Environment env,Globals globals)
    {if(exp == Compound.nil)
   { return   cframe; }  else  return    KStream.theEmptyStream;  
    } 

  /// <summary>
  /// Same shape as the call matcher, but keyed on ApplyEventDeclArrow.
  /// </summary>
  public Flowable MatchExpandedNode(Sexp exp, Frame cframe, Environment env,Globals globals)
    {   if(  (exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolTables2.MapSymbols.ApplyEventDeclArrow))!= null)
   {   return   FinishExpandedNode( ((Compound)exp).cdr,cframe,env,globals); }
    else  return    KStream.theEmptyStream;  
    } 

  /// <summary>
  /// As with calls, the declaration form must have nothing after its functor to match.
  /// </summary>
  public Flowable FinishExpandedNode(Compound exp, Frame cframe, Environment env,Globals globals)
    {if(exp == Compound.nil)
   { return   cframe; }  else  return    KStream.theEmptyStream;  
    } 

  }

  /// <summary>
  /// Same flow as the expand closure, producing "AfterCheck" with the same type names and
  /// correction symbols.
  /// </summary>
  [Serializable]
  public class MSComctlLib_TreeView_NodeCheck: ClosureAtom 
  {
    public MSComctlLib_TreeView_NodeCheck(Environment env):base(env) { }
    public override Flowable apply(Compound args, Flowable exp,Globals globals)
    {
      Environment bind_env = null;
      bind_env =(Environment)MUt.mmpat(SymbolTables2.MapSymbols.Kind,args,env); 
                          return RunCheck(bind_env,globals);
    }

  public Flowable RunCheck(Environment env, Globals globals)
  {
   Sexp  source = env.lookupVariable(SymbolTables2.MapSymbols.Kind).getHead();
   Flowable  out_Frameset = null;
   Frame  compareFrameset = PairFrame.nil;
   
// Declarations come first and produce the five-item migration list.
if ((out_Frameset = MatchCheckedNode(source,compareFrameset,env,globals))!= KStream.theEmptyStream)
  {
    env =env.adjoin((Frame)out_Frameset.getHead());
return env
.lookupVariable(SymbolTables2.MapSymbols.List).apply(new QuotedAtom(SymbolTables2.MapSymbols.DefaultRubyEventMigrationFun)
.crossCons(new QuotedAtom(new StringAtom("AfterCheck"))
.crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.TreeViewEventArgs"))
.crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.TreeViewEventHandler"))
.crossCons(new QuotedAtom(SymbolTables2.MapSymbols.RubyEventTreeViewNodeActionCorrection)
.crossCons(Compound.nil))))),null,globals)
;
  }
  else
  {
 // Calls produce the three-item list with DefaultRubyCallEventFun.
 if ((out_Frameset = MatchCheckedChildren(source,compareFrameset,env,globals))!= KStream.theEmptyStream)
  {
    env =env.adjoin((Frame)out_Frameset.getHead());
return env
.lookupVariable(SymbolTables2.MapSymbols.List).apply(new QuotedAtom(SymbolTables2.MapSymbols.DefaultRubyCallEventFun)
.crossCons(new QuotedAtom(new StringAtom("AfterCheck"))
.crossCons(new QuotedAtom(SymbolTables2.MapSymbols.RubyCallEventTreeViewNodeActionCorrection)
.crossCons(Compound.nil))),null,globals)
;
  }
 else
  {
 compareFrameset = PairFrame.nil;
 // An unmatched source yields an empty list.
 return Compound.nil; 
  }
  }
  }
  /// <summary>
  /// Fails with the empty stream unless the ApplyEventCallArrow check passes.
  /// </summary>
  public Flowable MatchCheckedChildren(Sexp exp, Frame cframe, Environment env,Globals globals)
    {   if(  (exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolTables2.MapSymbols.ApplyEventCallArrow))!= null)
   {   return   FinishCheckedChildren( ((Compound)exp).cdr,cframe,env,globals); }
    else  return    KStream.theEmptyStream;  
    } 

  public Flowable FinishCheckedChildren(Compound exp, Frame cframe, Environment env,Globals globals)
    {if(exp == Compound.nil)
   { return   cframe; }  else  return    KStream.theEmptyStream;  
    } 

  public Flowable MatchCheckedNode(Sexp exp, Frame cframe, Environment env,Globals globals)
    {   if(  (exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolTables2.MapSymbols.ApplyEventDeclArrow))!= null)
   {   return   FinishCheckedNode( ((Compound)exp).cdr,cframe,env,globals); }
    else  return    KStream.theEmptyStream;  
    } 

  /// <summary>
  /// Any element after the declaration functor makes the match fail.
  /// </summary>
  public Flowable FinishCheckedNode(Compound exp, Frame cframe, Environment env,Globals globals)
    {if(exp == Compound.nil)
   { return   cframe; }  else  return    KStream.theEmptyStream;  
    } 

  }

  /// <summary>
  /// Maps node clicks to "AfterSelect". Declarations use TreeViewNodeEventClickCorrection, and
  /// calls use RubyCallEventTreeViewNodeClickCorrection.
  /// </summary>
  [Serializable]
  public class MSComctlLib_TreeView_NodeClick: ClosureAtom 
  {
    public MSComctlLib_TreeView_NodeClick(Environment env):base(env) { }
    public override Flowable apply(Compound args, Flowable exp,Globals globals)
    {
      Environment bind_env = null;
      bind_env =(Environment)MUt.mmpat(SymbolTables2.MapSymbols.Kind,args,env); 
                          return RunClick(bind_env,globals);
    }

  public Flowable RunClick(Environment env, Globals globals)
  {
   Sexp  source = env.lookupVariable(SymbolTables2.MapSymbols.Kind).getHead();
   Flowable  out_Frameset = null;
   Frame  compareFrameset = PairFrame.nil;
   
// Declaration first; on success the five-item list goes to List.
if ((out_Frameset = MatchClickedNode(source,compareFrameset,env,globals))!= KStream.theEmptyStream)
  {
    env =env.adjoin((Frame)out_Frameset.getHead());
return env
.lookupVariable(SymbolTables2.MapSymbols.List).apply(new QuotedAtom(SymbolTables2.MapSymbols.DefaultRubyEventMigrationFun)
.crossCons(new QuotedAtom(new StringAtom("AfterSelect"))
.crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.TreeViewEventArgs"))
.crossCons(new QuotedAtom(new StringAtom("System.Windows.Forms.TreeViewEventHandler"))
.crossCons(new QuotedAtom(SymbolTables2.MapSymbols.TreeViewNodeEventClickCorrection)
.crossCons(Compound.nil))))),null,globals)
;
  }
  else
  {
 // Call form as fallback, with a three-item list.
 if ((out_Frameset = MatchClickedChildren(source,compareFrameset,env,globals))!= KStream.theEmptyStream)
  {
    env =env.adjoin((Frame)out_Frameset.getHead());
return env
.lookupVariable(SymbolTables2.MapSymbols.List).apply(new QuotedAtom(SymbolTables2.MapSymbols.DefaultRubyCallEventFun)
.crossCons(new QuotedAtom(new StringAtom("AfterSelect"))
.crossCons(new QuotedAtom(SymbolTables2.MapSymbols.RubyCallEventTreeViewNodeClickCorrection)
.crossCons(Compound.nil))),null,globals)
;
  }
 else
  {
 compareFrameset = PairFrame.nil;
 // Neither click form matched.
 return Compound.nil; 
  }
  }
  }
  /// <summary>
  /// Accepts only an empty remainder after the call functor.
  /// </summary>
  public Flowable FinishClickedChildren(Compound exp, Frame cframe, Environment env,Globals globals)
    {if(exp == Compound.nil)
   { return   cframe; }  else  return    KStream.theEmptyStream;  
    } 

  public Flowable MatchClickedChildren(Sexp exp, Frame cframe, Environment env,Globals globals)
    {   if(  (exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolTables2.MapSymbols.ApplyEventCallArrow))!= null)
   {   return   FinishClickedChildren( ((Compound)exp).cdr,cframe,env,globals); }
    else  return    KStream.theEmptyStream;  
    } 

  /// <summary>
  /// Checks the ApplyEventDeclArrow functor, and the cdr must then be empty.
  /// </summary>
  public Flowable MatchClickedNode(Sexp exp, Frame cframe, Environment env,Globals globals)
    {   if(  (exp=(Compound)WfeHelper.wfeFunctorCheckExpression(exp,SymbolTables2.MapSymbols.ApplyEventDeclArrow))!= null)
   {   return   FinishClickedNode( ((Compound)exp).cdr,cframe,env,globals); }
    else  return    KStream.theEmptyStream;  
    } 

  public Flowable FinishClickedNode(Compound exp, Frame cframe, Environment env,Globals globals)
    {if(exp == Compound.nil)
   { return   cframe; }  else  return    KStream.theEmptyStream;  
    } 

  }

}
