/*
 * A set of pattern-matching rules on s-expressions, followed by the bodies that build a rewritten
 * call. Each matcher asks WfeHelper whether the expression has an expected functor. A null answer
 * makes the matcher return KStream.theEmptyStream, meaning no match. Otherwise it checks the shape
 * of the argument list (cdr), binds SymbolCatalog.Exp or SymbolCatalog.Form in the caller's frame,
 * and returns that frame as the result. A caller adjoins the frame to an Environment so the rule
 * bodies can look those bindings up. The rule bodies call environment functions looked up by
 * symbol and return the expressions they build, running logging and definitions eagerly with
 * forceAllSolutions.
 */
using System.Collections;
using System.Linq;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using ListQueue = System.Collections.Queue;
namespace Zenletia.VBUpgrade.Closures12{
	
	public partial class ClosureCall : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Returns the solutions of the single-element IdType match interleaved with those of a
		/// deferred GenericPromise. The promise holds the same expression, frame, environment and
		/// globals, so both branches start from one state.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // Keeps the incoming frame for the promise, so the deferred branch sees the
				  // frame as it was before matching.
				  Zenletia.Kablok.Runtime.evaluator.environments.Frame args=cframe;
				  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null;
				  
				    matchresult = MatchPatternFunctor(exp, 
				      cframe, 
				      env, 
				      globals);
				    // When MatchPatternFunctor finds no match, the promise's solutions are what
				    // remain of the interleaved stream.
				    return matchresult.interleave(new GenericPromise(this, 14,new object[] { exp, args, env, globals }));
		}
		/// <summary>
		/// Tail entry point that forwards to the DotWith segment matcher unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return EvaluateSegmentBody(exp, 
				    cframe, 
				    env, 
				    globals);
		}
		/// <summary>
		/// Entry point for the MeType rule, which succeeds only when the functor has no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return MatchRestFunctor(exp, 
				    cframe, 
				    env, 
				    globals);
		}
		/// <summary>
		/// Entry point for the DotType rule, which binds the whole argument list as a segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return MatchHeadFunctor(exp, 
				    cframe, 
				    env, 
				    globals);
		}
		/// <summary>
		/// Tries the DotWith functor. On a match, only the argument list (cdr of the compound) is
		/// passed on, so the functor symbol itself is never bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // The matched expression is assigned back to exp before the casts. The casts
				  // assume a non-null check result is a Compound.
				  if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotWith)) != null)
				    return BindSegmentBody(
				      ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.datums.Datum)exp)).cdr, 
				      cframe, 
				      env, 
				      globals);
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the argument list twice, once as the segment to bind and once as the iseg
		/// parameter.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return BindSegment(exp, 
				    exp, 
				    cframe, 
				    env, 
				    globals);
		}
		/// <summary>
		/// Binds Exp to a SegmentAtom spanning the whole argument list with nil as its end. Any
		/// number of arguments is accepted, including none.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // The extended frame is itself the result. ResolveMatchResult, for example,
				  // casts such a result back to a Frame before adjoining it. Reassigning cframe
				  // changes only this method's parameter.
				  return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches the MeType functor and hands its argument list to MatchRestTail, which accepts
		/// only an empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.MeType)) != null)
				    return MatchRestTail(
				      ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.datums.Datum)exp)).cdr, 
				      cframe, 
				      env, 
				      globals);
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Succeeds with the frame unchanged only for an empty argument list. For example, (MeType)
		/// matches, while (MeType a) yields the empty stream. No binding is added on success.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // The comparison is by reference against the shared Compound.nil instance.
				  if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				    return cframe;
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the DotType functor. Like EvaluateSegmentBody, it binds the argument list as a
		/// segment rather than inspecting individual elements.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.DotType)) != null)
				    return BindHeadSegment(
				      ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.datums.Datum)exp)).cdr, 
				      cframe, 
				      env, 
				      globals);
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Passes the argument list as both the segment and iseg, the same way BindSegmentBody
		/// does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return BindHeadSegmentPair(exp, 
				    exp, 
				    cframe, 
				    env, 
				    globals);
		}
		/// <summary>
		/// Binds Exp to a SegmentAtom over the argument list ending at nil. For example, (DotType a
		/// b) binds Exp to the segment a b.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadSegmentPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Matches the IdType functor. On a match, BindSingleElement requires the functor to carry
		/// exactly one argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)
				    return BindSingleElement(
				      ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.datums.Datum)exp)).cdr, 
				      cframe, 
				      env, 
				      globals);
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly one argument. (IdType x) binds Exp to x. An empty list (IdType) and a
		/// longer list (IdType x y) both fall through to the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // The non-nil test must come first, because reading cdr on the empty list is
				  // only done after it passes.
				  if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
				    cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp, exp.car));
				    return cframe;
				  }
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the ParamListType functor. This is the only matcher in the class whose success
		/// also depends on a guard (see ResolveMatchResult).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallFunctor2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListType)) != null)
				    return MatchCallTail(
				      ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((Zenletia.Kablok.Runtime.parser.sexpressions.datums.Datum)exp)).cdr, 
				      cframe, 
				      env, 
				      globals);
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument, binds it as Form, and then filters the new frame through
		/// the guard conditions. A wrong argument count skips the guard entirely.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // The same one-element test as BindSingleElement, using a reference comparison
				  // with Compound.nil.
				  if ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
				    return ResolveMatchResult(BindMatchedExpression(
				      exp.car, 
				      cframe, 
				      env, 
				      globals), env, globals);
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters a match through EvaluateGuardConditions. An empty match or an empty guard yields
		/// the empty stream. A single-solution guard keeps the match unless that solution is
		/// Globals.FALSE. A guard with several solutions is flat-mapped through
		/// GenericInternalFunction, which carries the match frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // An empty match short-circuits, so the guard never runs when no frame was
				  // bound.
				  if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				    Zenletia.Kablok.Runtime.evaluator.streams.Flowable a=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null));
				    // The guard runs in the environment extended by the match frame, so its lookup
				    // of Form sees the bound argument. The cast relies on the match result being a
				    // Frame.
				    a = EvaluateGuardConditions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals);
				    if ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)a != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				      // The singleton test compares the stream object itself to Globals.FALSE by
				      // reference. Any other single value, such as Globals.TRUE, returns the
				      // original match frame.
				      a = a.isSingletonStream()?((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)a != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?matchresult:Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream):a.flatmap(new GenericInternalFunction(this, 11,new object[] { matchresult }));
				      return a;
				    }
				    else
				      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				  }
				  else
				    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		/// <summary>
		/// Evaluates three nested tests and returns Globals.TRUE or Globals.FALSE. If the feature
		/// check on LoadByHelperFeature fails, the result is FALSE. If the type of Form does not
		/// pass IsAFormQuery, the result is FALSE. If the project's startup module equals the right
		/// side of Form's complete name, the result is FALSE. Only when all three pass in that
		/// order is the result TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardConditions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
				  // Each test takes the head (first solution) of an applied function and treats
				  // anything other than Globals.FALSE as true. A later test is evaluated only when
				  // the earlier ones pass.
				  if ((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.IsFeatureOnQuery, env.lookupVariable(SymbolCatalog.SwitchableFeatureManager))).apply(env.lookupVariable(SymbolCatalog.LoadByHelperFeature).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				    if ((env.lookupVariable(SymbolCatalog.IsAFormQuery)).apply(env.lookupVariable(SymbolCatalog.GetOnlyType).apply(env.lookupVariable(SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				      if ((env.lookupVariable(SymbolCatalog.EqualQuery)).apply(env.lookupVariable(SymbolCatalog.GetStartupModule).apply(env.lookupVariable(SymbolCatalog.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.GetRightSide).apply((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable))).apply(env.lookupVariable(SymbolCatalog.Form).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				        // Reached when the startup module and the form's name side are equal. The
				        // guard then yields FALSE, so ResolveMatchResult drops the match.
				        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE));
				        result=matchresult;
				      }
				      else
				        result=Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				    else
				      result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				  else
				    result=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				  // The result is always one of the two Globals constants, so ResolveMatchResult
				  // takes its singleton branch.
				  return result;
		}
		/// <summary>
		/// Binds Form to the single argument matched by MatchCallTail and returns the extended
		/// frame as the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindMatchedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Form, exp));
		}
		/// <summary>
		/// Builds the replacement for a control-array expression. It asks the symbol table for the
		/// type symbol of CtrlArray and matches that symbol against a fresh empty frame. On a match
		/// whose TypeSymbol passes IsAFormQuery, it builds a CallKeyword expression. On a match
		/// that fails that test, it defers to DefineRuleBindings. When nothing matches, it uses
		/// ExecuteRuleFallback.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  // Only the first solution of the symbol-table call is used as the value to
				  // match.
				  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp matchresult2=(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(((Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable))).apply(env.lookupVariable(SymbolCatalog.CtrlArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead()));
				  Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult3=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null));
				  // Matching starts from an empty frame, so only bindings made by
				  // MatchControlArrayType end up adjoined.
				  Zenletia.Kablok.Runtime.evaluator.environments.Frame matchresult5=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil));
				  // The matcher's result is kept, so its first frame can be adjoined next.
				  if ((matchresult3 = MatchControlArrayType(matchresult2, matchresult5, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
				    // Adjoining the first frame makes its bindings visible to the lookups that
				    // follow, including TypeSymbol.
				    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult3.getHead());
				    // Any head other than Globals.FALSE selects the CallKeyword branch.
				    if ((env.lookupVariable(SymbolCatalog.IsAFormQuery)).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
				      // The one-element list holding CloseName is built once and cached in a
				      // static field on VbFunctionMap, so later calls reuse the same Compound
				      // instance.
				      if ((object)VbFunctionMap.CompoundSlot017 == null)
				        VbFunctionMap.CompoundSlot017 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.CloseName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				      // Nests the calls from the inside out: ParamListType over Index, CallType
				      // over CtrlArray with those parameters, then ArrowRes. DotKeyword pairs that
				      // result with IdKeyword over the cached CloseName list, and CallKeyword
				      // wraps the whole.
				      return (env.lookupVariable(SymbolCatalog.CallKeyword)).apply((env.lookupVariable(SymbolCatalog.DotKeyword)).apply((env.lookupVariable(SymbolCatalog.ArrowRes)).apply((env.lookupVariable(SymbolCatalog.CallType)).apply((env.lookupVariable(SymbolCatalog.CtrlArray)).crossCons((env.lookupVariable(SymbolCatalog.ParamListType)).apply((env.lookupVariable(SymbolCatalog.Index)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons((env.lookupVariable(SymbolCatalog.IdKeyword)).apply(VbFunctionMap.CompoundSlot017, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
				    }
				    else
				      return DefineRuleBindings(env, globals);
				  }
				  else {
				    // With no match, an empty PairFrame is adjoined instead. The fallback
				    // therefore runs in an environment shaped like the matched case but with no
				    // new bindings.
				    matchresult3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult3.getHead());
				    return ExecuteRuleFallback(env, globals);
				  }
		}
		/// <summary>
		/// Logs first, then builds the result. If IsIdQuery on CtrlArray is FALSE, nothing is
		/// logged. Otherwise LogEwi receives LogObjNotUpgraded, UnloadName and the formatted text
		/// of CallType over CtrlArray and ParamListType of Index. forceAllSolutions makes the log
		/// call run now, not when a stream is later read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRuleFallback(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  (((env.lookupVariable(SymbolCatalog.IsIdQuery)).apply(env.lookupVariable(SymbolCatalog.CtrlArray).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogObjNotUpgraded).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.UnloadName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetExpr, env.lookupVariable(SymbolCatalog.FormatExpression)).apply(env.lookupVariable(SymbolCatalog.CallType).apply(env.lookupVariable(SymbolCatalog.CtrlArray).crossCons(env.lookupVariable(SymbolCatalog.ParamListType).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
				  // The returned expression calls the Helpers method-call builder with
				  // ContainerHelperName, UnloadControlName and ArrowRes applied to the same
				  // CallType expression that was logged.
				  return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.MethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.ContainerHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.UnloadControlName).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.CallType).apply(env.lookupVariable(SymbolCatalog.CtrlArray).crossCons(env.lookupVariable(SymbolCatalog.ParamListType).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
		}
		/// <summary>
		/// Runs its steps in order. It defines Container from ThisKeyword and FixedCtrlArray from
		/// CtrlArray. Inside a with-context call it replaces FixedCtrlArray with the first element
		/// of the with stack. It then defines ArrayName from EvaluateClauses. FixedCtrlArray is
		/// defined before it is set, so the set always finds an existing variable. Each step is
		/// forced, so its definition exists before the next step runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
				  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Container, env.lookupVariable(SymbolCatalog.ThisKeyword).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
				  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.FixedCtrlArray, env.lookupVariable(SymbolCatalog.CtrlArray))).forceAllSolutions();
				  (((IsWithContextCall(env, globals)).getHead() == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:(env.setVariable(SymbolCatalog.FixedCtrlArray, env.lookupVariable(SymbolCatalog.GetFirstElementFromWithStack).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))).forceAllSolutions();
				  ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.ArrayName, EvaluateClauses(env, globals))).forceAllSolutions();
				  // Builds the helper call from ControlArrayHelperName, UnloadControlName,
				  // Container, ArrayName and ArrowRes of Index. Container and ArrayName are read
				  // back from the definitions just made.
				  return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.MethodCall, env.lookupVariable(SymbolCatalog.Helpers)).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.ControlArrayHelperName).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbFunctionMap.UnloadControlName).crossCons(env.lookupVariable(SymbolCatalog.Container).crossCons(env.lookupVariable(SymbolCatalog.ArrayName).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Index).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
		}
	}
}
