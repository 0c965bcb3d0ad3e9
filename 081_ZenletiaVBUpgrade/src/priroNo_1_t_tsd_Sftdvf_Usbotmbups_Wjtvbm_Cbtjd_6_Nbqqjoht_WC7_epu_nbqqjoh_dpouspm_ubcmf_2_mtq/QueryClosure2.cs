/*
 * Rewrites four kinds of matched expression trees into new forms: a two-operand dot access or
 * compound assignment handled by the ScaleHeight rule, the same two shapes handled by the
 * RightToLeft rule, a call with a parameter list (Print), and a two-operand dot access (Parent).
 * The closure id chooses the rule. Each rule first requires a single argument and binds it to
 * Expression. Its Rewrite method then tries Match chains that return a binding frame or the empty
 * stream, adjoins the winning frame to the environment, and builds the output by applying
 * functions looked up there. Multi-step matches chain through flatmap and come back into call by
 * numeric label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq {
	/// <summary>
	/// One closure type hosts four rewrite rules; closureid (3 ScaleHeight, 2 RightToLeft, 1 Print,
	/// 0 Parent) chooses which one apply runs, and call's labels 0 to 3 are the flatmap
	/// continuations those rules use.
	/// </summary>
	[Serializable()]
	public class QueryClosure2 : ClosureAtom {
	/// <summary>
	/// Accepts an argument list of exactly one element and binds it to Expression in a fresh frame;
	/// for example (e) binds e, while () and (a b) both give the empty stream, which makes apply
	/// fall back.
	/// </summary>
	public Flowable MatchScaleHeightArgs(Compound exp, Environment env, 
   Globals globals)
{
   Frame cframe = PairFrame.nil;
   if (!(exp == Compound.nil || 
      (exp.cdr != Compound.nil)))
      cframe = cframe.addBinding(new Binding(ParserSymbols.Expression, 
            exp.car));
   else
      return KStream.theEmptyStream;
   return cframe;
}
public Flowable ScaleHeightBody(Environment env, Globals globals)
{
   return RewriteScaleHeight(env, globals);
}
/// <summary>
/// Tries the read shape before the assignment shape against the bound Expression; if neither
/// matches it returns Compound.nil, not the empty stream, so apply does not take its fallback path.
/// </summary>
public Flowable RewriteScaleHeight(Environment env, 
   Globals globals)
{
   // getHead takes the single value bound by MatchScaleHeightArgs.
   Sexp seq = env.lookupVariable(ParserSymbols.Expression).getHead();
   Flowable cp;
   Frame cf = PairFrame.nil;
   // A successful match returns a Frame used directly as a Flowable, so its head is cast back to
   // Frame when it is adjoined below.
   if ((cp = MatchScaleHeightRead(seq, cf, env, globals)) != KStream.theEmptyStream)
   {
      // Adjoining makes X and Y, bound by the read match, visible to lookupVariable in the output
      // built below.
      env = env.adjoin((Frame) cp.getHead());
      // Builds a CoordConv call with six arguments: the dot expression rebuilt from X and Y; the
      // dot chain ToRes(X), ClientRectangle, Height; CoordPixel; GetScaleMode of the rebuilt dot
      // expression; nil; and AxisY. The ControlNameTable single-name lists are created on first
      // use and then reused from those static fields.
      return env.lookupVariable(ParserSymbols.CoordConv).apply(
         env.lookupVariable(ParserSymbols.DotType).apply(
            env.lookupVariable(ParserSymbols.XSymbol).crossCons(env.lookupVariable(ParserSymbols.YSymbol).crossCons(
               Compound.nil)), null, globals).crossCons(
            env.lookupVariable(ParserSymbols.DotKeyword).apply(
               env.lookupVariable(ParserSymbols.ToRes).apply(
                  env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, 
                  globals).crossCons(
                  env.lookupVariable(ParserSymbols.DotKeyword).apply(
                     env.lookupVariable(ParserSymbols.IdKeyword).apply((ControlNameTable.UnsetCompound36==null) ? 
                           (ControlNameTable.UnsetCompound36 = 
                              new Compound(ControlNameTable.ClientRectangleName, Compound.nil))
                        : ControlNameTable.UnsetCompound36, null, globals).crossCons(
                     env.lookupVariable(ParserSymbols.IdKeyword).apply((ControlNameTable.UnsetCompound35==null) ? 
                           (ControlNameTable.UnsetCompound35 = 
                              new Compound(ControlNameTable.HeightName,
                                  Compound.nil))
                        : ControlNameTable.UnsetCompound35, null, globals).crossCons(Compound.nil)),
                     null, globals).crossCons(Compound.nil)), null, globals).crossCons(
               env.lookupVariable(ParserSymbols.CoordPixel).crossCons(
                  env.lookupVariable(ParserSymbols.GetScaleMode).apply(
                     env.lookupVariable(ParserSymbols.DotType).apply(
                        env.lookupVariable(ParserSymbols.XSymbol).crossCons(
                           env.lookupVariable(ParserSymbols.YSymbol).crossCons(
                              Compound.nil)), null, globals).crossCons(Compound.nil), null, 
                     globals).crossCons(
                  ((Sexp) Compound.nil).crossCons(env.lookupVariable(ParserSymbols.AxisY).crossCons(
                     Compound.nil)))))), null, globals);
   }
   else if ((cp = MatchScaleHeightAssign(seq, cf, env, globals)) != KStream.theEmptyStream)
   {
      // The assignment match binds X, Y, ZSymbol and Exp; only Exp is used in the output built
      // here.
      env = env.adjoin((Frame) cp.getHead());
      // In design mode the assignment becomes a Nop; otherwise LogWasNotUpgradedFunc is applied to
      // the ScaleHeight name, and the function it returns is applied to the whole original
      // assignment (Exp).
      return (env.lookupVariable(ParserSymbols.IsDesignMode).getHead() != Globals.FALSE) ? 
	 env.lookupVariable(ParserSymbols.NopKeyword).apply((Compound) Compound.nil, null, globals) :
	 env.lookupVariable(ParserSymbols.LogWasNotUpgradedFunc).apply((ControlNameTable.UnsetCompound34==null) ? 
            (ControlNameTable.UnsetCompound34 = 
               new Compound(ControlNameTable.ScaleHeightName,
                   Compound.nil))
         : ControlNameTable.UnsetCompound34, null, globals).apply(
            env.lookupVariable(ParserSymbols.Exp).crossCons(Compound.nil), null, globals);
   }
   else
   {
      // Compound.nil means "no rewrite" to the caller.
      return Compound.nil;
   }
}
/// <summary>
/// Matches the assignment shape and then, for each frame produced, binds Exp to the whole
/// expression through call label 3. Here exp is still the unstripped original, because the
/// reassignment inside the functor check happens on that method's own copy.
/// </summary>
public Flowable MatchScaleHeightAssign(Sexp exp, 
   Frame cframe, Environment env, Globals globals)
{
   Flowable cp = null;
   cp = MatchScaleHeightAssignFunctor(exp, cframe, env, globals);
   return cp.flatmap(new GenericInternalFunction(this, 3,
    exp, env, globals));
}
/// <summary>
/// Last step of the assignment chain; it binds Exp unconditionally, so it never fails.
/// </summary>
public Flowable BindScaleHeightAssignExpression(Sexp exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   return cframe.addBinding(new Binding(ParserSymbols.Exp, exp));
}
/// <summary>
/// wfeFunctorCheckExpression returns null when exp is not an AndAssignType form; otherwise its cdr
/// holds the operands.
/// </summary>
public Flowable MatchScaleHeightAssignFunctor(Sexp exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AndAssignType)) !=
   null)
   {
      return MatchScaleHeightAssignOperands(((Compound) exp).cdr, cframe, env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// Needs at least one operand: the first must be a two-operand dot target, and the rest go on to
/// call label 2, which requires exactly one value.
/// </summary>
public Flowable MatchScaleHeightAssignOperands(
   Compound exp, Frame cframe, 
   Environment env, Globals globals)
{
   if (exp != Compound.nil)
   {
      return MatchScaleHeightTarget(exp.car,
         cframe, env, globals).flatmap(new GenericInternalFunction(this, 2,
      exp.cdr, env, globals));
   }
   return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds only when exactly one operand is left, binding it to ZSymbol; with no value or with
/// extra values the assignment does not match.
/// </summary>
public Flowable BindScaleHeightAssignValue(
   Compound exp, Frame cframe, 
   Environment env, 
   Globals globals)
{
   if (!(exp == Compound.nil || 
      exp.cdr != Compound.nil))
      return cframe.addBinding(
         new Binding(ParserSymbols.ZSymbol, exp.car));
   else
      return KStream.theEmptyStream;
}
/// <summary>
/// The assignment target must be a DotType form.
/// </summary>
public Flowable MatchScaleHeightTarget(Sexp exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) !=
   null)
   {
      return MatchScaleHeightTargetOperands(((Compound) exp).cdr,
         cframe, env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// Requires exactly two operands, object and member, bound to X and Y in that order; a member that
/// is itself a dot chain still counts as one operand.
/// </summary>
public Flowable MatchScaleHeightTargetOperands(
   Compound exp, Frame cframe, 
   Environment env, 
   Globals globals)
{
   if (exp.Length() == 2)
   {
      cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
         exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol,
            exp.car));
   }
   else
      return KStream.theEmptyStream;
   return cframe;
}
/// <summary>
/// Same shape test as the target match; a DotType form with exactly two operands is the read case.
/// </summary>
public Flowable MatchScaleHeightRead(Sexp exp, 
   Frame cframe, Environment env, Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) !=
   null)
   {
      return MatchScaleHeightReadOperands(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// Any two operands pass; for example (obj member) binds X=obj and Y=member, while one or three
/// operands give the empty stream.
/// </summary>
public Flowable MatchScaleHeightReadOperands(
   Compound exp, Frame cframe, 
   Environment env, Globals globals)
{
   if (exp.Length() == 2)
   {
      cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
         exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol,
            exp.car));
   }
   else
      return KStream.theEmptyStream;
   return cframe;
}
/// <summary>
/// Same single-argument rule as MatchScaleHeightArgs, binding the argument to Expression.
/// </summary>
public Flowable MatchRightToLeftArgs(Compound exp, 
   Environment env, Globals globals)
{
   Frame cframe = PairFrame.nil;
   if (!(exp == Compound.nil || 
      (exp.cdr != Compound.nil)))
      cframe = cframe.addBinding(new Binding(ParserSymbols.Expression, 
            exp.car));
   else
      return KStream.theEmptyStream;
   return cframe;
}
public Flowable RightToLeftBody(Environment env, 
   Globals globals)
{
   return RewriteRightToLeft(env, globals);
}
/// <summary>
/// The read shape is tried before the assignment shape, and Compound.nil is returned when neither
/// matches, as in RewriteScaleHeight.
/// </summary>
public Flowable RewriteRightToLeft(Environment env, 
   Globals globals)
{
   Sexp seq = env.lookupVariable(ParserSymbols.Expression).getHead();
   Flowable cp;
   Frame cf = PairFrame.nil;
   if ((cp = MatchRightToLeftRead(seq, cf, env, globals)) != KStream.theEmptyStream)
   {
      env = env.adjoin((Frame) cp.getHead());
      // A read becomes an Equal comparison between the dot chain ToRes(X).RightToLeft and the
      // RightToLeftYesValueKey identifier. Y is bound but plays no part in this output.
      return env.lookupVariable(ParserSymbols.EqualKeyword).apply(
         env.lookupVariable(ParserSymbols.DotKeyword).apply(
            env.lookupVariable(ParserSymbols.ToRes).apply(
               env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, 
               globals).crossCons(
            env.lookupVariable(ParserSymbols.IdKeyword).apply((ControlNameTable.UnsetCompound38==null) ? 
                  (ControlNameTable.UnsetCompound38 = 
                     new Compound(ControlNameTable.RightToLeftName,
                         Compound.nil))
               : ControlNameTable.UnsetCompound38, null, globals).crossCons(
               Compound.nil)), null, globals).crossCons(
         env.lookupVariable(ParserSymbols.IdKeyword).apply((ControlNameTable.UnsetCompound37==null) ? 
               (ControlNameTable.UnsetCompound37 = 
                  new Compound(ControlNameTable.RightToLeftYesValueKey,
                      Compound.nil))
            : ControlNameTable.UnsetCompound37, null, globals).crossCons(
            Compound.nil)), null, globals);
   }
   else if ((cp = MatchRightToLeftAssign(seq, cf, env, globals)) != KStream.theEmptyStream)
   {
      env = env.adjoin((Frame) cp.getHead());
      // An assignment becomes an Assign whose target is ToRes(X).RightToLeft and whose value is
      // GetRightToLeft applied to the assigned value Y. It reuses the cached RightToLeft name list
      // from the read branch.
      return env.lookupVariable(ParserSymbols.AssignKeyword).apply(
         env.lookupVariable(ParserSymbols.DotKeyword).apply(
            env.lookupVariable(ParserSymbols.ToRes).apply(
               env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, 
               globals).crossCons(
            env.lookupVariable(ParserSymbols.IdKeyword).apply((ControlNameTable.UnsetCompound38==null) ? 
                  (ControlNameTable.UnsetCompound38 = 
                     new Compound(ControlNameTable.RightToLeftName,
                         Compound.nil))
               : ControlNameTable.UnsetCompound38, null, globals).crossCons(
               Compound.nil)), null, globals).crossCons(
         env.lookupVariable(ParserSymbols.GetRightToLeft).apply(env.lookupVariable(
            ParserSymbols.YSymbol).crossCons(Compound.nil), null, globals).crossCons(
            Compound.nil)), null, globals);
   }
   else
   {
      return Compound.nil;
   }
}
/// <summary>
/// Unlike the ScaleHeight chain, this chain never binds the whole expression, only X and Y.
/// </summary>
public Flowable MatchRightToLeftAssign(Sexp exp, 
   Frame cframe, Environment env, Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.AndAssignType)) !=
   null)
   {
      return MatchRightToLeftAssignOperands(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// The first operand must be a dot target naming RightToLeft; the rest go on to call label 1, which
/// binds the assigned value.
/// </summary>
public Flowable MatchRightToLeftAssignOperands(Compound exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   if (exp != Compound.nil)
   {
      return MatchRightToLeftTarget(exp.car,
         cframe, env, globals).flatmap(new GenericInternalFunction(this, 1,
      exp.cdr, env, globals));
   }
   return KStream.theEmptyStream;
}
/// <summary>
/// Exactly one remaining operand is bound to YSymbol; note that Y here is the assigned value, not a
/// member name.
/// </summary>
public Flowable BindRightToLeftAssignValue(
   Compound exp, Frame cframe, 
   Environment env, 
   Globals globals)
{
   if (!(exp == Compound.nil || 
      exp.cdr != Compound.nil))
      return cframe.addBinding(new Binding(ParserSymbols.YSymbol,
         exp.car));
   else
      return KStream.theEmptyStream;
}
/// <summary>
/// Checks for the DotType functor and then hands its operands on.
/// </summary>
public Flowable MatchRightToLeftTarget(Sexp exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) !=
   null)
   {
      return MatchRightToLeftTargetOperands(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// Binds the first operand to X. Exactly one further operand must follow, and it must be an Id form
/// naming RightToLeft. For example (obj (Id RightToLeft)) matches, while (obj) or (obj a b) do not.
/// </summary>
public Flowable MatchRightToLeftTargetOperands(
   Compound exp, Frame cframe, Environment env, 
   Globals globals)
{
   if (exp != Compound.nil)
   {
      cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
         exp.car));
      exp = exp.cdr;
   }
   else
      return KStream.theEmptyStream;
   if (!(exp == Compound.nil || 
      exp.cdr != Compound.nil))
      return MatchRightToLeftId(exp.car, cframe, env, globals);
   return KStream.theEmptyStream;
}
/// <summary>
/// The member must be an IdType form.
/// </summary>
public Flowable MatchRightToLeftId(Sexp exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdType)) !=
   null)
   {
      return MatchRightToLeftIdName(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
public Flowable MatchRightToLeftIdName(
   Compound exp, Frame cframe, Environment env, 
   Globals globals)
{
   // Passes only when the Id form holds exactly one name and it is equalp to RightToLeftName; no
   // binding is added on success.
   if (!(exp == Compound.nil || 
      exp.cdr != Compound.nil || !exp.car.equalp(ControlNameTable.RightToLeftName)))
   {
      return cframe;
   }
   return KStream.theEmptyStream;
}
/// <summary>
/// Read shape for RightToLeft: a DotType form, whose operands are checked next.
/// </summary>
public Flowable MatchRightToLeftRead(Sexp exp, 
   Frame cframe, Environment env, 
   Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) !=
   null)
   {
      return MatchRightToLeftReadOperands(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// Like the ScaleHeight read, this accepts any member as Y without checking its name.
/// </summary>
public Flowable MatchRightToLeftReadOperands(
   Compound exp, Frame cframe, 
   Environment env, Globals globals)
{
   if (exp.Length() == 2)
   {
      cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
         exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol,
            exp.car));
   }
   else
      return KStream.theEmptyStream;
   return cframe;
}
/// <summary>
/// Same single-argument rule as the other Args matchers.
/// </summary>
public Flowable MatchPrintArgs(Compound exp, 
   Environment env, Globals globals)
{
   Frame cframe = PairFrame.nil;
   if (!(exp == Compound.nil || 
      (exp.cdr != Compound.nil)))
      cframe = cframe.addBinding(new Binding(ParserSymbols.Expression, 
            exp.car));
   else
      return KStream.theEmptyStream;
   return cframe;
}
public Flowable PrintBody(Environment env, 
   Globals globals)
{
   return RewritePrint(env, globals);
}
/// <summary>
/// Only the call shape is tried; when it does not match, Compound.nil is returned.
/// </summary>
public Flowable RewritePrint(Environment env, 
   Globals globals)
{
   Sexp seq = env.lookupVariable(ParserSymbols.Expression).getHead();
   Flowable cp;
   Frame cf = PairFrame.nil;
   if ((cp = MatchPrintCall(seq, cf, env, globals)) != KStream.theEmptyStream)
   {
      env = env.adjoin((Frame) cp.getHead());
      // EmitPrint uses X, Params and R from the call match.
      return EmitPrint(env, globals);
   }
   return Compound.nil;
}
/// <summary>
/// Runs in two phases. First, when the Params segment has more than one element, Params is
/// rewritten in the environment to ConcatType applied to those elements; with exactly one element,
/// Greater(1, 1) is FALSE and nothing changes. forceAllSolutions makes that step run now, before
/// the output is built.
/// </summary>
public Flowable EmitPrint(
   Environment env, Globals globals)
{
   ((env.lookupVariable(ParserSymbols.GreaterSymbol).apply(
      env.lookupVariable(ParserSymbols.SegmentLength).apply(
         env.lookupVariable(ParserSymbols.Params).crossCons(Compound.nil), null, 
         globals).crossCons(
      ControlNameTable.OneIntegerAtom.crossCons(Compound.nil)), null, 
      globals).getHead() == Globals.FALSE) ? 
      Globals.TRUE : env.setVariable(ParserSymbols.Params,
      env.lookupVariable(ParserSymbols.ConcatType).apply(
         env.lookupVariable(ParserSymbols.Params).crossAppend(Compound.nil),
         null, 
         globals))).forceAllSolutions();
   // Rebuilds the call as Call(X, ParamList(Params...), R...), with crossAppend splicing both
   // segments. It returns StubAddMethod applied to that call and to LogWasNotUpgradedFuncStubless
   // (for the Print name) applied to the same call.
   return env.lookupVariable(ParserSymbols.StubAddMethod).apply(
         env.lookupVariable(ParserSymbols.CallType).apply(
            env.lookupVariable(ParserSymbols.XSymbol).crossCons(
               env.lookupVariable(ParserSymbols.ParamListType).apply(
                  env.lookupVariable(ParserSymbols.Params).crossAppend(Compound.nil), 
                  null, 
                  globals).crossCons(
               env.lookupVariable(ParserSymbols.RSymbol).crossAppend(Compound.nil))), null, 
            globals).crossCons(
         env.lookupVariable(ParserSymbols.LogWasNotUpgradedFuncStubless).apply((ControlNameTable.UnsetCompound40==null) ? 
               (ControlNameTable.UnsetCompound40 = 
                  new Compound(ControlNameTable.PrintName,
                      Compound.nil))
            : ControlNameTable.UnsetCompound40, null, globals).apply(
            env.lookupVariable(ParserSymbols.CallType).apply(
                  env.lookupVariable(ParserSymbols.XSymbol).crossCons(
                     env.lookupVariable(ParserSymbols.ParamListType).apply(
                        env.lookupVariable(ParserSymbols.Params).crossAppend(Compound.nil), 
                        null, 
                        globals).crossCons(
                     env.lookupVariable(ParserSymbols.RSymbol).crossAppend(Compound.nil))), null, 
                  globals).crossCons(Compound.nil),
            null,
            globals).crossCons(Compound.nil)), null, globals);
}
/// <summary>
/// The expression must be a CallType form.
/// </summary>
public Flowable MatchPrintCall(Sexp exp, 
   Frame cframe, Environment env, Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) !=
   null)
   {
      return MatchPrintCallOperands(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// A call needs at least two operands: the callee, bound to X, and a parameter list. Whatever
/// follows is captured as the segment R through call label 0.
/// </summary>
public Flowable MatchPrintCallOperands(
   Compound exp, Frame cframe, 
   Environment env, Globals globals)
{
   if (exp != Compound.nil)
   {
      cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
         exp.car));
      exp = exp.cdr;
   }
   else
      return KStream.theEmptyStream;
   if (exp != Compound.nil)
   {
      return MatchPrintParams(exp.car,
         cframe, env, globals).flatmap(new GenericInternalFunction(this, 0,
      exp.cdr, env, globals));
   }
   return KStream.theEmptyStream;
}
/// <summary>
/// Captures all remaining call operands, possibly none, as the segment R; this binding never fails.
/// </summary>
public Flowable BindPrintRest(
   Compound exp, Frame cframe, 
   Environment env, 
   Globals globals)
{
   return BindPrintRestSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// iseg is not read; the segment runs from exp to the end of the list.
/// </summary>
public Flowable BindPrintRestSegment(
   Compound exp, Compound iseg, 
   Frame cframe, Environment env, 
   Globals globals)
{
   return 
      cframe.addBinding(new Binding(ParserSymbols.RSymbol, new SegmentAtom(exp,
            Compound.nil)));
}
/// <summary>
/// The second call operand must be a ParamListType form; its operands become the Params segment.
/// </summary>
public Flowable MatchPrintParams(Sexp exp, 
   Frame cframe, Environment env, Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) !=
   null)
   {
      return BindPrintParams(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
public Flowable BindPrintParams(
   Compound exp, Frame cframe, 
   Environment env, 
   Globals globals)
{
   return 
      BindPrintParamsSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// An empty parameter list still matches, giving an empty Params segment.
/// </summary>
public Flowable BindPrintParamsSegment(
   Compound exp, Compound iseg, 
   Frame cframe, Environment env, 
   Globals globals)
{
   return cframe.addBinding(new Binding(ParserSymbols.Params,
         new SegmentAtom(exp, Compound.nil)));
}
/// <summary>
/// Same single-argument rule as the other Args matchers.
/// </summary>
public Flowable MatchParentArgs(Compound exp, 
   Environment env, Globals globals)
{
   Frame cframe = PairFrame.nil;
   if (!(exp == Compound.nil || 
      (exp.cdr != Compound.nil)))
      cframe = cframe.addBinding(new Binding(ParserSymbols.Expression, 
            exp.car));
   else
      return KStream.theEmptyStream;
   return cframe;
}
public Flowable ParentBody(Environment env, 
   Globals globals)
{
   return RewriteParent(env, globals);
}
/// <summary>
/// Only the read shape is tried; when it does not match, Compound.nil is returned.
/// </summary>
public Flowable RewriteParent(Environment env, 
   Globals globals)
{
   Sexp seq = env.lookupVariable(ParserSymbols.Expression).getHead();
   Flowable cp;
   Frame cf = PairFrame.nil;
   if ((cp = MatchParentRead(seq, cf, env, globals)) != KStream.theEmptyStream)
   {
      env = env.adjoin((Frame) cp.getHead());
      return EmitParent(env, globals);
   }
   return Compound.nil;
}
/// <summary>
/// Logs first, then returns the rewrite. The log call gets a seven-element list: the
/// LogmPmeUpgradedDiffnameNewBehavior value, the control type name, the IdsProperty string
/// resource, the formatted X, the Parent name, the formatted X again, and the FindForm name.
/// forceAllSolutions runs it immediately, because its result is discarded.
/// </summary>
public Flowable EmitParent(Environment env, 
   Globals globals)
{
   env.lookupVariable(ParserSymbols.LogEwi).apply(env.lookupVariable(
      ParserSymbols.LogmPmeUpgradedDiffnameNewBehavior).crossCons(ControlNameTable.ControlTypeName.crossCons(
         env.lookupVariable(ParserSymbols.GetStringRes).apply(
            env.lookupVariable(ParserSymbols.IdsProperty).crossCons(Compound.nil), null, 
            globals).crossCons(
         MUtils.the_sexecuting(ParserSymbols.GetExpr, 
               env.lookupVariable(ParserSymbols.FormatExpression)).apply(
               env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, 
               globals).crossCons(
            ControlNameTable.ParentName.crossCons(
               MUtils.the_sexecuting(ParserSymbols.GetExpr, 
                     env.lookupVariable(ParserSymbols.FormatExpression)).apply(
                     env.lookupVariable(ParserSymbols.XSymbol).crossCons(
                        Compound.nil), null, 
                     globals).crossCons(
                  ControlNameTable.FindFormName.crossCons(Compound.nil))))))), null, 
      globals).forceAllSolutions();
   // The output is a Funcall of the single dot chain ToRes(X).FindForm; the member Y bound by the
   // match plays no part in it.
   return env.lookupVariable(ParserSymbols.FuncallKeyword).apply(
         env.lookupVariable(ParserSymbols.DotKeyword).apply(
            env.lookupVariable(ParserSymbols.ToRes).apply(
               env.lookupVariable(ParserSymbols.XSymbol).crossCons(Compound.nil), null, 
               globals).crossCons(
            env.lookupVariable(ParserSymbols.IdKeyword).apply((ControlNameTable.UnsetCompound43==null) ? 
                  (ControlNameTable.UnsetCompound43 = 
                     new Compound(ControlNameTable.FindFormName,
                         Compound.nil))
               : ControlNameTable.UnsetCompound43, null, 
                  globals).crossCons(
               Compound.nil)), null, globals).crossCons(
         Compound.nil), null, globals);
}
/// <summary>
/// A DotType form whose operands are checked next.
/// </summary>
public Flowable MatchParentRead(Sexp exp, 
   Frame cframe, Environment env, Globals globals)
{
   if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DotType)) !=
   null)
   {
      return MatchParentReadOperands(((Compound) exp).cdr, cframe,
         env, globals);
   }
   else
   {
      return KStream.theEmptyStream;
   }
}
/// <summary>
/// Two operands of any kind are required, bound to X and Y.
/// </summary>
public Flowable MatchParentReadOperands(
   Compound exp, Frame cframe, 
   Environment env, Globals globals)
{
   if (exp.Length() == 2)
   {
      cframe = cframe.addBinding(new Binding(ParserSymbols.XSymbol,
         exp.car));
      exp = exp.cdr;
      cframe = cframe.addBinding(new Binding(ParserSymbols.YSymbol,
            exp.car));
   }
   else
      return KStream.theEmptyStream;
   return cframe;
}
		/// <summary>
		/// Continuation dispatcher for the flatmap steps. arg is the frame from the previous match
		/// step, and state holds the expression, environment and globals given to
		/// GenericInternalFunction. An unknown label returns null.
		/// </summary>
		public override
		Flowable call(int label, object[] state, Sexp arg){
			Flowable __z__result__ = null;switch(label){
				case 3:__z__result__ = BindScaleHeightAssignExpression((Sexp)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);break;
				case 2:__z__result__ = BindScaleHeightAssignValue((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);break;
				case 1:__z__result__ = BindRightToLeftAssignValue((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);break;
				case 0:__z__result__ = BindPrintRest((Compound)state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);break;
			}
			return __z__result__;
		}
/// <summary>
/// Chooses the rule that apply runs; the constructor sets it and getcopy carries it over.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only the environment goes to the base class.
/// </summary>
public QueryClosure2(int cid, Environment env, Globals globals): base ( env) {
closureid = cid;
}
/// <summary>
/// Runs the rule chosen by closureid, giving the body the closure environment adjoined with the
/// argument frame. When the argument match fails, it returns the empty stream if exp is
/// CallXOperator, returns exp itself if exp is a SymbolAtom, and otherwise throws
/// OutOfTheLanguageException.
/// </summary>
public override
Flowable apply(Compound args, Flowable exp, Globals globals)
      {
   Flowable cp = null;
   Flowable __z__cframe__result__ = null;
   switch (closureid)
   {
      case 3:
         cp = MatchScaleHeightArgs(args, env, globals);
         if (cp != KStream.theEmptyStream)
         {
            __z__cframe__result__ = ScaleHeightBody(env.adjoin((Frame) cp.getHead()),
               globals);
         }
         break;
      case 2:
         cp = MatchRightToLeftArgs(args, env, globals);
         if (cp != KStream.theEmptyStream)
         {
            __z__cframe__result__ = RightToLeftBody(env.adjoin((Frame) cp.getHead()), globals);
         }
         break;
      case 1:
         cp = MatchPrintArgs(args, env, globals);
         if (cp != KStream.theEmptyStream)
         {
            __z__cframe__result__ = PrintBody(env.adjoin((Frame) cp.getHead()), globals);
         }
         break;
      case 0:
         cp = MatchParentArgs(args, env, globals);
         if (cp != KStream.theEmptyStream)
         {
            __z__cframe__result__ = ParentBody(env.adjoin((Frame) cp.getHead()), globals);
         }
         break;
   }
   // Only an argument-count failure reaches this fallback. A body whose inner match failed returns
   // Compound.nil, and that value is passed through unchanged.
   if (cp == KStream.theEmptyStream)
      if (exp == ParserSymbols.CallXOperator)
         __z__cframe__result__ = KStream.theEmptyStream;
      else
         if (exp is SymbolAtom)
            __z__cframe__result__ = exp;
         else
            throw new OutOfTheLanguageException(exp);
   return __z__cframe__result__;
}
/// <summary>
/// Produces a closure with the same rule bound to a different environment; null is passed for
/// globals, which the constructor does not use.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
   return new QueryClosure2(closureid, env, null);
}
}
}
