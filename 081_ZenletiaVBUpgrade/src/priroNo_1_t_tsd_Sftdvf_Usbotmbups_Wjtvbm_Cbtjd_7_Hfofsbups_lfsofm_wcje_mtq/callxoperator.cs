/*
 * Defines a closure atom whose apply runs one of four evaluation steps, chosen by closureid,
 * against the closure's captured environment. With id 0 it evaluates a single argument x through
 * eval. With id 2 it evaluates x through eval-depth-first. With id 3 it applies %id to the VBApp
 * string when given no arguments. With id 1 it splits a single compound argument into functor,
 * rest and original-structure bindings, maps the rest through an id-2 closure with map-segment,
 * then applies the evaluated functor to the mapped list. Stream continuations come back into call
 * with a numeric label, and steps pass data to each other through the environment variables named
 * in KnownSymbols.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcje_mtq
{
 using System;
 [System.SerializableAttribute()]
 public class EvaluationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  { 
  /// <summary>
  /// Selects the branch apply runs: 0, 1, 2 or 3. Any other value runs no branch, so __envresult
  /// stays null, the fallback is skipped and apply returns null.
  /// </summary>
  public System.Int32 closureid = 0;
  /// <summary>
  /// The captured environment goes to the base ClosureAtom and is read below as env. The globals
  /// argument is not stored, so every method gets globals from its own caller.
  /// </summary>
  public EvaluationClosure(System.Int32 cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)           :base (env)        {  closureid = cid;  }
  /// <summary>
  /// Keeps closureid but rebinds to the given environment, so a copy runs the same step against
  /// different bindings.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
          {
            return new EvaluationClosure(closureid, env, null);
          }
  /// <summary>
  /// Continuation entry used by GenericInternalFunction: label picks the step and state carries the
  /// extra arguments given when that function was built. Any label other than 0 or 1 returns null.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(System.Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
          {
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
          switch (label)
            {
            case 1:
              // arg is a solution from the stream being flat-mapped; its head frame is joined onto
              // the closure's environment. The result is also written to a static field of
              // InternalFunction, so the last joined environment is visible there, shared across
              // all closures.
              Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
__result = 
              ExpandMapSegment(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
              break;
            case 0:
__result = 
              BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
              break;
            }
            return __result;
            }
  /// <summary>
  /// Only one block below runs, because closureid never changes. Each block sets __envresult to a
  /// frame when the arguments match, or to the empty stream when they don't. A failed match falls
  /// through to the check after the blocks.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
          {
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
           Zenletia.Kablok.Runtime.evaluator.streams.Flowable __envresult = null;
            //from closure call operator got env.
          if (closureid == 2)
            {
              // Matches only a one-element argument list; the frame binds x to that element.
              __envresult = CreateSingleXFrame(args, env, globals);
            if (__envresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
__result = 
              EvalDepthFirstOfX(env.adjoin   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__envresult.getHead()), globals);
            }}
            //from if
          if (closureid == 3)
            {
            //IF CONDITION
            //if got env.isempty
            if (args == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
              // An empty argument list gets an empty frame, so the adjoined environment adds no
              // bindings.
              __envresult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
__result = 
              ApplyToVbApp(env.adjoin   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__envresult.getHead()), globals);
            }else { __envresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
            }
            //from letstar
          if (closureid == 1)
            {
              // Yields one frame per way the single argument decomposes, each carrying functor,
              // rest and original-structure, or the empty stream if there isn't exactly one
              // argument or the check rejects it.
              __envresult = EvalSingleArgument(args, env, globals);
            if (__envresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
            //at forall
            if (exp != KnownSymbols.CallXOperatorSymbol)
            {
// Outside the callxoperator context only the head (first) solution frame is used.
__result = 
              ExpandMapSegment(env.adjoin   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__envresult.getHead()), globals);
            }else {

// When exp is the callxoperator symbol, every solution frame is expanded: flatmap routes each
// through call label 1, which adjoins it and runs ExpandMapSegment.
__result = __envresult.flatmap   (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, globals));
            }}}
            //from closure call operator got env.
          if (closureid == 0)
            {
              // Same one-argument match as closureid 2; the frame binds x for EvaluateResult.
              __envresult = CreateSingleXFrameCopy(args, env, globals);
            if (__envresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
__result = 
              EvaluateResult(env.adjoin   ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)__envresult.getHead()), globals);
            }}
            // Fallback when the arguments did not match. For example, closureid 2 given (a b) gets
            // the empty stream from CreateSingleXFrame: under callxoperator the empty stream is
            // returned, a different symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if ((__envresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
             {
            // Both checks compare with ==, so only the exact atom object held in
            // KnownSymbols.CallXOperatorSymbol takes this path.
            if ((exp == KnownSymbols.CallXOperatorSymbol))
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            else
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
              return exp;
            else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
             }
            // Null when closureid matched no block.
            return __result;
            }
  //generating body
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToVbApp(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The %id function must already be bound in the environment or an enclosing one, since
// lookupVariable is used without a fallback.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable idFunction = env.lookupVariable(KnownSymbols.IdSymbol);
// The one-element argument list (VBApp) is built on first use and kept in a static field, so later
// calls reuse the same Compound.
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound vbAppArgs = KnownStrings.CachedVbAppCompound;
if (vbAppArgs == null) {
vbAppArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)KnownStrings.VbAppText, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
KnownStrings.CachedVbAppCompound = vbAppArgs;
}
// Result is whatever %id returns for the VBApp string; no continuation expression is passed.
return idFunction.apply(vbAppArgs,null,globals);
}
/// <summary>
/// Succeeds only for exactly one argument: the test is true when exp is non-empty and its cdr is
/// nil. For (e) it processes e with an empty starting frame; for () or (e f) it returns the empty
/// stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame __result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
    return EvalAndFlatMap(exp.car, __result, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalAndFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.streams.Flowable __result = null;
__result = CheckAndEvalCompound(exp, cframe, env, globals);
// The exp captured here is this method's parameter, not the value returned by the check, so
// original-structure is bound to the expression as it was before wfeCheckExpression.
return __result.flatmap (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0, exp,env,globals));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Adds original-structure to the frame from the decomposition, so later steps can still reach the
// whole expression next to functor and rest.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.OriginalStructureSymbol,exp));
return cframe;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvalCompound(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// wfeCheckExpression returns the expression to use, or null to reject it. Null ends this path with
// the empty stream; otherwise the result is cast to Compound, so a non-compound result would
// throw.
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
    return BindFunctorAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Splits a compound into head and tail. For (f a b), functor is bound to f and rest to a segment
/// over (a b). The empty compound yields the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FunctorSymbol,exp.car));
exp = exp.cdr;
} else
    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
// The tail is passed twice; BindRestSegment uses only the first argument.
return BindRestSegment(exp, exp, cframe, env, globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// The rest binding wraps the whole tail in a SegmentAtom ending at nil. The updated frame is
// returned as the Flowable result, as a single solution.
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
}
/// <summary>
/// Expects functor, rest and the lookups for map-segment and eval to resolve in env. new-rest must
/// be defined before the second step reads it, so the two definitions can't be reordered.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandMapSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// map-segment receives (closure rest), where the closure has closureid 2, so each element of rest
// gets evaluated depth-first. Its result is stored as new-rest, and forceAllSolutions is then
// called on what defineVariable returns.
env.defineVariable(KnownSymbols.NewRestSymbol,
env.lookupVariable(KnownSymbols.MapSegmentSymbol).apply(new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcje_mtq.EvaluationClosure(2, env, globals).crossCons(env.lookupVariable(KnownSymbols.RestSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
// eval is applied to (functor optimized-env), and the resulting function is applied to new-rest
// appended to nil as its argument list. The outcome is stored as result, then forced like
// new-rest.
env.defineVariable(KnownSymbols.ResultSymbol,env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(KnownSymbols.NewRestSymbol).crossAppend((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions();
// Returns the value just bound, read back from env rather than from the forced expression.
return env.lookupVariable(KnownSymbols.ResultSymbol);
}
/// <summary>
/// Same one-element test as CreateSingleXFrameCopy, written without negation: for (e) it returns a
/// frame with x bound to e; otherwise it returns the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSingleXFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame __result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
__result = __result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol,exp.car));
return __result;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstOfX(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Builds the one-element list (x) and applies eval-depth-first to it. Unlike EvaluateResult, it
// passes no environment and does not force solutions.
return env.lookupVariable(KnownSymbols.EvalDepthFirstSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateSingleXFrameCopy(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
Zenletia.Kablok.Runtime.evaluator.environments.Frame __result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Succeeds only when exp has exactly one element.
if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
__result = __result.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XSymbol,exp.car));
return __result;
} else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
// Evaluates x in the optimized form of env by applying eval to (x optimized-env), binds result,
// then calls forceAllSolutions on what defineVariable returns.
env.defineVariable(KnownSymbols.ResultSymbol,env.lookupVariable(KnownSymbols.EvalSymbol).apply(env.lookupVariable(KnownSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals)).forceAllSolutions();
return env.lookupVariable(KnownSymbols.ResultSymbol);
}
  }
 /// <summary>
 /// Shared static SymbolAtoms obtained from SymbolTable.getSymbol. The group from callxoperator
 /// down names the environment variables and functions that EvaluationClosure binds and looks up.
 /// Static fields are not part of serialized instance state.
 /// </summary>
 [System.SerializableAttribute()]
 public class KnownSymbols
 {
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WindowStateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+windowstate->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNormalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+vbnormal->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbMinimizedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+vbminimized->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbMaximizedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+vbmaximized->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbHourglassSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+vbhourglass->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCrlfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+vbcrlf->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbCriticalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+vbcritical->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScreenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+screen->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variant");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+now->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HwndSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+hwnd->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vbid+app->");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
  /// <summary>
  /// apply compares its exp argument to this field with == to choose both the expansion mode for
  /// closureid 1 and the fallback result.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
 }
 /// <summary>
 /// Shared static StringAtom constants plus Compound cache slots. Every cache slot starts as null.
 /// </summary>
 [System.SerializableAttribute()]
 public class KnownStrings
 {
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetWindowStateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getWindowState");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NormalText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NORMAL");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MinimizedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MINIMIZED");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MaximizedText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MAXIMIZED");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormWindowStateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormWindowState");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WaitText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WAIT");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Control");
  /// <summary>
  /// The C# literal holds a backslash, r, backslash, n as four characters, not an actual line
  /// break.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NewLineText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\r\\n");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IconWarningText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ICONWARNING");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MessageBoxText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MessageBox");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbScreenText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("vbScreen");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetDateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getDate");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantDateText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Variant.VariantDate");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetHandleText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("getHandle");
  /// <summary>
  /// Wrapped into CachedVbAppCompound as the sole argument that ApplyToVbApp passes to %id.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbAppText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VBApp");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound1 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound2 = null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound3 = null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound4 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound5 = null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound6 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound7 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound8 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound9 = null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 =  null;
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
  /// <summary>
  /// Stays null until the first ApplyToVbApp call builds (VBApp) and stores it here; later calls
  /// reuse it.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedVbAppCompound =  null;
 }
}
