/*
 * Goal-matching and condition-reduction steps for a rule run by the Kablok runtime, working on
 * named variables from SymbolCatalog held in an environment. Small matcher chains first test
 * whether a term has a given functor (AmpArray, AmpVoidArg, AmpObject, AmpVariant or KeywordBang)
 * through WfeHelper.wfeFunctorCheckExpression, then check its argument list. On success they
 * return the frame, possibly with one new binding, and on failure KStream.theEmptyStream. Test and
 * Check wrappers start those chains from an empty PairFrame and turn the outcome into Globals.TRUE
 * or Globals.FALSE. ExecuteRuleBody and InitializeSolver update shared variables such as
 * SolvedArgType, ArraySize, IsATypeChanged and PrevMsgs, forcing each step before the next so
 * later lookups see the new values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using environments = Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using TyperCorrector;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
namespace TyperCorrector
{
   public partial class TypeCorrectionRule : ClosureAtom
   {
      /// <summary>
      /// Succeeds only for an empty argument list: a nil exp returns the incoming frame unchanged,
      /// and any remaining argument yields the empty stream, meaning no match.
      /// </summary>
      public Flowable CheckNilArguments(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp == Compound.nil)
         {
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Runs a fixed sequence of variable updates, calling forceAllSolutions on each so the next
      /// lookup sees its effect; the first step defines ArraySize as the result of calling Segment
      /// with no arguments.
      /// </summary>
      public Flowable ExecuteRuleBody(environments.Environment env, Globals globals)
      {
         ((Sexp)env.defineVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
         // Strips an AmpArray wrapper from SolvedArgType before the array size and the new type
         // are computed below.
         BindFirstSolution(env, globals).forceAllSolutions();
         (env.lookupVariable(SymbolCatalog.IsLastTypeArray).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.ArraySize, env.lookupVariable(SymbolCatalog.DetermineArraySizes).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
         // By this point ArraySize has been recomputed with DetermineArraySizes from SegmentFirst
         // of SolvedArgs if IsLastTypeArray is not FALSE, and left as defined above otherwise.
         env.setVariable(SymbolCatalog.IsATypeChanged, Globals.TRUE).forceAllSolutions();
         // If IsLastTypeArrayInconsistent is FALSE, SolvedArgType becomes AmpArray applied to the
         // element type followed by ArraySize (joined with crossAppend); otherwise
         // AmpArrayInconsistentDimensions is applied to the element type alone.
         env.setVariable(SymbolCatalog.SolvedArgType, env.lookupVariable(SymbolCatalog.IsLastTypeArrayInconsistent).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpArray).apply(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(env.lookupVariable(SymbolCatalog.ArraySize).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.AmpArrayInconsistentDimensions).apply(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
         Flowable z = null, v;
         // v is the negation of Asp(): FALSE when Asp() gives anything but FALSE, TRUE otherwise.
         if (env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() != Globals.FALSE)
         {
            z = Globals.FALSE;
            v = z;
         }
         else
            v = Globals.TRUE;
         Flowable y;
         // y is TRUE only when both Asp() and ProcessingSkeleton are FALSE; ProcessingSkeleton is
         // not read once v is FALSE.
         if (v.getHead() != Globals.FALSE)
            if (env.lookupVariable(SymbolCatalog.ProcessingSkeleton).getHead() != Globals.FALSE)
            {
               z = Globals.FALSE;
               y = z;
            }
            else
               y = Globals.TRUE;
         else
            y = Globals.FALSE;
         // Only when y is TRUE is PrevMsgs replaced by ConsSegment applied to the LogEwi result
         // for ScalarToArray and A and to the old PrevMsgs; otherwise TRUE is returned and
         // PrevMsgs is left as is.
         var x = y.getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolCatalog.PrevMsgs, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.ScalarToArray).crossCons(env.lookupVariable(SymbolCatalog.A).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.PrevMsgs).crossCons(Compound.nil)), null, globals));
         return x;
      }
      /// <summary>
      /// If SolvedArgType is (AmpArray X) with exactly one argument, SolvedArgType is set to X; for
      /// example (AmpArray T) becomes T. Any other shape leaves it unchanged and returns nil.
      /// </summary>
      public Flowable BindFirstSolution(environments.Environment env, Globals globals)
      {
         Sexp o = env.lookupVariable(SymbolCatalog.SolvedArgType).getHead();
         Flowable w = null;
         Frame j = PairFrame.nil;
         if ((w = MatchFunctorArguments(o, j, env, globals)) != KStream.theEmptyStream)
         {
            // The matched frame binds ArrayType; adjoining it lets the next lookup of ArrayType
            // read the single argument of the AmpArray term.
            env = env.adjoin((Frame)(object)w.getHead());
            return env.setVariable(SymbolCatalog.SolvedArgType, env.lookupVariable(SymbolCatalog.ArrayType));
         }
         else
         {
            w = PairFrame.nil;
            return Compound.nil;
         }
      }
      /// <summary>
      /// Matches a term whose functor is AmpArray and hands its argument list to
      /// AddArgumentBinding.
      /// </summary>
      public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpArray)) != null)
         {
            return AddArgumentBinding(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Accepts exactly one argument: a nil list, or one with two or more entries, fails with the
      /// empty stream; otherwise ArrayType is bound to that argument in the frame.
      /// </summary>
      public Flowable AddArgumentBinding(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ArrayType, exp.car));
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Returns TRUE only when T is an AmpVoidArg term with no arguments; the matched frame itself
      /// is not used.
      /// </summary>
      public Flowable TryMatchFirstGoal(environments.Environment env, Globals globals)
      {
         Sexp n = env.lookupVariable(SymbolCatalog.T).getHead();
         Flowable m = null;
         Frame i = PairFrame.nil;
         if ((m = MatchFunctorRemainder(n, i, env, globals)) != KStream.theEmptyStream)
         {
            return Globals.TRUE;
         }
         else
         {
            m = PairFrame.nil;
            return Globals.FALSE;
         }
      }
      /// <summary>
      /// Matches an AmpVoidArg term and requires its argument list to be empty.
      /// </summary>
      public Flowable MatchFunctorRemainder(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoidArg)) != null)
         {
            return MatchEndOfArguments(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchEndOfArguments(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp == Compound.nil)
         {
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Symbolic conditions cannot be reduced and raise an error. Any value other than FALSE is
      /// returned as is. For FALSE, the next value is the negation of IsEqual applied to
      /// AmpVariant() and SolvedArgType.
      /// </summary>
      public Flowable ReduceDeferredCondition(Sexp arg, environments.Environment env, Globals globals)
      {
         if (arg.symbolicP())
         {
            throw new UnknownErrorException("Condition not reducible to constant");
         }

         if (arg == Globals.FALSE)
         {
            Flowable i, g;
            if (env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.AmpVariant).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.SolvedArgType).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
            {
               i = Globals.FALSE;
               g = i;
            }
            else
               g = Globals.TRUE;
            // The computed value is passed through flatmap to a GenericInternalFunction for this
            // object with index 29, carrying env and globals.
            return g.flatmap(new GenericInternalFunction(this, 29, new object[] { env, globals }));
         }
         else
         {
            return arg;
         }
      }
      /// <summary>
      /// After rejecting symbolic input this returns its argument in both branches, since FALSE
      /// maps to FALSE.
      /// </summary>
      public Flowable ReduceConstantCondition(Sexp arg, environments.Environment env, Globals globals)
      {
         if (arg.symbolicP())
         {
            throw new UnknownErrorException("Condition not reducible to constant");
         }

         if (arg == Globals.FALSE)
         {
            return Globals.FALSE;
         }
         else
         {
            return arg;
         }
      }
      /// <summary>
      /// Marks the type as changed and seeds SolvedArgType with GetAstType applied to SymbName and
      /// ExternalArgumentType; the result of the assignment is returned.
      /// </summary>
      public Flowable InitializeSolver(environments.Environment env, Globals globals)
      {
         env.setVariable(SymbolCatalog.IsATypeChanged, Globals.TRUE).forceAllSolutions();
         var t = env.setVariable(SymbolCatalog.SolvedArgType, env.lookupVariable(SymbolCatalog.GetAstType).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.ExternalArgumentType).crossCons(Compound.nil)), null, globals));
         return t;
      }
      /// <summary>
      /// Returns TRUE when the stream built by InterleaveWithPromise from T is not the empty
      /// stream, FALSE otherwise.
      /// </summary>
      public Flowable TestSolverSucceeds(environments.Environment env, Globals globals)
      {
         Sexp q = env.lookupVariable(SymbolCatalog.T).getHead();
         Flowable p = null;
         Frame g = PairFrame.nil;
         if ((p = InterleaveWithPromise(q, g, env, globals)) != KStream.theEmptyStream)
         {
            return Globals.TRUE;
         }
         else
         {
            p = PairFrame.nil;
            return Globals.FALSE;
         }
      }
      /// <summary>
      /// Proves exp against AmpVariant directly and interleaves those results with a GenericPromise
      /// for this object with index 27. The promise captures the original frame, env and globals,
      /// so the second branch is only built when the stream reaches it.
      /// </summary>
      public Flowable InterleaveWithPromise(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         Frame a = cframe;
         Flowable r = null;
         r = ProveAssertFunctor(exp, cframe, env, globals);
         var n = r;
         var l = this;
         var c = 27;
         Object[] m = { exp, a, env, globals };
         var k = n.interleave(new GenericPromise(l, c, m));
         return k;
      }
      /// <summary>
      /// Delegates to ProveFunctorGoal, which accepts only an AmpObject term with no arguments.
      /// </summary>
      public Flowable ProveGoal(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         var z = ProveFunctorGoal(exp, cframe, env, globals);
         return z;
      }
      /// <summary>
      /// Delegates to ProveRuleFunctor, which accepts only an AmpVoidArg term with no arguments.
      /// </summary>
      public Flowable ProveSubgoal(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         var y = ProveRuleFunctor(exp, cframe, env, globals);
         return y;
      }
      /// <summary>
      /// Matches an AmpObject term; ProveGoalArguments then requires its argument list to be empty
      /// and returns the frame unchanged.
      /// </summary>
      public Flowable ProveFunctorGoal(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpObject)) != null)
         {
            return ProveGoalArguments(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      public Flowable ProveGoalArguments(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp == Compound.nil)
         {
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Matches an AmpVoidArg term; ProveRuleArguments then requires its argument list to be
      /// empty.
      /// </summary>
      public Flowable ProveRuleFunctor(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoidArg)) != null)
         {
            return ProveRuleArguments(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      public Flowable ProveRuleArguments(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp == Compound.nil)
         {
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Matches an AmpVariant term; ProveAssertArguments then requires its argument list to be
      /// empty.
      /// </summary>
      public Flowable ProveAssertFunctor(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVariant)) != null)
         {
            return ProveAssertArguments(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      public Flowable ProveAssertArguments(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp == Compound.nil)
         {
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Takes SegmentFirst of SolvedArgs and returns TRUE when it is a KeywordBang term with
      /// exactly one argument, FALSE otherwise.
      /// </summary>
      public Flowable CheckFirstArgumentSatisfiable(environments.Environment env, Globals globals)
      {
         Sexp f = env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals).getHead();
         Flowable d = null;
         Frame b = PairFrame.nil;
         if ((d = CheckFunctorTerm(f, b, env, globals)) != KStream.theEmptyStream)
         {
            return Globals.TRUE;
         }
         else
         {
            d = PairFrame.nil;
            return Globals.FALSE;
         }
      }
      public Flowable CheckFunctorTerm(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.KeywordBang)) != null)
         {
            return BindGoalArgument(((Compound)exp).cdr, cframe, env, globals);
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Binds V to the single argument; an empty list or more than one argument fails with the
      /// empty stream.
      /// </summary>
      public Flowable BindGoalArgument(Compound exp, Frame cframe, environments.Environment env, Globals globals)
      {
         if (exp != Compound.nil && exp.cdr == Compound.nil)
         {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.V, exp.car));
            return cframe;
         }
         else
         {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Symbolic conditions raise an error, and any non-FALSE value passes through. For FALSE, an
      /// alternative value is computed and then chained onward.
      /// </summary>
      public Flowable ReduceDisjunctionCondition(Sexp arg, environments.Environment env, Globals globals)
      {
         if (arg.symbolicP())
         {
            throw new UnknownErrorException("Condition not reducible to constant");
         }

         if (arg == Globals.FALSE)
         {
            Flowable k, j;
            // The alternative is FALSE unless TestAlternativeSatisfiable succeeds and
            // IsEmptySegment reports SolvedArgs as non-empty.
            if (TestAlternativeSatisfiable(env, globals).getHead() != Globals.FALSE)
            {
               Flowable i, g;
               if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
               {
                  i = Globals.FALSE;
                  g = i;
               }
               else
                  g = Globals.TRUE;
               // When both tests pass, PerformNumericConversion is applied to SegmentFirst of
               // SolvedArgs. The empty check comes first so SegmentFirst is only called on a
               // non-empty segment.
               j = g.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolCatalog.PerformNumericConversion).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.SolvedArgs).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals);
            }
            else
               j = Globals.FALSE;
            // The resulting value goes through flatmap to a GenericInternalFunction for this
            // object with index 25, carrying env and globals.
            return j.flatmap(new GenericInternalFunction(this, 25, new object[] { env, globals }));
         }
         else
         {
            return arg;
         }
      }
      /// <summary>
      /// Returns TRUE when InterleaveAlternatives, started on T with an empty frame, yields
      /// something other than the empty stream.
      /// </summary>
      public Flowable TestAlternativeSatisfiable(environments.Environment env, Globals globals)
      {
         Sexp f = env.lookupVariable(SymbolCatalog.T).getHead();
         Flowable c = null;
         Frame b = PairFrame.nil;
         if ((c = InterleaveAlternatives(f, b, env, globals)) != KStream.theEmptyStream)
         {
            return Globals.TRUE;
         }
         else
         {
            c = PairFrame.nil;
            return Globals.FALSE;
         }
      }
      /// <summary>
      /// Results of z15573 for exp are interleaved with a GenericPromise for this object with index
      /// 24, built from the original frame, env and globals.
      /// </summary>
      public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         Frame a = cframe;
         Flowable r = null;
         r = z15573(exp, cframe, env, globals);
         var n = r;
         var l = this;
         var c = 24;
         Object[] m = { exp, a, env, globals };
         var k = n.interleave(new GenericPromise(l, c, m));
         return k;
      }
      /// <summary>
      /// Passes its arguments unchanged to z15577 and returns that stream.
      /// </summary>
      public Flowable ProveAlternatives(Sexp exp, Frame cframe, environments.Environment env, Globals globals)
      {
         var z = z15577(exp, cframe, env, globals);
         return z;
      }
   }
}
