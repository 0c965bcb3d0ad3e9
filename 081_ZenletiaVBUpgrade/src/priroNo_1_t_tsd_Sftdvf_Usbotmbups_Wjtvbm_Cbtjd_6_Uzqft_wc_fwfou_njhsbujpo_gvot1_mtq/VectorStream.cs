/*
 * Implements four rewrite rules as one closure: apply picks a rule by closureid, matches the
 * argument list against a fixed s-expression shape, and on success builds a replacement by
 * applying functions looked up in the environment. Matching yields a stream of frames, and
 * multi-step matches chain through flatmap with GenericInternalFunction continuations whose
 * integer labels route back into call, each label naming the next step. Three rules match a
 * seven-field VbSubDecl, log through LogDifferentBehaviorEwi and hand the declaration to
 * GeneralEventCorrection. The fourth matches three VbArg parameters and emits a Segment of three
 * Def declarations. Argument lists built from Literals are created once and cached back into those
 * static fields.
 */
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

using  Zenletia.Kablok.Runtime.parser.sexpressions;
using  Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using  Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using  Zenletia.Kablok.Runtime.evaluator;
using  Zenletia.Kablok.Runtime.evaluator.streams;
using  Zenletia.Kablok.Runtime.evaluator.environments;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq{
  /// <summary>
  /// The inherited env is the scope every match is adjoined onto. closureid decides which rule
  /// apply runs: 3 the HScroll Sub, 2 its parameter list, 1 the GridCellClick Sub, 0 the alternate
  /// GridCellClick Sub.
  /// </summary>
  [System.Serializable]
  public class VectorStream:ClosureAtom{
    /// <summary>
    /// Accepts only a one-element argument list. The condition is true exactly when exp is
    /// non-empty and its cdr is nil, so both () and (a b) give the empty stream. The frame starts
    /// from PairFrame.nil, so the match begins with no bindings.
    /// </summary>
    public Flowable MatchHScrollSub(Compound exp, Environment env, Globals globals){
      Frame cframe=PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchHScrollSubDecl(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Two-step match: CheckHScrollSubDecl binds the seven declaration fields, then flatmap passes
    /// each resulting frame to call with label 6, which adds the whole declaration as SubDecl. The
    /// state order (exp, env, globals) must match how case 6 unpacks it.
    /// </summary>
    public Flowable MatchHScrollSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals){
      Flowable result=null;
      result=CheckHScrollSubDecl(exp, cframe, env, globals);
      Flowable frames=result;
      VectorStream self=this;
      int label=6;
      object[] state=new object[]{exp, env, globals};
      return frames.flatmap(new GenericInternalFunction(self, 
                                                       label, 
                                                       state));
    }
    /// <summary>
    /// Keeps the unsplit declaration under SubDecl so CorrectHScrollSub can pass it whole to
    /// GeneralEventCorrection. The extended frame is returned as the match result.
    /// </summary>
    public Flowable BindHScrollSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals){
      cframe=cframe.addBinding(new Binding(Symbols.SubDecl, (Flowable)exp));
      return cframe;
    }
    public Flowable CheckHScrollSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals){
      // A null result means the functor check failed, and the match yields the empty stream.
      // Otherwise the cdr after the head holds the fields to bind.
      exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
      if((object)exp!=null){
        return BindHScrollSubDeclParts(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable BindHScrollSubDeclParts(Compound exp, Frame cframe, Environment env, Globals globals){
      // Requires exactly seven fields, bound in order to Modifiers, Type, MethodName, Args, Imps,
      // Body and HandlesName. Example: fields (m t n a i b h) bind Args to a and HandlesName to h,
      // while six or eight fields give the empty stream.
      if(exp.Length()==7){
        cframe=cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.MethodName, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Args, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Imps, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Body, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Logs first, then corrects. LogDifferentBehaviorEwi is applied to a two-element list holding
    /// HScrollEwiName twice, and forceAllSolutions makes that call fully evaluate before the
    /// correction is built.
    /// </summary>
    public Flowable CorrectHScrollSub(Environment env, Globals globals){
      Flowable tmpnew=KStream.theEmptyStream;
      Compound ewiArgs;
      tmpnew=env.lookupVariable(Symbols.LogDifferentBehaviorEwi);
      // The argument list is built on the first call and stored in Literals.HScrollEwiArgs. Later
      // calls reuse that same Compound.
      if((object)Literals.HScrollEwiArgs != null)
        ewiArgs=Literals.HScrollEwiArgs;else{
        ewiArgs=new Compound((Sexp)Literals.HScrollEwiName, (Compound)new Compound((Sexp)Literals.HScrollEwiName, Compound.nil));
        Literals.HScrollEwiArgs=ewiArgs;}
      tmpnew.apply(ewiArgs, null, globals).forceAllSolutions();
      // crossCons builds the list (TListEventHScrollParameterCorrection SubDecl) ending in
      // Compound.nil. Both values are read from env, so env must already hold the frame produced
      // by MatchHScrollSub.
      return env.lookupVariable(Symbols.GeneralEventCorrection).apply(env.lookupVariable(Symbols.TListEventHScrollParameterCorrection).crossCons(
                        env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), 
                        null, 
                        globals);
    }
    /// <summary>
    /// Matches exactly two arguments, binding the first to EventParamName and the second to Args.
    /// Any other count gives the empty stream. Example: (e s) binds EventParamName to e and Args to
    /// s.
    /// </summary>
    public Flowable MatchHScrollParameter(Compound exp, Environment env, Globals globals){
      Frame cframe=PairFrame.nil;
      if(exp.Length()==2){
        cframe=cframe.addBinding(new Binding(Symbols.EventParamName, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Args, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable CorrectHScrollParameter(Environment env, Globals globals){
      return BuildHScrollParameterSegment(env, globals);
    }
    /// <summary>
    /// Builds a Segment of three declarations from the three parameters in Args. The head of Args
    /// must be a SegmentAtom whose list holds exactly three VbArg entries of three fields each. The
    /// chain MatchCancelDefaultArg, then label 5 into MatchScrollCodeArg, then label 4 into
    /// MatchPosArg binds them in that order into one frame.
    /// </summary>
    public Flowable BuildHScrollParameterSegment(Environment env, Globals globals){
      Sexp argsHead=env.lookupVariable(Symbols.Args).getHead();
      Frame cframe=PairFrame.nil;
      Flowable newargs=null;
      newargs=MatchHScrollArgs(argsHead, cframe, env, globals);
      // Only the first complete match is used. Its frame is adjoined to env so EventParamName,
      // CancelDefault, ScrollCode and Pos resolve in the lookups below.
      if(!((object)newargs==(object)KStream.theEmptyStream)){
        env=env.adjoin((Frame)(object)newargs.getHead());
        Flowable segment=env.lookupVariable(Symbols.Segment);
        Flowable cancelDef=env.lookupVariable(Symbols.Def);
        Flowable cancelDefault=env.lookupVariable(Symbols.CancelDefault);
        Flowable cancelConstructor=env.lookupVariable(Symbols.Constructor);
        Compound cancelTypeArgs;
        if((object)Literals.CancelDefaultTypeArgs != null)
          cancelTypeArgs=Literals.CancelDefaultTypeArgs;else{
          cancelTypeArgs=new Compound((Sexp)Literals.CancelDefaultTypeName, (Compound)Compound.nil);
          Literals.CancelDefaultTypeArgs=cancelTypeArgs;}
        // Constructor applied to the cached one-element list (CancelDefaultTypeName) gives the
        // type node of the first declaration.
        Flowable cancelType=cancelConstructor.apply(cancelTypeArgs, null, globals);
        Flowable cancelDot=env.lookupVariable(Symbols.Dot);
        Flowable cancelEventParam=env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals);
        Flowable cancelId=env.lookupVariable(Symbols.Id);
        Compound cancelMemberArgs;
        if((object)Literals.CancelMemberArgs != null)
          cancelMemberArgs=Literals.CancelMemberArgs;else{
          cancelMemberArgs=new Compound((Sexp)Literals.CancelMemberName, (Compound)Compound.nil);
          Literals.CancelMemberArgs=cancelMemberArgs;}
        // Builds Def(CancelDefault, type, Dot(Id(EventParamName), Id(CancelMemberName))). Each
        // crossCons puts a value in front of the list to its right, ending in Compound.nil, so Def
        // receives the bound name, the type and the member access in that order.
        Flowable cancelDecl=cancelDef.apply(cancelDefault.crossCons(cancelType.crossCons(cancelDot.apply(cancelEventParam.crossCons(cancelId.apply(cancelMemberArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        Flowable scrollCodeDef=env.lookupVariable(Symbols.Def);
        Flowable scrollCode=env.lookupVariable(Symbols.ScrollCode);
        Flowable scrollCodeConstructor=env.lookupVariable(Symbols.Constructor);
        Compound scrollCodeTypeArgs;
        if((object)Literals.ScrollCodeTypeArgs != null)
          scrollCodeTypeArgs=Literals.ScrollCodeTypeArgs;else{
          scrollCodeTypeArgs=new Compound((Sexp)Literals.ScrollCodeTypeName, (Compound)Compound.nil);
          Literals.ScrollCodeTypeArgs=scrollCodeTypeArgs;}
        Flowable scrollCodeType=scrollCodeConstructor.apply(scrollCodeTypeArgs, null, globals);
        Flowable scrollCodeDot=env.lookupVariable(Symbols.Dot);
        Flowable scrollCodeEventParam=env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals);
        Flowable scrollCodeId=env.lookupVariable(Symbols.Id);
        Compound scrollCodeMemberArgs;
        if((object)Literals.ScrollCodeMemberArgs != null)
          scrollCodeMemberArgs=Literals.ScrollCodeMemberArgs;else{
          scrollCodeMemberArgs=new Compound((Sexp)Literals.ScrollCodeMemberName, (Compound)Compound.nil);
          Literals.ScrollCodeMemberArgs=scrollCodeMemberArgs;}
        // Same shape as the first declaration, using ScrollCode, ScrollCodeTypeName and
        // ScrollCodeMemberName.
        Flowable scrollCodeDecl=scrollCodeDef.apply(scrollCode.crossCons(scrollCodeType.crossCons(scrollCodeDot.apply(scrollCodeEventParam.crossCons(scrollCodeId.apply(scrollCodeMemberArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        Flowable posDef=env.lookupVariable(Symbols.Def);
        Flowable pos=env.lookupVariable(Symbols.Pos);
        // The third declaration's type comes from Integer applied to no arguments rather than from
        // a cached constructor list. Its value reads PosMemberName from the event parameter.
        Flowable posType=env.lookupVariable(Symbols.Integer).apply(Compound.nil, null, globals);
        Flowable posDot=env.lookupVariable(Symbols.Dot);
        Flowable posEventParam=env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals);
        Flowable posId=env.lookupVariable(Symbols.Id);
        Compound posMemberArgs;
        if((object)Literals.PosMemberArgs != null)
          posMemberArgs=Literals.PosMemberArgs;else{
          posMemberArgs=new Compound((Sexp)Literals.PosMemberName, (Compound)Compound.nil);
          Literals.PosMemberArgs=posMemberArgs;}
        Flowable posDecl=posDef.apply(pos.crossCons(posType.crossCons(posDot.apply(posEventParam.crossCons(posId.apply(posMemberArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        // The three declarations are passed to Segment in the order cancel, scroll code, position.
        return segment.apply(cancelDecl.crossCons(scrollCodeDecl.crossCons(posDecl.crossCons(Compound.nil))), null, globals);
      }
      // Fallback when Args lacks the three-parameter shape: an empty frame is adjoined and Segment
      // is applied to an empty list.
      newargs=PairFrame.nil;
      env=env.adjoin((Frame)(object)newargs.getHead());
      return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
    }
    /// <summary>
    /// Only a SegmentAtom head can match. Its segmentValue list is the parameter list walked by the
    /// three argument matchers.
    /// </summary>
    public Flowable MatchHScrollArgs(Sexp exp, Frame cframe, Environment env, Globals globals){
      if(exp is SegmentAtom){
        return MatchCancelDefaultArg(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Matches the first parameter, then flatmaps each resulting frame to call label 5 with the
    /// remaining list exp.cdr, so MatchScrollCodeArg sees the rest. An empty list gives the empty
    /// stream.
    /// </summary>
    public Flowable MatchCancelDefaultArg(Compound exp, Frame cframe, Environment env, Globals globals){
      Flowable newargs=null;
      if(!((object)exp==(object)Compound.nil)){
        newargs=CheckCancelDefaultArg(exp.car, cframe, env, globals);
        Flowable frames=newargs;
        VectorStream self=this;
        int label=5;
        object[] state=new object[]{exp.cdr, env, globals};
        return frames.flatmap(new GenericInternalFunction(self, 
                                                         label, 
                                                         state));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Second step of the parameter chain. It matches the next entry into the frame carried from
    /// the first step and continues with label 4 on what remains.
    /// </summary>
    public Flowable MatchScrollCodeArg(Compound exp, Frame cframe, Environment env, Globals globals){
      Flowable newargs=null;
      if(!((object)exp==(object)Compound.nil)){
        newargs=CheckScrollCodeArg(exp.car, cframe, env, globals);
        Flowable frames=newargs;
        VectorStream self=this;
        int label=4;
        object[] state=new object[]{exp.cdr, env, globals};
        return frames.flatmap(new GenericInternalFunction(self, 
                                                       label, 
                                                       state));
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Last step: the condition holds only when exactly one entry remains. Example: for (A B C) the
    /// remaining list here is (C), which matches, while (A B C D) leaves (C D), which yields the
    /// empty stream.
    /// </summary>
    public Flowable MatchPosArg(Compound exp, Frame cframe, Environment env, Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return CheckPosArg(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// All three parameter checkers use the same VbArg functor. Only the position in the list
    /// decides which names get bound.
    /// </summary>
    public Flowable CheckPosArg(Sexp exp, Frame cframe, Environment env, Globals globals){
      exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg);
      if((object)exp!=null){
        return BindPosArgParts(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the last parameter's three fields to F1, PosType and Pos. Any other field count fails
    /// the whole chain.
    /// </summary>
    public Flowable BindPosArgParts(Compound exp, Frame cframe, Environment env, Globals globals){
      if(exp.Length()==3){
        cframe=cframe.addBinding(new Binding(Symbols.F1, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.PosType, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Pos, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable CheckScrollCodeArg(Sexp exp, Frame cframe, Environment env, Globals globals){
      exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg);
      if((object)exp!=null){
        return BindScrollCodeArgParts(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the second parameter's three fields to F2, ScrollCodeType and ScrollCode.
    /// </summary>
    public Flowable BindScrollCodeArgParts(Compound exp, Frame cframe, Environment env, Globals globals){
      if(exp.Length()==3){
        cframe=cframe.addBinding(new Binding(Symbols.F2, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.ScrollCodeType, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.ScrollCode, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    public Flowable CheckCancelDefaultArg(Sexp exp, Frame cframe, Environment env, Globals globals){
      exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg);
      if((object)exp!=null){
        return BindCancelDefaultArgParts(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Binds the first parameter's three fields to F3, CancelDefaultType and CancelDefault.
    /// CancelDefault is later read by BuildHScrollParameterSegment as the name of the first
    /// declaration.
    /// </summary>
    public Flowable BindCancelDefaultArgParts(Compound exp, Frame cframe, Environment env, Globals globals){
      if(exp.Length()==3){
        cframe=cframe.addBinding(new Binding(Symbols.F3, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.CancelDefaultType, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.CancelDefault, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same one-argument rule as MatchHScrollSub, used for closureid 1.
    /// </summary>
    public Flowable MatchGridCellClickSub(Compound exp, Environment env, Globals globals){
      Frame cframe=PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchGridCellClickSubDecl(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses continuation label 2, which routes each frame to BindGridCellClickSubDecl.
    /// </summary>
    public Flowable MatchGridCellClickSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals){
      Flowable result=null;
      result=CheckGridCellClickSubDecl(exp, cframe, env, globals);
      Flowable frames=result;
      VectorStream self=this;
      int label=2;
      object[] state=new object[]{exp, env, globals};
      return frames.flatmap(new GenericInternalFunction(self, 
                                                       label, 
                                                       state));
    }
    public Flowable BindGridCellClickSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals){
      cframe=cframe.addBinding(new Binding(Symbols.SubDecl, (Flowable)exp));
      return cframe;
    }
    public Flowable CheckGridCellClickSubDecl(Sexp exp, Frame cframe, Environment env, Globals globals){
      exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
      if((object)exp!=null){
        return BindGridCellClickSubDeclParts(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Same seven-field layout and binding names as BindHScrollSubDeclParts, so
    /// GeneralEventCorrection sees identical names from either rule.
    /// </summary>
    public Flowable BindGridCellClickSubDeclParts(Compound exp, Frame cframe, Environment env, Globals globals){
      if(exp.Length()==7){
        cframe=cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.MethodName, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Args, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Imps, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Body, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Differs from CorrectHScrollSub only in its cached Ewi literal and in passing
    /// TListEventGridCellClickParameterCorrection on to GeneralEventCorrection.
    /// </summary>
    public Flowable CorrectGridCellClickSub(Environment env, Globals globals){
      Flowable tmpnew=KStream.theEmptyStream;
      Compound ewiArgs;
      tmpnew=env.lookupVariable(Symbols.LogDifferentBehaviorEwi);
      if((object)Literals.GridCellClickEwiArgs != null)
        ewiArgs=Literals.GridCellClickEwiArgs;else{
        ewiArgs=new Compound((Sexp)Literals.GridCellClickEwiName, new Compound((Sexp)Literals.GridCellClickEwiName, (Compound)Compound.nil));
        Literals.GridCellClickEwiArgs=ewiArgs;}
      tmpnew.apply(ewiArgs, null, globals).forceAllSolutions();
      return env.lookupVariable(Symbols.GeneralEventCorrection).apply(env.lookupVariable(Symbols.TListEventGridCellClickParameterCorrection).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), null, globals);
    }
    /// <summary>
    /// Alternate rule for closureid 0. Matching is the same as in MatchGridCellClickSub, but it
    /// uses continuation labels 0 and 1 instead of 2 and 3.
    /// </summary>
    public Flowable MatchGridCellClickSubAlt(Compound exp, Environment env, Globals globals){
      Frame cframe=PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchGridCellClickSubDeclAlt(exp.car, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable MatchGridCellClickSubDeclAlt(Sexp exp, Frame cframe, Environment env, Globals globals){
      Flowable result=null;
      result=CheckGridCellClickSubDeclAlt(exp, cframe, env, globals);
      Flowable frames=result;
      VectorStream self=this;
      int label=0;
      object[] state=new object[]{exp, env, globals};
      return frames.flatmap(new GenericInternalFunction(self, 
                                                       label, 
                                                       state));
    }
    public Flowable BindGridCellClickSubDeclAlt(Sexp exp, Frame cframe, Environment env, Globals globals){
      cframe=cframe.addBinding(new Binding(Symbols.SubDecl, (Flowable)exp));
      return cframe;
    }
    public Flowable CheckGridCellClickSubDeclAlt(Sexp exp, Frame cframe, Environment env, Globals globals){
      exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl);
      if((object)exp!=null){
        return BindGridCellClickSubDeclPartsAlt(((Compound)exp).cdr, cframe, env, globals);
      }
      return KStream.theEmptyStream;
    }
    public Flowable BindGridCellClickSubDeclPartsAlt(Compound exp, Frame cframe, Environment env, Globals globals){
      if(exp.Length()==7){
        cframe=cframe.addBinding(new Binding(Symbols.Modifiers, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.MethodName, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Args, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Imps, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.Body, (Flowable)exp.car));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(Symbols.HandlesName, (Flowable)exp.car));
        exp=exp.cdr;
        return cframe;
      }
      return KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses its own cached Ewi literal, built from GridCellClickAltEwiName. It passes the same
    /// TListEventGridCellClickParameterCorrection as CorrectGridCellClickSub.
    /// </summary>
    public Flowable CorrectGridCellClickSubAlt(Environment env, Globals globals){
      Flowable tmpnew=KStream.theEmptyStream;
      Compound ewiArgs;
      tmpnew=env.lookupVariable(Symbols.LogDifferentBehaviorEwi);
      if((object)Literals.GridCellClickAltEwiArgs != null)
        ewiArgs=Literals.GridCellClickAltEwiArgs;else{
        ewiArgs=new Compound((Sexp)Literals.GridCellClickAltEwiName, new Compound((Sexp)Literals.GridCellClickAltEwiName, (Compound)Compound.nil));
        Literals.GridCellClickAltEwiArgs=ewiArgs;}
      tmpnew.apply(ewiArgs, null, globals).forceAllSolutions();
      return env.lookupVariable(Symbols.GeneralEventCorrection).apply(env.lookupVariable(Symbols.TListEventGridCellClickParameterCorrection).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons(Compound.nil)), null, globals);
    }
    /// <summary>
    /// base(env) stores the environment used by apply and by the label 7, 3 and 1 continuations.
    /// globals is not kept.
    /// </summary>
    public VectorStream(int cid, Environment env, Globals globals):base(env){
      closureid=cid;
    }
    /// <summary>
    /// Continuation entry point for GenericInternalFunction. label picks the step, state carries
    /// the values captured when the continuation was made, and arg is the current stream element.
    /// Labels 6, 2 and 0 finish a Sub match, 5 and 4 continue the parameter chain, and 7, 3 and 1
    /// run a correction with globals taken from state[0]. An unknown label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg){
      Flowable result=null;
      switch(label){
        case 7:
          // The adjoined environment is first stored in the static InternalFunction.addjoinresult.
          // That field is shared state, overwritten by each of these correction steps.
          InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
          result=CorrectHScrollSub(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 6:
          result=BindHScrollSubDecl((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 5:
          result=MatchScrollCodeArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 4:
          result=MatchPosArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 3:
          InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
          result=CorrectGridCellClickSub(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 2:
          result=BindGridCellClickSubDecl((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
        case 1:
          InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
          result=CorrectGridCellClickSubAlt(InternalFunction.addjoinresult, (Globals)state[0]);
          break;
        case 0:
          result=BindGridCellClickSubDeclAlt((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
          break;
      }
      return result;
    }
    /// <summary>
    /// Selects the rule in apply. getcopy carries it over unchanged.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// Rebinds the same rule to another environment. The null globals are not used by the
    /// constructor.
    /// </summary>
    public  override ClosureAtom getcopy(Environment env){
      return new VectorStream(closureid, env, null);
    }
    /// <summary>
    /// Runs the rule chosen by closureid. exp acts as a mode. When it is Symbols.CallXOperator,
    /// every match is corrected through flatmap and no match gives the empty stream. Otherwise only
    /// the first frame is corrected. If nothing matches, a SymbolAtom exp is returned as is and any
    /// other exp raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals){
      Flowable result=null;
      Flowable tmpnew=null;
      switch(closureid){
        case 3:
          tmpnew=MatchHScrollSub(args, env, globals);
          if(!((object)tmpnew==(object)KStream.theEmptyStream)){
            // Without CallXOperator only the head frame is used, so further matches are ignored.
            if(((object)exp!=(object)Symbols.CallXOperator)){
              result=CorrectHScrollSub(env.adjoin((Frame)(object)tmpnew.getHead()), globals);
            }else{
              // Label 7 makes call adjoin each matched frame and run CorrectHScrollSub, giving one
              // correction per match.
              result=tmpnew.flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
            }
          }
          break;
        case 2:
          // The parameter rule has no CallXOperator branch and always corrects from the first
          // frame.
          tmpnew=MatchHScrollParameter(args, env, globals);
          if(!((object)tmpnew==(object)KStream.theEmptyStream)){
            result=CorrectHScrollParameter(env.adjoin((Frame)(object)tmpnew.getHead()), globals);
          }
          break;
        case 1:
          tmpnew=MatchGridCellClickSub(args, env, globals);
          if(!((object)tmpnew==(object)KStream.theEmptyStream)){
            if(((object)exp!=(object)Symbols.CallXOperator)){
              result=CorrectGridCellClickSub(env.adjoin((Frame)(object)tmpnew.getHead()), globals);
            }else{
              result=tmpnew.flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
            }
          }
          break;
        case 0:
          tmpnew=MatchGridCellClickSubAlt(args, env, globals);
          if(!((object)tmpnew==(object)KStream.theEmptyStream)){
            if(((object)exp!=(object)Symbols.CallXOperator)){
              result=CorrectGridCellClickSubAlt(env.adjoin((Frame)(object)tmpnew.getHead()), globals);
            }else{
              result=tmpnew.flatmap(new GenericInternalFunction(this, 1, new object[]{globals}));
            }
          }
          break;
      }
      // Reached for any rule whose match failed. It chooses between the empty stream, returning
      // exp unchanged, or an exception.
      if(((object)tmpnew==(object)KStream.theEmptyStream)){
        if(((object)exp==(object)Symbols.CallXOperator)){
          result=KStream.theEmptyStream;
        }else{
          if((exp is SymbolAtom)){
            result=exp;
          }else{
            throw new OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
  }
}
