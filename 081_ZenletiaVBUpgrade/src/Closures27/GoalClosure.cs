/*
 * A goal closure whose numeric id picks one of three bodies that `apply` runs over the argument
 * list. Id 0 accepts only an empty list. Id 1 accepts two arguments and defines a chain of
 * environment variables. Id 2 accepts two arguments, filters them through pattern tests and builds
 * a nested application from environment variables. Argument binding produces a `Frame`, and
 * failure is signalled by `KStream.theEmptyStream`. Multi-valued results continue through
 * `GenericInternalFunction` callbacks that re-enter `call` with a numeric label and a saved state
 * array. When binding fails, `apply` decides whether to return the empty stream, the symbol
 * itself, or throw.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.Closures27 {
  [Serializable()]
  public class GoalClosure : ClosureAtom {
    /// <summary>
    /// Binds the first argument to `m124494`, then requires exactly one more argument and passes it
    /// to `FlatMapBodyResult`. For example, `(x y)` continues with `y`, while `()`, `(x)` and `(x y
    /// z)` all give the empty stream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(Symbols.m124494, (Flowable) exp.car));
            exp = exp.cdr;
        }
        else return KStream.theEmptyStream;
        // After the first `cdr`, `exp` holds the remaining arguments, so this rejects zero or more
        // than one remaining element.
        if ((exp == Compound.nil || exp.cdr != Compound.nil)) return KStream.theEmptyStream;
        return FlatMapBodyResult( exp.car, cframe, env, globals);
    }

    /// <summary>
    /// A negative match: if the expression has the `m124538` functor shape, the goal fails.
    /// Otherwise the frame goes on to `EvaluateAndMatch` through callback label 2.
    /// </summary>
    public Flowable FlatMapBodyResult(Sexp exp, Frame cframe, Environment env, Globals globals) {
        Flowable matchresult = null;
        // `MatchFunctorHead` returns a frame whenever the functor check succeeds. Here that frame
        // is only used as a signal to reject the expression.
        if (this.MatchFunctorHead(exp,cframe,env,globals) != KStream.theEmptyStream) return KStream.theEmptyStream;
        matchresult = cframe;
        // The callback stores `exp`, `env` and `globals` as state and receives each frame as `arg`
        // in `call` case 2.
        return matchresult.flatmap(new GenericInternalFunction(this, 2, exp, env, globals));
    }

    /// <summary>
    /// Adds the `m124524` binding to the frame before the test runs, so the test environment can
    /// look that variable up.
    /// </summary>
    public Flowable EvaluateAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return ProcessMatchResult(this.AddExpressionBinding(exp, cframe, env, globals), env, globals);
    }

    /// <summary>
    /// Runs the test in `env` extended with the frame and keeps the frame only where the test is
    /// not FALSE. A singleton result is compared directly with `Globals.FALSE`. A longer stream is
    /// flat-mapped through label 1, which yields the frame once for each non-FALSE value.
    /// </summary>
    public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals) {
        if (matchresult == KStream.theEmptyStream) return KStream.theEmptyStream;
        Flowable testresult = RunEnvironmentTest(env.adjoin((Frame) matchresult), globals);
        if (testresult == KStream.theEmptyStream) testresult = KStream.theEmptyStream;
        else if (testresult.isSingletonStream()) {
            if (testresult != Globals.FALSE) testresult = matchresult;
            else testresult = KStream.theEmptyStream;
        }
        else testresult = testresult.flatmap(new GenericInternalFunction(this, 1, matchresult));
        return testresult;
    }

    /// <summary>
    /// Applies `z1124489` to the values of `m124494` and `z1124509` only when the structural check
    /// on `m124510` passes. Otherwise it yields FALSE without calling it.
    /// </summary>
    public Flowable RunEnvironmentTest(Environment env, Globals globals) {
        return TestSubexpressions(env, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.z1124489).apply(env.lookupVariable(Symbols.m124494).crossCons(env.lookupVariable(Symbols.z1124509).crossCons(Compound.nil)), null, globals);
    }

    /// <summary>
    /// Only adds a binding and never fails, so `ProcessMatchResult` always receives a frame from
    /// here.
    /// </summary>
    public Flowable AddExpressionBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(Symbols.m124524, (Flowable) exp));
        return cframe;
    }

    /// <summary>
    /// Uses the head of the stream bound to `m124510` and a fresh empty frame. Any non-empty match
    /// counts as TRUE, and the bindings the match produced are discarded.
    /// </summary>
    public Flowable TestSubexpressions(Environment env, Globals globals) {
        Sexp exp = env.lookupVariable(Symbols.m124510).getHead();
        Flowable matchresult = null;
        Frame cframe = PairFrame.nil;
        if ((matchresult = this.MatchFunctorPattern(exp,cframe,env,globals)) != KStream.theEmptyStream) return Globals.TRUE;
        return Globals.FALSE;
    }

    /// <summary>
    /// Accepts an expression with the `m124564` functor whose argument list is non-empty, and whose
    /// first argument passes `MatchFunctorTail`. The remaining arguments are bound as a segment by
    /// `MatchWholeCompound` via label 0.
    /// </summary>
    public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124564)) != null) {
            return this.MatchSequence(((Compound) exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            // Callback label 0 carries the rest of the list (`exp.cdr`), so every frame from the
            // first element is extended with a segment holding the remaining elements.
            return this.MatchFunctorTail(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchWholeCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds `m124428` to a segment spanning from `exp` to the end of the list. `iseg` is not read.
    /// </summary>
    public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return cframe = cframe.addBinding(new Binding(Symbols.m124428, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Accepts an `m124544` functor form whose arguments pass `CheckEmptyTail`.
    /// </summary>
    public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124544)) != null) {
            return CheckEmptyTail(((Compound) exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Passes only for a one-element argument list whose element is `equalp` to
        // `FormPropertyAtoms.SizeTypeName`. For example, `(m124544 SizeTypeName)` matches, but
        // `(m124544)` and `(m124544 SizeTypeName z)` do not.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(FormPropertyAtoms.SizeTypeName))) return cframe;
        return KStream.theEmptyStream;
    }

    public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m124538)) != null) {
            return MatchCompoundTail(((Compound) exp).cdr,cframe,env,globals);
        }
        return KStream.theEmptyStream;
    }

    public Flowable MatchCompoundTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        return BindTailSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds `m124550` to the whole argument list as a segment. `iseg` is not read.
    /// </summary>
    public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        return cframe = cframe.addBinding(new Binding(Symbols.m124550, new SegmentAtom(exp, Compound.nil)));
    }

    /// <summary>
    /// Builds `head(crossproduct, representation(pattern(m124540(m124524),
    /// bindings(ControlTypeName)), functor(ControlName)))` from environment variables, with the
    /// innermost calls evaluated first. `crossCons` joins each value onto the argument list of the
    /// next call.
    /// </summary>
    public Flowable BuildTemplateQuery(Environment env, Globals globals) {
        Flowable head = env.lookupVariable(Symbols.z1124515);
        Flowable crossproduct = env.lookupVariable(Symbols.m124494);
        Flowable representation = env.lookupVariable(Symbols.m124538);
        Flowable pattern = env.lookupVariable(Symbols.z1124539);
        Flowable result = env.lookupVariable(Symbols.m124540).apply(env.lookupVariable(Symbols.m124524).crossCons(Compound.nil), null, globals);
        Flowable bindings = env.lookupVariable(Symbols.z1124541);
        // The one-element list is created on first use and stored in
        // `FormPropertyAtoms.CachedCompound25`, so later calls pass the same `Compound` object.
        Compound literal_cons_arg1 = FormPropertyAtoms.CachedCompound25 == null ? FormPropertyAtoms.CachedCompound25 = new Compound(FormPropertyAtoms.ControlTypeName, Compound.nil) : FormPropertyAtoms.CachedCompound25;
        Flowable literal_apply_result1 = bindings.apply(literal_cons_arg1, null, globals);
        Flowable literal_cons_result1 = literal_apply_result1.crossCons(Compound.nil);
        Flowable literal_cons_result2 = result.crossCons(literal_cons_result1);
        Flowable application = pattern.apply(literal_cons_result2, null, globals);
        Flowable functor = env.lookupVariable(Symbols.m124544);
        Compound literal_cons_arg2 = FormPropertyAtoms.CachedCompound24 == null ? FormPropertyAtoms.CachedCompound24 = new Compound(FormPropertyAtoms.ControlName, Compound.nil) : FormPropertyAtoms.CachedCompound24;
        Flowable literal_apply_result2 = functor.apply(literal_cons_arg2, null, globals);
        Flowable literal_cons_result3 = literal_apply_result2.crossCons(Compound.nil);
        Flowable literal_cons_result4 = application.crossCons(literal_cons_result3);
        Flowable literal_apply_result3 = representation.apply(literal_cons_result4, null, globals);
        Flowable literal_cons_result5 = literal_apply_result3.crossCons(Compound.nil);
        Flowable literal_cons_result6 = crossproduct.crossCons(literal_cons_result5);
        Flowable application_result1 = head.apply(literal_cons_result6, null, globals);
        return application_result1;
    }

    /// <summary>
    /// Accepts exactly two arguments, binding the first to `m124494` and the second to `m124524`.
    /// Any other length gives the empty stream.
    /// </summary>
    public Flowable ParseTwoArguments(Compound exp, Environment env, Globals globals) {
        Frame frame = PairFrame.nil;
        if (exp.Length() == 2) {
            frame = frame.addBinding(new Binding(Symbols.m124494, (Flowable) exp.car));
            exp = exp.cdr;
            frame = frame.addBinding(new Binding(Symbols.m124524, (Flowable) exp.car));
            exp = exp.cdr;
            return frame;
        }
        return KStream.theEmptyStream;
    }

    /// <summary>
    /// Each statement is forced with `forceAllSolutions` before the next runs. The order matters:
    /// `z1124517` must exist before `DefineEqualityRule` and the later definitions read it.
    /// `DefineEqualityRule` may replace `z1124509` before `m124526` and `m124528` are computed from
    /// it.
    /// </summary>
    public Flowable DefineQueryRules(Environment env, Globals globals) {
        env.defineVariable(Symbols.z1124517, MUtils.the_sexecuting(Symbols.m124518, env.lookupVariable(Symbols.z1124493)).apply(env.lookupVariable(Symbols.m124494).crossCons(Compound.nil), null, globals)).forceAllSolutions();
        (env.lookupVariable(Symbols.z1124525).apply(env.lookupVariable(Symbols.m124494).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : DefineEqualityRule(env,globals)).forceAllSolutions();
        env.defineVariable(Symbols.m124526, env.lookupVariable(Symbols.z1124527).apply(env.lookupVariable(Symbols.z1124517).crossCons(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.z1124509).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
        env.defineVariable(Symbols.m124528, env.lookupVariable(Symbols.z1124529).apply(env.lookupVariable(Symbols.z1124517).crossCons(env.lookupVariable(Symbols.z1124509).crossCons(env.lookupVariable(Symbols.m124510).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
        // `z1124417` starts as `m124530` of the two values just defined, and is what this method
        // returns.
        env.defineVariable(Symbols.z1124417, env.lookupVariable(Symbols.m124530).apply(env.lookupVariable(Symbols.m124526).crossCons(env.lookupVariable(Symbols.m124528).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
        (env.lookupVariable(Symbols.m124534).apply(env.lookupVariable(Symbols.z1124511).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? env.setVariable(Symbols.z1124417, env.lookupVariable(Symbols.z1124531).apply(env.lookupVariable(Symbols.m124488).apply((FormPropertyAtoms.CachedCompound27 == null ? FormPropertyAtoms.CachedCompound27 = new Compound(Globals.TRUE, Compound.nil) : FormPropertyAtoms.CachedCompound27), null, globals).crossCons(env.lookupVariable(Symbols.z1124417).crossCons(env.lookupVariable(Symbols.m124488).apply((FormPropertyAtoms.CachedCompound26 == null ? FormPropertyAtoms.CachedCompound26 = new Compound(Globals.FALSE, Compound.nil) : FormPropertyAtoms.CachedCompound26), null, globals).crossCons(Compound.nil))), null, globals)) : Globals.TRUE).forceAllSolutions();
        return env.lookupVariable(Symbols.z1124417);
    }

    /// <summary>
    /// Defines `m124520` from a `z1124521` call that combines `m124522(z1124517, DotName,
    /// z1124509)` with the values of `m124494`, `z1124517`, `m124524` and `z1124509`.
    /// </summary>
    public Flowable DefineEqualityRule(Environment env, Globals globals) {
        env.defineVariable(Symbols.m124520, env.lookupVariable(Symbols.z1124521).apply(env.lookupVariable(Symbols.m124522).apply(env.lookupVariable(Symbols.z1124517).crossCons(FormPropertyAtoms.DotName.crossCons(env.lookupVariable(Symbols.z1124509).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.m124494).crossCons(env.lookupVariable(Symbols.z1124517).crossCons(env.lookupVariable(Symbols.m124524).crossCons(env.lookupVariable(Symbols.z1124509).crossCons(Compound.nil))))), null, globals)).forceAllSolutions();
        // The test is TRUE only when `z1124495` applied to `m124520` has a FALSE head.
        Flowable test = env.lookupVariable(Symbols.z1124495).apply(env.lookupVariable(Symbols.m124520).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
        // Only in that case does `m124520` become the new value of `z1124509`. Otherwise TRUE is
        // returned and nothing changes.
        return test.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.z1124509, env.lookupVariable(Symbols.m124520));
    }

    public Flowable GetDefaultResult(Environment env, Globals globals) {
        return FormPropertyAtoms.EmptyString;
    }
    /// <summary>
    /// Selects the body `apply` runs. It is copied by `getcopy` and set only by the constructor.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// Resumes work deferred through `GenericInternalFunction`. `label` selects the continuation,
    /// `state` holds the values saved when it was created, and `arg` is one element of the stream
    /// being flat-mapped.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable retVal = null;

      switch (label) {
        case 0: {
            retVal = MatchWholeCompound((Compound) state[0], (Frame) arg, (Environment) state[1],  (Globals) state[2]);
            break;
          }
        // Label 1 state holds the frame saved by `ProcessMatchResult`, which is returned for every
        // test value that is not FALSE.
        case 1: {
            if (arg != Globals.FALSE) retVal = (Flowable) state[0];
            else return KStream.theEmptyStream;
            break;
          }
        case 2: {
            retVal =EvaluateAndMatch((Sexp) state[0], (Frame) arg, (Environment) state[1],  (Globals) state[2]);
            break;
          }
        // Label 3 saves only `globals`. The environment comes from the closure's own `env`,
        // extended with the head of each frame. The extended environment is also stored in the
        // static `InternalFunction.addjoinresult` before it is used.
        case 3: {
            InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
            retVal = BuildTemplateQuery(InternalFunction.addjoinresult,  (Globals) state[0]);
            break;
          }
      }
      return retVal;
    }



    /// <summary>
    /// `globals` is accepted but not stored. The closure keeps only `env`, through the base
    /// constructor, and the id.
    /// </summary>
    public GoalClosure( int cid, Environment env, Globals globals ) : base (env) {
        closureid = cid;
    }

    /// <summary>
    /// `a` records the binding outcome, and `result` records the body's value. When `a` is the
    /// empty stream, the shared block at the end sets the result instead.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
        Flowable result = null;
        Flowable a = null;
        switch (closureid) {
          // Only an empty argument list matches. `GetDefaultResult` then returns
          // `FormPropertyAtoms.EmptyString`.
          case 0: {
              if (args == Compound.nil) {
                a = PairFrame.nil;
                result = GetDefaultResult(env.adjoin((Frame) a.getHead()), globals);
              }
              else {
                a = KStream.theEmptyStream;
              }
              break;
          }
          case 1: {
              a = ParseTwoArguments(args, env, globals);
              if (a != KStream.theEmptyStream) {
                result = DefineQueryRules(env.adjoin((Frame) a.getHead()), globals);
              }
              break;
          }
          case 2: {
              a = BindSingleArgument(args, env, globals);
              if (a != KStream.theEmptyStream) {
                // When `exp` is `z1124441`, every frame in `a` is processed lazily through label
                // 3. Otherwise only the first frame (`getHead`) is used, and the query is built
                // directly.
                if (exp != Symbols.z1124441) {
                  result = BuildTemplateQuery(env.adjoin((Frame) a.getHead()), globals);
                }
                else {
                  result =a.flatmap(new GenericInternalFunction(this, 3, globals));
                }
              }
              break;
          }
          default: {
              break;
          }
        }
        // On a failed bind, `z1124441` yields the empty stream and any other symbol is returned
        // unchanged. Any other non-symbol expression raises `OutOfTheLanguageException`.
        if (a == KStream.theEmptyStream) {
          if (exp == Symbols.z1124441) result = KStream.theEmptyStream;
          else if (exp is SymbolAtom) result = exp;
          else throw new OutOfTheLanguageException(exp);
        }

      return result;
    }

    /// <summary>
    /// Makes a closure with the same id over a different environment. Passing null for `globals`
    /// has no effect because the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new GoalClosure(this.closureid, env, null);
    }
  }
}
