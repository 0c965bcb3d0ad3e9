/*
 * Implements five small procedures chosen by closureid. Each binds its arguments into a new frame
 * and runs a body in the environment extended by that frame. Id 3 defines Result, hands Maphash a
 * new id 4 closure together with its argument, and returns SegmentReverse of Result; id 4 takes
 * two values and replaces Result. Id 2 matches its one argument through ElementMatcher and builds
 * a value from the bound variables. Ids 1 and 0 bind one argument to XValue. When an argument
 * count is wrong, apply falls back to returning a symbol or throwing.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade
{
      [Serializable]
public class PatternClosure: ClosureAtom { 
 
/// <summary>
/// Exactly one argument, bound under TrueValue; RunDefinition later passes that value to Maphash.
/// </summary>
public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals){
    Frame localFrame=PairFrame.nil;
    
    if(exp==Compound.nil || (exp.cdr!=Compound.nil)){
      return KStream.theEmptyStream;
    }
    localFrame=localFrame.addBinding(new Binding(KnownSymbols.TrueValue,(Flowable)(exp.car)));
    
    return localFrame;
}

/// <summary>
/// Order matters here. Result must be defined in this environment before Maphash runs, because each
/// id 4 closure is built on env and replaces Result through setVariable. forceAllSolutions runs
/// both calls fully for their effects before SegmentReverse reads Result.
/// </summary>
public Flowable RunDefinition(Environment env,Globals globals){
    (env.defineVariable(KnownSymbols.Result,(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(Compound.nil,null,globals)))).forceAllSolutions();
    
    (env.lookupVariable(KnownSymbols.Maphash).apply(new PatternClosure(4,env,globals).crossCons(env.lookupVariable(KnownSymbols.TrueValue).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
    
    return env.lookupVariable(KnownSymbols.SegmentReverse).apply((env.lookupVariable(KnownSymbols.Result).crossCons(Compound.nil)),null,globals);
}

public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals){
    Frame localFrame=PairFrame.nil;
    // Length must be exactly 2. The first argument is bound to XValue and the second to YValue.
    if( exp.Length() != 2 ){
      return KStream.theEmptyStream;
    }
    localFrame=localFrame.addBinding(new Binding(KnownSymbols.XValue,(Flowable)(exp.car)));
    exp=exp.cdr;
    localFrame=localFrame.addBinding(new Binding(KnownSymbols.YValue,(Flowable)(exp.car)));
    exp=exp.cdr;
    
    return localFrame;
}

public Flowable UpdateVariable(Environment env,Globals globals){
    

    // Sets Result to ConsSegment applied to ListStar of XValue and YValue and to the old Result.
    // Each call from Maphash therefore adds one entry in front, and RunDefinition reverses the
    // whole at the end.
    return env.setVariable(KnownSymbols.Result,(env.lookupVariable(KnownSymbols.ConsSegment).apply((env.lookupVariable(KnownSymbols.ListStar).apply((env.lookupVariable(KnownSymbols.XValue).crossCons(env.lookupVariable(KnownSymbols.YValue).crossCons(Compound.nil))),null,globals)).crossCons(env.lookupVariable(KnownSymbols.Result).crossCons(Compound.nil)),null,globals)));
}

public Flowable MatchArguments(Compound exp, Environment env, Globals globals){
    Frame localFrame=PairFrame.nil;
    
    if(exp==Compound.nil || (exp.cdr!=Compound.nil)){
      return KStream.theEmptyStream;
    }
    // One argument only. MatchSchArgs tries it against ElementMatcher from an empty frame, and the
    // SchMatcherInternalFunction step with SegmentVar runs on each resulting frame.
    return (new MatchSchArgs().apply(new SchMatcherFuncList(new PatternClosure.ElementMatcher(env),null),exp.car,localFrame,env,globals)).flatmap(new SchMatcherInternalFunction(KnownSymbols.SegmentVar,new SchMatcherFuncList(new PatternClosure.ElementMatcher(env),null),exp.car,env));
}
 public Flowable ExpandTemplate(Environment env,Globals globals){
    // Nested calls: the_sexecuting of HashStructure on DataVar goes to HashtableObjToSegment, Pair
    // joins CountVar with that result, CaretSymbol combines SegmentVar with the pair, and
    // CambieMultiples receives it. All variables come from the match frame adjoined in apply.
    return env.lookupVariable(KnownSymbols.CambieMultiples).apply((env.lookupVariable(KnownSymbols.CaretSymbol).apply((env.lookupVariable(KnownSymbols.SegmentVar).crossCons(env.lookupVariable(KnownSymbols.Pair).apply((env.lookupVariable(KnownSymbols.CountVar).crossCons(env.lookupVariable(KnownSymbols.HashtableObjToSegment).apply((MUtils.the_sexecuting(KnownSymbols.HashStructure,env.lookupVariable(KnownSymbols.DataVar))).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
  }



 public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals){
    Frame localFrame=PairFrame.nil;
    if (exp==Compound.nil || (exp.cdr!=Compound.nil)){
      return KStream.theEmptyStream;
    }
    localFrame=localFrame.addBinding(new Binding(KnownSymbols.XValue,(Flowable)(exp.car)));
    
    return localFrame;
}
 public Flowable LookupFirstArgument(Environment env,Globals globals){
    
    // Id 1 returns its argument unchanged.
    return env.lookupVariable(KnownSymbols.XValue);
}

 public Flowable BindHeadArgument(Compound exp, Environment env, Globals globals){
    Frame localFrame=PairFrame.nil;
    if (exp==Compound.nil || (exp.cdr!=Compound.nil)){
      return KStream.theEmptyStream;
    }
    localFrame=localFrame.addBinding(new Binding(KnownSymbols.XValue,(Flowable)(exp.car)));
    
    return localFrame;
}
 public Flowable EvaluateExecuting(Environment env,Globals globals){
    
    // the_sexecuting of ToSegment on XValue gives a procedure, which is then called with no
    // arguments.
    return (MUtils.the_sexecuting(KnownSymbols.ToSegment,env.lookupVariable(KnownSymbols.XValue))).apply(Compound.nil,null,globals);
}
 
 public override Flowable call(int label, object[] state, Sexp arg){
    Flowable _return = null;
    switch (label){
      	case 0:{
	// Label 0, built in apply for a CallXOperator match: each frame is adjoined to the closure's
	// environment and the template expanded. addjoinresult is a static written just before its
	// use.
	InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
	return ExpandTemplate(InternalFunction.addjoinresult,(Globals)state[0]);
 	 }
    default:
       break;}
  return _return;}
/// <summary>
/// Chooses which argument binder and body apply runs, 0 to 4.
/// </summary>
public int closureid=0;
public PatternClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env) 
  {
    closureid=cid;
  }
        public override Flowable apply (Compound args,Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals){
    Flowable _return=null;
    Flowable targs=null;
    switch(closureid){
    
    case 4:
        targs=BindTwoArguments(args,env,globals);
        if(targs!=KStream.theEmptyStream){
        _return=UpdateVariable(env.adjoin((Frame)(targs.getHead())),globals);
        }
        break;
    
    case 3:
        targs=BindSingleArgument(args,env,globals);
        if(targs!=KStream.theEmptyStream){
        _return=RunDefinition(env.adjoin((Frame)(targs.getHead())),globals);
        }
        break;
    
    case 2:
        targs=MatchArguments(args,env,globals);
        if(targs!=KStream.theEmptyStream){
        if(exp!=KnownSymbols.CallXOperator){
        _return=ExpandTemplate(env.adjoin((Frame)(targs.getHead())),globals);
        }else{
        // Under CallXOperator every match is expanded lazily through call label 0; otherwise only
        // the first frame is used.
        _return=targs.flatmap(new GenericInternalFunction(this,0,globals));
        }
        }
        break;
    
    case 1:
        targs=BindFirstArgument(args,env,globals);
        if(targs!=KStream.theEmptyStream){
        _return=LookupFirstArgument(env.adjoin((Frame)(targs.getHead())),globals);
        }
        break;
    
    case 0:
        targs=BindHeadArgument(args,env,globals);
        if(targs!=KStream.theEmptyStream){
        _return=EvaluateExecuting(env.adjoin((Frame)(targs.getHead())),globals);
        }
        break;
    }
    // Any id whose binder failed ends here: an empty stream under CallXOperator, exp itself when
    // it is a symbol, otherwise OutOfTheLanguageException.
    if(targs==KStream.theEmptyStream){
        if(exp==KnownSymbols.CallXOperator){
        _return=KStream.theEmptyStream;
        }else
        if(exp is SymbolAtom){_return=exp;}
        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
    }
    return _return;
        }
        public override ClosureAtom getcopy (Environment env){
                return new PatternClosure (closureid,env,null);
        }


[System.Serializable]
public class ElementMatcher:SchMatcherFunc{
      Zenletia.Kablok.Runtime.evaluator.environments.Environment env=null;

    public ElementMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
    {
        env=e;
    }

  public Flowable MatchFunctor(Sexp exp,Frame cframe, Environment env, Globals globals) {
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.Epair))!=null){
      return MatchSegmentTail(((Compound)exp).cdr,cframe, env,globals);
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchSegmentTail(Compound exp,Frame cframe, Environment env, Globals globals) {
    if(exp!= Compound.nil){
    // The first Epair argument is bound before the length check, but the frame is returned only
    // when exactly one more element follows.
    cframe=cframe.addBinding(new Binding(KnownSymbols.CountVar,(Flowable)(exp.car)));
        exp=exp.cdr;}
    else   return KStream.theEmptyStream;
    if(exp!=Compound.nil && ((exp.cdr==Compound.nil)) ){       
      return MatchElement(exp.car,cframe, env,globals);
    }
    return KStream.theEmptyStream;
  }

  public Flowable MatchElement(Sexp exp,Frame cframe, Environment env, Globals globals) {
        Flowable _return=null;
        _return=MatchFunctorCheck(exp,cframe, env,globals);
        // exp still holds the element as passed in, because MatchFunctorCheck reassigns only its
        // own parameter. DataVar therefore gets the element as given.
        return _return.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
  }

  public Flowable BindSingleton(Sexp exp,Frame cframe, Environment env, Globals globals) {
    cframe=cframe.addBinding(new Binding(KnownSymbols.DataVar,(Flowable)exp));
    return cframe;
  }
  
  public Flowable MatchFunctorCheck(Sexp exp,Frame cframe, Environment env, Globals globals) {
    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,KnownSymbols.MultipleHashtableArrow))!=null){
      return MatchSegment(((Compound)exp).cdr,cframe, env,globals);
    }
    return KStream.theEmptyStream;
  }
  
  public Flowable MatchSegment(Compound exp,Frame cframe, Environment env, Globals globals) {   
    return BindSegment(exp,exp,cframe, env,globals);
  }

  public Flowable BindSegment(Compound exp,Compound iseg,Frame cframe, Environment env, Globals globals) {
    
    // Binds Flag to all of the form's arguments as one segment reaching the end of the list.
    return cframe=cframe.addBinding(new Binding(KnownSymbols.Flag,(Flowable)(new SegmentAtom(exp,Compound.nil))));
  }
  
  public override Flowable call(int label, object[] state, Sexp arg){
    Flowable _return = null;
    switch (label){
	  case 0:{
	// Label 0 from MatchElement, where arg is the frame after Flag was bound.
	return BindSingleton((Sexp)state[0],(Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
 	 }
	default:
       		break;
	}
	return _return;
	}
      
public override Flowable match(Sexp exp,Frame cframe, Environment env, Globals globals){
// Entry point for the matcher: goes straight to the Epair check.
return MatchFunctor(exp, cframe,env,globals);
}
    }
    
}
}    
