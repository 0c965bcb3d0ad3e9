/*
 * Defines symbols, string atoms and a closure type that a rule engine uses to match s-expressions
 * and rewrite them. GoSubClosure is one closure class whose closureid selects one of four
 * behaviours in apply. Id 0 evaluates a single argument in an optimized environment. Id 1 splits a
 * compound into functor and rest, maps an id-2 closure over the rest with map-segment, and applies
 * the evaluated functor to the mapped list. Id 2 runs eval-depth-first on one argument, and id 3
 * prefixes "_GoSub_" to a label. Deferred steps over streams of frames come back through call,
 * keyed by the integer labels 0 and 1.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.ExtensibilityRules {

/// <summary>
/// Holds interned symbol atoms as static fields, so rule code can look up runtime variables and
/// compare operators without fetching names again. apply compares its exp argument to CallxOperator
/// with !=, so that branch works only if getSymbol returns the same atom instance for the same
/// name.
/// </summary>
[System.Serializable]
public class CommonSymbols {
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommandLineArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreProcessingPhase = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-processing-phase*");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-header");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelIdToReplace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-id-to-replace");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewBodyStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-body-statements");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInnerSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-inner-sub-decl");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgListMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InternalMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&internal");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-sub-decl");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceGosubLabelToSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-gosubed-label-to-sub-decl");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pretranslated");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceGosubToCalls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-gosub-to-calls");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObtainFirstGosubLabelId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obtain-first-gosub-label-id");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GosubMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&gosub");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VerifyGosubExistence = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("verify-for-gosub-existance?");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsReferencedByGoto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-referenced-by-goto");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements1");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements3");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GotoMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements2");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&return");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&label");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BodyStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body-statements");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label-id");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HasLabelWithReturn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-label-with-return");
  /// <summary>
  /// Variable name for the label that MakeLabelFrame binds and BuildGosubFunctionName reads.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LabelSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("label");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetGosubFunctionName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-gosub-function-name");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GosubToLocalFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*gosubtolocalfunction*");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
  /// <summary>
  /// Operator marker. When apply receives it as exp, id 1 maps over every matched frame, and a
  /// failed match yields an empty stream instead of an exception.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
  /// <summary>
  /// BindOriginalStructure binds this to the whole expression given to EvaluateAndFlatten, next to
  /// the functor and rest bindings.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
  /// <summary>
  /// rest holds a SegmentAtom over the arguments after the functor; MapSegmentsOverRest passes it
  /// to map-segment.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
  /// <summary>
  /// x is the single argument that BindFirstArgument and BindSecondArgument bind for ids 2 and 0.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
  /// <summary>
  /// MapSegmentsOverRest and OptimizeAndEvaluate define result in the adjoined environment, then
  /// read it back as their return value.
  /// </summary>
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
  public CommonSymbols() {}
}


/// <summary>
/// String atoms used when building names; GoSubPrefix is the first argument passed to string-append
/// in BuildGosubFunctionName.
/// </summary>
[System.Serializable]
public class StringConstants {
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GoSubPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_GoSub_");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
  public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DefaultCompound = null;
  public StringConstants() {}
}


/// <summary>
/// Closure atom whose behaviour is chosen by closureid, not by subclass. apply dispatches on that
/// id, and call resumes deferred work for flatmap. In apply, args is the argument list and exp is
/// the operator value the caller passed.
/// </summary>
[System.Serializable]
public class GoSubClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
  /// <summary>
  /// Selects the apply branch. Ids 0, 1, 2 and 3 are handled; any other value leaves frames null,
  /// so apply passes both checks and returns null.
  /// </summary>
  public int closureid = 0;
  /// <summary>
  /// Accepts exactly one argument: the test holds only when exp is non-nil and its cdr is nil. For
  /// args ("Retry") it returns a frame binding label to that element. For () or a two-element list
  /// it returns the empty stream, which apply treats as a failed match.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeLabelFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.LabelSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return frame;
    }else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Looks up string-append in env, which must already hold the label frame from MakeLabelFrame,
  /// and applies it to the two-element list (GoSubPrefix label). With label bound to the string
  /// atom "Retry", the arguments are ("_GoSub_" "Retry"). The call expression is passed as null.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGosubFunctionName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callExp = null;
    return env.lookupVariable(CommonSymbols.StringAppendSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)StringConstants.GoSubPrefix).crossCons(env.lookupVariable(CommonSymbols.LabelSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)callExp, globals);
  }
  /// <summary>
  /// Uses the same one-argument check as MakeLabelFrame, but takes the argument apart instead of
  /// binding it. EvaluateAndFlatten starts from an empty frame and yields frames holding functor,
  /// rest and original-structure, or the empty stream if the argument fails the check.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      return EvaluateAndFlatten(exp.car, frame, env, globals);
    }else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Works in two stages. EvaluateExpression splits exp into functor and rest, then flatmap runs
  /// call with label 0 on each resulting frame. The state {exp, env, globals} lets
  /// BindOriginalStructure add the original expression, and its order must match the casts in call
  /// case 0.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndFlatten(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable evaluated = null;
    evaluated = EvaluateExpression(exp, cframe, env, globals);
    frames = evaluated;
    return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,0,new object[]{exp, env, globals}));
  }
  /// <summary>
  /// Adds original-structure, bound to exp, to the frame produced by the functor/rest split. The
  /// returned Frame is itself the Flowable result of the flatmap step.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalStructure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = null;
    frame = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
    return frame;
  }
  /// <summary>
  /// Passes exp through WfeHelper.wfeCheckExpression. A non-null result is cast to Compound and
  /// split by BindFunctor; null gives the empty stream, so no frames are produced.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp checkedExp = null;
    if((checkedExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp))!= null) {
      return BindFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)checkedExp, cframe, env, globals);
    }else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Binds functor to the head of the list and hands the tail to BindRestSegment. For (f a b) the
  /// frame gets functor = f and rest = a segment over (a b); for () it returns the empty stream. A
  /// one-element list (f) still matches, with rest over nil.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.FunctorSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      exp = exp.cdr;
    }else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return BindRestSegment(exp, exp, cframe, env, globals);
  }
  /// <summary>
  /// Wraps exp in a SegmentAtom ending at nil and binds it as rest, then returns the extended
  /// frame. BindFunctor passes the same list as both exp and iseg.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
  }
  /// <summary>
  /// Runs in an environment that holds functor and rest. It first defines new-rest as map-segment
  /// applied to an id-2 closure and rest. It then evaluates functor against env.optimize(), applies
  /// that value to new-rest (crossAppend onto nil gives the argument list), and stores the outcome
  /// as result. Each statement is forced with forceAllSolutions, and new-rest must exist before the
  /// second statement reads it.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MapSegmentsOverRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.NewRest, env.lookupVariable(CommonSymbols.MapSegment).apply(new GoSubClosure(2, env, globals).crossCons(env.lookupVariable(CommonSymbols.RestSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.ResultSymbol, env.lookupVariable(CommonSymbols.EvalSymbol).apply(env.lookupVariable(CommonSymbols.FunctorSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(CommonSymbols.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
    return env.lookupVariable(CommonSymbols.ResultSymbol);
  }
  /// <summary>
  /// Uses the one-argument check from MakeLabelFrame and binds x to the sole argument for the id-2
  /// branch.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return frame;
    }else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Applies eval-depth-first to the one-element list (x). This is the per-element step that
  /// map-segment invokes through the id-2 closure built in MapSegmentsOverRest.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDepthFirstResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable callExp = null;
    return env.lookupVariable(CommonSymbols.EvalDepthFirst).apply(env.lookupVariable(CommonSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)callExp, globals);
  }
  /// <summary>
  /// Same shape as BindFirstArgument; it binds x for the id-0 branch.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
      frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(CommonSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
      return frame;
    }else {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
  }
  /// <summary>
  /// Evaluates x with eval against the optimized environment, defines the value as result in env
  /// and returns that lookup.
  /// </summary>
  public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OptimizeAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(CommonSymbols.ResultSymbol, env.lookupVariable(CommonSymbols.EvalSymbol).apply(env.lookupVariable(CommonSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
    return env.lookupVariable(CommonSymbols.ResultSymbol);
  }
  /// <summary>
  /// Builds a frame from args for the branch chosen by closureid, adjoins the head of that frame
  /// stream to the closure's env and runs the branch's body. If the argument pattern fails, frames
  /// is the empty stream and the outcome depends on exp. The CallxOperator marker gives the empty
  /// stream, any other symbol is returned unchanged, and anything else raises
  /// OutOfTheLanguageException.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
    switch(closureid) {
    // Per-element step that map-segment calls from MapSegmentsOverRest.
    case 2:
    frames = BindFirstArgument(args, env, globals);
    if((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
      result = EvalDepthFirstResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
    }
    break;
    // Builds the prefixed name for a single label argument.
    case 3:
    frames = MakeLabelFrame(args, env, globals);
    if((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
      result = BuildGosubFunctionName(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
    }
    break;
    // Splits the single argument into functor and rest.
    case 1:
    frames = ProcessFirstArgument(args, env, globals);
    if((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
        // A normal call uses only the head frame and returns one result. Under CallxOperator,
        // every frame from the split goes through call label 1, which gives a stream of results.
        if(exp != CommonSymbols.CallxOperator)
        {
          result = MapSegmentsOverRest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
        }else
        {
          return frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,1,new object[]{globals}));
        }
    }
    break;
    // Evaluates the single argument in the optimized environment.
    case 0:
    frames = BindSecondArgument(args, env, globals);
    if((frames != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
      result = OptimizeAndEvaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
    }
    break;
    }
    // Frames is the empty stream here only when the branch's pattern failed, for example when args
    // (a b) reach an id-2 closure and fail the one-argument check. A successful branch skips this
    // block.
    if(frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
    if(exp == CommonSymbols.CallxOperator)
    {
      result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }else
    {
      // A symbol operator that is not CallxOperator is returned as the result itself.
      if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
      {
        result = exp;
      }else
      {
        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
    }
    }
    return result;
  }
  /// <summary>
  /// Continuation for GenericInternalFunction: label is the integer given when it was built, and
  /// state is the array captured then. Label 0, from EvaluateAndFlatten, gets {exp, env, globals}
  /// with a frame as arg. Label 1, from apply case 1, gets {globals} with a stream element whose
  /// head is adjoined.
  /// </summary>
  public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
    switch(label) {
    case 1:
    // The adjoined environment is stored in the static InternalFunction.addjoinresult field before
    // use, so any code that reads that field sees it.
    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
    result = MapSegmentsOverRest(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
    break;
    case 0:
    result = BindOriginalStructure((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)arg), (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
    break;
    }return result;
  }
  /// <summary>
  /// Stores only the id; the environment goes to the ClosureAtom base, where apply and the helpers
  /// read it as env.
  /// </summary>
  public GoSubClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
    closureid = cid;
  }
  /// <summary>
  /// Copies the closure onto another environment and keeps closureid, so the copy dispatches to the
  /// same branch.
  /// </summary>
  public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
    return new GoSubClosure(closureid, env, null);
  }
}

}
