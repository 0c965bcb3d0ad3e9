/*
 * Rewrites matched S-expression forms for a set of event-handler transformation rules, one closure
 * class serving four rule bodies chosen by closureid. apply binds the closure's argument list into
 * a frame with one family of Match/Bind methods, adjoins that frame to the captured environment,
 * and builds a replacement form from environment lookups with the matching
 * Correct/Transform/Change method. Matching returns streams of frames, with a lone Frame returned
 * where exactly one binding set results and KStream.theEmptyStream signalling failure. Stream
 * callbacks (GenericInternalFunction, GenericPromise) return through call, where the integer label
 * selects the continuation and the object[] carries the values it needs.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
{
    /// <summary>
    /// A ClosureAtom whose behaviour depends only on closureid; the environment is captured by the
    /// base constructor and reused as env by every rule method.
    /// </summary>
    [Serializable()]public class WebBrowserEventClosure:ClosureAtom {
    
    /// <summary>
    /// Selects the rule body in apply: 0 and 3 rewrite sub declarations, 2 rewrites a two-part
    /// event parameter form, 1 rewrites a single call expression.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; each apply and call receives its own Globals.
    /// </summary>
    public WebBrowserEventClosure(int cid, Environment env,Globals globals):
      base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Only the block whose closureid matches runs. A match yields cstream; the rule is then
    /// applied to the environment extended with the first frame, except for ids 3 and 0 under
    /// CallXOperator, where every frame in the stream is transformed through flatmap and call.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
      Compound args,
      Flowable exp,
      Globals globals) {
      Flowable answer = null;
      Flowable cstream = null;
      
    
    if(closureid ==3) 
    {
      cstream = MatchNavigateCompleteArgs(args,env,globals);
      if (cstream != KStream.theEmptyStream) {
        // Under CallXOperator the caller receives all solutions lazily; otherwise only the head
        // frame is rewritten.
        if(exp !=SymbolRegistry.CallXOperator) 
        answer = CorrectNavigateComplete2Event(env.adjoin((Frame)cstream.getHead()),globals);
        else 
        answer = cstream.flatmap(new GenericInternalFunction(this,3,new object[] { globals }));
        }
    }
    if(closureid ==2) 
    {
      cstream = MatchEventParamArgs(args,env,globals);
      if (cstream != KStream.theEmptyStream) {
        answer = TransformEventParams(env.adjoin((Frame)cstream.getHead()),globals);
        }
    }
    if(closureid ==1) 
    {
      cstream = MatchExpArgs(args,env,globals);
      if (cstream != KStream.theEmptyStream) {
        answer = ChangeCallEventParams(env.adjoin((Frame)cstream.getHead()),globals);
        }
    }
    if(closureid ==0) 
    {
      cstream = MatchFileDownloadArgs(args,env,globals);
      if (cstream != KStream.theEmptyStream) {
        if(exp !=SymbolRegistry.CallXOperator) 
        answer = CorrectFileDownloadEvent(env.adjoin((Frame)cstream.getHead()),globals);
        else 
        answer = cstream.flatmap(new GenericInternalFunction(this,0,new object[] { globals }));
        }
    }
      // On a failed match, CallXOperator callers get an empty stream, a symbol is returned
      // unchanged as a self-evaluating value, and any other expression is rejected with
      // OutOfTheLanguageException.
      if(cstream == KStream.theEmptyStream) {
        if(exp == SymbolRegistry.CallXOperator) return KStream.theEmptyStream;
        if(exp is SymbolAtom) return exp;
        throw new OutOfTheLanguageException(exp);
      }
      return answer;
    }

    /// <summary>
    /// Copies keep the rule id but capture the supplied environment, so the same rule can run
    /// against a different scope.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new WebBrowserEventClosure(closureid,env,null);
    }
    /// <summary>
    /// Continuation dispatch for the stream helpers created in this class; each label expects the
    /// state array in the shape its creator built.
    /// </summary>
    public override Flowable call(int label,object[] state,
    Sexp arg) { Flowable ret = null;
    switch(label) {
      case 3:
      // The extended environment is also kept in the static InternalFunction.addjoinresult before
      // the rewrite runs.
      InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
      ret =  CorrectNavigateComplete2Event(InternalFunction.addjoinresult,(Globals)state[0]);
      break;
      case 2:
      // Continues argument matching after the first VbArg: state holds the rest of the argument
      // list, the environment and globals, and arg is the frame bound so far.
      ret = MatchRemainingArgs((Compound)state[0],((Frame)arg),((Environment)state[1]),((Globals)state[2]));
      break;
      case 1:
      // Deferred branch of MatchCallOrFuncall, run only when the interleaved stream asks for the
      // funcall alternative.
      ret = MatchFuncallDelayed((Sexp)state[0],((Frame)state[1]),((Environment)state[2]),((Globals)state[3]));
      break;
      case 0:
      InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
      ret =  CorrectFileDownloadEvent(InternalFunction.addjoinresult,(Globals)state[0]);
      break;
    }
      return ret;
    }

    /// <summary>
    /// The negated test accepts exactly one element: (x) passes, while () and (x y) fail.
    /// </summary>
    public Flowable MatchNavigateCompleteArgs(Compound exp,Environment env,Globals globals) {
      Frame createdframe = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return MatchNavigateCompleteSubDecl(exp.car,createdframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchNavigateCompleteSubDecl(Sexp expr,Frame cframe,Environment env,Globals globals) { 
    // The operand list after the functor is handed on only when the check returns non-null.
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr,SymbolRegistry.VbSubDecl)) != null) {
        return BindNavigateCompleteSubDeclParts(((Compound)expr).cdr,cframe,env,globals);
    }
    else return KStream.theEmptyStream;
    }
    public Flowable BindNavigateCompleteSubDeclParts(Compound exp,Frame cframe,Environment env,Globals globals) {
      // A sub declaration must carry exactly seven parts, bound in order to Modifiers, Type,
      // MethodName, Args, Imps, Body and HandlesName; any other count fails the match.
      if(exp.Length() == 7) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, exp.car)); 
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Defines Controlname from the method name, replaces Body with a Seq that puts the parameter
    /// correction before the old body, then returns Seq(ewi,
    /// ChangeRubyEventParamsToWfcEvents(Segment(arg1, arg2), VbSubDecl(...))).
    /// </summary>
    public Flowable CorrectNavigateComplete2Event(Environment env,Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
      // Body must be reset before the final VbSubDecl is built, because that form reads Body back
      // from the environment; forceAllSolutions makes both side effects happen now instead of
      // lazily.
      env.setVariable(SymbolRegistry.Body,env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventWebBrowserNavigateComplete2ParameterCorrection).apply(((Sexp)SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)),null,globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
      Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
      // The logging call receives the message selector and two fixed atoms from SymbolAtomTable.
      Flowable ewi = env.lookupVariable(SymbolRegistry.LogAndGetEwi).apply(env.lookupVariable(SymbolRegistry.LogmObjNotUpgraded).crossCons(((Sexp)SymbolAtomTable.m150782).crossCons(((Sexp)SymbolAtomTable.z1150643).crossCons(Compound.nil))),null,globals);
      Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
      Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
      // The one-element Compound lists handed to Constructor are built on first use and cached in
      // static SymbolAtomTable fields, so later calls reuse the same instance.
      Flowable firstArg = env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Compound(SymbolAtomTable.ListItemA, Compound.nil)),null,globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons(Compound.nil))),null,globals);
      Flowable secondArg = env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.m150784 ?? (SymbolAtomTable.m150784 = new Compound(SymbolAtomTable.z1150783, Compound.nil)),null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons(Compound.nil))),null,globals);
      // The new declaration reuses all seven bound parts in their original order, with Body
      // already replaced.
      return seq.apply(ewi.crossCons(changeParams.apply(segment.apply(firstArg.crossCons(secondArg.crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
    }

    /// <summary>
    /// Requires exactly two arguments: the first is bound as EventParamName, the second as Args.
    /// </summary>
    public Flowable MatchEventParamArgs(Compound exp,Environment env,Globals globals) {
      Frame createdframe = PairFrame.nil;
      if (exp.Length() == 2) 
      {
        createdframe = createdframe.addBinding(new Binding(SymbolRegistry.EventParamName, exp.car));
        exp = exp.cdr;
        createdframe = createdframe.addBinding(new Binding(SymbolRegistry.Args, exp.car));
        exp = exp.cdr;
        return createdframe;
      }
      return KStream.theEmptyStream;
    }

    public Flowable TransformEventParams(Environment env,Globals globals) {
      return TransformEventParamsBody(env,globals);
    }

    /// <summary>
    /// Args must hold a SegmentAtom of exactly two VbArg forms, the first binding PdispVariable and
    /// the second UrlVariable. Success yields Segment(Def(UrlVariable, Object(),
    /// Dot(Id(EventParamName), Id(fixed atom)))).
    /// </summary>
    public Flowable TransformEventParamsBody(Environment env,Globals globals) {
      Sexp expr = env.lookupVariable(SymbolRegistry.Args).getHead();Flowable cstream = null;
      Frame cframe = PairFrame.nil;
      if ((cstream = MatchArgsSegment(expr,cframe,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)cstream.getHead());
        return env.lookupVariable(SymbolRegistry.Segment).apply(env.lookupVariable(SymbolRegistry.Def).apply(env.lookupVariable(SymbolRegistry.UrlVariable).crossCons(env.lookupVariable(SymbolRegistry.Object).apply(Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolRegistry.DotKeyword).apply(env.lookupVariable(SymbolRegistry.IdKeyword).apply(env.lookupVariable(SymbolRegistry.EventParamName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolRegistry.IdKeyword).apply(SymbolAtomTable.z1150685 ?? (SymbolAtomTable.z1150685 = new Compound(SymbolAtomTable.m150684, Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),null,globals);

      } else {
      // Without a match nothing new is bound and the result is an empty Segment, so the event
      // parameter form expands to nothing.
      cstream = PairFrame.nil;
        env = env.adjoin((Frame)cstream.getHead());
        return env.lookupVariable(SymbolRegistry.Segment).apply(Compound.nil,null,globals);
      }
    }

    public Flowable MatchArgsSegment(Sexp expr,Frame cframe,Environment env,Globals globals) {
      // Only a SegmentAtom is accepted; its inner list is matched element by element.
      if(expr is SegmentAtom)       
          return MatchArgsList(((SegmentAtom)expr).segmentValue(),cframe,env,globals);
      else return KStream.theEmptyStream;
    }
    public Flowable MatchArgsList(Compound exp,Frame cframe,Environment env,Globals globals) {
      // The first element is matched here; flatmap then sends each resulting frame to call label 2
      // with the remaining elements, so the two VbArg matches chain through one frame.
      if(exp != Compound.nil)
          return MatchPdispArg(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,new object[] { exp.cdr, env, globals }));
      return KStream.theEmptyStream;
    }
    public Flowable MatchRemainingArgs(Compound exp,Frame cframe,Environment env,Globals globals) {
      // Exactly one element may remain, so the full segment has exactly two entries:
      // [VbArg(a,b,c), VbArg(d,e,f)] matches, while three entries fail.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return MatchUrlArg(exp.car,cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchUrlArg(Sexp expr,Frame cframe,Environment env,Globals globals) { 
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr,SymbolRegistry.VbArg)) != null) {
        return BindUrlArgParts(((Compound)expr).cdr,cframe,env,globals);
    }
    else return KStream.theEmptyStream;
    }
    public Flowable BindUrlArgParts(Compound exp,Frame cframe,Environment env,Globals globals) {
      // A VbArg needs three operands, bound here as F2, Type2 and UrlVariable.
      if(exp.Length() == 3) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.F2, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type2, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.UrlVariable, exp.car)); 
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchPdispArg(Sexp expr,Frame cframe,Environment env,Globals globals) { 
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr,SymbolRegistry.VbArg)) != null) {
        return BindPdispArgParts(((Compound)expr).cdr,cframe,env,globals);
    }
    else return KStream.theEmptyStream;
    }
    public Flowable BindPdispArgParts(Compound exp,Frame cframe,Environment env,Globals globals) {
      // Same three-operand shape as the second argument, bound as F1, Type1 and PdispVariable.
      if(exp.Length() == 3) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.F1, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type1, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.PdispVariable, exp.car)); 
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Accepts exactly one argument and binds it as Exp.
    /// </summary>
    public Flowable MatchExpArgs(Compound exp,Environment env,Globals globals) {
      Frame createdframe = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        createdframe = createdframe.addBinding(new Binding(SymbolRegistry.Exp, exp.car));
        return createdframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// NewParam is forced into the environment before the lookup that reads it, then handed to
    /// ChangeCalleventparams together with the original expression.
    /// </summary>
    public Flowable ChangeCallEventParams(Environment env,Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.NewParam, BuildNewParams(env,globals))).forceAllSolutions();
      return env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(env.lookupVariable(SymbolRegistry.Exp).crossCons(env.lookupVariable(SymbolRegistry.NewParam).crossCons(Compound.nil)),null,globals);
    }
    /// <summary>
    /// Builds New(Constructor(fixed list), Param(...)), with the inner Param filled by
    /// BuildNewParamsFromCall when Exp is a call or funcall form and left empty otherwise.
    /// </summary>
    public Flowable BuildNewParams(Environment env,Globals globals) {
      Sexp expr = env.lookupVariable(SymbolRegistry.Exp).getHead();Flowable cstream = null;
      Frame cframe = PairFrame.nil;
      // Only the first frame of the interleaved call/funcall stream is used.
      if ((cstream = MatchCallOrFuncall(expr,cframe,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)cstream.getHead());
        return BuildNewParamsFromCall(env,globals);

      } else {
      cstream = PairFrame.nil;
        env = env.adjoin((Frame)cstream.getHead());
        // Fallback for anything that is not a call form: a constructor with an empty Param.
        return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150739 ?? (SymbolAtomTable.z1150739 = new Compound(SymbolAtomTable.m150738, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals);
      }
    }

    /// <summary>
    /// Puts the sole call argument into Param. Example: Call(f, x) binds Params to the segment [x],
    /// CancelVariable becomes x, and the result is New(..., Param(x)); Call(f) or Call(f, x, y)
    /// yields Param() instead.
    /// </summary>
    public Flowable BuildNewParamsFromCall(Environment env,Globals globals) {
      Sexp expr = env.lookupVariable(SymbolRegistry.Params).getHead();Flowable cstream = null;
      Frame cframe = PairFrame.nil;
      // Params is bound by BindCallParams or BindFuncallParams as a SegmentAtom over the operands
      // that follow the function reference.
      if ((cstream = MatchCancelSegment(expr,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
        env = env.adjoin((Frame)cstream.getHead());
        return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150739 ?? (SymbolAtomTable.z1150739 = new Compound(SymbolAtomTable.m150738, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(env.lookupVariable(SymbolRegistry.CancelVariable).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);

      } else {
      cstream = PairFrame.nil;
        env = env.adjoin((Frame)cstream.getHead());
        return env.lookupVariable(SymbolRegistry.NewKeyword).apply(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150739 ?? (SymbolAtomTable.z1150739 = new Compound(SymbolAtomTable.m150738, Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.ParamKeyword).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals);
      }
    }

    public Flowable MatchCancelSegment(Sexp expr,Frame cframe,Environment env,Globals globals) {
      // Fails unless the value is a SegmentAtom whose list has exactly one element.
      if(!(expr is SegmentAtom)) return KStream.theEmptyStream;
      Flowable matched = BindCancelVariable(((SegmentAtom)expr).segmentValue(),cframe,env,globals);
      if(matched == KStream.theEmptyStream) return KStream.theEmptyStream;
      return (Frame)matched;
    }
    public Flowable BindCancelVariable(Compound exp,Frame cframe,Environment env,Globals globals) {
      // Same exactly-one-element test as the argument matchers; the single element becomes
      // CancelVariable.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.CancelVariable, exp.car));
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    public Flowable MatchCallOrFuncall(Sexp expr,Frame cframe,Environment env,Globals globals) {
      // The call pattern is tried first; the funcall pattern sits behind a GenericPromise so it is
      // only built when interleave pulls from it.
      return MatchCall(expr,cframe,env,globals).interleave(new GenericPromise(this,1,new object[] { expr, cframe, env, globals }));
    }
    public Flowable MatchFuncallDelayed(Sexp expr,Frame cframe,Environment env,Globals globals) {
      return MatchFuncall(expr,cframe,env,globals);
    }
    public Flowable MatchFuncall(Sexp expr,Frame cframe,Environment env,Globals globals) { 
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr,SymbolRegistry.Funcall)) != null) {
        return BindFuncallParts(((Compound)expr).cdr,cframe,env,globals);
    }
    else return KStream.theEmptyStream;
    }
    public Flowable BindFuncallParts(Compound exp,Frame cframe,Environment env,Globals globals) {
      // An operand list with no function reference fails; otherwise the first operand is
      // FunctionRef and all later ones, possibly none, become Params.
      if(exp == Compound.nil) return KStream.theEmptyStream;
      cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, exp.car));
      exp = exp.cdr;
      return BindFuncallParams(exp,exp,cframe,env,globals);
    }
    public Flowable BindFuncallParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      // The segment wraps the operand list after FunctionRef, so an empty tail still matches as an
      // empty segment.
      return cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp,Compound.nil)));
    }
    public Flowable MatchCall(Sexp expr,Frame cframe,Environment env,Globals globals) { 
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr,SymbolRegistry.CallKeyword)) != null) {
        return BindCallParts(((Compound)expr).cdr,cframe,env,globals);
    }
    else return KStream.theEmptyStream;
    }
    public Flowable BindCallParts(Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp == Compound.nil) return KStream.theEmptyStream;
      cframe = cframe.addBinding(new Binding(SymbolRegistry.FunctionRef, exp.car));
      exp = exp.cdr;
      return BindCallParams(exp,exp,cframe,env,globals);
    }
    public Flowable BindCallParams(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      return cframe.addBinding(new Binding(SymbolRegistry.Params, new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Same one-argument, seven-part sub declaration match as the NavigateComplete rule, binding
    /// the same names.
    /// </summary>
    public Flowable MatchFileDownloadArgs(Compound exp,Environment env,Globals globals) {
      Frame createdframe = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return MatchFileDownloadSubDecl(exp.car,createdframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchFileDownloadSubDecl(Sexp expr,Frame cframe,Environment env,Globals globals) { 
    if((expr = WfeHelper.wfeFunctorCheckExpression(expr,SymbolRegistry.VbSubDecl)) != null) {
        return BindFileDownloadSubDeclParts(((Compound)expr).cdr,cframe,env,globals);
    }
    else return KStream.theEmptyStream;
    }
    public Flowable BindFileDownloadSubDeclParts(Compound exp,Frame cframe,Environment env,Globals globals) {
      if(exp.Length() == 7) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Modifiers, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Type, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.MethodName, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Args, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Imps, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.Body, exp.car)); 
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(SymbolRegistry.HandlesName, exp.car)); 
        exp = exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same rewrite shape as CorrectNavigateComplete2Event, but with the FileDownload parameter
    /// correction, a different logging call and a different constructor list in the second VbArg.
    /// </summary>
    public Flowable CorrectFileDownloadEvent(Environment env,Globals globals) {
      ((Sexp)env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(env.lookupVariable(SymbolRegistry.AmpId).apply(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
      // Body is replaced before it is read back for the rebuilt declaration; forcing the result
      // keeps the two steps in order.
      env.setVariable(SymbolRegistry.Body,env.lookupVariable(SymbolRegistry.Seq).apply(env.lookupVariable(SymbolRegistry.RubyEventWebBrowserFileDownloadParameterCorrection).apply(((Sexp)SymbolAtomTable.ListItemC).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(Compound.nil)),null,globals).crossAppend(env.lookupVariable(SymbolRegistry.Body).crossAppend(Compound.nil)),null,globals)).forceAllSolutions();
      Flowable seq = env.lookupVariable(SymbolRegistry.Seq);
      // SpecialLogEwiEvents receives the message selector and four fixed atoms.
      Flowable ewi = env.lookupVariable(SymbolRegistry.SpecialLogEwiEvents).apply(env.lookupVariable(SymbolRegistry.LogmErrorBehaviorDifferent).crossCons(((Sexp)SymbolAtomTable.m150734).crossCons(((Sexp)SymbolAtomTable.z1150735).crossCons(((Sexp)SymbolAtomTable.m150736).crossCons(((Sexp)SymbolAtomTable.z1150737).crossCons(Compound.nil))))),null,globals);
      Flowable changeParams = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents);
      Flowable segment = env.lookupVariable(SymbolRegistry.Segment);
      Flowable firstArg = env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.CachedListA ?? (SymbolAtomTable.CachedListA = new Compound(SymbolAtomTable.ListItemA, Compound.nil)),null,globals).crossCons(((Sexp)SymbolAtomTable.NilOperand).crossCons(Compound.nil))),null,globals);
      // Uses the same cached constructor list that BuildNewParams uses, built on first use.
      Flowable secondArg = env.lookupVariable(SymbolRegistry.VbArg).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolRegistry.Constructor).apply(SymbolAtomTable.z1150739 ?? (SymbolAtomTable.z1150739 = new Compound(SymbolAtomTable.m150738, Compound.nil)),null,globals).crossCons(((Sexp)SymbolAtomTable.ListItemC).crossCons(Compound.nil))),null,globals);
      // Builds Seq(ewi, ChangeRubyEventParamsToWfcEvents(Segment(arg1, arg2), VbSubDecl(Modifiers,
      // Type, MethodName, Args, Imps, Body, HandlesName))).
      return seq.apply(ewi.crossCons(changeParams.apply(segment.apply(firstArg.crossCons(secondArg.crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolRegistry.VbSubDecl).apply(env.lookupVariable(SymbolRegistry.Modifiers).crossCons(env.lookupVariable(SymbolRegistry.Type).crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(env.lookupVariable(SymbolRegistry.Args).crossCons(env.lookupVariable(SymbolRegistry.Imps).crossCons(env.lookupVariable(SymbolRegistry.Body).crossCons(env.lookupVariable(SymbolRegistry.HandlesName).crossCons(Compound.nil))))))),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals);
    }

    }
}
