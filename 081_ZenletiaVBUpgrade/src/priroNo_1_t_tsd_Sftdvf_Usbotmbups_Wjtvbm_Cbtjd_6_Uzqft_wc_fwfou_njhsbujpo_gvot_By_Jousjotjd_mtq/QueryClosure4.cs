/*
 * Builds new syntax trees from matched ones through four pattern closures chosen by closureid.
 * apply runs a binder that checks the shape of the argument list and returns either a Frame of
 * bindings or theEmptyStream. On a match, the frame is adjoined to the closure's environment and a
 * builder looks up those bindings and callable keywords to assemble the output through apply,
 * crossCons and crossAppend. Nested patterns chain binders that thread one Frame; where a match
 * can yield several frames or is deferred, work resumes through call, which
 * GenericInternalFunction and GenericPromise invoke with a label and saved state. Several builders
 * lazily fill shared one-element list caches in SymbolAtomTable.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using static Zenletia.Kablok.Runtime.evaluator.Globals;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq {
  /// <summary>
  /// Holds one closure id plus the environment handed to ClosureAtom. Every builder below reads its
  /// bindings from that environment after a matched Frame has been adjoined to it.
  /// </summary>
  [Serializable]
  public class QueryClosure4
  : ClosureAtom {
    /// <summary>
    /// Stores the id that apply switches on. globals is not kept, which is why getcopy can pass
    /// null.
    /// </summary>
    public QueryClosure4(int cid, Environment env, Globals globals) : base (env) {
      closureid = cid;
    }
    /// <summary>
    /// Re-entry point for deferred work. Label 0 comes from the flatmap in ExpandSegmentList: arg
    /// is each Frame from matching the first segment element, and state carries the remaining list,
    /// env and globals. Label 1 comes from the flatmap in apply case 1: the head of arg is a
    /// matched Frame, adjoined to env before ApplyRuleBody. Label 2 comes from the promise in
    /// InterleaveSubqueries, whose state holds the expression, frame, env and globals. Any other
    /// label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable result = (Flowable)null;
      switch (label) {
        case 2 : { result = DispatchSubquery((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]); break; }
        // The adjoined environment is stored in the static InternalFunction.addjoinresult before
        // being passed on, so that field holds the latest environment built here.
        case 1 : { InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
          result = ApplyRuleBody(InternalFunction.addjoinresult, (Globals)state[0]); break; }
        case 0 : { result = ExpandFirstElement((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]); break; }
      }
      return result;
    }
    /// <summary>
    /// Chooses which pattern apply tries. Ids 3 and 0 take two arguments, 2 takes one expression,
    /// and 1 takes one VbSubDecl form. It is set by the constructor and carried over by getcopy.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Matches args against the pattern for closureid and, on a match, builds from the first frame
    /// only, except in case 1 when exp is CallXOperator. If the binder returns theEmptyStream, the
    /// result depends on exp: CallXOperator yields theEmptyStream, any other SymbolAtom is returned
    /// unchanged, and anything else throws OutOfTheLanguageException. For a closureid outside 0 to
    /// 3, xmaybe stays null, so neither branch runs and null is returned.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Globals globals) {
      Flowable result = null;
      Flowable xmaybe = null;
      switch (closureid) {
        case 3  :
          if (((object)(xmaybe = MakeTwoArgFrame(args, env, globals)) == (object)KStream.theEmptyStream) == false) 
            result = EvaluateWithFrame(env.adjoin((Frame)(object)xmaybe.getHead()), globals);
          break;
        case 2  :
          if (((object)(xmaybe = BindSingleArgument(args, env, globals)) == (object)KStream.theEmptyStream) == false) 
            result = DefineQueryVariables(env.adjoin((Frame)(object)xmaybe.getHead()), globals);
          break;
        case 1  :
          if (((object)(xmaybe = ResolveRuleBody(args, env, globals)) == (object)KStream.theEmptyStream) == false) {
            // For CallXOperator, the whole frame stream is passed on through flatmap, with label 1
            // re-entering call once per frame. Otherwise only the first frame is used.
            if ((object)exp != (object)SymbolRegistry.CallXOperator) result = ApplyRuleBody(env.adjoin((Frame)(object)xmaybe.getHead()), globals);
            else result = (xmaybe).flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
          }
          break;
        case 0  :
          if (((object)(xmaybe = BindTwoArgs(args, env, globals)) == (object)KStream.theEmptyStream) == false) 
            result = EvaluateRuleCall(env.adjoin((Frame)(object)xmaybe.getHead()), globals);
          break;
      }
      // This is a reference comparison. Every binder returns the shared theEmptyStream object on
      // failure, so this test detects a failed match in each case.
      if ((object)xmaybe == (object)KStream.theEmptyStream) {
        if ((object)exp == (object)SymbolRegistry.CallXOperator) result = KStream.theEmptyStream;
        else if ((exp is SymbolAtom)) result = exp;
        else throw new OutOfTheLanguageException(exp);
      }
      return result;
    }
    /// <summary>
    /// Makes a closure with the same id over another environment. globals is passed as null because
    /// the constructor ignores it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new QueryClosure4(closureid, env, ((Globals)null));
    }
    /// <summary>
    /// Accepts exactly two arguments, binding the first to EventParamName and the second to Args. A
    /// list of any other length returns theEmptyStream. On success the Frame itself is returned as
    /// the Flowable result.
    /// </summary>
    public Flowable MakeTwoArgFrame(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((exp.Length() == 2)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Forwards to EvaluateBody; closure 3 reaches its builder this way.
    /// </summary>
    public Flowable EvaluateWithFrame(Environment env, Globals globals) {
      return EvaluateBody(env, globals);
    }
    /// <summary>
    /// Args must hold a SegmentAtom of one VbArg form with three fields, bound to F1, Type1 and
    /// CancelVariable. On a match, the result is Segment applied to one Def that declares
    /// CancelVariable as Boolean. On any other shape, an empty Segment is built. Example: a segment
    /// holding VbArg(f, t, c) yields Segment(Def(c, Boolean(), Dot(Id(event param),
    /// Id(MemberAtomA)))).
    /// </summary>
    public Flowable EvaluateBody(Environment env, Globals globals) {
      Sexp args = env.lookupVariable(SymbolRegistry.Args).getHead();
      Flowable xmaybe = MatchSegmentAtom(args, PairFrame.nil, env, globals);
      if (((object)xmaybe == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
        Flowable def = env.lookupVariable(SymbolRegistry.Def);
        Flowable cancelVariable = env.lookupVariable(SymbolRegistry.CancelVariable);
        Flowable booleanType = env.lookupVariable(SymbolRegistry.Boolean).apply((Compound)Compound.nil, (Flowable)null, globals);
        Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
        Flowable paramId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound memberList;
        // MemberListA is a static cache of the one-element list holding MemberAtomA. It is built
        // on first use and shared with ExpandRuleFrames.
        if ((object)SymbolAtomTable.MemberListA != null) memberList = SymbolAtomTable.MemberListA;
        else {
          memberList = new Compound((Sexp)SymbolAtomTable.MemberAtomA, (Compound)Compound.nil);
          SymbolAtomTable.MemberListA = memberList;
        }
        // Builds the member access on the event parameter: the dot of the parameter id and the id
        // of MemberAtomA. This becomes the initial value of the Boolean local named by
        // CancelVariable.
        Flowable memberAccess = dotKeyword.apply(paramId.crossCons(idKeyword.apply(memberList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        Flowable definition = def.apply(cancelVariable.crossCons(booleanType.crossCons(memberAccess.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        // The single Def is wrapped in a one-element list so Segment receives a list of
        // statements.
        return segment.apply(definition.crossCons((Flowable)Compound.nil), (Flowable)null, globals);
      } else {
        // With no match, an empty frame is adjoined before Segment is looked up and applied to no
        // arguments.
        xmaybe = PairFrame.nil;
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        return env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
      }
    }
    /// <summary>
    /// Only a SegmentAtom can match; its segment value is treated as a Compound list of elements.
    /// </summary>
    public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp is SegmentAtom)) return MatchSegmentElements((Compound)(((SegmentAtom)exp).segmentValue()), cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Succeeds only for a list of exactly one element. An empty list, or one with two or more
    /// elements, gives theEmptyStream.
    /// </summary>
    public Flowable MatchSegmentElements(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil)) return MatchSingleElement((Sexp)exp.car, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// A non-null result from wfeFunctorCheckExpression against VbArg counts as a match, and its
    /// cdr is bound by BindThreeArguments. A null result gives theEmptyStream.
    /// </summary>
    public Flowable MatchSingleElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbArg)) != null) return BindThreeArguments(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds three fields, in order, to F1, Type1 and CancelVariable on top of the incoming frame;
    /// any other count fails. BindOperandArgs binds the same names the same way.
    /// </summary>
    public Flowable BindThreeArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 3)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Accepts a list of exactly one element and binds it to Exp. Nil or longer lists give
    /// theEmptyStream.
    /// </summary>
    public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Exp, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Builder for closure 2. It first defines CancelParam as ListItemG and UnloadParam as
    /// Id(ModeResultAtomA), then ResolveSubgoals may overwrite both from the matched Exp. Only
    /// after that are the two read, so this order decides which values reach the output:
    /// ChangeCalleventparams(Exp, New(Constructor(ConstructorArgAtom), Param(UnloadParam,
    /// CancelParam))).
    /// </summary>
    public Flowable DefineQueryVariables(Environment env, Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.CancelParam, (Flowable)SymbolAtomTable.ListItemG)).forceAllSolutions();
      Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
      Compound modeList;
      // ModeResultListA caches the one-element list of ModeResultAtomA. SetQueryVariable and
      // ResolveKeywordForm use the same cache.
      if ((object)SymbolAtomTable.ModeResultListA != null) modeList = SymbolAtomTable.ModeResultListA;
      else {
        modeList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomA, (Compound)Compound.nil);
        SymbolAtomTable.ModeResultListA = modeList;
      }
      ((Sexp)env.defineVariable(SymbolRegistry.UnloadParam, idKeyword.apply(modeList, (Flowable)null, globals))).forceAllSolutions();
      // Runs the subgoal match here, so the lookups of CancelParam and UnloadParam below see its
      // updates.
      ResolveSubgoals(env, globals).forceAllSolutions();
      Flowable changeCalls = env.lookupVariable(SymbolRegistry.ChangeCalleventparams);
      Flowable expression = env.lookupVariable(SymbolRegistry.Exp);
      Flowable newKeyword = env.lookupVariable(SymbolRegistry.NewKeyword);
      Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
      Compound argList;
      // ConstructorArgList is the one-element list cache also used by ApplyRuleBody for its second
      // VbArg.
      if ((object)SymbolAtomTable.ConstructorArgList != null) argList = SymbolAtomTable.ConstructorArgList;
      else {
        argList = new Compound((Sexp)SymbolAtomTable.ConstructorArgAtom, (Compound)Compound.nil);
        SymbolAtomTable.ConstructorArgList = argList;
      }
      Flowable constructed = constructor.apply(argList, (Flowable)null, globals);
      // Param receives UnloadParam first and CancelParam second.
      Flowable paramList = env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.UnloadParam).crossCons(env.lookupVariable(SymbolRegistry.CancelParam).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      Flowable creation = newKeyword.apply(constructed.crossCons(paramList.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      return changeCalls.apply(expression.crossCons(creation.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
    }
    /// <summary>
    /// Matches Exp against a CallKeyword or Funcall form with three fields. On a match, the first
    /// frame's Cancel and Mode feed SetIntermediateResult. Otherwise, SetQueryVariable writes back
    /// the same defaults that DefineQueryVariables defined.
    /// </summary>
    public Flowable ResolveSubgoals(Environment env, Globals globals) {
      Sexp exp = env.lookupVariable(SymbolRegistry.Exp).getHead();
      Flowable xmaybe = InterleaveSubqueries(exp, PairFrame.nil, env, globals);
      if (((object)xmaybe == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        return SetIntermediateResult(env, globals);
      } else {
        xmaybe = PairFrame.nil;
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        return SetQueryVariable(env, globals);
      }
    }
    /// <summary>
    /// Resets CancelParam to ListItemG and UnloadParam to Id(ModeResultAtomA), the defaults from
    /// DefineQueryVariables. The result of the last setVariable is returned.
    /// </summary>
    public Flowable SetQueryVariable(Environment env, Globals globals) {
      env.setVariable(SymbolRegistry.CancelParam, (Flowable)SymbolAtomTable.ListItemG).forceAllSolutions();
      Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
      Compound modeList;
      if ((object)SymbolAtomTable.ModeResultListA != null) modeList = SymbolAtomTable.ModeResultListA;
      else {
        modeList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomA, (Compound)Compound.nil);
        SymbolAtomTable.ModeResultListA = modeList;
      }
      return env.setVariable(SymbolRegistry.UnloadParam, idKeyword.apply(modeList, (Flowable)null, globals));
    }
    /// <summary>
    /// Copies the matched Cancel into CancelParam, then sets UnloadParam to the Mode translation
    /// from ResolveKeywordForm.
    /// </summary>
    public Flowable SetIntermediateResult(Environment env, Globals globals) {
      env.setVariable(SymbolRegistry.CancelParam, env.lookupVariable(SymbolRegistry.Cancel)).forceAllSolutions();
      return env.setVariable(SymbolRegistry.UnloadParam, ResolveKeywordForm(env, globals));
    }
    /// <summary>
    /// Maps the head of Mode to an output by testing it with equalp against a fixed sequence of
    /// atoms; the first hit wins. ListItemG gives Id(ModeResultAtomA), and ModeCaseAtomB is
    /// returned as the atom itself. ModeCaseAtomC through ModeCaseAtomF each give Id of the
    /// ModeResultAtom with the same letter. Example: a Mode of ModeCaseAtomD fails the first three
    /// checks and returns Id(ModeResultAtomD).
    /// </summary>
    public Flowable ResolveKeywordForm(Environment env, Globals globals) {
      Sexp mode = env.lookupVariable(SymbolRegistry.Mode).getHead();
      Flowable xmaybe = null;
      if (((object)(xmaybe = CheckKeywordBegin(mode, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound resultList;
        if ((object)SymbolAtomTable.ModeResultListA != null) resultList = SymbolAtomTable.ModeResultListA;
        else {
          resultList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomA, (Compound)Compound.nil);
          SymbolAtomTable.ModeResultListA = resultList;
        }
        return idKeyword.apply(resultList, (Flowable)null, globals);
      }
      // This case skips Id and the list caches, returning the shared atom directly.
      if (((object)(xmaybe = CheckKeywordElse(mode, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream) == false) {
        return SymbolAtomTable.ModeCaseAtomB;
      }
      if (((object)(xmaybe = CheckKeywordAnd(mode, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound resultList;
        if ((object)SymbolAtomTable.ModeResultListC != null) resultList = SymbolAtomTable.ModeResultListC;
        else {
          resultList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomC, (Compound)Compound.nil);
          SymbolAtomTable.ModeResultListC = resultList;
        }
        return idKeyword.apply(resultList, (Flowable)null, globals);
      }
      if (((object)(xmaybe = CheckKeywordNot(mode, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound resultList;
        if ((object)SymbolAtomTable.ModeResultListD != null) resultList = SymbolAtomTable.ModeResultListD;
        else {
          resultList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomD, (Compound)Compound.nil);
          SymbolAtomTable.ModeResultListD = resultList;
        }
        return idKeyword.apply(resultList, (Flowable)null, globals);
      }
      if (((object)(xmaybe = CheckKeywordOr(mode, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound resultList;
        if ((object)SymbolAtomTable.ModeResultListE != null) resultList = SymbolAtomTable.ModeResultListE;
        else {
          resultList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomE, (Compound)Compound.nil);
          SymbolAtomTable.ModeResultListE = resultList;
        }
        return idKeyword.apply(resultList, (Flowable)null, globals);
      }
      if (((object)(xmaybe = CheckKeywordEnd(mode, PairFrame.nil, env, globals)) == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound resultList;
        if ((object)SymbolAtomTable.ModeResultListF != null) resultList = SymbolAtomTable.ModeResultListF;
        else {
          resultList = new Compound((Sexp)SymbolAtomTable.ModeResultAtomF, (Compound)Compound.nil);
          SymbolAtomTable.ModeResultListF = resultList;
        }
        return idKeyword.apply(resultList, (Flowable)null, globals);
      }
      // No atom matched, so Mode is passed through as bound.
      xmaybe = PairFrame.nil;
      env = env.adjoin((Frame)(object)xmaybe.getHead());
      return env.lookupVariable(SymbolRegistry.Mode);
    }
    /// <summary>
    /// Each CheckKeyword method is an equality test against one atom. It returns the unchanged
    /// frame when equalp holds and theEmptyStream otherwise.
    /// </summary>
    public Flowable CheckKeywordEnd(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!expr.equalp((Sexp)SymbolAtomTable.ModeCaseAtomF)) return KStream.theEmptyStream;
      else return cframe;
    }
    public Flowable CheckKeywordOr(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!expr.equalp((Sexp)SymbolAtomTable.ModeCaseAtomE)) return KStream.theEmptyStream;
      else return cframe;
    }
    public Flowable CheckKeywordNot(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!expr.equalp((Sexp)SymbolAtomTable.ModeCaseAtomD)) return KStream.theEmptyStream;
      else return cframe;
    }
    public Flowable CheckKeywordAnd(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!expr.equalp((Sexp)SymbolAtomTable.ModeCaseAtomC)) return KStream.theEmptyStream;
      else return cframe;
    }
    public Flowable CheckKeywordElse(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!expr.equalp((Sexp)SymbolAtomTable.ModeCaseAtomB)) return KStream.theEmptyStream;
      else return cframe;
    }
    /// <summary>
    /// Tests against ListItemG, the same atom DefineQueryVariables uses as the default CancelParam.
    /// </summary>
    public Flowable CheckKeywordBegin(Sexp expr, Frame cframe, Environment env, Globals globals) {
      if (!expr.equalp((Sexp)SymbolAtomTable.ListItemG)) return KStream.theEmptyStream;
      else return cframe;
    }
    /// <summary>
    /// Combines two alternative matches: a CallKeyword form matched at once, and a Funcall form
    /// deferred in a GenericPromise whose state call unpacks under label 2. Both bind FunRef,
    /// Cancel and Mode, so later code reads the same names whichever form matched. interleave
    /// merges the two result streams.
    /// </summary>
    public Flowable InterleaveSubqueries(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable conjunctions = ResolveConjunctionForm(exp, cframe, env, globals);
      return conjunctions.interleave(new GenericPromise(this, 2, new object[] { exp, cframe, env, globals }));
    }
    /// <summary>
    /// Promise target for label 2; evaluates the Funcall match.
    /// </summary>
    public Flowable DispatchSubquery(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return ResolveSubqueryForm(exp, cframe, env, globals);
    }
    public Flowable ResolveSubqueryForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.Funcall)) != null) return BindSubqueryArgs(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds three fields, in order, to FunRef, Cancel and Mode. BindConjunctionArgs binds the same
    /// names for the CallKeyword form.
    /// </summary>
    public Flowable BindSubqueryArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 3)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.FunRef, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Cancel, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Mode, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    public Flowable ResolveConjunctionForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.CallKeyword)) != null) return BindConjunctionArgs(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// A CallKeyword form with other than three fields fails here, leaving only the Funcall
    /// alternative in the interleaved stream.
    /// </summary>
    public Flowable BindConjunctionArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 3)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.FunRef, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Cancel, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Mode, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Pattern for closure 1: exactly one argument, which must be a VbSubDecl form.
    /// </summary>
    public Flowable ResolveRuleBody(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil)) return ResolveRuleHead((Sexp)exp.car, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    public Flowable ResolveRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbSubDecl)) != null) return BindRuleArgs(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// A VbSubDecl match needs exactly seven fields, bound in order to Modifiers, Type, MethodName,
    /// Args, Imps, Body and HandlesName. ApplyRuleBody later rebuilds the form from these names in
    /// the same order.
    /// </summary>
    public Flowable BindRuleArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 7)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Builder for closure 1, reached from apply or through call label 1. It defines Controlname
    /// from MethodName, replaces Body, then returns
    /// Seq(ChangeRubyEventParamsToWfcEvents(Segment(firstArg, secondArg), VbSubDecl(...))), with
    /// the sub declaration rebuilt from the seven bound names. Body is replaced before the rebuild,
    /// so the new sub carries the new body.
    /// </summary>
    public Flowable ApplyRuleBody(Environment env, Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.Controlname,
        env.lookupVariable(SymbolRegistry.GetComponentId).apply(
          env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil),
          (Flowable)null, globals))).forceAllSolutions();
      // The new Body is Seq applied to the result of the
      // RubyEventFormQueryUnloadParameterCorrection call on ListItemC and Args, joined by
      // crossAppend with the old Body.
      env.setVariable(SymbolRegistry.Body,
        env.lookupVariable(SymbolRegistry.Seq).apply(
          env.lookupVariable(SymbolRegistry.RubyEventFormQueryUnloadParameterCorrection).apply(((Sexp)SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)
            .crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend((Flowable)Compound.nil)),
          (Flowable)null, globals)).forceAllSolutions();
      // The next steps build two VbArg parameter forms, each with FALSE as its first field. The
      // first is typed Constructor(ListItemA) with NilOperand as its third field; the second is
      // typed Constructor(ConstructorArgAtom) with ListItemC, the atom passed to the correction
      // call above.
      Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
      Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
      Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
      Flowable vbArg = env.lookupVariable(SymbolRegistry.VbArg);
      Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
      Compound firstTypeList;
      // CachedListA is a one-element list cache filled on first use, like ConstructorArgList
      // below.
      if ((object)SymbolAtomTable.CachedListA != null) firstTypeList = SymbolAtomTable.CachedListA;
      else {
        firstTypeList = new Compound((Sexp)SymbolAtomTable.ListItemA, (Compound)Compound.nil);
        SymbolAtomTable.CachedListA = firstTypeList;
      }
      Flowable firstArg = vbArg.apply(((Sexp)Globals.FALSE).crossCons(constructor.apply(firstTypeList, (Flowable)null, globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
      Flowable secondVbArg = env.lookupVariable(SymbolRegistry.VbArg);
      Flowable secondConstructor = env.lookupVariable(SymbolRegistry.Constructor);
      Compound secondTypeList;
      if ((object)SymbolAtomTable.ConstructorArgList != null) secondTypeList = SymbolAtomTable.ConstructorArgList;
      else {
        secondTypeList = new Compound((Sexp)SymbolAtomTable.ConstructorArgAtom, (Compound)Compound.nil);
        SymbolAtomTable.ConstructorArgList = secondTypeList;
      }
      Flowable secondArg = secondVbArg.apply(((Sexp)Globals.FALSE).crossCons(secondConstructor.apply(secondTypeList, (Flowable)null, globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
      Flowable segmentCall = segment.apply(firstArg.crossCons(secondArg.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      // These lookups run after the setVariable on Body, so the rebuilt declaration gets the
      // replaced body.
      Flowable subDecl = env.lookupVariable(SymbolRegistry.VbSubDecl).apply(
        env.lookupVariable(SymbolRegistry.Modifiers).crossCons(
        env.lookupVariable(SymbolRegistry.Type).crossCons(
        env.lookupVariable(SymbolRegistry.MethodName).crossCons(
        env.lookupVariable(SymbolRegistry.Args).crossCons(
        env.lookupVariable(SymbolRegistry.Imps).crossCons(
        env.lookupVariable(SymbolRegistry.Body).crossCons(
        env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Flowable)Compound.nil))))))), (Flowable)null, globals);
      // Seq gets a one-element list holding the ChangeRubyEventParamsToWfcEvents call on the
      // segment and the rebuilt VbSubDecl.
      return seq.apply(changeParams.apply(segmentCall.crossCons(subDecl.crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
    }
    /// <summary>
    /// Same shape as MakeTwoArgFrame: exactly two arguments, bound to EventParamName and Args.
    /// </summary>
    public Flowable BindTwoArgs(Compound exp, Environment env, Globals globals) {
      Frame cframe = PairFrame.nil;
      if ((exp.Length() == 2)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.EventParamName, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Closure 0 reaches its builder through this forward.
    /// </summary>
    public Flowable EvaluateRuleCall(Environment env, Globals globals) {
      return ExpandRuleFrames(env, globals);
    }
    /// <summary>
    /// Args must hold a SegmentAtom of exactly two VbArg forms, matched by MatchRuleSegment. On a
    /// match, one Segment holds two Defs: CancelVariable as Boolean from the event parameter's
    /// MemberAtomA member, and UnloadmodeVariable as Constructor(ConstructorTypeAtom) from its
    /// MemberAtomB member. Only the first frame of the match is used. Without a match, the result
    /// is an empty Segment.
    /// </summary>
    public Flowable ExpandRuleFrames(Environment env, Globals globals) {
      Sexp args = env.lookupVariable(SymbolRegistry.Args).getHead();
      Flowable xmaybe = MatchRuleSegment(args, PairFrame.nil, env, globals);
      if (((object)xmaybe == (object)KStream.theEmptyStream) == false) {
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
        Flowable def = env.lookupVariable(SymbolRegistry.Def);
        Flowable cancelVariable = env.lookupVariable(SymbolRegistry.CancelVariable);
        Flowable booleanType = env.lookupVariable(SymbolRegistry.Boolean).apply((Compound)Compound.nil, (Flowable)null, globals);
        Flowable dotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
        Flowable paramId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        Flowable idKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound cancelMemberList;
        if ((object)SymbolAtomTable.MemberListA != null) cancelMemberList = SymbolAtomTable.MemberListA;
        else {
          cancelMemberList = new Compound((Sexp)SymbolAtomTable.MemberAtomA, (Compound)Compound.nil);
          SymbolAtomTable.MemberListA = cancelMemberList;
        }
        // This first Def is built the same way as the one in EvaluateBody.
        Flowable cancelAccess = dotKeyword.apply(paramId.crossCons(idKeyword.apply(cancelMemberList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        Flowable cancelDefinition = def.apply(cancelVariable.crossCons(booleanType.crossCons(cancelAccess.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        Flowable modeDef = env.lookupVariable(SymbolRegistry.Def);
        Flowable unloadmodeVariable = env.lookupVariable(SymbolRegistry.UnloadmodeVariable);
        Flowable constructor = env.lookupVariable(SymbolRegistry.Constructor);
        Compound constructorTypeList;
        // ConstructorTypeList and MemberListB are one-element list caches, filled on first use
        // like the others.
        if ((object)SymbolAtomTable.ConstructorTypeList != null) constructorTypeList = SymbolAtomTable.ConstructorTypeList;
        else {
          constructorTypeList = new Compound((Sexp)SymbolAtomTable.ConstructorTypeAtom, (Compound)Compound.nil);
          SymbolAtomTable.ConstructorTypeList = constructorTypeList;
        }
        Flowable modeType = constructor.apply(constructorTypeList, (Flowable)null, globals);
        Flowable modeDotKeyword = env.lookupVariable(SymbolRegistry.DotKeyword);
        Flowable modeParamId = env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        Flowable modeIdKeyword = env.lookupVariable(SymbolRegistry.IdKeyword);
        Compound modeMemberList;
        if ((object)SymbolAtomTable.MemberListB != null) modeMemberList = SymbolAtomTable.MemberListB;
        else {
          modeMemberList = new Compound((Sexp)SymbolAtomTable.MemberAtomB, (Compound)Compound.nil);
          SymbolAtomTable.MemberListB = modeMemberList;
        }
        Flowable modeAccess = modeDotKeyword.apply(modeParamId.crossCons(modeIdKeyword.apply(modeMemberList, (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
        Flowable modeDefinition = modeDef.apply(unloadmodeVariable.crossCons(modeType.crossCons(modeAccess.crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
        // The two Defs go into Segment in this order: the cancel variable first, then the unload
        // mode variable.
        return segment.apply(cancelDefinition.crossCons(modeDefinition.crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
      } else {
        xmaybe = PairFrame.nil;
        env = env.adjoin((Frame)(object)xmaybe.getHead());
        return env.lookupVariable(SymbolRegistry.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
      }
    }
    /// <summary>
    /// Only a SegmentAtom matches; its value goes to ExpandSegmentList as a Compound.
    /// </summary>
    public Flowable MatchRuleSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((exp is SegmentAtom)) return ExpandSegmentList((Compound)(((SegmentAtom)exp).segmentValue()), cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first element as a VbArg, then re-enters call under label 0 with the rest of the
    /// list for each resulting frame. Example: (VbArg f t c, VbArg g u m) binds F1=f, Type1=t and
    /// CancelVariable=c, then F2=g, Type2=u and UnloadmodeVariable=m in the same frame. With one or
    /// three elements, the rest is nil or too long and the second step fails. An empty list fails
    /// at once.
    /// </summary>
    public Flowable ExpandSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((object)exp == (object)Compound.nil)) return KStream.theEmptyStream;
      else return ResolveOperandForm((Sexp)(exp.car), cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
    }
    /// <summary>
    /// Second step of the two-element match. The rest must hold exactly one element, matched onto
    /// the frame carried over from the first element.
    /// </summary>
    public Flowable ExpandFirstElement(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (((object)exp != (object)Compound.nil) && ((object)exp.cdr == (object)Compound.nil)) return ResolveElementForm((Sexp)exp.car, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    public Flowable ResolveElementForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbArg)) != null) return BindElementArgs(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds F2, Type2 and UnloadmodeVariable. These names differ from those bound for the first
    /// element, so both sets live in one frame.
    /// </summary>
    public Flowable BindElementArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 3)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.UnloadmodeVariable, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
    /// <summary>
    /// First-element match for ExpandSegmentList: a VbArg form whose fields go to BindOperandArgs.
    /// </summary>
    public Flowable ResolveOperandForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolRegistry.VbArg)) != null) return BindOperandArgs(((Compound)exp).cdr, cframe, env, globals);
      else return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds three fields to F1, Type1 and CancelVariable. Any other count fails and ends the
    /// segment match.
    /// </summary>
    public Flowable BindOperandArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
      if ((exp.Length() == 3)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, (Flowable)(exp.car)));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, (Flowable)(exp.car)));
        return cframe;
      } else return KStream.theEmptyStream;
    }
  }
}
