/*
 * Implements four Kablok special forms in one closure, picked by closureid: two store a key's
 * mappings in two hash tables each, one merges a namespace pair into the list kept for a file
 * name, and one builds project paths unless the current project is null or matches a constant.
 * apply matches the arguments into a Frame of named bindings and evaluates the form in the
 * closure's environment adjoined with it. GenericInternalFunction re-enters call with a label
 * naming the next step, both for CallxOperator expansion and for chaining the conditional's two
 * tests.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.kni;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq{
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
[System.SerializableAttribute()]
public class SpecialFormClosure3 : ClosureAtom {
 
 /// <summary>
 /// Continuation entry for GenericInternalFunction. Labels 3 and 2 get a match frame as arg's head
 /// and pass it through the static InternalFunction.addjoinresult. Labels 1 and 0 get a test result
 /// as arg, with the environment and globals in state[0] and state[1]. Any other label returns
 /// null.
 /// </summary>
 public override Flowable call(System.Int32 label, System.Object[] state, Sexp arg){
  Flowable value = null;
  switch (label) 
  {case 3:
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  value = ExpandTripleForm(InternalFunction.addjoinresult,(Globals)state[0]);
  break;
  case 2:
  InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
  value = ExpandWhileForm(InternalFunction.addjoinresult,(Globals)state[0]);
  break;
  case 1:
  value = EvaluateIfTrue(arg,(Environment)state[0],(Globals)state[1]);
  break;
  case 0:
  value = EvaluateIfFalse(arg,(Environment)state[0],(Globals)state[1]);
  break;
  }
  return value;
 }
 
 /// <summary>
 /// 3 and 2 are the table forms, 1 the namespace merge and 0 the project-path conditional. Any
 /// other value leaves result null, so apply returns null without throwing.
 /// </summary>
 public int closureid = 0;
 
 /// <summary>
 /// globals is not stored, so getcopy can pass null.
 /// </summary>
 public SpecialFormClosure3(int cid,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
  closureid = cid;
 }
 
 public override Flowable apply(Compound args,Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals){
  Flowable value = null;
  Flowable result = null;
  switch (closureid) 
  {case 3:
  result = ParseTripleForHeader(args,env,globals);
  // The empty stream means fewer than three arguments were given.
  if(result !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {if(exp !=Symbols.CallxOperator)
  {value = ExpandTripleForm(env.adjoin((Frame)result.getHead()),globals);
   }else{object[] st = new object[1];
   // Here the frame stream is flatmapped, so the expansion runs through call label 3 for each
   // frame; globals travels in state[0].
   st[0] = globals;
   value = result.flatmap(new GenericInternalFunction(this,3,st));
   }
  }
  break;
  case 2:
  result = ParseTripleWhileHeader(args,env,globals);
  if(result !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {if(exp !=Symbols.CallxOperator)
  {value = ExpandWhileForm(env.adjoin((Frame)result.getHead()),globals);
   }else{object[] st = new object[1];
   st[0] = globals;
   value = result.flatmap(new GenericInternalFunction(this,2,st));
   }
  }
  break;
  case 1:
  // Cases 1 and 0 ignore exp when the match succeeds.
  result = ParsePairBindings(args,env,globals);
  if(result !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {value = DefinePairVariable(env.adjoin((Frame)result.getHead()),globals);
  }
  break;
  case 0:
  result = ParsePairExpression(args,env,globals);
  if(result !=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
  {value = EvaluateConditional(env.adjoin((Frame)result.getHead()),globals);
  }
  break;
  }
  // On a failed match, CallxOperator gets the empty stream, a symbol exp is returned as it is, and
  // any other exp raises OutOfTheLanguageException.
  if(result ==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
   {if(exp ==Symbols.CallxOperator)
   {value =Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
   }else{if(exp is SymbolAtom)
   {value = exp;
   }else{throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
   }}}
  return value;
 }
 
 /// <summary>
 /// Binds the first three arguments to Key, Mapping and PpinfoMapping in order and stops with the
 /// empty stream at the first missing one. E.g. (k m p a b) binds k, m and p and leaves (a b); (k
 /// m) fails.
 /// </summary>
 public Flowable ParseTripleForHeader(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Frame frame = PairFrame.nil;
  
            //Try to add Key
        bool has = exp != Compound.nil;
        if(has)
        {  frame = frame.addBinding(new Binding(Symbols.Key,exp.car));
           exp = exp.cdr; //Next Param
        }else{return KStream.theEmptyStream;}
  
            //Try to add Mapping
        has = exp != Compound.nil;
        if(has)
        {  frame = frame.addBinding(new Binding(Symbols.Mapping,exp.car));
           exp = exp.cdr; //Next Param
        }else{return KStream.theEmptyStream;}
  
            //Try to add PpinfoMapping
        has = exp != Compound.nil;
        if(has)
        {  frame = frame.addBinding(new Binding(Symbols.PpinfoMapping,exp.car));
           exp = exp.cdr; //Next Param
        }else{return KStream.theEmptyStream;}
  
        // A nil remainder is still bound as Params, so exactly three arguments succeed.
        return BindRestSegment(exp,exp,frame,env,globals);}
 
 /// <summary>
 /// Returns the frame itself as the match result; apply reads it back through getHead.
 /// </summary>
 public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return(cframe = cframe.addBinding(new Binding(Symbols.Params,new SegmentAtom(exp,Compound.nil)))); //Dotted Param
}
 
 /// <summary>
 /// First stores Mapping under Key in MapsTable and forces that store, discarding its result. Then
 /// it stores a bag under Key in PpinfoMapsTable and returns that result. crossAppend splices the
 /// Params elements into the bag instead of nesting them. E.g. PpinfoMapping p with Params (a b)
 /// stores the bag of (p a b).
 /// </summary>
 public Flowable ExpandTripleForm(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.MapsTable).crossCons(env.lookupVariable(Symbols.Mapping).crossCons(Compound.nil))),null,globals).forceAllSolutions();
return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.PpinfoMapsTable).crossCons(env.lookupVariable(Symbols.Bag).apply(env.lookupVariable(Symbols.PpinfoMapping).crossCons(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
}

 public Flowable ParseTripleWhileHeader(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Frame frame = PairFrame.nil;
  
            //Try to add Key
        bool has = exp != Compound.nil;
        if(has)
        {  frame = frame.addBinding(new Binding(Symbols.Key,exp.car));
           exp = exp.cdr; //Next Param
        }else{return KStream.theEmptyStream;}
  
            //Try to add Mapping
        has = exp != Compound.nil;
        if(has)
        {  frame = frame.addBinding(new Binding(Symbols.Mapping,exp.car));
           exp = exp.cdr; //Next Param
        }else{return KStream.theEmptyStream;}
  
            //Try to add PpinfoMapping
        has = exp != Compound.nil;
        if(has)
        {  frame = frame.addBinding(new Binding(Symbols.PpinfoMapping,exp.car));
           exp = exp.cdr; //Next Param
        }else{return KStream.theEmptyStream;}
  
        return BindWhileRestSegment(exp,exp,frame,env,globals);}
 
 public Flowable BindWhileRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){return(cframe = cframe.addBinding(new Binding(Symbols.Params,new SegmentAtom(exp,Compound.nil)))); //Dotted Param
}
 
 /// <summary>
 /// Same two stores as ExpandTripleForm, but into TypeMapsTableToActivex and PpinfoTypeMapsTable.
 /// </summary>
 public Flowable ExpandWhileForm(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.TypeMapsTableToActivex).crossCons(env.lookupVariable(Symbols.Mapping).crossCons(Compound.nil))),null,globals).forceAllSolutions();
return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.Key).crossCons(env.lookupVariable(Symbols.PpinfoTypeMapsTable).crossCons(env.lookupVariable(Symbols.Bag).apply(env.lookupVariable(Symbols.PpinfoMapping).crossCons(env.lookupVariable(Symbols.Params).crossAppend(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
}

 /// <summary>
 /// Succeeds only for exactly two arguments; any other length gives the empty stream.
 /// </summary>
 public Flowable ParsePairBindings(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Frame frame = PairFrame.nil;
   if(exp.Length() == 2)
   {frame = frame.addBinding(new Binding(Symbols.OriginalFileName,exp.car));
    exp = exp.cdr;
    frame = frame.addBinding(new Binding(Symbols.NamespaceTag,exp.car));
    exp = exp.cdr;
    return frame;}
    return KStream.theEmptyStream;
  }
 
 /// <summary>
 /// Splices the list stored under OriginalFileName ahead of a new Epair of NamespaceTag and the
 /// resources name. It removes duplicates with SegmentUniqueEqual and defines the outcome as
 /// ResultantNamespaces. That define is forced before the final lookup reads it and Puthash writes
 /// it back under the same file name.
 /// </summary>
 public Flowable DefinePairVariable(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Environment targetEnv = env;
SymbolAtom resultSymbol = Symbols.ResultantNamespaces;
Flowable uniqueFn = env.lookupVariable(Symbols.SegmentUniqueEqual);
Flowable segmentFn = env.lookupVariable(Symbols.Segment);
Flowable storedNamespaces = env.lookupVariable(Symbols.Gethash).apply(env.lookupVariable(Symbols.OriginalFileName).crossCons(env.lookupVariable(Symbols.SharedFilesNamespacesResxfullnames).crossCons(Compound.nil)),null,globals);
Flowable epairFn = env.lookupVariable(Symbols.Epair);
Flowable namespaceTag = env.lookupVariable(Symbols.NamespaceTag);
// The (FALSE) argument list is built once and cached in Constants.z1204007.
Flowable resourcesNameFn = env.lookupVariable(Symbols.GetResourcesNameFinal);
((Sexp)targetEnv.defineVariable(resultSymbol,uniqueFn.apply(segmentFn.apply(storedNamespaces.crossAppend(epairFn.apply(namespaceTag.crossCons(resourcesNameFn.apply((Constants.z1204007 != null)?Constants.z1204007:Constants.z1204007=new Compound((Sexp)Globals.FALSE,Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
return env.lookupVariable(Symbols.Puthash).apply(env.lookupVariable(Symbols.OriginalFileName).crossCons(env.lookupVariable(Symbols.SharedFilesNamespacesResxfullnames).crossCons(env.lookupVariable(Symbols.ResultantNamespaces).crossCons(Compound.nil))),null,globals);
}

 /// <summary>
 /// Succeeds only for exactly two arguments, binding CurProj then ProfPaths.
 /// </summary>
 public Flowable ParsePairExpression(Compound exp,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){Frame frame = PairFrame.nil;
   if(exp.Length() == 2)
   {frame = frame.addBinding(new Binding(Symbols.CurProj,exp.car));
    exp = exp.cdr;
    frame = frame.addBinding(new Binding(Symbols.ProfPaths,exp.car));
    exp = exp.cdr;
    return frame;}
    return KStream.theEmptyStream;
  }
 
 /// <summary>
 /// Tests IsNull on CurProj and then chains through call label 1. A FALSE head means neither test
 /// held, and only then are paths built. Otherwise the form yields an empty segment.
 /// </summary>
 public Flowable EvaluateConditional(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){{Flowable isNullResult = env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.CurProj).crossCons(Compound.nil),null,globals);
SpecialFormClosure3 me = this;
object[] st = new object[2];
st[0] = env;
st[1] = globals;
if(isNullResult.flatmap(new GenericInternalFunction(me,1,st)).getHead() == (Sexp)Globals.FALSE)return DefineProjectPathAndRun(env,globals);else{return env.lookupVariable(Symbols.Segment).apply(Compound.nil,null,globals);}}
}

 /// <summary>
 /// A non-FALSE IsNull result is the answer as it is. A FALSE one leads to testing CurProj with
 /// IsEqual against Constants.z1203479 through call label 0. A symbolic result raises
 /// UnknownErrorException.
 /// </summary>
 public Flowable EvaluateIfTrue(Sexp arg,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(arg.symbolicP()){throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if(arg == (Sexp)Globals.FALSE){object[] st = new object[2];
st[0] = env;
st[1] = globals;
return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.CurProj).crossCons(((Sexp)Constants.z1203479).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction(this,0,st));}
return arg;}
 
 /// <summary>
 /// Passes the IsEqual result on unchanged after rejecting a symbolic one.
 /// </summary>
 public Flowable EvaluateIfFalse(Sexp arg,Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){if(arg.symbolicP()){throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");}
if(arg == (Sexp)Globals.FALSE)return (Flowable)Globals.FALSE;
return arg;}
 
 /// <summary>
 /// Defines Nextproj first so that the lookup below sees it. The result joins two lists: ProfPaths
 /// with BaseOutputPath+CurProj added at the end, then the list RetrieveNextProjectPpinfoPath gives
 /// for Nextproj. E.g. ProfPaths (a) and CurProj c give (a, BaseOutputPath+c) followed by that
 /// list.
 /// </summary>
 public Flowable DefineProjectPathAndRun(Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){((Sexp)env.defineVariable(Symbols.Nextproj,ImportUtils.wrapString(Utils.FindNextPPInfoProjectPath()))).forceAllSolutions();
return env.lookupVariable(Symbols.AppendSegment).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.ProfPaths).crossAppend(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.BaseOutputPath).crossCons(env.lookupVariable(Symbols.CurProj).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(Symbols.RetrieveNextProjectPpinfoPath).apply(env.lookupVariable(Symbols.Nextproj).crossCons(env.lookupVariable(Symbols.ProfPaths).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
}
 
 /// <summary>
 /// The copy keeps closureid, so it runs the same form, bound to env.
 /// </summary>
 public override ClosureAtom getcopy(Environment env){
  return new SpecialFormClosure3(closureid,env,null);
 }
}
}
