/*
 * Registers three runtime types with the Kablok evaluator and gives each one a set of methods that
 * only forward to other variables. Each TypeConstructor subclass binds itself under its type
 * symbol. Its match accepts a one-element argument list and binds PThis to that element, and its
 * execbody defines its methods on an environment that is not yet initialized. Each method is a
 * ClosureAtom whose closureid selects one case in apply. That case checks or binds the arguments,
 * adjoins the resulting frame to the closure's captured environment, and applies a variable named
 * by a qualified symbol to a list headed by the PThis value. When the arguments do not fit, a
 * shared fallback returns an empty stream, returns the symbol, or throws
 * OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Closures3{
#pragma warning disable 108
#pragma warning disable 162
using Env = global::Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Flowable = global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using compounds= global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Frame = global::Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using atoms = global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using exceptions= global::Zenletia.Kablok.Runtime.exceptions;

/// <summary>
/// Type constructor bound under SymbolCatalog.CvbModuleFolder, with a single method registered in
/// execbody.
/// </summary>
[global::System.Serializable()]
public class UnaryFormConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
  
  
  /// <summary>
  /// Binds a new instance under functor. The constructor also binds that instance under
  /// CvbModuleFolder, so one call leaves it reachable by two names in env.
  /// </summary>
  public static
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineUnaryForm(
  atoms.SymbolAtom functor,
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    return env.defineVariable(functor,
    new UnaryFormConstructor(env,globals));
  }
  

  
  public override void execbody(
  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Methods are defined only while env reports it is not initialized, so running execbody again
    // on an initialized environment adds nothing.
    if(!env.IsInitialized()){
      env.defineMethod(SymbolCatalog.GetMapTl, new SecondThunkFormClosure(0, env, globals));
    }
  }
  
  public override 
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
  compounds.Compound exp,
   Env env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = 
    global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Only a list of exactly one element matches. For (x), the result is a frame binding PThis to
    // x. Both () and (x y) fall through to the empty stream.
    if(exp != compounds.Compound.nil &&
       exp.cdr == compounds.Compound.nil){
      fr=fr.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
      return fr;
    }
    // The empty stream is the no-match signal. Callers compare against this exact instance rather
    // than testing for null.
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  
  public UnaryFormConstructor (
   Env e,
   global::Zenletia.Kablok.Runtime.evaluator.Globals g
  ) :
    base(SymbolCatalog.CastToCvbModuleFolder)
  {
    // The env and globals fields come from the base type. The closures created in execbody capture
    // whichever environment execbody receives, not necessarily this one.
    env=e;
    globals = g;
    type = SymbolCatalog.CvbModuleFolder;
    // Binding under the type symbol happens in the constructor, so every instance, however it is
    // created, becomes visible in e under CvbModuleFolder.
    e.defineVariable(SymbolCatalog.CvbModuleFolder, this);
  }

   
}

/// <summary>
/// Two methods of the type built by NamedFormConstructor. Id 0 takes one argument and id 1 takes
/// none.
/// </summary>
[global::System.Serializable()]
public class PairListClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
   
  /// <summary>
  /// Selects the case in apply. getcopy passes it on unchanged, so a copy behaves as the same
  /// method.
  /// </summary>
  public int closureid=0;
    
  public PairListClosure(
  int cid,
   global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) :
    base(env)
  {
    // The globals argument is not stored. apply uses the globals passed to it, which is why
    // getcopy can pass null.
    this.closureid = cid;;
  }

  
  public Flowable InvokeWithEmptyArgs(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Looks up CmapsTypeLibsGetNumberOfTypeLibs and applies it to the one-element list (PThis
    // value). apply binds no PThis, so it must already resolve in env.
    return (env.lookupVariable( SymbolCatalog.CmapsTypeLibsGetNumberOfTypeLibs ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public Flowable BindFirstArgument(
  compounds.Compound exp,
   Env env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = 
    global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Same one-element rule as match, except that the element is bound to LetterI. For (3),
    // LetterI resolves to 3 in the adjoined environment.
    if(exp != compounds.Compound.nil &&
       exp.cdr == compounds.Compound.nil){
      fr=fr.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.LetterI, exp.car));
      return fr;
    }
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  
  public Flowable InvokeWithTwoArgs(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // With PThis bound to t and LetterI bound to 3, the variable CmapsTypeLibsGetTypeLib is
    // applied to the list (t 3), and null is passed as its exp.
    return (env.lookupVariable( SymbolCatalog.CmapsTypeLibsGetTypeLib ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(env.lookupVariable( SymbolCatalog.LetterI ).crossCons(compounds.Compound.nil)), null , globals));
  }
  
  public override Flowable apply(
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args,
  Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Flowable res = null;
    Flowable bindings = null;  
    // An id outside the listed cases leaves bindings null. The fallback below then does not run,
    // and apply returns null.
    switch(this.closureid){
      case 1: {
        // A zero-argument method matches only the nil list. An empty PairFrame stands in as the
        // bindings, so the adjoin step has the same shape as in the one-argument case.
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          // Here env is the environment captured at construction, not the caller's. The new frame
          // is layered over it only for the duration of this call.
          res = InvokeWithEmptyArgs(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
      case 0: {
        // A failed match leaves bindings equal to the empty stream, skips the call, and hands
        // control to the fallback.
        bindings = BindFirstArgument(args, env, globals);
        if(bindings != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          res = InvokeWithTwoArgs(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
      }
      break;
    }

    // Reached only when the arguments did not fit the selected method. The result then depends on
    // exp alone.
    if(bindings == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      // When exp is the CallXOperator symbol itself, a mismatch yields the empty stream instead of
      // an error.
      if(exp == SymbolCatalog.CallXOperator)
      {
        res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        // Any other symbol is returned as the result, so the caller gets back the symbol it passed
        // in.
        if(exp is atoms.SymbolAtom)
        {
          res = exp;
        }
        else
        {
          // A non-symbol exp with unmatched arguments cannot be handled here and raises
          // OutOfTheLanguageException carrying exp.
          throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
    }
    return res;
  }
  
  public override atoms.ClosureAtom getcopy (Env env) {
    // Rebinds the same method to a different environment. Because the constructor ignores globals,
    // null loses nothing.
    return new PairListClosure(closureid, env, null);
  }

}

/// <summary>
/// Type constructor bound under CmapsTypeLibs. Its methods forward to variables carrying the
/// CmapsTypeLibs prefix.
/// </summary>
[global::System.Serializable()]
public class NamedFormConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
  
  
  public static
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineNamedForm(
  atoms.SymbolAtom functor,
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    // The constructor also binds the instance under CmapsTypeLibs, so functor and the type symbol
    // refer to the same object.
    return env.defineVariable(functor,
    new NamedFormConstructor(env,globals));
  }
  

  
  public override void execbody(
  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    if(!env.IsInitialized()){
      // GetTypeLib maps to PairListClosure id 0, which takes one argument. GetNumberOfTypeLibs
      // maps to id 1, which takes none.
      env.defineMethod(SymbolCatalog.GetTypeLib, new PairListClosure(0, env, globals));
      env.defineMethod(SymbolCatalog.GetNumberOfTypeLibs, new PairListClosure(1, env, globals));
    }
  }
  
  public override 
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
  compounds.Compound exp,
   Env env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = 
    global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Matches only a single-element list, binding its element to PThis. Every other shape yields
    // the empty stream.
    if(exp != compounds.Compound.nil &&
       exp.cdr == compounds.Compound.nil){
      fr=fr.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
      return fr;
    }
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  
  public NamedFormConstructor (
   Env e,
   global::Zenletia.Kablok.Runtime.evaluator.Globals g
  ) :
    base(SymbolCatalog.CastToCmapsTypeLibs)
  {
    env=e;
    globals = g;
    type = SymbolCatalog.CmapsTypeLibs;
    // Registration happens on construction, so every instance is reachable in e under
    // CmapsTypeLibs.
    e.defineVariable(SymbolCatalog.CmapsTypeLibs, this);
  }

   
}

/// <summary>
/// Single-method closure used by PrimitiveSetConstructor for GetFilename. Its only case, 0, takes
/// no arguments.
/// </summary>
[global::System.Serializable()]
public class ForwardClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
   
  public int closureid=0;
    
  public ForwardClosure(
  int cid,
   global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) :
    base(env)
  {
    this.closureid = cid;;
  }

  
  public Flowable InvokeWithEmptyArgs(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Applies VbTypeLibGetFilename to the one-element list (PThis value), resolving both names
    // through the adjoined environment.
    return (env.lookupVariable( SymbolCatalog.VbTypeLibGetFilename ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public override Flowable apply(
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args,
  Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Flowable res = null;
    Flowable bindings = null;  
    switch(this.closureid){
      case 0: {
        // Any non-nil args set bindings to the empty stream, so the fallback decides the result.
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeWithEmptyArgs(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
    }

    if(bindings == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      if(exp == SymbolCatalog.CallXOperator)
      {
        res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        if(exp is atoms.SymbolAtom)
        {
          res = exp;
        }
        else
        {
          throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
    }
    // With ids other than 0, bindings remains null and the method returns null without reaching
    // the fallback.
    return res;
  }
  
  public override atoms.ClosureAtom getcopy (Env env) {
    return new ForwardClosure(closureid, env, null);
  }

}

/// <summary>
/// Four methods of the VbTypeLib type. Ids 3 and 2 each bind one argument, and ids 1 and 0 require
/// none.
/// </summary>
[global::System.Serializable()]
public class ArithmeticClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
   
  public int closureid=0;
    
  public ArithmeticClosure(
  int cid,
   global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) :
    base(env)
  {
    this.closureid = cid;;
  }

  
  public Flowable BindFirstArgument(
  compounds.Compound exp,
   Env env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = 
    global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(exp != compounds.Compound.nil &&
       exp.cdr == compounds.Compound.nil){
      // The argument of a one-element list is bound to StrType, and that binding is read by
      // InvokeWithBothArgs.
      fr=fr.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrType, exp.car));
      return fr;
    }
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  
  public Flowable InvokeWithBothArgs(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // With PThis bound to t and StrType bound to s, VbTypeLibFindGlobal is applied to (t s).
    return (env.lookupVariable( SymbolCatalog.VbTypeLibFindGlobal ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(env.lookupVariable( SymbolCatalog.StrType ).crossCons(compounds.Compound.nil)), null , globals));
  }
  
  public Flowable BindSecondArgument(
  compounds.Compound exp,
   Env env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = 
    global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(exp != compounds.Compound.nil &&
       exp.cdr == compounds.Compound.nil){
      // The same one-element rule, binding StrTypeName, which InvokeWithSecondBound reads.
      fr=fr.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.StrTypeName, exp.car));
      return fr;
    }
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  
  public Flowable InvokeWithSecondBound(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Applies VbTypeLibKfindTypeInfo to (PThis value, StrTypeName value). A two-element argument
    // list never reaches here.
    return (env.lookupVariable( SymbolCatalog.VbTypeLibKfindTypeInfo ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(env.lookupVariable( SymbolCatalog.StrTypeName ).crossCons(compounds.Compound.nil)), null , globals));
  }
  
  public Flowable InvokeFirstWithEmptyArgs(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Used by id 1. Applies VbTypeLibGetNumberOfTypeInfos to the one-element list (PThis value).
    return (env.lookupVariable( SymbolCatalog.VbTypeLibGetNumberOfTypeInfos ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public Flowable InvokeSecondWithEmptyArgs(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Used by id 0. Applies VbTypeLibGetNextTypeInfo to the one-element list (PThis value).
    return (env.lookupVariable( SymbolCatalog.VbTypeLibGetNextTypeInfo ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public override Flowable apply(
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args,
  Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Flowable res = null;
    Flowable bindings = null;  
    // Registration in PrimitiveSetConstructor gives id 3 to FindGlobal, 2 to KfindTypeInfo, 1 to
    // GetNumberOfTypeInfos and 0 to GetNextTypeInfo. Renumbering a case changes which method a
    // name reaches.
    switch(this.closureid){
      case 3: {
        bindings = BindFirstArgument(args, env, globals);
        if(bindings != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          res = InvokeWithBothArgs(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
      }
      break;
      case 2: {
        bindings = BindSecondArgument(args, env, globals);
        if(bindings != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          res = InvokeWithSecondBound(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
      }
      break;
      case 1: {
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeFirstWithEmptyArgs(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
      case 0: {
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeSecondWithEmptyArgs(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
    }

    // Shared mismatch handling: the CallXOperator symbol gives the empty stream, another symbol is
    // returned as is, and anything else throws.
    if(bindings == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      if(exp == SymbolCatalog.CallXOperator)
      {
        res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        if(exp is atoms.SymbolAtom)
        {
          res = exp;
        }
        else
        {
          throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
    }
    return res;
  }
  
  public override atoms.ClosureAtom getcopy (Env env) {
    return new ArithmeticClosure(closureid, env, null);
  }

}

/// <summary>
/// Four zero-argument methods of the VbTypeLib type. Each forwards to a VbTypeLib-prefixed variable
/// with only the PThis value.
/// </summary>
[global::System.Serializable()]
public class ComparisonClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
   
  public int closureid=0;
    
  public ComparisonClosure(
  int cid,
   global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) :
    base(env)
  {
    this.closureid = cid;;
  }

  
  public Flowable InvokeFirstPrimitive(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Reached through id 3, which PrimitiveSetConstructor registers as GetFirstTypeInfo.
    return (env.lookupVariable( SymbolCatalog.VbTypeLibGetFirstTypeInfo ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public Flowable InvokeSecondPrimitive(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Reached through id 2, registered as KgetRename.
    return (env.lookupVariable( SymbolCatalog.VbTypeLibKgetRename ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public Flowable InvokeThirdPrimitive(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Reached through id 1, registered as KgetAlias.
    return (env.lookupVariable( SymbolCatalog.VbTypeLibKgetAlias ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public Flowable InvokeFourthPrimitive(
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    // Reached through id 0, registered as KgetName.
    return (env.lookupVariable( SymbolCatalog.VbTypeLibKgetName ).apply(env.lookupVariable( SymbolCatalog.PThis ).crossCons(compounds.Compound.nil), null , globals));
  }
  
  public override Flowable apply(
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  args,
  Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
  {
    Flowable res = null;
    Flowable bindings = null;  
    // Every case has the same shape: a nil args list runs the matching primitive, and anything
    // else sets bindings to the empty stream for the fallback.
    switch(this.closureid){
      case 3: {
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeFirstPrimitive(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
      case 2: {
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeSecondPrimitive(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
      case 1: {
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeThirdPrimitive(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
      case 0: {
        if(args == compounds.Compound.nil) {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          res = InvokeFourthPrimitive(
           env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
        }
        else {
          bindings = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

      }
      break;
    }

    // A mismatch in any case lands here. The result depends only on exp, never on closureid.
    if(bindings == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      if(exp == SymbolCatalog.CallXOperator)
      {
        res = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else
      {
        if(exp is atoms.SymbolAtom)
        {
          res = exp;
        }
        else
        {
          throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
    }
    return res;
  }
  
  public override atoms.ClosureAtom getcopy (Env env) {
    return new ComparisonClosure(closureid, env, null);
  }

}

/// <summary>
/// Type constructor bound under VbTypeLib. It carries the largest method set in the file, spread
/// over three closure classes.
/// </summary>
[global::System.Serializable()]
public class PrimitiveSetConstructor : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
  
  
  public static
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePrimitiveSet(
  atoms.SymbolAtom functor,
   Env env,
   global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    return env.defineVariable(functor,
    new PrimitiveSetConstructor(env,globals));
  }
  

  
  public override void execbody(
  global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
  global::Zenletia.Kablok.Runtime.evaluator.Globals globals
   ) {
    if(!env.IsInitialized()){
      // Nine methods are registered: ComparisonClosure ids 0 to 3, ArithmeticClosure ids 0 to 3
      // and ForwardClosure id 0. The id given here must match the case that forwards to the
      // method's own VbTypeLib-prefixed variable.
      env.defineMethod(SymbolCatalog.KgetName, new ComparisonClosure(0, env, globals));
      env.defineMethod(SymbolCatalog.KgetAlias, new ComparisonClosure(1, env, globals));
      env.defineMethod(SymbolCatalog.KgetRename, new ComparisonClosure(2, env, globals));
      env.defineMethod(SymbolCatalog.GetFirstTypeInfo, new ComparisonClosure(3, env, globals));
      env.defineMethod(SymbolCatalog.GetNextTypeInfo, new ArithmeticClosure(0, env, globals));
      env.defineMethod(SymbolCatalog.GetNumberOfTypeInfos, new ArithmeticClosure(1, env, globals));
      env.defineMethod(SymbolCatalog.KfindTypeInfo, new ArithmeticClosure(2, env, globals));
      env.defineMethod(SymbolCatalog.FindGlobal, new ArithmeticClosure(3, env, globals));
      env.defineMethod(SymbolCatalog.GetFilename, new ForwardClosure(0, env, globals));
    }
  }
  
  public override 
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(
  compounds.Compound exp,
   Env env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals
  ) {
    global::Zenletia.Kablok.Runtime.evaluator.environments.Frame fr = 
    global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    // Accepts a single value and binds it to PThis, the name every registered closure reads when
    // it builds its forwarded argument list.
    if(exp != compounds.Compound.nil &&
       exp.cdr == compounds.Compound.nil){
      fr=fr.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.PThis, exp.car));
      return fr;
    }
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  }
  
  public PrimitiveSetConstructor (
   Env e,
   global::Zenletia.Kablok.Runtime.evaluator.Globals g
  ) :
    base(SymbolCatalog.CastToVbTypeLib)
  {
    env=e;
    globals = g;
    type = SymbolCatalog.VbTypeLib;
    // Binding in the constructor makes the instance visible under VbTypeLib as soon as it is
    // created, whether or not DefinePrimitiveSet is used.
    e.defineVariable(SymbolCatalog.VbTypeLib, this);
  }

   
}
}
