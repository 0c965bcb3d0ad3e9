/*
 * Implements a rule closure whose numeric id picks one of four rules, each of which matches the
 * call's argument list and then builds a result. Ids 3 and 2 take one string argument, turn it
 * into a character list and scan it. Id 3 needs the string to end in a fixed five-character
 * suffix, and id 2 splits it at a separator character. Id 1 returns its single argument. Id 0
 * resolves a type and then an event signature through lookups in the environment. Matches are
 * frames carried as result streams: scans that can yield more than one split return the first
 * frame and interleave a promise, and `call` resumes the work by label number. When no rule
 * matches, `apply` returns an empty stream, returns the symbol unchanged, or throws, depending on
 * the second argument.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
  /// <summary>
  /// The closure captures an environment through the base class, and `closureid` (0 to 3) selects
  /// the rule that `apply` runs.
  /// </summary>
  [System.Serializable]
  public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    
    /// <summary>
    /// The `globals` argument is not stored, so only the id and the captured environment make up
    /// the closure's state.
    /// </summary>
    public  PatternRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
    {
      this.closureid = cid;
    }
    
    /// <summary>
    /// Selects the branch in `apply`, and `getcopy` copies it so that a copy behaves like the
    /// original.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Rule 3 entry: the argument list must have exactly one element. That needs a non-nil list
    /// whose cdr is nil; any other length fails with the empty stream. The scan starts from an
    /// empty frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadingPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (! (exp == Compound.nil || exp.cdr != Compound.nil))
      {
        return this.MatchStringPattern(exp.car, frame, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// A non-string argument fails instead of raising an error, which lets `apply` fall back to its
    /// no-match handling.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp is StringAtom)
      {
        return this.MatchCharSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The list is passed both as the scan position and as the fixed segment start (`iseg`), so
      // the first candidate prefix is empty.
      return this.MatchSegmentSequence(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Tries each split point from left to right. The segment bound to Event runs from `iseg` up to
    /// the current position and is tested against the five-element suffix rule. Example: for the
    /// characters x, y and then the five pattern characters, positions 0 and 1 fail, and position 2
    /// succeeds with Event covering x and y.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The frame without the Event binding is kept so that a resumed scan can bind a fresh
      // segment, rather than moving the end of the segment that an earlier result already holds.
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      // The segment object is bound before the loop and grown in place by `setEnd`, so the frame
      // always sees the current prefix.
      cframe = cframe.addBinding(new Binding(Symbols.Event, segment));
      while (! (exp == Compound.nil))
      {
        if (! ((result = this.MatchFiveElementForm(exp, cframe, env, globals)) == KStream.theEmptyStream))
        {
          // Returns the first match at once, and the promise with label 4 later continues the scan
          // from the next position. Interleaving lets more than one split point produce results.
          return result.interleave(new GenericPromise(this, 4, new object[] { exp, iseg, startFrame, env, globals }));
        }
        exp = exp.cdr;
        // Moves the segment end along with the scan position so that the prefix covers every
        // element skipped so far.
        segment.setEnd(exp);
      }
      // A last try on the empty remainder once the loop has used up the list; it succeeds only if
      // the remainder has five elements.
      return this.MatchFiveElementForm(exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFiveElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The remainder must have exactly five elements, so the match is anchored at the end of the
      // string. The first and third positions both compare against `PatternChar1`.
      if (exp.Length() == 5)
      {
        if (! exp.car.equalp(Literals.PatternChar1))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (! exp.car.equalp(Literals.PatternChar2))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (! exp.car.equalp(Literals.PatternChar1))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (! exp.car.equalp(Literals.PatternChar4))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        if (! exp.car.equalp(Literals.PatternChar5))
        {
          return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        // Success binds nothing new and returns the incoming frame itself as the single result.
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAppendTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Turns the segment bound to Event into a list and passes it to the function bound to
      // StringKeyword. The result is whatever that function returns.
      return env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.Event).crossAppend(Compound.nil), null, globals);
    }
    
    /// <summary>
    /// Runs the selected rule's matcher against `args`. The second parameter is used as a mode
    /// flag: when it is `CallXOperator`, every match is processed and an empty result is allowed.
    /// Otherwise only the first match is used, and a failed match returns a symbol unchanged or
    /// throws.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Flowable retcode = null;
      Flowable matched = null;
      switch (this.closureid)
      {
        
        case 3:
          // `matched` stays the empty-stream sentinel on failure, and the check after the switch
          // depends on that.
          matched = this.EvaluateLeadingPattern(args, this.env, globals);
          if (! (matched == KStream.theEmptyStream))
          {
            if (! (exp == Symbols.CallXOperator))
            {
              // The single-result mode uses only the head frame, adjoined to the captured
              // environment, so later matches are never forced.
              retcode = this.ApplyAppendTemplate(this.env.adjoin((Frame) matched.getHead()), globals);
            }
            else
            {
              // Label 5 in `call` repeats the adjoin-and-template step for each match frame.
              retcode = matched.flatmap(new GenericInternalFunction(this, 5, new object[] { globals }));
            }
          }
          break;
        
        case 2:
          matched = this.MatchPairPattern(args, this.env, globals);
          if (! (matched == KStream.theEmptyStream))
          {
            if (! (exp == Symbols.CallXOperator))
            {
              retcode = this.ExpandRestTemplate(this.env.adjoin((Frame) matched.getHead()), globals);
            }
            else
            {
              // Label 3 in `call` runs `ExpandRestTemplate` for each match frame.
              retcode = matched.flatmap(new GenericInternalFunction(this, 3, new object[] { globals }));
            }
          }
          break;
        
        case 1:
          matched = this.BindSingleVariable(args, this.env, globals);
          if (! (matched == KStream.theEmptyStream))
          {
            // Rule 1 has no `CallXOperator` branch. It always returns the single bound argument.
            retcode = this.LookupBoundVariable(this.env.adjoin((Frame) matched.getHead()), globals);
          }
          break;
        
        case 0:
          matched = this.BindTwoVariables(args, this.env, globals);
          if (! (matched == KStream.theEmptyStream))
          {
            retcode = this.EvaluateTemplateClause(this.env.adjoin((Frame) matched.getHead()), globals);
          }
          break;
        
      }
      // Shared fallback for every rule. An empty stream means no match, which is a valid answer
      // only in `CallXOperator` mode.
      if (matched == KStream.theEmptyStream)
      {
        if (exp == Symbols.CallXOperator)
        {
          retcode = KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom)
        {
          // A symbol that matched no rule is returned as it is.
          retcode = exp;
        }
        else
        {
          // Any other unmatched form is reported as outside the language.
          throw new OutOfTheLanguageException(exp);
        }
      }
      return retcode;
    }
    
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      // Copies keep the same rule id but use the new environment. `null` for globals is harmless
      // because the constructor ignores that argument.
      return new PatternRuleClosure(this.closureid, env, null);
    }
    
    /// <summary>
    /// Continuation dispatcher for the promises and internal functions created above. `state` holds
    /// the values captured when each one was made, in the order of its `new object[]` array, and
    /// `arg` is the stream element passed in: a match frame, or nothing for the promises.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Flowable retcode = null;
      switch (label)
      {
        case 5:
          // Stores the adjoined environment in a static field on `InternalFunction` before using
          // it, so that value is shared by every closure.
          InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
          retcode = this.ApplyAppendTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
          break;
        case 4:
          // Resumes the suffix scan one element past the position that last matched, starting
          // again from the saved frame that has no Event binding.
          retcode = this.MatchSegmentSequence(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
          break;
        case 3:
          InternalFunction.addjoinresult = this.env.adjoin((Frame) arg.getHead());
          retcode = this.ExpandRestTemplate(InternalFunction.addjoinresult, (Globals) state[0]);
          break;
        case 2:
          // Resumes the separator scan one element past the separator that last matched.
          retcode = this.MatchSegmentPatternRun(((Compound) state[0]).cdr, (Compound) state[1], (Frame) state[2], (Environment) state[3], (Globals) state[4]);
          break;
        case 1:
          // Continues item matching with the frame produced by the item just matched.
          retcode = this.MatchSequenceItems((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
          break;
        case 0:
          retcode = this.BindFirstArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
          break;
      }
      return retcode;
    }
    
    /// <summary>
    /// Rule 2 entry: needs exactly one argument and a string. Otherwise it returns the empty
    /// stream, just as rule 3 does.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame frame = PairFrame.nil;
      if (! (exp == Compound.nil || exp.cdr != Compound.nil))
      {
        return this.MatchSexpString(exp.car, frame, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSexpString(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp is StringAtom)
      {
        return this.MatchCharListPattern(((StringAtom) exp).toCharList(), cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCharListPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.MatchSegmentPatternRun(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Scans for split points the same way as `MatchSegmentSequence`, but binds the prefix to
    /// Rename and requires a separator at the split. Example: for a S b S c, where S is the
    /// separator, position 1 fails because b is followed by another S. Position 3 succeeds with
    /// Rename covering a, S and b, and Event covering c. The string therefore splits at its last
    /// separator.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPatternRun(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame startFrame = cframe;
      Flowable result = null;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(Symbols.Rename, segment));
      while (! (exp == Compound.nil))
      {
        if (! ((result = this.MatchAfterSkippingSymbol(exp, cframe, env, globals)) == KStream.theEmptyStream))
        {
          // Label 2 resumes from the next position, which keeps the order of results from left to
          // right.
          return result.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, startFrame, env, globals }));
        }
        exp = exp.cdr;
        segment.setEnd(exp);
      }
      return this.MatchAfterSkippingSymbol(exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfterSkippingSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Proceeds only when the current element is the separator, and skips it. An empty list or
      // any other element fails.
      if (! (exp == Compound.nil || ! exp.car.equalp(Literals.SeparatorChar)))
      {
        exp = exp.cdr;
      }
      else
      {
        return KStream.theEmptyStream;
      }
      // The text after the separator becomes both the item position and the start of the Event
      // segment.
      return this.MatchSequenceItems(exp, exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Takes items one by one until the list ends. The Event segment grows with each accepted item.
    /// `itemFrame` does not have the Event binding, while `cframe` does, and only `cframe` is
    /// returned.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Flowable itemResult = null;
      Frame itemFrame = cframe;
      SegmentAtom segment = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(Symbols.Event, segment));
      while (! (exp == Compound.nil))
      {
        if (! ((itemResult = this.MatchItemOrEmpty(exp.car, itemFrame, env, globals)) == KStream.theEmptyStream))
        {
          exp = exp.cdr;
          if (! itemResult.isSingletonStream())
          {
            // If an item produced more than one frame, label 1 continues the remaining items for
            // each of them.
            return itemResult.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, iseg, env, globals }));
          }
          else
          {
            itemFrame = (Frame) itemResult.getHead();
          }
        }
        else
        {
          // A rejected item, which here means another separator, ends the match. Because `exp` is
          // not empty at that point, `MatchEndOfSequence` fails, so a second separator rules out
          // this split.
          return this.MatchEndOfSequence(exp, cframe, env, globals);
        }
        segment.setEnd(exp);
      }
      return this.MatchEndOfSequence(exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemOrEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Reverses `MatchLiteralSymbol`: a separator is rejected, and any other element is accepted
      // with the frame unchanged.
      if (! (this.MatchLiteralSymbol(exp, cframe, env, globals) == KStream.theEmptyStream))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Succeeds only when every element has been consumed.
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralSymbol(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (! exp.equalp(Literals.SeparatorChar))
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRestTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Works the same way as `ApplyAppendTemplate`: the elements of Event, which for rule 2 are
      // the characters after the last separator, are passed to the StringKeyword function.
      return env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.Event).crossAppend(Compound.nil), null, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame frame = PairFrame.nil;
      // Needs exactly one argument, which is bound to EventName in a new frame.
      if (! (exp == Compound.nil || exp.cdr != Compound.nil))
      {
        frame = frame.addBinding(new Binding(Symbols.EventName, exp.car));
        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupBoundVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(Symbols.EventName);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoVariables(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Frame frame = PairFrame.nil;
      // Needs exactly two arguments: the first is bound as the interface name and the second as
      // the event name. Any other count returns the empty stream.
      if (exp.Length() == 2)
      {
        frame = frame.addBinding(new Binding(Symbols.ActiveXEventInterfaceName, exp.car));
        exp = exp.cdr;
        frame = frame.addBinding(new Binding(Symbols.ActiveXEventName, exp.car));
        exp = exp.cdr;
        return frame;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTemplateClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return this.EvaluateSexecutingClause(env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexecutingClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Applies the TypeRef function to the interface name, then passes its result to the
      // GetTypeName operation on the SymbolTable value. Only the head of that result is kept.
      Sexp value = MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.TypeRef).apply(env.lookupVariable(Symbols.ActiveXEventInterfaceName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
      Flowable matched = null;
      Frame emptyFrame = PairFrame.nil;
      // The type must be accepted by `BindTypedPattern`. Otherwise the fixed `TypeNotFoundResult`
      // literal is returned instead of continuing.
      if (! ((matched = this.BindTypedPattern(value, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
      {
        env = env.adjoin((Frame) matched.getHead());
        return this.EvaluateSecondClause(env, globals);
      }
      else
      {
        matched = PairFrame.nil;
        return Literals.TypeNotFoundResult;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondClause(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Looks up the event name with the Get operation on the type bound above and keeps the first
      // result.
      Sexp value = MUtils.the_sexecuting(Symbols.Get, env.lookupVariable(Symbols.TypeOfEventsInterfaceType)).apply(env.lookupVariable(Symbols.ActiveXEventName).crossCons(Compound.nil), null, globals).getHead();
      Flowable matched = null;
      Frame emptyFrame = PairFrame.nil;
      // On success the frame binds Args. The final result is the SegmentLength function applied to
      // that single value, and any other shape returns `FunTypeNotFoundResult`.
      if (! ((matched = this.MatchFunctorExpression(value, emptyFrame, env, globals)) == KStream.theEmptyStream))
      {
        env = env.adjoin((Frame) matched.getHead());
        return env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil), null, globals);
      }
      else
      {
        matched = PairFrame.nil;
        return Literals.FunTypeNotFoundResult;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // When the helper accepts the value as a FunTypeRef form, its cdr holds the arguments that
      // the following steps check.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeRef)) != null)
      {
        return this.ApplyFunctorArguments(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (! (exp == Compound.nil))
      {
        // The first argument must pass `MatchFunctorHead`. Label 0 then calls `BindFirstArgument`
        // with the rest for each resulting frame.
        return this.MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
      }
      else
      {
        // A FunTypeRef form with no arguments does not match.
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Exactly one argument must remain after the first, and it is bound to Args. No arguments or
      // two or more fail.
      if (! (exp == Compound.nil || exp.cdr != Compound.nil))
      {
        cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The first argument must be a VoidRef form.
      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VoidRef)) != null)
      {
        return this.MatchFunctorTail(((Compound) exp).cdr, cframe, env, globals);
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The VoidRef form must have no arguments of its own.
      if (exp == Compound.nil)
      {
        return cframe;
      }
      else
      {
        return KStream.theEmptyStream;
      }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Binds the value as TypeOfEventsInterfaceType only if `AMHelper.isType` reports it as a
      // MultipleHashtable type. Other values fail, so `EvaluateSecondClause` is never reached with
      // an unchecked type.
      if (AMHelper.isType(Symbols.MultipleHashtable, expr, env, globals))
      {
        cframe = cframe.addBinding(new Binding(Symbols.TypeOfEventsInterfaceType, expr));
      }
      else
      {
        return KStream.theEmptyStream;
      }
      return cframe;
    }
    
  }
  
}
