/*
 * Matches one argument term against one of several fixed patterns and builds a new term from the
 * pattern variables it binds. The instance's closureid picks the rule that apply runs. Matching is
 * a chain of small methods joined by flatmap and interleave over Flowable streams. Where a step
 * has to resume later, the chain hands a numeric label and a captured state array to
 * GenericInternalFunction or GenericPromise, and these call back into call() to run the next step.
 * A segment inside a list is matched by trying each split point in turn, so one input can yield
 * several binding frames.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_ebub_fowjsponfou_mtq {
  [System.Serializable()]
  public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// This is the entry matcher for rule 3. It accepts only an argument list of exactly one
    /// element. An empty list, or a list with two or more elements, gives the empty stream, which
    /// apply treats as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Matching starts from an empty PairFrame, so each application begins with no bindings.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpEnv__0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // With the negations removed, the condition means exp is non-empty and exp.cdr is empty,
      // that is, exactly one argument. For example, (x) passes, while () and (x y) both fail.
      if(!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        return DispatchSegment(exp.car, tmpEnv__0, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The sole argument must be a SegmentAtom. Its segmentValue() list is what gets bound. Any
    /// other atom or compound gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
        return ExpandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))).segmentValue(), cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The segment binder is called with the list start passed as both the position and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return BindSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds z1148043 to a new SegmentAtom that runs from exp up to nil, which is the whole list.
    /// It then returns the extended frame itself as a single-result Flowable. This step cannot fail
    /// once it is reached.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148043, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
    }
    /// <summary>
    /// Builds rule 3's result in env, which already holds the match frame. It calls the m148024
    /// function with no arguments and pairs that result after the z1148043 segment value. It
    /// applies m148858 to that two-element list and passes the outcome as the only argument of
    /// z1148853. Every function is looked up by keyword when this method runs, so the result
    /// depends on what env binds them to.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(Keywords.z1148853).apply(env.lookupVariable(Keywords.m148858).apply(env.lookupVariable(Keywords.z1148043).crossCons(env.lookupVariable(Keywords.m148024).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    /// <summary>
    /// This is the entry matcher for rule 2. It uses the same exactly-one-argument check as
    /// EvaluateFirst and starts from an empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpEnv__0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        return CheckFunctorTail(exp.car, tmpEnv__0, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The argument must pass wfeFunctorCheckExpression for the m148858 keyword. A null result
    /// means a different shape and gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // The non-null value replaces exp and is treated as a compound. Its cdr holds the arguments
      // that are checked against the rest of the pattern.
      if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148858)) != null)) {
        return ProcessSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Matches the argument list of the m148858 term. The first argument must be a segment that
    /// contains the target item, and for each frame that produces, label 10 checks the arguments
    /// that remain. An empty argument list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        // flatmap feeds each frame from the segment search into call() with label 10. The state
        // array holds the remaining arguments, env and globals, in the order that label 10 reads
        // them.
        return DispatchSegmentItem(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// After the segment, exactly one argument must remain. It is bound to z1148427, and the frame
    /// is returned as one result. For example, args (SEG x) leave (x) here, which passes, while
    /// (SEG) or (SEG x y) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148427, exp.car));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Rule 2's first m148858 argument must be a SegmentAtom. Anything else gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
        return ExpandSegmentItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))).segmentValue(), cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts the split search with an empty prefix, because the position and the list start are
    /// the same cell.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return CollectSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Searches a list for the first position whose element matches the item pattern. iseg is the
    /// list start and exp is the candidate position, and the cells from iseg up to exp form the
    /// prefix bound to z1148209. When a position matches, its frames are returned interleaved with
    /// a promise (label 9) that resumes the search one element further on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // This frame is saved before the prefix binding is added. The resumed search (label 9)
      // therefore binds z1148209 on this frame rather than on one that already holds a prefix.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame__ = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable bool__ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
      // A single SegmentAtom covers iseg up to exp. The loop moves its end with setEnd rather than
      // creating a new atom at each failed position.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpValue__57 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      // The prefix binding is added before the item is tried, so every frame produced below
      // carries it.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148209, tmpValue__57));
      while(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        // ProcessFirstItem tries the element at exp as the item. The empty stream means that
        // position cannot match, and the loop moves on.
        if(!(((bool__ = ProcessFirstItem(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
          // Returns at the first matching position. The promise stores exp itself, and call()
          // takes its cdr, so the resumed search starts at the next element with a new prefix
          // atom. The frames already returned keep this atom, and its end is not moved again.
          return bool__.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[] { exp, iseg, currentFrame__, env, globals }));
        }
        // Moves past the failed element. For example, with the list (a b c) and only b matching: a
        // fails, the prefix grows to (a), then b matches, and the first frames carry prefix (a),
        // item b and tail (c).
        exp = exp.cdr;
        // Updating the end in place also updates the prefix inside the z1148209 binding already
        // added to cframe, because the binding holds the same atom.
        tmpValue__57.setEnd(exp);
      }
      // Reached only when no position matched. exp is now nil, so this call returns the empty
      // stream.
      return ProcessFirstItem(exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds the element at exp as the item. For each resulting frame, label 8 then binds
    /// everything after that element as the tail. A nil position fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        // The state holds exp.cdr, the cells after the item, which label 8 passes to
        // ExpandSequence as the tail.
        return BindItemAndContinue(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts binding the tail with the tail start passed as both the position and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return BindSequenceTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds z1148199 to the list after the item, up to nil. This succeeds even when that rest is
    /// empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148199, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
    }
    /// <summary>
    /// Binds z1148859 to the candidate element first, then checks the element's shape through label
    /// 7. The check runs on a frame that already holds the item, so the result builder can read it
    /// from the same frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemAndContinue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpValue__57 = null;
      // The item is bound before its shape is known. A failed check below drops this frame, so no
      // binding from a failed candidate reaches a result.
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148859, exp));
      tmpValue__57 = cframe;
      // The frame acts as a one-element stream here, so flatmap hands it to call() as arg for
      // label 7.
      return tmpValue__57.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp, env, globals }));
    }
    /// <summary>
    /// Runs rule 2's shape check on the candidate item.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return CheckWfeFunctor(exp, cframe, env, globals);
    }
    /// <summary>
    /// The item must pass wfeFunctorCheckExpression for z1148197. The cdr of the returned compound,
    /// which is its argument list, goes on to ParseWfeBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckWfeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148197)) != null)) {
        return ParseWfeBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Requires at least two arguments. The first must equal CachedAtoms.ConnectionSourceName, the
    /// second is bound to m148894, and whatever follows, possibly nothing, becomes the segment
    /// m148010. For example, args (ConnectionSourceName v p q) bind m148894 to v and m148010 to (p
    /// q), and (ConnectionSourceName) alone fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseWfeBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // equalp compares the first argument against the cached atom. An empty argument list or a
      // different first argument fails before anything is bound.
      if(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.car.equalp(CachedAtoms.ConnectionSourceName)))) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      else {
        exp = exp.cdr;
      }
      // A missing second argument fails the match here, after the literal has already been
      // accepted.
      if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148894, exp.car));
        exp = exp.cdr;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      // exp now points past the bound value, so only the trailing arguments reach the segment
      // binder.
      return BindWfeRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds the trailing arguments as a segment that runs to nil. This succeeds even when no
    /// arguments are left.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWfeRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
    }
    /// <summary>
    /// Builds rule 2's result with the matched item replaced. The new item is z1148197 applied to
    /// ConnectionStringName, the m148894 value and the m148010 arguments. The prefix segment, the
    /// new item and the tail segment form the list passed to m148024. That result and the z1148427
    /// value are the two arguments of m148858, and z1148853 is applied to the outcome. The segment
    /// values are joined with crossAppend and single values with crossCons.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildWfeResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(Keywords.z1148853).apply(env.lookupVariable(Keywords.m148858).apply(env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.z1148209).crossAppend(env.lookupVariable(Keywords.z1148197).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(CachedAtoms.ConnectionStringName)).crossCons(env.lookupVariable(Keywords.m148894).crossCons(env.lookupVariable(Keywords.m148010).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Keywords.z1148199).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Keywords.z1148427).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    /// <summary>
    /// This is the entry matcher for rule 1. It uses the same exactly-one-argument check and starts
    /// from an empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpEnv__0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        return CheckBindingFunctor(exp.car, tmpEnv__0, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Rule 1 expects the same outer m148858 functor as rule 2. Only the item pattern inside the
    /// segment differs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.m148858)) != null)) {
        return ProcessBindings(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first argument is a segment searched by CollectBindingSegments. For each frame, label 5
    /// then requires exactly one more argument. An empty argument list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        // Label 5's state holds the arguments after the segment, then env and globals, in the
        // order BindFirstMatch reads them.
        return DispatchBindingSegment(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Applies the same rule as BindSingle: exactly one argument must remain after the segment, and
    /// it is bound to z1148427.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148427, exp.car));
        return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The first argument must be a SegmentAtom. Anything else gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
        return ExpandBindingSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((exp as Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))).segmentValue(), cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts rule 1's split search with an empty prefix.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBindingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return CollectBindingSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Runs the same split search as CollectSegments, but each candidate item goes through rule 1's
    /// chain (ProcessBindingItem), and the resume promise uses label 4. Only the first matching
    /// position is explored eagerly; later positions are reached through the promise.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectBindingSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // This frame is saved before the prefix is bound, so that label 4 can bind a new prefix atom
      // on it.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame__ = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable bool__ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
      // The prefix atom is shared with the binding below, and setEnd extends it while positions
      // fail.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom tmpValue__57 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148209, tmpValue__57));
      while(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        if(!(((bool__ = ProcessBindingItem(exp, cframe, env, globals)) == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
          // The promise stores the current position, and call() advances to its cdr before
          // searching again.
          return bool__.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, currentFrame__, env, globals }));
        }
        exp = exp.cdr;
        // The prefix now includes the element that just failed.
        tmpValue__57.setEnd(exp);
      }
      // With exp at nil, this call gives the empty stream, so a list with no matching element
      // fails.
      return ProcessBindingItem(exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds the element at exp as the item. Label 3 then binds the cells after it as the tail. A
    /// nil position fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBindingItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        return BindItemAndMatch(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts binding the tail for rule 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return BindSegmentTail(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds z1148199 to everything after the item, up to nil. An empty tail is allowed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148199, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
    }
    /// <summary>
    /// Binds z1148859 to the candidate element, then checks its shape through label 2 on a frame
    /// that already holds it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemAndMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpValue__57 = null;
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148859, exp));
      tmpValue__57 = cframe;
      return tmpValue__57.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp, env, globals }));
    }
    /// <summary>
    /// Runs rule 1's shape check on the candidate item.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return ParseTailFunctor(exp, cframe, env, globals);
    }
    /// <summary>
    /// The item must pass wfeFunctorCheckExpression for z1148197. The cdr of the returned compound,
    /// its argument list, is checked by ProcessTailItems.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Keywords.z1148197)) != null)) {
        return ProcessTailItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Needs at least one argument. The first is tested against two literals by InterleaveFirst,
    /// and for each frame that passes, label 1 binds the remaining arguments to m148010.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessTailItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
        // The state holds the arguments after the first one, for label 1's segment binding.
        return InterleaveFirst(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Starts binding the item's trailing arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return BindTailRest(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds the item's trailing arguments to m148010 as a segment that runs to nil. An empty rest
    /// is allowed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.m148010, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
    }
    /// <summary>
    /// Tries two literal alternatives for the item's first argument. CommandTextName is tried
    /// directly and CommandTypeName through a promise with label 0. interleave merges the two
    /// outcomes, so a first argument equal to either literal matches.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Both alternatives must start from this same frame. The promise stores it so that label 0
      // can test against it.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame currentFrame__ = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable bool__ = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null));
      // The CommandTextName test runs first. The empty stream here only means this alternative
      // failed.
      bool__ = MatchLiteralTail(exp, cframe, env, globals);
      // The CommandTypeName test (label 0) is held in the promise and merged with the first
      // result.
      return bool__.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, currentFrame__, env, globals }));
    }
    /// <summary>
    /// Succeeds only when exp equals CommandTypeName, and returns the frame unchanged without
    /// binding anything.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!(exp.equalp(CachedAtoms.CommandTypeName))) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Succeeds only when exp equals CommandTextName, and returns the frame unchanged without
    /// binding anything.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(!(exp.equalp(CachedAtoms.CommandTextName))) {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      return cframe;
    }
    /// <summary>
    /// Builds rule 1's result with the matched item moved out of the segment. The prefix and tail
    /// are joined without the item into one list passed to m148024. The z1148427 value, joined with
    /// crossAppend, followed by the item, forms a second list that is also passed to m148024. Those
    /// two results are the arguments of m148858, and z1148853 is applied to that. For example, with
    /// prefix (a), item i and tail (c), the first list is built from a and c only, and i goes after
    /// the z1148427 contents.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTailResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(Keywords.z1148853).apply(env.lookupVariable(Keywords.m148858).apply(env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.z1148209).crossAppend(env.lookupVariable(Keywords.z1148199).crossAppend(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Keywords.m148024).apply(env.lookupVariable(Keywords.z1148427).crossAppend(env.lookupVariable(Keywords.z1148859).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
    }
    /// <summary>
    /// This is rule 0. The sole argument is bound to z1148043 in a new frame, and any other
    /// argument count fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpEnv__0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(!((((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
        // No shape check is made, so any single term matches this rule.
        tmpEnv__0 = tmpEnv__0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Keywords.z1148043, exp.car));
        return tmpEnv__0;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// Reads back the value BindHead bound, so rule 0's result is its own single argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return env.lookupVariable(Keywords.z1148043);
    }
    /// <summary>
    /// Dispatches the continuation labels that this class passes to GenericInternalFunction and
    /// GenericPromise. For flatmap labels, arg is the next frame from the stream before it. For
    /// promise labels (9, 4 and 0), the frame comes from state instead. The entries of each state
    /// array are cast by position, so they must stay in the order used where that label is created.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable retVal = null;
      switch(label) {
        // Labels 12, 11 and 6 finish rules 3, 2 and 1 for each match frame on apply's all-results
        // path. The frame at the head of arg is adjoined onto the closure's env, and the result is
        // built there. The adjoined environment is passed through the static
        // InternalFunction.addjoinresult field. state[0] is globals.
        case 12: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()))); retVal = BuildSegmentResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))); break;
        case 11: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()))); retVal = BuildWfeResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))); break;
        // Labels 10, 8 and 7 continue rule 2's chain, and labels 5, 3, 2 and 1 continue rule 1's
        // chain. Each of them takes the frame from arg and the list or item from state[0].
        case 10: retVal = BindSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        // Label 9 resumes CollectSegments at the element after the stored position. It uses the
        // stored list start and the frame saved before the prefix was bound. Label 4 does the same
        // for CollectBindingSegments.
        case 9: retVal = CollectSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))); break;
        case 8: retVal = ExpandSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        case 7: retVal = CheckWfeHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        case 6: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()))); retVal = BuildTailResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]))); break;
        case 5: retVal = BindFirstMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        case 4: retVal = CollectBindingSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]))); break;
        case 3: retVal = ExpandSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        case 2: retVal = CheckTailFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        case 1: retVal = ExpandTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))); break;
        // Label 0 is the CommandTypeName alternative from InterleaveFirst. It uses the frame that
        // the CommandTextName attempt started from.
        case 0: retVal = MatchLiteralHead(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]))); break;
      }
      return retVal;
    }
    /// <summary>
    /// Selects the rule that apply runs: 0 returns the single argument, 3 and 2 rebuild with
    /// BuildSegmentResult and BuildWfeResult, and 1 with BuildTailResult. getcopy carries this
    /// value over.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only cid and env are kept, with env handed to the base class. apply works with the globals
    /// passed to each call.
    /// </summary>
    public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
      closureid = cid;
    }
    /// <summary>
    /// Runs the rule for closureid on args. On a match, if exp is the same reference as
    /// Keywords.z1148023, a result is built for every frame through flatmap; otherwise only the
    /// first frame is used. On no match, that marker gives the empty stream, a SymbolAtom exp is
    /// returned as it stands, and any other exp throws OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpReturn = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpResult = null;
      bool tst;
      // tst is reused as a scratch flag throughout. After each match, true means the match
      // produced the empty stream.
      switch(closureid) {
        // Rules 3, 2 and 1 below differ only in their matcher, their builder and their
        // continuation label.
        case 3: tmpResult = EvaluateFirst(args, env, globals); tst = tmpResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; if(!(tst)) {
          // The marker test is a reference comparison against the keyword object, not a structural
          // one.
          tst = exp == Keywords.z1148023; if(!(tst)) {
            // getHead takes only the first match frame. Alternative split positions from the
            // segment search are not used on this path.
            tmpReturn = BuildSegmentResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpResult.getHead()))), globals);
          }
          else {
            // Label 12 builds one result per matching frame, so every split position that matches
            // produces its own result.
            tmpReturn = tmpResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[] { globals }));
          }
        }
        break;
        case 2: tmpResult = EvaluateTail(args, env, globals); tst = tmpResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; if(!(tst)) {
          tst = exp == Keywords.z1148023; if(!(tst)) {
            tmpReturn = BuildWfeResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpResult.getHead()))), globals);
          }
          else {
            tmpReturn = tmpResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[] { globals }));
          }
        }
        break;
        case 1: tmpResult = EvaluateBindings(args, env, globals); tst = tmpResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; if(!(tst)) {
          tst = exp == Keywords.z1148023; if(!(tst)) {
            tmpReturn = BuildTailResult(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpResult.getHead()))), globals);
          }
          else {
            tmpReturn = tmpResult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
          }
        }
        break;
        // When rule 0 matches, it ignores the exp marker and always returns the bound argument.
        case 0: tmpResult = BindHead(args, env, globals); tst = tmpResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; if(!(tst)) {
          tmpReturn = LookupHead(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tmpResult.getHead()))), globals);
        }
        break;
      }
      // This shared fallback runs only when the match produced the empty stream. tmpReturn is
      // still null at that point, and it is either set here or an exception is thrown.
      tst = tmpResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; if(tst) {
        // With the all-results marker, no match means an empty result stream rather than an error.
        tst = exp != Keywords.z1148023; if(!(tst)) {
          tmpReturn = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else {
          // With any other exp, a symbol is returned unchanged when the rule does not apply.
          tst = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom; if(tst) {
            tmpReturn = exp;
          }
          else {
            // Any exp that is neither the marker nor a SymbolAtom makes the failed match an error.
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return tmpReturn;
    }
    /// <summary>
    /// Creates a closure with the same rule bound to another environment. globals is passed as
    /// null, and the constructor does not keep it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new PatternClosure(closureid, env, null);
    }
  }
}
