/*
 * Defines interpreter closures and type constructors that connect three object types to a Kablok
 * environment: QualaraMigrationLog, QualaraDocument and QualaraTargetModule. It also defines a
 * closure class for module-folder operations. A type constructor's execbody registers one closure
 * instance per method name, and each closure carries an integer closureid that selects its branch.
 * When applied, a closure matches its argument list into a Frame of parameter bindings and adjoins
 * that frame to its captured environment. It then forwards the call to a qualified method symbol
 * looked up there, passing the PThis value first. On a failed match, every closure falls back the
 * same way, depending on the exp it was given.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade {
namespace Closures3 {
/// <summary>
/// Closure behind four QualaraMigrationLog methods, which ListTypeConstructor2.execbody registers
/// by id: 0 is GetLogMessageForKablok, 1 is Log, 2 is RemLog and 3 is SetCurrentObjectName. The id
/// is fixed at construction and carried over by getcopy.
/// </summary>
[System.Serializable]
public class ListOperatorClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Selects the branch in apply. An id outside 0 to 3 matches no case and leaves temp null, so apply
/// returns null and never reaches the mismatch fallback.
/// </summary>
public int closureid=0;
/// <summary>
/// The globals argument is neither stored nor passed on. Only env goes to the ClosureAtom base, and
/// apply later reads it as env.
/// </summary>
public ListOperatorClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
 closureid=cid;
}
/// <summary>
/// Each case runs a Match method, which returns either a Frame of bindings or
/// KStream.theEmptyStream. Only on a match does it adjoin that frame and call the paired Expand
/// method; exp is consulted only on a mismatch. Example: id 1 applied to (e msg mod fn) binds Nerr,
/// SzError, SzModule and SzFunction. It then returns whatever QualaraMigrationLogLog yields for
/// (this e msg mod fn).
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp=null;
 switch(closureid)
 {
  case 3:
     temp=MatchOneArgument(args,env,globals);
     // Match methods signal failure by returning the shared empty-stream instance, so a reference
     // comparison is enough here.
     if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=temp)
     {
          // The frame is taken as the head of the match result and layered onto the closure's
          // captured environment. This lets the Expand lookups find the new parameter bindings
          // together with PThis and the qualified method symbols.
          result=ExpandOneArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
  	 break;
  case 2:
     // RemLog here and Log in case 1 use the same four-argument pattern. The two branches differ
     // only in the qualified method their expansion calls.
     temp=MatchFourArguments(args,env,globals);
     if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=temp)
     {
          result=ExpandFourArguments(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
  	 break;
  case 1:
     temp=MatchFourArgumentList(args,env,globals);
     if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=temp)
     {
          result=ExpandFourArgumentList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
  	 break;
  case 0:
     temp=MatchSingleElement(args,env,globals);
     if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=temp)
     {
          result=ExpandSingleElement(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
  	 break;
 }
 // Mismatch fallback: an exp equal to CallXOperator yields the empty stream, and any other
 // SymbolAtom is returned unchanged. Anything else, null included, raises
 // OutOfTheLanguageException carrying exp.
 if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==temp)
 {
  if (SymbolCatalog.CallXOperator==exp)
  {
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
  {
   return exp;
  }
  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
 }
 return result;
}
/// <summary>
/// A copy keeps the closureid but captures the supplied environment. Passing null globals has no
/// effect because the constructor ignores that parameter.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
       return new Closures3.ListOperatorClosure(closureid,env,null);
}
/// <summary>
/// Succeeds only for a list of exactly one element, meaning non-nil with a nil cdr. Example: (x)
/// binds SzName to x, while () and (x y) both return the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOneArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  // The nil test comes first, so cdr is only read from a non-empty list.
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     // The frame is rebuilt by reassignment from addBinding's return value. The cast only changes
     // the static type of the car to Flowable.
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOneArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Builds the call list (this name) with nested crossCons ending in Compound.nil and applies the
  // qualified SetCurrentObjectName method to it. Because exp is passed as null, a failed match in
  // a callee of this file's closure classes ends in the exception rather than the symbol fallback.
  return env.lookupVariable(SymbolCatalog.QualaraMigrationLogSetCurrentObjectName).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.SzName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
/// <summary>
/// Requires exactly four arguments by Length, binding them in order to Nerr, SzError, SzModule and
/// SzFunction and stepping with cdr after each. Example: (5 e m f) binds Nerr to 5 and SzFunction
/// to f, while three or five arguments return the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (4==exp.Length())
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nerr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzError,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzModule,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzFunction,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourArguments(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Rebuilds the arguments in the order they were matched, prefixed by PThis, as (this nerr error
  // module function), and applies the qualified RemLog method to that list.
  return env.lookupVariable(SymbolCatalog.QualaraMigrationLogRemLog).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Nerr).crossCons(env.lookupVariable(SymbolCatalog.SzError).crossCons(env.lookupVariable(SymbolCatalog.SzModule).crossCons(env.lookupVariable(SymbolCatalog.SzFunction).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
/// <summary>
/// Same four positional bindings as MatchFourArguments. Because the two are separate methods, a
/// change to one pattern does not carry over to the other branch.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (4==exp.Length())
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Nerr,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzError,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzModule,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SzFunction,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp=exp.cdr;
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFourArgumentList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Same argument list as ExpandFourArguments, but it targets the qualified Log method instead of
  // RemLog.
  return env.lookupVariable(SymbolCatalog.QualaraMigrationLogLog).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Nerr).crossCons(env.lookupVariable(SymbolCatalog.SzError).crossCons(env.lookupVariable(SymbolCatalog.SzModule).crossCons(env.lookupVariable(SymbolCatalog.SzFunction).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ) ) ) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
/// <summary>
/// One-element pattern with the same shape as MatchOneArgument, binding the single argument to
/// NMessage instead of SzName.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NMessage,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSingleElement(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Applies the qualified GetLogMessageForKablok method to the two-element list (this message).
  return env.lookupVariable(SymbolCatalog.QualaraMigrationLogGetLogMessageForKablok).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.NMessage).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
}
}
namespace Closures3 {
/// <summary>
/// Type constructor for QualaraMigrationLog: match binds PThis to a single argument, and execbody
/// fills the environment with the type's method closures.
/// </summary>
[System.Serializable]
public class ListTypeConstructor2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Accepts exactly one argument and binds it to PThis, the symbol each Expand method looks up to
/// build its first argument. Any other count, including an empty list, returns the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineListType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       // The instance is defined under the functor, and its constructor also defines it under
       // QualaraMigrationLog, so both names refer to the same object.
       return env.defineVariable(functor,new Closures3.ListTypeConstructor2(env,globals));
 }
/// <summary>
/// Registers fourteen methods in one pass, each as a closure capturing this environment.
/// ListOperatorClosure ids 0 to 3 come first, followed by closures of three other classes. When the
/// environment already reports itself initialized, the guard skips all registrations.
/// </summary>
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       if (!env.IsInitialized())
       {
         env.defineMethod(SymbolCatalog.GetLogMessageForKablok,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.ListOperatorClosure(0,env,globals));
         env.defineMethod(SymbolCatalog.Log,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.ListOperatorClosure(1,env,globals));
         env.defineMethod(SymbolCatalog.RemLog,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.ListOperatorClosure(2,env,globals));
         env.defineMethod(SymbolCatalog.SetCurrentObjectName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.ListOperatorClosure(3,env,globals));
         // Ids restart at 0 for each closure class, so an id only identifies a method together
         // with its class.
         env.defineMethod(SymbolCatalog.GetCurrentObjectName,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.MultiArgumentClosureAtom(0,env,globals));
         env.defineMethod(SymbolCatalog.SetCurrentObjectType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.MultiArgumentClosureAtom(1,env,globals));
         env.defineMethod(SymbolCatalog.GetCurrentObjectType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.MultiArgumentClosureAtom(2,env,globals));
         env.defineMethod(SymbolCatalog.SetCurrentPme,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.MultiArgumentClosureAtom(3,env,globals));
         env.defineMethod(SymbolCatalog.GetCurrentPme,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.BinaryArgumentClosureAtom(0,env,globals));
         env.defineMethod(SymbolCatalog.SetCurrentPmeType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.BinaryArgumentClosureAtom(1,env,globals));
         env.defineMethod(SymbolCatalog.GetCurrentPmeType,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.BinaryArgumentClosureAtom(2,env,globals));
         env.defineMethod(SymbolCatalog.SetDesignTimeModeFlag,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.BinaryArgumentClosureAtom(3,env,globals));
         env.defineMethod(SymbolCatalog.IsErrNote,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.SingleArgumentClosureAtom(0,env,globals));
         env.defineMethod(SymbolCatalog.IsErrGlobal,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.SingleArgumentClosureAtom(1,env,globals));
       }
 }
/// <summary>
/// The base receives the cast symbol, and the instance registers itself under the type symbol in
/// the given environment. Constructing it therefore has the side effect of defining
/// QualaraMigrationLog.
/// </summary>
public ListTypeConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolCatalog.CastToQualaraMigrationLog) {
       // env and globals are assigned before defineVariable, so every field is set by the time the
       // instance becomes reachable under QualaraMigrationLog.
       env=e;
       globals=g;
       type=SymbolCatalog.QualaraMigrationLog;
       e.defineVariable(SymbolCatalog.QualaraMigrationLog,this);
}
}
}
namespace Closures3 {
/// <summary>
/// Type constructor for QualaraDocument. It defines the type under its own symbol and passes the
/// cast symbol to its base, but registers no methods.
/// </summary>
[System.Serializable]
public class ValueTypeConstructor2:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
/// <summary>
/// Same one-argument PThis pattern as the other type constructors: exactly one element binds, and
/// anything else returns the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// Like DefineListType, this leaves the functor and QualaraDocument bound to the same instance,
/// because the constructor also defines the latter.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineValueType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       return env.defineVariable(functor,new Closures3.ValueTypeConstructor2(env,globals));
 }
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       // QualaraDocument has no methods of its own here, so the initialization body is empty.
       if (!env.IsInitialized())
       {
       }
 }
/// <summary>
/// This registers itself under QualaraDocument and uses CastToQualaraDocument for the base.
/// </summary>
public ValueTypeConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolCatalog.CastToQualaraDocument) {
       // Fields are set before the self-registration on the next lines, in the same order as the
       // other constructors.
       env=e;
       globals=g;
       type=SymbolCatalog.QualaraDocument;
       e.defineVariable(SymbolCatalog.QualaraDocument,this);
}
}
}
namespace Closures3 {
/// <summary>
/// Closure for the QualaraTargetModule GenerateCode method, registered as id 0. The method takes no
/// arguments, so apply tests args against Compound.nil directly instead of calling a Match method.
/// </summary>
[System.Serializable]
public class EmptyListClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid=0;
public EmptyListClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
 closureid=cid;
}
/// <summary>
/// Only id 0 exists. An empty argument list expands GenerateCode, while any argument sets temp to
/// the empty stream and sends the call to the fallback below. Any other id leaves temp null and
/// returns null.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp=null;
 switch(closureid)
 {
  case 0:
     if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==args)
     {
        // PairFrame.nil is an empty frame, so adjoin adds no parameters and the expansion relies
        // on PThis already being visible in the captured environment.
        temp=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result=ExpandEmptyList(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
     else
     {
        temp=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
     }
  	 break;
 }
 if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==temp)
 {
  if (SymbolCatalog.CallXOperator==exp)
  {
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
  {
   return exp;
  }
  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
 }
 return result;
}
/// <summary>
/// A copy keeps id 0 and captures the new environment; globals is ignored by the constructor.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
       return new Closures3.EmptyListClosure(closureid,env,null);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Applies the qualified GenerateCode method to the one-element list (this).
  return env.lookupVariable(SymbolCatalog.QualaraTargetModuleGenerateCode).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
}
}
namespace Closures3 {
/// <summary>
/// Type constructor for QualaraTargetModule, whose only registered method is GenerateCode. It uses
/// the same one-argument PThis pattern as the other constructors.
/// </summary>
[System.Serializable]
public class EmptyListTypeConstructor:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// As with the other Define methods, the constructor also binds QualaraTargetModule, so both names
/// refer to the returned instance.
/// </summary>
public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineEmptyListType(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       return env.defineVariable(functor,new Closures3.EmptyListTypeConstructor(env,globals));
 }
/// <summary>
/// GenerateCode is bound to EmptyListClosure id 0, and only while the environment is not yet
/// initialized.
/// </summary>
public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
       if (!env.IsInitialized())
       {
         env.defineMethod(SymbolCatalog.GenerateCode,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Closures3.EmptyListClosure(0,env,globals));
       }
 }
/// <summary>
/// This registers itself under QualaraTargetModule.
/// </summary>
public EmptyListTypeConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g):base(SymbolCatalog.CastToQualaraTargetModule) {
       // Fields are assigned before defineVariable publishes the instance under
       // QualaraTargetModule.
       env=e;
       globals=g;
       type=SymbolCatalog.QualaraTargetModule;
       e.defineVariable(SymbolCatalog.QualaraTargetModule,this);
}
}
}
namespace Closures3 {
/// <summary>
/// Closure for four module-folder operations selected by id. Id 0 adds a program with one argument,
/// ids 1 and 2 delete and get the object with none, and id 3 finds a module with one. Each id
/// forwards to its qualified QualaraModuleFolder method with PThis first.
/// </summary>
[System.Serializable]
public class TupleOperatorClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public int closureid=0;
public TupleOperatorClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env){
 closureid=cid;
}
/// <summary>
/// Cases 1 and 2 take no arguments, so they compare args with Compound.nil and use PairFrame.nil as
/// an empty frame; cases 0 and 3 match one argument. Example: id 3 applied to (n) binds Name and
/// calls FindModule with (this n). Id 1 applied to (n) fails and goes to the fallback.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp=null;
 switch(closureid)
 {
  case 3:
     temp=MatchPairArgument(args,env,globals);
     if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=temp)
     {
          result=ExpandPairArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
  	 break;
  case 2:
     if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==args)
     {
        temp=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result=ExpandSecondArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
     else
     {
        temp=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
     }
  	 break;
  case 1:
     if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==args)
     {
        temp=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
         result=ExpandFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
     else
     {
        temp=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
     }
  	 break;
  case 0:
     temp=MatchSecondArgument(args,env,globals);
     if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream!=temp)
     {
          result=ExpandSecondMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)temp.getHead()),globals);
     }
  	 break;
 }
 if (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream==temp)
 {
  if (SymbolCatalog.CallXOperator==exp)
  {
   return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
  {
   return exp;
  }
  throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
 }
 return result;
}
/// <summary>
/// A copy keeps the closureid and captures the new environment; null globals is never read by the
/// constructor.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
       return new Closures3.TupleOperatorClosure(closureid,env,null);
}
/// <summary>
/// One-element pattern binding Name; used only by case 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Name,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  // Applies the qualified FindModule method to (this name).
  return env.lookupVariable(SymbolCatalog.QualaraModuleFolderFindModule).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.Name).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
/// <summary>
/// Used by the no-argument case 2; it passes only (this) to the qualified GetSimpObject method.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  return env.lookupVariable(SymbolCatalog.QualaraModuleFolderGetSimpObject).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
/// <summary>
/// Used by the no-argument case 1; it passes only (this) to the qualified Delete method.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  return env.lookupVariable(SymbolCatalog.QualaraModuleFolderDelete).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
/// <summary>
/// One-element pattern binding PModule; used only by case 0, and any other count returns the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  Zenletia.Kablok.Runtime.evaluator.environments.Frame output2=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
  if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil!=exp&&Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil==exp.cdr )
  {
     output2=output2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PModule,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return output2;
  }
  return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
/// <summary>
/// Applies the qualified AddProgram method to (this module), with the module taken from the PModule
/// binding made by MatchSecondArgument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
 {
  return env.lookupVariable(SymbolCatalog.QualaraModuleFolderAddProgram).apply(env.lookupVariable(SymbolCatalog.PThis).crossCons(env.lookupVariable(SymbolCatalog.PModule).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
 }
}
}
}
