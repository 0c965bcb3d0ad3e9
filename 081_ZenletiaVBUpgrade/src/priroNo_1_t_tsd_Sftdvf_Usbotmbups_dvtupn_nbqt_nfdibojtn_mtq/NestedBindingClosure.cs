/*
 * Implements four pattern-matched closures in one class, chosen by closureid. Each takes exactly
 * one argument and matches it against a functor keyword: Void and String terms must have no
 * arguments, while Constructor and Array terms take one argument, which is bound to TypeName.
 * apply builds a frame from the match and evaluates that id's body in env adjoined with the frame.
 * If the caller passes CallXOperator as exp, apply instead flatmaps the frames through a
 * GenericInternalFunction that is given this closure and the id, and call uses the same numbers as
 * its labels. If nothing matches, exp decides the result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_nfdibojtn_mtq {
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.utils;
[Serializable]
public class NestedBindingClosure : ClosureAtom {
/// <summary>
/// Accepts only a one-element argument list. For example, (x) goes on to the functor check with the
/// empty PairFrame.nil, while () or (x y) yields the empty stream. The other three ParseHead
/// methods use the same rule.
/// </summary>
public Flowable ParseHeadWithFrame(Compound exp, Environment env, Globals globals) {
  var frame = PairFrame.nil;
  if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return CheckFirstFunctor(exp.car, frame, env, globals);
  return KStream.theEmptyStream;
}
public Flowable CheckFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  // A null result means the argument is not a Void-keyword term. Otherwise the result is cast to
  // Compound and its cdr, the term's arguments, is checked next.
  exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.VoidKeyword);
  if (exp != null) {
    return EndFirstArguments(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable EndFirstArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
  // A Void term must have no arguments, and the unchanged frame is returned as the Flowable. A
  // term with any argument gives the empty stream.
  if (exp == Compound.nil) return cframe;
  return KStream.theEmptyStream;
}
public Flowable InvokeFirstWithNoArgs(Environment env, Globals globals) {
  // Body for id 3: looks up AmpVoid in the adjoined environment and applies it to an empty
  // argument list with a null exp.
  return (env.lookupVariable(CustomMappingSymbols.AmpVoid)).apply(Compound.nil, null, globals); }
public Flowable ParseHeadAlt(Compound exp, Environment env, Globals globals) {
  var frame = PairFrame.nil;
  if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return CheckAltFunctor(exp.car, frame, env, globals);
  return KStream.theEmptyStream;
}
public Flowable CheckAltFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.StringKeyword);
  if (exp != null) {
    return EndAltArguments(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable EndAltArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (exp == Compound.nil) return cframe;
  return KStream.theEmptyStream;
}
public Flowable InvokeAltWithNoArgs(Environment env, Globals globals) {
  // Body for id 2, with the same shape as id 3 but using AmpString.
  return (env.lookupVariable(CustomMappingSymbols.AmpString)).apply(Compound.nil, null, globals); }
public Flowable ParseHeadBinding(Compound exp, Environment env, Globals globals) {
  var frame = PairFrame.nil;
  if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return CheckBindingFunctor(exp.car, frame, env, globals);
  return KStream.theEmptyStream;
}
public Flowable CheckBindingFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.ConstructorKeyword);
  if (exp != null) {
    return AddBindingFromArgs(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
public Flowable AddBindingFromArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
  // A Constructor term needs exactly one argument; for example, Constructor(T) binds TypeName to
  // T. The frame that addBinding returns is what comes back.
  if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TypeName, exp.car));
    return cframe;
} return KStream.theEmptyStream;
}
public Flowable ApplyCrossConsFlow(Environment env, Globals globals) {
  // Body for id 1: reads the TypeName that AddBindingFromArgs bound, crossCons it onto
  // Compound.nil to form the argument list, and applies AmpType to that list.
  return (env.lookupVariable(CustomMappingSymbols.AmpType)).apply((env.lookupVariable(CustomMappingSymbols.TypeName)).crossCons(Compound.nil), null, globals); }
public Flowable ParseHeadNested(Compound exp, Environment env, Globals globals) {
  var frame = PairFrame.nil;
  if (!(exp == Compound.nil || exp.cdr != Compound.nil)) return CheckNestedFunctor(exp.car, frame, env, globals);
  return KStream.theEmptyStream;
}
public Flowable CheckNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
  exp = WfeHelper.wfeFunctorCheckExpression(exp, CustomMappingSymbols.ArrayKeyword);
  if (exp != null) {
    return AddNestedBinding(((Compound)exp).cdr, cframe, env, globals);
  }
  return KStream.theEmptyStream;
}
/// <summary>
/// Same one-argument rule and TypeName binding as AddBindingFromArgs, here for the Array term.
/// </summary>
public Flowable AddNestedBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
  if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
cframe = cframe.addBinding(new Binding(CustomMappingSymbols.TypeName, exp.car));
    return cframe;
} return KStream.theEmptyStream;
}
public Flowable ApplyNestedFlatten(Environment env, Globals globals) {
  // Body for id 0: applies GetAsAmpersandTypes to the TypeName list first, wraps its result the
  // same way, and then applies AmpArray to it.
  return (env.lookupVariable(CustomMappingSymbols.AmpArray)).apply((env.lookupVariable(CustomMappingSymbols.GetAsAmpersandTypes)).apply((env.lookupVariable(CustomMappingSymbols.TypeName)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals); }
/// <summary>
/// Each label equals a closureid and reruns that id's body in env adjoined with the frame at arg's
/// head. The adjoined environment is kept in InternalFunction.addjoinresult, and Globals is read
/// from state[0].
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg) {
  Flowable exp = null;
   switch (label) {
   case 3: 
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     exp = InvokeFirstWithNoArgs(InternalFunction.addjoinresult, (Globals)state[0]);
         break;
   case 2: 
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     exp = InvokeAltWithNoArgs(InternalFunction.addjoinresult, (Globals)state[0]);
         break;
   case 1: 
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     exp = ApplyCrossConsFlow(InternalFunction.addjoinresult, (Globals)state[0]);
         break;
   case 0: 
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     exp = ApplyNestedFlatten(InternalFunction.addjoinresult, (Globals)state[0]);
         break;
}
return exp;
}
  public int closureid = 0;
  /// <summary>
  /// The globals parameter is not stored; only env goes to the base closure.
  /// </summary>
  public NestedBindingClosure(int cid, Environment env, Globals globals) : base(env) { closureid = cid; }
  public override Flowable apply(Compound args, Flowable exp, Globals globals) {
    Flowable result = null;
    Flowable frames = null;
    bool check;
    switch (closureid) {
    
    case 3:
      frames = ParseHeadWithFrame(args, env, globals);
      check = (frames == KStream.theEmptyStream);
      if (!check) {
        // Without CallXOperator, the body runs once on the head of the frame stream; with it,
        // every frame is flatmapped under label 3.
        check = (exp == CustomMappingSymbols.CallXOperator);
        if (!check) {
          result = InvokeFirstWithNoArgs(
            env.adjoin((Frame)frames.getHead()), globals);
        } else {
            result = frames.flatmap(new GenericInternalFunction(this, 3, new Object[] {globals}));
        }
      }
        break;
    case 2:
      frames = ParseHeadAlt(args, env, globals);
      check = (frames == KStream.theEmptyStream);
      if (!check) {
        check = (exp == CustomMappingSymbols.CallXOperator);
        if (!check) {
          result = InvokeAltWithNoArgs(
            env.adjoin((Frame)frames.getHead()), globals);
        } else {
            result = frames.flatmap(new GenericInternalFunction(this, 2, new Object[] {globals}));
        }
      }
        break;
    case 1:
      frames = ParseHeadBinding(args, env, globals);
      check = (frames == KStream.theEmptyStream);
      if (!check) {
        check = (exp == CustomMappingSymbols.CallXOperator);
        if (!check) {
          result = ApplyCrossConsFlow(
            env.adjoin((Frame)frames.getHead()), globals);
        } else {
            result = frames.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
        }
      }
        break;
    case 0:
      frames = ParseHeadNested(args, env, globals);
      check = (frames == KStream.theEmptyStream);
      if (!check) {
        check = (exp == CustomMappingSymbols.CallXOperator);
        if (!check) {
          result = ApplyNestedFlatten(
            env.adjoin((Frame)frames.getHead()), globals);
        } else {
            result = frames.flatmap(new GenericInternalFunction(this, 0, new Object[] {globals}));
        }
      }
        break;
    }
    
    // Runs only when matching gave the empty stream. With CallXOperator the result is the empty
    // stream, a SymbolAtom exp is returned as it is, and any other exp throws
    // OutOfTheLanguageException. For a closureid outside 0–3, frames stays null, so this block is
    // skipped and null is returned.
    check = (frames != KStream.theEmptyStream);
    if (!check) {
    check = (exp != CustomMappingSymbols.CallXOperator);
    if (!check) {
      result = KStream.theEmptyStream;
    } else {
    check = !(exp is SymbolAtom);
    if (!check) {
      result = exp;
    } else {
      throw new OutOfTheLanguageException(exp);
    }
    }
    }
    return result;
  }
  public override ClosureAtom getcopy(Environment env) {
    // The copy keeps closureid but binds the given environment; it passes null for globals, which
    // the constructor does not use.
    return new NestedBindingClosure(this.closureid, env, null);
  }
}
}
