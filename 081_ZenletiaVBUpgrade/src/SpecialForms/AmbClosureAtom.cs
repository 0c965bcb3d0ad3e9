/*
 * Rewrites the expression bound to Expression into a new call form, picking the form by which
 * pattern the expression matches. MakeSingleFrame builds the frame holding Expression, and Apply
 * reads it back through EvaluateClauses. Each matcher returns either a frame of bindings (P,
 * TheFormat, Result) or the empty stream on failure. Nested matches are combined with interleave
 * and flatmap, whose later steps run through GenericPromise and GenericInternalFunction objects
 * tagged with a number. Cached argument lists in CachedLists are built on first use and reused
 * after that.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.SpecialForms{
    [System.Serializable]
    public partial class AmbClosureAtom:ClosureAtom {
      /// <summary>
      /// Accepts only a one-element list. For (x) it returns a frame binding Expression to x, which
      /// is the variable EvaluateClauses later reads; nil or (x y) yields the empty stream.
      /// </summary>
      public Flowable MakeSingleFrame(Compound exp,Environment env,Globals globals){
      Frame bindings=PairFrame.nil;
      // The negated test is true only when exp is non-nil and its cdr is nil, so exactly one
      // element.
      if (!((exp==Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))bindings=bindings.addBinding(new Binding(SymbolCatalog.Expression,((Flowable)exp.car)));else return KStream.theEmptyStream;
      return bindings;
      }
      public Flowable Apply(Environment env,Globals globals){
      return EvaluateClauses(env,globals);
      }
      /// <summary>
      /// Tries the matchers in a fixed order and uses the first that yields a frame. A two-argument
      /// AmpParamList form goes to the pair branch when its second argument matches there, and only
      /// otherwise falls to the two-argument branch.
      /// </summary>
      public Flowable EvaluateClauses(Environment env,Globals globals){ 
      // Only the head of the Expression value is matched.
      Sexp exp=env.lookupVariable(SymbolCatalog.Expression).getHead();Flowable expflow=null;
        Frame bindings=PairFrame.nil;
        if (!((expflow=TryMatchDefault(exp,bindings,env,globals))==KStream.theEmptyStream)){
            // Only the first frame of the match stream is used; adjoining it lets the lookups of
            // P, Result and TheFormat below see the matched values.
            env=env.adjoin((Frame)expflow.getHead());
      // Builds the call (funcall (dot (forcetype (ampdate) P) (id ToStringName))) from the
      // functions bound to those keywords. Each apply receives its argument list, a null second
      // argument and globals.
      return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104??(CachedLists.CompoundSlot104=new Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ToStringName,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
        }else if (!((expflow=TryMatchPair(exp,bindings,env,globals))==KStream.theEmptyStream)){
            env=env.adjoin((Frame)expflow.getHead());
      // Same dot form as the first branch, but Result is passed as an extra call argument after
      // it.
      return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot104??(CachedLists.CompoundSlot104=new Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ToStringName,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.Result).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }else if (!((expflow=TryMatchSingleArgument(exp,bindings,env,globals))==KStream.theEmptyStream)){
            env=env.adjoin((Frame)expflow.getHead());
      // Builds (funcall (id VbFormatDateTime) (forcetype (ampdate) P)), with P as the only
      // argument.
      return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot43??(CachedLists.CompoundSlot43=new Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatDateTime,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
        }else if (!((expflow=TryMatchAssignment(exp,bindings,env,globals))==KStream.theEmptyStream)){
            env=env.adjoin((Frame)expflow.getHead());
      // Like the single-argument call, with a second argument that applies ForceType to a TypeDot
      // of two AmpId names and to TheFormat.
      return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot43??(CachedLists.CompoundSlot43=new Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbFormatDateTime,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpDate).apply(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals).crossCons(env.lookupVariable(SymbolCatalog.P).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.TypeDot).apply(env.lookupVariable(SymbolCatalog.AmpId).apply(CachedLists.CompoundSlot42??(CachedLists.CompoundSlot42=new Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbaName,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.AmpId).apply(CachedLists.CompoundSlot41??(CachedLists.CompoundSlot41=new Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbDateTimeFormatName,Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolCatalog.TheFormat).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))),null,globals);
        }else {
        // With no match, nil is returned rather than the empty stream.
        return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
      }
      public Flowable TryMatchAssignment(Sexp exp,Frame cframe,Environment env,Globals globals){
        // When the functor check against AmpParamList yields a value, its cdr, the argument list,
        // is passed on; otherwise the match fails.
        if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList))==null))return BindTwoArguments2(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }
      public Flowable BindTwoArguments2(Compound exp,Frame cframe,Environment env,Globals globals){
        // Requires exactly two arguments: (a b) binds P to a and TheFormat to b, and any other
        // length fails.
        if (exp.Length()==2){cframe=cframe.addBinding(new Binding(SymbolCatalog.P,((Flowable)exp.car)));
        exp=exp.cdr;
        cframe=cframe.addBinding(new Binding(SymbolCatalog.TheFormat,((Flowable)exp.car)));
        // The frame itself is returned as the match result.
        return cframe;
        }else return KStream.theEmptyStream;
      }
      public Flowable TryMatchSingleArgument(Sexp exp,Frame cframe,Environment env,Globals globals){
        // Same functor check as TryMatchAssignment; only the argument-count rule differs.
        if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList))==null))return BindSingleArgument(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }
      public Flowable BindSingleArgument(Compound exp,Frame cframe,Environment env,Globals globals){
        // Exactly one argument is bound to P; an empty or longer list fails.
        if (!((exp==Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))cframe=cframe.addBinding(new Binding(SymbolCatalog.P,((Flowable)exp.car)));else return KStream.theEmptyStream;
        return cframe;
      }
      public Flowable TryMatchPair(Sexp exp,Frame cframe,Environment env,Globals globals){
        // Same functor check again, followed by the pair rule.
        if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpParamList))==null))return BindPairArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }
      public Flowable BindPairArguments(Compound exp,Frame cframe,Environment env,Globals globals){
        // The first argument becomes P before the rest is checked, so a failure later still
        // returns the empty stream and not a partial frame.
        if (!(exp==Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)){cframe=cframe.addBinding(new Binding(SymbolCatalog.P,((Flowable)exp.car)));
        exp=exp.cdr;
        }else return KStream.theEmptyStream;
        // The remainder must hold exactly one element; that second argument is then matched
        // further instead of being bound directly.
        if (!((exp==Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))return InterleaveWithDeferred(exp.car,cframe,env,globals);else return KStream.theEmptyStream;
      }
      public Flowable InterleaveWithDeferred(Sexp exp,Frame cframe,Environment env,Globals globals){
        Frame fr=cframe;Flowable ff=null;
        // fr keeps the incoming frame for the deferred alternative. Results of MatchOperand are
        // interleaved with results from the promise tagged 44, which is forced only when the
        // stream needs it.
        ff=MatchOperand(exp,cframe,env,globals).interleave(new GenericPromise(this,44,new object[]{exp,fr,env,globals}));
        return ff;
      }
      public Flowable ExpandOperands(Sexp exp,Frame cframe,Environment env,Globals globals){
        return FlatMapExpansion(exp,cframe,env,globals);
      }
      public Flowable ExpandOperator(Sexp exp,Frame cframe,Environment env,Globals globals){
        return FlatMapOperands(exp,cframe,env,globals);
      }
      public Flowable FlatMapExpansion(Sexp exp,Frame cframe,Environment env,Globals globals){
        Flowable fff=null;
        // Each frame from the keyword match is passed with exp, env and globals to the internal
        // function tagged 42, and the resulting streams are flattened into one.
        fff=InterleaveKeyword(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this,42,new object[]{exp,env,globals}));
        return fff;
      }
      public Flowable ExtendEnvironment(Sexp exp,Frame cframe,Environment env,Globals globals){
        return FlatMapEnvironmentBody(cframe,env,globals);
      }
      public Flowable FlatMapEnvironmentBody(Frame cframe,Environment env,Globals globals){
        // The frame is adjoined before the flatmap, so the callback tagged 41 receives an
        // environment that already holds the frame's bindings.
        env=env.adjoin(cframe);
      // Iterates over the cached TimeFormat stream, not over exp.
      return CachedLists.TimeFormat.flatmap(new GenericInternalFunction(this,41,new object[]{cframe,env,globals}));
      }
      public Flowable BindTemplate(Sexp exp,Frame cframe,Environment env,Globals globals){
        // Result bound here is what the pair branch of EvaluateClauses passes as its extra
        // argument.
        cframe=cframe.addBinding(new Binding(SymbolCatalog.Result,((Flowable)exp)));
        return cframe;
      }
      public Flowable InterleaveKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
        Frame fr=cframe;Flowable ff=null;
        // Combines the exact keyword test with the deferred alternative tagged 40, carrying the
        // incoming frame unchanged.
        ff=RequireKeyword(exp,cframe,env,globals).interleave(new GenericPromise(this,40,new object[]{exp,fr,env,globals}));
        return ff;
      }
      public Flowable ExpandKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
        return CheckFunctorRest(exp,cframe,env,globals);
      }
      public Flowable RequireKeyword(Sexp exp,Frame cframe,Environment env,Globals globals){
        // Succeeds with the incoming frame unchanged only when exp is equalp to the cached Value3;
        // it adds no bindings.
        if (!exp.equalp(CachedLists.Value3))return KStream.theEmptyStream;else return cframe;
      }
      public Flowable CheckFunctorRest(Sexp exp,Frame cframe,Environment env,Globals globals){
        // Requires an AmpId functor before checking its arguments.
        if (!((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpId))==null))return MatchEmptyArguments(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
      }
      public Flowable MatchEmptyArguments(Compound exp,Frame cframe,Environment env,Globals globals){
        // Succeeds only for a one-element argument list whose element is equalp to VbLongTime. An
        // empty list, extra elements or any other element fail, and nothing is bound.
        if (!((exp==Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(CachedLists.VbLongTime))))return cframe;else return KStream.theEmptyStream;
      }
      public Flowable FlatMapOperands(Sexp exp,Frame cframe,Environment env,Globals globals){
        Flowable fff=null;
        // Each frame from ExpandOperandSource is handed to the internal function tagged 39
        // together with exp, env and globals.
        fff=ExpandOperandSource(exp,cframe,env,globals).flatmap(new GenericInternalFunction(this,39,new object[]{exp,env,globals}));
        return fff;
      }
      public Flowable ResolveCachedFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
        // exp is not used; only the frame is passed on.
        return ResolveFrame(cframe,env,globals);
      }
}
}
