/*
 * Implements four closures, chosen by closureid, that the evaluator applies to argument lists.
 * apply binds the arguments into a frame by arity or by pattern, adjoins that frame to the
 * closure's environment and runs the matching body. Bodies call procedures looked up by symbol in
 * that environment. Some bodies chain tests through flatmap with a GenericInternalFunction; its
 * label and state (environment, globals) route control back through call to the next step. Each
 * chained step throws on a symbolic argument, so every condition must reduce to a constant.
 */
#pragma warning disable 109
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq {
  [System.Serializable]
  public  class ConditionalAtom :ClosureAtom {
    /// <summary>
    /// Closure 3 binding: succeeds only for exactly two arguments, binding the first to
    /// IdExpression and the second to AssociatedValue. Any other length yields the empty stream,
    /// which apply treats as a failed match.
    /// </summary>
    public  Flowable BindTwoOperands (Compound exp
    , Environment env
    , Globals globals) { Frame localFrame= PairFrame.nil;
      if ((exp.Length()==2)) { 
        localFrame = localFrame.addBinding(new Binding(AssessmentSymbols.IdExpression, (Flowable)exp.car));
        exp = exp.cdr;
        localFrame = localFrame.addBinding(new Binding(AssessmentSymbols.AssociatedValue, (Flowable)exp.car));
        exp = exp.cdr;
        return localFrame;
      }
      else { 
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Looks up GetInstanceCompleteName on the SymbolTableName object and applies it to
    /// IdExpression. ExpressionPair pairs that complete name with AssociatedValue, and
    /// SegmentIncludes receives the pair and ExpressionAnalysisResult; its result is returned
    /// unchanged.
    /// </summary>
    public  Flowable ApplyCombinedProcedure (Environment env
    , Globals globals) { return env.lookupVariable(AssessmentSymbols.SegmentIncludes).apply(env.lookupVariable(AssessmentSymbols.ExpressionPair).apply(MUtils.the_sexecuting(AssessmentSymbols.GetInstanceCompleteName
      , env.lookupVariable(AssessmentSymbols.SymbolTableName)).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(Compound.nil)
      , null
      , globals).crossCons(env.lookupVariable(AssessmentSymbols.AssociatedValue).crossCons(Compound.nil))
      , null
      , globals).crossCons(env.lookupVariable(AssessmentSymbols.ExpressionAnalysisResult).crossCons(Compound.nil))
      , null
      , globals); }
    /// <summary>
    /// Closure 2 binding: accepts exactly one argument, bound to IdExpression. An empty list, or a
    /// list with a tail, fails.
    /// </summary>
    public  Flowable BindSingleOperand (Compound exp
    , Environment env
    , Globals globals) { Frame localFrame= PairFrame.nil;
      if (((exp==Compound.nil)||(exp.cdr!=Compound.nil))) { 
        return KStream.theEmptyStream;
      }
      else { 
        localFrame = localFrame.addBinding(new Binding(AssessmentSymbols.IdExpression, (Flowable)exp.car));
        return localFrame;
      }
    }
    /// <summary>
    /// Closure 2 body: resolves the complete name of IdExpression, stores it as ArrayCompleteName
    /// in the adjoined environment and forces all its solutions so later lookups see a finished
    /// value. The result is FALSE when that name equals UnresolvedMarker. Otherwise it is TRUE when
    /// StatsContainer's GetSymbol finds the name under NonZeroBaseArrayDeclarationType or, failing
    /// that, under ParamArrayArgumentType.
    /// </summary>
    public  Flowable EvaluateGuardedTest (Environment env
    , Globals globals) {((Sexp)env.defineVariable(AssessmentSymbols.ArrayCompleteName, MUtils.the_sexecuting(AssessmentSymbols.GetInstanceCompleteName
      , env.lookupVariable(AssessmentSymbols.SymbolTableName)).apply(env.lookupVariable(AssessmentSymbols.IdExpression).crossCons(Compound.nil)
      , null
      , globals))).forceAllSolutions();
      Flowable result;
      if (((Sexp)env.lookupVariable(AssessmentSymbols.IsEqual).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(VbaKeywords.UnresolvedMarker.crossCons(Compound.nil))
      , null
      , globals).getHead()!=Globals.FALSE)) { 
        result = Globals.FALSE;
      }
      else { Flowable test;
        // test is the negation of IsNull: TRUE when the lookup found something. ResolveOperand
        // tries the second category only when this one missed.
        if (((Sexp)env.lookupVariable(AssessmentSymbols.IsNull).apply(MUtils.the_sexecuting(AssessmentSymbols.GetSymbol
          , env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.NonZeroBaseArrayDeclarationType).crossCons(Compound.nil))
          , null
          , globals).crossCons(Compound.nil)
          , null
          , globals).getHead()!=Globals.FALSE)) { Flowable falseValue;
          falseValue = Globals.FALSE;
          test = falseValue;
        }
        else { 
          test = Globals.TRUE;
        }
        ConditionalAtom self=this;
        // call casts state back as Environment then Globals, so this order must hold; label 3
        // selects ResolveOperand.
        int label=3; object[] state=new object[2];
        state[0] = env;
        state[1] = globals;
        result = test.flatmap(new GenericInternalFunction(self, label, state));
      }

      return result;
    }
    /// <summary>
    /// Label 3 continuation: a non-false test is returned unchanged, so a hit on the first lookup
    /// wins. On FALSE, the same GetSymbol lookup is repeated with ParamArrayArgumentType and
    /// chained through label 2.
    /// </summary>
    public  Flowable ResolveOperand (Sexp arg
    , Environment env
    , Globals globals) {
      if ((arg.symbolicP())) { 
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg==Globals.FALSE)) { Flowable test;
        if (((Sexp)env.lookupVariable(AssessmentSymbols.IsNull).apply(MUtils.the_sexecuting(AssessmentSymbols.GetSymbol
          , env.lookupVariable(AssessmentSymbols.StatsContainer)).apply(env.lookupVariable(AssessmentSymbols.ArrayCompleteName).crossCons(env.lookupVariable(AssessmentSymbols.ParamArrayArgumentType).crossCons(Compound.nil))
          , null
          , globals).crossCons(Compound.nil)
          , null
          , globals).getHead()!=Globals.FALSE)) { Flowable falseValue;
          falseValue = Globals.FALSE;
          test = falseValue;
        }
        else { 
          test = Globals.TRUE;
        }
        ConditionalAtom self=this;
        int label=2; object[] state=new object[2];
        state[0] = env;
        state[1] = globals;
        return test.flatmap(new GenericInternalFunction(self, label, state));
      }
      else { 
        return arg;
      }
    }
    /// <summary>
    /// Label 2 continuation ends the chain, returning FALSE or the non-false argument as it is.
    /// </summary>
    public  Flowable ShortCircuitFalse (Sexp arg
    , Environment env
    , Globals globals) {
      if ((arg.symbolicP())) { 
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg==Globals.FALSE)) { 
        return Globals.FALSE;
      }
      else { 
        return arg;
      }
    }
    /// <summary>
    /// Closure 1 binding: exactly one argument, bound to XSymbol for EvaluateAlternatives.
    /// </summary>
    public  Flowable BindFirstOperand (Compound exp
    , Environment env
    , Globals globals) { Frame localFrame= PairFrame.nil;
      if (((exp==Compound.nil)||(exp.cdr!=Compound.nil))) { 
        return KStream.theEmptyStream;
      }
      else { 
        localFrame = localFrame.addBinding(new Binding(AssessmentSymbols.XSymbol, (Flowable)exp.car));
        return localFrame;
      }
    }
    public  Flowable EvaluateFormBody (Environment env
    , Globals globals) { return EvaluateAlternatives(env, globals); }
    /// <summary>
    /// Tries the patterns in a fixed order, and the first match decides the result, so reordering
    /// changes which body runs. A Call form returns GetSimpleId of its first argument. DotWith with
    /// one argument, Dot with any arguments, and Id with one argument all return the whole XSymbol
    /// value, because none of those frames rebinds XSymbol. Anything else returns Compound.nil.
    /// </summary>
    public  Flowable EvaluateAlternatives (Environment env
    , Globals globals) { Sexp s = env.lookupVariable(AssessmentSymbols.XSymbol).getHead();
      Flowable f = null;
      Frame localFrame = PairFrame.nil;
      if ((f=MatchFourthFrame(s,localFrame,env,globals)) != KStream.theEmptyStream) { 
        // Only the head frame of the match is adjoined; that frame supplies NodeSymbol for the
        // GetSimpleId call.
        env = env.adjoin((Frame)f.getHead());
        return env.lookupVariable(AssessmentSymbols.GetSimpleId).apply(env.lookupVariable(AssessmentSymbols.NodeSymbol).crossCons(Compound.nil)
        , null
        , globals);
      }
      if ((f=MatchThirdFrame(s,localFrame,env,globals)) != KStream.theEmptyStream) { 
        env = env.adjoin((Frame)f.getHead());
        return env.lookupVariable(AssessmentSymbols.XSymbol);
      }
      if ((f=MatchSecondFrame(s,localFrame,env,globals)) != KStream.theEmptyStream) { 
        env = env.adjoin((Frame)f.getHead());
        return env.lookupVariable(AssessmentSymbols.XSymbol);
      }
      if ((f=MatchRestFrame(s,localFrame,env,globals)) != KStream.theEmptyStream) { 
        env = env.adjoin((Frame)f.getHead());
        return env.lookupVariable(AssessmentSymbols.XSymbol);
      }
      f=PairFrame.nil;
      return Compound.nil; }
    /// <summary>
    /// When wfeFunctorCheckExpression accepts exp for the Id functor, its cdr goes to
    /// BindRestFrame; a null answer gives the empty stream as "no match".
    /// </summary>
    public  Flowable MatchRestFrame (Sexp exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.IdSymbol))!=null) {
        return BindRestFrame(((Compound)exp).cdr,cframe,env,globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires exactly one argument, bound to NodeSymbol. An empty list, or a list with more
    /// elements, fails.
    /// </summary>
    public  Flowable BindRestFrame (Compound exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if (((exp==Compound.nil)||(exp.cdr!=Compound.nil))) {
        return KStream.theEmptyStream;
      }
      else {
        cframe = cframe.addBinding(new Binding(AssessmentSymbols.NodeSymbol, (Flowable)exp.car));
        return cframe;
      }
    }
    /// <summary>
    /// Dot functor match. Any argument count is accepted, because BindSecondFrame never returns the
    /// empty stream.
    /// </summary>
    public  Flowable MatchSecondFrame (Sexp exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Dot))!=null) {
        return BindSecondFrame(((Compound)exp).cdr,cframe,env,globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    public  Flowable BindSecondFrame (Compound exp
    , Frame cframe
    , Environment env
    , Globals globals) { return BindSegmentFrame(exp, exp, cframe, env, globals); }
    /// <summary>
    /// Binds SequenceSymbol to a SegmentAtom spanning exp up to Compound.nil, so it succeeds even
    /// on an empty list and returns the extended frame.
    /// </summary>
    public  Flowable BindSegmentFrame (Compound exp
    , Compound iseg
    , Frame cframe
    , Environment env
    , Globals globals) { return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, Compound.nil))); }
    /// <summary>
    /// DotWith functor match, handed to BindThirdFrame, which needs exactly one argument.
    /// </summary>
    public  Flowable MatchThirdFrame (Sexp exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.DotWith))!=null) {
        return BindThirdFrame(((Compound)exp).cdr,cframe,env,globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The single argument is bound to RightSide; zero arguments, or two or more, yield the empty
    /// stream.
    /// </summary>
    public  Flowable BindThirdFrame (Compound exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if (((exp==Compound.nil)||(exp.cdr!=Compound.nil))) {
        return KStream.theEmptyStream;
      }
      else {
        cframe = cframe.addBinding(new Binding(AssessmentSymbols.RightSide, (Flowable)exp.car));
        return cframe;
      }
    }
    public  Flowable MatchFourthFrame (Sexp exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, AssessmentSymbols.Call))!=null) {
        return BindFourthFrame(((Compound)exp).cdr,cframe,env,globals);
      } else {
        return KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Needs at least one argument: the first becomes NodeSymbol and the rest, possibly empty,
    /// becomes the SequenceSymbol segment. Example: arguments (a b c) bind NodeSymbol to a and
    /// SequenceSymbol to the segment (b c).
    /// </summary>
    public  Flowable BindFourthFrame (Compound exp
    , Frame cframe
    , Environment env
    , Globals globals) {
      if ((exp!=Compound.nil)) {
        cframe = cframe.addBinding(new Binding(AssessmentSymbols.NodeSymbol, (Flowable)exp.car));
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      return BindTailSegment(exp, exp, cframe, env, globals); }
    /// <summary>
    /// Wraps exp through to its end as one segment. When BindFourthFrame got a single argument,
    /// this segment is empty.
    /// </summary>
    public  Flowable BindTailSegment (Compound exp
    , Compound iseg
    , Frame cframe
    , Environment env
    , Globals globals) { return cframe = cframe.addBinding(new Binding(AssessmentSymbols.SequenceSymbol, (Flowable)new SegmentAtom(exp, Compound.nil))); }
    /// <summary>
    /// Closure 0 body: builds a name from CurrentModuleName, appending MemberSeparator and
    /// CurrentSubName only when the sub name is neither empty nor DeclarationsScope. Example: with
    /// sub name S, the result is the module name, then the separator, then S. With an empty sub
    /// name, the module name is joined with EmptyString.
    /// </summary>
    public  Flowable EvaluateNegatedGuard (Environment env
    , Globals globals) { Flowable stringAppend = env.lookupVariable(AssessmentSymbols.StringAppend);
      Flowable moduleName = env.lookupVariable(AssessmentSymbols.CurrentModuleName);
      // Flatmapped through label 1, this gives a non-false value when the sub name is empty or,
      // failing that, equals DeclarationsScope.
      Flowable subIsEmpty = env.lookupVariable(AssessmentSymbols.IsEqual).apply(env.lookupVariable(AssessmentSymbols.CurrentSubName).crossCons(VbaKeywords.EmptyString.crossCons(Compound.nil))
      , null
      , globals);
      ConditionalAtom self=this;
      int label=1; object[] state=new object[2];
      state[0] = env;
      state[1] = globals;
      Flowable test;
      // test inverts that outcome: it is TRUE only when the sub name should be appended.
      if (((Sexp)subIsEmpty.flatmap(new GenericInternalFunction(self, label, state)).getHead()!=Globals.FALSE)) { Flowable falseValue;
        falseValue = Globals.FALSE;
        test = falseValue;
      }
      else { 
        test = Globals.TRUE;
      }

      // The suffix is EmptyString when test is FALSE; otherwise it is MemberSeparator joined with
      // CurrentSubName by StringAppend.
      return stringAppend.apply(moduleName.crossCons((((Sexp)test.getHead()==Globals.FALSE)?VbaKeywords.EmptyString:env.lookupVariable(AssessmentSymbols.StringAppend).apply(VbaKeywords.MemberSeparator.crossCons(env.lookupVariable(AssessmentSymbols.CurrentSubName).crossCons(Compound.nil))
      , null
      , globals)).crossCons(Compound.nil))
      , null
      , globals); }
    /// <summary>
    /// Label 1 continuation: a non-false argument (empty sub name) passes through. On FALSE, it
    /// compares CurrentSubName with DeclarationsScope and finishes through label 0.
    /// </summary>
    public  Flowable ReduceNonFalse (Sexp arg
    , Environment env
    , Globals globals) {
      if ((arg.symbolicP())) { 
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg==Globals.FALSE)) { 
        Flowable isDeclarations = env.lookupVariable(AssessmentSymbols.IsEqual).apply(env.lookupVariable(AssessmentSymbols.CurrentSubName).crossCons(VbaKeywords.DeclarationsScope.crossCons(Compound.nil))
        , null
        , globals);
        return isDeclarations.flatmap(new GenericInternalFunction(this, 0, new object[2] { env, globals }));
      }
      else { 
        return arg;
      }
    }
    /// <summary>
    /// Label 0 continuation, the last step of that chain: it returns FALSE or the non-false
    /// argument as it is.
    /// </summary>
    public  Flowable ResolveFalseBranch (Sexp arg
    , Environment env
    , Globals globals) {
      if ((arg.symbolicP())) { 
        throw new UnknownErrorException("Condition not reducible to constant");
      }
      if ((arg==Globals.FALSE)) { 
        return Globals.FALSE;
      }
      else { 
        return arg;
      }
    }
    /// <summary>
    /// Receives continuations built as GenericInternalFunction(this, label, state) and maps each
    /// label to one step. An unknown label returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) { Flowable f= null;
      switch (label) {
      case 3:
        f=ResolveOperand(arg, (Environment)state[0], (Globals)state[1]);
        break;
      case 2:
        f=ShortCircuitFalse(arg, (Environment)state[0], (Globals)state[1]);
        break;
      case 1:
        f=ReduceNonFalse(arg, (Environment)state[0], (Globals)state[1]);
        break;
      case 0:
        f=ResolveFalseBranch(arg, (Environment)state[0], (Globals)state[1]);
        break;
      }
      return f;
    }
    #pragma warning restore 109
    /// <summary>
    /// Chooses the bind step and body in apply; getcopy carries it over. Values 0 to 3 are handled.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only cid and env are kept; globals reaches the bodies through each apply call instead.
    /// </summary>
    public ConditionalAtom(int cid, Environment env, Globals globals):base(env) {
      closureid = cid;
    }
    
    /// <summary>
    /// For the chosen closureid, a bind step builds a frame from args. If that step yields the
    /// empty stream, the body is skipped and the fallback below runs. An unknown closureid leaves
    /// ls null, so neither the body nor the fallback runs and null is returned.
    /// </summary>
    public override Flowable apply (Compound args
    , Flowable exp
    , Globals globals) { Flowable result = null;
      Flowable ls = null;
      switch(closureid) {
      case 3:
        ls = BindTwoOperands(args, this.env, globals);
        if ((ls!=KStream.theEmptyStream)) { 
          result = ApplyCombinedProcedure(this.env.adjoin((Frame)ls.getHead()), globals);
        }
        break;
      case 2:
        ls = BindSingleOperand(args, this.env, globals);
        if ((ls!=KStream.theEmptyStream)) { 
          result = EvaluateGuardedTest(this.env.adjoin((Frame)ls.getHead()), globals);
        }
        break;
      case 1:
        ls = BindFirstOperand(args, this.env, globals);
        if ((ls!=KStream.theEmptyStream)) { 
          result = EvaluateFormBody(this.env.adjoin((Frame)ls.getHead()), globals);
        }
        break;
      case 0:
        // Closure 0 takes no arguments; any argument sends it to the fallback.
        if ((args==Compound.nil)) {
          ls = PairFrame.nil;
          result = EvaluateNegatedGuard(this.env.adjoin((Frame)ls.getHead()), globals);
        }
        else {
          ls = KStream.theEmptyStream;
        }
        break;
      }
      // On a failed bind, the empty stream is returned when exp is CallXOperator, and a symbol
      // expression comes back as it is. Any other expression raises OutOfTheLanguageException.
      if ((ls==KStream.theEmptyStream)) { 
        if ((exp==AssessmentSymbols.CallXOperator)) {
          return KStream.theEmptyStream;
        } else if ((exp is SymbolAtom)) {
          return exp;
        }
        throw new OutOfTheLanguageException(exp);
      }
      return result; }
    /// <summary>
    /// Rebinds the same closure body to another environment; globals arrives later through apply.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) { return new ConditionalAtom(closureid, env, null); }
  }
}
