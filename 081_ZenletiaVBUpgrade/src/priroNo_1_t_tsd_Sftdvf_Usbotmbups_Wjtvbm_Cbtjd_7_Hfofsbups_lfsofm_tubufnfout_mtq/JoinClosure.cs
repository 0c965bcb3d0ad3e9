/*
 * Rewrites small VB statement forms by matching an argument list into a frame of bindings, then
 * building a new expression from the bound values. apply picks one of four rewrites by closureid.
 * Each rewrite starts with a Bind method that returns a Frame on a match or KStream.theEmptyStream
 * on a miss, adjoins that frame to the closure's environment, and calls a Compose or Evaluate
 * method that looks up bound symbols and applies them as operators. ResolveMatch runs a second
 * match on a rewritten expression, interleaving the direct result with a promise that call later
 * resumes for the segment case. When nothing matches, apply returns an empty stream, echoes a
 * symbol, or throws, depending on its second argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_tubufnfout_mtq {
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  using System;
  [Serializable()]
  public class JoinClosure:ClosureAtom {
    /// <summary>
    /// Matches any non-empty argument list, binding its first element as ProgAtom and handing the
    /// rest to BindRest; for example (f a b) yields ProgAtom=f and CallAtom=segment (a b). An empty
    /// list gives the empty stream, which apply treats as no match.
    /// </summary>
    public Flowable BindHead(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (!(exp==Compound.nil)) {
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ProgAtom,(Flowable)exp.car));
        exp=exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      // exp already points past the head here, and the same list is passed both as the rest and as
      // iseg.
      return BindRest(exp,exp,cframe,env,globals);
    }
    /// <summary>
    /// Wraps the remaining elements in a SegmentAtom so that ComposeOutput can splice them back as
    /// several arguments rather than as one nested list; iseg is not read.
    /// </summary>
    public Flowable BindRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
      return cframe=cframe.addBinding(new Binding(VbStatementSymbols.CallAtom,(Flowable)new SegmentAtom(exp,Compound.nil)));
    }
    /// <summary>
    /// Builds CallMarker applied to two arguments: the rewritten ProgAtom value, and ParamMarker
    /// applied to the rewritten CallAtom segment. crossAppend splices that rewritten segment into
    /// ParamMarker's argument list instead of nesting it. The environment must already hold
    /// ProgAtom and CallAtom, as apply case 3 and call label 1 arrange.
    /// </summary>
    public Flowable ComposeOutput(Environment env,Globals globals) {
      return env.lookupVariable(VbStatementSymbols.CallMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ProgAtom).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(VbStatementSymbols.ParamMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.CallAtom).crossCons((Flowable)Compound.nil),null,globals).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    /// <summary>
    /// Accepts only lists of exactly two elements, binding VarAtom and ValAtom; any other length
    /// gives the empty stream. BindPairFrame and BindPairValues do the same for cases 1 and 0.
    /// </summary>
    public Flowable BindPair(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp.Length()==2) {
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.VarAtom,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ValAtom,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable EvaluateMatch(Environment env,Globals globals) {
      return ResolveMatch(env,globals);
    }
    /// <summary>
    /// Builds Assign(var, Plus(var, val)) from the bound pair, rewrites it with ResRewrite and
    /// takes the head of the result. If the rewritten form still has the shape Assign(v, Plus(v,
    /// w)) with the same v, the result is PlusAssign(v, w); var x and val 1 give PlusAssign(x, 1)
    /// when the rewrite keeps that shape. Otherwise the rewritten expression is returned through
    /// XAtom.
    /// </summary>
    public Flowable ResolveMatch(Environment env,Globals globals) {
      Sexp expr=env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.AssignKeyword).apply(env.lookupVariable(VbStatementSymbols.VarAtom).crossCons(env.lookupVariable(VbStatementSymbols.PlusKeyword).apply(env.lookupVariable(VbStatementSymbols.VarAtom).crossCons(env.lookupVariable(VbStatementSymbols.ValAtom).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil),null,globals).getHead();
      Frame cframe=PairFrame.nil;
      {Flowable HTemp_10=null;bool bTemp_14=(HTemp_10=InterleaveWithPromise(expr,cframe,env,globals))==KStream.theEmptyStream;if (!bTemp_14) {env=env.adjoin((Frame)HTemp_10.getHead());
        return env.lookupVariable(VbStatementSymbols.PlusAssignMarker).apply(env.lookupVariable(VbStatementSymbols.ConvertedVarAtom).crossCons(env.lookupVariable(VbStatementSymbols.ConvertedValAtom).crossCons((Flowable)Compound.nil)),null,globals);}}
      {Flowable HTemp_15=null;bool bTemp_19=(HTemp_15=BindExpression(expr,PairFrame.nil,env,globals))==KStream.theEmptyStream;if (!bTemp_19) {env=env.adjoin((Frame)HTemp_15.getHead());
        return env.lookupVariable(VbStatementSymbols.XAtom);}}
      throw new OutOfTheLanguageException((Flowable)KnownAtoms.MatchCaseMarker);
    }
    public Flowable BindExpression(Sexp expr,Frame cframe,Environment env,Globals globals) {
      cframe=cframe.addBinding(new Binding(VbStatementSymbols.XAtom,(Flowable)expr));
      return cframe;
    }
    /// <summary>
    /// Runs the direct match through MatchFunctorBody now and defers the segment match. The promise
    /// carries label 0 and the frame as it was on entry, so call later runs MatchSegment from the
    /// same starting bindings.
    /// </summary>
    public Flowable InterleaveWithPromise(Sexp exp,Frame cframe,Environment env,Globals globals) {
      Frame cloned=cframe;
      Flowable expFlowable=null;
      expFlowable=MatchFunctorBody(exp,cframe,env,globals);
      return expFlowable.interleave(new GenericPromise(this,0,new Object[]{exp,cloned,env,globals}));
    }
    public Flowable MatchSegment(Sexp exp,Frame cframe,Environment env,Globals globals) {
      return MatchSegmentAtom(exp,cframe,env,globals);
    }
    /// <summary>
    /// Handles an expression that is a SegmentAtom: its segment must hold exactly one element,
    /// which is then matched against the same Assign(v, Plus(v, w)) pattern as the direct path.
    /// </summary>
    public Flowable MatchSegmentAtom(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if (((Sexp)exp)is SegmentAtom) {
        return MatchSingleElement(((SegmentAtom)exp).segmentValue(),cframe,env,globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchSingleElement(Compound exp,Frame cframe,Environment env,Globals globals) {
      // True only for a list of exactly one element, that is, a non-empty list with an empty cdr.
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
        return MatchFunctorHead(exp.car,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchFunctorHead(Sexp exp,Frame cframe,Environment env,Globals globals) {
      // A non-null result is treated as a form headed by AssignMarker, and its cdr holds the
      // arguments.
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbStatementSymbols.AssignMarker))!=null) {
        return MatchCdrPair(((Compound)exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Binds the first argument as ConvertedVarAtom and requires exactly one more argument, the
    /// Plus form, so Assign with one or three arguments fails.
    /// </summary>
    public Flowable MatchCdrPair(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (!(exp==Compound.nil)) {
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ConvertedVarAtom,(Flowable)exp.car));
        exp=exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
        return MatchFunctorTail(exp.car,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbStatementSymbols.PlusMarker))!=null) {
        return MatchSecondValue(((Compound)exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires the Plus form to have exactly two operands, the first equal under equalp to the
    /// bound ConvertedVarAtom. Inside Assign(x, ...), Plus(x, 1) binds ConvertedValAtom to 1, while
    /// Plus(y, 1) fails.
    /// </summary>
    public Flowable MatchSecondValue(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (!(exp.Length()!=2)) {
        if (!(cframe.getBinding(VbStatementSymbols.ConvertedVarAtom).firstValue().equalp(exp.car))) {
          return KStream.theEmptyStream;
        }
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ConvertedValAtom,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Runs the same chain as MatchFunctorHead through MatchSecondValue, but on the expression
    /// itself rather than on the single element of a segment.
    /// </summary>
    public Flowable MatchFunctorBody(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbStatementSymbols.AssignMarker))!=null) {
        return MatchPairElements(((Compound)exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchPairElements(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (!(exp==Compound.nil)) {
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ConvertedVarAtom,(Flowable)exp.car));
        exp=exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      if (!(exp==Compound.nil||exp.cdr!=Compound.nil)) {
        return MatchFunctorRest(exp.car,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)VbStatementSymbols.PlusMarker))!=null) {
        return MatchBoundValue(((Compound)exp).cdr,cframe,env,globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable MatchBoundValue(Compound exp,Frame cframe,Environment env,Globals globals) {
      if (!(exp.Length()!=2)) {
        if (!(cframe.getBinding(VbStatementSymbols.ConvertedVarAtom).firstValue().equalp(exp.car))) {
          return KStream.theEmptyStream;
        }
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ConvertedValAtom,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    public Flowable BindPairFrame(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp.Length()==2) {
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.VarAtom,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ValAtom,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds the case 1 result: MinusAssignMarker applied to the rewritten var and the rewritten
    /// val, each passed through ResRewrite as a one-element list.
    /// </summary>
    public Flowable ComposeAppendCall(Environment env,Globals globals) {
      return env.lookupVariable(VbStatementSymbols.MinusAssignMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.VarAtom).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ValAtom).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    public Flowable BindPairValues(Compound exp,Environment env,Globals globals) {
      Frame cframe=PairFrame.nil;
      if (exp.Length()==2) {
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.VarAtom,(Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(VbStatementSymbols.ValAtom,(Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Builds the case 0 result: AssignMarker applied to the rewritten var and val, in the same way
    /// as ComposeAppendCall.
    /// </summary>
    public Flowable ComposeApplyCall(Environment env,Globals globals) {
      return env.lookupVariable(VbStatementSymbols.AssignMarker).apply(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.VarAtom).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(VbStatementSymbols.ResRewrite).apply(env.lookupVariable(VbStatementSymbols.ValAtom).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
    }
    /// <summary>
    /// Resumes deferred work. Label 1 continues apply case 3 when frames arrive as a stream: each
    /// frame is adjoined to the closure environment, stored in InternalFunction.addjoinresult, and
    /// passed to ComposeOutput with globals from state[0]. Label 0 is the promise from
    /// InterleaveWithPromise, whose state holds the expression, frame, environment and globals in
    /// that order.
    /// </summary>
    public override Flowable call(int label,Object[] state,Sexp arg) {
      switch(label) {
        case 1:
          InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
          return ComposeOutput(InternalFunction.addjoinresult,(Globals)state[0]);
          
        case 0:
          return MatchSegment((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
          
        default:
          return null;
          
      }
    }
    /// <summary>
    /// Selects which of the four rewrites apply performs; getcopy carries it over to copies.
    /// </summary>
    public int closureid=0;
    public JoinClosure(int cid,Environment env,Globals globals):base(env) {
      closureid=cid;
    }
    /// <summary>
    /// args is the operand list to match. exp decides the behaviour on a miss and, in case 3,
    /// whether results are built eagerly or as a stream.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals) {
      Flowable result=null;
      Flowable expr=null;
      switch(closureid) {
        case 3:
          expr=BindHead(args,env,globals);
          if (!(expr==KStream.theEmptyStream)) {
            // Unless exp is CallxOperatorAtom, only the first frame is used; under
            // CallxOperatorAtom every frame is mapped through call label 1 and the results are
            // flattened.
            if (exp!=VbStatementSymbols.CallxOperatorAtom) {
              result=ComposeOutput(env.adjoin((Frame)expr.getHead()),globals);
            }
            else {
              result=expr.flatmap(new GenericInternalFunction(this,1,new Object[]{globals}));
            }
          }
          break;
          
        case 2:
          expr=BindPair(args,env,globals);
          if (!(expr==KStream.theEmptyStream)) {
            result=EvaluateMatch(env.adjoin((Frame)expr.getHead()),globals);
          }
          break;
          
        case 1:
          expr=BindPairFrame(args,env,globals);
          if (!(expr==KStream.theEmptyStream)) {
            result=ComposeAppendCall(env.adjoin((Frame)expr.getHead()),globals);
          }
          break;
          
        case 0:
          expr=BindPairValues(args,env,globals);
          if (!(expr==KStream.theEmptyStream)) {
            result=ComposeApplyCall(env.adjoin((Frame)expr.getHead()),globals);
          }
          break;
          
      }
      // On a miss, CallxOperatorAtom gets an empty stream, a symbol exp is returned as is, and any
      // other exp raises OutOfTheLanguageException carrying exp.
      if (expr==KStream.theEmptyStream) {
        if (exp==VbStatementSymbols.CallxOperatorAtom) {
          result=KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom) {
          result=exp;
        }
        else {
          throw new OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    /// <summary>
    /// Binds the same rewrite to another environment; the constructor does not read globals, so
    /// null is passed.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new JoinClosure(closureid,env,null);
    }
  }
}
