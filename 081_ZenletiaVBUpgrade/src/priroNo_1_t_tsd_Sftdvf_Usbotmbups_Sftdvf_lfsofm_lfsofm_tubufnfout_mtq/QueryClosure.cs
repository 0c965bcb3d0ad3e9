/*
 * Defines a closure that picks, by closureid, one of four match-and-evaluate pairs, plus a type
 * constructor for special-mark structures. In QueryClosure.apply a Match method builds a frame
 * from the argument list, the first frame is adjoined to the closure's environment, and the paired
 * Eval method reads the bindings back by name. The call-x pair evaluates each rest element
 * depth-first through a nested closure with id 2 and applies the evaluated functor to the results.
 * QueryTypeConstructor splits a list into mark type and mark info.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout_mtq {
  [Serializable]
  public class QueryClosure : ClosureAtom {
    /// <summary>
    /// Picks the branch in apply: 0 evaluates a bare expression, 1 handles call-x, 2 evaluates
    /// depth-first, 3 returns the bound statements.
    /// </summary>
    public int closureid = 0;
    
    public Flowable MatchStatements(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      // Requires exactly one argument: (s) binds statements to s, while () or (s t) yield the
      // empty stream; MatchCallX and both bare-x matchers use the same rule.
      if ((object) exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
        cframe = cframe.addBinding(new Binding(ParserSymbols.Statements, exp.car));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvalStatements(Environment env, Globals globals) {
      return env.lookupVariable(ParserSymbols.Statements);
    }
    
    public Flowable MatchCallX(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((object) exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
        return MatchStructure(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable MatchStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable result = null;
      result = MatchExpression(exp, cframe, env, globals);
      // flatmap calls back through label 0 for each frame, adding original-structure bound to the
      // unsplit expression.
      return result.flatmap(new GenericInternalFunction(((DelayedCallInterface) this), 0, new object[]{exp, env, globals}));
    }
    
    public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(ParserSymbols.OriginalStructure, exp));
      return cframe;
    }
    
    public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // A null result from wfeCheckExpression rejects exp; a non-null result replaces exp and is
      // used as a compound.
      if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
        return MatchFunctor((Compound) exp, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The head becomes functor and matching continues on the tail, so (f a b) binds functor f
      // and rest (a b); the empty list gives no match.
      if ((object) exp != (object)Compound.nil){
        cframe = cframe.addBinding(new Binding(ParserSymbols.Functor, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return MatchRest(exp, exp, cframe, env, globals);
    }
    
    public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // Rest is a segment from exp to nil, so it takes every remaining element and this step never
      // fails.
      return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
    }
    
    /// <summary>
    /// First new-rest is bound to map-segment applied to a depth-first closure (id 2) and the rest;
    /// then eval of the functor in the optimized environment is applied to new-rest as the argument
    /// list. Each step is forced so its variable is defined before the next lookup.
    /// </summary>
    public Flowable EvalCallX(Environment env, Globals globals) {
      ((Sexp) env.defineVariable(ParserSymbols.NewRest, env.lookupVariable(ParserSymbols.MapSegment).apply(new QueryClosure(2, env, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(ParserSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
      return env.lookupVariable(ParserSymbols.Result);
    }
    
    public Flowable MatchBareXForDepthFirst(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((object) exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
        cframe = cframe.addBinding(new Binding(ParserSymbols.BareX, exp.car));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvalBareXDepthFirst(Environment env, Globals globals) {
      return env.lookupVariable(ParserSymbols.EvalDepthFirst).apply(env.lookupVariable(ParserSymbols.BareX).crossCons(Compound.nil), null, globals);
    }
    
    public Flowable MatchBareX(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((object) exp != (object)Compound.nil && (object)exp.cdr == (object)Compound.nil) {
        cframe = cframe.addBinding(new Binding(ParserSymbols.BareX, exp.car));
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    public Flowable EvalBareX(Environment env, Globals globals) {
      ((Sexp) env.defineVariable(ParserSymbols.Result, env.lookupVariable(ParserSymbols.Eval).apply(env.lookupVariable(ParserSymbols.BareX).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
      return env.lookupVariable(ParserSymbols.Result);
    }
    
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch (label) {
      // Label 1 serves the lazy call-x path: each frame is adjoined to the closure's own env, kept
      // in the shared InternalFunction.addjoinresult, and evaluated.
      case 1: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
        result = EvalCallX(InternalFunction.addjoinresult, ((Globals) state[0])); break;
      case 0: result = BindOriginalStructure(((Sexp) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2])); break;
      }
      return result;
    }
    
    public QueryClosure(int cid, Environment env, Globals globals) : base(env) {
      closureid = cid;
    }
    
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable result = null; 
      Flowable frames = null;
      switch (closureid) {
      case 2: frames = MatchBareXForDepthFirst(args, env, globals);
        if ((object) frames != (object) KStream.theEmptyStream) {
          result = EvalBareXDepthFirst(env.adjoin((Frame) frames.getHead()), globals);
        } break;
      case 3: frames = MatchStatements(args, env, globals);
        if ((object) frames != (object) KStream.theEmptyStream) {
          result = EvalStatements(env.adjoin((Frame) frames.getHead()), globals);
        } break;
      case 1: frames = MatchCallX(args, env, globals);
        if ((object) frames != (object) KStream.theEmptyStream) {
          // Unless exp is the call-x operator, only the first frame is evaluated; with it, every
          // frame is evaluated lazily through call label 1.
          if ((object) exp != (object)ParserSymbols.CallXOperator) {
            result = EvalCallX(env.adjoin((Frame) frames.getHead()), globals);
          } else {
            result = frames.flatmap(new GenericInternalFunction(((DelayedCallInterface) this), 1, new object[]{globals}));
          }
        } break;
      case 0: frames = MatchBareX(args, env, globals);
        if ((object) frames != (object) KStream.theEmptyStream) {
          result = EvalBareX(env.adjoin((Frame) frames.getHead()), globals);
        } break;
      }
      // When nothing matched, the call-x operator gets the empty stream, any other symbol is
      // returned as is, and anything else throws OutOfTheLanguageException.
      if ((object) frames == (object) KStream.theEmptyStream) {
        if ((object) exp == (object)ParserSymbols.CallXOperator) {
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
      // The constructor keeps only the id and the environment, so passing null globals drops
      // nothing.
      return new QueryClosure(closureid, env, null);
    }
  }
  
  /// <summary>
  /// Type constructor under the special-mark functor; its execbody defines nothing, and the
  /// constructor binds it as r-special-structure.
  /// </summary>
  [Serializable]
  public class QueryTypeConstructor : TypeConstructor {
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor, new QueryTypeConstructor(env, globals));
    }
    
    public override void execbody(Environment env, Globals globals) {
      if (!env.IsInitialized()) {
      }
    }
    
    public override Flowable match(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      // (m x y) binds mark-type m and mark-info (x y); an empty list yields the empty stream.
      if ((object) exp != (object) Compound.nil) {
        cframe = cframe.addBinding(new Binding(ParserSymbols.MarkType, exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      }
      return MatchMarkInfo(exp, exp, cframe, env, globals);
    }
    
    public Flowable MatchMarkInfo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      return cframe = cframe.addBinding(new Binding(ParserSymbols.MarkInfo, new SegmentAtom(exp, Compound.nil)));
    }
    
    public QueryTypeConstructor(Environment e, Globals g) : base(ParserSymbols.SpecialMark) {
      env = e;
      globals = g;
      type = ParserSymbols.RSpecialStructure;
      e.defineVariable(ParserSymbols.RSpecialStructure, this);
    }
  }

}
