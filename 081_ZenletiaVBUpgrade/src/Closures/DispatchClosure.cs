/*
 * Runs one of three zero-argument bodies, chosen by closureid, after checking that the call
 * supplied no arguments. When the argument list is nil, apply sends ids 0, 1 and 2 to
 * InvokeNullary, GetDefaultValue and InvokeChained. Each body runs in env adjoined with the head
 * of PairFrame.nil. Any other argument list falls through to a rejection step that passes exp back
 * or throws. getcopy keeps the id and takes a new environment.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Exceptions=Zenletia.Kablok.Runtime.exceptions;
using Parsing=Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.Closures {
[System.Serializable]public class DispatchClosure:ClosureAtom{
/// <summary>
/// Applies the closure bound to VbEofArrow to the value bound to Handle, joined with Compound.nil
/// by crossCons to form the argument list. Handle is the name SecondArgumentForm.match binds.
/// </summary>
public Flowable InvokeChained(Environment env, Globals globals){
  return (env.lookupVariable(VbSymbolRegistry.VbEofArrow).apply(env.lookupVariable(VbSymbolRegistry.Handle).crossCons(Compound.nil),null,globals));
}public Flowable GetDefaultValue(Environment env, Globals globals){
  return ((Flowable)BasicKeywords.DefaultValue);
}public Flowable InvokeNullary(Environment env, Globals globals){
  return (env.lookupVariable(VbSymbolRegistry.BooleanType).apply(Compound.nil,null,globals));
}public int closureid=((int)0);public override Flowable apply(Compound args, Flowable exp, Globals globals){
  Flowable res=null;
  Flowable nenv=null;
  // nenv works as a success flag. It is PairFrame.nil when args was nil and KStream.theEmptyStream
  // when arguments were given, which is what the check after the switch tests.
  switch (this.closureid){case 2:
    {
      if ((args==Compound.nil)){
        nenv=PairFrame.nil;
        res=InvokeChained(env.adjoin((Frame)nenv.getHead()),globals);

      } else {
        nenv=KStream.theEmptyStream;

      }
      break;}
    case 1:
    {
      if ((args==Compound.nil)){
        nenv=PairFrame.nil;
        res=GetDefaultValue(env.adjoin((Frame)nenv.getHead()),globals);

      } else {
        nenv=KStream.theEmptyStream;

      }
      break;}
    case 0:
    {
      if ((args==Compound.nil)){
        nenv=PairFrame.nil;
        res=InvokeNullary(env.adjoin((Frame)nenv.getHead()),globals);

      } else {
        nenv=KStream.theEmptyStream;

      }
      break;}

  }
  // A rejected call returns the empty stream when exp is CallXOperator and returns exp when it is
  // any other symbol. Anything else throws, so one argument with a non-symbol exp raises
  // OutOfTheLanguageException.
  if ((nenv==KStream.theEmptyStream)){
    if ((exp==VbSymbolRegistry.CallXOperator)){
      return (KStream.theEmptyStream);
    } 
    if ((exp is SymbolAtom)){
      return (exp);
    } else {
      throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Sexp)(exp)));
    }
  }

  return (res);
}
/// <summary>
/// The copy passes a null Globals, which the constructor does not store.
/// </summary>
public override ClosureAtom getcopy(Environment env){
  return (new DispatchClosure(closureid,env,null));
}public DispatchClosure(int cid, Environment env, Globals globals):base(env){
closureid=cid;
}
}

}
