/*
 * Implements five rule bodies in one ClosureAtom subclass, selected by closureid 0 to 4. For each,
 * apply first pattern-matches the argument list into a Frame of bindings, then evaluates a body in
 * the closure's environment extended by that frame, mostly by looking up operator symbols and
 * applying them to nested argument lists. Matching steps that can yield several frames are chained
 * through flatmap, interleave and promises. These are GenericInternalFunction or GenericPromise
 * objects carrying a numeric label and a state array, and they re-enter the class through call,
 * whose switch maps each label to the next matching or body method. A failed match is signalled by
 * returning KStream.theEmptyStream, compared by reference, and the FormStateAtoms CompoundSlot
 * fields are filled on first use and shared by every later call.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsnt_mtq    
{
/// <summary>
/// The class declares one field of its own, closureid, which picks the rule apply runs and which
/// getcopy passes on; the env field used throughout comes from the ClosureAtom base.
/// </summary>
[Serializable]
public class RuleClosure
    : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
   /// <summary>
   /// Matcher for closure 4: it succeeds only for exactly one argument, which is bound to z110471
   /// in a fresh frame. For (x) the result is a frame with z110471 = x; for () or (x y) it is
   /// KStream.theEmptyStream, which apply treats as no match. The frame itself is returned as the
   /// Flowable result, and apply takes its head back as a Frame.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
      {
         if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
         {
            frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.z110471, ((Flowable)exp.car)));
            return frame;
         }
         else
            return KStream.theEmptyStream;
      }
   }

   /// <summary>
   /// Body of closure 4; it forwards to EvaluateHeadTerms with the environment apply has already
   /// extended by BindOperand's frame, so z110471 is bound when it is read.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable Evaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return EvaluateHeadTerms(env, globals);
   }

   /// <summary>
   /// Tries two one-argument patterns against the head value of z110471, in fixed order: functor
   /// m10770 with EditName as its sole argument, then m10770 with LabelName. Every branch ends in
   /// the same call, z110619 applied to a one-element list holding NullLiteral; the branches differ
   /// only in which frame is adjoined first. Both matchers return the frame they were given
   /// unchanged on success, so no new bindings come from them.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadTerms(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.z110471).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
      // The assignment inside the test keeps the match result in res so its head can be adjoined
      // in the branch.
      if ((res = MatchFirstFunctor(exp, frame, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));

         // CompoundSlot09 is built on first use and then kept in FormStateAtoms, so this list is
         // the same object in every branch here and in EvaluateConditional.
         return (env.lookupVariable(Symbols.z110619)).apply(FormStateAtoms.CompoundSlot09 ?? (FormStateAtoms.CompoundSlot09 = new Compound((Sexp)FormStateAtoms.NullLiteral, (Compound)Compound.nil)), null, globals);
      }
      else
         if ((res = ApplyFunctorPattern(exp, frame, env, globals)) != KStream.theEmptyStream)
         {
            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));

            return (env.lookupVariable(Symbols.z110619)).apply(FormStateAtoms.CompoundSlot09 ?? (FormStateAtoms.CompoundSlot09 = new Compound((Sexp)FormStateAtoms.NullLiteral, (Compound)Compound.nil)), null, globals);
         }
         else
         {
            // With neither pattern matched, PairFrame.nil takes the place of a match result and
            // its head is adjoined before the same final call.
            res = PairFrame.nil;

            env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));

            return (env.lookupVariable(Symbols.z110619)).apply(FormStateAtoms.CompoundSlot09 ?? (FormStateAtoms.CompoundSlot09 = new Compound((Sexp)FormStateAtoms.NullLiteral, (Compound)Compound.nil)), null, globals);
         }
   }

   /// <summary>
   /// Succeeds when exp has functor m10770 and its argument list is exactly (LabelName): for that
   /// shape the result is cframe unchanged, while (m10770 EditName) or (m10770 LabelName x) give
   /// the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFunctorPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      // wfeFunctorCheckExpression returns null when exp does not carry the functor m10770;
      // otherwise its result is treated as a Compound whose cdr is the argument list.
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10770))) != null)
         return MatchOperatorKeyword(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// Checks that exp is a one-element list whose element equalp LabelName; equalp compares by
   /// value, not by reference. Nothing is bound, and cframe is passed through as the success
   /// result.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperatorKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil) ||
            (! exp.car.equalp((Sexp)FormStateAtoms.LabelName)))
         return KStream.theEmptyStream;
      else
         return cframe;
   }

   /// <summary>
   /// Same shape as ApplyFunctorPattern but the lone argument of the m10770 form must equal
   /// EditName; EvaluateHeadTerms tries this one first.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10770))) != null)
         return MatchOperandKeyword(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// One-element check against EditName with equalp; an empty list, a longer list or any other
   /// element fails, and success returns cframe unchanged.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandKeyword(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil) ||
            (! exp.car.equalp((Sexp)FormStateAtoms.EditName)))
         return KStream.theEmptyStream;
      else
         return cframe;
   }

   /// <summary>
   /// Matcher for closure 2, in stages. The first argument must look like (z110999 (m10770 x)),
   /// giving m10870 = x and then z110471 = the whole first argument; the rest goes to
   /// BindHeadThenSegment. For (F t a b c) the final frame holds z110471 = F, m10870 = x, m10712 =
   /// t, z110977 = segment (a b) and m10978 = c. An empty argument list gives the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;

      if (exp != Compound.nil)
      {
         // Matching starts from the empty frame PairFrame.nil; each later step adds bindings to
         // the frame it receives.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = EvaluateOperands(exp.car, frame, env, globals);
         Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
               (this, 9, new object[] { exp.cdr, env, globals });

         // flatmap hands every frame from f to call with label 9, whose state carries the
         // arguments after the first plus env and globals.
         return f.flatmap(g);
      }
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// Binds m10712 to the first remaining argument, then splits everything after it into a leading
   /// segment and a last element. One argument is required here, and InterleaveSegments needs one
   /// more for a match, so closure 2 needs at least three arguments in all.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadThenSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (exp != Compound.nil)
      {
         cframe = cframe.addBinding(new Binding(Symbols.m10712, exp.car));
         exp = exp.cdr;
      }
      else
         return KStream.theEmptyStream;

      // Both list arguments start as the same list: iseg fixes the start of the segment, and exp
      // is the moving end.
      return InterleaveSegments(exp, exp, cframe, env, globals);
   }

   /// <summary>
   /// Searches for a split of exp into a segment z110977, running from iseg up to the current
   /// position, and a single last element m10978. The loop advances one cell at a time and moves
   /// the segment's end with it. Because BindLastItem accepts only a one-element list, the only
   /// split that matches is at the final cell. Trace for (a b c): the end moves to (b c), then (c),
   /// so z110977 covers (a b) when m10978 is bound to c.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      // frame keeps cframe as it was before z110977 is added, so a resumed search starts from
      // bindings without this segment.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable d = null;
      // sa starts empty, with start and end both at exp. It is changed in place by setEnd after
      // being bound, so the bound value follows the loop.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom sa = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(
                iseg, exp);

      cframe = cframe.addBinding(new Binding(Symbols.z110977, sa));

      while (exp != Compound.nil)
      {
         if ((d = BindLastItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
         {
            // The promise captures the current position and the frame without the segment; when
            // evaluated it enters call with label 8, which resumes the search one cell further on.
            Zenletia.Kablok.Runtime.evaluator.streams.Forzable f = new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, iseg, frame, env, globals });

            // interleave places this match ahead of whatever the promise yields. Here the resumed
            // search starts at Compound.nil, binds an empty-ended segment and returns the empty
            // stream from BindLastItem.
            return d.interleave(f);
         }

         // Moving exp and then the segment's end keeps the bound segment equal to all cells passed
         // so far.
         exp = exp.cdr;
         sa.setEnd(exp);
      }

      // Reached only when the cells run out. With exp now Compound.nil, BindLastItem returns the
      // empty stream, which also covers a list that was empty from the start.
      return BindLastItem(exp, cframe, env, globals);
   }

   /// <summary>
   /// Accepts exactly one remaining element and binds it to m10978; an empty list, or one with two
   /// or more cells, fails.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
         return KStream.theEmptyStream;

      cframe = cframe.addBinding(new Binding(
                  Symbols.m10978, exp.car));

      return cframe;
   }

   /// <summary>
   /// Runs ExtractArguments on the first argument and, for each resulting frame, continues with
   /// label 7, which binds z110471 to that same whole argument. m10870 is therefore bound before
   /// z110471 in the frame.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = ExtractArguments(exp, cframe, env, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
            (this, 7, new object[] { exp, env, globals });

      return res.flatmap(g);
   }

   /// <summary>
   /// Adds z110471 = exp to the frame and cannot fail.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      cframe = cframe.addBinding(new Binding(
                  Symbols.z110471, exp));

      return cframe;
   }

   /// <summary>
   /// exp must carry functor z110999 with exactly one argument, and that argument must carry
   /// functor m10770 with exactly one argument; that innermost argument becomes m10870. Any other
   /// shape yields the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z110999))) != null)
         return BindSingleOperand(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// One-argument check for the z110999 form; the sole argument is passed on unbound to
   /// ExtractOperands.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
         return KStream.theEmptyStream;

      return ExtractOperands(exp.car, cframe, env, globals);
   }

   /// <summary>
   /// Second functor check, this time for m10770, on the inner argument.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10770))) != null)
         return BindOperandValue(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// The m10770 form must have exactly one argument, which is bound to m10870.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
         return KStream.theEmptyStream;

      cframe = cframe.addBinding(new Binding(
                  Symbols.m10870, exp.car));

      return cframe;
   }

   /// <summary>
   /// Body of closure 2, run in an environment that holds the ExpandSequence bindings. It first
   /// replaces the value of z110977, so later lookups of z110977 through this environment see the
   /// new value and not the raw segment. It then returns m10924 applied to headTerm and an m10458
   /// list that wraps one z110617 call.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildResultStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      // The new argument list is the segment's elements spliced in by crossAppend, followed by
      // m10978 as one more element. For segment (a b) and m10978 = c, m10458 gets (a b c).
      // forceAllSolutions is applied to the value setVariable returns.
      env.setVariable(Symbols.z110977, env.lookupVariable(Symbols.m10458).apply(env.lookupVariable(Symbols.z110977).crossAppend(env.lookupVariable(Symbols.m10978).crossCons((Compound)Compound.nil))
               , null, globals)).forceAllSolutions();

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFn = env.lookupVariable(Symbols.m10924);
      // headTerm is m10458(z110467(m10468(m10712, z110925(m10926(m10470(z110471), z110865()))),
      // m10470(z110471), m10744())), where an empty parenthesis means the operator is applied to
      // Compound.nil.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headTerm =
         env.lookupVariable(Symbols.m10458).apply(
            env.lookupVariable(Symbols.z110467).apply(
               env.lookupVariable(Symbols.m10468).apply(
                  env.lookupVariable(Symbols.m10712).crossCons(
                     env.lookupVariable(Symbols.z110925).apply(
                        env.lookupVariable(Symbols.m10926).apply(
                           env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110471).crossCons((Compound)Compound.nil), null, globals)
                              .crossCons(env.lookupVariable(Symbols.z110865).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil)),
                           null, globals).crossCons((Compound)Compound.nil),
                        null, globals).crossCons((Compound)Compound.nil)),
                  null, globals)
                  .crossCons(env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110471).crossCons((Compound)Compound.nil), null, globals)
                     .crossCons(env.lookupVariable(Symbols.m10744).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil))),
               null, globals).crossCons((Compound)Compound.nil),
            null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFn = env.lookupVariable(Symbols.m10458);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(Symbols.z110617);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberFn = env.lookupVariable(Symbols.m10618);
      // targetName is z110619 applied to m10712, the second argument of the closure 2 call.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetName = env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.m10712).crossCons((Compound)Compound.nil), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameFn = env.lookupVariable(Symbols.z110619);
      // Built on first use and cached in FormStateAtoms.CompoundSlot10, like the other
      // CompoundSlot lists in this class.
      Compound setControlArrayList = FormStateAtoms.CompoundSlot10 ?? (FormStateAtoms.CompoundSlot10 = new Compound((Sexp)FormStateAtoms.SetControlArrayMethodName, (Compound)Compound.nil));

      // The z110617 call targets m10618(targetName, z110619(SetControlArrayMethodName)) and passes
      // z110865 of m10926 over two items: m10470(m10770(m10570(m10870, ArraySuffix))) and z110931
      // over the spliced result of m10982. RuleClosure(3, env, globals) captures this environment,
      // where z110977 now holds the rebuilt list, and is passed to m10982 ahead of ZeroInteger and
      // m10978.
      return outerFn.apply(headTerm.crossCons(
         listFn.apply(
            callFn.apply(
               memberFn.apply(targetName.crossCons(nameFn.apply(setControlArrayList, null, globals).crossCons((Compound)Compound.nil)), null, globals)
                  .crossCons(
                     env.lookupVariable(Symbols.z110865).apply(
                        env.lookupVariable(Symbols.m10926).apply(
                           env.lookupVariable(Symbols.m10470).apply(
                              env.lookupVariable(Symbols.m10770).apply(
                                 env.lookupVariable(Symbols.m10570).apply(env.lookupVariable(Symbols.m10870).crossCons(((Sexp)FormStateAtoms.ArraySuffix).crossCons((Compound)Compound.nil)), null, globals)
                                    .crossCons((Compound)Compound.nil),
                                 null, globals).crossCons((Compound)Compound.nil),
                              null, globals)
                              .crossCons(
                                 env.lookupVariable(Symbols.z110931).apply(
                                    env.lookupVariable(Symbols.m10982).apply(
                                       new RuleClosure(3, env, globals).crossCons(((Sexp)FormStateAtoms.ZeroInteger).crossCons(env.lookupVariable(Symbols.m10978).crossCons((Compound)Compound.nil))),
                                       null, globals).crossAppend((Compound)Compound.nil),
                                    null, globals).crossCons((Compound)Compound.nil)),
                           null, globals).crossCons((Compound)Compound.nil),
                        null, globals).crossCons((Compound)Compound.nil)),
               null, globals).crossCons((Compound)Compound.nil),
            null, globals).crossCons((Compound)Compound.nil)),
         null, globals);
   }

   /// <summary>
   /// Matcher for closure 3: exactly one argument, bound to z110987 in a fresh frame; any other
   /// count gives the empty stream.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleEnvItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;

      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
         return KStream.theEmptyStream;

      frame = frame.addBinding(new Binding(Symbols.z110987, exp.car));

      return frame;
   }

   /// <summary>
   /// Body of closure 3. It tests m10988 applied to (z110987, z110977), where z110977 is found
   /// through the environment captured when BuildResultStream created this closure. Only the first
   /// solution's head is tested, and any value other than Globals.FALSE (compared by reference)
   /// selects z110619 applied to m10570(m10712, m10986(z110987)). FALSE selects z110619 applied to
   /// the shared NullLiteral list CompoundSlot09.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateConditional(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;

      if (env.lookupVariable(Symbols.m10988).apply(env.lookupVariable(Symbols.z110987).crossCons(env.lookupVariable(Symbols.z110977).crossCons((Compound)Compound.nil)), null, globals).getHead() != Globals.FALSE)
         res = env.lookupVariable(Symbols.z110619).apply(
            env.lookupVariable(Symbols.m10570).apply(
               env.lookupVariable(Symbols.m10712).crossCons(env.lookupVariable(Symbols.m10986).apply(env.lookupVariable(Symbols.z110987).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil)),
               null, globals).crossCons((Compound)Compound.nil),
            null, globals);
      else
         res = env.lookupVariable(Symbols.z110619).apply(FormStateAtoms.CompoundSlot09 ?? (FormStateAtoms.CompoundSlot09 = new Compound((Sexp)FormStateAtoms.NullLiteral, (Compound)Compound.nil)), null, globals);

      return res;
   }

   /// <summary>
   /// Matcher for closure 1 over exactly four arguments. z110471 = first and m10712 = second. The
   /// third must carry functor m10948, and all its arguments become the segment m10906. The fourth,
   /// reached through label 5, must carry functor m10952, and its arguments become z110659. For (A
   /// B (m10948 p q) (m10952 r)) the frame binds m10906 to (p q) and z110659 to (r). Fewer than
   /// three arguments fail at once; a missing or extra fourth fails in ExtractDefinition.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;

      if (exp != Compound.nil)
      {
         frame = frame.addBinding(new Binding(Symbols.z110471, exp.car));
         exp = exp.cdr;
      }
      else
         return KStream.theEmptyStream;

      if (exp != Compound.nil)
      {
         frame = frame.addBinding(new Binding(Symbols.m10712, exp.car));
         exp = exp.cdr;
      }
      else
         return KStream.theEmptyStream;

      if (exp != Compound.nil)
      {
         // flatmap continues each frame from MatchBindingFunctor with label 5, whose state starts
         // with the arguments after the third.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = MatchBindingFunctor(exp.car, frame, env, globals);
         Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
               (this, 5, new object[] { exp.cdr, env, globals });

         return f.flatmap(g);
      }
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// Exactly one argument must remain after the m10948 form; it is then matched against functor
   /// m10952.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractDefinition(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
         return KStream.theEmptyStream;

      return MatchDefinitionFunctor(exp.car, cframe, env, globals);
   }

   /// <summary>
   /// Functor check for m10952; on success its argument list goes to BindDefinitionSegment.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10952))) != null)
         return BindDefinitionSegment(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// exp is passed both as the segment start and as the current position, following the segment
   /// helpers' signature; BindSegmentValue reads only exp.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return BindSegmentValue(exp, exp, cframe, env, globals);
   }

   /// <summary>
   /// Binds z110659 to a segment from exp to the end of the list, so it holds every argument of the
   /// m10952 form; an empty argument list gives an empty segment, not a failure.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe.addBinding(new Binding(
                  Symbols.z110659, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
   }

   /// <summary>
   /// Functor check for m10948 on the third argument; on success its argument list goes to
   /// ExtractBindings.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10948))) != null)
         return ExtractBindings(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return BindBindingsSegment(exp, exp, cframe, env, globals);
   }

   /// <summary>
   /// Binds m10906 to a segment covering all arguments of the m10948 form, ending at Compound.nil;
   /// like BindSegmentValue it cannot fail.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBindingsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe.addBinding(new Binding(
                  Symbols.m10906, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
   }

   /// <summary>
   /// Body of closure 1. It defines four variables in env in this order, forcing each at once.
   /// z110905, z110907 and z110909 are m10470 applied to m10906, z110659 and z110471 respectively.
   /// z110955 comes from MUtils.the_sexecuting with m10506 and z110909, so the z110909 definition
   /// has to come first. The result is m10924 applied to headTerm and an m10458 list made of
   /// argList's elements followed by one z110617 call.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineRuleVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      ((Sexp)env.defineVariable(Symbols.z110905, env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m10906).crossCons((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.z110907, env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110659).crossCons((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.z110909, env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110471).crossCons((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.z110955, MUtils.the_sexecuting(Symbols.m10506, env.lookupVariable(Symbols.z110909)))).forceAllSolutions();

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFn = env.lookupVariable(Symbols.m10924);
      // headTerm is m10458(z110467(m10468(m10712, z110925(m10926(z110909, z110865()))), z110909));
      // unlike the closure 2 version, z110467 has two arguments and no m10744 term.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headTerm =
         env.lookupVariable(Symbols.m10458).apply(
            env.lookupVariable(Symbols.z110467).apply(
               env.lookupVariable(Symbols.m10468).apply(
                  env.lookupVariable(Symbols.m10712).crossCons(
                     env.lookupVariable(Symbols.z110925).apply(
                        env.lookupVariable(Symbols.m10926).apply(
                           env.lookupVariable(Symbols.z110909).crossCons(env.lookupVariable(Symbols.z110865).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil)),
                           null, globals).crossCons((Compound)Compound.nil),
                        null, globals).crossCons((Compound)Compound.nil)),
                  null, globals)
                  .crossCons(env.lookupVariable(Symbols.z110909).crossCons((Compound)Compound.nil)),
               null, globals).crossCons((Compound)Compound.nil),
            null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFn = env.lookupVariable(Symbols.m10458);
      // The argument list is the m10906 segment, then m10712, then z110955. z110955 is defined
      // above in this method.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argList = env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m10906).crossCons(env.lookupVariable(Symbols.m10712).crossCons(env.lookupVariable(Symbols.z110955).crossCons((Compound)Compound.nil))), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(Symbols.z110617);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberFn = env.lookupVariable(Symbols.m10618);
      // targetName is z110619 applied to m10712, the second argument of the closure 1 call.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetName = env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.m10712).crossCons((Compound)Compound.nil), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameFn = env.lookupVariable(Symbols.z110619);
      Compound setOcxStateList = FormStateAtoms.CompoundSlot14 ?? (FormStateAtoms.CompoundSlot14 = new Compound((Sexp)FormStateAtoms.SetOcxStateMethodName, (Compound)Compound.nil));
      // setOcxStateCall is m10618(targetName, z110619(SetOcxStateMethodName)), used below as the
      // target of the outer z110617 call.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable setOcxStateCall = memberFn.apply(targetName.crossCons(nameFn.apply(setOcxStateList, null, globals).crossCons((Compound)Compound.nil)), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFn = env.lookupVariable(Symbols.z110865);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable castFn = env.lookupVariable(Symbols.m10958);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Symbols.z110837);
      Compound axHostStateList = FormStateAtoms.CompoundSlot13 ?? (FormStateAtoms.CompoundSlot13 = new Compound((Sexp)FormStateAtoms.AxHostStateTypeName, (Compound)Compound.nil));
      // axHostStateType is z110837 applied to the cached list holding AxHostStateTypeName; it is
      // the first argument of m10958.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable axHostStateType = typeFn.apply(axHostStateList, null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerCallFn = env.lookupVariable(Symbols.z110617);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable innerMemberFn = env.lookupVariable(Symbols.m10618);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable resourcesFn = env.lookupVariable(Symbols.z110619);
      Compound resourcesList = FormStateAtoms.CompoundSlot12 ?? (FormStateAtoms.CompoundSlot12 = new Compound((Sexp)FormStateAtoms.ResourcesName, (Compound)Compound.nil));
      // resourcesTerm is z110619 applied to the cached ResourcesName list; it becomes the target
      // side of the inner m10618 term.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable resourcesTerm = resourcesFn.apply(resourcesList, null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable getObjectFn = env.lookupVariable(Symbols.z110619);
      Compound getObjectList = FormStateAtoms.CompoundSlot11 ?? (FormStateAtoms.CompoundSlot11 = new Compound((Sexp)FormStateAtoms.GetObjectMethodName, (Compound)Compound.nil));

      // The outer z110617 call passes one argument: z110865 of m10958(axHostStateType, inner).
      // inner is z110617 on m10618(resourcesTerm, z110619(GetObjectMethodName)) with the argument
      // z110865(m10570(m10712, OcxStateFieldName)).
      return outerFn.apply(headTerm.crossCons(
         listFn.apply(argList.crossAppend(
            callFn.apply(setOcxStateCall.crossCons(
               wrapFn.apply(
                  castFn.apply(axHostStateType.crossCons(
                     innerCallFn.apply(
                        innerMemberFn.apply(resourcesTerm.crossCons(getObjectFn.apply(getObjectList, null, globals).crossCons((Compound)Compound.nil)), null, globals)
                           .crossCons(
                              env.lookupVariable(Symbols.z110865).apply(
                                 env.lookupVariable(Symbols.m10570).apply(env.lookupVariable(Symbols.m10712).crossCons(((Sexp)FormStateAtoms.OcxStateFieldName).crossCons((Compound)Compound.nil)), null, globals)
                                    .crossCons((Compound)Compound.nil),
                                 null, globals).crossCons((Compound)Compound.nil)),
                        null, globals).crossCons((Compound)Compound.nil)),
                  null, globals).crossCons((Compound)Compound.nil),
               null, globals).crossCons((Compound)Compound.nil)),
            null, globals).crossCons((Compound)Compound.nil)),
         null, globals).crossCons((Compound)Compound.nil)),
      null, globals);
   }

   /// <summary>
   /// Matcher for closure 0, with the same shape and bindings as BindThreeArguments: z110471,
   /// m10712, m10906 from an m10948 form, and, through label 3, z110659 from an m10952 form.
   /// Exactly four arguments can match.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;

      if (exp != Compound.nil)
      {
         frame = frame.addBinding(new Binding(Symbols.z110471, exp.car));
         exp = exp.cdr;
      }
      else
         return KStream.theEmptyStream;

      if (exp != Compound.nil)
      {
         frame = frame.addBinding(new Binding(Symbols.m10712, exp.car));
         exp = exp.cdr;
      }
      else
         return KStream.theEmptyStream;

      if (exp != Compound.nil)
      {
         // flatmap continues each frame with label 3, whose state starts with the arguments after
         // the third.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = MatchQueryBindingFunctor(exp.car, frame, env, globals);
         Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
               (this, 3, new object[] { exp.cdr, env, globals });

         return f.flatmap(g);
      }
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// Exactly one argument must remain after the m10948 form; it is then matched against functor
   /// m10952.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp == Compound.nil) || (exp.cdr != Compound.nil))
         return KStream.theEmptyStream;

      return MatchQueryFunctor(exp.car, cframe, env, globals);
   }

   /// <summary>
   /// Functor check for m10952; on success its argument list goes to ExtractQueryBindings.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10952))) != null)
         return ExtractQueryBindings(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return BindQuerySegment(exp, exp, cframe, env, globals);
   }

   /// <summary>
   /// Binds z110659 to a segment covering all arguments of the m10952 form; an empty argument list
   /// gives an empty segment.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQuerySegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe.addBinding(new Binding(
                  Symbols.z110659, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
   }

   /// <summary>
   /// Functor check for m10948 on the third argument; on success its argument list goes to
   /// ExtractQueryArgs.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m10948))) != null)
         return ExtractQueryArgs(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractQueryArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return BindQueryArgsSegment(exp, exp, cframe, env, globals);
   }

   /// <summary>
   /// Binds m10906 to a segment covering all arguments of the m10948 form, ending at Compound.nil.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryArgsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe.addBinding(new Binding(
                  Symbols.m10906, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
   }

   /// <summary>
   /// Body of closure 0. It defines five variables before proving. z110905, z110907 and z110909 are
   /// defined as in DefineRuleVariables, m10908 is m10880 applied to z110659's elements, and m10910
   /// comes from ResolveRuleName. m10910 reads z110909, so it has to be defined after it. Each
   /// definition is forced at once. ProveGoal reads z110907, and ProveRuleBody reads m10906, m10908
   /// and m10910.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineGoalVariables(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      ((Sexp)env.defineVariable(Symbols.z110905, env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m10906).crossCons((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.z110907, env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110659).crossCons((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.m10908, env.lookupVariable(Symbols.m10880).apply(env.lookupVariable(Symbols.z110659).crossAppend((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.z110909, env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.z110471).crossCons((Compound)Compound.nil)
               , null, globals))).forceAllSolutions();
      ((Sexp)env.defineVariable(Symbols.m10910, this.ResolveRuleName(env, globals))).forceAllSolutions();

      // ProveGoal uses env, which now holds all five definitions.
      return this.ProveGoal(env, globals);
   }

   /// <summary>
   /// Applies m10748 to z110907 and wraps each solution as a one-element list, then matches the
   /// first list with MatchRuleHead. That needs its element to be a SegmentAtom of exactly two
   /// items. A single solution goes straight to ProveRuleBody with the matched frame adjoined;
   /// several are handled by label 2, which matches and proves each one.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable d =
                  env.lookupVariable(Symbols.m10748).apply(env.lookupVariable(Symbols.z110907).crossCons((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil);
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp t = d.getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = this.MatchRuleHead((Compound)t, env, globals);

      // A failed match on the first solution throws OutOfTheLanguageException carrying LetKeyword
      // rather than returning the empty stream.
      if (res == KStream.theEmptyStream)
         throw new OutOfTheLanguageException(
         (Flowable)FormStateAtoms.LetKeyword);
      if (d.isSingletonStream())
      {
         return this.ProveRuleBody(env.adjoin(
         (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()), globals);
      }
      else
      {
         // With several solutions, call case 2 repeats MatchRuleHead for each one; the check above
         // covers only the first.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = d;
         Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
               (this, 2, new object[] { env, globals });

         return f.flatmap(g);
      }
   }

   /// <summary>
   /// Builds the final result of closure 0 from the frame MatchRuleHead added (z110485 and z110921)
   /// and the variables DefineGoalVariables defined. The result is m10924 applied to headTerm and
   /// an m10458 list. That list holds, in order, argList's elements, one body term, and z110921's
   /// elements.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

      Zenletia.Kablok.Runtime.evaluator.streams.Flowable outerFn = env.lookupVariable(Symbols.m10924);
      // headTerm is m10458 applied to z110467(m10468(m10712, z110925(m10926(z110909, z110865()))),
      // z110909, m10744()) followed by the elements of z110485.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable headTerm =
         env.lookupVariable(Symbols.m10458).apply(
            env.lookupVariable(Symbols.z110467).apply(
               env.lookupVariable(Symbols.m10468).apply(
                  env.lookupVariable(Symbols.m10712).crossCons(
                     env.lookupVariable(Symbols.z110925).apply(
                        env.lookupVariable(Symbols.m10926).apply(
                           env.lookupVariable(Symbols.z110909).crossCons(env.lookupVariable(Symbols.z110865).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil)),
                           null, globals).crossCons((Compound)Compound.nil),
                        null, globals).crossCons((Compound)Compound.nil)),
                  null, globals)
                  .crossCons(env.lookupVariable(Symbols.z110909).crossCons(env.lookupVariable(Symbols.m10744).apply((Compound)Compound.nil, null, globals).crossCons((Compound)Compound.nil))),
               null, globals)
               .crossCons(env.lookupVariable(Symbols.z110485).crossAppend((Compound)Compound.nil)),
            null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable listFn = env.lookupVariable(Symbols.m10458);
      // argList is m10470 applied to m10906, m10712 and m10910; crossAppend below splices its
      // elements ahead of the body term.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable argList = env.lookupVariable(Symbols.m10470).apply(env.lookupVariable(Symbols.m10906).crossCons(env.lookupVariable(Symbols.m10712).crossCons(env.lookupVariable(Symbols.m10910).crossCons((Compound)Compound.nil))), null, globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable body;

      // The body is chosen three ways. If z110941 applied to m10908 gives anything but
      // Globals.FALSE, body is z110663 with no arguments. Otherwise the menu test below picks the
      // SetMenuItemsMethodName call or the SetNewControlsMethodName call.
      if (env.lookupVariable(Symbols.z110941).apply(env.lookupVariable(Symbols.m10908).crossCons((Compound)Compound.nil), null, globals).getHead() != Globals.FALSE)
         body = env.lookupVariable(Symbols.z110663).apply((Compound)Compound.nil, null, globals);
      else
      {
         // menuLookup is m10938(m10910, MenuItemName). Label 1 sends its solutions to
         // EvaluateTruthValue, which on FALSE tries m10938(m10910, MainMenuName) instead. The menu
         // branch is taken when the MenuItemName lookup's first value is not FALSE, or when it is
         // FALSE and the MainMenuName lookup's first value is not.
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable menuLookup = env.lookupVariable(Symbols.m10938).apply(env.lookupVariable(Symbols.m10910).crossCons(((Sexp)FormStateAtoms.MenuItemName).crossCons((Compound)Compound.nil)), null, globals);
         Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
               (this, 1, new object[] { env, globals });

         if (menuLookup.flatmap(g).getHead() != Globals.FALSE)
         {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(Symbols.z110617);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberFn = env.lookupVariable(Symbols.m10618);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetName = env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.m10712).crossCons((Compound)Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameFn = env.lookupVariable(Symbols.z110619);
            Compound methodList = FormStateAtoms.CompoundSlot16 ?? (FormStateAtoms.CompoundSlot16 = new Compound((Sexp)FormStateAtoms.SetMenuItemsMethodName, (Compound)Compound.nil));
            // methodCall is m10618(z110619(m10712), z110619(SetMenuItemsMethodName)), the target
            // of the z110617 call built below.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCall = memberFn.apply(targetName.crossCons(nameFn.apply(methodList, null, globals).crossCons((Compound)Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFn = env.lookupVariable(Symbols.z110865);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrayFn = env.lookupVariable(Symbols.m10926);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Symbols.z110837);
            Compound typeList = FormStateAtoms.CompoundSlot15 ?? (FormStateAtoms.CompoundSlot15 = new Compound((Sexp)FormStateAtoms.MenuItemArrayName, (Compound)Compound.nil));

            // The single argument is z110865 of m10926(z110837(MenuItemArrayName), z110931 over
            // m10908's elements).
            body = callFn.apply(methodCall.crossCons(
               wrapFn.apply(
                  arrayFn.apply(
                     typeFn.apply(typeList, null, globals).crossCons(
                        env.lookupVariable(Symbols.z110931).apply(env.lookupVariable(Symbols.m10908).crossAppend((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil)),
                     null, globals).crossCons((Compound)Compound.nil),
                  null, globals).crossCons((Compound)Compound.nil)),
               null, globals);
         }
         else
         {
            // Same construction as the menu branch; only SetNewControlsMethodName and
            // ControlArrayName differ.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callFn = env.lookupVariable(Symbols.z110617);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable memberFn = env.lookupVariable(Symbols.m10618);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable targetName = env.lookupVariable(Symbols.z110619).apply(env.lookupVariable(Symbols.m10712).crossCons((Compound)Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameFn = env.lookupVariable(Symbols.z110619);
            Compound methodList = FormStateAtoms.CompoundSlot18 ?? (FormStateAtoms.CompoundSlot18 = new Compound((Sexp)FormStateAtoms.SetNewControlsMethodName, (Compound)Compound.nil));
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable methodCall = memberFn.apply(targetName.crossCons(nameFn.apply(methodList, null, globals).crossCons((Compound)Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapFn = env.lookupVariable(Symbols.z110865);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrayFn = env.lookupVariable(Symbols.m10926);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable typeFn = env.lookupVariable(Symbols.z110837);
            Compound typeList = FormStateAtoms.CompoundSlot17 ?? (FormStateAtoms.CompoundSlot17 = new Compound((Sexp)FormStateAtoms.ControlArrayName, (Compound)Compound.nil));

            body = callFn.apply(methodCall.crossCons(
               wrapFn.apply(
                  arrayFn.apply(
                     typeFn.apply(typeList, null, globals).crossCons(
                        env.lookupVariable(Symbols.z110931).apply(env.lookupVariable(Symbols.m10908).crossAppend((Compound)Compound.nil), null, globals).crossCons((Compound)Compound.nil)),
                     null, globals).crossCons((Compound)Compound.nil),
                  null, globals).crossCons((Compound)Compound.nil)),
               null, globals);
         }
      }

      // body sits between argList's elements and z110921's elements; z110921 is the second item of
      // the two-item segment MatchRuleHead accepted.
      res = outerFn.apply(headTerm.crossCons(
         listFn.apply(argList.crossAppend(body.crossCons(env.lookupVariable(Symbols.z110921).crossAppend((Compound)Compound.nil))), null, globals)
            .crossCons((Compound)Compound.nil)),
         null, globals);

      return res;
   }

   /// <summary>
   /// Continuation label 1 for the MenuItemName lookup. A symbolic value throws
   /// UnknownErrorException, so the test must reduce to a constant. A value other than
   /// Globals.FALSE, compared by reference, is returned as is. FALSE starts the MainMenuName
   /// lookup, whose solutions go through label 0 to SelectTruthValue.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTruthValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (arg.symbolicP())
         throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

      if (arg == Globals.FALSE)
      {
         Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = env.lookupVariable(Symbols.m10938).apply(env.lookupVariable(Symbols.m10910).crossCons(((Sexp)FormStateAtoms.MainMenuName).crossCons((Compound)Compound.nil)), null, globals);
         Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction g = new Zenletia.Kablok.Runtime.utils.GenericInternalFunction
               (this, 0, new object[] { env, globals });

         return f.flatmap(g);
      }

      return arg;
   }

   /// <summary>
   /// Continuation label 0. It applies the same symbolic check, and both remaining branches return
   /// arg itself, FALSE included.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectTruthValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {

      if (arg.symbolicP())
         throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");

      if (arg == Globals.FALSE)
      {
         return Globals.FALSE;
      }

      return arg;

   }

   /// <summary>
   /// Accepts a one-element list whose element is a SegmentAtom; the segment's value must then have
   /// length 2, which BindTwoArguments checks. Any other shape gives the empty stream, including a
   /// plain two-item list that is not wrapped in a SegmentAtom. Bindings start from the empty
   /// frame.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = PairFrame.nil;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res;

      if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
      {
         if (exp.car is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
         {
            res = this.BindTwoArguments(
            ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp.car).segmentValue(), cframe, env, globals);

            if (res == KStream.theEmptyStream)
               return KStream.theEmptyStream;
            else
               cframe = (Frame)(res);
         }
         else
            return KStream.theEmptyStream;

         return cframe;
      }

      return KStream.theEmptyStream;

   }

   /// <summary>
   /// Binds z110485 to the first and z110921 to the second of exactly two items; for (h t) the
   /// frame gets z110485 = h and z110921 = t. Other lengths fail.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {

      if (exp.Length() == 2)
      {
         cframe = cframe.addBinding(new Binding(
                     Symbols.z110485, exp.car));
         exp = exp.cdr;
         cframe = cframe.addBinding(new Binding(
                     Symbols.z110921, exp.car));

         return cframe;
      }
      else
         return KStream.theEmptyStream;

   }

   /// <summary>
   /// Reads the head value of z110909. If it carries functor z110837 with at least one argument,
   /// the first argument (bound as m10914) is returned. Otherwise
   /// FormStateAtoms.TypeNameErrorMessage is returned as the value without throwing, so
   /// DefineGoalVariables then stores that message in m10910.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(Symbols.z110909).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;

      if ((res = MatchResolveFunctor(exp, frame, env, globals)) != KStream.theEmptyStream)
      {
         env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead()));

         return env.lookupVariable(Symbols.m10914);
      }
      else
      {
         return FormStateAtoms.TypeNameErrorMessage;
      }
   }

   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResolveFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {

      // Functor check for z110837; on success its argument list goes to BindResolvedName.
      if ((exp = ((Sexp)WfeHelper.wfeFunctorCheckExpression(exp, Symbols.z110837))) != null)
         return BindResolvedName(((Compound)exp).cdr, cframe, env, globals);
      else
         return KStream.theEmptyStream;
   }

   /// <summary>
   /// At least one argument is required: the first becomes m10914, and the rest are bound as a
   /// segment to m10444. For (z110837 N a b), m10914 = N and m10444 covers (a b).
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResolvedName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      if (exp != Compound.nil)
      {
         cframe = cframe.addBinding(new Binding(
                     Symbols.m10914, exp.car));
         exp = exp.cdr;
      }
      else
         return KStream.theEmptyStream;

      return this.BindResolvedSegment(exp, exp, cframe, env, globals);
   }

   /// <summary>
   /// Binds m10444 to the segment from exp to the end of the list; an empty rest gives an empty
   /// segment.
   /// </summary>
   public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResolvedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      return cframe.addBinding(new Binding(
                  Symbols.m10444, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Compound.nil)));
   }

   /// <summary>
   /// Single entry point for the continuations built in this class. The label given to
   /// GenericInternalFunction or GenericPromise picks the case. state is the object array captured
   /// at that point, read back by position with casts, so the array order at each construction site
   /// must match the case here. arg is the element being continued: a frame for labels 3, 5, 7 and
   /// 9, a term for 0, 1 and 2, and ignored by 8.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;

      switch (label)
      {
         case 10:
            // Labels 10, 6 and 4 adjoin arg's head to this closure's env field and pass the result
            // on through the static InternalFunction.addjoinresult; their state holds only
            // globals.
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            res = BuildResultStream(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         case 9:
            // state is {rest of args, env, globals} from ExpandSequence; arg is the frame after
            // the first argument was matched.
            res = BindHeadThenSegment((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
         case 8:
            // state[0] is the position where the last split matched, and its cdr resumes the
            // search one cell later; state[2] is the frame without z110977.
            res = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
            break;
         case 7:
            res = BindValue((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
         case 6:
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            res = DefineRuleVariables(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         case 5:
            res = ExtractDefinition((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
         case 4:
            InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
            res = DefineGoalVariables(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
         case 3:
            res = ExtractQueryPattern((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
         case 2:
            // Matches one m10748 solution with MatchRuleHead against the environment from state
            // and proves the body with that frame adjoined.
            res = ProveRuleBody(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)MatchRuleHead((Compound)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]).getHead()), (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
         case 1:
            res = EvaluateTruthValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
         case 0:
            res = SelectTruthValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
            break;
      }

      return res;
   }

   /// <summary>
   /// Selects which rule apply runs. Values outside 0 to 4 match no case in apply, which then
   /// returns null.
   /// </summary>
   public int closureid = 0;

   /// <summary>
   /// Only cid and env are kept; env goes to the ClosureAtom base, which is where apply and call
   /// read it from.
   /// </summary>
   public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      : base(env)
   {
      closureid = cid;
   }

   /// <summary>
   /// Runs the rule chosen by closureid on args. When exp is the symbol Symbols.z110457 itself,
   /// compared by reference, rules 0, 1 and 2 continue through flatmap over every frame with labels
   /// 4, 6 and 10. Otherwise only the first frame is adjoined and the body runs directly. Rules 3
   /// and 4 use the first frame in both cases, since their matchers yield at most one.
   /// </summary>
   public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
   {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;

      switch (closureid)
      {
         case 3:
            frames = BindSingleEnvItem(args, env, globals);
            if (frames != KStream.theEmptyStream)
               res = EvaluateConditional(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
            break;
         case 4:
            frames = BindOperand(args, env, globals);
            if (frames != KStream.theEmptyStream)
               res = Evaluate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
            break;
         case 2:
            frames = ExpandSequence(args, env, globals);
            if (frames != KStream.theEmptyStream)
            {
               // Reference comparison: any exp other than that exact symbol object takes the
               // direct, first-frame path.
               if ((object)exp != (object)Symbols.z110457)
                  res = BuildResultStream(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
               else
                  res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { globals }));
            }
            break;
         case 1:
            frames = BindThreeArguments(args, env, globals);
            if (frames != KStream.theEmptyStream)
            {
               if ((object)exp != (object)Symbols.z110457)
                  res = DefineRuleVariables(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
               else
                  res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { globals }));
            }
            break;
         case 0:
            frames = BindQueryTriple(args, env, globals);
            if (frames != KStream.theEmptyStream)
            {
               if ((object)exp != (object)Symbols.z110457)
                  res = DefineGoalVariables(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frames.getHead()), globals);
               else
                  res = frames.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { globals }));
            }
            break;
      }

      // Runs only when the chosen rule's matcher reported no match. z110457 gives the empty
      // stream, any other SymbolAtom is returned as the result, and anything else throws
      // OutOfTheLanguageException carrying exp.
      if (frames == KStream.theEmptyStream)
      {
         if ((object)exp == (object)Symbols.z110457)
            res = KStream.theEmptyStream;
         else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
            res = exp;
         else
            throw new OutOfTheLanguageException(exp);
      }

      return res;
   }

   /// <summary>
   /// Returns a new closure for the same rule over the given environment; closureid is the only
   /// state carried across, and globals is passed as null, which the constructor does not keep.
   /// </summary>
   public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
   {
      return new RuleClosure(closureid, env, null);
   }
}

}
