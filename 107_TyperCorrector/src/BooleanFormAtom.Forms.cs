/*
 * Provides pattern-matching and condition helpers for a closure atom in the Kablok runtime. Most
 * matchers work in two steps. First, WfeHelper.wfeFunctorCheckExpression tests whether an
 * expression is headed by one particular functor symbol. Then a second method checks the argument
 * list and either returns the current frame as a solution or returns KStream.theEmptyStream to
 * mean no match. The Check methods read the head of an environment variable, run one matcher from
 * an empty PairFrame, and turn a non-empty result into Globals.TRUE or Globals.FALSE.
 * RunSolverProgram chains environment lookups and applications to update PrevMsgs and
 * IsATypeChanged before applying Segment.
 */
namespace TyperCorrector {
  using System;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser;
  public partial class BooleanFormAtom : ClosureAtom {
    /// <summary>
    /// A null result from the functor check means exp is not headed by AmpObject, so the match
    /// fails; otherwise only the argument list (cdr) is passed on.
    /// </summary>
    public Flowable ApplyFirstForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpObject)))) {
        return this.ApplyFirstFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Succeeds only for a zero-argument form: an argument list that is reference-equal to
    /// Compound.nil yields the unchanged frame as its single solution, and any argument yields the
    /// empty stream.
    /// </summary>
    public Flowable ApplyFirstFormArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
      if (object.ReferenceEquals(exp, Compound.nil)) {
        return cframe;
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Same two-step match as ApplyFirstForm, but for the AmpVariant functor.
    /// </summary>
    public Flowable ApplySecondForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpVariant)))) {
        return this.ApplySecondFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Like ApplyFirstFormArgs, an AmpVariant form matches only with no arguments and adds no
    /// bindings.
    /// </summary>
    public Flowable ApplySecondFormArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
      if (object.ReferenceEquals(exp, Compound.nil)) {
        return cframe;
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Symbolic arguments are rejected because every test below compares by reference to
    /// Globals.FALSE and needs a constant. Any non-FALSE constant is returned unchanged.
    /// </summary>
    public Flowable ResolveConditional (Sexp arg, Environment env, Globals globals) {
      {
        bool a = !(arg.symbolicP());
        if (!a) {

          throw new UnknownErrorException("Condition not reducible to constant");
        }

        a = !(object.ReferenceEquals(arg, Globals.FALSE));
        if (!a) {
          // For a FALSE argument the result of CheckBindingExists is inverted: a found binding
          // form gives FALSE, otherwise TRUE. That boolean is then flat-mapped through a
          // GenericInternalFunction tagged 15 that captures env and globals.
          return ((Flowable)(!object.ReferenceEquals(this.CheckBindingExists(env, globals).getHead(),
           Globals.FALSE) ? Globals.FALSE : Globals.TRUE))
          .flatmap(new GenericInternalFunction(this, 15, new object[]{env, globals}));
        }


        {
          return arg;
        }
      }
    }

    /// <summary>
    /// Reads the head of StaticRetType and tries BindFormArgument from an empty frame. Only the
    /// exact theEmptyStream instance counts as failure; any other result gives TRUE.
    /// </summary>
    public Flowable CheckBindingExists (Environment env, Globals globals) {
      {
        Sexp a = env.lookupVariable(SymbolCatalog.StaticRetType).getHead();
        Flowable b = null;
        Frame c = PairFrame.nil;
        if (!(object.ReferenceEquals(b = this.BindFormArgument((Sexp)a, (Frame)c, env, globals), KStream.theEmptyStream))) {
          return Globals.TRUE;
        }
        else {
          {

            b = PairFrame.nil;
            return Globals.FALSE;

          }
        }
      }
    }

    /// <summary>
    /// Matches forms headed by KeywordBang and hands their argument list to AddFormBinding.
    /// </summary>
    public Flowable BindFormArgument (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordBang)))) {
        return this.AddFormBinding(((Compound)(object)exp).cdr, cframe, env, globals)
        ;
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Accepts exactly one argument: exp must not be nil while exp.cdr is nil. For an argument list
    /// (a), X is bound to a in the extended frame. Both () and (a b) fail with the empty stream.
    /// </summary>
    public Flowable AddFormBinding (Compound exp, Frame cframe, Environment env,
     Globals globals) {
      if (!(object.ReferenceEquals(exp, Compound.nil) || !(object.ReferenceEquals(exp.cdr, Compound.nil)))) {
        {
          cframe = cframe.addBinding(new Binding(SymbolCatalog.X, (Flowable)exp.
          car));
          return cframe;
        }
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Same symbolic guard as ResolveConditional, but FALSE comes back as FALSE directly, without
    /// consulting any binding form.
    /// </summary>
    public Flowable SimplifyConditional (Sexp arg, Environment env, Globals globals) {
      {
        bool a = !(arg.symbolicP());
        if (!a) {

          throw new UnknownErrorException("Condition not reducible to constant");
        }

        a = !(object.ReferenceEquals(arg, Globals.FALSE));
        if (!a) {
          return Globals.FALSE;
        }

        {
          return arg;
        }
      }
    }

    /// <summary>
    /// Reads the head of Type and reports TRUE when InterleaveMatches produces anything other than
    /// the empty stream.
    /// </summary>
    public Flowable CheckSymbolSequence (Environment env, Globals globals) {
      {
        Sexp a = env.lookupVariable(SymbolCatalog.Type).getHead();
        Flowable b = null;
        Frame c = PairFrame.nil;
        if (!(object.ReferenceEquals(b = InterleaveMatches((Sexp)a, (Frame)c, env, globals), KStream.theEmptyStream))) {
          return Globals.TRUE;
        }
        else {
          {

            b = PairFrame.nil;
            return Globals.FALSE;

          }
        }
      }
    }

    /// <summary>
    /// The AmpByte match runs at once. The promise tagged 14 holds exp, the original frame, env and
    /// globals, so it can produce further solutions lazily from that same starting frame while the
    /// two streams alternate.
    /// </summary>
    public Flowable InterleaveMatches (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      {
        Frame a = cframe;
        Flowable b = null;
        b = this.ProcessListForm(exp, cframe, env, globals);
        return (Flowable)b.interleave(new GenericPromise(this, 14, new object[]{exp, a, env, globals}));
      }
    }

    /// <summary>
    /// Delegates directly to the AmpLong matcher.
    /// </summary>
    public Flowable MatchWithFrame (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      return this.ProcessNestedForm(exp, cframe, env, globals);
    }

    /// <summary>
    /// Delegates directly to the AmpInteger matcher.
    /// </summary>
    public Flowable ForwardPairMatch (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      return this.ProcessPairForm(exp, cframe, env, globals);
    }

    public Flowable ProcessNestedForm (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      // Matches only when exp is headed by AmpLong.
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpLong)))) {
        return this.ProcessNestedFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// An AmpLong form matches only with an empty argument list.
    /// </summary>
    public Flowable ProcessNestedFormArgs (Compound exp, Frame cframe, Environment env,
     Globals globals) {
      if (object.ReferenceEquals(exp, Compound.nil)) {
        return cframe;
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    public Flowable ProcessPairForm (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      // Matches only when exp is headed by AmpInteger.
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpInteger)))) {
        return this.ProcessPairFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// An AmpInteger form matches only with an empty argument list.
    /// </summary>
    public Flowable ProcessPairFormArgs (Compound exp, Frame cframe, Environment env,
     Globals globals) {
      if (object.ReferenceEquals(exp, Compound.nil)) {
        return cframe;
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    public Flowable ProcessListForm (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      // Matches only when exp is headed by AmpByte.
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpByte)))) {
        return this.ProcessListFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// An AmpByte form matches only with an empty argument list.
    /// </summary>
    public Flowable ProcessListFormArgs (Compound exp, Frame cframe, Environment env,
     Globals globals) {
      if (object.ReferenceEquals(exp, Compound.nil)) {
        return cframe;
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Here the head of Type is tested with CheckTypeMatch rather than a structural match, always
    /// starting from PairFrame.nil.
    /// </summary>
    public Flowable CheckSequenceEmpty (Environment env, Globals globals) {
      {
        Sexp a = env.lookupVariable(SymbolCatalog.Type).getHead();
        Flowable b = null;
        Frame c = PairFrame.nil;
        if (!(object.ReferenceEquals(b = this.CheckTypeMatch((Sexp)a, (Frame)PairFrame.nil, env, globals), KStream.theEmptyStream))) {
          return Globals.TRUE;
        }
        else {
          {

            b = PairFrame.nil;
            return Globals.FALSE;

          }
        }
      }
    }

    /// <summary>
    /// No binding is added. The given frame is returned only when AMHelper.isType accepts expr as
    /// ParentType; otherwise the result is the empty stream.
    /// </summary>
    public Flowable CheckTypeMatch (Sexp expr, Frame cframe, Environment env,
     Globals globals) {
      {
        if (!AMHelper.isType(SymbolCatalog.ParentType, expr, env, globals)) {
          return KStream.theEmptyStream;
        }

        return cframe;
      }
    }

    /// <summary>
    /// Reports TRUE when the head of Type is headed by AmpArray, whatever its arguments are.
    /// </summary>
    public Flowable CheckTailSequence (Environment env, Globals globals) {
      {
        Sexp a = env.lookupVariable(SymbolCatalog.Type).getHead();
        Flowable b = null;
        Frame c = PairFrame.nil;
        if (!(object.ReferenceEquals(b = this.MatchTailForm((Sexp)a, (Frame)c, env, globals), KStream.theEmptyStream))) {
          return Globals.TRUE;
        }
        else {
          {

            b = PairFrame.nil;
            return Globals.FALSE;

          }
        }
      }
    }

    public Flowable MatchTailForm (Sexp exp, Frame cframe, Environment env,
     Globals globals) {
      if ((null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpArray)))) {
        return this.MatchTailFormArgs(((Compound)(object)exp).cdr, cframe, env, globals);
      }
      else {
        {
          return KStream.theEmptyStream;
        }
      }
    }

    /// <summary>
    /// Any argument list is accepted, including an empty one, and the same list is passed as both
    /// exp and iseg.
    /// </summary>
    public Flowable MatchTailFormArgs (Compound exp, Frame cframe, Environment env,
     Globals globals) {
      {
        return this.AppendSegmentBinding(exp, exp, cframe, env, globals);
      }
    }

    public Flowable AppendSegmentBinding (Compound exp, Compound iseg, Frame cframe,
     Environment env, Globals globals) {
      // Always succeeds: A is bound to a SegmentAtom spanning the whole argument list up to
      // Compound.nil. For arguments (p q), A covers p and q.
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.A, new
       SegmentAtom(exp, Compound.nil)));
    }

    public Flowable RunSolverProgram (Environment env, Globals globals) {
      {
        // The first update runs only when three things are all FALSE: Asp applied to no arguments,
        // the ProcessingSkeleton value, and IsEmptySegment applied to the one-element list of
        // Statements.
        if ((object.ReferenceEquals(env.lookupVariable(SymbolCatalog.Asp).apply(
        Compound.nil, (Flowable)null, globals).getHead(), Globals.FALSE) &&
         object.ReferenceEquals(env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead(), Globals.FALSE) && object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsEmptySegment)
        .apply(env.lookupVariable(SymbolCatalog.Statements).crossCons((Flowable)Compound.
        nil), (Flowable)null, globals).getHead(), Globals.FALSE))) {
          // Builds the list (SubRet SymbName s1 s2) with crossCons and passes it to LogEwi. Here
          // s1 is GetStrPlain of AmpVariant() when IsType is FALSE and of Type otherwise, and s2
          // is GetStrPlain of Nt. ConsSegment puts the result in front of PrevMsgs.
          // forceAllSolutions makes the lazy assignment actually take place.
          env.setVariable(SymbolCatalog.PrevMsgs,
            env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi
            ).apply(env.lookupVariable(SymbolCatalog.SubRet).crossCons(env.
            lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.
            GetStrPlain).apply((object.ReferenceEquals(env.lookupVariable(SymbolCatalog.
            IsType).getHead(), Globals.FALSE) ? env.lookupVariable(SymbolCatalog.AmpVariant)
            .apply(Compound.nil, (Flowable)null, globals) : env.lookupVariable(
            SymbolCatalog.Type)).crossCons((Flowable)Compound.nil), (Flowable)null,
            globals).crossCons(env.lookupVariable(SymbolCatalog.GetStrPlain).apply(env.
            lookupVariable(SymbolCatalog.Nt).crossCons((Flowable)Compound.nil),
            (Flowable)null, globals).crossCons((Flowable)Compound.nil)
            ))), (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.
            PrevMsgs).crossCons((Flowable)Compound.nil)), (Flowable)null, globals
            )).forceAllSolutions();
        }

        Flowable p;
        // A non-FALSE IsLastTypeArray takes priority and runs Evaluate. Otherwise, when Asp() and
        // ProcessingSkeleton are both FALSE, LogEwi of (ScalarToArray SymbName) is put in front of
        // PrevMsgs. In every other case TRUE leaves nothing to force.
        if (!object.ReferenceEquals(env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead(), Globals.FALSE)) {
          p = this.Evaluate(env, globals);
        }
        else if (object.ReferenceEquals(env.lookupVariable(SymbolCatalog.Asp).apply(
        Compound.nil, (Flowable)null, globals).getHead(), Globals.FALSE) &&
         object.ReferenceEquals(env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead(), Globals.FALSE)) {
          {
            p = env.setVariable(SymbolCatalog.PrevMsgs,
            env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.
            LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.
            lookupVariable(SymbolCatalog.SymbName).crossCons((Flowable)Compound.nil)),
            (Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.
            PrevMsgs).crossCons((Flowable)Compound.nil)), (Flowable)null, globals
            ));
          }
        }
        else {
          p = Globals.TRUE;
        }
        // Forcing here makes the chosen branch's effects happen before the flag below is set.
        p.forceAllSolutions();

        // IsATypeChanged is set to TRUE on every path through this method.
        env.setVariable(SymbolCatalog.IsATypeChanged, (Flowable)Globals.TRUE).forceAllSolutions
        ();
        // Returns Segment applied to the one-element list of Nt without forcing it, so the caller
        // drives that evaluation.
        return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.
        Nt).crossCons((Flowable)Compound.nil), (Flowable)null, globals
        );
      }
    }
  }
}
