/*
 * Implements a closure whose closureid picks one of four rules for rewriting its argument list.
 * Each rule searches the arguments by trying every split point: it binds S1, S2 and S3 (or R1 and
 * R3) to SegmentAtom ranges and X to a chosen element, and yields the matching frames as a stream
 * built with interleave and flatmap. apply adjoins a matching frame to the closure's env and
 * builds the result from the bound names. Search continuations come back through call, keyed by an
 * integer label and a state array whose layout must match the code that built it.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
   [Serializable]
   public class QueryClosure4 : ClosureAtom
   {
      /// <summary>
      /// Selects the rule that apply runs. Rules 3 and 2 remove an element x and a MinusMarker form
      /// whose single operand equals x. Rule 1 returns a lone argument. Rule 0 drops an element
      /// equal to CompoundCache.m15750.
      /// </summary>
      public int closureid = 0;

      /// <summary>
      /// globals is accepted but not stored; only cid and the environment given to the base are
      /// kept.
      /// </summary>
      public QueryClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
         :
         base(env)
      {
         closureid = cid;
      }

      /// <summary>
      /// Runs the selected search over args, then builds a result from the frames it found. exp
      /// decides three things: whether every match is used, whether a failed match returns exp
      /// unchanged, or whether it throws.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Flowable result1 = null;
         Flowable matches = null;

         switch (closureid)
         {
            case 3:
               matches = EvaluateSegments(args, env, globals);
               if (matches != KStream.theEmptyStream)
               {
                  // With CallXOperator, every matching frame is turned into a result and the
                  // streams are flattened through label 9. Otherwise only the first frame
                  // (getHead) is used.
                  if (exp != SymbolRegistry.CallXOperator)
                  {
                     // Example: args (a b (- a)) binds S1=(), X=a, S2=(b), S3=(), so the
                     // PlusMarker value is applied to (b).
                     result1 = ApplyWithSegments(env.adjoin((Frame)matches.getHead()), globals);
                  }
                  else
                  {
                     result1 = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new Object[] {globals}));
                  }
               }
               break;

            case 2:
               matches = EvaluateCollected(args, env, globals);
               if (matches != KStream.theEmptyStream)
               {
                  if (exp != SymbolRegistry.CallXOperator)
                  {
                     // Example: args ((- a) b a) binds S1=(), X=a from the MinusMarker form,
                     // S2=(b), S3=(), so the PlusMarker value again gets (b).
                     result1 = ApplyCollected(env.adjoin((Frame)matches.getHead()), globals);
                  }
                  else
                  {
                     result1 = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new Object[] {globals}));
                  }
               }
               break;

            case 1:
               // Matches only when args holds exactly one element, so (a) yields a while () or (a
               // b) fall through to the no-match handling.
               matches = MatchHeadBinding(args, env, globals);
               if (matches != KStream.theEmptyStream)
               {
                  result1 = LookupHead(env.adjoin((Frame)matches.getHead()), globals);
               }
               break;

            case 0:
               // Splits args into R1, one element equal to CompoundCache.m15750, and R3; the
               // result joins R1 and R3 without that element.
               matches = EvaluateUnion(args, env, globals);
               if (matches != KStream.theEmptyStream)
               {
                  if (exp != SymbolRegistry.CallXOperator)
                  {
                     result1 = ApplyJoin(env.adjoin((Frame)matches.getHead()), globals);
                  }
                  else
                  {
                     result1 = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[] {globals}));
                  }
               }
               break;
         }

         // Reached when the search found nothing. A CallXOperator caller gets an empty stream, a
         // symbol is returned as it stands, and any other expression is rejected.
         if (matches == KStream.theEmptyStream)
         {
            if (exp == SymbolRegistry.CallXOperator)
            {
               result1 = KStream.theEmptyStream;
            }
            else if (exp is SymbolAtom)
            {
               result1 = exp;
            }
            else
            {
               // Signals that exp cannot be rewritten by this closure and is not a plain symbol.
               throw new OutOfTheLanguageException(exp);
            }
         }

         return result1;

      }

      public Flowable EvaluateSegments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // The search starts from an empty frame. iseg equals exp, so S1 begins as the empty
         // segment at the front.
         Frame binding = PairFrame.nil;
         return EvaluateSegmentsFrom(exp, exp, binding, env, globals);

      }

      /// <summary>
      /// Tries each position of exp as the end of S1, extending S1 by one element per failed try.
      /// On the first position that yields frames, it returns them interleaved with a continuation
      /// for the positions after it.
      /// </summary>
      public Flowable EvaluateSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Frame binding = cframe;
         SegmentAtom all = new SegmentAtom(iseg, exp);
         // S1 is bound to the same SegmentAtom object that the loop later extends, so the binding
         // in cframe follows each setEnd.
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.S1, (Flowable)all));
      
         while (exp != Compound.nil)
         {
            InternalFunction.temp1value = BindHead(exp, cframe, env, globals);
            if (InternalFunction.temp1value != KStream.theEmptyStream)
            {
               // State layout {exp, iseg, binding, env, globals} must match label 8 in call. The
               // continuation restarts from the pre-S1 frame with a fresh SegmentAtom ending at
               // exp.cdr, because the frames just returned still hold this one.
               return InternalFunction.temp1value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new Object[] {exp, iseg, binding, env, globals}));

            }
      
            exp = exp.cdr;
            // Grows S1 to cover the element just skipped; the next BindHead then starts one
            // element later.
            all.setEnd(exp);
         }
      
         // exp is nil here, so BindHead returns the empty stream.
         return BindHead(exp, cframe, env, globals);

      }

      /// <summary>
      /// Binds X to the first element of exp and starts the S2 search on the rest. An empty list
      /// cannot supply X and fails.
      /// </summary>
      public Flowable BindHead(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if (exp != Compound.nil)
         {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.X, (Flowable)exp.car));
            exp = exp.cdr;

         }
         else
         {
            return KStream.theEmptyStream;

         }
      
         return EvaluateTail(exp, exp, cframe, env, globals);

      }

      /// <summary>
      /// Does the same split search as EvaluateSegmentsFrom, but for S2, testing each position with
      /// FlatMapRemaining. Its continuations use label 7.
      /// </summary>
      public Flowable EvaluateTail(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Frame binding = cframe;
         SegmentAtom all = new SegmentAtom(iseg, exp);
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.S2, (Flowable)all));
      
         while (exp != Compound.nil)
         {
            InternalFunction.temp1value = FlatMapRemaining(exp, cframe, env, globals);
            if (InternalFunction.temp1value != KStream.theEmptyStream)
            {
               return InternalFunction.temp1value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new Object[] {exp, iseg, binding, env, globals}));

            }
      
            exp = exp.cdr;
            all.setEnd(exp);
         }
      
         return FlatMapRemaining(exp, cframe, env, globals);

      }

      /// <summary>
      /// The element at the end of S2 must be a MinusMarker form matching X. Each frame that passes
      /// goes, through label 6, with the remaining list to bind S3.
      /// </summary>
      public Flowable FlatMapRemaining(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if (exp != Compound.nil)
         {
            return EvaluateOperand(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new Object[] {exp.cdr, env, globals}));

         }
         else
         {
            return KStream.theEmptyStream;

         }

      }

      public Flowable EvaluateFrom(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return BindSegment(exp, exp, cframe, env, globals);

      }

      /// <summary>
      /// Binds S3 to everything from exp to the end of the list. The frame itself is returned as
      /// the single result.
      /// </summary>
      public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.S3, (Flowable)new SegmentAtom(exp, Compound.nil)));

      }

      /// <summary>
      /// Proceeds only when the WfeHelper check returns a non-null form. That result is read as a
      /// Compound whose cdr holds the operands.
      /// </summary>
      public Flowable EvaluateOperand(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null)
         {
            return MatchSingleValue(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }

      }

      /// <summary>
      /// Succeeds only for exactly one operand that is equalp to the first value bound to X; for
      /// example, (- a) matches when X is a, and (- a b) never does.
      /// </summary>
      public Flowable MatchSingleValue(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if (exp != Compound.nil && exp.cdr == Compound.nil && cframe.getBinding(SymbolRegistry.X).firstValue().equalp(exp.car))
         {
            return cframe;

         }
         else
         {
            return KStream.theEmptyStream;

         }

      }

      /// <summary>
      /// Resumes work deferred by flatmap and interleave callbacks. label picks the step, state
      /// carries the arguments captured when the callback was built, and arg is the stream element
      /// being handled.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {
         Flowable result1 = null;
      
         switch (label)
         {
            case 9:
               // Labels 9, 5 and 1 turn one matched frame into a result. They adjoin it to this
               // closure's env, as apply does for the first match.
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               return ApplyWithSegments(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

            case 8:
               // Labels 8, 7, 4, 2 and 0 resume a split search one element past the position saved
               // in state[0], from the frame saved before that segment was bound.
               return EvaluateSegmentsFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

            case 7:
               return EvaluateTail(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

            case 6:
               // Labels 6 and 3 continue after an element matched: arg is the frame produced so
               // far, and state[0] is the rest of the list.
               return EvaluateFrom((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

            case 5:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               return ApplyCollected(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

            case 4:
               return EvaluateBranch(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

            case 3:
               return EvaluateChoices((Compound)state[0], (Frame)arg, (Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);

            case 2:
               return EvaluateRemaining(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

            case 1:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               return ApplyJoin(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);

            case 0:
               return EvaluateUnionFrom(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);

         }
      
         return result1;

      }

      /// <summary>
      /// Reads S1, S2 and S3 from the adjoined env and chains them with crossAppend onto
      /// Compound.nil. It then applies the value bound to PlusMarker to that list, so the two
      /// removed elements are absent.
      /// </summary>
      public Flowable ApplyWithSegments(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return env.lookupVariable((SymbolAtom)SymbolRegistry.PlusMarker).apply(env.lookupVariable((SymbolAtom)SymbolRegistry.S1).crossAppend(env.lookupVariable((SymbolAtom)SymbolRegistry.S2).crossAppend(env.lookupVariable((SymbolAtom)SymbolRegistry.S3).crossAppend(Compound.nil))), null, globals);

      }

      public Flowable EvaluateCollected(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Rule 2 begins like rule 3, with an empty frame and an empty S1 at the front of exp.
         Frame binding = PairFrame.nil;
         return EvaluateBranch(exp, exp, binding, env, globals);

      }

      /// <summary>
      /// Does the split search for S1 in rule 2, testing each position with FlatMapBranch. Its
      /// continuations use label 4.
      /// </summary>
      public Flowable EvaluateBranch(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Frame binding = cframe;
         SegmentAtom all = new SegmentAtom(iseg, exp);
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.S1, (Flowable)all));
      
         while (exp != Compound.nil)
         {
            InternalFunction.temp1value = FlatMapBranch(exp, cframe, env, globals);
            if (InternalFunction.temp1value != KStream.theEmptyStream)
            {
               return InternalFunction.temp1value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new Object[] {exp, iseg, binding, env, globals}));

            }
      
            exp = exp.cdr;
            all.setEnd(exp);
         }
      
         return FlatMapBranch(exp, cframe, env, globals);

      }

      /// <summary>
      /// The element after S1 must be a one-operand MinusMarker form. Its operand becomes X, and
      /// label 3 continues with the rest of the list.
      /// </summary>
      public Flowable FlatMapBranch(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         if (exp != Compound.nil)
         {
            return EvaluateHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new Object[] {exp.cdr, env, globals}));

         }
         else
         {
            return KStream.theEmptyStream;

         }

      }

      public Flowable EvaluateChoices(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         return EvaluateRemaining(exp, exp, cframe, env, globals);

      }

      /// <summary>
      /// Does the split search for S2 in rule 2, where the element after S2 must equal X. Its
      /// continuations use label 2.
      /// </summary>
      public Flowable EvaluateRemaining(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Frame binding = cframe;
         SegmentAtom all = new SegmentAtom(iseg, exp);
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.S2, (Flowable)all));
      
         while (exp != Compound.nil)
         {
            InternalFunction.temp1value = SkipMatchingHead(exp, cframe, env, globals);
            if (InternalFunction.temp1value != KStream.theEmptyStream)
            {
               return InternalFunction.temp1value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new Object[] {exp, iseg, binding, env, globals}));

            }
      
            exp = exp.cdr;
            all.setEnd(exp);
         }
      
         return SkipMatchingHead(exp, cframe, env, globals);

      }

      public Flowable SkipMatchingHead(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Compares with equalp against the first value of X. On a match, S3 takes whatever
         // follows that element.
         if (exp != Compound.nil && cframe.getBinding(SymbolRegistry.X).firstValue().equalp(exp.car))
         {
            exp = exp.cdr;

         }
         else
         {
            return KStream.theEmptyStream;

         }

         return BindRemainder(exp, exp, cframe, env, globals);

      }

      public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Binds S3 to the remainder, which may be empty, and returns the frame as the single
         // result.
         return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.S3, (Flowable)new SegmentAtom(exp, Compound.nil)));

      }

      public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Uses the same MinusMarker check as EvaluateOperand. Here, though, the operand is bound
         // rather than compared.
         if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MinusMarker)) != null)
         {
            return BindSingleHead(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }

      }

      public Flowable BindSingleHead(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Only a single operand is accepted; it becomes X.
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.X, (Flowable)exp.car));
            return cframe;

         }
         else
         {
            return KStream.theEmptyStream;

         }

      }

      public Flowable ApplyCollected(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Builds the same list as ApplyWithSegments from the rule 2 bindings: S1, S2 and S3
         // chained before PlusMarker's value is applied.
         return env.lookupVariable((SymbolAtom)SymbolRegistry.PlusMarker).apply(env.lookupVariable((SymbolAtom)SymbolRegistry.S1).crossAppend(env.lookupVariable((SymbolAtom)SymbolRegistry.S2).crossAppend(env.lookupVariable((SymbolAtom)SymbolRegistry.S3).crossAppend(Compound.nil))), null, globals);

      }

      public Flowable MatchHeadBinding(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // The frame is built from PairFrame.nil, since rule 1 needs no search: exactly one
         // argument is bound to X.
         Frame binding = PairFrame.nil;
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            binding = binding.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.X, (Flowable)exp.car));
            return binding;

         }
         else
         {
            return KStream.theEmptyStream;

         }

      }

      public Flowable LookupHead(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // The result is just X's value from the adjoined env, so (a) yields a.
         return env.lookupVariable((SymbolAtom)SymbolRegistry.X);

      }

      public Flowable EvaluateUnion(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Rule 0 starts with an empty R1 at the front of exp.
         Frame binding = PairFrame.nil;
         return EvaluateUnionFrom(exp, exp, binding, env, globals);

      }

      /// <summary>
      /// Does the split search for R1, testing each position with SkipMarker. Its continuations use
      /// label 0.
      /// </summary>
      public Flowable EvaluateUnionFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         Frame binding = cframe;
         SegmentAtom all = new SegmentAtom(iseg, exp);
         cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.R1, (Flowable)all));
      
         while (exp != Compound.nil)
         {
            InternalFunction.temp1value = SkipMarker(exp, cframe, env, globals);
            if (InternalFunction.temp1value != KStream.theEmptyStream)
            {
               return InternalFunction.temp1value.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new Object[] {exp, iseg, binding, env, globals}));

            }
      
            exp = exp.cdr;
            all.setEnd(exp);
         }
      
         return SkipMarker(exp, cframe, env, globals);

      }

      public Flowable SkipMarker(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Only an element that is equalp to CompoundCache.m15750 ends R1. It is skipped, and R3
         // takes the rest.
         if (exp != Compound.nil && exp.car.equalp(CompoundCache.m15750))
         {
            exp = exp.cdr;

         }
         else
         {
            return KStream.theEmptyStream;

         }

         return BindRest(exp, exp, cframe, env, globals);

      }

      public Flowable BindRest(Compound exp, Compound iseg, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Binds R3 to the rest of the list and returns the frame as the single result.
         return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding((SymbolAtom)SymbolRegistry.R3, (Flowable)new SegmentAtom(exp, Compound.nil)));

      }

      public Flowable ApplyJoin(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
         // Chains R1 and R3 onto Compound.nil with crossAppend and applies the value bound to
         // StarMarker to that list.
         return env.lookupVariable((SymbolAtom)SymbolRegistry.StarMarker).apply(env.lookupVariable((SymbolAtom)SymbolRegistry.R1).crossAppend(env.lookupVariable((SymbolAtom)SymbolRegistry.R3).crossAppend(Compound.nil)), null, globals);

      }

      /// <summary>
      /// Copies keep the same closureid and rule but take a new environment. globals is passed as
      /// null, which the constructor ignores.
      /// </summary>
      public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
      {
         return new QueryClosure4(closureid, env, null);
      }
   }
}
