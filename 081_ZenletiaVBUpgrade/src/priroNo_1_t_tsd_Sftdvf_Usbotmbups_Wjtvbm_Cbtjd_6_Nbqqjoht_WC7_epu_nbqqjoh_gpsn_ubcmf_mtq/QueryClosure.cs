/*
 * Rewrites a single expression handed to apply by pattern matching and building a replacement
 * expression. closureid picks one of four rules. Each rule binds the lone argument as Expression
 * and tries its patterns in a fixed order. Every matcher returns either a Frame of bindings or
 * KStream.theEmptyStream. A match with several parts is chained through flatmap with a
 * GenericInternalFunction whose numeric label sends the unmatched rest back through call to the
 * next step. The first resulting frame is adjoined to the environment, and the builder then reads
 * the bound names (X, Y, Style, Value, W, H) while composing keyword functions looked up in that
 * environment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq {
  
  
  /// <summary>
  /// Rewrite rules for form members: Arrange, AutoScaleDimensions,
  /// BorderStyle and Cls.
  /// </summary>
  [global::System.Serializable()]
  public class QueryClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    
    /// <summary>
    /// Continuation dispatcher for the flatmap chains below: each GenericInternalFunction created
    /// here carries a label, the rest of the input as state[0], the environment as state[1] and the
    /// globals as state[2], while arg is the frame matched so far. Labels 3 and 5 carry the whole
    /// expression (hence the Sexp cast), the others carry the remaining argument list. The label
    /// numbers must match the ones used at the flatmap call sites, and a label outside 0 to 7
    /// yields null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      var result = (Flowable) null;
      switch (label) {
        case 7:
        result = MatchClsParamList((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 6:
        result = MatchClsFlags((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 5:
        result = MatchBorderStyleSetAssign((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 4:
        result = BindBorderStyleValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 3:
        result = MatchBorderStyleGetDot((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 2:
        result = BindSizeDimensions((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 1:
        result = BindAutoScaleSetValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
        case 0:
        result = BindArrangeSetValue((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Selects the rule apply runs: 0 Arrange, 1 AutoScale, 2 BorderStyle, 3 Cls; it is kept by
    /// getcopy.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Only env reaches the base class; the globals argument is not stored, and each call to apply
    /// receives its own globals.
    /// </summary>
    public QueryClosure(int cid, Environment env, Globals globals) : 
            base(env) {
      this.closureid = cid;
    }
    
    /// <summary>
    /// Binds the argument list through the rule's Bind*Args step, and on success runs the rule body
    /// in an environment extended by the first binding frame. A body that finds no pattern returns
    /// Compound.nil, and that value is passed through as the result rather than triggering the
    /// fallback below.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      var result = (Flowable) null;
      var newenv = (Flowable) null;
      switch (closureid) {
        case 3:
        newenv = BindClsArgs(args, this.env, globals);
        if (!(newenv == KStream.theEmptyStream)) {
          result = ClsBody(this.env.adjoin((Frame) newenv.getHead()), globals);
        }
        break;
        case 2:
        newenv = BindBorderStyleArgs(args, this.env, globals);
        if (!(newenv == KStream.theEmptyStream)) {
          result = BorderStyleBody(this.env.adjoin((Frame) newenv.getHead()), globals);
        }
        break;
        case 1:
        newenv = BindAutoScaleArgs(args, this.env, globals);
        if (!(newenv == KStream.theEmptyStream)) {
          result = AutoScaleBody(this.env.adjoin((Frame) newenv.getHead()), globals);
        }
        break;
        case 0:
        newenv = BindArrangeArgs(args, this.env, globals);
        if (!(newenv == KStream.theEmptyStream)) {
          result = ArrangeBody(this.env.adjoin((Frame) newenv.getHead()), globals);
        }
        break;
      }
      // Fallback when the argument list is not exactly one element long, e.g. () or (a b): if exp
      // is CallXOperator the result is the empty stream, if exp is another symbol it is returned
      // unchanged, and any other exp raises OutOfTheLanguageException.
      if ((newenv == KStream.theEmptyStream)) {
        if (exp == SymbolRegistry.CallXOperator) {
          result = KStream.theEmptyStream;
        }
        else {
          if (exp is SymbolAtom) {
            result = exp;
          }
          else {
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }

    /// <summary>
    /// The copy keeps closureid but takes the new environment; null is passed for globals because
    /// the constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new QueryClosure(this.closureid, env, null);
    }
    
    /// <summary>
    /// Succeeds only for exactly one argument: (a) gives a frame binding Expression to a, while ()
    /// or (a b) gives the empty stream.
    /// </summary>
    public Flowable BindClsArgs(Compound exp, Environment env, Globals globals) {
      var cframe = (Frame) PairFrame.nil;
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ClsBody(Environment env, Globals globals) {
      return ClsRule(env, globals);
    }
    
    /// <summary>
    /// Only one pattern is tried for Cls; when it fails the rule returns Compound.nil instead of
    /// the empty stream.
    /// </summary>
    public Flowable ClsRule(Environment env, Globals globals) {
      var exp = ((Sexp) env.lookupVariable(SymbolRegistry.Expression).getHead());
      var aux = (Flowable) null;
      var cframe = (Frame) PairFrame.nil;
      // Only the head frame of the match stream is adjoined, so any further solutions are ignored.
      if (((aux = MatchClsCall(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        return TranslateCls(env, globals);
      }
      else {
        return Compound.nil;
      }
    }
    
    public Flowable TranslateCls(Environment env, Globals globals) {
      // The log call is forced with forceAllSolutions so its effect happens now; its result is
      // discarded. The entry passes LogmErrorBehaviorDifferent, VbFormType and ClsSymbol to the
      // LogEwi function.
      env.lookupVariable(SymbolRegistry.LogEwi).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(FormSymbols.VbFormType.crossCons(FormSymbols.ClsSymbol.crossCons(Compound.nil))), null, globals).forceAllSolutions();
      // Builds Funcall(Dot(ArrowRes(X), Id(Refresh))). Y is not used, so the object part of the
      // call target is kept and its member is replaced. CompoundSlot092 is filled on first use and
      // the same compound is reused afterwards.
      return env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot092 == null ? (FormSymbols.CompoundSlot092=new Compound(FormSymbols.RefreshSymbol, Compound.nil)) : FormSymbols.CompoundSlot092), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Expected shape is Call(DotRef(x, y), ParamList(p...), flag...); anything that is not a Call
    /// node fails at once.
    /// </summary>
    public Flowable MatchClsCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.Call)) != null)) {
        return MatchClsCallArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchClsCallArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil)) {
        // The target is matched first; label 7 then continues with the arguments after it,
        // starting from each frame the target match produced.
        return MatchClsTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, exp.cdr, env, globals));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 7 step: an empty rest means the call has no ParamList, and the match fails; otherwise
    /// label 6 takes whatever follows the parameter list.
    /// </summary>
    public Flowable MatchClsParamList(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil)) {
        return MatchParamListRef(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, exp.cdr, env, globals));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 6 step, which never fails: all remaining arguments, possibly none, become the Flags
    /// segment.
    /// </summary>
    public Flowable MatchClsFlags(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindFlags(exp, exp, cframe, env, globals);
    }
    
    public Flowable BindFlags(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // The list is wrapped as a SegmentAtom so Flags holds a run of elements rather than a single
      // one.
      cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Flags, (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
    }
    
    public Flowable MatchParamListRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamList)) != null)) {
        return MatchParamListArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchParamListArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindParams(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Every ParamList argument, possibly none, is bound as the Params segment.
    /// </summary>
    public Flowable BindParams(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Params, (new SegmentAtom(exp, Compound.nil)))));
      return cframe;
    }
    
    public Flowable MatchClsTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchClsTargetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Requires exactly two parts, binding the object to X and the member to Y; Y is not compared
    /// with any name here.
    /// </summary>
    public Flowable MatchClsTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Same single-argument rule as BindClsArgs: exactly one argument binds Expression, any other
    /// count fails.
    /// </summary>
    public Flowable BindBorderStyleArgs(Compound exp, Environment env, Globals globals) {
      var cframe = (Frame) PairFrame.nil;
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BorderStyleBody(Environment env, Globals globals) {
      return BorderStyleRule(env, globals);
    }
    
    /// <summary>
    /// Tries the read pattern before the assignment pattern; a DotRef expression is always handled
    /// as a read. If neither pattern matches, the result is Compound.nil.
    /// </summary>
    public Flowable BorderStyleRule(Environment env, Globals globals) {
      var exp = ((Sexp) env.lookupVariable(SymbolRegistry.Expression).getHead());
      var aux = (Flowable) null;
      var cframe = (Frame) PairFrame.nil;
      if (((aux = MatchBorderStyleGet(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        // Read form becomes Dot(ArrowRes(X), Id(FormBorderStyle)); CompoundSlot093 is created once
        // and shared with both assignment branches.
        return env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot093 == null ? (FormSymbols.CompoundSlot093=new Compound(FormSymbols.FormBorderStyleSymbol, Compound.nil)) : FormSymbols.CompoundSlot093), null, globals).crossCons(Compound.nil)), null, globals);
      }
      else if (((aux = MatchBorderStyleSet(exp, cframe, env, globals)) != 
                  KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        // The branch is chosen by comparing IsDesignMode by reference to Globals.FALSE, so any
        // other value selects the first form.
        if (!(((Sexp) env.lookupVariable(SymbolRegistry.IsDesignMode).getHead()) == 
                    Globals.FALSE)) {
          // Produces Assign(Dot(ArrowRes(X), Id(FormBorderStyle)), GetBorderStyle(Style)).
          return env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot093 == null ? (FormSymbols.CompoundSlot093=new Compound(FormSymbols.FormBorderStyleSymbol, Compound.nil)) : FormSymbols.CompoundSlot093), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.GetBorderStyle).apply(env.lookupVariable(SymbolRegistry.Style).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
        }
        else {
          // Produces Assign(Dot(ArrowRes(X), Id(FormBorderStyle)),
          // ForceType(TypeRef(FormBorderStyleConstants), Style)); here the value is cast to a type
          // instead of being converted by a function.
          return env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot093 == null ? (FormSymbols.CompoundSlot093=new Compound(FormSymbols.FormBorderStyleSymbol, Compound.nil)) : FormSymbols.CompoundSlot093), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ForceType).apply(env.lookupVariable(SymbolRegistry.TypeRef).apply((FormSymbols.CompoundSlot096 == null ? (FormSymbols.CompoundSlot096=new Compound(FormSymbols.FormBorderStyleConstants, Compound.nil)) : FormSymbols.CompoundSlot096), null, globals).crossCons(env.lookupVariable(SymbolRegistry.Style).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
      }
      else {
        return Compound.nil;
      }
    }
    
    /// <summary>
    /// Binds Exp to the whole expression before structural matching; that frame serves as the
    /// stream whose flatmap runs label 5 on the same expression, so a successful result also
    /// carries Exp.
    /// </summary>
    public Flowable MatchBorderStyleSet(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable aux = null;
      cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable) exp))));
      aux = cframe;
      return aux.flatmap(new GenericInternalFunction(this, 5, exp, env, globals));
    }
    
    /// <summary>
    /// Label 5 step: continues with the full expression held in state[0].
    /// </summary>
    public Flowable MatchBorderStyleSetAssign(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchBorderStyleAssignRef(exp, cframe, env, globals);
    }
    
    public Flowable MatchBorderStyleAssignRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null)) {
        return MatchBorderStyleAssignArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 4 takes the part after the assignment target and requires it to be the single value.
    /// </summary>
    public Flowable MatchBorderStyleAssignArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil)) {
        return MatchBorderStyleSetTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 4 step: exactly one value is allowed. For AssignRef(DotRef(f, m), s), Style becomes s;
    /// a missing value or an extra one fails.
    /// </summary>
    public Flowable BindBorderStyleValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Style, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchBorderStyleSetTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchBorderStyleSetTargetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly two parts, X the object and Y the member; other lengths fail.
    /// </summary>
    public Flowable MatchBorderStyleSetTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds Exp to the whole expression, then label 3 matches that same expression as a DotRef.
    /// </summary>
    public Flowable MatchBorderStyleGet(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable aux = null;
      cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Exp, ((Flowable) exp))));
      aux = cframe;
      return aux.flatmap(new GenericInternalFunction(this, 3, exp, env, globals));
    }
    
    public Flowable MatchBorderStyleGetDot(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return MatchBorderStyleGetDotRef(exp, cframe, env, globals);
    }
    
    public Flowable MatchBorderStyleGetDotRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchBorderStyleGetDotArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly two parts: for DotRef(f, m), X is f and Y is m; m is not checked.
    /// </summary>
    public Flowable MatchBorderStyleGetDotArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Single-argument binding of Expression, as in the other rules.
    /// </summary>
    public Flowable BindAutoScaleArgs(Compound exp, Environment env, Globals globals) {
      var cframe = (Frame) PairFrame.nil;
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable AutoScaleBody(Environment env, Globals globals) {
      return AutoScaleRule(env, globals);
    }
    
    /// <summary>
    /// Read pattern first, then assignment; a failure of both yields Compound.nil.
    /// </summary>
    public Flowable AutoScaleRule(Environment env, Globals globals) {
      var exp = ((Sexp) env.lookupVariable(SymbolRegistry.Expression).getHead());
      var aux = (Flowable) null;
      var cframe = (Frame) PairFrame.nil;
      if (((aux = MatchAutoScaleGet(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        // Read form becomes Dot(ArrowRes(X), Id(AutoScaleDimensions)).
        return env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot098 == null ? (FormSymbols.CompoundSlot098=new Compound(FormSymbols.AutoScaleDimensionsSymbol, Compound.nil)) : FormSymbols.CompoundSlot098), null, globals).crossCons(Compound.nil)), null, globals);
      }
      else if (((aux = MatchAutoScaleSet(exp, cframe, env, globals)) != 
                  KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        return TranslateAutoScaleSet(env, globals);
      }
      else {
        return Compound.nil;
      }
    }
    
    public Flowable TranslateAutoScaleSet(Environment env, Globals globals) {
      // Runs first and is forced, because it may rebind Value through setVariable before the
      // lookups of Value below; its own return value is discarded.
      ConvertSizeValue(env, globals).forceAllSolutions();
      if (!(((Sexp) env.lookupVariable(SymbolRegistry.IsDesignMode).getHead()) == 
                  Globals.FALSE)) {
        // In design mode the result is Seq of two assignments: AutoScaleDimensions gets
        // ArrowRes(Value), then AutoScaleMode gets Id(AutoScaleModeFont). CompoundSlot094, 095 and
        // 098 are filled once and reused.
        return env.lookupVariable(SymbolRegistry.SeqKeyword).apply(env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot098 == null ? (FormSymbols.CompoundSlot098=new Compound(FormSymbols.AutoScaleDimensionsSymbol, Compound.nil)) : FormSymbols.CompoundSlot098), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot095 == null ? (FormSymbols.CompoundSlot095=new Compound(FormSymbols.AutoScaleModeSymbol, Compound.nil)) : FormSymbols.CompoundSlot095), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot094 == null ? (FormSymbols.CompoundSlot094=new Compound(FormSymbols.AutoScaleModeFont, Compound.nil)) : FormSymbols.CompoundSlot094), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
      }
      else {
        // Outside design mode only the AutoScaleDimensions assignment is produced.
        return env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot098 == null ? (FormSymbols.CompoundSlot098=new Compound(FormSymbols.AutoScaleDimensionsSymbol, Compound.nil)) : FormSymbols.CompoundSlot098), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      }
    }
    
    /// <summary>
    /// Rewrites a size construction held in Value: New(TypeRef(DrawingSizeType), 6, 13) matches
    /// with W = 6 and H = 13, and Value is set to New(TypeRef(DrawingSizeFType), W, H). Any other
    /// shape leaves Value untouched and returns Compound.nil.
    /// </summary>
    public Flowable ConvertSizeValue(Environment env, Globals globals) {
      var exp = ((Sexp) env.lookupVariable(SymbolRegistry.Value).getHead());
      var aux = (Flowable) null;
      var cframe = (Frame) PairFrame.nil;
      if (((aux = MatchNewSize(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        return env.setVariable(SymbolRegistry.Value, env.lookupVariable(SymbolRegistry.New).apply(env.lookupVariable(SymbolRegistry.TypeRef).apply((FormSymbols.CompoundSlot097 == null ? (FormSymbols.CompoundSlot097=new Compound(FormSymbols.DrawingSizeFType, Compound.nil)) : FormSymbols.CompoundSlot097), null, globals).crossCons(env.lookupVariable(SymbolRegistry.W).crossCons(env.lookupVariable(SymbolRegistry.H).crossCons(Compound.nil))), null, globals));
      }
      else {
        return Compound.nil;
      }
    }
    
    public Flowable MatchNewSize(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.New)) != null)) {
        return MatchNewSizeArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchNewSizeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil)) {
        // The type reference is matched first; label 2 then requires the remaining arguments to be
        // the two dimensions.
        return MatchSizeTypeRef(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 2 step: exactly two arguments bind W and H in order; one or three arguments fail.
    /// </summary>
    public Flowable BindSizeDimensions(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.W, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.H, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSizeTypeRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.TypeRef)) != null)) {
        return MatchSizeTypeRefArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly one operand equal to DrawingSizeType is required; the frame is returned unchanged
    /// because the type is checked but not bound.
    /// </summary>
    public Flowable MatchSizeTypeRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((!(((exp == Compound.nil) || 
                  (((Compound) exp.cdr) != Compound.nil))) && 
                  exp.car.equalp(FormSymbols.DrawingSizeType))) {
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchAutoScaleSet(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null)) {
        return MatchAutoScaleSetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The target is matched first, and label 1 then reads the single assigned value.
    /// </summary>
    public Flowable MatchAutoScaleSetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil)) {
        return MatchAutoScaleSetTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 1 step: exactly one remaining element becomes Value; none or more than one fails.
    /// </summary>
    public Flowable BindAutoScaleSetValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Value, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchAutoScaleSetTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchAutoScaleSetTargetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly two parts bind X and Y; the member name is not checked.
    /// </summary>
    public Flowable MatchAutoScaleSetTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchAutoScaleGet(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchAutoScaleGetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Exactly two parts bind X and Y; with any other count the read pattern fails and the
    /// assignment pattern is tried next.
    /// </summary>
    public Flowable MatchAutoScaleGetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Single-argument binding of Expression, as in the other rules.
    /// </summary>
    public Flowable BindArrangeArgs(Compound exp, Environment env, Globals globals) {
      var cframe = (Frame) PairFrame.nil;
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Expression, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ArrangeBody(Environment env, Globals globals) {
      return ArrangeRule(env, globals);
    }
    
    /// <summary>
    /// Read pattern first, then assignment; a failure of both yields Compound.nil.
    /// </summary>
    public Flowable ArrangeRule(Environment env, Globals globals) {
      var exp = ((Sexp) env.lookupVariable(SymbolRegistry.Expression).getHead());
      var aux = (Flowable) null;
      var cframe = (Frame) PairFrame.nil;
      if (((aux = MatchArrangeGet(exp, cframe, env, globals)) != KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        // Read form becomes a call: Funcall(Dot(ArrowRes(X), Id(Arrange))). CompoundSlot100 is
        // created once and shared with the assignment branch.
        return env.lookupVariable(SymbolRegistry.FuncallKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot100 == null ? (FormSymbols.CompoundSlot100=new Compound(FormSymbols.ArrangeSymbol, Compound.nil)) : FormSymbols.CompoundSlot100), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
      }
      else if (((aux = MatchArrangeSet(exp, cframe, env, globals)) != 
                  KStream.theEmptyStream)) {
        env = env.adjoin(((Frame) aux.getHead()));
        // Produces Assign(Dot(ArrowRes(X), Id(Arrange)), ArrowRes(Y)); in this branch Y holds the
        // assigned value from label 0, not a member name.
        return env.lookupVariable(SymbolRegistry.AssignKeyword).apply(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.X).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply((FormSymbols.CompoundSlot100 == null ? (FormSymbols.CompoundSlot100=new Compound(FormSymbols.ArrangeSymbol, Compound.nil)) : FormSymbols.CompoundSlot100), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.ArrowRes).apply(env.lookupVariable(SymbolRegistry.Y).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
      }
      else {
        return Compound.nil;
      }
    }
    
    public Flowable MatchArrangeSet(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.AssignRef)) != null)) {
        return MatchArrangeSetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchArrangeSetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(exp == Compound.nil)) {
        // Label 0 takes the part after the target and requires it to be the single assigned value.
        return MatchArrangeSetTarget(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, exp.cdr, env, globals));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Label 0 step: exactly one value binds Y, so this rule's frame carries X from the target and
    /// Y from the value.
    /// </summary>
    public Flowable BindArrangeSetValue(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil))) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchArrangeSetTarget(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchArrangeSetTargetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Unlike the other targets, this one checks the member: the first part binds X, and the rest
    /// must be exactly one IdRef naming Arrange. If the second check fails, the frame holding X is
    /// discarded along with the match.
    /// </summary>
    public Flowable MatchArrangeSetTargetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp != Compound.nil)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
      }
      else {
        return KStream.theEmptyStream;
      }
      if ((((exp != Compound.nil) && (((Compound) exp.cdr) == 
                  Compound.nil)))) {
        return MatchArrangeIdRef(exp.car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchArrangeIdRef(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdRef)) != null)) {
        return MatchArrangeIdRefArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Matches only when there is exactly one operand and it equals ArrangeSymbol; no binding is
    /// added.
    /// </summary>
    public Flowable MatchArrangeIdRefArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!(((exp == Compound.nil) || 
                  (((Compound) exp.cdr) != Compound.nil)) || 
                  !exp.car.equalp(FormSymbols.ArrangeSymbol))) {
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchArrangeGet(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotRef)) != null)) {
        return MatchArrangeGetArgs(((Compound) exp).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// The read pattern binds Y to the member without comparing it with Arrange, so any two-part
    /// DotRef is taken as a read before the assignment pattern is tried.
    /// </summary>
    public Flowable MatchArrangeGetArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 2)) {
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.X, ((Flowable) exp.car))));
        exp = ((Compound) exp.cdr);
        cframe = ((Frame) cframe.addBinding(new Binding(SymbolRegistry.Y, ((Flowable) exp.car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
}
