/*
 * Matches S-expression patterns and rewrites a matched expression into a new expression tree. Each
 * Evaluate method runs WfeHelper.wfeFunctorCheckExpression against one SymbolCatalog functor and,
 * on a non-null result, hands that compound's cdr (its operands) to a Bind, Flatmap or Check
 * method. Those methods add bindings to a Frame and return the frame itself as a match, or
 * KStream.theEmptyStream for no match. Multi-operand patterns chain through flatmap with
 * GenericInternalFunction continuations that carry the remaining operands, env and globals.
 * RunQueryPipeline tries alternative patterns on the value bound to Expression, adjoins the first
 * matching frame to the environment, and builds a result by applying functions looked up in that
 * environment. Some argument lists are built once and cached in VbRuntimeNames fields.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
public partial class PatternClosureAtom : ClosureAtom {
    /// <summary>
    /// Succeeds only when exp is a one-element list. That single element is then matched by
    /// EvaluateFirstSexp against the current frame.
    /// </summary>
    public Flowable EvaluateFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The test passes only for a non-nil list whose cdr is nil. For example, (a) goes on to
      // EvaluateFirstSexp, while nil and (a b) both yield the empty stream.
      if (!((exp == Compound.nil) ||
          (!(((Compound)(exp)).cdr == Compound.nil)))) {
        return EvaluateFirstSexp(((Compound)(exp)).car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches exp against the ParamListType functor and passes the operands of the checked
    /// compound to BindFirstOperand.
    /// </summary>
    public Flowable EvaluateFirstSexp(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      // exp is overwritten with the check's result, so the cast and cdr below act on what
      // wfeFunctorCheckExpression returned, not on the original argument.
      if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp,
          (Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ParamListType)))) {
        return BindFirstOperand(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one operand and binds ColumnIndex to it. The extended frame is returned as
    /// the single successful match.
    /// </summary>
    public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      if (!((exp == Compound.nil) ||
          (!(((Compound)(exp)).cdr == Compound.nil)))) {
        // addBinding's result is reassigned to cframe, and only that returned frame carries the
        // new binding.
        cframe = cframe.addBinding(new Binding((Variable)
          (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ColumnIndex),
          ((Flowable)(((Compound)(exp)).car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches exp against DotType and sends all of its operands to FlatmapRestPatterns, which
    /// processes them one at a time.
    /// </summary>
    public Flowable EvaluateSecondPattern(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      if (null != (exp =
          WfeHelper.wfeFunctorCheckExpression(exp,
              (Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)))) {
        return FlatmapRestPatterns(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X to the first operand and filters that frame through ProcessMatchResult. It then
    /// flatmaps a continuation over each surviving frame. An empty operand list is a failed match,
    /// not an empty success.
    /// </summary>
    public Flowable FlatmapRestPatterns(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      if (!(exp == Compound.nil)) {
        // BindExpressionOperand cannot fail, so only the predicate inside ProcessMatchResult can
        // reject this operand.
        Flowable matches = ProcessMatchResult(BindExpressionOperand(((Compound)(exp)).car, cframe, env, globals), env, globals);
        PatternClosureAtom target = this;
        // The index and the three-slot args array are passed to GenericInternalFunction. args[0]
        // holds the operands still to be matched, so each frame from matches continues with the
        // rest of the list.
        int index = 40;
        object[] args = new object[3];
        args[0] = ((Compound)(exp)).cdr;
        args[1] = env;
        args[2] = globals;
        return
        matches.flatmap((InternalFunction)(new
            GenericInternalFunction(target,
                index, args)));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one operand and binds SymbolY to it. Like BindFirstOperand, it returns the
    /// extended frame on success and the empty stream for nil or longer lists.
    /// </summary>
    public Flowable BindSecondOperand(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      if (!((exp == Compound.nil) ||
          (!(((Compound)(exp)).cdr == Compound.nil)))) {
        cframe = cframe.addBinding(new Binding((Variable)
          (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolY),
          ((Flowable)(((Compound)(exp)).car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Keeps or drops a candidate frame based on the function bound to
    /// IsExpressionTruedbgridToComponentOne, evaluated with the frame's bindings in scope. The
    /// empty stream passes straight through.
    /// </summary>
    public Flowable ProcessMatchResult(Flowable matchresult, Environment env,
        Globals globals) {
      Flowable x = null;
      if (matchresult == KStream.theEmptyStream) {
        return KStream.theEmptyStream;
      }
      x = null;
      // matchresult is cast to Frame, so callers must pass a frame or the empty stream. Adjoining
      // it makes its bindings, such as X, visible to ApplyEmptyMatch.
      x = ApplyEmptyMatch(((Environment)(env.adjoin((Frame)((object)(matchresult))))), globals);
      if (x == KStream.theEmptyStream) {
        x = KStream.theEmptyStream;
      }
      else {
        // A single answer decides the case: any value other than Globals.FALSE keeps the original
        // frame, and FALSE drops it.
        if (x.isSingletonStream()) {
          // This is a reference comparison of the singleton result against the Globals.FALSE
          // object.
          if ((object)x != (object)Globals.FALSE) {
            x = matchresult;
          }
          else {
            x = KStream.theEmptyStream;
          }
        }
        else {
          // With several answers, a continuation is flatmapped over them, carrying the original
          // frame in args[0] so each answer can be resolved against it.
          Flowable stream = x;
          PatternClosureAtom target = this;
          int index = 39;
          object[] args = new object[1];
          args[0] = matchresult;
          x = stream.flatmap((InternalFunction)(new
              GenericInternalFunction(target, index,
                  args)));
        }
      }
      return x;
    }
    /// <summary>
    /// Applies the function bound to IsExpressionTruedbgridToComponentOne to a one-element list
    /// holding X's value. crossCons onto Compound.nil builds that list. The null second argument to
    /// apply is passed as is.
    /// </summary>
    public Flowable ApplyEmptyMatch(Environment env, Globals globals) {
      return
      env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IsExpressionTruedbgridToComponentOne).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(((Flowable)(Compound.nil))))),
          ((Flowable)null), globals);
    }
    /// <summary>
    /// Binds X to exp with no checks, so it always returns a frame and never the empty stream.
    /// </summary>
    public Flowable BindExpressionOperand(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      cframe = cframe.addBinding(new Binding((Variable)
        (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX),
        ((Flowable)(exp))));
      return cframe;
    }
    /// <summary>
    /// Matches exp against DotType and hands its operands to BindPairOperands, which expects
    /// exactly two.
    /// </summary>
    public Flowable EvaluateThirdPattern(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      if (null != (exp =
          WfeHelper.wfeFunctorCheckExpression(exp,
              (Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)))) {
        return BindPairOperands(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds X to the first operand, then requires exactly one more operand that matches
    /// EvaluateFourthPattern.
    /// </summary>
    public Flowable BindPairOperands(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      if (exp != Compound.nil) {
        cframe = cframe.addBinding(new Binding((Variable)
          (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX),
          ((Flowable)(((Compound)(exp)).car))));
        exp = ((Compound)(exp)).cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      // After the first operand is consumed, exp holds the remainder. For operands (a (f u)), the
      // remainder is ((f u)), which passes this test. Operands (a) or (a b c) give the empty
      // stream.
      if (!((exp == Compound.nil) ||
          (!(((Compound)(exp)).cdr == Compound.nil)))) {
        return EvaluateFourthPattern(((Compound)(exp)).car, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches exp against IdType and sends its operands to CheckNonNilOperand.
    /// </summary>
    public Flowable EvaluateFourthPattern(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      if (null != (exp =
          WfeHelper.wfeFunctorCheckExpression(exp,
              (Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdType)))) {
        return CheckNonNilOperand(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable CheckNonNilOperand(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      // Succeeds only for a one-element list whose element is equalp to VbRuntimeNames.Underline.
      // The frame is returned unchanged, and nothing is bound.
      if (!((exp == Compound.nil) || ((((Compound)(exp)).cdr != Compound.nil) ||
          (!((Sexp)(((Compound)(exp)).car)).equalp((Sexp)(VbRuntimeNames.Underline)))))) {
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts from a fresh PairFrame.nil, not a caller's frame, and binds Expression to the single
    /// operand of exp. Any other length gives the empty stream.
    /// </summary>
    public Flowable BuildPairFrame(Compound exp, Environment env, Globals globals) {
      Frame r = PairFrame.nil;
      if (!((exp == Compound.nil) ||
          (!(((Compound)(exp)).cdr == Compound.nil)))) {
        r = r.addBinding(new Binding((Variable)
          (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression),
          ((Flowable)(((Compound)(exp)).car))));
        return r;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Delegates directly to RunQueryPipeline with the same environment and globals.
    /// </summary>
    public Flowable RunEnvironmentQuery(Environment env, Globals globals) {
      return RunQueryPipeline(env, globals);
    }
    /// <summary>
    /// Tries three matchers on the head of Expression in a fixed order, each against an empty
    /// frame, and the first non-empty result wins. If none matches, it returns Compound.nil rather
    /// than the empty stream.
    /// </summary>
    public Flowable RunQueryPipeline(Environment env, Globals globals) {
      // Only the first value of the Expression stream is examined.
      Sexp head = ((Sexp)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Expression).getHead()));
      Flowable r = null;
      Frame f = PairFrame.nil;
      // If this alternative matches, only the first frame of r is adjoined, so any further matches
      // are ignored.
      if ((r = ScanSixthTarget(head,
          f, env, globals)) != KStream.theEmptyStream) {
        env = ((Environment)(env.adjoin((Frame)((object)(r.getHead())))));
        // Builds DotMarker applied to a two-item list: ArrowRes applied to (X), and IdMarker
        // applied to (Strikeout). The (Strikeout) list is created on first use, stored in
        // PendingCompound56, and reused on later calls.
        return
        env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(((Flowable)(Compound.nil))))),
            ((Flowable)null), globals).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(((VbRuntimeNames.PendingCompound56 == null) ? (VbRuntimeNames.PendingCompound56 = ((Compound)(new Compound((Sexp)(VbRuntimeNames.Strikeout), ((Compound)(Compound.nil))))))
            : (VbRuntimeNames.PendingCompound56)),
            ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
            ((Flowable)null), globals);
      }
      else {
        // This runs only when the first alternative gives the empty stream.
        if ((r = ScanSecondTarget(head,
            f, env, globals)) != KStream.theEmptyStream) {
          env = ((Environment)(env.adjoin((Frame)((object)(r.getHead())))));
          return ApplySecondTarget(env, globals);
        }
        else {
          // This is the last alternative, and its frame feeds DefineAndForceSolutions.
          if ((r = EvaluateFifthPattern(head,
              f, env, globals)) != KStream.theEmptyStream) {
            env = ((Environment)(env.adjoin((Frame)((object)(r.getHead())))));
            return DefineAndForceSolutions(env, globals);
          }
          else {
            r = PairFrame.nil;
            return Compound.nil;
          }
        }
      }
    }
    /// <summary>
    /// Defines Resx in env as ArrowRes applied to (X) and forces it. It then picks one of two
    /// rewrites based on IsOleFontToStdoleFont applied to (X). Resx must be defined first because
    /// both branches read it.
    /// </summary>
    public Flowable DefineAndForceSolutions(Environment env, Globals globals) {
      ((Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Resx,
          env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ArrowRes).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(((Flowable)(Compound.nil))))),
            ((Flowable)null), globals)))).forceAllSolutions();
      // Only the head of the predicate's result is compared, by reference, against Globals.FALSE.
      if ((object)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IsOleFontToStdoleFont).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SymbolX).crossCons(((Flowable)(Compound.nil))))),
          ((Flowable)null), globals).getHead()) != (object)Globals.FALSE) {
        // Returns AssignOperator applied to two items: DotMarker of (Resx, IdMarker of the cached
        // (Strikethrough)), and ForceType of (BooleanType(), Strike). Strike is the value bound by
        // BindSingleOperand.
        return
        env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AssignOperator).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Resx).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(((VbRuntimeNames.PendingCompound55 == null) ? (VbRuntimeNames.PendingCompound55 = ((Compound)(new Compound((Sexp)(VbRuntimeNames.Strikethrough), ((Compound)(Compound.nil))))))
            : (VbRuntimeNames.PendingCompound55)),
            ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
            ((Flowable)null), globals).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ForceType).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.BooleanType).apply(((Flowable)(Compound.nil)),
            ((Flowable)null), globals).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Strike).crossCons(((Flowable)(Compound.nil)))))))),
          ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
          ((Flowable)null), globals);
      }
      else {
        return ExecuteSexecuting(env, globals);
      }
    }
    /// <summary>
    /// Runs two calls whose results are discarded and only forced, then builds the returned
    /// assignment. The two forced calls run before the assignment is built.
    /// </summary>
    public Flowable ExecuteSexecuting(Environment env, Globals globals) {
      ((Flowable)(MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.UseRule,
          env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.SelectiveRulesManager)).apply(((Flowable)(((Sexp)(VbRuntimeNames.BlockLower)).crossCons(((Flowable)(((Sexp)(VbRuntimeNames.FontInstanceFromAssignment)).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Resx).crossCons(((Flowable)(Compound.nil))))))))))),
          ((Flowable)null), globals))).forceAllSolutions();
      // Looks up GetClassRef through MUtils.the_sexecuting with Helpers as the target. The next
      // call applies it to the cached (FontHelper) list and forces the result.
      Flowable classRef = MUtils.the_sexecuting(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.GetClassRef,
          env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Helpers));
      classRef.apply(((VbRuntimeNames.PendingCompound65 == null) ? (VbRuntimeNames.PendingCompound65 = ((Compound)(new Compound((Sexp)(VbRuntimeNames.FontHelper), ((Compound)(Compound.nil))))))
          : (VbRuntimeNames.PendingCompound65)),
          ((Flowable)null), globals).forceAllSolutions();
      // Returns AssignOperator applied to (Resx, FuncallMarker(...)). Its two arguments are
      // DotMarker of (Resx, IdMarker of the cached (Change)), and NamedParameter of
      // (StrikeoutLower, ForceTypeDynamic of (BooleanType(), Strike)).
      return
      env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AssignOperator).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Resx).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.FuncallMarker).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotMarker).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Resx).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.IdMarker).apply(((VbRuntimeNames.PendingCompound64 == null) ? (VbRuntimeNames.PendingCompound64 = ((Compound)(new Compound((Sexp)(VbRuntimeNames.Change), ((Compound)(Compound.nil))))))
        : (VbRuntimeNames.PendingCompound64)),
        ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
        ((Flowable)null), globals).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.NamedParameter).apply(((Flowable)(((Sexp)(VbRuntimeNames.StrikeoutLower)).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.ForceTypeDynamic).apply(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.BooleanType).apply(((Flowable)(Compound.nil)),
        ((Flowable)null), globals).crossCons(((Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Strike).crossCons(((Flowable)(Compound.nil)))))))),
        ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
        ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
        ((Flowable)null), globals).crossCons(((Flowable)(Compound.nil)))))))),
        ((Flowable)null), globals);
    }
    /// <summary>
    /// Matches exp against AmpersandEqualsMarker and passes its operands to
    /// FlatmapRestFifthPatterns. This is the third alternative in RunQueryPipeline.
    /// </summary>
    public Flowable EvaluateFifthPattern(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      if (null != (exp =
          WfeHelper.wfeFunctorCheckExpression(exp,
              (Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.AmpersandEqualsMarker)))) {
        return FlatmapRestFifthPatterns(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the first operand with EvaluateSingleSexp, then flatmaps a continuation over the
    /// resulting frames with the remaining operands. An empty operand list fails.
    /// </summary>
    public Flowable FlatmapRestFifthPatterns(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      if (exp != Compound.nil) {
        Flowable matches = EvaluateSingleSexp(((Compound)(exp)).car, cframe, env, globals);
        PatternClosureAtom target = this;
        // The index and args work as in FlatmapRestPatterns. args[0] is the operand tail, but
        // there is no ProcessMatchResult filter here.
        int index = 38;
        object[] args = new object[3];
        args[0] = ((Compound)(exp)).cdr;
        args[1] = env;
        args[2] = globals;
        return
        matches.flatmap((InternalFunction)(new
            GenericInternalFunction(target,
                index, args)));
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one operand and binds Strike to it. DefineAndForceSolutions and
    /// ExecuteSexecuting later read Strike from the environment.
    /// </summary>
    public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env,
        Globals globals) {
      if (!((exp == Compound.nil) ||
          (!(((Compound)(exp)).cdr == Compound.nil)))) {
        cframe = cframe.addBinding(new Binding((Variable)
          (priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.Strike),
          ((Flowable)(((Compound)(exp)).car))));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches exp against DotType and passes its operands to BindDotOperands. It yields the empty
    /// stream when the functor check returns null.
    /// </summary>
    public Flowable EvaluateSingleSexp(Sexp exp, Frame cframe, Environment env,
        Globals globals) {
      if (null != (exp =
          WfeHelper.wfeFunctorCheckExpression(exp,
              (Sexp)(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq.SymbolCatalog.DotType)))) {
        return BindDotOperands(((Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
}
