/*
 * Provides two interpreter closures that accept a call only when its argument list holds exactly
 * one element; otherwise they return the empty stream, return the operator expression itself, or
 * throw. Each closure carries an integer id from 0 to 3, and apply uses it to pick one of four
 * Bind/Apply method pairs. A Bind method checks the argument shape and returns a frame that binds
 * XSymbol to the lone argument. apply adjoins that frame to the inherited environment and hands
 * the result to the matching Apply method. Each Apply method first runs the procedure found under
 * EwiLog and forces all of its solutions. It then returns the procedure found under IdKeyword
 * applied to a one-element compound cached in a MigrationConstants static field.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
/// <summary>
/// Closure whose four Bind/Apply pairs differ only in which MigrationConstants members they log and
/// return; closureid decides which pair a given instance uses.
/// </summary>
[System.Serializable] public class AssertRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{ public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 // Accepts only a list of exactly one element: exp must not be nil and its cdr must be nil. For
 // example (a) matches, while nil and (a b) both fall to the else branch.
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
// apply tells a failed match from a frame by comparing with theEmptyStream by reference, so any
// other return value here is treated as a match.
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Runs only after a match, with env already extended by the bound frame. The log call's stream is
/// driven to completion with forceAllSolutions before the return value is built, so the logging is
/// done even if the caller never reads the returned stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAssertHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.z1245607).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 // The one-element Compound wrapping m245608 is created on the first call and stored in
 // MigrationConstants.z1245609; later calls, from this or any other instance, reuse that same
 // object. It is passed to the IdKeyword procedure with a null expression.
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.z1245609==null?MigrationConstants.z1245609=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m245608,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.z1245609)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same one-element test and XSymbol binding as BindAssertHead; apply selects this pair when
/// closureid is 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Same two steps as ApplyAssertHead: it logs with m245598 and m245464, then returns IdKeyword
/// applied to the compound cached in m245600, built around z1245599.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAssertTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.m245598).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.m245600==null?MigrationConstants.m245600=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1245599,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.m245600)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same one-element test and binding; apply selects this pair when closureid is 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Logs with z1245591 and m245464, then returns IdKeyword applied to the compound cached in
/// z1245593, built around m245592.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAssertRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.z1245591).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.z1245593==null?MigrationConstants.z1245593=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m245592,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.z1245593)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same one-element test and binding; apply selects this pair when closureid is 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Logs with m245584 and m245464, then returns IdKeyword applied to the compound cached in m245586,
/// built around z1245585.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAssertSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.m245584).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.m245586==null?MigrationConstants.m245586=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1245585,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.m245586)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// closureid picks the pair in apply: 3 is Head, 2 Tail, 1 Rest, 0 Single. The constructor does not
/// store globals, so getcopy can pass null for it.
/// </summary>
public int closureid= 0; public AssertRuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):  base(env)
{  closureid= cid; }
/// <summary>
/// args is the call's argument list. exp is the expression being applied, and it is read only when
/// args fail the one-element test.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable head= null;
// Only head is inspected after the switch. An id outside 0 to 3 matches no case and leaves head
// null; null is not the empty stream, so the method returns result, which is still null.
switch(closureid)
{case 3: head= this.BindAssertHead(args,env,globals);
 // The matched value's getHead() is cast to Frame and adjoined to the inherited env, so the Apply
 // method sees XSymbol bound to the argument on top of the closure's captured environment.
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyAssertHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;
case 2: head= this.BindAssertTail(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyAssertTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;
case 1: head= this.BindAssertRest(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyAssertRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;
case 0: head= this.BindAssertSingle(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyAssertSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;}
 // Any matched case returns what its Apply method produced, whatever that is.
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) return result;
 // On a mismatch, an exp that is the CallXOperatorSymbol object itself, compared by reference and
 // not by name, yields the empty stream instead of an error.
 if ( object.ReferenceEquals(exp,SymbolCatalog.CallXOperatorSymbol) ) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 // Any other symbol is returned unchanged, so calling through a symbol with the wrong number of
 // arguments hands back that symbol.
 if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) return exp;
// A non-symbol expression with unmatched arguments ends in OutOfTheLanguageException, which
// carries exp.
throw ( new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp) );
}
/// <summary>
/// Builds a closure with the same id over another environment; the copy picks the same Bind/Apply
/// pair as the original.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{ return new AssertRuleClosure(this.closureid,env,null); }
}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq {
/// <summary>
/// Mirrors AssertRuleClosure step for step: the same one-element test, the same XSymbol frame and
/// the same fallback order in apply. Only the MigrationConstants members used for logging and for
/// the cached return compounds differ.
/// </summary>
[System.Serializable] public class RetractRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{ public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRetractHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 // Matches only a one-element list: for (a) the element a is bound; nil or (a b) return
 // theEmptyStream.
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Logs with z1245577 and m245464 and forces that stream. It then returns IdKeyword applied to the
/// compound cached in z1245579, built on first use around m245578.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRetractHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.z1245577).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.z1245579==null?MigrationConstants.z1245579=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m245578,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.z1245579)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same test as BindRetractHead; apply selects this pair when closureid is 2.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRetractTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Logs with m245568 and m245464, then returns IdKeyword applied to the compound cached in m245570,
/// built around z1245569.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRetractTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.m245568).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.m245570==null?MigrationConstants.m245570=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1245569,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.m245570)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same test; apply selects this pair when closureid is 1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRetractRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Logs with z1245561 and m245464, then returns IdKeyword applied to the compound cached in
/// z1245563, built around m245562.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRetractRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.z1245561).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.z1245563==null?MigrationConstants.z1245563=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.m245562,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.z1245563)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same test; apply selects this pair when closureid is 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRetractSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ Zenletia.Kablok.Runtime.evaluator.environments.Frame frame= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil ;
 if (!(object.ReferenceEquals(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !object.ReferenceEquals(exp.cdr,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{ frame= frame.addBinding((new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.XSymbol,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)) );
return frame; } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
/// <summary>
/// Logs with m245554 and m245464, then returns IdKeyword applied to the compound cached in m245556,
/// built around z1245555.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRetractSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
{ env.lookupVariable(SymbolCatalog.EwiLog).apply(((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons((((MigrationConstants.m245554).crossCons((MigrationConstants.m245464).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals)).forceAllSolutions();
 return env.lookupVariable(SymbolCatalog.IdKeyword).apply((MigrationConstants.m245556==null?MigrationConstants.m245556=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(MigrationConstants.z1245555,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil):MigrationConstants.m245556)      ,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null),(globals))
 ; }
/// <summary>
/// Same id scheme as AssertRuleClosure: 3 Head, 2 Tail, 1 Rest, 0 Single. globals is accepted but
/// not kept.
/// </summary>
public int closureid= 0; public RetractRuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):  base(env)
{  closureid= cid; }
/// <summary>
/// Dispatches on closureid exactly as the Assert closure does. The Bind method must run first,
/// because its frame is what extends env for the Apply step.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result= null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable head= null;
// An id outside 0 to 3 leaves head null, and the method then returns a null result.
switch(closureid)
{case 3: head= this.BindRetractHead(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyRetractHead(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;
case 2: head= this.BindRetractTail(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyRetractTail(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;
case 1: head= this.BindRetractRest(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyRetractRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;
case 0: head= this.BindRetractSingle(args,env,globals);
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) {result= this.ApplyRetractSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)head.getHead()),globals);} break;}
 // A successful bind returns the Apply result; the checks below run only after theEmptyStream came
 // back from Bind.
 if (!( object.ReferenceEquals(head,Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) )) return result;
 // The operator symbol, compared by reference, turns a mismatch into the empty stream.
 if ( object.ReferenceEquals(exp,SymbolCatalog.CallXOperatorSymbol) ) return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 // Other symbols come back as they are; any remaining expression is rejected with
 // OutOfTheLanguageException.
 if ( exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) return exp;
throw ( new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp) );
}
/// <summary>
/// Copies the id onto a new closure over the given env, passing null for the unused globals.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{ return new RetractRuleClosure(this.closureid,env,null); }
}
}
