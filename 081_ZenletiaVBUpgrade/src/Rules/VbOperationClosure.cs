/*
 * Defines the VbOperation type and the closures that serve as its methods.
 * VbOperationType.execbody registers numbered VbOperationClosure instances in an environment, and
 * VbOperationClosure.apply picks its behaviour from that number: return a constant, build a
 * ConstExpression from A and B, return its single argument, or split a string at a marker constant
 * and rebuild it. Pattern matching yields frames or KStream.theEmptyStream; a successful frame is
 * adjoined to the closure's environment before the body runs. For the string split, later matches
 * are produced lazily through call, which resumes the scan or builds the result for each frame.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Rules {
  [Serializable]
  public class VbOperationClosure : ClosureAtom {
    /// <summary>
    /// Selects the behaviour in apply (0 to 3) and is carried over by getcopy; the constructor
    /// ignores globals.
    /// </summary>
    public int closureid = 0;
    public VbOperationClosure(int cid, Environment env, Globals globals) : base(env) {
      closureid = cid;
    }

    public Flowable MatchStringArgument(Compound exp, Environment env, Globals globals) {
      Frame fr = PairFrame.nil;

      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        return MatchString(exp.car, fr, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchString(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (exp is StringAtom) {
        return MatchChars(((StringAtom)exp).toCharList(), cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Scans the character list with the whole list as the start of the Before segment.
    /// </summary>
    public Flowable MatchChars(Compound exp, Frame cframe, Environment env, Globals globals) { 
      return MatchBefore(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Walks exp looking for the marker, and on the first hit returns that match interleaved with a
    /// promise (label 0) that resumes at the following element with the original frame mframe. This
    /// way every marker position eventually yields a frame. Example with the marker at index 2 of
    /// (a b M c): Before spans (a b) and After is (c).
    /// </summary>
    public Flowable MatchBefore(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame mframe = cframe;
      Flowable result = null;

      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(CommonSymbols.Before, seg));
      for (;exp != Compound.nil;exp = exp.cdr) {
        result = MatchMarker(exp, cframe, env, globals);
        if (result != KStream.theEmptyStream) {
          return result.interleave(new GenericPromise(this, 0, new object[]{exp, iseg, mframe, env, globals}));
        }
        // Extends Before by one element, so it always ends at the element currently being tested.
        seg.setEnd(exp.cdr);
      }
      // Here exp is nil, so this yields the empty stream: a list without a marker produces no
      // match.
      return MatchMarker(exp, cframe, env, globals);
    }

    public Flowable MatchMarker(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Only a marker at the head of exp matches; everything after it becomes After.
      if (exp != Compound.nil && exp.car.equalp(AtomConstants.m70400)) {
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return BindAfter(exp, exp, cframe, env, globals);
    }

    public Flowable BindAfter(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(CommonSymbols.After,
        new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Calls StringAppend on three parts: FixPattern applied to the string built from Before, the
    /// constant m70394, and FixPattern applied to the string built from After.
    /// </summary>
    public Flowable BuildSplitString(Environment env, Globals globals) {
      return
            env.lookupVariable(CommonSymbols.StringAppend).apply(
              env.lookupVariable(CommonSymbols.FixPattern).apply(
                env.lookupVariable(CommonSymbols.String).apply(
                  env.lookupVariable(CommonSymbols.Before).crossAppend(Compound.nil),
                  null, globals
                ).crossCons(Compound.nil),
                null, globals
              ).crossCons(
                ((Sexp)AtomConstants.m70394).crossCons(
                  env.lookupVariable(CommonSymbols.FixPattern).apply(
                    env.lookupVariable(CommonSymbols.String).apply(
                      env.lookupVariable(CommonSymbols.After).crossAppend(Compound.nil),
                      null, globals
                    ).crossCons(Compound.nil),
                    null, globals
                  ).crossCons(Compound.nil)
                )
              ),
              null, globals
            );
    }

    /// <summary>
    /// Accepts exactly one argument and binds it to S; any other count gives the empty stream.
    /// </summary>
    public Flowable MatchSingleArgument(Compound exp, Environment env, Globals globals) {
      Frame fr = PairFrame.nil;

      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        fr = fr.addBinding(new Binding(CommonSymbols.S, exp.car));
        return fr;
      } else {
        return KStream.theEmptyStream;
      }
    }

    public Flowable ReturnArgument(Environment env, Globals globals) {
      return env.lookupVariable(CommonSymbols.S);
    }

    /// <summary>
    /// A and B must already be bound in the environment, or the lookups fail.
    /// </summary>
    public Flowable BuildConstExpression(Environment env, Globals globals) {
      return
        env.lookupVariable(CommonSymbols.ConstExpression).apply(
          env.lookupVariable(CommonSymbols.A).crossCons(
            env.lookupVariable(CommonSymbols.B).crossCons(
              Compound.nil
            )
          ),
          null, globals
        );
    }
    public Flowable GetConstant(Environment env, Globals globals) {
      return AtomConstants.z168355;
    }

    /// <summary>
    /// Resumption entry for the promises and flatmap functions created here. Label 0 continues
    /// MatchBefore after the matched position. Label 1 builds the split string in the closure
    /// environment adjoined with one match frame.
    /// </summary>
    public override Flowable call(int label, Object[] state, Sexp arg) {
      Flowable res = null;
      switch (label) {
        case 0:
          res = MatchBefore(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
          break;
        case 1:
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          res = BuildSplitString(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
      }
      return res;
    }

    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable arg = null;

      // Closure ids 0 and 1 accept only an empty argument list, 2 accepts one argument, and 3
      // accepts one string argument.
      switch (closureid) {
        case 3:
          arg = MatchStringArgument(args, env, globals);
          if (arg != KStream.theEmptyStream) {
            // Outside Callxoperator only the first match frame is used; under Callxoperator every
            // frame is mapped through call label 1.
            if (exp != CommonSymbols.Callxoperator) {
              result = BuildSplitString(env.adjoin((Frame)arg.getHead()), globals);
            }else {
              return arg.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
            }
          }
          break;
        case 2:
          arg = MatchSingleArgument(args, env, globals);
          if (arg != KStream.theEmptyStream) {
            result = ReturnArgument(env.adjoin((Frame)arg.getHead()), globals);
          }
          break;
        case 1:
          if (args == Compound.nil) {
            arg = PairFrame.nil;
            result = BuildConstExpression(env.adjoin((Frame)arg.getHead()), globals);
          } else {
            arg = KStream.theEmptyStream;
          }
          break;
        case 0:
          if (args == Compound.nil) {
            arg = PairFrame.nil;
            result = GetConstant(env.adjoin((Frame)arg.getHead()), globals);
          } else {
            arg = KStream.theEmptyStream;
          }
          break;
      }
      // A failed match gives the empty stream under Callxoperator, returns a symbol exp unchanged,
      // and throws OutOfTheLanguageException otherwise. An id outside 0 to 3 leaves arg null and
      // so returns null.
      if (arg == KStream.theEmptyStream){
        if (exp == CommonSymbols.Callxoperator) {
          result = KStream.theEmptyStream;
        } else if (exp is SymbolAtom) {
          result = exp;
        } else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }

    public override ClosureAtom getcopy(Environment env) {
      return new VbOperationClosure(this.closureid, env, null);
    }
  }

  [Serializable]
  public class VbOperationType : TypeConstructor {
    /// <summary>
    /// Registers itself under VbOperation in e as well as under whatever name Define uses.
    /// </summary>
    public VbOperationType(Environment e, Globals g) : base(CommonSymbols.AmpLike) {
      env = e;
      globals = g;
      type = CommonSymbols.VbOperation;
      e.defineVariable(CommonSymbols.VbOperation, this);
    }

    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor, new VbOperationType(env, globals));
    }

    public override void execbody(Environment env, Globals globals) {
      // Methods are registered only while env is uninitialized; FixPattern receives five
      // implementations, in this order. Type is redefined on every call.
      if (!env.IsInitialized()) {
        env.defineMethod(CommonSymbols.GetStr, new VbOperationClosure(0, env, globals));
        env.defineMethod(CommonSymbols.ConstExpression, new VbOperationClosure(1, env, globals));
        env.defineMethod(CommonSymbols.FixPattern, new VbOperationClosure(2, env, globals));
        env.defineMethod(CommonSymbols.FixPattern, new VbOperationClosure(3, env, globals));
        env.defineMethod(CommonSymbols.FixPattern, new z170391(0, env, globals));
        env.defineMethod(CommonSymbols.FixPattern, new z170391(1, env, globals));
        env.defineMethod(CommonSymbols.FixPattern, new z170391(2, env, globals));
        env.defineMethod(CommonSymbols.ToRes, new z170391(3, env, globals));
      }
      env.defineVariable(CommonSymbols.Type, env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil, null, globals));
    }

    /// <summary>
    /// Binds A and B for exactly two arguments. For example, (x y) binds A=x and B=y, while (x)
    /// gives the empty stream.
    /// </summary>
    public override Flowable match(Compound exp, Environment env, Globals globals) {
      Frame fr = PairFrame.nil;

      if (exp.Length() == 2) {
        fr = fr.addBinding(new Binding(CommonSymbols.A, exp.car));
        exp = exp.cdr;
        fr = fr.addBinding(new Binding(CommonSymbols.B, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return fr;
    }
  }
}
