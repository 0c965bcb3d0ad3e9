/*
 * Implements a stack of scopes for the Kablok runtime. ScopeInfoManager registers the scope
 * operations as methods of its environment and sets the top-scope variable to the empty list. Each
 * ScopeManagerClosure is built with a closureid, and apply uses that id to pick a match method and
 * a body method. The match method turns the argument list into a frame of bindings, or into the
 * empty stream on a mismatch. The body then runs in the closure's environment extended with that
 * frame, where it reads top-scope and may replace it. add-scope pushes a new scope whose parent is
 * the old top, and remove-scope pops back to the parent. The error messages in ScopeMessages are
 * built the first time they are needed and then reused.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Closures4
{
    /// <summary>
    /// A single closure class serves all four scope methods; the closureid given at construction
    /// decides which one an instance behaves as.
    /// </summary>
    [System.Serializable]
    public class ScopeManagerClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
/// <summary>
/// Starts from the empty frame and hands off to the segment matcher. That matcher always adds a
/// binding, so get-info accepts any argument list, including an empty one.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetInfo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return  MatchGetInfoSegment( exp,  exp,  cframe,  env, globals);
}

/// <summary>
/// Binds params to a segment atom holding the whole argument list, so the body can pass every
/// argument on. For example, (get-info a b) binds params to the segment of (a b). The returned
/// frame itself serves as the single-solution stream that apply checks against the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetInfoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.Params,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}

/// <summary>
/// Applies null? to the one-element list (top-scope). Any head other than Globals.FALSE is taken to
/// mean that no scope exists yet, so the call reports an error instead of forwarding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetInfoBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;if(  (((object)  env.lookupVariable( ScopeSymbols.IsNull ).apply( env.lookupVariable( ScopeSymbols.TopScope ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
{if((object)ScopeMessages.TopScope == null)
ScopeMessages.TopScope = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ScopeMessages.GetInfoTopScopeErrorAtom,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
// With no scope, the value is whatever the console error reporter returns. Otherwise get-info is
// sent to the current top scope, and crossAppend spreads the params segment as separate arguments
// instead of consing it as one.
value =  env.lookupVariable( ScopeSymbols.ReportErrorToConsole ).apply( ScopeMessages.TopScope,null,globals );}
else value = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.GetInfo,env.lookupVariable( ScopeSymbols.TopScope )).apply( env.lookupVariable( ScopeSymbols.Params ).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
return value;
}

/// <summary>
/// Pops the scope stack by making the top scope's parent the new top. The first scope added was
/// given the empty top-scope from execbody as its parent. So after popping it, the next
/// remove-scope or get-info finds null? true and reports an error.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveScopeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable value;if(  (((object)  env.lookupVariable( ScopeSymbols.IsNull ).apply( env.lookupVariable( ScopeSymbols.TopScope ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
{if((object)ScopeMessages.RemoveScope == null)
ScopeMessages.RemoveScope = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(ScopeMessages.RemoveScopeErrorAtom,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
// Same lazily built, cached error message pattern as in GetInfoBody, but with the remove-scope
// message.
value =  env.lookupVariable( ScopeSymbols.ReportErrorToConsole ).apply( ScopeMessages.RemoveScope,null,globals );}
else value = env.setVariable(ScopeSymbols.TopScope ,Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.Parent,env.lookupVariable( ScopeSymbols.TopScope )));
return value;
}

/// <summary>
/// add-scope takes exactly one argument, the scope type.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAddScope(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// The test passes only for a one-element list. (add-scope block) binds scope-type to block, while
// () or (add-scope a b) falls to the empty stream and so to the fallback in apply.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||  exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.ScopeType,exp.car));
return cframe;}else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
    }
}

/// <summary>
/// Creates the scope, links it and only then publishes it. forceAllSolutions makes each lazy stream
/// run to completion, so every side effect is done before the next step reads it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddScopeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{(((   env.defineVariable( ScopeSymbols.NewScope ,  env.lookupVariable( ScopeSymbols.CreateScopeInfo ).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)   ) )))
            .forceAllSolutions();
// The parent must be set from top-scope before the setVariable below replaces it. Reversing the
// order would make the new scope its own parent, and remove-scope could then never leave it.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.SetParent,env.lookupVariable( ScopeSymbols.NewScope )).apply( env.lookupVariable( ScopeSymbols.TopScope ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
// Stores the scope-type bound by MatchAddScope on the new scope.
Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(ScopeSymbols.SetType,env.lookupVariable( ScopeSymbols.NewScope )).apply( env.lookupVariable( ScopeSymbols.ScopeType ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).forceAllSolutions();
// Makes the new scope the top; the result of setVariable is what add-scope returns.
return env.setVariable(ScopeSymbols.TopScope ,env.lookupVariable( ScopeSymbols.NewScope ));
}

/// <summary>
/// get-first-scope also takes exactly one argument, bound under the symbol type.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGetFirstScope(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Same one-element test as MatchAddScope. For example, (get-first-scope loop) binds type to loop.
if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ||  exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
{cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.TypeSymbol,exp.car));
return cframe;}else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
    }
}

/// <summary>
/// Calls whatever get-first-scope resolves to in this environment with the two arguments (top-scope
/// type). An empty stack is passed through as the empty list, with no null? check here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetFirstScopeBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{return  env.lookupVariable( ScopeSymbols.GetFirstScope ).apply( env.lookupVariable( ScopeSymbols.TopScope ).crossCons( env.lookupVariable( ScopeSymbols.TypeSymbol ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
}

        #region For ClosureAtom

/// <summary>
/// Continuation entry used by GenericInternalFunction when get-info runs lazily. arg's head is one
/// solution frame, and state[0] carries the globals captured in apply. The extended environment is
/// also stored in the static InternalFunction.addjoinresult. Labels other than 0 return null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue=null;
int nt=label;
if(nt==0)
rvalue =  GetInfoBody( Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead() ),(Zenletia.Kablok.Runtime.evaluator.Globals)state[0]) ;
return rvalue;
}
/// <summary>
/// Selects the case in apply: 0 get-first-scope, 1 add-scope, 2 remove-scope, 3 get-info.
/// </summary>
public int closureid=0;
/// <summary>
/// Only the environment and id are kept; the globals argument is not stored.
/// </summary>
public ScopeManagerClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
: base(env) {closureid = cid;
}

/// <summary>
/// exp says how the closure was reached. When it is CallxOperator, results are streams, and a
/// failed match yields the empty stream. Otherwise a failed match returns a symbol exp unchanged,
/// and any other exp throws OutOfTheLanguageException.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions=null;
switch (closureid)
{
// When exp is CallxOperator, get-info is run lazily for every solution frame through call with
// label 0. Otherwise only the first frame is used, right away.
case 3:solutions = MatchGetInfo(args,this.env,globals);
// MatchGetInfo never yields the empty stream, so this branch is always taken for get-info.
if(!(solutions==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{if(!(exp==ScopeSymbols.CallxOperator))
rvalue = GetInfoBody( this.env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead() ),globals);
else
    rvalue = solutions.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new GenericInternalFunction(this,0,new object[] { globals }));
}
break;
// remove-scope matches only an empty argument list and has no match method of its own.
case 2:
// The empty pair frame serves as the one solution, so the body runs in this.env extended with an
// empty frame.
if(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{solutions=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
rvalue =  RemoveScopeBody( this.env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead() ),globals); }
else
    solutions=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
break;
// add-scope runs its body only on the first solution frame, even when called under CallxOperator.
case 1:solutions = MatchAddScope(args,this.env,globals);
if(!(solutions==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{rvalue =  AddScopeBody( this.env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead() ),globals); }

break;
// get-first-scope likewise uses only the first solution frame.
case 0:solutions = MatchGetFirstScope(args,this.env,globals);
if(!(solutions==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
{rvalue =  GetFirstScopeBody( this.env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead() ),globals); }
break;
}
    // Reached only when matching failed. For example, (add-scope) called with a symbol exp returns
    // that symbol as the result.
    if(solutions==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if(exp==ScopeSymbols.CallxOperator)
    rvalue=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
else
    if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
   rvalue=exp;
   else
       throw new OutOfTheLanguageException(exp);
}
            return rvalue;
}

/// <summary>
/// The copy keeps the same closureid, so it runs the same method, but in the given environment.
/// Globals arrive later with each apply.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{return new ScopeManagerClosure(closureid,env,null);
}

        #endregion
    }
    /// <summary>
    /// Type constructor that builds the scope manager and installs its methods and state in an
    /// environment.
    /// </summary>
    [System.Serializable]
    public class ScopeInfoManager : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
/// <summary>
/// Binds functor to a new manager. The constructor also binds the manager under tscopeinfomanager,
/// so after this call it can be reached by both names.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable Define(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{            return env.defineVariable(functor,
            new ScopeInfoManager(env, globals));
}

/// <summary>
/// Method definitions are installed only into an environment that is not yet initialized. The
/// top-scope reset below runs on every call, so calling execbody again empties the scope stack even
/// when the methods already exist.
/// </summary>
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
    if (!env.IsInitialized()) 
{env.defineMethod(ScopeSymbols.GetFirstScope,new ScopeManagerClosure(0,env,globals));
env.defineMethod(ScopeSymbols.AddScope,new ScopeManagerClosure(1,env,globals));
env.defineMethod(ScopeSymbols.RemoveScope,new ScopeManagerClosure(2,env,globals));
env.defineMethod(ScopeSymbols.GetInfo,new ScopeManagerClosure(3,env,globals));
// The relation, eval and conditional closures are numbered within their own classes, so their id 0
// has nothing to do with ScopeManagerClosure id 0.
env.defineMethod(ScopeSymbols.GetInfoRec,new RelationClosure(0,env,globals));
env.defineMethod(ScopeSymbols.GetInfoAppend,new RelationClosure(1,env,globals));
env.defineMethod(ScopeSymbols.GetInfoFromScopeType,new RelationClosure(2,env,globals));
env.defineMethod(ScopeSymbols.AddInfo,new RelationClosure(3,env,globals));
env.defineMethod(ScopeSymbols.AddInfoInScopeType,new EvalClosure(0,env,globals));
env.defineMethod(ScopeSymbols.RemoveInfo,new EvalClosure(1,env,globals));
env.defineMethod(ScopeSymbols.AddInfoToScope,new EvalClosure(2,env,globals));
env.defineMethod(ScopeSymbols.GetFirstScope,new EvalClosure(3,env,globals));
env.defineMethod(ScopeSymbols.GetFirstScope,new ConditionalClosure(0,env,globals));
}
// Starts with an empty stack. null? on this value is what makes get-info and remove-scope report
// errors until add-scope has run once.
env.defineVariable(ScopeSymbols.TopScope,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
}

/// <summary>
/// The constructor form accepts no arguments. An empty list yields the empty frame as the single
/// solution, and anything else yields the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
{return cframe; }else
    {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        
    }

}

        #region For TypeConstructor classes

/// <summary>
/// Building a manager has a side effect: it binds itself in e under tscopeinfomanager and records
/// that symbol as its type.
/// </summary>
public ScopeInfoManager(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
: base(ScopeSymbols.ScopeInfoManagerKeyword)
{env = e;
globals = g;
type = ScopeSymbols.TScopeInfoManager;
e.defineVariable(ScopeSymbols.TScopeInfoManager,this);}

        #endregion
    }
    [System.Serializable]
    public partial class ScopeSymbols
    {

        #region Pattern Variables for Non Defined Constants
/// <summary>
/// Symbols shared by the scope methods, each obtained once from SymbolTable.getSymbol by its Lisp
/// name. apply compares exp against CallxOperator with ==, so callers must pass these same
/// instances.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TScopeInfoManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tscopeinfomanager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TScopeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tscopeinfo");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MismatchingKeys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("missmatching-keys");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestKeys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-keys");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key2");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Key1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("key1");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSubInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-sub-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Info = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInfoUnique = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-info-unique");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddSubInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-sub-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Keys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keys");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSubInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-sub-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-parent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InfoBase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("info-base");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Structure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManagerVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*scope-info-manager*");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeInfoManagerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":scope-info-manager");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Types = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TempScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp-scope");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInfoInScopeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-info-in-scope-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInfoToScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-info-to-scope");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-info");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Scope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoFromScopeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info-from-scope-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info-append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfoRec = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info-rec");
/// <summary>
/// Marker that apply compares exp against to choose between stream results and the symbol-or-throw
/// fallback.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
/// <summary>
/// Bound by MatchGetInfoSegment to the segment of all get-info arguments.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-info");
/// <summary>
/// Name looked up in the environment to test whether top-scope is empty.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-scope");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScopeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scope-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetParent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-parent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-scope");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-scope");
/// <summary>
/// Bound to the one argument of get-first-scope and read by GetFirstScopeBody.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-scope");
/// <summary>
/// Holds the current innermost scope, or the empty list when none has been added. It is set by
/// execbody, add-scope and remove-scope.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopScope = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-scope");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LightScopeInfoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":light-scope-info");
/// <summary>
/// Called with no arguments by AddScopeBody to make each new scope object.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateScopeInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-scope-info");

        #endregion
}
}
