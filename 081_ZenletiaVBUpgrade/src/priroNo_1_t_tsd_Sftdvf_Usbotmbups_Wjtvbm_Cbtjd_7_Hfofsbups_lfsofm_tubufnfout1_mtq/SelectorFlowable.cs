/*
 * Implements four interpreter closures in one class, and closureid selects which one runs. The
 * closures evaluate a single argument, evaluate a compound by its functor and rest, evaluate
 * depth-first, or build a change-directory call expression. Each apply path first matches the
 * argument list into a Frame of bindings, then runs the body in the closure's environment extended
 * with that frame. Structure evaluation maps a closure with id 2 over the rest of the expression,
 * so each argument passes through eval-depth-first before the functor is applied. Symbols used as
 * variable names are interned in GlobalNames, and the change-directory argument list is cached in
 * ListConstants on first use.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout1_mtq {
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime;
  
  [System.Serializable()]
  public class SelectorFlowable : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Accepts exactly one argument and binds it to dir in a fresh frame; for example ("x") yields
    /// a frame with dir bound, while () or two arguments yield the empty stream, which apply treats
    /// as no match.
    /// </summary>
    public Flowable MatchChangeDirectoryArgs(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (((exp!=Compound.nil && exp.cdr==Compound.nil))==true) {
        cframe = cframe.addBinding(new Binding(GlobalNames.DirSymbol, (Flowable)exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      };
    }
    public Flowable BuildChangeDirectoryCall(Environment env, Globals globals) {
      // The argument list is built once on first call and reused by every later call, so
      // ListConstants.ChgDirArguments stays null until this closure first runs.
      if (ListConstants.ChgDirArguments==null) {
        ListConstants.ChgDirArguments = new Compound(ListConstants.RbbxString, new Compound(ListConstants.ChgDirString, Compound.nil));
      };
      // Builds, inside out, (segment ((%call (%dot "RBBX" "chgDir") (%param dir))) ) and returns
      // whatever the segment function yields. The bound dir value is passed to %param.
      return env.lookupVariable(GlobalNames.SegmentSymbol).apply(env.lookupVariable(GlobalNames.CallSymbol).apply(env.lookupVariable(GlobalNames.DotSymbol).apply(ListConstants.ChgDirArguments, (Flowable)null, globals).crossCons((Flowable)env.lookupVariable(GlobalNames.ParamSymbol).apply(env.lookupVariable(GlobalNames.DirSymbol).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals);
    }
    /// <summary>
    /// Same single-argument check as the other matchers, but the frame comes from matching the
    /// argument's structure rather than from a plain binding.
    /// </summary>
    public Flowable MatchStructureArgs(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (((exp!=Compound.nil && exp.cdr==Compound.nil))==true) {
        return MatchOriginalStructure(exp.car, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      };
    }
    /// <summary>
    /// Matches the compound first, then flatmaps each resulting frame through call label 0, which
    /// adds original-structure; the state array order exp, env, globals must match what call reads
    /// for that label.
    /// </summary>
    public Flowable MatchOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable res = null;

      res = MatchCompound(exp, cframe, env, globals);
      return res.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
    }
    public Flowable BindOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Adds original-structure bound to the whole matched expression, so the unsplit form sits
      // next to the functor and rest bindings.
      cframe = cframe.addBinding(new Binding(GlobalNames.OriginalStructureSymbol, (Flowable)exp));
      return cframe;
    }
    /// <summary>
    /// WfeHelper.wfeCheckExpression returning null gives the empty stream; otherwise its returned
    /// value replaces exp and is cast to Compound.
    /// </summary>
    public Flowable MatchCompound(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeCheckExpression(exp))!=null) {
        return MatchFunctor((Compound)exp, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      };
    }
    /// <summary>
    /// Binds functor to the head of the list and moves exp to its tail; a nil list cannot be split
    /// and gives the empty stream. For (f a b), functor is f and the tail is (a b).
    /// </summary>
    public Flowable MatchFunctor(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp!=Compound.nil))==true) {
        cframe = cframe.addBinding(new Binding(GlobalNames.FunctorSymbol, (Flowable)exp.car));
        exp = exp.cdr;
      } else {
        return KStream.theEmptyStream;
      };
      return MatchRest(exp, exp, cframe, env, globals);
    }
    public Flowable MatchRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // Binds rest to a SegmentAtom over the remaining elements, with nil as its second part; for
      // (f a b) that segment covers a and b.
      cframe = cframe.addBinding(new Binding(GlobalNames.RestSymbol, (Flowable)new SegmentAtom((Compound)exp, (Compound)Compound.nil)));
      return cframe;
    }
    /// <summary>
    /// Requires functor and rest to be bound in env. Defines new-rest as map-segment applied to a
    /// fresh closure with id 2 and the rest segment, then evaluates functor with eval against
    /// env.optimize() and applies that value to new-rest.
    /// </summary>
    public Flowable EvaluateStructure(Environment env, Globals globals) {
      env.defineVariable(GlobalNames.NewRestSymbol, env.lookupVariable(GlobalNames.MapSegmentSymbol).apply(new SelectorFlowable(2, env, globals).crossCons(env.lookupVariable(GlobalNames.RestSymbol).crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
      // crossAppend with nil turns new-rest into the argument list for the evaluated functor; the
      // value is stored as result and forced before the lookup below reads it.
      env.defineVariable(GlobalNames.ResultSymbol, env.lookupVariable(GlobalNames.EvalSymbol).apply(env.lookupVariable(GlobalNames.FunctorSymbol).crossCons(env.optimize().crossCons(Compound.nil)), (Flowable)null, globals).apply(env.lookupVariable(GlobalNames.NewRestSymbol).crossAppend(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
      return (env.lookupVariable(GlobalNames.ResultSymbol));
    }
    /// <summary>
    /// Binds the single argument to x; any other argument count gives the empty stream.
    /// </summary>
    public Flowable MatchDepthFirstArgs(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (((exp!=Compound.nil && exp.cdr==Compound.nil))==true) {
        cframe = cframe.addBinding(new Binding(GlobalNames.XSymbol, (Flowable)exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      };
    }
    /// <summary>
    /// Passes the bound x as the only argument to whatever eval-depth-first is bound to in env.
    /// </summary>
    public Flowable EvaluateDepthFirst(Environment env, Globals globals) {
      return env.lookupVariable(GlobalNames.EvalDepthFirstSymbol).apply(env.lookupVariable(GlobalNames.XSymbol).crossCons(Compound.nil), (Flowable)null, globals);
    }
    public Flowable MatchEvalArgs(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (((exp!=Compound.nil && exp.cdr==Compound.nil))==true) {
        cframe = cframe.addBinding(new Binding(GlobalNames.XSymbol, (Flowable)exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      };
    }
    /// <summary>
    /// Evaluates x with eval, passing env.optimize() as the environment argument, and returns the
    /// stored result variable after forcing all its solutions.
    /// </summary>
    public Flowable EvaluateArgument(Environment env, Globals globals) {
      env.defineVariable(GlobalNames.ResultSymbol, env.lookupVariable(GlobalNames.EvalSymbol).apply(env.lookupVariable(GlobalNames.XSymbol).crossCons(env.optimize().crossCons(Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
      return (env.lookupVariable(GlobalNames.ResultSymbol));
    }
    /// <summary>
    /// Continuation entry for GenericInternalFunction: label 0 comes from MatchOriginalStructure
    /// and label 1 from the callxoperator path in apply; any other label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable res = null;
      switch (label) {
        case 1:
          // The adjoined environment goes through the static InternalFunction.addjoinresult, so
          // that field is shared across closures and is overwritten on each call with label 1.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          res = EvaluateStructure(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 0:
          res = BindOriginalStructure((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
          break;
      }
      return res;
    }
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not kept; only env is passed to the base closure.
    /// </summary>
    public SelectorFlowable(int cid, Environment env, Globals globals) : base(env) {
      this.closureid = cid;
    }
    /// <summary>
    /// Dispatches on closureid to one matcher and one body; a non-empty match runs the body in env
    /// extended by the first frame of the match stream.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable res = null;
      Flowable binding = null;
      switch (closureid) {
        case 2:
          binding = MatchDepthFirstArgs(args, env, globals);
          if (((binding!=KStream.theEmptyStream))==true) {
            res = EvaluateDepthFirst(env.adjoin((Frame)binding.getHead()), globals);
          };
          break;
        case 3:
          binding = MatchChangeDirectoryArgs(args, env, globals);
          if (((binding!=KStream.theEmptyStream))==true) {
            res = BuildChangeDirectoryCall(env.adjoin((Frame)binding.getHead()), globals);
          };
          break;
        case 1:
          binding = MatchStructureArgs(args, env, globals);
          if (((binding!=KStream.theEmptyStream))==true) {
            // When exp is callxoperator, every frame in the match stream is evaluated through call
            // label 1 and the results are flatmapped, instead of only the head frame.
            if (((exp!=GlobalNames.CallXOperatorSymbol))==true) {
              res = EvaluateStructure(env.adjoin((Frame)binding.getHead()), globals);
            } else {
              res = binding.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
            };
          };
          break;
        case 0:
          binding = MatchEvalArgs(args, env, globals);
          if (((binding!=KStream.theEmptyStream))==true) {
            res = EvaluateArgument(env.adjoin((Frame)binding.getHead()), globals);
          };
          break;
      };
      // No match: under callxoperator the empty stream reports failure to the caller, a symbol exp
      // is returned unchanged, and anything else raises OutOfTheLanguageException.
      if (((binding==KStream.theEmptyStream))==true) {
        if (((exp==GlobalNames.CallXOperatorSymbol))==true) {
          res = KStream.theEmptyStream;
        } else {
          if (((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))==true) {
            res = exp;
          } else {
            throw new OutOfTheLanguageException(exp);
          };
        };
      };
      return res;
    }
    /// <summary>
    /// The copy keeps closureid but binds the given env; globals is passed as null, which the
    /// constructor does not store.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {return new SelectorFlowable(closureid, env, null);}
  }
  
  [System.Serializable()]
  public partial class GlobalNames {
    /// <summary>
    /// Interned symbols fetched once through SymbolTable.getSymbol when the type initializes; the
    /// closures use them as variable and function names in env.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DirSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"dir");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"%param");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"%dot");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"%call");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeDirectorySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@":io+file+changedirectory->");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"callxoperator");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"original-structure");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"functor");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"map-segment");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"new-rest");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"x");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"eval");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"result");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"eval-depth-first");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(@"*deff-identation*");
  }
  
  [System.Serializable()]
  public partial class ListConstants {
    /// <summary>
    /// String atoms held as shared constant data for building call expressions.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChgDirString = new StringAtom(@"chgDir");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RbbxString = new StringAtom(@"RBBX");
    public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new StringAtom(@"");
    /// <summary>
    /// Starts null and is filled with the list ("RBBX" "chgDir") by BuildChangeDirectoryCall on its
    /// first run.
    /// </summary>
    public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ChgDirArguments = null;
  }
}
