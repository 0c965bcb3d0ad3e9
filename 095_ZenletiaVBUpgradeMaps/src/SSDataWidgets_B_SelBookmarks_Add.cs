/*
 * Rewrites one matched call form into a new expression built from functions that are bound in the
 * matcher environment. apply binds the call arguments against AddPattern, and ExecuteAdd then
 * tries two matchers on the bound head: a stricter one that starts at MatchHead and a fallback
 * that starts at TryParseAlternative. Each matcher returns a stream of frames, or the empty stream
 * when it fails. Matching steps are chained with flatmap continuations that re-enter the class
 * through call with an integer label. Only the first frame of a successful match is used to build
 * the result; if neither matcher succeeds, the empty list is returned.
 */
namespace Zenletia.VBUpgrade.Maps
{
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.matcher;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.VBUpgrade.Maps.SymbolCatalogs;
  
  /// <summary>
  /// Each instance is a closure over the environment passed to the constructor, and apply matches
  /// against that captured environment.
  /// </summary>
  [System.Serializable()]
  public class SSDataWidgets_B_SelBookmarks_Add : ClosureAtom
  {
    public SSDataWidgets_B_SelBookmarks_Add(Environment env) : 
            base(env)
    {
    }

    public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Environment env = null;
      // mmpat binds the incoming arguments under AddPattern, starting from the captured
      // environment, and ExecuteAdd reads that binding back.
      env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(PatternKeys.AddPattern, args, this.env);
      return ExecuteAdd(env, globals);
    }
    
