/*
 * Rewrites parsed s-expression trees using four rules, picked by closureid. apply matches the
 * argument list into binding frames, then builds a new tree from the first frame or from every
 * frame. When nothing matches, it returns the expression unchanged if it is a symbol, returns the
 * empty stream for CallXOperator, and throws otherwise. Matching runs in continuation-passing
 * style over lazy Flowable streams: each matcher returns a frame or KStream.theEmptyStream.
 * Deferred steps are GenericInternalFunction or GenericPromise objects carrying a numeric label
 * and a state array, and call routes each label back to its method. Segment variables are
 * SegmentAtom objects bound into the frame whose end is moved in place as a loop advances, and
 * rule 2 sets InitializingCompFlag, which rule 1's CheckMatchFailure reads.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_Svmft_Ubshfu_Dpef_Jnqspwfnfout_mtq
{
 /// <summary>
 /// Every label number passed at a flatmap or interleave site below must match the case in call
 /// that unpacks it, with the same state array layout. Renumbering only one side sends a
 /// continuation to the wrong method or fails a cast.
 /// </summary>
 [Serializable()]
 public class PatternClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
 {
  /// <summary>
  /// Chooses the rule that apply runs. Values 0 to 3 have cases, and getcopy carries the id over to
  /// the copy.
  /// </summary>
  public int closureid = 0;
  /// <summary>
  /// The globals argument is not stored; getcopy passes null for it.
  /// </summary>
  public PatternClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   : base(env)
  {
   closureid = cid;
  }
  #region Apply Method
  /// <summary>
  /// Frames from the matcher are adjoined to this closure's env before the builder runs, so
  /// builders read pattern variables with lookupVariable. The value of exp selects the result mode:
  /// with CallXOperator every frame yields a result, otherwise only the first frame is used.
  /// </summary>
  public override Flowable apply(Compound args, Flowable exp, Globals globals)
  {
   Flowable ret = null;
   Flowable testQuery = null;
   // With a closureid outside 0 to 3, testQuery stays null, so neither the rule branch nor the
   // no-match branch runs and null is returned.
   switch (closureid)
   {
    case 0:
     testQuery = StartRuleMatch(args, env, globals);
     if(testQuery!=KStream.theEmptyStream)
     {
      // Outside CallXOperator mode, only the head frame is adjoined and built, and any further
      // frames in testQuery are never forced.
      if (exp != ParserSymbols.CallXOperator)
      {
       ret = BuildRuleTemplate(env.adjoin((Frame)testQuery.getHead()), globals);
       break;
      }
      // Label 11 in call adjoins each frame in turn and runs BuildRuleTemplate, so a stream of N
      // frames gives N rebuilt trees merged by flatmap.
      ret = testQuery.flatmap(new GenericInternalFunction(this, 11, new object[]{globals}));
     }
     break;
    case 1:
     testQuery = MatchPrefixPattern(args, env, globals);
     if(testQuery!=KStream.theEmptyStream)
     {
      if (exp != ParserSymbols.CallXOperator)
      {
       ret = BuildRuleResult(env.adjoin((Frame)testQuery.getHead()), globals);
       break;
      }
      ret = testQuery.flatmap(new GenericInternalFunction(this, 20, new object[]{globals}));
     }
     break;
    case 2:
     testQuery = MatchSequenceStart(args, env, globals);
     if(testQuery!=KStream.theEmptyStream)
     {
      if (exp != ParserSymbols.CallXOperator)
      {
       ret = EvaluateMatchBody(env.adjoin((Frame)testQuery.getHead()), globals);
       break;
      }
      ret = testQuery.flatmap(new GenericInternalFunction(this, 27, new object[]{globals}));
     }
     break;
    // Rule 3 always uses only the head frame, even in CallXOperator mode, because a single-element
    // match yields at most one frame.
    case 3:
     testQuery = MatchSingleElement(args, env, globals);
     if(testQuery!=KStream.theEmptyStream)
     {
      ret = LookupSingleElement(env.adjoin((Frame)testQuery.getHead()), globals);
     }
     break;
    }
    // No-match fallback. CallXOperator callers get an empty stream, a symbol is returned as is,
    // and any other expression raises OutOfTheLanguageException.
    if(testQuery==KStream.theEmptyStream)
    {
     if(exp == ParserSymbols.CallXOperator)
     {
       ret = KStream.theEmptyStream;
     }
     else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
     {
      ret = exp;
     }
     else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
   }
   return ret;
  }
  #endregion //Apply Method
  #region Call Method
  /// <summary>
  /// Resumes a deferred matching step. For flatmap continuations, arg is the frame produced so far.
  /// For the promise labels 2, 8, 10, 16, 18, 24 and 26, state holds {current list position,
  /// segment start, frame before the segment binding, env, globals}.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg)
  {
   Flowable ret = null;
   switch (label)
   {
    case 0:
     // Labels 0, 4 and 6 continue a run of DotnetCommentStatement elements after a check yields
     // more than one frame. The stored position is already past the matched element.
     ret = MatchLabelSequence((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
     break;
    case 1:
     ret = MatchLabelStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 2:
     // Promise resumes restart the segment loop at the next cell, so the segment becomes one
     // element longer. The loop rebinds it from the saved outer frame, which has no binding for it
     // yet.
     ret = MatchLabelSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 3:
     ret = BindLabelSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 4:
     ret = MatchNestedSegmentStart((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
     break;
    case 5:
     ret = BindNestedSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 6:
     ret = MatchRuleSegmentStart((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
     break;
    case 7:
     ret = MatchRuleSequence((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 8:
     ret = MatchRuleTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 9:
     ret = BindRuleHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 10:
     ret = MatchRuleBody(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 11:
     // The adjoined environment is also stored in the static InternalFunction.addjoinresult, which
     // every later label 11, 20 or 27 step overwrites.
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     ret = BuildRuleTemplate(InternalFunction.addjoinresult, (Globals)state[0]);
     break;
    case 12:
     // Filter used by ProcessMatchResult. Each non-FALSE value from CheckMatchFailure passes the
     // original match frame through, and FALSE drops it.
     if(arg != Globals.FALSE)
      ret = (Flowable)state[0];
     else return KStream.theEmptyStream;
     break;
    case 13:
     ret = MatchInnerFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 14:
     ret = MatchCallParamList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 15:
     ret = BindCallTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 16:
     ret = MatchSuffixSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 17:
     ret = MatchSuffixFirst((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 18:
     ret = MatchPrefixSegment(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 19:
     ret = MatchPrefixElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 20:
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     ret = BuildRuleResult(InternalFunction.addjoinresult, (Globals)state[0]);
     break;
    case 21:
     ret = MatchThirdOfList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 22:
     ret = MatchFirstOfList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 23:
     ret = BindSegmentRemainder((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 24:
     ret = MatchSegmentTailLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 25:
     ret = MatchSegmentFromFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
     break;
    case 26:
     ret = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
     break;
    case 27:
     InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
     ret = EvaluateMatchBody(InternalFunction.addjoinresult, (Globals)state[0]);
     break;
   }
   return ret;
  }

  /// <summary>
  /// The copy keeps the rule id and takes the given environment. Globals is null because the
  /// constructor does not use it.
  /// </summary>
  public override ClosureAtom getcopy(Environment env)
  {
   return new PatternClosure3(closureid, env, null);
  }
  #endregion //Call Method
  #region MTRProcedures

  #region Procedure #3
  /// <summary>
  /// Rule 0 matcher. It binds the first three arguments to MethodName, MethodType and MethodArgs in
  /// a fresh frame. If fewer than three arguments are present it fails with the empty stream. The
  /// remaining list is then searched by MatchRuleBody.
  /// </summary>
  public Flowable StartRuleMatch(Compound exp, Environment env, Globals globals)
  {
   Frame cframe = PairFrame.nil;
   if(exp!=Compound.nil)
   {
     cframe = cframe.addBinding(new Binding(ParserSymbols.MethodName, exp.car));
     exp = exp.cdr;
   }
   else return KStream.theEmptyStream;
   if(exp!=Compound.nil)
   {
     cframe = cframe.addBinding(new Binding(ParserSymbols.MethodType, exp.car));
     exp = exp.cdr;
   }
   else return KStream.theEmptyStream;
   if(exp!=Compound.nil)
   {
     cframe = cframe.addBinding(new Binding(ParserSymbols.MethodArgs, exp.car));
     exp = exp.cdr;
   }
   else return KStream.theEmptyStream;
   // The remaining list is passed both as the start of the segment and as the current position, so
   // Atts begins empty.
   return MatchRuleBody(exp, exp, cframe, env, globals);
  }
  /// <summary>
  /// Binds Atts to the prefix before the first element from which MatchRuleBodyElements succeeds,
  /// trying the shortest prefix first. Example with list (a b c): Atts = () is tried at (a b c),
  /// then Atts = (a) at (b c), and so on.
  /// </summary>
  public Flowable MatchRuleBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   // The frame holds the same SegmentAtom object that setEnd later moves, so each retry sees the
   // longer prefix without building a new binding.
   cframe = cframe.addBinding(new Binding(ParserSymbols.Atts, se));
   while(exp != Compound.nil)
   {
    firstResult = MatchRuleBodyElements(exp, cframe, env, globals);
    // On the first success, the remaining longer prefixes are queued lazily through label 10 and
    // interleaved with the current results. No later position is tried before the stream is
    // consumed.
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,10,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    // The segment now ends at the new position, so it covers every element that has been skipped
    // so far.
    se.setEnd(exp);
   }
   // Once exp is nil, MatchRuleBodyElements returns the empty stream, so a match always needs an
   // element after the Atts prefix.
   return MatchRuleBodyElements(exp, cframe, env, globals);
  }
  /// <summary>
  /// The element at the current position must be a %seq form. Label 9 then binds everything after
  /// it to Modifiers.
  /// </summary>
  public Flowable MatchRuleBodyElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchRuleHead(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr,env, globals}));
   }
   return KStream.theEmptyStream;
  }

  public Flowable BindRuleHead(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (BindHeadSegment(exp, exp, cframe, env, globals));
  }
  /// <summary>
  /// The whole remaining list, from exp to the end, is bound to Modifiers as one open segment. This
  /// step never fails, so any trailing elements are accepted.
  /// </summary>
  public Flowable BindHeadSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   return cframe = cframe.addBinding(new Binding(ParserSymbols.Modifiers, new SegmentAtom(exp, (Compound)Compound.nil)));
  }
  /// <summary>
  /// If WfeHelper.wfeFunctorCheckExpression returns non-null, the result is read as a compound
  /// whose cdr holds the %seq arguments. If it returns null, this alternative fails.
  /// </summary>
  public Flowable MatchRuleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq))!=null)
   {
    return this.MatchRuleHeadList(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }
  public Flowable MatchRuleHeadList(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchRuleTail(exp, exp, cframe, env, globals));
  }
  /// <summary>
  /// Same shortest-prefix-first segment loop as MatchRuleBody, applied inside the %seq, with S1 as
  /// the segment and label 8 to resume longer prefixes.
  /// </summary>
  public Flowable MatchRuleTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.S1, se));
   while(exp != Compound.nil)
   {
    firstResult = MatchRuleElements(exp, cframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,8,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    se.setEnd(exp);
   }
   return MatchRuleElements(exp, cframe, env, globals);
  }
  /// <summary>
  /// Requires a %try element right after S1. Label 7 then matches whatever follows it inside the
  /// same %seq.
  /// </summary>
  public Flowable MatchRuleElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchGuardFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr,env, globals}));
   }
   return KStream.theEmptyStream;
  }

  public Flowable MatchRuleSequence(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchRuleSegmentStart(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Binds S2 to the run of consecutive DotnetCommentStatement elements at the front of the list.
  /// The run is as long as possible, and no shorter run is ever retried. The first element that
  /// fails the type check ends the run, and the rest must match MatchNestedElements.
  /// </summary>
  public Flowable MatchRuleSegmentStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Flowable firstResult = null;
   Frame oframe = cframe;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.S2, se));
   while(exp != Compound.nil)
   {
    // The type check receives the frame without the S2 binding. The remaining elements are later
    // matched with cframe, which does include S2.
    firstResult = CheckTypeA(exp.car, oframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
    {
     exp = exp.cdr;
     // A single-frame result lets the loop go on directly. Several frames branch through label 6,
     // which restarts this loop at the next element for each frame, keeping iseg so S2 still
     // starts at the original position.
     if (firstResult.isSingletonStream())
     {
      oframe = (Frame)firstResult.getHead();
     }
     else
     {
      return firstResult.flatmap(new GenericInternalFunction(this, 6, new object[]{exp,iseg,env, globals}));
     }
    }
    else
    {
     return MatchNestedElements(exp, cframe, env, globals);
    }
    se.setEnd(exp);
   }
   return MatchNestedElements(exp, cframe, env, globals);
  }

  /// <summary>
  /// Succeeds with the unchanged frame when AMHelper.isType accepts the element as
  /// ParserSymbols.DotnetCommentStatement, and fails otherwise. CheckTypeB and CheckLabelType
  /// perform the same test.
  /// </summary>
  public Flowable CheckTypeA(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if(!AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
    return KStream.theEmptyStream;
   return cframe;
  }

  /// <summary>
  /// After S2, a %return element must come first. Label 5 then requires that everything after it
  /// forms a comment-statement run bound to S3 that reaches the end of the list.
  /// </summary>
  public Flowable MatchNestedElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchLiteralFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable BindNestedSegment(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchNestedSegmentStart(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Same maximal comment-statement run as MatchRuleSegmentStart, bound to S3. Because
  /// ConfirmEndOfList follows, the run must reach the end of the list. Example: (c1 c2) matches
  /// with S3 = (c1 c2), while (c1 x) fails at x.
  /// </summary>
  public Flowable MatchNestedSegmentStart(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Flowable firstResult = null;
   Frame oframe = cframe;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.S3, se));
   while(exp != Compound.nil)
   {
    firstResult = CheckTypeB(exp.car, oframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
    {
     exp = exp.cdr;
     if (firstResult.isSingletonStream())
     {
      oframe = (Frame)firstResult.getHead();
     }
     else
     {
      return firstResult.flatmap(new GenericInternalFunction(this, 4, new object[]{exp,iseg,env, globals}));
     }
    }
    else
    {
     return ConfirmEndOfList(exp, cframe, env, globals);
    }
    se.setEnd(exp);
   }
   return ConfirmEndOfList(exp, cframe, env, globals);
  }

  public Flowable CheckTypeB(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if(!AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
    return KStream.theEmptyStream;
   return cframe;
  }

  /// <summary>
  /// Accepts only an exhausted list, so nothing may follow the trailing run.
  /// </summary>
  public Flowable ConfirmEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp==Compound.nil)
   {
    return cframe;
   }else  return KStream.theEmptyStream;
  }

  public Flowable MatchLiteralFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentReturn))!=null)
   {
    return this.MatchLiteralValue(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }
  public Flowable MatchLiteralValue(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   // The %return must have exactly one argument, and it must equal (by equalp) the Result bound
   // earlier by BindLabelValue inside the %try. This step runs only after the %try branch has
   // bound Result.
   if(exp!=Compound.nil && exp.cdr==Compound.nil && cframe.getBinding(ParserSymbols.Result).firstValue().equalp(exp.car))
   return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchGuardFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTry))!=null)
   {
    return this.MatchGuardElements(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// The first %try argument must be a %seq form. Label 3 then binds all the remaining %try
  /// arguments to RestTry.
  /// </summary>
  public Flowable MatchGuardElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
    if(exp!=Compound.nil)
    {
      return MatchLabelHead(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr,env, globals}));
    }
    else return KStream.theEmptyStream;
  }

  public Flowable BindLabelSegment(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (BindLabelFrame(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Binds every %try argument after the first %seq to RestTry, including an empty list.
  /// </summary>
  public Flowable BindLabelFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   return cframe = cframe.addBinding(new Binding(ParserSymbols.RestTry, new SegmentAtom(exp, (Compound)Compound.nil)));
  }

  public Flowable MatchLabelHead(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq))!=null)
   {
    return this.MatchLabelElements(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }
  public Flowable MatchLabelElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchLabelSegment(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Inside the %try's %seq, binds TryCode1 to the shortest prefix before a %return element. Longer
  /// prefixes are resumed through label 2.
  /// </summary>
  public Flowable MatchLabelSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.TryCode1, se));
   while(exp != Compound.nil)
   {
    firstResult = MatchLabelTail(exp, cframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,2,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    se.setEnd(exp);
   }
   return MatchLabelTail(exp, cframe, env, globals);
  }
  /// <summary>
  /// Requires a %return at the current position. Label 1 then demands that only comment statements
  /// follow it, up to the end of the %seq.
  /// </summary>
  public Flowable MatchLabelTail(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchLabelFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr,env, globals}));
   }
   return KStream.theEmptyStream;
  }

  public Flowable MatchLabelStart(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchLabelSequence(exp, exp, cframe, env, globals));
  }
  /// <summary>
  /// Binds TryCode2 to the maximal run of DotnetCommentStatement elements after the %return.
  /// ConfirmLabelEnd then rejects any other element that follows.
  /// </summary>
  public Flowable MatchLabelSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Flowable firstResult = null;
   Frame oframe = cframe;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.TryCode2, se));
   while(exp != Compound.nil)
   {
    firstResult = CheckLabelType(exp.car, oframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
    {
     exp = exp.cdr;
     if (firstResult.isSingletonStream())
     {
      oframe = (Frame)firstResult.getHead();
     }
     else
     {
      return firstResult.flatmap(new GenericInternalFunction(this, 0, new object[]{exp,iseg,env, globals}));
     }
    }
    else
    {
     return ConfirmLabelEnd(exp, cframe, env, globals);
    }
    se.setEnd(exp);
   }
   return ConfirmLabelEnd(exp, cframe, env, globals);
  }
  public Flowable CheckLabelType(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if(!AMHelper.isType(ParserSymbols.DotnetCommentStatement, exp, env, globals))
    return KStream.theEmptyStream;
   return cframe;
  }
  public Flowable ConfirmLabelEnd(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp==Compound.nil)
    return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchLabelFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentReturn))!=null)
   {
    return this.BindLabelValue(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }
  /// <summary>
  /// A %return with exactly one argument binds that argument as Result. Zero or two or more
  /// arguments make the match fail.
  /// </summary>
  public Flowable BindLabelValue(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
   {
    cframe = cframe.addBinding(new Binding(ParserSymbols.Result, exp.car));
    return cframe;
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Rule 1 matcher. It binds the first argument to S and keeps the frame only if
  /// ProcessMatchResult accepts it. Label 19 then matches the remaining arguments with the R1 to R4
  /// segments.
  /// </summary>
  public Flowable MatchPrefixPattern(Compound exp, Environment env, Globals globals)
  {
   Frame cframe = PairFrame.nil;
   if(exp!=Compound.nil)
   {
      return ProcessMatchResult(BindMatchInput(exp.car, cframe, env, globals), env, globals).
      flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable BindMatchInput(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   cframe = cframe.addBinding(new Binding(ParserSymbols.S, exp));
   return cframe;
  }

  /// <summary>
  /// Adjoins the frame and runs CheckMatchFailure. A single result equal to Globals.FALSE rejects
  /// the frame, and any other single result keeps it. A multi-valued result keeps the frame once
  /// for each non-FALSE value, through label 12.
  /// </summary>
  public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals)
  {
   if(matchresult==KStream.theEmptyStream)
    return KStream.theEmptyStream;
   Flowable ret = CheckMatchFailure(env.adjoin((Frame)matchresult), globals);
   if(ret!=KStream.theEmptyStream)
   {
    if(ret.isSingletonStream())
    {
     if(ret==Globals.FALSE)
      ret = KStream.theEmptyStream;
     else ret = matchresult;
    }
    else
    {
     ret = ret.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));
    }
   }
   return ret;
  }

  public Flowable MatchPrefixElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchPrefixSegment(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Binds R1 to the shortest prefix before a %seq element whose contents match. Longer prefixes
  /// are resumed through label 18.
  /// </summary>
  public Flowable MatchPrefixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.R1, se));
   while(exp != Compound.nil)
   {
    firstResult = MatchSuffixElements(exp, cframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,18,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    se.setEnd(exp);
   }
   return MatchSuffixElements(exp, cframe, env, globals);
  }

  public Flowable MatchSuffixElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchSuffixFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 17, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Label 17 reaches this after the %seq matches. Every element after the %seq is bound to R4.
  /// </summary>
  public Flowable MatchSuffixFirst(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (BindSuffixRemainder(exp, exp, cframe, env, globals));
  }

  public Flowable BindSuffixRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   return cframe = cframe.addBinding(new Binding(ParserSymbols.R4, new SegmentAtom(exp, (Compound)Compound.nil)));
  }

  public Flowable MatchSuffixFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentSeq))!=null)
   {
    return this.MatchSuffixTail(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchSuffixTail(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchSuffixSegment(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Unlike the other segment loops, the end of R2 is set one cell past exp before each attempt, so
  /// R2 includes the element just ahead of the %call. Example with (x y (%call …) z): first R2 =
  /// (x) and y is not a %call, so it fails. Then R2 = (x y), y is not the guard and the %call
  /// follows, so R3 = (z).
  /// </summary>
  public Flowable MatchSuffixSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.R2, se));
   while(exp != Compound.nil)
   {
    se.setEnd(exp.cdr);
    firstResult = MatchCallAfterGuard(exp, cframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,16,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    se.setEnd(exp);
   }
   return MatchCallAfterGuard(exp, cframe, env, globals);
  }

  /// <summary>
  /// The element at the current position must not be the %equals guard (%id
  /// IsInitializingComponent) (%true), and the next element must be the %call. Because of this, a
  /// %call that is the first element of the %seq never matches.
  /// </summary>
  public Flowable MatchCallAfterGuard(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
    // This is negation as failure. Any frame the guard would have produced is discarded, and only
    // its emptiness is checked.
    if(MatchMiddleFunctor(exp.car, cframe, env, globals)!=KStream.theEmptyStream)
     return KStream.theEmptyStream;
    exp = exp.cdr;
   }
   else return KStream.theEmptyStream;
   if(exp!=Compound.nil)
   {
      return MatchCallFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable BindCallTail(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (BindCallTailSegment(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Everything after the %call, up to the end of the %seq, becomes R3.
  /// </summary>
  public Flowable BindCallTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   return cframe = cframe.addBinding(new Binding(ParserSymbols.R3, new SegmentAtom(exp, (Compound)Compound.nil)));
  }

  public Flowable MatchCallFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentCall))!=null)
   {
    return this.MatchCallArguments(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// The %call needs a %id for InitializeComponentMethod. Label 14 then requires exactly one more
  /// argument, which must be an empty %param.
  /// </summary>
  public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchCallIdFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 14, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchCallParamList(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
    return MatchParamFunctor(exp.car, cframe, env, globals);
   else return KStream.theEmptyStream;
  }

  public Flowable MatchParamFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentParam))!=null)
   {
    return this.MatchParamEmpty(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchParamEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp==Compound.nil)
    return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchCallIdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId))!=null)
   {
    return this.MatchCallIdValue(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Accepts a %id with exactly one argument equal to KeywordAtomTable.InitializeComponentMethod,
  /// without adding bindings.
  /// </summary>
  public Flowable MatchCallIdValue(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.InitializeComponentMethod))
    return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchMiddleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentEquals))!=null)
   {
    return this.MatchMiddleElements(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Shape tested by the guard: %equals whose first argument is %id of IsInitializingComponent.
  /// Label 13 requires exactly one more argument, an argument-free %true.
  /// </summary>
  public Flowable MatchMiddleElements(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchInnerFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchInnerFirst(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
    return MatchInnerCheck(exp.car, cframe, env, globals);
   else return KStream.theEmptyStream;
  }

  public Flowable MatchInnerCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentTrue))!=null)
   {
    return this.MatchInnerEmpty(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchInnerEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp==Compound.nil)
    return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentId))!=null)
   {
    return this.MatchInnerLast(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchInnerLast(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil && exp.car.equalp(KeywordAtomTable.IsInitializingComponent))
    return cframe;
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Rule 2 matcher. It binds S1 to the shortest prefix before a matching %extends element,
  /// starting from an empty frame, and resumes longer prefixes through label 26.
  /// </summary>
  public Flowable MatchSequenceStart(Compound exp, Environment env, Globals globals)
  {
   Frame cframe = PairFrame.nil;
   return MatchSegmentLoop(exp, exp, cframe, env, globals);
  }

  public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.S1, se));
   while(exp != Compound.nil)
   {
    firstResult = MatchElementsInOrder(exp, cframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,26,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    se.setEnd(exp);
   }
   return MatchElementsInOrder(exp, cframe, env, globals);
  }

  /// <summary>
  /// Requires an %extends at the current position. Label 25 then searches the elements after it for
  /// the %variablelist form.
  /// </summary>
  public Flowable MatchElementsInOrder(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchSixthFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchSegmentFromFrame(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (MatchSegmentTailLoop(exp, exp, cframe, env, globals));
  }

  /// <summary>
  /// Binds S2 to the shortest prefix before a matching %variablelist. Label 24 resumes longer
  /// prefixes, and label 23 binds every element after the match to S4.
  /// </summary>
  public Flowable MatchSegmentTailLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   Frame oframe = cframe;
   Flowable firstResult = null;
   SegmentAtom se = new SegmentAtom(iseg, exp);
   cframe = cframe.addBinding(new Binding(ParserSymbols.S2, se));
   while(exp != Compound.nil)
   {
    firstResult = MatchElementsRest(exp, cframe, env, globals);
    if(firstResult!=KStream.theEmptyStream)
      return firstResult.interleave(new GenericPromise(this,24,new object[]{exp, iseg, oframe, env, globals}));
    else exp = exp.cdr;
    se.setEnd(exp);
   }
   return MatchElementsRest(exp, cframe, env, globals);
  }

  public Flowable MatchElementsRest(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchFirstFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable BindSegmentRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   return (BindRemainderFrame(exp, exp, cframe, env, globals));
  }

  public Flowable BindRemainderFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   return cframe = cframe.addBinding(new Binding(ParserSymbols.S4, new SegmentAtom(exp, (Compound)Compound.nil)));
  }

  public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentVariableList))!=null)
   {
    return this.MatchFunctorArguments(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// The %variablelist must start with a %private that has no arguments. Label 22 then requires
  /// exactly one more argument, a %variable form.
  /// </summary>
  public Flowable MatchFunctorArguments(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchFifthFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 22, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchFirstOfList(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
    return MatchSecondFunctor(exp.car, cframe, env, globals);
   else return KStream.theEmptyStream;
  }

  public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentVariable))!=null)
   {
    return this.MatchSecondOfList(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Inside %variable, the first argument must be a %var form. Label 21 then requires exactly one
  /// further argument, an argument-free %boolean.
  /// </summary>
  public Flowable MatchSecondOfList(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil)
   {
      return MatchFourthFunctor(exp.car, cframe, env, globals).
      flatmap(new GenericInternalFunction(this, 21, new object[]{exp.cdr, env, globals}));
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchThirdOfList(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
    return MatchThirdFunctor(exp.car, cframe, env, globals);
   else return KStream.theEmptyStream;
  }

  public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentBoolean))!=null)
   {
    return this.MatchEmptyTail(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp==Compound.nil)
    return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentVar))!=null)
   {
    return this.MatchQuotedTail(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// The %var's first argument must equal KeywordAtomTable.TmpIsInitializingComponent. All
  /// arguments after it are bound to InitValue, possibly empty.
  /// </summary>
  public Flowable MatchQuotedTail(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.car.equalp(KeywordAtomTable.TmpIsInitializingComponent))
    exp = exp.cdr;
   else return KStream.theEmptyStream;
   return BindQuotedRemainder(exp, exp, cframe, env, globals);
  }

  public Flowable BindQuotedRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
  {
   return cframe = cframe.addBinding(new Binding(ParserSymbols.InitValue, new SegmentAtom(exp, (Compound)Compound.nil)));
  }

  public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentPrivate))!=null)
   {
    return this.MatchEmptyRest(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  public Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp==Compound.nil)
    return cframe;
   else return KStream.theEmptyStream;
  }

  public Flowable MatchSixthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
  {
   if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.PercentExtends))!=null)
   {
    return this.MatchTypedElement(((Compound)exp).cdr,cframe, env, globals);
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// An %extends with exactly one argument that AMHelper.isType accepts as
  /// ParserSymbols.DotnetFormOrUsercontrolName. That argument is bound as DotnetName for
  /// EvaluateMatchBody.
  /// </summary>
  public Flowable MatchTypedElement(Compound exp, Frame cframe, Environment env, Globals globals)
  {
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
   {
    if(!AMHelper.isType(ParserSymbols.DotnetFormOrUsercontrolName, exp.car, env, globals))
     return KStream.theEmptyStream;
    cframe = cframe.addBinding(new Binding(ParserSymbols.DotnetName, exp.car));
    return cframe;
   }
   else return KStream.theEmptyStream;
  }

  /// <summary>
  /// Rule 3 matcher. It succeeds only when there is exactly one argument, and binds that argument
  /// to S.
  /// </summary>
  public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals)
  {
   Frame cframe = PairFrame.nil;
   if(exp!=Compound.nil && exp.cdr==Compound.nil)
   {
    cframe = cframe.addBinding(new Binding(ParserSymbols.S, exp.car));
    return cframe;
   }
   else return KStream.theEmptyStream;
  }
  #endregion
  #region Procedure #4

  /// <summary>
  /// Operational semantics for a pattern or constructor call
  /// </summary>
  public Flowable BuildRuleTemplate(Environment env, Globals globals)
  {
   // Nesting of the rebuilt tree: %method(MethodName, MethodType, MethodArgs, Atts…, %seq(S1…,
   // %try(%seq(TryCode1…, TryCode2…), RestTry…), S2…, %return(Result), S3…), Modifiers…). TryCode1
   // and TryCode2 are joined directly, so the inner %return matched between them is not rebuilt.
   return env.lookupVariable(ParserSymbols.PercentMethod).apply(
    env.lookupVariable(ParserSymbols.MethodName).crossCons(
    env.lookupVariable(ParserSymbols.MethodType).crossCons(
    env.lookupVariable(ParserSymbols.MethodArgs).crossCons(
    env.lookupVariable(ParserSymbols.Atts).crossAppend(
    env.lookupVariable(ParserSymbols.PercentSeq).apply(
    env.lookupVariable(ParserSymbols.S1).crossAppend(
    env.lookupVariable(ParserSymbols.PercentTry).apply(
    env.lookupVariable(ParserSymbols.PercentSeq).apply(
    env.lookupVariable(ParserSymbols.TryCode1).crossAppend(
    env.lookupVariable(ParserSymbols.TryCode2).crossAppend(Compound.nil
    )), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.RestTry).crossAppend(Compound.nil
    )), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.S2).crossAppend(
    env.lookupVariable(ParserSymbols.PercentReturn).apply(
    env.lookupVariable(ParserSymbols.Result).crossCons(Compound.nil
    ), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.S3).crossAppend(Compound.nil
    ))))), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.Modifiers).crossAppend(Compound.nil
    ))))))
    , null, globals);
  }
  /// <summary>
  /// Operational semantics for a pattern or constructor call
  /// </summary>
  public Flowable BuildRuleResult(Environment env, Globals globals)
  {
   // Nesting: %method(NewMethod, R1…, %seq(R2…, %equals(%id IsInitializingComponent, %true),
   // %call(%id InitializeComponentMethod, %param), %equals(%id IsInitializingComponent, %false),
   // R3…), R4…). S is not used here; the name slot is always KeywordAtomTable.NewMethod. The two
   // %id argument lists are created on the first build, stored in KeywordAtomTable, and reused on
   // later builds.
   return env.lookupVariable(ParserSymbols.PercentMethod).apply(
    KeywordAtomTable.NewMethod.crossCons(
    env.lookupVariable(ParserSymbols.R1).crossAppend(
    env.lookupVariable(ParserSymbols.PercentSeq).apply(
    env.lookupVariable(ParserSymbols.R2).crossAppend(
    env.lookupVariable(ParserSymbols.PercentEquals).apply(
    env.lookupVariable(ParserSymbols.PercentId).apply(
    KeywordAtomTable.CachedCompound5 ?? (KeywordAtomTable.CachedCompound5 = new Compound(KeywordAtomTable.IsInitializingComponent, Compound.nil)), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentTrue).apply(
    Compound.nil, null, globals).crossCons(Compound.nil
    )), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentCall).apply(
    env.lookupVariable(ParserSymbols.PercentId).apply(
    KeywordAtomTable.CachedCompound4 ?? (KeywordAtomTable.CachedCompound4 = new Compound(KeywordAtomTable.InitializeComponentMethod, Compound.nil)), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentParam).apply(
    Compound.nil, null, globals).crossCons(Compound.nil
    )), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentEquals).apply(
    env.lookupVariable(ParserSymbols.PercentId).apply(
    KeywordAtomTable.CachedCompound5 ?? (KeywordAtomTable.CachedCompound5 = new Compound(KeywordAtomTable.IsInitializingComponent, Compound.nil)), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentFalse).apply(
    Compound.nil, null, globals).crossCons(Compound.nil
    )), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.R3).crossAppend(Compound.nil
    ))))), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.R4).crossAppend(Compound.nil
    ))))
    , null, globals);
  }
  /// <summary>
  /// Operational semantics for a pattern or constructor call
  /// </summary>
  public Flowable EvaluateMatchBody(Environment env, Globals globals)
  {
   // Sets InitializingCompFlag to TRUE, which CheckMatchFailure reads under the same name.
   // forceAllSolutions makes the assignment take effect now, before the tree below is built.
   env.setVariable(ParserSymbols.InitializingCompFlag, Globals.TRUE).forceAllSolutions();
   // Nesting: %class(S1…, %extends(DotnetName), S2…, %variablelist(%private,
   // %variable(%var(IsInitializingComponent), %boolean)), then the elements of
   // RemoveIsinitializingcomponentVar applied to S4). InitValue is not looked up, and the %var is
   // rebuilt with IsInitializingComponent in place of the matched TmpIsInitializingComponent.
   return env.lookupVariable(ParserSymbols.PercentClass).apply(
    env.lookupVariable(ParserSymbols.S1).crossAppend(
    env.lookupVariable(ParserSymbols.PercentExtends).apply(
    env.lookupVariable(ParserSymbols.DotnetName).crossCons(Compound.nil
    ), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.S2).crossAppend(
    env.lookupVariable(ParserSymbols.PercentVariableList).apply(
    env.lookupVariable(ParserSymbols.PercentPrivate).apply(
    Compound.nil, null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentVariable).apply(
    env.lookupVariable(ParserSymbols.PercentVar).apply(
    KeywordAtomTable.CachedCompound5 ?? (KeywordAtomTable.CachedCompound5 = new Compound(KeywordAtomTable.IsInitializingComponent, Compound.nil)), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.PercentBoolean).apply(
    Compound.nil, null, globals).crossCons(Compound.nil
    )), null, globals).crossCons(Compound.nil
    )), null, globals).crossCons(
    env.lookupVariable(ParserSymbols.RemoveIsinitializingcomponentVar).apply(
    env.lookupVariable(ParserSymbols.S4).crossCons(Compound.nil
    ), null, globals).crossAppend(Compound.nil
    )))))
    , null, globals);
  }

  /// <summary>
  /// Returns Globals.FALSE when the IsEqual binding, applied to S and NewMethod, gives FALSE at its
  /// head. Otherwise it returns the current InitializingCompFlag value, which ProcessMatchResult
  /// then treats as the accept or reject decision.
  /// </summary>
  public Flowable CheckMatchFailure(Environment env, Globals globals)
  {
   if(env.lookupVariable(ParserSymbols.IsEqual).apply(
    env.lookupVariable(ParserSymbols.S).crossCons(
    KeywordAtomTable.NewMethod.crossCons(Compound.nil
    )), null, globals).getHead() == Globals.FALSE)
    return Globals.FALSE;
   return env.lookupVariable(ParserSymbols.InitializingCompFlag);
  }

  /// <summary>
  /// Rule 3 result: the single argument bound to S is returned unchanged.
  /// </summary>
  public Flowable LookupSingleElement(Environment env, Globals globals)
  {
   return env.lookupVariable(ParserSymbols.S);
  }
  #endregion

  #endregion //MTRProcedures 
 }
}
