/*
 * Implements four rewrite rules as one closure type, and closureid picks which rule apply runs: 3
 * for ForeColor assignments, 2 for Caption assignments, 1 for Parent accesses and 0 for Left reads
 * or assignments. Each rule first binds its single argument as Expression. It then runs a chain of
 * Match and Bind methods that test functors and bind pattern variables (X, Y, Value, Z, Expr) into
 * a Frame returned as a stream. Multi-step patterns pass frames through flatmap with
 * GenericInternalFunction continuations, whose integer label is dispatched back into call. On a
 * match the first frame is adjoined to the environment and the output is built by applying
 * functions looked up there; with no match a rule yields Compound.nil.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_4_mtq {
  /// <summary>
  /// Closure over an Environment; one class serves four rules, and closureid, set at construction
  /// and kept by getcopy, decides which one apply runs.
  /// </summary>
  [System.Serializable]
  public class RuleClosure : ClosureAtom {
    /// <summary>
    /// Accepts exactly one argument: an empty list or one with a second element yields the empty
    /// stream, which apply treats as a failed call. Otherwise it returns a fresh frame binding
    /// Expression to that argument.
    /// </summary>
    public Flowable BindForeColorArguments(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
      cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable) exp.car));
      return cframe;
    }
    
    /// <summary>
    /// Delegates directly; the environment passed in already holds the Expression binding made by
    /// apply.
    /// </summary>
    public Flowable ApplyForeColorRule(Environment env, Globals globals) {
      return EvaluateForeColorRule(env, globals);
    }
    
    /// <summary>
    /// Rewrites a ForeColor assignment. The pattern is (AssignMarker (DotMarker X Y) Value), with
    /// Expr bound to the whole assignment. Y is bound but not read by this rule.
    /// </summary>
    public Flowable EvaluateForeColorRule(Environment env, Globals globals) {
      Sexp exp0 = env.lookupVariable(KnownSymbols.Expression).getHead();
      Flowable fres = null;
      Frame cframe = PairFrame.nil;
      // Compares against the shared empty-stream instance by reference; any other stream counts as
      // a match, and only its first frame is used.
      if ((fres = MatchForeColorAssignment(exp0, cframe, env, globals)) != KStream.theEmptyStream) {
        Environment denv0 = env.adjoin((Frame) fres.getHead());
        // The nested applies run inside out: ReadType on X through the symbol table, then
        // GetCompleteName on that type, then IsTypeCompleteNameToActivex on the name. Any result
        // other than Globals.FALSE counts as true.
        if (denv0.lookupVariable(KnownSymbols.IsTypeCompleteNameToActivex).apply(MUtils.the_sexecuting(KnownSymbols.GetCompleteName, denv0.lookupVariable(KnownSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(KnownSymbols.ReadType, denv0.lookupVariable(KnownSymbols.SymbolTableName)).apply(denv0.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE) {
          // In design mode the assignment is not rewritten; LogWasNotUpgraded receives
          // ForeColorMember and the original assignment bound as Expr, and its result is returned.
          if (denv0.lookupVariable(KnownSymbols.IsDesignMode).getHead() != Globals.FALSE) return denv0.lookupVariable(KnownSymbols.LogWasNotUpgraded).apply(ControlExtenderSymbols.ForeColorMember.crossCons(denv0.lookupVariable(KnownSymbols.Expr).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);

          // Builds (Assign (Dot (ArrowRes X) (Id ForeColorMember)) (ForceType (TypeMarker
          // OleColorTypeName) Value)). The one-element Compound is created on first use and stored
          // in ControlExtenderSymbols.AlignmentCompound; later calls reuse whatever that field
          // already holds.
          return denv0.lookupVariable(KnownSymbols.AssignKeyword).apply(denv0.lookupVariable(KnownSymbols.DotKeyword).apply(denv0.lookupVariable(KnownSymbols.ArrowRes).apply(denv0.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.IdKeyword).apply(ControlExtenderSymbols.AlignmentCompound == null ? ControlExtenderSymbols.AlignmentCompound = new Compound(ControlExtenderSymbols.ForeColorMember, (Compound) Compound.nil) : ControlExtenderSymbols.AlignmentCompound, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.ForceType).apply(denv0.lookupVariable(KnownSymbols.TypeMarker).apply(ControlExtenderSymbols.PictureCompound == null ? ControlExtenderSymbols.PictureCompound = new Compound(ControlExtenderSymbols.OleColorTypeName, (Compound) Compound.nil) : ControlExtenderSymbols.PictureCompound, (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.Value).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        }
        // A match whose type test gives FALSE yields Compound.nil, not the empty stream, so apply
        // does not take its fallback.
        return Compound.nil;
      }
      // No match also yields Compound.nil.
      return Compound.nil;
    }
    
    /// <summary>
    /// Matches the assignment shape first, then extends each resulting frame through label 5 of
    /// call, which binds Expr to the full expression exp; when the match fails, the empty stream
    /// passes through unchanged.
    /// </summary>
    public Flowable MatchForeColorAssignment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable fres = null;
      fres = MatchForeColorAssignMarker(exp, cframe, env, globals);
      Flowable __fres = fres;
      return __fres.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
    }
    
    /// <summary>
    /// Continuation body for label 5: it performs no test and always succeeds by adding Expr to the
    /// frame produced by the earlier match.
    /// </summary>
    public Flowable BindForeColorExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable) exp));
        return cframe;
    }
    
    /// <summary>
    /// wfeFunctorCheckExpression returns null when exp does not have the AssignMarker functor;
    /// otherwise its result is cast to Compound and its cdr holds the operands.
    /// </summary>
    public Flowable MatchForeColorAssignMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null) {
        return MatchForeColorAssignOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Operands are the target, then the value. The target must be a DotMarker form, and each frame
    /// it produces goes with the remaining operands to label 4 (BindForeColorValue). No operands
    /// gives the empty stream.
    /// </summary>
    public Flowable MatchForeColorAssignOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable fres = MatchForeColorDot(exp.car, cframe, env, globals);
        return fres.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires exactly one remaining operand, the assigned value; zero or more than one fails with
    /// the empty stream. Example: for operands ((DotMarker a b) v) the rest is (v), and Value is
    /// bound to v.
    /// </summary>
    public Flowable BindForeColorValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.Value, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same functor test as for the assignment marker, here with DotMarker.
    /// </summary>
    public Flowable MatchForeColorDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null) {
        return BindForeColorDotOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The dot form must have exactly two operands: X gets the first and Y the second. Example:
    /// operands (a b) bind X to a and Y to b; (a) or (a b c) fail with the empty stream.
    /// </summary>
    public Flowable BindForeColorDotOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same one-argument check as BindForeColorArguments, binding Expression.
    /// </summary>
    public Flowable BindCaptionArguments(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
      cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable) exp.car));
      return cframe;
    }
    
    public Flowable ApplyCaptionRule(Environment env, Globals globals) {
      return EvaluateCaptionRule(env, globals);
    }
    
    /// <summary>
    /// Rewrites a Caption assignment with the same pattern and Expr binding as the ForeColor rule.
    /// Here the type test chooses between two outputs instead of giving up: a passing type gets
    /// CaptionMember, and any other type gets HeaderTextMember.
    /// </summary>
    public Flowable EvaluateCaptionRule(Environment env, Globals globals) {
      Sexp exp0 = env.lookupVariable(KnownSymbols.Expression).getHead();
      Flowable fres = null;
      Frame cframe = PairFrame.nil;
      if ((fres = MatchCaptionAssignment(exp0, cframe, env, globals)) != KStream.theEmptyStream) {
        Environment denv0 = env.adjoin((Frame) fres.getHead());
        if (denv0.lookupVariable(KnownSymbols.IsTypeCompleteNameToActivex).apply(MUtils.the_sexecuting(KnownSymbols.GetCompleteName, denv0.lookupVariable(KnownSymbols.SymbolTableName)).apply(MUtils.the_sexecuting(KnownSymbols.ReadType, denv0.lookupVariable(KnownSymbols.SymbolTableName)).apply(denv0.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).getHead() != Globals.FALSE) {
          // Design mode again logs instead of rewriting, here with CaptionMember and the whole
          // assignment.
          if (denv0.lookupVariable(KnownSymbols.IsDesignMode).getHead() != Globals.FALSE) return denv0.lookupVariable(KnownSymbols.LogWasNotUpgraded).apply(ControlExtenderSymbols.CaptionMember.crossCons(denv0.lookupVariable(KnownSymbols.Expr).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);

          // Builds (Assign (Dot (ArrowRes X) (Id CaptionMember)) (ForceType (StringMarker)
          // Value)); StringMarker is applied to an empty argument list. The one-element Compound
          // is cached in OleColorCompound on first use.
          return denv0.lookupVariable(KnownSymbols.AssignKeyword).apply(denv0.lookupVariable(KnownSymbols.DotKeyword).apply(denv0.lookupVariable(KnownSymbols.ArrowRes).apply(denv0.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.IdKeyword).apply(ControlExtenderSymbols.OleColorCompound == null ? ControlExtenderSymbols.OleColorCompound = new Compound(ControlExtenderSymbols.CaptionMember, (Compound) Compound.nil) : ControlExtenderSymbols.OleColorCompound, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.ForceType).apply(denv0.lookupVariable(KnownSymbols.StringMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.Value).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
        } else {
          // Type test gave FALSE: same shape with HeaderTextMember, cached in ForeColorCompound.
          // This branch does not check design mode.
          Flowable fres2 = denv0.lookupVariable(KnownSymbols.AssignKeyword).apply(denv0.lookupVariable(KnownSymbols.DotKeyword).apply(denv0.lookupVariable(KnownSymbols.ArrowRes).apply(denv0.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.IdKeyword).apply(ControlExtenderSymbols.ForeColorCompound == null ? ControlExtenderSymbols.ForeColorCompound = new Compound(ControlExtenderSymbols.HeaderTextMember, (Compound) Compound.nil) : ControlExtenderSymbols.ForeColorCompound, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.ForceType).apply(denv0.lookupVariable(KnownSymbols.StringMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.Value).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
          return fres2;
        }
      }
      // Reached only when the pattern does not match.
      return Compound.nil;
    }
    
    /// <summary>
    /// Label 3 binds Expr to the whole assignment for each frame from the marker match.
    /// </summary>
    public Flowable MatchCaptionAssignment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable fres = null;
      fres = MatchCaptionAssignMarker(exp, cframe, env, globals);
      Flowable __fres = fres;
      return __fres.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, env, globals }));
    }
    
    public Flowable BindCaptionExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable) exp));
        return cframe;
    }
    
    public Flowable MatchCaptionAssignMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null) {
        return MatchCaptionAssignOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Dot target first, then label 2 (BindCaptionValue) checks that exactly one value remains.
    /// </summary>
    public Flowable MatchCaptionAssignOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable fres = MatchCaptionDot(exp.car, cframe, env, globals);
        return fres.flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindCaptionValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.Value, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchCaptionDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null) {
        return BindCaptionDotOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly two dot operands, bound to X and Y in order.
    /// </summary>
    public Flowable BindCaptionDotOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// One-argument check binding Expression, as in the other rules.
    /// </summary>
    public Flowable BindParentArguments(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
      cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable) exp.car));
      return cframe;
    }
    
    public Flowable ApplyParentRule(Environment env, Globals globals) {
      return EvaluateParentRule(env, globals);
    }
    
    /// <summary>
    /// Matches a (DotMarker X Y) form. On a match the first frame is adjoined and the rewrite is
    /// delegated to RewriteParentAccess; otherwise Compound.nil is returned.
    /// </summary>
    public Flowable EvaluateParentRule(Environment env, Globals globals) {
      Sexp exp0 = env.lookupVariable(KnownSymbols.Expression).getHead();
      Flowable fres = null;
      Frame cframe = PairFrame.nil;
      if ((fres = MatchParentDot(exp0, cframe, env, globals)) != KStream.theEmptyStream) {
        Environment denv0 = env.adjoin((Frame) fres.getHead());
        return RewriteParentAccess(denv0, globals);
      }
      return Compound.nil;
    }
    
    /// <summary>
    /// Logs, then rewrites the access. The log call gets a seven-element list: the
    /// LogmPmeUpgradedDiffnameNewBehavior value, ControlMember, the resource string for
    /// IdsProperty, the formatted X, ParentMember, the formatted X again and FindFormMember.
    /// </summary>
    public Flowable RewriteParentAccess(Environment env, Globals globals) {
      // The log result is forced with forceAllSolutions and then discarded. GetExpr over X is
      // built and applied twice, once for each slot that needs it.
      env.lookupVariable(KnownSymbols.LogEwi).apply(env.lookupVariable(KnownSymbols.LogmPmeUpgradedDiffnameNewBehavior).crossCons(ControlExtenderSymbols.ControlMember.crossCons(env.lookupVariable(KnownSymbols.GetStringRes).apply(env.lookupVariable(KnownSymbols.IdsProperty).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(MUtils.the_sexecuting(KnownSymbols.GetExpr, env.lookupVariable(KnownSymbols.FormatExpression)).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(ControlExtenderSymbols.ParentMember.crossCons(MUtils.the_sexecuting(KnownSymbols.GetExpr, env.lookupVariable(KnownSymbols.FormatExpression)).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(ControlExtenderSymbols.FindFormMember.crossCons((Flowable) Compound.nil))))))), (Flowable) null, globals).forceAllSolutions();

      // Returns (Funcall (Dot (ArrowRes X) (Id FindFormMember))) with no call arguments; the Id
      // list is cached in ObjectCompound on first use. Y does not appear in the output.
      return env.lookupVariable(KnownSymbols.FuncallKeyword).apply(env.lookupVariable(KnownSymbols.DotKeyword).apply(env.lookupVariable(KnownSymbols.ArrowRes).apply(env.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(KnownSymbols.IdKeyword).apply(ControlExtenderSymbols.ObjectCompound == null ? ControlExtenderSymbols.ObjectCompound = new Compound(ControlExtenderSymbols.FindFormMember, (Compound) Compound.nil) : ControlExtenderSymbols.ObjectCompound, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals);
    }
    
    public Flowable MatchParentDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null) {
        return BindParentDotOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly two operands, bound to X and Y.
    /// </summary>
    public Flowable BindParentDotOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindLeftArguments(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (exp == Compound.nil || exp.cdr != Compound.nil) return KStream.theEmptyStream;
      cframe = cframe.addBinding(new Binding(KnownSymbols.Expression, (Flowable) exp.car));
      return cframe;
    }
    
    public Flowable ApplyLeftRule(Environment env, Globals globals) {
      return EvaluateLeftRule(env, globals);
    }
    
    /// <summary>
    /// Tries two patterns in order and returns the first that matches. The first is a bare
    /// (DotMarker X Y) read; the second is an assignment whose target is (DotMarker X Y) and whose
    /// value binds Z. Because a read match returns at once, the assignment pattern is consulted
    /// only when the read pattern fails.
    /// </summary>
    public Flowable EvaluateLeftRule(Environment env, Globals globals) {
      Sexp exp0 = env.lookupVariable(KnownSymbols.Expression).getHead();
      Flowable fres = null;
      Frame cframe = PairFrame.nil;
      // __localc is true when the read pattern fails.
      bool __localc = (fres = MatchLeftDot(exp0, cframe, env, globals)) == KStream.theEmptyStream;

      if (!__localc) {
        Environment denv0 = env.adjoin((Frame) fres.getHead());
        // Read case: CoordConv gets six arguments. These are the dot form rebuilt from X and Y,
        // (Dot (ArrowRes X) (Id LeftMember)), CoordPixel, GetScaleMode of the rebuilt dot form, an
        // empty list and AxisX. The LeftMember list is cached in NameCompound on first use.
        return denv0.lookupVariable(KnownSymbols.CoordConv).apply(denv0.lookupVariable(KnownSymbols.DotMarker).apply(denv0.lookupVariable(KnownSymbols.X).crossCons(denv0.lookupVariable(KnownSymbols.Y).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.DotKeyword).apply(denv0.lookupVariable(KnownSymbols.ArrowRes).apply(denv0.lookupVariable(KnownSymbols.X).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.IdKeyword).apply(ControlExtenderSymbols.NameCompound == null ? ControlExtenderSymbols.NameCompound = new Compound(ControlExtenderSymbols.LeftMember, (Compound) Compound.nil) : ControlExtenderSymbols.NameCompound, (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(denv0.lookupVariable(KnownSymbols.CoordPixel).crossCons(denv0.lookupVariable(KnownSymbols.GetScaleMode).apply(denv0.lookupVariable(KnownSymbols.DotMarker).apply(denv0.lookupVariable(KnownSymbols.X).crossCons(denv0.lookupVariable(KnownSymbols.Y).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(((Sexp) Compound.nil).crossCons(denv0.lookupVariable(KnownSymbols.AxisX).crossCons((Flowable) Compound.nil)))))), (Flowable) null, globals);
      }
      // Retries the same original expression with the assignment pattern, again starting from the
      // empty frame.
      __localc = (fres = MatchLeftAssignMarker(exp0, cframe, env, globals)) == KStream.theEmptyStream;

      if (!__localc) {
        Environment denv0 = env.adjoin((Frame) fres.getHead());
        // Assignment case: ConvertBasicBoundPropertyToPixel receives five arguments: LeftMember,
        // X, Expr (here the dot target, not the whole assignment), Z and AxisX.
        return denv0.lookupVariable(KnownSymbols.ConvertBasicBoundPropertyToPixel).apply(ControlExtenderSymbols.LeftMember.crossCons(denv0.lookupVariable(KnownSymbols.X).crossCons(denv0.lookupVariable(KnownSymbols.Expr).crossCons(denv0.lookupVariable(KnownSymbols.Z).crossCons(denv0.lookupVariable(KnownSymbols.AxisX).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals);
      }
      // Neither pattern matched.
      return Compound.nil;
    }
    
    public Flowable MatchLeftAssignMarker(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.AssignMarker)) != null) {
        return MatchLeftAssignOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The first operand must match the target pattern; each frame then goes with the remaining
    /// operands to label 1 (BindLeftValue).
    /// </summary>
    public Flowable MatchLeftAssignOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil) {
        Flowable fres = MatchLeftAssignTarget(exp.car, cframe, env, globals);
        return fres.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds the assigned value to Z, not Value; exactly one remaining operand is required.
    /// </summary>
    public Flowable BindLeftValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.Z, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Unlike the ForeColor and Caption rules, Expr here is bound through label 0 to exp, which is
    /// only the assignment's target. Example: for (AssignMarker (DotMarker a b) c), Expr is
    /// (DotMarker a b), X is a, Y is b and Z is c.
    /// </summary>
    public Flowable MatchLeftAssignTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable fres = null;
      fres = MatchLeftTargetDot(exp, cframe, env, globals);
      Flowable __fres = fres;
      return __fres.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
    }
    
    public Flowable BindLeftExpr(Sexp exp, Frame cframe, Environment env, Globals globals) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.Expr, (Flowable) exp));
        return cframe;
    }
    
    /// <summary>
    /// Functor test for the assignment target.
    /// </summary>
    public Flowable MatchLeftTargetDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null) {
        return BindLeftTargetOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindLeftTargetOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Functor test for the read pattern; it is applied to the whole expression rather than to an
    /// assignment operand.
    /// </summary>
    public Flowable MatchLeftDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.DotMarker)) != null) {
        return BindLeftDotOperands(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindLeftDotOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (exp.Length() == 2) {
        cframe = cframe.addBinding(new Binding(KnownSymbols.X, (Flowable) exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(KnownSymbols.Y, (Flowable) exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Continuation entry used by the flatmap calls above. label picks the Bind method, and state
    /// carries the values captured when the continuation was made: operands or expression, then
    /// env, then globals. arg is the frame produced by the earlier match step. Labels 0-1 serve
    /// Left, 2-3 serve Caption and 4-5 serve ForeColor; an unknown label returns null.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg) {
			Flowable fres=null;
			switch (label) {
					case 5: fres=BindForeColorExpr((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					// state[0] is a Compound for value binders because they receive the operand
					// list remaining after the target.
					case 4: fres=BindForeColorValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 3: fres=BindCaptionExpr((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 2: fres=BindCaptionValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 1: fres=BindLeftValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
					case 0: fres=BindLeftExpr((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);break;
			}
			return fres;
    }
    
		/// <summary>
		/// Runs the rule chosen by closureid with args as its argument list, in this closure's
		/// environment extended by the argument frame. exp is not passed to the rules; it only
		/// decides the fallback when argument binding fails.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp, Globals globals) {
			// ___testvar__ stays null for an unknown closureid, so neither a rule nor the fallback
			// runs and null is returned.
			Flowable fres=null,___testvar__=null;
			switch(closureid) {
				case 3: 
					___testvar__=BindForeColorArguments(args,env,globals); 
					if (___testvar__!=KStream.theEmptyStream) {fres=ApplyForeColorRule(env.adjoin((Frame)___testvar__.getHead()),globals);}
				break;
				case 2: 
					___testvar__=BindCaptionArguments(args,env,globals); 
					if (___testvar__!=KStream.theEmptyStream) {fres=ApplyCaptionRule(env.adjoin((Frame)___testvar__.getHead()),globals);}
				break;
				case 1: 
					___testvar__=BindParentArguments(args,env,globals); 
					if (___testvar__!=KStream.theEmptyStream) {fres=ApplyParentRule(env.adjoin((Frame)___testvar__.getHead()),globals);}
				break;
				case 0: 
					___testvar__=BindLeftArguments(args,env,globals); 
					if (___testvar__!=KStream.theEmptyStream) {fres=ApplyLeftRule(env.adjoin((Frame)___testvar__.getHead()),globals);}
				break;
				default: 
					break;
			}
			// Fallback on a wrong argument count: the CallXOperator symbol gets the empty stream,
			// any other symbol is returned as is, and anything else raises
			// OutOfTheLanguageException. A rule that binds but does not match returns Compound.nil
			// and skips this.
			if (___testvar__==KStream.theEmptyStream) {
				if (exp==KnownSymbols.CallXOperator) fres=KStream.theEmptyStream;
				else if (exp is SymbolAtom) fres=exp;
				else throw new OutOfTheLanguageException(exp);
				
			}
			return fres;
		}

		/// <summary>
		/// Copies keep the rule selection and take the new environment; globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {return new RuleClosure(closureid,env,null);}
		
		/// <summary>
		/// Rule selector read by apply: 0 Left, 1 Parent, 2 Caption, 3 ForeColor.
		/// </summary>
		public  int closureid=0;
		/// <summary>
		/// globals is accepted but not stored; only env goes to the base constructor.
		/// </summary>
		public RuleClosure(int cid,Environment env,Globals globals) : base(env) {closureid=cid;}
  }
}
