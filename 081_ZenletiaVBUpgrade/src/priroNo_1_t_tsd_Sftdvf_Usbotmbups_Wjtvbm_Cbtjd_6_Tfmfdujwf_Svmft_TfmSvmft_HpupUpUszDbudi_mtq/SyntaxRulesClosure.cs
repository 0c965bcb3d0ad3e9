/*
 * Rewrites an argument list by rule matching. apply picks one of four rule sets by closureid,
 * matches the arguments against a fixed pattern shape, and on success builds a result from the
 * pattern variables that the match bound. Matching is a chain of small methods: each checks one
 * functor or list shape, extends a Frame with addBinding, and returns that frame, a stream of
 * frames, or KStream.theEmptyStream to signal failure. Segment methods try the split points of a
 * list lazily, pairing the first success with a GenericPromise that resumes the search.
 * Continuations are numbered labels handed to GenericInternalFunction and GenericPromise; call
 * dispatches on the label, with the saved arguments in an object[] state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_HpupUpUszDbudi_mtq{
  [Serializable]
  public class SyntaxRulesClosure:ClosureAtom{
    /// <summary>
    /// Selects the rule set in apply. Ids 0 and 2 match a pattern and build an expansion. Ids 1 and
    /// 3 bind the single argument and read it back through the adjoined environment.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted to keep the signature uniform but is not stored, which is why getcopy
    /// can pass null.
    /// </summary>
    public SyntaxRulesClosure(int cid,Environment env,Globals globals):base(env){
      closureid = cid;
    }

    /// <summary>
    /// exp decides the answer mode. When it is the symbol QuerySymbols.m207856, rule sets 0 and 2
    /// return a stream of expansions, one per match frame, and a failed match gives the empty
    /// stream. Otherwise only the first frame is expanded. On failure a SymbolAtom exp is returned
    /// unchanged and any other exp raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals){
      Flowable retval = null;
      Flowable bindings = null;
      switch(closureid){
        case 3:
          bindings = MatchSingleBinding(args,env,globals);
          // Failure is signalled everywhere by identity with the shared empty-stream instance. The
          // object casts force reference comparison even if an == operator is overloaded. Only the
          // head frame is adjoined, so later matches are ignored in this mode.
          if((object)bindings!=(object)KStream.theEmptyStream){
            retval = LookupSingleBinding(env.adjoin((Frame)bindings.getHead()),globals);
          }
          break;
        case 2:
          bindings = MatchSingleElement(args,env,globals);
          if((object)bindings!=(object)KStream.theEmptyStream){
            if((object)exp!=(object)QuerySymbols.m207856){
              retval = BuildExpansion(env.adjoin((Frame)bindings.getHead()),globals);
            }else{
              // All-results mode: flatmap sends each match frame to call label 13, which adjoins
              // it to env and builds one expansion, and then joins the expansions into one stream.
              retval = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,13,new object[]{globals}));
            }
          }
          break;
        case 1:
          bindings = MatchSingleFrame(args,env,globals);
          if((object)bindings!=(object)KStream.theEmptyStream){
            retval = LookupFrameVariable(env.adjoin((Frame)bindings.getHead()),globals);
          }
          break;
        case 0:
          bindings = MatchFrameTop(args,env,globals);
          if((object)bindings!=(object)KStream.theEmptyStream){
            if((object)exp!=(object)QuerySymbols.m207856){
              retval = BuildTemplateExpansion(env.adjoin((Frame)bindings.getHead()),globals);
            }else{
              // Same as rule set 2, but label 6 builds each result with BuildTemplateExpansion.
              retval = bindings.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,6,new object[]{globals}));
            }
          }
          break;
      }
      // Reached only when the chosen matcher failed. A successful match never returns
      // theEmptyStream from the matcher, so this block does not overwrite a result.
      if((object)bindings==(object)KStream.theEmptyStream){
        if((object)exp==(object)QuerySymbols.m207856){
          retval = KStream.theEmptyStream;
        }else if(exp is SymbolAtom){
          retval = exp;
        }else{
          throw new OutOfTheLanguageException(exp);
        }
      }
      return retval;
    }

    /// <summary>
    /// Gives the same rule set over another environment. The constructor ignores globals, so null
    /// has no effect there.
    /// </summary>
    public override ClosureAtom getcopy(Environment env){
      return new SyntaxRulesClosure(closureid,env,null);
    }

    /// <summary>
    /// Accepts exactly one argument and binds it to z1207969 in a fresh frame. For (x), exp is
    /// non-nil and its cdr is nil, so it matches. For () or (x y), the test fails and the empty
    /// stream is returned. The frame itself is returned as the single result, which apply reads
    /// through getHead.
    /// </summary>
    public Flowable MatchSingleBinding(Compound exp,Environment env,Globals globals){
      Frame res = (Frame)PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        res = res.addBinding(new Binding(QuerySymbols.z1207969,(Flowable)exp.car));
        return res;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Finds the value only because apply adjoined the match frame to env before calling it.
    /// </summary>
    public Flowable LookupSingleBinding(Environment env,Globals globals){
      return env.lookupVariable(QuerySymbols.z1207969);
    }

    /// <summary>
    /// Rule set 2 entry point. It needs exactly one argument, and that argument must carry the
    /// functor z1207819. Matching starts from an empty frame.
    /// </summary>
    public Flowable MatchSingleElement(Compound exp,Environment env,Globals globals){
      Frame res = (Frame)PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchFunctorCdr(exp.car,res,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFunctorCdr(Sexp exp,Frame cframe,Environment env,Globals globals){
      // The helper returns a compound when exp passes the check against z1207819. Its cdr, the
      // argument list, is matched further. A null result means no match.
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207819))!=null){ 
        return MatchSegmentTail(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchSegmentTail(Compound exp,Frame cframe,Environment env,Globals globals){
      return MatchSegmentBody(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Tries each split of exp into a leading segment (bound to z1207975) and a suffix matched by
    /// MatchFirstElement. For (a b c), the first try has an empty segment against (a b c), then
    /// segment a against (b c), then segment a b against (c). Only the last can pass, because
    /// MatchFirstElement needs exactly one element.
    /// </summary>
    public Flowable MatchSegmentBody(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg,exp);
      // The binding holds the same SegmentAtom object that setEnd later stretches, so every pass
      // of the loop sees the current split without adding a binding again. startFrame keeps the
      // frame from before this binding for the resumed call.
      cframe = cframe.addBinding(new Binding(QuerySymbols.z1207975,(Flowable)segment));
      while((object)exp!=(object)Compound.nil){
        if((object)(result = MatchFirstElement(exp,cframe,env,globals))!=(object)KStream.theEmptyStream){
          object[] state = {exp,iseg,startFrame,env,globals};
          // The first successful split stops the loop. Label 12 resumes at exp.cdr with a new
          // SegmentAtom, so frames already returned keep their segment as it was, and interleave
          // merges both result streams lazily.
          return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,12,state));
        }
        // Moving exp on one cell and setting the segment's end to it adds exactly one element to
        // the segment.
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      // Here exp is nil, the split whose segment covers the whole list. MatchFirstElement rejects
      // nil, so this always yields the empty stream.
      return MatchFirstElement(exp,cframe,env,globals);
    }

    /// <summary>
    /// The suffix must be exactly one element. That element must then carry the functor m207976.
    /// </summary>
    public Flowable MatchFirstElement(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchFirstFunctor(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFirstFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.m207976))!=null){ 
        return MatchFunctorArguments(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Matches the first argument with MatchSchArgs using a VariableMatcher. The result is
    /// flatmapped through a SchMatcherInternalFunction keyed on m207870 with an equal matcher list.
    /// Each resulting frame continues at label 11 with the remaining arguments. An empty argument
    /// list fails.
    /// </summary>
    public Flowable MatchFunctorArguments(Compound exp,Frame cframe,Environment env,Globals globals){
      if((object)exp!=(object)Compound.nil){
        Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList(new SyntaxRulesClosure.VariableMatcher(env),(SchMatcherFuncList)null),exp.car,cframe,env,globals).flatmap(
                         new SchMatcherInternalFunction(QuerySymbols.m207870,new SchMatcherFuncList(new SyntaxRulesClosure.VariableMatcher(env),(SchMatcherFuncList)null),exp.car,env));
        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,11,new object[]{exp.cdr,env,globals}));
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Label 11 target: the arguments after the first must be exactly one expression.
    /// </summary>
    public Flowable MatchHeadElement(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchAtomBinding(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Binds z1208033 to the whole expression. Label 10 then destructures that same expression, so
    /// the expansion can use it both whole and by parts. The frame is flatmapped as a single
    /// result.
    /// </summary>
    public Flowable MatchAtomBinding(Sexp exp,Frame cframe,Environment env,Globals globals){
      Flowable retval = null;
      cframe = cframe.addBinding(new Binding(QuerySymbols.z1208033,(Flowable)exp));

      retval = cframe;
      return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,10,new object[]{exp,env,globals}));
    }

    public Flowable MatchExpressionTop(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchFunctorCheck(exp,cframe,env,globals);
    }

    /// <summary>
    /// The expression must carry the functor m207978, and its arguments are matched by
    /// MatchArgumentList.
    /// </summary>
    public Flowable MatchFunctorCheck(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.m207978))!=null){ 
        return MatchArgumentList(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first argument goes to MatchFunctorArgs. Each frame it yields continues at label 9,
    /// which binds all remaining arguments as one segment. An empty argument list fails.
    /// </summary>
    public Flowable MatchArgumentList(Compound exp,Frame cframe,Environment env,Globals globals){
      if((object)exp!=(object)Compound.nil){
        Flowable matches = MatchFunctorArgs(exp.car,cframe,env,globals);
        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}));
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchSegmentWithFrame(Compound exp,Frame cframe,Environment env,Globals globals){
      return BindSegmentFrame(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Binds z1208135 to a segment from exp to Compound.nil, that is, every argument left,
    /// including none. iseg is not read.
    /// </summary>
    public Flowable BindSegmentFrame(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      return cframe = cframe.addBinding(new Binding(QuerySymbols.z1208135,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
    }

    /// <summary>
    /// The first argument must carry the functor z1207979. Its own arguments go to MatchPairFrame.
    /// </summary>
    public Flowable MatchFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207979))!=null){ 
        return MatchPairFrame(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Needs exactly two arguments. It binds z1208131 to the first and passes the second to
    /// MatchTemplateHead. For (p q), z1208131 becomes p and q is checked against z1207819. For ()
    /// or (p), and for (p q r), it fails.
    /// </summary>
    public Flowable MatchPairFrame(Compound exp,Frame cframe,Environment env,Globals globals){
      bool cond = (object)exp==(object)Compound.nil;
      if(!cond){
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1208131,(Flowable)exp.car));
        exp = exp.cdr;
      }else{
        return KStream.theEmptyStream;
      }
      cond = (object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil;
      if(!cond){
        return MatchTemplateHead(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The second argument must carry the functor z1207819. Its argument list is split by
    /// MatchTemplateSegments.
    /// </summary>
    public Flowable MatchTemplateHead(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207819))!=null){ 
        return MatchTemplateTail(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchTemplateTail(Compound exp,Frame cframe,Environment env,Globals globals){
      return MatchTemplateSegments(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Uses the split search of MatchSegmentBody, but binds the leading segment to m207806 and
    /// resumes through label 8. MatchTemplateElement accepts any non-empty suffix, so several
    /// splits of one list can succeed and all of them reach the result stream.
    /// </summary>
    public Flowable MatchTemplateSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.m207806,(Flowable)segment));
      while((object)exp!=(object)Compound.nil){
        if((object)(result = MatchTemplateElement(exp,cframe,env,globals))!=(object)KStream.theEmptyStream){
          object[] state = {exp,iseg,startFrame,env,globals};
          return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,8,state));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return MatchTemplateElement(exp,cframe,env,globals);
    }

    /// <summary>
    /// The suffix's first element must satisfy LiteralMatcher through MatchSchArgs and the
    /// m208118-keyed function. The rest of the suffix, whatever its length, is bound at label 7.
    /// </summary>
    public Flowable MatchTemplateElement(Compound exp,Frame cframe,Environment env,Globals globals){
      if((object)exp!=(object)Compound.nil){
        Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList(new SyntaxRulesClosure.LiteralMatcher(env),(SchMatcherFuncList)null),exp.car,cframe,env,globals).flatmap(
                         new SchMatcherInternalFunction(QuerySymbols.m208118,new SchMatcherFuncList(new SyntaxRulesClosure.LiteralMatcher(env),(SchMatcherFuncList)null),exp.car,env));
        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,7,new object[]{exp.cdr,env,globals}));
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable BindTemplateSegment(Compound exp,Frame cframe,Environment env,Globals globals){
      return BindTemplateSegmentTail(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Binds m207796 to a segment from exp to Compound.nil, which is everything after the element
    /// just matched.
    /// </summary>
    public Flowable BindTemplateSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      return cframe = cframe.addBinding(new Binding(QuerySymbols.m207796,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
    }

    /// <summary>
    /// Builds the rule set 2 result. It calls the values bound to z1208083, z1207819, m207976,
    /// z1207981, m208088, z1208089, m208090, z1208091, m208094 and z1208095 as functions. Their
    /// inputs are lists assembled with crossCons and crossAppend from matched variables such as
    /// z1207975, m207870, z1207791 and z1208033. Every lookup goes through env, so the match frame
    /// must already be adjoined.
    /// </summary>
    public Flowable BuildExpansion(Environment env,Globals globals){
      Compound cachedList;
      // The one-element list holding Constants.m208092 is built on first use and kept in
      // Constants.z1208093, so later expansions reuse the same Compound.
      if((object)Constants.z1208093!=null){
        cachedList = Constants.z1208093;
      }else{
        cachedList = new Compound((Sexp)Constants.m208092,(Compound)Compound.nil);
        Constants.z1208093 = cachedList;
      }
      // Reading outward: the segment bound to z1207975 is crossAppended in front of the m207976
      // call. The z1208033 binding is consed after the z1207981 call. The cached list and
      // Constants.m208096 feed the innermost calls.
      return env.lookupVariable(QuerySymbols.z1208083).apply(env.lookupVariable(QuerySymbols.z1207819).apply(env.lookupVariable(QuerySymbols.z1207975).crossAppend(env.lookupVariable(QuerySymbols.m207976).apply(env.lookupVariable(QuerySymbols.z1207981).apply(env.lookupVariable(QuerySymbols.m207870).crossCons(env.lookupVariable(QuerySymbols.m208088).apply(env.lookupVariable(QuerySymbols.z1208089).apply(env.lookupVariable(QuerySymbols.m208090).apply(env.lookupVariable(QuerySymbols.z1208091).apply(cachedList,(Flowable)null,globals).crossCons(env.lookupVariable(QuerySymbols.m208094).apply(env.lookupVariable(QuerySymbols.z1208095).apply(((Sexp)Constants.m208096).crossCons(env.lookupVariable(QuerySymbols.z1207791).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(QuerySymbols.z1208033).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)Compound.nil),(Flowable)null,globals);
    }

    /// <summary>
    /// Same test and binding as MatchSingleBinding, used by rule set 1.
    /// </summary>
    public Flowable MatchSingleFrame(Compound exp,Environment env,Globals globals){
      Frame res = (Frame)PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        res = res.addBinding(new Binding(QuerySymbols.z1207969,(Flowable)exp.car));
        return res;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Rule set 1's counterpart of LookupSingleBinding, with the symbol cast to Atom.
    /// </summary>
    public Flowable LookupFrameVariable(Environment env,Globals globals){
      return env.lookupVariable((Atom)QuerySymbols.z1207969);
    }

    /// <summary>
    /// Rule set 0 entry point. It needs exactly one argument carrying the functor z1207819, and
    /// matching starts from an empty frame.
    /// </summary>
    public Flowable MatchFrameTop(Compound exp,Environment env,Globals globals){
      Frame res = (Frame)PairFrame.nil;
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchFrameFunctor(exp.car,res,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207819))!=null){ 
        return MatchFrameTail(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameTail(Compound exp,Frame cframe,Environment env,Globals globals){
      return MatchFrameSegments(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Split search for rule set 0. The leading segment is bound to z1207975 and the search resumes
    /// through label 5. MatchFrameElement needs exactly one remaining element, so only the split
    /// just before the last element can match.
    /// </summary>
    public Flowable MatchFrameSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.z1207975,(Flowable)segment));
      while((object)exp!=(object)Compound.nil){
        if((object)(result = MatchFrameElement(exp,cframe,env,globals))!=(object)KStream.theEmptyStream){
          object[] state = {exp,iseg,startFrame,env,globals};
          return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,5,state));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return MatchFrameElement(exp,cframe,env,globals);
    }

    /// <summary>
    /// The single remaining element must carry the functor m207976.
    /// </summary>
    public Flowable MatchFrameElement(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchFrameHead(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameHead(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.m207976))!=null){ 
        return MatchFrameArguments(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Like MatchFunctorArguments, but the first argument is matched with a SingleVariableMatcher.
    /// Each resulting frame continues at label 4.
    /// </summary>
    public Flowable MatchFrameArguments(Compound exp,Frame cframe,Environment env,Globals globals){
      if((object)exp!=(object)Compound.nil){
        Flowable matches = new MatchSchArgs().apply(new SchMatcherFuncList(new SyntaxRulesClosure.SingleVariableMatcher(env),(SchMatcherFuncList)null),exp.car,cframe,env,globals).flatmap(
                        new SchMatcherInternalFunction(QuerySymbols.m207870,new SchMatcherFuncList(new SyntaxRulesClosure.SingleVariableMatcher(env),(SchMatcherFuncList)null),exp.car,env));
        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new object[]{exp.cdr,env,globals}));
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Label 4 target: exactly one more argument must follow.
    /// </summary>
    public Flowable MatchFrameRest(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return BindFrameExpression(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Binds z1208033 to the whole expression. Label 3 then checks the same expression for the
    /// functor m207978.
    /// </summary>
    public Flowable BindFrameExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
      Flowable retval = null;
      cframe = cframe.addBinding(new Binding(QuerySymbols.z1208033,(Flowable)exp));

      retval = cframe;
      return retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new object[]{exp,env,globals}));
    }

    public Flowable MatchFrameSexp(Sexp exp,Frame cframe,Environment env,Globals globals){
      return MatchFrameCheck(exp,cframe,env,globals);
    }

    public Flowable MatchFrameCheck(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.m207978))!=null){ 
        return MatchFrameList(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The first argument must pass MatchFrameLength. At label 2, the arguments after it must be
    /// exactly one expression.
    /// </summary>
    public Flowable MatchFrameList(Compound exp,Frame cframe,Environment env,Globals globals){
      if((object)exp!=(object)Compound.nil){
        Flowable matches = MatchFrameLength(exp.car,cframe,env,globals);
        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}));
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameSingle(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchFrameFunctorCheck(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// That expression must carry the functor m208012 and have exactly one argument
    /// (MatchFrameOne). That argument must in turn carry z1207819, whose argument list is split by
    /// MatchFrameSegmentsTail.
    /// </summary>
    public Flowable MatchFrameFunctorCheck(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.m208012))!=null){ 
        return MatchFrameOne(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameOne(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
        return MatchFrameOneFunctor(exp.car,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameOneFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207819))!=null){ 
        return MatchFrameBody(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameBody(Compound exp,Frame cframe,Environment env,Globals globals){
      return MatchFrameSegmentsTail(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Split search binding the leading segment to m207806, resumed through label 1.
    /// MatchFrameRemainder accepts any non-empty suffix, so more than one split can succeed.
    /// </summary>
    public Flowable MatchFrameSegmentsTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg,exp);
      cframe = cframe.addBinding(new Binding(QuerySymbols.m207806,(Flowable)segment));
      while((object)exp!=(object)Compound.nil){
        if((object)(result = MatchFrameRemainder(exp,cframe,env,globals))!=(object)KStream.theEmptyStream){
          object[] state = {exp,iseg,startFrame,env,globals};
          return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this,1,state));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return MatchFrameRemainder(exp,cframe,env,globals);
    }

    /// <summary>
    /// The suffix's first element goes through MatchFrameCarCheck. Label 0 binds everything after
    /// it to m207796.
    /// </summary>
    public Flowable MatchFrameRemainder(Compound exp,Frame cframe,Environment env,Globals globals){
      if((object)exp!=(object)Compound.nil){
        Flowable matches = MatchFrameCarCheck(exp.car,cframe,env,globals);
        return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
      }else{
        return KStream.theEmptyStream;
      }
    }

    public Flowable MatchFrameSegment(Compound exp,Frame cframe,Environment env,Globals globals){
      return BindFrameSegment(exp,exp,cframe,env,globals);
    }

    public Flowable BindFrameSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
      return cframe = cframe.addBinding(new Binding(QuerySymbols.m207796,(Flowable)(new SegmentAtom(exp,(Compound)Compound.nil))));
    }

    /// <summary>
    /// The element must carry the functor z1207771. MatchEmptyFrame then checks its arguments.
    /// </summary>
    public Flowable MatchFrameCarCheck(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207771))!=null){ 
        return MatchEmptyFrame(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Passes only when there is exactly one argument and it is equalp to the value already bound
    /// to z1207791 in cframe. That binding is made by SingleVariableMatcher earlier in the chain
    /// and must exist before this runs. On success the frame is returned unchanged.
    /// </summary>
    public Flowable MatchEmptyFrame(Compound exp,Frame cframe,Environment env,Globals globals){
      if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil||!cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car))){
        return (Flowable)cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// The expression must carry the functor z1207979. Its arguments go to BindTwoFrameValues.
    /// </summary>
    public Flowable MatchFrameLength(Sexp exp,Frame cframe,Environment env,Globals globals){
      Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207979))!=null){ 
        return BindTwoFrameValues(((Compound)functorExp).cdr,cframe,env,globals);
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Requires a length of exactly 2. For (p q), m207980 is bound to p and z1208043 to q. Any
    /// other length gives the empty stream and adds no binding.
    /// </summary>
    public Flowable BindTwoFrameValues(Compound exp,Frame cframe,Environment env,Globals globals){
      if(exp.Length() == 2){
        cframe = cframe.addBinding(new Binding(QuerySymbols.m207980,(Flowable)exp.car));
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(QuerySymbols.z1208043,(Flowable)exp.car));
        exp = exp.cdr;
        return (Flowable)cframe;
      }else{
        return KStream.theEmptyStream;
      }
    }

    /// <summary>
    /// Builds the rule set 0 result. The shape is that of BuildExpansion's outer part: z1207967
    /// replaces z1208083, and m207982 applied to the empty list replaces BuildExpansion's deeper
    /// nest of calls. Lookups need the match frame adjoined to env.
    /// </summary>
    public Flowable BuildTemplateExpansion(Environment env,Globals globals){
      return env.lookupVariable((Atom)QuerySymbols.z1207967).apply(env.lookupVariable((Atom)QuerySymbols.z1207819).apply(env.lookupVariable((Atom)QuerySymbols.z1207975).crossAppend(env.lookupVariable((Atom)QuerySymbols.m207976).apply(env.lookupVariable((Atom)QuerySymbols.z1207981).apply(env.lookupVariable((Atom)QuerySymbols.m207870).crossCons(env.lookupVariable((Atom)QuerySymbols.m207982).apply((Compound)(((object)Compound.nil)),(Flowable)null,globals).crossCons((Flowable)(((object)Compound.nil))))).crossCons(env.lookupVariable((Atom)QuerySymbols.z1208033).crossCons((Flowable)(((object)Compound.nil))))).crossCons((Flowable)(((object)Compound.nil)))).crossCons((Flowable)(((object)Compound.nil))),(Flowable)null,globals));
    }

    /// <summary>
    /// Runs continuations by label. arg is the frame produced by the previous step, except for the
    /// segment resumptions (12, 8, 5, 1), which ignore arg and restart from state. The state
    /// layouts must match the object arrays built where each label is created.
    /// </summary>
    public override Flowable call(int label,object[] state,Sexp arg){
      Flowable retval = null;
      switch(label){
        case 13:{
          // Adjoins each match frame to this closure's own env rather than to an env from state.
          // The result is written to the static InternalFunction.addjoinresult and read straight
          // back.
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          return BuildExpansion(InternalFunction.addjoinresult,(Globals)state[0]);
        }
        case 12:{
          // Resumes the split search one cell further on. It uses the original segment start and
          // the frame from before the segment binding, so the new call binds a fresh SegmentAtom.
          return MatchSegmentBody(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        }
        case 11:{
          // Each frame from the argument matcher continues with the remaining arguments saved in
          // state[0].
          return MatchHeadElement((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 10:{
          return MatchExpressionTop((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 9:{
          return MatchSegmentWithFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 8:{
          return MatchTemplateSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        }
        case 7:{
          return BindTemplateSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 6:{
          InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
          // Rule set 0 version of label 13: adjoins one frame and builds one template expansion.
          return BuildTemplateExpansion(InternalFunction.addjoinresult,(Globals)state[0]);
        }
        case 5:{
          return MatchFrameSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        }
        case 4:{
          return MatchFrameRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 3:{
          return MatchFrameSexp((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 2:{
          return MatchFrameSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        case 1:{
          return MatchFrameSegmentsTail(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
        }
        case 0:{
          return MatchFrameSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
      }
      return retval;
    }

    [Serializable]
    public class LiteralMatcher:SchMatcherFunc{
      private Environment env = null;
      public LiteralMatcher(Environment e){
        env = e;
      }

      public Flowable MatchLiteral(Sexp exp,Frame cframe,Environment env,Globals globals){
        Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1208117))!=null){ 
          return MatchLiteralList(((Compound)functorExp).cdr,cframe,env,globals);
        }else{
          return KStream.theEmptyStream;
        }
      }

      /// <summary>
      /// The first argument is checked by MatchLiteralFunctor. Each frame it yields continues at
      /// label 0 with the remaining arguments. An empty list fails.
      /// </summary>
      public Flowable MatchLiteralList(Compound exp,Frame cframe,Environment env,Globals globals){
        if((object)exp!=(object)Compound.nil){
          Flowable matches = MatchLiteralFunctor(exp.car,cframe,env,globals);
          return matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new object[]{exp.cdr,env,globals}));
        }else{
          return KStream.theEmptyStream;
        }
      }

      public Flowable MatchLiteralEnd(Compound exp,Frame cframe,Environment env,Globals globals){
        // Needs exactly one remaining argument equalp to the z1207791 binding, which must already
        // be present in cframe. The frame is returned unchanged.
        if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil||!cframe.getBinding(QuerySymbols.z1207791).firstValue().equalp(exp.car))){
          return (Flowable)cframe;
        }else{
          return KStream.theEmptyStream;
        }
      }

      public Flowable MatchLiteralFunctor(Sexp exp,Frame cframe,Environment env,Globals globals){
        Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.m208114))!=null){ 
          return MatchLiteralSymbol(((Compound)functorExp).cdr,cframe,env,globals);
        }else{
          return KStream.theEmptyStream;
        }
      }

      public Flowable MatchLiteralSymbol(Compound exp,Frame cframe,Environment env,Globals globals){
        // Accepts only a one-element argument list whose element is equalp to Constants.z1208111.
        // Matching adds no binding.
        if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil||!exp.car.equalp((Sexp)Constants.z1208111))){
          return (Flowable)cframe;
        }else{
          return KStream.theEmptyStream;
        }
      }

      /// <summary>
      /// Only label 0 is used by this matcher; any other label yields null.
      /// </summary>
      public override Flowable call(int label,object[] state,Sexp arg){
        Flowable retval = null;
        if(label==0){
          return MatchLiteralEnd((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        }
        return retval;
      }

      public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals){
        return MatchLiteral(exp,cframe,env,globals);
      }
    }

    [Serializable]
    public class VariableMatcher:SchMatcherFunc{
      private Environment env = null;
      public VariableMatcher(Environment e){
        env = e;
      }

      public Flowable MatchVariable(Sexp exp,Frame cframe,Environment env,Globals globals){
        Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207759))!=null){ 
          return BindVariable(((Compound)functorExp).cdr,cframe,env,globals);
        }else{
          return KStream.theEmptyStream;
        }
      }

      public Flowable BindVariable(Compound exp,Frame cframe,Environment env,Globals globals){
        // For a single argument v, this adds the binding z1207791 = v. No arguments, or more than
        // one, gives the empty stream.
        if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
          cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791,(Flowable)exp.car));
          return cframe;
        }else{
          return KStream.theEmptyStream;
        }
      }

      public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals){
        return MatchVariable(exp,cframe,env,globals);
      }
    }

    [Serializable]
    public class SingleVariableMatcher:SchMatcherFunc{
      private Environment env = null;
      public SingleVariableMatcher(Environment e){
        env = e;
      }

      public Flowable MatchSingleVariable(Sexp exp,Frame cframe,Environment env,Globals globals){
        Sexp functorExp;if((functorExp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)QuerySymbols.z1207759))!=null){ 
          return BindSingleVariable(((Compound)functorExp).cdr,cframe,env,globals);
        }else{
          return KStream.theEmptyStream;
        }
      }

      public Flowable BindSingleVariable(Compound exp,Frame cframe,Environment env,Globals globals){
        if(!((object)exp==(object)Compound.nil||(object)exp.cdr!=(object)Compound.nil)){
          cframe = cframe.addBinding(new Binding(QuerySymbols.z1207791,(Flowable)exp.car));
          return cframe;
        }else{
          return KStream.theEmptyStream;
        }
      }

      public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals){
        return MatchSingleVariable(exp,cframe,env,globals);
      }
    }
  }
}
