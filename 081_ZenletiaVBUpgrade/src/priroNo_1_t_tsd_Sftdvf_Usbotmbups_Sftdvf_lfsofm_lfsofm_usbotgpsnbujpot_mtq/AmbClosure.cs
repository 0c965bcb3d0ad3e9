/*
 * Implements four list-rewrite rules over an argument list. closureid picks the rule, and each
 * rule finds a pattern somewhere inside the list and rebuilds the list through the operator bound
 * to SeqSymbol. apply runs the chosen rule's matcher, which yields a stream of frames; each frame
 * binds slot symbols to SegmentAtoms for the prefix before the matched element, the parts taken
 * from inside it and the suffix after it. The matcher is written in continuation style: flatmap
 * and interleave receive GenericInternalFunction and GenericPromise objects carrying an integer
 * label and a state array, and the runtime calls back into call, which dispatches on that label to
 * the next matching step. Frames are adjoined onto the closure's env before the rewrite looks up
 * the slots; call hands that environment through the static InternalFunction.addjoinresult, which
 * all instances share.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_usbotgpsnbujpot_mtq
{
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.evaluator;
  
  
  /// <summary>
  /// Serializable closure whose behavior is fixed at construction by closureid; getcopy keeps that
  /// id when rebinding to another environment.
  /// </summary>
  [System.Serializable()]
  public class AmbClosure : ClosureAtom
  {
    /// <summary>
    /// apply maps 3, 2, 1 and 0 to the First, Second, Third and Fourth rule families.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// The globals argument is not stored; getcopy passes null for it.
    /// </summary>
    public AmbClosure(int cid, Environment env, Globals globals) : 
            base(env)
    {
            this.closureid = cid;
    }

    /// <summary>
    /// Returns the rewritten form for args, or a fallback when the rule does not match. A non-empty
    /// match stream is rewritten from its first frame only. When exp is CallXOperatorSymbol, every
    /// frame is rewritten via flatmap instead and the results form one stream.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
      Flowable rVal = null, fr = null;
      bool endofcurrent;
      switch (this.closureid)
      {
        case 3:
        fr = EvaluateFirst(args, this.env, globals);
        // An empty stream means no position in args satisfied the pattern; the fallback after the
        // switch handles that case.
        endofcurrent = (fr == KStream.theEmptyStream);
        if (!endofcurrent)
        {
          endofcurrent = (exp == GeneratorSymbols.CallXOperatorSymbol);
          if (!endofcurrent)
          {
            // Adjoining the head frame lets the rewrite's lookups of the slot symbols find the
            // bindings of the first match.
            rVal = ApplyFirstWithSegment(this.env.adjoin((Frame)fr.getHead()), globals);
          }
          else
          {
            // Label 12 routes each frame back through call to ApplyFirstWithSegment; for every
            // rule the rewrite label is three times closureid plus three (12, 9, 6, 3).
            rVal = fr.flatmap(new GenericInternalFunction(this, 12, new object[] {globals}));
          }
        }
        break;
        case 2:
        fr = EvaluateSecond(args, this.env, globals);
        endofcurrent = (fr == KStream.theEmptyStream);
        if (!endofcurrent)
        {
          endofcurrent = (exp == GeneratorSymbols.CallXOperatorSymbol);
          if (!endofcurrent)
          {
            rVal = ApplySecondWithSegment(this.env.adjoin((Frame)fr.getHead()), globals);
          }
          else
          {
            rVal = fr.flatmap(new GenericInternalFunction(this, 9, new object[] {globals}));
          }
        }
        break;
        case 1:
        fr = EvaluateThird(args, this.env, globals);
        endofcurrent = (fr == KStream.theEmptyStream);
        if (!endofcurrent)
        {
          endofcurrent = (exp == GeneratorSymbols.CallXOperatorSymbol);
          if (!endofcurrent)
          {
            rVal = ApplyThirdWithSegment(this.env.adjoin((Frame)fr.getHead()), globals);
          }
          else
          {
            rVal = fr.flatmap(new GenericInternalFunction(this, 6, new object[] {globals}));
          }
        }
        break;
        case 0:
        fr = EvaluateFourth(args, this.env, globals);
        endofcurrent = (fr == KStream.theEmptyStream);
        if (!endofcurrent)
        {
          endofcurrent = (exp == GeneratorSymbols.CallXOperatorSymbol);
          if (!endofcurrent)
          {
            rVal = ApplyFourthWithSegment(this.env.adjoin((Frame)fr.getHead()), globals);
          }
          else
          {
            rVal = fr.flatmap(new GenericInternalFunction(this, 3, new object[] {globals}));
          }
        }
        break;

      }
      // fr is tested again because the per-case flag was overwritten by the CallX test. On no
      // match, a CallX caller gets an empty stream, a bare symbol is returned unchanged, and any
      // other exp raises OutOfTheLanguageException.
      endofcurrent = (fr == KStream.theEmptyStream);
      if (endofcurrent)
      {
        endofcurrent = (exp == GeneratorSymbols.CallXOperatorSymbol);
        if (endofcurrent)
        {
          rVal = KStream.theEmptyStream;
        }
        else
        {
          endofcurrent = (exp is SymbolAtom);
          if (endofcurrent)
          {
            rVal = exp;
          }
          else
          {
            throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
        }
      }
      return rVal;
    }

    /// <summary>
    /// Continuation entry point for the GenericInternalFunction and GenericPromise objects created
    /// in this class. label picks the step, and state holds that step's arguments in the order they
    /// were packed. arg is the item handed over by the stream operation.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg)
    {
      Flowable rVal = null;
      switch (label)
      {
        case 12:
        // Stores the adjoined environment in the static InternalFunction.addjoinresult, which
        // every instance shares, and reads it straight back for the rewrite.
        InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
        rVal = ApplyFirstWithSegment(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        case 11:
        // Resumes the split search one element later. state holds the list position of the last
        // success, the list start and the frame from before Slot1 was bound, so the next attempt
        // binds a fresh prefix that is one element longer.
        rVal = EvaluateFirstSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
        case 10:
        // After the element test succeeds, arg is the resulting frame and state[0] is the list
        // after the matched element, which becomes Slot2.
        rVal = BindFirstSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 9:
        InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
        rVal = ApplySecondWithSegment(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        case 8:
        rVal = EvaluateSecondSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
        case 7:
        rVal = BindSecondSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 6:
        InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
        rVal = ApplyThirdWithSegment(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        case 5:
        rVal = EvaluateThirdSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
        case 4:
        rVal = BindThirdSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 3:
        InternalFunction.addjoinresult = this.env.adjoin((Frame)arg.getHead());
        rVal = ApplyFourthWithSegment(InternalFunction.addjoinresult, (Globals)state[0]);
        break;
        case 2:
        rVal = EvaluateFourthSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
        break;
        case 1:
        // Only the Fourth rule has a two-element pattern: after a colon element matches, the
        // element that follows it is tested here, and label 0 then binds the remainder.
        rVal = EvaluateFourthList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 0:
        rVal = BindFourthSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;

      }
      return rVal;
    }

    /// <summary>
    /// Starts with an empty frame and the whole list as both the current position and the segment
    /// start, so the first prefix tried is empty.
    /// </summary>
    public Flowable EvaluateFirst(Compound exp, Environment env, Globals globals)
    {
      Frame new_frame = PairFrame.nil;
      return EvaluateFirstSequence(exp, exp, new_frame, env, globals);
    }

    /// <summary>
    /// Scans exp for a position where EvaluateFirstEach succeeds, growing the Slot1 prefix from
    /// iseg up to, but not including, that position. On success it returns that position's frames
    /// interleaved with a label-11 promise that continues the scan after it, so later matches are
    /// reached through the promise. Example: for (a (deflist m e) b) with e an empty segment, the
    /// test fails at a, the prefix is stretched to cover a, and the second element matches, giving
    /// Slot1 = (a), Mods = m and Slot2 = (b).
    /// </summary>
    public Flowable EvaluateFirstSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame   insert_point = cframe;
      Flowable possmatch = null;
      // seg is bound into cframe before the loop and later mutated with setEnd. Returning as soon
      // as a match is found keeps any frames already handed out from seeing a longer end.
      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot1Symbol, seg));
      
      while (exp != Compound.nil)
      {
        possmatch = EvaluateFirstEach(exp, cframe, env, globals);
        bool fail = (possmatch == KStream.theEmptyStream);
        if (!fail)
        {
          return possmatch.interleave(new GenericPromise(this, 11, new object[] {exp, iseg, insert_point, env, globals}));
        }
        // On failure, move on and stretch the prefix to cover the element just rejected; the
        // failed attempt produced no frames, so nothing already returned is affected.
        exp = exp.cdr;
        seg.setEnd(exp);
      }
      
      // exp is nil at this point, so EvaluateFirstEach returns the empty stream: no position
      // matched.
      return EvaluateFirstEach(exp, cframe, env, globals);
    }

    /// <summary>
    /// Tests one element and, for each frame it yields, binds the rest of the list as Slot2 through
    /// label 10. An empty list yields no frames.
    /// </summary>
    public Flowable EvaluateFirstEach(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return EvaluateFirstTail(exp.car, cframe, env, globals)
          .flatmap( 
                      new GenericInternalFunction(
                        this,
                        10,
                        new object[] {exp.cdr, env, globals}
                        )
                    );
      }
      return KStream.theEmptyStream;
    }

    public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindFirstRemainder(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Slot2 covers everything after the matched element, down to the end of the list.
    /// </summary>
    public Flowable BindFirstRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    /// <summary>
    /// Accepts only an element that wfeFunctorCheckExpression resolves against DefListSymbol. Its
    /// argument list, the cdr, goes on to CheckFirstPair; anything else fails with the empty
    /// stream.
    /// </summary>
    public Flowable EvaluateFirstTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Sexp plugin_exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.DefListSymbol);
      
      if (plugin_exp != null)
      {
        return CheckFirstPair(((Compound)plugin_exp).cdr, cframe, env, globals); }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Requires exactly two arguments. The first is bound as Mods, and the second must be a
    /// SegmentAtom whose isEmpty is true. Any other length, or a second argument that is not an
    /// empty segment, fails. On success the extended frame itself is the result.
    /// </summary>
    public Flowable CheckFirstPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      bool next_clause = (exp.Length() != 2);
      if (!next_clause)
      {
        cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.ModsSymbol, exp.car));
        exp = exp.cdr;
        
        next_clause = exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty();
        if (!next_clause)
        {  return KStream.theEmptyStream;
        }
        else
        {
          exp = exp.cdr;
          return cframe;
        }
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Rebuilds the list as the SeqSymbol operator applied to the Slot1 elements followed by the
    /// Slot2 elements, ending in nil. The matched element is dropped.
    /// </summary>
    public Flowable ApplyFirstWithSegment(Environment env, Globals globals)
    {
      return env.lookupVariable(GeneratorSymbols.SeqSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.Slot2Symbol).crossAppend(Compound.nil)), null, globals);
    }

    public Flowable EvaluateSecond(Compound exp, Environment env, Globals globals)
    {
      Frame new_frame = PairFrame.nil;
      return EvaluateSecondSequence(exp, exp, new_frame, env, globals);
    }

    /// <summary>
    /// Same split search, resuming through label 8. Example: for (a (nop) b) the test fails at a,
    /// then matches the nop element that has no arguments, giving Slot1 = (a) and Slot2 = (b); the
    /// rewrite then applies Seq to (a b).
    /// </summary>
    public Flowable EvaluateSecondSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame   insert_point = cframe;
      Flowable possmatch = null;
      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot1Symbol, seg));
      
      while (exp != Compound.nil)
      {
        possmatch = EvaluateSecondEach(exp, cframe, env, globals);
        bool fail = (possmatch == KStream.theEmptyStream);
        if (!fail)
        {
          return possmatch.interleave(new GenericPromise(this, 8, new object[] {exp, iseg, insert_point, env, globals}));
        }
        exp = exp.cdr;
        seg.setEnd(exp);
      }
      
      return EvaluateSecondEach(exp, cframe, env, globals);
    }

    public Flowable EvaluateSecondEach(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return EvaluateSecondTail(exp.car, cframe, env, globals)
          .flatmap( 
                      new GenericInternalFunction(
                        this,
                        7,
                        new object[] {exp.cdr, env, globals}
                        )
                    );
      }
      return KStream.theEmptyStream;
    }

    public Flowable BindSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindSecondRemainder(exp, exp, cframe, env, globals);
    }

    public Flowable BindSecondRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    /// <summary>
    /// The element must resolve against NopSymbol, and CheckSecondPair then requires its argument
    /// list to be empty, so a nop carrying arguments is left in place.
    /// </summary>
    public Flowable EvaluateSecondTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Sexp plugin_exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.NopSymbol);
      
      if (plugin_exp != null)
      {
        return CheckSecondPair(((Compound)plugin_exp).cdr, cframe, env, globals); }
      return KStream.theEmptyStream;
    }

    public Flowable CheckSecondPair(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe; }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Same rebuild as ApplyFirstWithSegment: prefix then suffix, with the nop element removed.
    /// </summary>
    public Flowable ApplySecondWithSegment(Environment env, Globals globals)
    {
      return env.lookupVariable(GeneratorSymbols.SeqSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.Slot2Symbol).crossAppend(Compound.nil)), null, globals);
    }

    public Flowable EvaluateThird(Compound exp, Environment env, Globals globals)
    {
      Frame new_frame = PairFrame.nil;
      return EvaluateThirdSequence(exp, exp, new_frame, env, globals);
    }

    public Flowable EvaluateThirdSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame   insert_point = cframe;
      Flowable possmatch = null;
      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot1Symbol, seg));
      
      while (exp != Compound.nil)
      {
        possmatch = EvaluateThirdEach(exp, cframe, env, globals);
        bool fail = (possmatch == KStream.theEmptyStream);
        if (!fail)
        {
          return possmatch.interleave(new GenericPromise(this, 5, new object[] {exp, iseg, insert_point, env, globals}));
        }
        exp = exp.cdr;
        seg.setEnd(exp);
      }
      
      return EvaluateThirdEach(exp, cframe, env, globals);
    }

    public Flowable EvaluateThirdEach(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return EvaluateThirdTail(exp.car, cframe, env, globals)
          .flatmap( 
                      new GenericInternalFunction(
                        this,
                        4,
                        new object[] {exp.cdr, env, globals}
                        )
                    );
      }
      return KStream.theEmptyStream;
    }

    public Flowable BindThirdSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindThirdRemainder(exp, exp, cframe, env, globals);
    }

    public Flowable BindThirdRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot3Symbol, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    /// <summary>
    /// A matching element is itself headed by SeqSymbol. Its arguments become Slot2 through
    /// BindThirdTail, and the outer remainder becomes Slot3 through label 4, so in this rule Slot2
    /// holds the inner list rather than the suffix.
    /// </summary>
    public Flowable EvaluateThirdTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Sexp plugin_exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.SeqSymbol);
      
      if (plugin_exp != null)
      {
        return BindThirdTail(((Compound)plugin_exp).cdr, cframe, env, globals); }
      return KStream.theEmptyStream;
    }

    public Flowable BindThirdTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindThirdTailRemainder(exp, exp, cframe, env, globals);
    }

    public Flowable BindThirdTailRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    /// <summary>
    /// Splices the inner list between prefix and suffix, flattening one level of nesting. For (a
    /// (seq b c) d): Slot1 = (a), Slot2 = (b c) and Slot3 = (d), giving Seq applied to (a b c d).
    /// </summary>
    public Flowable ApplyThirdWithSegment(Environment env, Globals globals)
    {
      return env.lookupVariable(GeneratorSymbols.SeqSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.Slot2Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.Slot3Symbol).crossAppend(Compound.nil))), null, globals);
    }

    public Flowable EvaluateFourth(Compound exp, Environment env, Globals globals)
    {
      Frame new_frame = PairFrame.nil;
      return EvaluateFourthSequence(exp, exp, new_frame, env, globals);
    }

    /// <summary>
    /// Same split search, but the prefix is bound as Slot0 and the search resumes through label 2.
    /// </summary>
    public Flowable EvaluateFourthSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      Frame   insert_point = cframe;
      Flowable possmatch = null;
      SegmentAtom seg = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot0Symbol, seg));
      
      while (exp != Compound.nil)
      {
        possmatch = EvaluateFourthEach(exp, cframe, env, globals);
        bool fail = (possmatch == KStream.theEmptyStream);
        if (!fail)
        {
          return possmatch.interleave(new GenericPromise(this, 2, new object[] {exp, iseg, insert_point, env, globals}));
        }
        exp = exp.cdr;
        seg.setEnd(exp);
      }
      
      return EvaluateFourthEach(exp, cframe, env, globals);
    }

    /// <summary>
    /// Needs two consecutive elements: the first is tested by CheckFourthPair, then label 1 hands
    /// the rest of the list to EvaluateFourthList, which tests the second.
    /// </summary>
    public Flowable EvaluateFourthEach(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return CheckFourthPair(exp.car, cframe, env, globals)
          .flatmap( 
                      new GenericInternalFunction(
                        this,
                        1,
                        new object[] {exp.cdr, env, globals}
                        )
                    );
      }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Fails when the colon element is last, since nothing remains to test. Otherwise the next
    /// element must be a Seq form, and label 0 binds what follows it as Slot2.
    /// </summary>
    public Flowable EvaluateFourthList(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp != Compound.nil)
      {
        return EvaluateFourthTail(exp.car, cframe, env, globals)
          .flatmap( 
                      new GenericInternalFunction(
                        this,
                        0,
                        new object[] {exp.cdr, env, globals}
                        )
                    );
      }
      return KStream.theEmptyStream;
    }

    public Flowable BindFourthSegment(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindFourthRemainder(exp, exp, cframe, env, globals);
    }

    public Flowable BindFourthRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot2Symbol, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    /// <summary>
    /// The arguments of the Seq form that follows the colon are bound as Slot1 through
    /// BindFourthTail.
    /// </summary>
    public Flowable EvaluateFourthTail(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Sexp plugin_exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.SeqSymbol);
      
      if (plugin_exp != null)
      {
        return BindFourthTail(((Compound)plugin_exp).cdr, cframe, env, globals); }
      return KStream.theEmptyStream;
    }

    public Flowable BindFourthTail(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      return BindFourthTailRemainder(exp, exp, cframe, env, globals);
    }

    public Flowable BindFourthTailRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
    {
      cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(GeneratorSymbols.Slot1Symbol, new SegmentAtom(exp, Compound.nil)));
      return cframe;
    }

    /// <summary>
    /// The first element of the pair must resolve against ColonSymbol and have no arguments, which
    /// CheckFourthEnd checks.
    /// </summary>
    public Flowable CheckFourthPair(Sexp exp, Frame cframe, Environment env, Globals globals)
    {
      Sexp plugin_exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, GeneratorSymbols.ColonSymbol);
      
      if (plugin_exp != null)
      {
        return CheckFourthEnd(((Compound)plugin_exp).cdr, cframe, env, globals); }
      return KStream.theEmptyStream;
    }

    public Flowable CheckFourthEnd(Compound exp, Frame cframe, Environment env, Globals globals)
    {
      if (exp == Compound.nil)
      {
        return cframe; }
      return KStream.theEmptyStream;
    }

    /// <summary>
    /// Builds one element by applying Seq to Slot1, conses it onto Slot2, appends the result after
    /// Slot0, and applies Seq to the whole list; the colon element disappears. Example: for a, a
    /// colon form with no arguments, a Seq form with argument b, and then c, the slots are Slot0 =
    /// (a), Slot1 = (b) and Slot2 = (c). The result is Seq applied to a, then Seq applied to (b),
    /// then c.
    /// </summary>
    public Flowable ApplyFourthWithSegment(Environment env, Globals globals)
    {
      return env.lookupVariable(GeneratorSymbols.SeqSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot0Symbol).crossAppend(env.lookupVariable(GeneratorSymbols.SeqSymbol).apply(env.lookupVariable(GeneratorSymbols.Slot1Symbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(GeneratorSymbols.Slot2Symbol).crossAppend(Compound.nil))), null, globals);
    }
    
    /// <summary>
    /// The copy keeps the rule id but uses the given environment; globals is passed as null, which
    /// the constructor does not store.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
      return new AmbClosure(closureid, env, null);
    }
  }
}
