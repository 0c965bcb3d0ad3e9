/*
 * Implements pattern-matching procedures for the Kablok runtime as one closure class, where
 * closureid selects which of four argument patterns apply matches and which body it then
 * evaluates. Each matcher walks the argument list and returns either KStream.theEmptyStream on
 * failure or a stream of Frames whose bindings hold the matched pieces, often as SegmentAtom
 * slices of a list. Segment searches return their first success interleaved with a GenericPromise
 * that resumes the search later. Multi-step matches chain through flatmap with
 * GenericInternalFunction, and both routes come back into call with an integer label that selects
 * the continuation. Bodies run in env extended with a match frame and build their results through
 * procedures looked up in that environment, such as Segment, GetMsgs and AmpTypeDecl.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace TyperCorrector {
   /// <summary>
   /// Serializable closure whose only state beyond the inherited env is closureid, so getcopy can
   /// rebuild an equivalent closure for another environment.
   /// </summary>
   [Serializable]
   public class MatchClosure : ClosureAtom {
      /// <summary>
      /// Selects pattern and body. 0 takes an Epair form plus a segment holding an AmpTypeDecl
      /// form, 1 takes one argument, 2 takes one segment and leaves out one element, and 3 takes
      /// three arguments. Any other value skips every case, so apply returns null.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// globals is not stored; only cid and env persist, and the base class keeps env.
      /// </summary>
      public MatchClosure(int cid, Environment env, Globals globals) : base (env) { closureid = cid; }
      /// <summary>
      /// Runs the matcher chosen by closureid over args. On a match, an ordinary call evaluates the
      /// body once in env extended with the first frame. A call whose exp is CallXOperator
      /// evaluates the body for every frame through flatmap, so all solutions are produced lazily.
      /// Case 1 has no such branch and always uses the first frame.
      /// </summary>
      override public Flowable apply(Compound args, Flowable exp, Globals globals) { 
         Flowable result = null;
         Flowable matchresult = null;
         // Each case pairs a matcher with its body; cases 0, 2 and 3 also handle CallXOperator.
         switch (closureid) {            
            case 2:
               matchresult = MatchEntryExpression(args, env, globals);
               // theEmptyStream is a shared sentinel compared by reference; any other result
               // carries at least one frame, and getHead takes the first.
               if (matchresult != KStream.theEmptyStream) {
                  if (exp != SymbolCatalog.CallXOperator) {
                     result = ApplyEntryPattern(env.adjoin((Frame)matchresult.getHead()), globals);
                  }
                  else {
                     // Label 1 re-enters call, which adjoins each frame to env and runs
                     // ApplyEntryPattern, the same body as the single-solution branch.
                     result = matchresult.flatmap(new GenericInternalFunction(this, 1, new Object[] {globals}));
                  }
               }
               break;
            case 1:
               matchresult = BindSingleArgument(args, env, globals);
               if (matchresult != KStream.theEmptyStream) {
                  result = ReturnBoundArgument(env.adjoin((Frame)matchresult.getHead()), globals);
               }
               break;
            case 3:
               matchresult = BindFirstThenMatch(args, env, globals);
               if (matchresult != KStream.theEmptyStream) {
                  if (exp != SymbolCatalog.CallXOperator) {
                     result = ReturnMatchedValue(env.adjoin((Frame)matchresult.getHead()), globals);
                  }
                  else {
                     // Label 16 runs ReturnMatchedValue once per frame.
                     result = matchresult.flatmap(new GenericInternalFunction(this, 16, new Object[] {globals}));
                  }
               }
               break;
            case 0:
               matchresult = MatchSequenceHead(args, env, globals);
               if (matchresult != KStream.theEmptyStream) {
                  if (exp != SymbolCatalog.CallXOperator) {
                     result = DefineMatchProcedures(env.adjoin((Frame)matchresult.getHead()), globals);
                  }
                  else {
                     // Label 14 runs DefineMatchProcedures once per frame.
                     result = matchresult.flatmap(new GenericInternalFunction(this, 14, new Object[] {globals}));
                  }
               }
               break;
         }
         // Failure handling shared by all cases. Under CallXOperator an empty stream reports no
         // solutions, a symbol exp is returned unchanged, and any other exp raises
         // OutOfTheLanguageException.
         if (matchresult == KStream.theEmptyStream) {
            if (exp == SymbolCatalog.CallXOperator) {
               result = KStream.theEmptyStream;
            } else if (exp is SymbolAtom) {
               result = exp;
            }
            else {
               throw new OutOfTheLanguageException(exp);
            }
         }
         return result;
      }
      /// <summary>
      /// Pattern for case 3, which needs exactly three arguments. The first is bound to IsEvent,
      /// the second must be an Epair form with two operands bound to SymbName and T, and the third
      /// is bound to D. Example: (e (Epair n t) v) gives IsEvent=e, SymbName=n, T=t, D=v; with two
      /// or four arguments the result is empty.
      /// </summary>
      public Flowable BindFirstThenMatch(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (exp != Compound.nil) {
            frame = frame.addBinding(new Binding(SymbolCatalog.IsEvent, exp.car));
            exp = exp.cdr;
         }
         else {
            return KStream.theEmptyStream;
         }
         if (exp != Compound.nil) {
            // Label 15 hands each frame from the Epair match to AcceptSingleBinding, together with
            // the arguments left after the second one.
            return MatchFunctorExpression(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 15, new Object[] {exp.cdr, env, globals}));
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable AcceptSingleBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
         // True only when exp has exactly one element: it is not nil and its cdr is nil.
         if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.D, exp.car));
            // The frame itself is returned as the one-solution result; callers take getHead of it.
            return cframe;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
         // wfeFunctorCheckExpression gives the expression as a form headed by Epair, or null when
         // it is not one; the form's cdr holds its operands.
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Epair)) != null) {
            return BindPairFromTail(((Compound)exp).cdr, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable BindPairFromTail(Compound exp, Frame cframe, Environment env, Globals globals) {
         // Requires exactly two operands, the first bound to SymbName and the second to T;
         // BindTwoElements does the same for case 0.
         if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
            exp = exp.cdr;
            return cframe;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Body for case 3: the value bound to D.
      /// </summary>
      public Flowable ReturnMatchedValue(Environment env, Globals globals) {
         return env.lookupVariable(SymbolCatalog.D);
      }
      /// <summary>
      /// Pattern for case 0. The first argument must be an Epair form with two operands. Label 13
      /// then requires exactly one more argument, a SegmentAtom, whose list is searched for an
      /// AmpTypeDecl form.
      /// </summary>
      public Flowable MatchSequenceHead(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (exp != Compound.nil) {
            return MatchFunctorSingle(exp.car, frame, env, globals).flatmap(new GenericInternalFunction(this, 13, new Object[] {exp.cdr, env, globals}));
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchSegmentAtom(exp.car, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Only a SegmentAtom qualifies; its segmentValue is the list of elements searched.
      /// </summary>
      public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if (exp is SegmentAtom) {
            return MatchSegmentFromStart(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Starts the search with an empty Prev segment at the head of the list.
      /// </summary>
      public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchSegmentLoop(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds Prev to the elements before the position being tried and looks for an AmpTypeDecl
      /// form at that position, starting with Prev empty. For (a (AmpTypeDecl ...) b), the try at a
      /// fails and setEnd widens Prev to (a). The next position then matches, and Rest is later
      /// bound to (b).
      /// </summary>
      public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Frame startFrame = cframe;
         Flowable result = null;
         // The SegmentAtom spans iseg up to exp and is shared with the frame binding, so setEnd
         // widens Prev in place without building a new frame.
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.Prev, segment));
         while (exp != Compound.nil) {
            if ((result = MatchRemainingElements(exp, cframe, env, globals)) != KStream.theEmptyStream) {
               // The first success stops the loop. The promise with label 12 resumes from exp.cdr
               // with startFrame, which has no Prev, so later positions get a fresh SegmentAtom
               // and the one already returned is not changed again.
               return result.interleave(new GenericPromise(this, 12, new Object[] {exp, iseg, startFrame, env, globals}));
            }
            exp = exp.cdr;
            segment.setEnd(exp);
         }
         // Reached with exp nil; MatchRemainingElements fails on nil, so this gives the empty
         // stream.
         return MatchRemainingElements(exp, cframe, env, globals); 
      }
      /// <summary>
      /// The element at this position must be an AmpTypeDecl form; label 11 then binds Rest to the
      /// elements after it.
      /// </summary>
      public Flowable MatchRemainingElements(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp != Compound.nil) {
            return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new Object[] {exp.cdr, env, globals}));
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindSegmentRest(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds Rest to all of exp as a segment ending at nil; iseg is not used, and this never
      /// fails.
      /// </summary>
      public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
      }
      /// <summary>
      /// The operands of the AmpTypeDecl form are matched in sequence: a run for IsRenames, a run
      /// for IsAccess, the element equal to SymbName, then S1 and Elems.
      /// </summary>
      public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpTypeDecl)) != null) {
            return MatchRecursiveFromStart(((Compound)exp).cdr, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchRecursiveFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchSegmentRecursive(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds IsRenames to the leading run of elements that are AmpRenamesTo forms passing
      /// MatchCheckBinding, then passes the rest on. The first failing element ends the run, and
      /// shorter runs are not tried.
      /// </summary>
      public Flowable MatchSegmentRecursive(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Flowable result = null;
         Frame startFrame = cframe;
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.IsRenames, segment));
         while (exp != Compound.nil) {
            // Each element is checked against startFrame, which is replaced by the frame that
            // check returns, so a binding made by one element, such as S, constrains the next.
            if ((result = MatchElementCheck(exp.car, startFrame, env, globals)) != KStream.theEmptyStream) {
               exp = exp.cdr;
               if (result.isSingletonStream()) {
                  startFrame = (Frame) result.getHead();
               }
               else {
                  // When one element yields several frames, label 10 restarts this method for each
                  // frame at the next element. iseg is kept, so the new IsRenames segment still
                  // starts at the run's first element.
                  return result.flatmap(new GenericInternalFunction(this, 10, new Object[] {exp, iseg, env, globals}));
               }
            }
            else {
               // At the first non-matching element the run ends, and the remainder goes to the
               // IsAccess stage with cframe.
               return ContinueSegmentMatch(exp, cframe, env, globals);
            }
            segment.setEnd(exp);
         }
         return ContinueSegmentMatch(exp, cframe, env, globals); 
      }
      public Flowable MatchElementCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
         return MatchFunctorWithRest(exp, cframe, env, globals);
      }
      public Flowable ContinueSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchSegmentWithDepth(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Follows the same scheme as MatchSegmentRecursive, binding IsAccess to the leading run of
      /// elements whose type is VbAccessModifier. Label 9 handles several frames, and the remainder
      /// goes to MatchLookaheadSequence.
      /// </summary>
      public Flowable MatchSegmentWithDepth(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Flowable result = null;
         Frame startFrame = cframe;
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.IsAccess, segment));
         while (exp != Compound.nil) {
            if ((result = CheckTypeMatch(exp.car, startFrame, env, globals)) != KStream.theEmptyStream) {
               exp = exp.cdr;
               if (result.isSingletonStream()) {
                  startFrame = (Frame) result.getHead();
               }
               else {
                  return result.flatmap(new GenericInternalFunction(this, 9, new Object[] {exp, iseg, env, globals}));
               }
            }
            else {
               return MatchLookaheadSequence(exp, cframe, env, globals);
            }
            segment.setEnd(exp);
         }
         return MatchLookaheadSequence(exp, cframe, env, globals); 
      }
      /// <summary>
      /// Passes the frame through unchanged when AMHelper.isType accepts exp as a VbAccessModifier;
      /// it binds nothing.
      /// </summary>
      public Flowable CheckTypeMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if (!AMHelper.isType(SymbolCatalog.VbAccessModifier, exp, env, globals)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// The next element must equal the SymbName value and satisfy the condition in
      /// CombineMatchResults. Label 8 then splits the remaining elements into S1 and Elems. If no
      /// element is left here, the match fails.
      /// </summary>
      public Flowable MatchLookaheadSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp != Compound.nil) {
            return CombineMatchResults(CheckBoundValue(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 8, new Object[] {exp.cdr, env, globals}));
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchSegmentOpen(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchSegmentInterleave(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Tries S1 as an empty prefix first and widens it one element at a time; each split must
      /// leave an Elems run reaching the end. Example: after the name, (x d1 d2) with d1 and d2
      /// VbDeclaration elements and x not. S1=() fails at x, S1=(x) gives Elems=(d1 d2) first, and
      /// label 7 later yields S1=(x d1) with Elems=(d2), then S1=(x d1 d2) with Elems=().
      /// </summary>
      public Flowable MatchSegmentInterleave(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Frame startFrame = cframe;
         Flowable result = null;
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.S1, segment));
         while (exp != Compound.nil) {
            if ((result = MatchInterleavedTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
               return result.interleave(new GenericPromise(this, 7, new Object[] {exp, iseg, startFrame, env, globals}));
            }
            exp = exp.cdr;
            segment.setEnd(exp);
         }
         // With exp nil, S1 covers every element and Elems is bound to an empty segment, which
         // always succeeds.
         return MatchInterleavedTail(exp, cframe, env, globals); 
      }
      public Flowable MatchInterleavedTail(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchSegmentFlat(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds Elems to the leading run of VbDeclaration elements; AcceptEmptyTail then requires
      /// that the run reached the end, so Elems always closes the list.
      /// </summary>
      public Flowable MatchSegmentFlat(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Flowable result = null;
         Frame startFrame = cframe;
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.Elems, segment));
         while (exp != Compound.nil) {
            if ((result = CheckSegmentType(exp.car, startFrame, env, globals)) != KStream.theEmptyStream) {
               exp = exp.cdr;
               if (result.isSingletonStream()) {
                  startFrame = (Frame) result.getHead();
               }
               else {
                  return result.flatmap(new GenericInternalFunction(this, 6, new Object[] {exp, iseg, env, globals}));
               }
            }
            else {
               return AcceptEmptyTail(exp, cframe, env, globals);
            }
            segment.setEnd(exp);
         }
         return AcceptEmptyTail(exp, cframe, env, globals); 
      }
      /// <summary>
      /// Like CheckTypeMatch, but tests for VbDeclaration.
      /// </summary>
      public Flowable CheckSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if (!AMHelper.isType(SymbolCatalog.VbDeclaration, exp, env, globals)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// Succeeds, with the frame unchanged, only when no elements remain.
      /// </summary>
      public Flowable AcceptEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return cframe;
         } else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Filters the frame from CheckBoundValue through a condition evaluated in env extended with
      /// that frame. A single FALSE drops the frame and any other single value keeps it. Several
      /// values go to label 5, which keeps the frame once for each value other than FALSE.
      /// </summary>
      public Flowable CombineMatchResults(Flowable matchresult, Environment env, Globals globals) {
         if (matchresult == KStream.theEmptyStream) {
            return KStream.theEmptyStream;
         }
         Flowable result = null;
         // matchresult is cast straight to Frame because CheckBoundValue returns the frame itself.
         result = ExpandMatchEnvironment(env.adjoin(((Frame)matchresult)), globals);
         if (result == KStream.theEmptyStream) {
            result = KStream.theEmptyStream;
         }
         else if (result.isSingletonStream()) {
            if (result != Globals.FALSE) {
               result = matchresult;
            }
            else {
               result = KStream.theEmptyStream;
            }
         }
         else {
            result = result.flatmap(new GenericInternalFunction(this, 5, new Object[] {matchresult}));
         }
         return result;
      }
      /// <summary>
      /// Calls SegmentIncludes with two arguments: the result of calling AmpPrivate with no
      /// arguments, and the IsAccess segment. Label 4 passes each outcome to ReduceConditionTrue.
      /// </summary>
      public Flowable ExpandMatchEnvironment(Environment env, Globals globals) {
         return env.lookupVariable(SymbolCatalog.SegmentIncludes).apply(env.lookupVariable(SymbolCatalog.AmpPrivate).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IsAccess).crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 4, new Object[] {env, globals}));
      }
      /// <summary>
      /// Compares exp by equalp with the first value bound to SymbName; on equality the frame
      /// passes through unchanged.
      /// </summary>
      public Flowable CheckBoundValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if (!cframe.getBinding(SymbolCatalog.SymbName).firstValue().equalp(exp)) {
            return KStream.theEmptyStream;
         }
         return cframe;
      }
      /// <summary>
      /// Acts as an or. A non-FALSE arg is returned as is. For FALSE, the result is FALSE when
      /// TyperIsSharedModule applied to CurrentModuleNameLower returns anything but FALSE, and TRUE
      /// otherwise. A symbolic arg cannot be reduced and raises UnknownErrorException.
      /// </summary>
      public Flowable ReduceConditionTrue(Sexp arg, Environment env, Globals globals) {
         if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         if (arg == Globals.FALSE) {
            Flowable falseValue, condition;
            if (env.lookupVariable(SymbolCatalog.TyperIsSharedModule).apply(env.lookupVariable(SymbolCatalog.CurrentModuleNameLower).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
               falseValue = Globals.FALSE;
               condition = falseValue;
            }
            else condition = Globals.TRUE;
            // Label 3 passes the chosen constant through ReduceConditionFalse, which leaves it
            // unchanged.
            return condition.flatmap(new GenericInternalFunction(this, 3, new Object[] {env, globals}));
         } else {
            return arg;
         }
      }
      /// <summary>
      /// Returns every constant unchanged, FALSE included; only a symbolic arg is rejected.
      /// </summary>
      public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals) {
         if (arg.symbolicP()) {
            throw new UnknownErrorException("Condition not reducible to constant");
         }
         if (arg == Globals.FALSE) {
            return Globals.FALSE;
         } else {
            return arg;
         }
      }
      /// <summary>
      /// Each element of the IsRenames run must be an AmpRenamesTo form; its operands are then
      /// compared with S or bound to S.
      /// </summary>
      public Flowable MatchFunctorWithRest(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpRenamesTo)) != null) {
            return MatchCheckBinding(((Compound)exp).cdr, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// If an earlier element already bound S, these operands must repeat that segment; otherwise
      /// S is bound from them.
      /// </summary>
      public Flowable MatchCheckBinding(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (cframe.getValue(SymbolCatalog.S) != null) {
            return MatchBoundSegment(exp, cframe, env, globals);
         }
         else {
            return MatchSegmentBound(exp, exp, cframe, env, globals);
         }
      }
      /// <summary>
      /// Binds S to a prefix after which AcceptEmptyCompound finds nothing left, so only the whole
      /// list qualifies. For (a b), the prefixes () and (a) fail, the loop ends with exp nil, and S
      /// is bound to (a b).
      /// </summary>
      public Flowable MatchSegmentBound(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Frame startFrame = cframe;
         Flowable result = null;
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.S, segment));
         while (exp != Compound.nil) {
            if ((result = AcceptEmptyCompound(exp, cframe, env, globals)) != KStream.theEmptyStream) {
               return result.interleave(new GenericPromise(this, 2, new Object[] {exp, iseg, startFrame, env, globals}));
            }
            exp = exp.cdr;
            segment.setEnd(exp);
         }
         return AcceptEmptyCompound(exp, cframe, env, globals); 
      }
      /// <summary>
      /// Compares exp element by element with equalp against the bound S, from its start up to its
      /// end, then requires exp to be used up. With S=(a b), (a b) matches, while (a) runs out and
      /// (a b c) leaves (c), so both fail. A non-segment value in S raises an exception.
      /// </summary>
      public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
         Compound end = null, start = null;
         Sexp bound = cframe.getBinding(SymbolCatalog.S).firstValue();
         if (bound is SegmentAtom) {
            SegmentAtom segment = (SegmentAtom) bound;
            end = segment.getEnd();
            start = segment.getStart();
         }
         else {
            throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
         }

         while (start != end) {
            if (exp != Compound.nil) {
               if (!exp.car.equalp(start.car)) {
                  return KStream.theEmptyStream;
               }
            } else {
               return KStream.theEmptyStream;
            }
            start = start.cdr;
            exp = exp.cdr;
         }
         return AcceptEmptyRemainder(exp, cframe, env, globals);
      }
      public Flowable AcceptEmptyRemainder(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return cframe;
         } else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable AcceptEmptyCompound(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp == Compound.nil) {
            return cframe;
         } else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// First argument of case 0: it must be an Epair form, and BindTwoElements binds its two
      /// operands to SymbName and T.
      /// </summary>
      public Flowable MatchFunctorSingle(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.Epair)) != null) {
            return BindTwoElements(((Compound)exp).cdr, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable BindTwoElements(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbName, exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(SymbolCatalog.T, exp.car));
            exp = exp.cdr;
            return cframe;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Body for case 0. Defines GetMsgs twice in env, as closure 1 and then closure 2, sets
      /// ChangedElements to the Elems segment, sets Msgs from a Segment call with no arguments, and
      /// records SymbName as CurrentPmeName. It then may rewrite ChangedElements and rebuilds the
      /// matched list.
      /// </summary>
      public Flowable DefineMatchProcedures(Environment env, Globals globals) {
         ((Sexp)env.defineVariable(SymbolCatalog.GetMsgs, new MatchClosure(1, env, globals))).forceAllSolutions();
         ((Sexp)env.defineVariable(SymbolCatalog.GetMsgs, new MatchClosure(2, env, globals))).forceAllSolutions();
         ((Sexp)env.defineVariable(SymbolCatalog.ChangedElements, env.lookupVariable(SymbolCatalog.Elems))).forceAllSolutions();
         ((Sexp)env.defineVariable(SymbolCatalog.Msgs, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
         // Each step's result is forced with forceAllSolutions before the next step runs, so these
         // environment changes happen in this order.
         env.setVariable(SymbolCatalog.CurrentPmeName, env.lookupVariable(SymbolCatalog.SymbName)).forceAllSolutions();
         Flowable condition;
         // condition is FALSE when IsEmptySegment returns anything but FALSE for ChangedElements,
         // so DefineSegmentProcedures runs only when that test returns FALSE.
         if (env.lookupVariable(SymbolCatalog.IsEmptySegment).apply(env.lookupVariable(SymbolCatalog.ChangedElements).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE) {
            Flowable falseValue = Globals.FALSE;
            condition = falseValue;
         }
         else condition = Globals.TRUE;
         (condition.getHead() == Globals.FALSE ? Globals.TRUE : DefineSegmentProcedures(env, globals)).forceAllSolutions();
         // Rebuilds the list through Segment: Prev, then Msgs, then a new AmpTypeDecl form of
         // IsRenames, IsAccess, SymbName, S1 and ChangedElements, then Rest. Segment variables are
         // spliced in with crossAppend, while SymbName and the new form are each added with
         // crossCons.
         return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Prev).crossAppend(env.lookupVariable(SymbolCatalog.Msgs).crossAppend(env.lookupVariable(SymbolCatalog.AmpTypeDecl).apply(env.lookupVariable(SymbolCatalog.IsRenames).crossAppend(env.lookupVariable(SymbolCatalog.IsAccess).crossAppend(env.lookupVariable(SymbolCatalog.SymbName).crossCons(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.ChangedElements).crossAppend(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil)))), null, globals);
      }
      /// <summary>
      /// Rewrites ChangedElements between paired setup and teardown steps. NewVarDecls is saved
      /// into TmpNewVarDecls and reset from a Segment call, and AddSymbol gets SymbName joined to
      /// CaretSymbol by StringAppend. At the end NewVarDecls is restored and RemoveSymbol gets the
      /// same string; its result is returned. An exception in between skips both the restore and
      /// the removal.
      /// </summary>
      public Flowable DefineSegmentProcedures(Environment env, Globals globals) {
         ((Sexp)env.defineVariable(SymbolCatalog.TmpNewVarDecls, env.lookupVariable(SymbolCatalog.NewVarDecls))).forceAllSolutions();
         env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.lookupVariable(SymbolCatalog.AddSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Sexp)ComAtomTable.CaretSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
         ((Sexp)env.defineVariable(SymbolCatalog.SubBodyVars, env.lookupVariable(SymbolCatalog.FrameOf).apply(env.lookupVariable(SymbolCatalog.SymbolWord).crossCons(Compound.nil), null, globals))).forceAllSolutions();
         // ChangedElements goes through three steps in order: ExpandSegmentBinding wraps it as an
         // AmpSeq form, CorrectAst takes it with SubBodyVars, and MatchSegmentTail reduces the
         // result.
         env.setVariable(SymbolCatalog.ChangedElements, ExpandSegmentBinding(env, globals)).forceAllSolutions();
         env.setVariable(SymbolCatalog.ChangedElements, env.lookupVariable(SymbolCatalog.CorrectAst).apply(env.lookupVariable(SymbolCatalog.ChangedElements).crossCons(env.lookupVariable(SymbolCatalog.SubBodyVars).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
         env.setVariable(SymbolCatalog.ChangedElements, MatchSegmentTail(env, globals)).forceAllSolutions();
         env.setVariable(SymbolCatalog.SymbDeclsToIgnore, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals)).forceAllSolutions();
         env.setVariable(SymbolCatalog.NewVarDecls, env.lookupVariable(SymbolCatalog.TmpNewVarDecls)).forceAllSolutions();
         return env.lookupVariable(SymbolCatalog.RemoveSymbol).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.SymbName).crossCons(((Sexp)ComAtomTable.CaretSymbol).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
      }
      /// <summary>
      /// When the head of ChangedElements is an AmpSeq form, its operands become Dims and
      /// DefineAndCallMatch computes the new value; otherwise ChangedElements is returned
      /// unchanged. The else branch adjoins an empty frame, which binds nothing.
      /// </summary>
      public Flowable MatchSegmentTail(Environment env, Globals globals) {
         Sexp head = env.lookupVariable(SymbolCatalog.ChangedElements).getHead();
         Flowable match = null;
         Frame frame = PairFrame.nil;
         if ((match = MatchDirectiveExpression(head, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)match.getHead());
            return DefineAndCallMatch(env, globals);
         }
         else {
            match = PairFrame.nil;
            env = env.adjoin((Frame)match.getHead());
            return env.lookupVariable(SymbolCatalog.ChangedElements);
         }
      }
      /// <summary>
      /// Sets Msgs to GetMsgs called on Dims, then returns SegmentMinus of Dims and Msgs.
      /// </summary>
      public Flowable DefineAndCallMatch(Environment env, Globals globals) {
         env.setVariable(SymbolCatalog.Msgs, env.lookupVariable(SymbolCatalog.GetMsgs).apply(env.lookupVariable(SymbolCatalog.Dims).crossCons(Compound.nil), null, globals)).forceAllSolutions();
         return env.lookupVariable(SymbolCatalog.SegmentMinus).apply(env.lookupVariable(SymbolCatalog.Dims).crossCons(env.lookupVariable(SymbolCatalog.Msgs).crossCons(Compound.nil)), null, globals);
      }
      /// <summary>
      /// Recognises a form headed by AmpSeq and binds Dims to all of its operands.
      /// </summary>
      public Flowable MatchDirectiveExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpSeq)) != null) {
            return MatchDirectiveBody(((Compound)exp).cdr, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchDirectiveBody(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindDirectiveSegment(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds Dims to the whole operand list as a segment; iseg is not used, and this never fails.
      /// </summary>
      public Flowable BindDirectiveSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(SymbolCatalog.Dims, new SegmentAtom(exp, Compound.nil)));
      }
      /// <summary>
      /// When the head of ChangedElements is a SegmentAtom, returns AmpSeq applied to its elements;
      /// otherwise returns ChangedElements unchanged.
      /// </summary>
      public Flowable ExpandSegmentBinding(Environment env, Globals globals) {
         Sexp head = env.lookupVariable(SymbolCatalog.ChangedElements).getHead();
         Flowable match = null;
         Frame frame = PairFrame.nil;
         if ((match = MatchSegmentValue(head, frame, env, globals)) != KStream.theEmptyStream) {
            env = env.adjoin((Frame)match.getHead());
            return env.lookupVariable(SymbolCatalog.AmpSeq).apply(env.lookupVariable(SymbolCatalog.S).crossAppend(Compound.nil), null, globals);
         }
         else {
            match = PairFrame.nil;
            env = env.adjoin((Frame)match.getHead());
            return env.lookupVariable(SymbolCatalog.ChangedElements);
         }
      }
      /// <summary>
      /// Only a SegmentAtom matches; BindSegmentValue binds S to all of its elements and never
      /// fails.
      /// </summary>
      public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if (exp is SegmentAtom) {
            return BindSegmentValueFrom(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable BindSegmentValueFrom(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindSegmentValue(exp, exp, cframe, env, globals);
      }
      public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
      }
      /// <summary>
      /// Pattern for case 2: exactly one argument, which must be a SegmentAtom. Its list is split
      /// into S, one element and T, where that element must not be an AmpRemTyper form.
      /// </summary>
      public Flowable MatchEntryExpression(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchEntrySegment(exp.car, frame, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchEntrySegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if (exp is SegmentAtom) {
            return MatchEntryBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchEntryBody(Compound exp, Frame cframe, Environment env, Globals globals) {
         return MatchEntryLoop(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Tries each position from the left, with S holding the elements before it. Example: for (a
      /// b) with neither element an AmpRemTyper form, the first solution is S=() and T=(b). Label 0
      /// then gives S=(a) and T=().
      /// </summary>
      public Flowable MatchEntryLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         Frame startFrame = cframe;
         Flowable result = null;
         SegmentAtom segment = new SegmentAtom(iseg, exp); 
         cframe = cframe.addBinding(new Binding(SymbolCatalog.S, segment));
         while (exp != Compound.nil) {
            if ((result = MatchEntryRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
               return result.interleave(new GenericPromise(this, 0, new Object[] {exp, iseg, startFrame, env, globals}));
            }
            exp = exp.cdr;
            segment.setEnd(exp);
         }
         // With exp nil there is no element to leave out, so this gives the empty stream.
         return MatchEntryRest(exp, cframe, env, globals); 
      }
      /// <summary>
      /// Succeeds when the element at this position is not an AmpRemTyper form. That element is
      /// skipped, and T is bound to the elements after it. The frame from MatchEntryFunctor is not
      /// kept.
      /// </summary>
      public Flowable MatchEntryRest(Compound exp, Frame cframe, Environment env, Globals globals) {
         if (exp != Compound.nil) {
            if (MatchEntryFunctor(exp.car, cframe, env, globals) != KStream.theEmptyStream) {
               return KStream.theEmptyStream;
            }
            exp = exp.cdr;
         }
         else {
            return KStream.theEmptyStream;
         }
         return BindSecondSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindSecondSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(SymbolCatalog.T, new SegmentAtom(exp, Compound.nil)));
      }
      /// <summary>
      /// Recognises an AmpRemTyper form and binds R to its operands; MatchEntryRest only tests
      /// whether this fails.
      /// </summary>
      public Flowable MatchEntryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
         if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.AmpRemTyper)) != null) {
            return MatchEntryTail(((Compound)exp).cdr, cframe, env, globals);
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      public Flowable MatchEntryTail(Compound exp, Frame cframe, Environment env, Globals globals) {
         return BindEntryTail(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds R to all of the form's operands; this never fails.
      /// </summary>
      public Flowable BindEntryTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
         return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, new SegmentAtom(exp, Compound.nil)));
      }
      /// <summary>
      /// Body for case 2: calls Segment on the elements of S followed by those of T, which is the
      /// list without the chosen element, then calls GetMsgs with that result as its single
      /// argument.
      /// </summary>
      public Flowable ApplyEntryPattern(Environment env, Globals globals) {
         return env.lookupVariable(SymbolCatalog.GetMsgs).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.S).crossAppend(env.lookupVariable(SymbolCatalog.T).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
      }
      /// <summary>
      /// Pattern for case 1: exactly one argument, bound to X.
      /// </summary>
      public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
         Frame frame = PairFrame.nil;
         if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            frame = frame.addBinding(new Binding(SymbolCatalog.X, exp.car));
            return frame;
         }
         else {
            return KStream.theEmptyStream;
         }
      }
      /// <summary>
      /// Body for case 1: returns the argument unchanged.
      /// </summary>
      public Flowable ReturnBoundArgument(Environment env, Globals globals) {
         return env.lookupVariable(SymbolCatalog.X);
      }
      /// <summary>
      /// Dispatches continuations for the GenericInternalFunction and GenericPromise objects
      /// created above. label picks the step, and state holds the values captured when it was
      /// created. For flatmap labels, arg is the frame or value produced by the previous step.
      /// Promise labels 0, 2, 7 and 12 ignore arg and resume their segment loop at the element
      /// after the stored position, using the stored frame.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg) {
         Flowable result = null;
         switch (label) {
            case 16:
               // InternalFunction.addjoinresult holds this closure's env extended with the frame
               // just before the body reads it, as apply does for a single solution.
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = ReturnMatchedValue(InternalFunction.addjoinresult, (Globals)state[0]);
               break;
            case 15:
               result = AcceptSingleBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
               break;
            case 14:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = DefineMatchProcedures(InternalFunction.addjoinresult, (Globals)state[0]);
               break;
            case 13:
               result = MatchSingleElement((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
               break;
            case 12:
               result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
               break;
            case 11:
               result = MatchSegmentAll((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
               break;
            case 10:
               result = MatchSegmentRecursive((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
               break;
            case 9:
               result = MatchSegmentWithDepth((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
               break;
            case 8:
               result = MatchSegmentOpen((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
               break;
            case 7:
               result = MatchSegmentInterleave(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
               break;
            case 6:
               result = MatchSegmentFlat((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
               break;
            // Keeps the captured frame for each condition value other than FALSE, and drops it for
            // FALSE.
            case 5:
               if (arg != Globals.FALSE) {
                  result = (Flowable)state[0];
               }
               else {
                  return KStream.theEmptyStream;
               }
               break;
            case 4:
               result = ReduceConditionTrue(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 3:
               result = ReduceConditionFalse(arg, (Environment)state[0], (Globals)state[1]);
               break;
            case 2:
               result = MatchSegmentBound(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
               break;
            case 1:
               InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
               result = ApplyEntryPattern(InternalFunction.addjoinresult, (Globals)state[0]);
               break;
            case 0:
               result = MatchEntryLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
               break;
         }
         return result;
      }
      /// <summary>
      /// Rebuilds the same pattern in a new environment; globals is passed as null, which the
      /// constructor does not use.
      /// </summary>
      public override ClosureAtom getcopy(Environment env) {
         return new MatchClosure(closureid, env, null);
      }
   }
}