    public Flowable ExecuteAdd(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xarg;
      Flowable result;
      Frame tf;
      // Only the head of the AddPattern binding is matched, and matching starts from the empty
      // frame.
      xarg = env.lookupVariable(PatternKeys.AddPattern).getHead();
      tf = PairFrame.nil;
      // The stricter matcher runs first, so a form that satisfies both matchers always gets the
      // two-part output built below.
      if ((result = MatchHead(xarg, tf, env, globals)) != KStream.theEmptyStream)
      {
        // Only the first frame in the match stream is adjoined; any further matches are ignored.
        env = env.adjoin((Frame) result.getHead());
        // Applies FinishKey to a two-element list. The first element is Combiner applied to
        // CombineKey(FirstKey value) and BodyKey(AddName form). The second is Combiner applied to
        // CombineKey(FirstKey value) and BodyKey(ActiveRowName form). The one-element Compounds
        // passed to BodyKey are created on first use and cached in static fields of
        // GridTypeMappings, so later calls reuse the same instances.
        return env.lookupVariable(PatternKeys.FinishKey).apply(
          env.lookupVariable(PatternKeys.Combiner).apply(
            env.lookupVariable(PatternKeys.CombineKey).apply(env.lookupVariable(PatternKeys.FirstKey).crossCons(Compound.nil), null, globals)
              .crossCons(env.lookupVariable(PatternKeys.BodyKey).apply(GridTypeMappings.GridMapCompound02 != null ? GridTypeMappings.GridMapCompound02 : GridTypeMappings.GridMapCompound02 = new Compound(GridTypeMappings.AddName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
          .crossCons(env.lookupVariable(PatternKeys.Combiner).apply(
            env.lookupVariable(PatternKeys.CombineKey).apply(env.lookupVariable(PatternKeys.FirstKey).crossCons(Compound.nil), null, globals)
              .crossCons(env.lookupVariable(PatternKeys.BodyKey).apply(GridTypeMappings.GridMapCompound01 != null ? GridTypeMappings.GridMapCompound01 : GridTypeMappings.GridMapCompound01 = new Compound(GridTypeMappings.ActiveRowName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
            .crossCons(Compound.nil)), null, globals);
      }
      else
      {
        // This fallback is reached only when the stricter matcher produced the empty stream.
        if ((result = TryParseAlternative(xarg, tf, env, globals)) != KStream.theEmptyStream)
        {
          env = env.adjoin((Frame) result.getHead());
          // The first Combiner part matches the stricter output. Here it is consed onto the
          // CombineKey result for the ListName segment, appended with the empty list, rather than
          // onto a one-element list. The rest of the final list therefore comes from that
          // CombineKey result.
          return env.lookupVariable(PatternKeys.FinishKey).apply(
            env.lookupVariable(PatternKeys.Combiner).apply(
              env.lookupVariable(PatternKeys.CombineKey).apply(env.lookupVariable(PatternKeys.FirstKey).crossCons(Compound.nil), null, globals)
                .crossCons(env.lookupVariable(PatternKeys.BodyKey).apply(GridTypeMappings.GridMapCompound02 != null ? GridTypeMappings.GridMapCompound02 : GridTypeMappings.GridMapCompound02 = new Compound(GridTypeMappings.AddName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)
            .crossCons(env.lookupVariable(PatternKeys.CombineKey).apply(env.lookupVariable(PatternKeys.ListName).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
        }
        else
        {
          // When nothing matched, the empty list is returned rather than the empty stream.
          return Compound.nil;
        }
      }
    }
    
    /// <summary>
    /// Fallback path: the head must be a HeadFunctorKey form, and its argument list goes to
    /// ParseSequence.
    /// </summary>
    public Flowable TryParseAlternative(Sexp vxarg, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xarg;
      if ((xarg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vxarg, PatternKeys.HeadFunctorKey)) != null)
      {
        return ParseSequence(((Compound) xarg).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ParseSequence(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!object.ReferenceEquals(xexp, Compound.nil))
      {
        // Label 3 makes call run ParseSequenceTail on the remaining arguments once for each frame
        // that MatchFunctor yields.
        return MatchFunctor(xexp.car, vcframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { xexp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ParseSequenceTail(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!object.ReferenceEquals(xexp, Compound.nil))
      {
        // A form with only one argument reaches this step with an empty list and fails. Label 2
        // binds whatever follows the second argument.
        return MatchSubpattern(xexp.car, vcframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { xexp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Binds every argument after the second under SegmentName, and an empty remainder is bound
    /// too, so this step never fails.
    /// </summary>
    public Flowable BindSegmentLeft(Compound vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindSegment(vexp, vexp, vcframe, env, globals);
    }
    
    public Flowable BindSegment(Compound vexp, Compound viseg, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The extended frame is returned directly as the successful result.
      return (vcframe = vcframe.addBinding(new Binding(PatternKeys.SegmentName, new SegmentAtom(vexp, Compound.nil))));
    }
    
    /// <summary>
    /// Unlike the stricter path, any number of ListMarker arguments is accepted here, and all of
    /// them are bound under ListName.
    /// </summary>
    public Flowable MatchSubpattern(Sexp vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xexp;
      if ((xexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vexp, PatternKeys.ListMarker)) != null)
      {
        return MatchSubpatternTail(((Compound) xexp).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchSubpatternTail(Compound vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindTailSegment(vexp, vexp, vcframe, env, globals);
    }
    
    public Flowable BindTailSegment(Compound vexp, Compound viseg, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return (vcframe = vcframe.addBinding(new Binding(PatternKeys.ListName, new SegmentAtom(vexp, Compound.nil))));
    }
    
    /// <summary>
    /// The first argument must be a LoopFunctorKey form, and its arguments go on to
    /// BindPairArguments.
    /// </summary>
    public Flowable MatchFunctor(Sexp vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xexp;
      if ((xexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vexp, PatternKeys.LoopFunctorKey)) != null)
      {
        return BindPairArguments(((Compound) xexp).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindPairArguments(Compound vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Requires exactly two elements. For (x y), FirstKey becomes x and SecondKey becomes y; (x)
      // or (x y z) yields the empty stream.
      if (((Sexp) vexp).Length() == (int) 2)
      {
        vcframe = vcframe.addBinding(new Binding(PatternKeys.FirstKey, (Flowable) vexp.car));
        vexp = vexp.cdr;
        vcframe = vcframe.addBinding(new Binding(PatternKeys.SecondKey, (Flowable) vexp.car));
        vexp = vexp.cdr;
        return vcframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Stricter path: it uses the same HeadFunctorKey check as the fallback but continues into
    /// ParseHeadSequence.
    /// </summary>
    public Flowable MatchHead(Sexp vxarg, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xarg;
      if ((xarg = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vxarg, PatternKeys.HeadFunctorKey)) != null)
      {
        return ParseHeadSequence(((Compound) xarg).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ParseHeadSequence(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!object.ReferenceEquals(xexp, Compound.nil))
      {
        // The first argument binds FirstKey and SecondKey through MatchFunctorHead, and label 1
        // then checks the second argument against that binding.
        return MatchFunctorHead(xexp.car, vcframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] { xexp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ParseSequenceStep(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (!object.ReferenceEquals(xexp, Compound.nil))
      {
        // Label 0 binds whatever follows the second argument under SegmentName, so trailing
        // arguments never cause a failure.
        return MatchFunctorSegment(xexp.car, vcframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { xexp.cdr, env, globals }));
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindWholeSegment(Compound vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindWholeSegmentFrame(vexp, vexp, vcframe, env, globals);
    }
    
    public Flowable BindWholeSegmentFrame(Compound vexp, Compound viseg, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return (vcframe = vcframe.addBinding(new Binding(PatternKeys.SegmentName, new SegmentAtom(vexp, Compound.nil))));
    }
    
    public Flowable MatchFunctorSegment(Sexp vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The second argument must be a ListMarker form.
      Sexp xexp;
      if ((xexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vexp, PatternKeys.ListMarker)) != null)
      {
        return ParseSingleElement(((Compound) xexp).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable ParseSingleElement(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The ListMarker form must have exactly one child; an empty list or a list of two or more
      // children fails.
      if (object.ReferenceEquals(xexp, Compound.nil) || !object.ReferenceEquals(xexp.cdr, Compound.nil))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return MatchFirstElement(xexp.car, vcframe, env, globals);
      }
    }
    
    public Flowable MatchFirstElement(Sexp vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xexp;
      // That single child must itself be a LoopFunctorKey form.
      if ((xexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vexp, PatternKeys.LoopFunctorKey)) != null)
      {
        return MatchLiteralKeyword(((Compound) xexp).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchLiteralKeyword(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // This step reads FirstKey from the incoming frame, and the flatmap order guarantees
      // MatchFunctorHead bound it earlier. The first element must be equalp to that value. For
      // FirstKey = x, the list (x a) passes on with a, while (y a) fails.
      if (!(object.ReferenceEquals(xexp, Compound.nil) || !vcframe.getBinding(PatternKeys.FirstKey).firstValue().equalp(xexp.car)))
      {
        xexp = xexp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }

      // Exactly one element must follow the literal, so (x a b) fails.
      if (!(object.ReferenceEquals(xexp, Compound.nil) || !object.ReferenceEquals(xexp.cdr, Compound.nil)))
      {
        return MatchFunctorArgument(xexp.car, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchFunctorArgument(Sexp vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xexp;
      // That element must be an ArgMarker form.
      if ((xexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vexp, PatternKeys.ArgMarker)) != null)
      {
        return MatchEmptyLiteral(((Compound) xexp).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable MatchEmptyLiteral(Compound vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Its single argument must equal GridTypeMappings.BookmarkAtom. On success the frame is
      // returned unchanged, because this check adds no bindings.
      if (object.ReferenceEquals(vexp, Compound.nil) || !object.ReferenceEquals(vexp.cdr, Compound.nil) || !vexp.car.equalp(GridTypeMappings.BookmarkAtom))
      {
        return KStream.theEmptyStream;
      }
      else
      {
        return vcframe;
      }
    }
    
    public Flowable MatchFunctorHead(Sexp vexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Sexp xexp;
      // This is the same check as MatchFunctor, applied to the first argument of the stricter
      // path.
      if ((xexp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(vexp, PatternKeys.LoopFunctorKey)) != null)
      {
        return BindKeyValueFrame(((Compound) xexp).cdr, vcframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Flowable BindKeyValueFrame(Compound xexp, Frame vcframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // This works the same way as BindPairArguments: exactly two elements bind FirstKey and
      // SecondKey in order, and any other length fails.
      if (((Sexp) xexp).Length() == (int) 2)
      {
        vcframe = vcframe.addBinding(new Binding(PatternKeys.FirstKey, (Flowable) xexp.car));
        xexp = xexp.cdr;
        vcframe = vcframe.addBinding(new Binding(PatternKeys.SecondKey, (Flowable) xexp.car));
        xexp = xexp.cdr;
        return vcframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Continuation dispatcher for flatmap. Each label picks the step that follows one matcher
    /// stage. state holds the remaining argument list, the environment and the globals captured
    /// when the continuation was created. arg is a frame yielded by the previous stage. Labels 3
    /// and 2 serve the fallback path, and labels 1 and 0 serve the stricter one. An unknown label
    /// returns null.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable result = null;
      
      switch (label)
      {
        case 3:
          result = ParseSequenceTail((Compound)state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 2:
          result = BindSegmentLeft((Compound)state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 1:
          result = ParseSequenceStep((Compound)state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
        case 0:
          result = BindWholeSegment((Compound)state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
          break;
      }
      return result;
    }
  }
}
