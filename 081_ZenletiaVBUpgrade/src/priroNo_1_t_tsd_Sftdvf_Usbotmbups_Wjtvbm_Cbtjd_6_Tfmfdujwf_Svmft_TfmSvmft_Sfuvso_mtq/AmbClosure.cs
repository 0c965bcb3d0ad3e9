/*
 * Implements a closure atom whose numeric id selects one of four rule behaviours in apply. Each
 * behaviour first matches the argument list into a binding frame, then evaluates a rule body in
 * the closure's environment extended by that frame. Id 1 splits one expression into a head and
 * tail, evaluates each tail element through an id-2 closure, then evaluates the head and applies
 * it to those results; id 0 evaluates its single argument. Id 3 searches the current sub for a
 * VbType followed by an RString and returns that type, or else the first argument. Failed matches
 * yield theEmptyStream; deferred work comes back through call by label.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq {
  [System.Serializable()]
  public class AmbClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Matcher for id 3: accepts any argument list, including an empty one, and binds the whole
    /// list to ConvertedTypeOpt as one segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // exp is passed twice so the segment starts at the first argument; BindSegment only uses the
      // first copy.
      return(this.BindSegment(exp, exp, cframe, env, globals));
    }
    /// <summary>
    /// The segment runs from exp up to Compound.nil, so it covers every remaining element. The
    /// result is the one-binding frame itself, returned as a single-solution stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return(cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ConvertedTypeOpt, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
    }
    /// <summary>
    /// Rule body for id 3; env must already hold the ConvertedTypeOpt binding made by EvaluateArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return(this.RunRuleBody(env, globals));
    }
    /// <summary>
    /// Looks for a typed declaration inside the current sub and returns its type; otherwise it
    /// falls back to the first converted argument, or nil when there are none.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      // Only the head of CurrentSub's value is matched, so later alternative values are ignored.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.CurrentSub).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // MatchFunctor may return several frames lazily; only the first solution is used.
      if((result = MatchFunctor(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // Adjoining the first frame makes TypeKeyword, Name, Section1 and Section2 visible to the
        // lookup that follows.
        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
        // TypeKeyword was bound by MatchPair to the element of VbType that was found.
        return(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.TypeKeyword));
      }
      else
      {
        // No match case: the empty PairFrame is adjoined, so ConvertedTypeOpt is resolved from the
        // environment that was passed in.
        result = cframe;
        env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead())));
        // The inner conditional inverts IsEmptySegment, and the outer one tests that inverted
        // value. For example, with ConvertedTypeOpt = (x y) the segment is not empty, so the
        // result is SegmentFirst of it, x. With an empty segment the result is Compound.nil.
        return((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.IsEmptySegment).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ConvertedTypeOpt))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.Globals.TRUE)))).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) : ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.SegmentFirst).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ConvertedTypeOpt))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))));
      }
    }
    /// <summary>
    /// Succeeds only if wfeFunctorCheckExpression accepts exp under AddressOfSubDecl. The functor
    /// element is then dropped and the argument part is searched.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      // exp is replaced by the checked expression, which is treated as a Compound below.
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.AddressOfSubDecl)) != null)
      {
        return(this.ExpandBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals));
      }
      else
      {
        return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    /// <summary>
    /// Starts the segment search with Section1 empty, beginning and ending at the first argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return(this.ExpandSegments(exp, exp, cframe, env, globals));
    }
    /// <summary>
    /// Finds every split of exp into Section1 followed by a VbType, an RString and Section2, trying
    /// the shortest Section1 first. iseg marks where Section1 begins and stays fixed across
    /// retries.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      // iframe keeps the frame without the Section1 binding so a retry can bind a longer Section1
      // afresh.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame iframe = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = null;
      // The segment starts empty, from iseg to the current position, and is extended in place as
      // the loop advances.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // The binding holds this same segment object, so later setEnd calls change what Section1
      // shows in cframe.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Section1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segment))));
      while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // For example, with exp = (a T "n" r), a is not a VbType, so the loop advances and
        // Section1 becomes (a). The next try binds TypeKeyword T, Name "n" and Section2 (r).
        if((test = this.MatchPair(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          // The first solution is returned at once. The promise (label 2) resumes the search one
          // element later with a longer Section1, and interleave merges those later solutions in.
          return (((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(test)).interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, iseg, iframe, env, globals })))));
        }
        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
        // setEnd is applied after advancing, so Section1 covers every element skipped so far.
        segment.setEnd(exp);
      }
      // At this point exp is nil, and MatchPair on nil always returns theEmptyStream, so a search
      // that never matches ends empty.
      return this.MatchPair(exp, cframe, env, globals);
    }
    /// <summary>
    /// Matches the next two elements as a VbType and then an RString, binding them to TypeKeyword
    /// and Name. Whatever follows goes to Section2; fewer than two elements or a type mismatch
    /// yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // isType is checked against env and globals, so the same element may match differently
        // under another environment.
        if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.VbType, exp.car, env, globals))
        {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.TypeKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.RString, exp.car, env, globals))
        {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Name, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // Section2 takes the rest of the list after the string and may be empty.
      return this.BindRemainder(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds Section2 to the segment from exp to Compound.nil and returns the extended frame as the
    /// single solution.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return(cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Section2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
    }
    /// <summary>
    /// Matcher for id 1: succeeds only when the argument list has exactly one element. Both an
    /// empty list and two or more elements yield theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The negated OR means exp is non-empty and its cdr is nil, so there is exactly one
      // argument.
      if(!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
      {
        return(this.FlatMapCandidates(exp.car, cframe, env, globals));
      }
      else
      {
        return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    /// <summary>
    /// Expands the single argument into head and tail frames, then tags each frame with the
    /// original expression through label 0.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapCandidates(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      result = this.CheckedExpansion(exp, cframe, env, globals);
      // flatmap runs call(0, ...) on each frame, so every solution also carries OriginalStructure.
      return(result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, env, globals })))));
    }
    /// <summary>
    /// Continuation for label 0: adds the unexpanded argument as OriginalStructure to a frame
    /// produced by CheckedExpansion.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.OriginalStructure, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
      return cframe;
    }
    /// <summary>
    /// Passes only expressions that wfeCheckExpression accepts; it returns null for all others,
    /// which maps to theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckedExpansion(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return(this.BindHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)), cframe, env, globals));
      }
      else
      {
        return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    /// <summary>
    /// Splits a non-empty list into Functor (its first element) and Rest (everything after it). For
    /// example, (f a b) binds Functor to f and Rest to the segment (a b).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // Functor holds the unevaluated head; SolveFirstRule evaluates it later.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Functor, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
      }
      else
      {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // The advanced exp is passed as both the position and the segment start, so Rest begins
      // right after the head.
      return(this.BindTail(exp, exp, cframe, env, globals));
    }
    /// <summary>
    /// Binds Rest to the segment from exp up to Compound.nil and returns the frame; an empty tail
    /// gives an empty Rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return(cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))));
    }
    /// <summary>
    /// Rule body for id 1. It first evaluates each element of Rest by mapping a new id-2 closure
    /// over it, and forces every solution into NewRest. It then evaluates Functor against the
    /// optimized environment and applies the result to NewRest. The order matters, because the
    /// second step reads NewRest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.NewRest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.MapSegment).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new AmbClosure(2, env, globals))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Rest))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Eval).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Functor))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.NewRest))).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))))).forceAllSolutions();
      // ResultSymbol was defined by the preceding statement in this same environment.
      return(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ResultSymbol));
    }
    /// <summary>
    /// Matcher for id 2: requires exactly one argument and binds it to XSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return(cframe);
      }
      else
      {
        return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    /// <summary>
    /// Rule body for id 2: evaluates XSymbol with EvalDepthFirst. This is the per-element step that
    /// SolveFirstRule maps over Rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      return(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.EvalDepthFirst).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.XSymbol))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals))));
    }
    /// <summary>
    /// Matcher for id 0: same single-argument check as CollectFirst, also binding XSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSecond(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return(cframe);
      }
      else
      {
        return(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    /// <summary>
    /// Rule body for id 0: evaluates XSymbol against the optimized environment, stores the result
    /// in ResultSymbol, then reads it back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals){
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ResultSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.Eval).apply(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.XSymbol))).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.optimize())))).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)))))).forceAllSolutions();
      return(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.ResultSymbol));
    }

    /// <summary>
    /// Resumes deferred work for the stream helpers. label picks the step, state carries the values
    /// captured when the promise or internal function was built, and arg is the frame or stream
    /// being processed.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch(label){
        case 3:{
          // Each solution frame is adjoined to the closure's own env. The extended environment is
          // stored in the static InternalFunction.addjoinresult before it is used.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
          result = this.RunRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
          break;
        }
        case 2:{
          // Continuation of ExpandSegments. state holds the position that matched, the segment
          // start, the frame without Section1, env and globals. Taking the cdr retries with
          // Section1 one element longer.
          result = this.ExpandSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
          break;
        }
        case 1:{
          // As for label 3, but each frame feeds the id-1 rule body instead.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
          result = this.SolveFirstRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
          break;
        }
        case 0:{
          // arg is a frame from CheckedExpansion; state carries the original expression, env and
          // globals.
          result = this.BindValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
          break;
        }
      }
      return result;
    }
    /// <summary>
    /// Selects which matcher and rule body apply runs; getcopy carries it over to copies.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Constructor
    /// </summary>
    public AmbClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
      this.closureid = cid;
    }
    /// <summary>
    /// Wfe apply method for closures
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // result stays null when closureid is not 0 to 3.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable constraint = null;
      // Each case matches args first and runs its rule body only when the match is not
      // theEmptyStream.
      switch(this.closureid){
        case 2:{
          constraint = this.CollectFirst(args, env, globals);
          if(constraint != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // Only the first matching frame is used; a single argument gives exactly one.
            result = this.ApplyFirstRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(constraint.getHead()))), globals);
          }
          break;
        }
        case 3:{
          constraint = this.EvaluateArgs(args, env, globals);
          if(constraint != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // When exp is anything other than CallXOperator, only the first frame's result is
            // returned. With CallXOperator, every frame is processed through label 3.
            if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.CallXOperator)
            {
              result = this.RunRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(constraint.getHead()))), globals);
            }
            else
            {
              // The flatmap keeps all solutions as a stream, which the CallXOperator caller
              // receives in place of a single value.
              result = constraint.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals }))));
            }
          }
          break;
        }
        case 1:{
          constraint = this.SingleArgument(args, env, globals);
          if(constraint != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if(exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.CallXOperator)
            {
              // Evaluates the rule for the first expansion only; the CallXOperator branch
              // evaluates every expansion through label 1.
              result = this.SolveFirstRule(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(constraint.getHead()))), globals);
            }
            else
            {
              result = constraint.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals }))));
            }
          }
          break;
        }
        case 0:{
          constraint = this.CollectSecond(args, env, globals);
          if(constraint != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // Only the first frame is used; CollectSecond yields at most one.
            result = this.SolveSecond(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(constraint.getHead()))), globals);
          }
          break;
        }
      }
      // Match failure: a CallXOperator caller gets an empty stream. Otherwise a symbol exp is
      // returned unchanged, and anything else raises OutOfTheLanguageException.
      if(constraint == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if(exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.CodeRuleSymbols.CallXOperator)
        {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else
        {
          if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
          {
            result = exp;
          }
          else
          {
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return result;
    }
    /// <summary>
    /// Copy for the current environment given as an argument
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // Builds a closure with the same id over the supplied environment; globals is passed as
      // default.
      return new priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Sfuvso_mtq.AmbClosure(this.closureid, env, default(Zenletia.Kablok.Runtime.evaluator.Globals));
    }
  }
}
