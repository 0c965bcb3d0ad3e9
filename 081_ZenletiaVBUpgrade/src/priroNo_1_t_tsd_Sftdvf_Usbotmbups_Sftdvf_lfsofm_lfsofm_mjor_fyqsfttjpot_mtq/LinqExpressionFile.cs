/*
 * Registers a pattern type under the `:=>` functor that splits a list into a leading segment and a
 * trailing pair. LinqExpressionFile.initialize calls Define, and the constructor also binds the
 * type under r-linq-expression. MatchSegment tries MatchDelegate on each suffix in turn, and each
 * hit is interleaved with a promise that resumes the search one element later through call label
 * 0.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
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



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_mjor_fyqsfttjpot_mtq {
  [Serializable]
  public class LinqExpressionType : TypeConstructor {
    public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
      return env.defineVariable(functor, new LinqExpressionType(env, globals));
    }
    
    /// <summary>
    /// The IsInitialized guard keeps the three methods from being defined again; dispatch ids 0, 1
    /// and 2 go to expression-type, sql-printl and res-to.
    /// </summary>
    public override void execbody(Environment env, Globals globals) {
      if (!env.IsInitialized()) {
        env.defineMethod(KeywordSymbols.ExpressionType, new DispatchClosure(0, env, globals));
        env.defineMethod(KeywordSymbols.SqlPrintl, new DispatchClosure(1, env, globals));
        env.defineMethod(KeywordSymbols.ResTo, new DispatchClosure(2, env, globals));
      }
    }
    
    public override Flowable match(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      return MatchSegment(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Each pass binds prev-comments to the elements from iseg up to exp and asks MatchDelegate
    /// about the suffix; for (a b c d) the hit is prev-comments (a b), delegate-args c,
    /// delegate-stats d.
    /// </summary>
    public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      // The segment object is bound once and its end is moved by setEnd as exp advances, so the
      // binding covers the elements skipped so far.
      cframe = cframe.addBinding(new Binding(KeywordSymbols.PrevComments, segment));
      while ((object) exp != (object) Compound.nil) {
        if ((object) (result = MatchDelegate(exp, cframe, env, globals)) != (object) KStream.theEmptyStream) {
          // Returning the first hit with a deferred retry from exp.cdr and the untouched
          // startFrame keeps later splits available without computing them up front.
          return result.interleave(new GenericPromise(((DelayedCallInterface) this), 0, new object[]{exp, iseg, startFrame, env, globals}));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      // After the walk, the empty suffix gets one last try, with prev-comments covering the whole
      // list.
      return MatchDelegate(exp, cframe, env, globals);
    }
    
    public Flowable MatchDelegate(Compound exp, Frame cframe, Environment env, Globals globals) {
      // Only a suffix of exactly two elements matches: the first goes to delegate-args, the second
      // to delegate-stats; any other length gives the empty stream.
      if (exp.Length() == 2){
        cframe = cframe.addBinding(new Binding(KeywordSymbols.DelegateArgs, exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(KeywordSymbols.DelegateStats, exp.car));
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = null;
      switch (label) {
      case 0: result = MatchSegment(((Compound) state[0]).cdr, ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4])); break;
      }
      return result;
    }
    
    /// <summary>
    /// The `:=&gt;` functor goes to the base constructor, and the instance also binds itself as
    /// r-linq-expression in the given environment.
    /// </summary>
    public LinqExpressionType(Environment e, Globals g) : base(KeywordSymbols.Arrow) {
      env = e;
      globals = g;
      type = KeywordSymbols.RLinqExpression;
      e.defineVariable(KeywordSymbols.RLinqExpression, this);
    }
  }
  
  [Serializable]
  public partial class KeywordSymbols {
    public static SymbolAtom RLinqExpression = SymbolTable.getSymbol("r-linq-expression");
    public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom Arrow = SymbolTable.getSymbol(":=>");
    public static SymbolAtom ArrowChain = SymbolTable.getSymbol(":=>->");
    public static SymbolAtom ResTo = SymbolTable.getSymbol("res-to");
    public static SymbolAtom SqlPrintl = SymbolTable.getSymbol("sql-printl");
    public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");
    public static SymbolAtom ExpressionType = SymbolTable.getSymbol("expression-type");
    public static SymbolAtom PrevComments = SymbolTable.getSymbol("prev-comments");
    public static SymbolAtom DelegateStats = SymbolTable.getSymbol("delegate-stats");
    public static SymbolAtom DelegateArgs = SymbolTable.getSymbol("delegate-args");
  }
  
  [Serializable]
  public partial class ArrowLiterals {
    public static StringAtom Arrow = new StringAtom("=>");
  }
  
  [Serializable]
  public class LinqExpressionFile : FileBase {
    /// <summary>
    /// forceAllSolutions drives the lazy result of Define so the binding is made before 1 is
    /// returned.
    /// </summary>
    public int initialize(Environment env, Globals globals) {
      LinqExpressionType.Define(KeywordSymbols.Arrow, env, globals).forceAllSolutions();
      return 1;
    }
  }

}
