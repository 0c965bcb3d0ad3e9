/*
 * Implements a closure whose apply picks one of four pattern clauses by closureid, matches the
 * argument list against that clause's pattern, and runs the clause body in the closure's
 * environment extended with the resulting bindings. Each Match method returns either a Frame of
 * bindings or KStream.theEmptyStream to signal failure, and apply tells the two apart by comparing
 * with that empty stream. The Check methods reuse the same kind of matcher only as predicates,
 * turning match or failure into Globals.TRUE or Globals.FALSE for MatchAlternatives. When a clause
 * fails, apply returns the empty stream for CallXOperator, returns exp itself when it is a
 * SymbolAtom, and otherwise throws OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace TyperCorrector
{
  /// <summary>
  /// The attribute lets instances, together with their closureid, take part in .NET serialization.
  /// </summary>
  [Serializable]
  public class PatternMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {   public Flowable MatchPairWithEmptyTail(Compound exp, Environment env, Globals globals)
      {   Frame frame = PairFrame.nil;
          // Pattern for clause 3 needs exactly two arguments, the second an empty segment. The
          // length is checked first so the later car and cdr reads stay inside the list; for
          // example (x <empty segment>) gives a frame binding ResTypes to x, while (x) or (x y z)
          // fail here.
          if ( exp.Length() != 2 )
          {   return KStream.theEmptyStream;
          }
          // The binding is added before the second argument is checked; if that check fails the
          // frame is dropped and only the empty stream is returned.
          frame = frame.addBinding(new Binding(SymbolCatalog.ResTypes, (Flowable)exp.car));
          exp = exp.cdr;
          // Fails unless the second argument is a SegmentAtom whose isEmpty is true; any other
          // value, including a non-empty segment, rejects the clause.
          if ( !(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()) )
          {   return KStream.theEmptyStream;
          }
          // On success the Frame itself is the result; apply distinguishes it from failure only by
          // comparing with KStream.theEmptyStream.
          return frame;
      }
      /// <summary>
      /// Body of clause 3 applies the function bound to SegmentFirst to a one-element argument
      /// list, built by consing the ResTypes value onto the empty list, with null as the call's
      /// expression.
      /// </summary>
      public Flowable ApplyToEmptyList(Environment env, Globals globals)
      {   return env.lookupVariable(SymbolCatalog.SegmentFirst).apply(
              env.lookupVariable(SymbolCatalog.ResTypes).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
      }
      /// <summary>
      /// Pattern for clause 2 binds the first argument to TypePrio and requires exactly one more
      /// argument, which must be a non-empty segment. For example (t &lt;segment a b c&gt;) yields
      /// TypePrio = t, E = a and R = a segment holding (b c).
      /// </summary>
      public Flowable MatchHeadAndRest(Compound exp, Environment env, Globals globals)
      {   Frame frame = PairFrame.nil;
          // An empty argument list cannot supply TypePrio, so it fails before car is read.
          if ( exp == Compound.nil )
          {   return KStream.theEmptyStream;
          }
          frame = frame.addBinding(new Binding(SymbolCatalog.TypePrio, (Flowable)exp.car));
          exp = exp.cdr;
          // Exactly one element must follow the first: (t) fails because the rest is empty, and (t
          // s x) fails because something follows s.
          if ( exp == Compound.nil || exp.cdr != Compound.nil )
          {   return KStream.theEmptyStream;
          }
          // The frame built so far is passed on, so the segment's bindings extend it rather than
          // start a fresh frame.
          return MatchSegmentValue(exp.car, frame, env, globals);
      }
      /// <summary>
      /// Only a SegmentAtom can match here; any other value ends the match with the empty stream,
      /// and a segment's contents go on as a plain list.
      /// </summary>
      public Flowable MatchSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( exp is SegmentAtom )
          {   return MatchSegmentItems(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      /// <summary>
      /// An empty segment fails, so clause 2 needs at least one element in it; the first element
      /// becomes E.
      /// </summary>
      public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
      {   if ( exp == Compound.nil )
          {   return KStream.theEmptyStream;
          }
          cframe = cframe.addBinding(new Binding(SymbolCatalog.E, (Flowable)exp.car));
          exp = exp.cdr;
          // The tail is passed twice, as exp and as iseg; BindSegment binds from exp, so R holds
          // everything after E, which is an empty segment when the original segment had one
          // element.
          return BindSegment(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Cannot fail: wraps the remaining list in a new SegmentAtom, with the empty list as its
      /// second argument, and binds it to R in the given frame.
      /// </summary>
      public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.R, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// Body of clause 2 tests pairs in order, each requiring the heads of TypePrio and E to pass
      /// the same functor check (KeywordClass, KeywordType, KeywordInstance, KeywordArray, then
      /// KeywordString); the first pair that passes returns E. Because of &amp;&amp;, the check on
      /// E is skipped whenever the check on TypePrio fails.
      /// </summary>
      public Flowable MatchAlternatives(Environment env, Globals globals)
      {   if ( CheckHeadAgainstFirstSymbol(env, globals).getHead() != Globals.FALSE
              && CheckSecondArgument(env, globals).getHead() != Globals.FALSE )
          {   return env.lookupVariable(SymbolCatalog.E);
          }
          // Second pair: both heads must pass the KeywordType functor check.
          if ( CheckFirstArgumentAgainstTwo(env, globals).getHead() != Globals.FALSE
              && CheckThirdArgument(env, globals).getHead() != Globals.FALSE )
          {   return env.lookupVariable(SymbolCatalog.E);
          }
          // Third pair uses KeywordInstance.
          if ( CheckFourthArgument(env, globals).getHead() != Globals.FALSE
              && CheckFifthArgument(env, globals).getHead() != Globals.FALSE )
          {   return env.lookupVariable(SymbolCatalog.E);
          }
          // Fourth pair uses KeywordArray.
          if ( CheckSixthArgument(env, globals).getHead() != Globals.FALSE
              && CheckSeventhArgument(env, globals).getHead() != Globals.FALSE )
          {   return env.lookupVariable(SymbolCatalog.E);
          }
          // Fifth pair uses KeywordString.
          if ( CheckEighthArgument(env, globals).getHead() != Globals.FALSE
              && CheckNinthArgument(env, globals).getHead() != Globals.FALSE )
          {   return env.lookupVariable(SymbolCatalog.E);
          }
          // When no keyword pair matched, applies the function bound to IsEqual to the two-element
          // list (TypePrio E); any result whose head is not Globals.FALSE makes TypePrio the
          // answer.
          if ( env.lookupVariable(SymbolCatalog.IsEqual).apply(
              env.lookupVariable(SymbolCatalog.TypePrio).crossCons(env.lookupVariable(SymbolCatalog.E).crossCons((Flowable)Compound.nil)),
              (Flowable)null, globals).getHead() != Globals.FALSE )
          {   return env.lookupVariable(SymbolCatalog.TypePrio);
          }
          // Otherwise hands (TypePrio R) to the function bound to SeekElem, so the search goes on
          // over the rest of the segment; its result is returned as it is.
          return env.lookupVariable(SymbolCatalog.SeekElem).apply(
              env.lookupVariable(SymbolCatalog.TypePrio).crossCons(env.lookupVariable(SymbolCatalog.R).crossCons((Flowable)Compound.nil)),
              (Flowable)null, globals);
      }
      /// <summary>
      /// Runs the KeywordClass matcher on the head of TypePrio with a fresh empty frame and maps
      /// the empty stream to Globals.FALSE and anything else to Globals.TRUE. The frame it builds,
      /// binding S, is only tested and never reaches the caller's environment.
      /// </summary>
      public Flowable CheckHeadAgainstFirstSymbol(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.TypePrio).getHead();
          if ( MatchFunctorWithSymbolOne(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      /// <summary>
      /// wfeFunctorCheckExpression is given the expression and KeywordClass; a null result means no
      /// match, and a non-null result replaces exp, is cast to Compound, and its cdr is bound as a
      /// segment.
      /// </summary>
      public Flowable MatchFunctorWithSymbolOne(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordClass)) != null )
          {   return MatchRestOfFunctorOne(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      /// <summary>
      /// Adds no further constraint, so any remaining list, including the empty one, is accepted.
      /// </summary>
      public Flowable MatchRestOfFunctorOne(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindRestSegmentOne(exp, exp, cframe, env, globals);
      }
      /// <summary>
      /// Binds S to the remaining list wrapped as a segment; this step cannot fail.
      /// </summary>
      public Flowable BindRestSegmentOne(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// Same test as CheckHeadAgainstFirstSymbol but on the head of E, completing the KeywordClass
      /// pair.
      /// </summary>
      public Flowable CheckSecondArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.E).getHead();
          if ( MatchSecondArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      /// <summary>
      /// Same shape as MatchFunctorWithSymbolOne, again checking KeywordClass.
      /// </summary>
      public Flowable MatchSecondArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordClass)) != null )
          {   return MatchSecondArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchSecondArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindSecondArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindSecondArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordType check on the head of TypePrio, paired with CheckThirdArgument on E.
      /// </summary>
      public Flowable CheckFirstArgumentAgainstTwo(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.TypePrio).getHead();
          if ( MatchFirstArgumentFunctorTwo(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      /// <summary>
      /// Only the keyword differs from the KeywordClass matcher; a non-null functor check leads to
      /// binding S.
      /// </summary>
      public Flowable MatchFirstArgumentFunctorTwo(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordType)) != null )
          {   return MatchFirstArgumentRestTwo(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchFirstArgumentRestTwo(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindFirstArgumentSegmentTwo(exp, exp, cframe, env, globals);
      }
      public Flowable BindFirstArgumentSegmentTwo(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordType check on the head of E.
      /// </summary>
      public Flowable CheckThirdArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.E).getHead();
          if ( MatchThirdArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchThirdArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordType)) != null )
          {   return MatchThirdArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchThirdArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindThirdArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindThirdArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      public Flowable CheckFourthArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.TypePrio).getHead();
          if ( MatchFourthArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchFourthArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordInstance)) != null )
          {   return MatchFourthArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchFourthArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindFourthArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindFourthArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.I, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordInstance check on the head of E.
      /// </summary>
      public Flowable CheckFifthArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.E).getHead();
          if ( MatchFifthArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchFifthArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordInstance)) != null )
          {   return MatchFifthArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchFifthArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindFifthArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindFifthArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.I, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordArray check on the head of TypePrio; its matcher binds Et.
      /// </summary>
      public Flowable CheckSixthArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.TypePrio).getHead();
          if ( MatchSixthArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchSixthArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordArray)) != null )
          {   return MatchSixthArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchSixthArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindSixthArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindSixthArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.Et, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordArray check on the head of E.
      /// </summary>
      public Flowable CheckSeventhArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.E).getHead();
          if ( MatchSeventhArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchSeventhArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordArray)) != null )
          {   return MatchSeventhArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchSeventhArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindSeventhArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindSeventhArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.Et, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordString check on the head of TypePrio, binding S again.
      /// </summary>
      public Flowable CheckEighthArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.TypePrio).getHead();
          if ( MatchEighthArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchEighthArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordString)) != null )
          {   return MatchEighthArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchEighthArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindEighthArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindEighthArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// KeywordString check on the head of E, the last of the predicates MatchAlternatives
      /// consults before IsEqual.
      /// </summary>
      public Flowable CheckNinthArgument(Environment env, Globals globals)
      {   Sexp head = env.lookupVariable(SymbolCatalog.E).getHead();
          if ( MatchNinthArgumentFunctor(head, PairFrame.nil, env, globals) == KStream.theEmptyStream )
          {   return Globals.FALSE;
          }
          return Globals.TRUE;
      }
      public Flowable MatchNinthArgumentFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
      {   if ( (exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.KeywordString)) != null )
          {   return MatchNinthArgumentRest(((Compound)exp).cdr, cframe, env, globals);
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      public Flowable MatchNinthArgumentRest(Compound exp, Frame cframe, Environment env, Globals globals)
      {   return BindNinthArgumentSegment(exp, exp, cframe, env, globals);
      }
      public Flowable BindNinthArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
      {   return cframe.addBinding(new Binding(SymbolCatalog.S, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
      }
      /// <summary>
      /// Pattern for clause 1 has the same shape as MatchPairWithEmptyTail but binds the first
      /// argument to TypePrio instead of ResTypes: (t &lt;empty segment&gt;) matches, while a
      /// second argument that is a non-empty segment or not a segment fails.
      /// </summary>
      public Flowable MatchPairWithEmptySegment(Compound exp, Environment env, Globals globals)
      {   Frame frame = PairFrame.nil;
          if ( exp.Length() != 2 )
          {   return KStream.theEmptyStream;
          }
          frame = frame.addBinding(new Binding(SymbolCatalog.TypePrio, (Flowable)exp.car));
          exp = exp.cdr;
          if ( !(exp.car is SegmentAtom && ((SegmentAtom)exp.car).isEmpty()) )
          {   return KStream.theEmptyStream;
          }
          return frame;
      }
      /// <summary>
      /// Body of clause 1 ignores its bindings and returns the empty list.
      /// </summary>
      public Flowable ReturnNilList(Environment env, Globals globals)
      {   return Compound.nil;
      }
      /// <summary>
      /// Pattern for clause 0 takes exactly one argument, bound to S: an empty list fails the first
      /// test and (a b) fails because its cdr is not empty.
      /// </summary>
      public Flowable MatchSingleTail(Compound exp, Environment env, Globals globals)
      {   Frame frame = PairFrame.nil;
          if ( exp != Compound.nil && exp.cdr == Compound.nil )
          {   frame = frame.addBinding(new Binding(SymbolCatalog.S, (Flowable)exp.car));
              return frame;
          }
          else
          {   return KStream.theEmptyStream;
          }
      }
      /// <summary>
      /// Body of clause 0 applies the function bound to CategoryConflict to the two-element list (S
      /// ()), built by consing S onto a list that holds the empty list.
      /// </summary>
      public Flowable ApplyToNil(Environment env, Globals globals)
      {   return env.lookupVariable(SymbolCatalog.CategoryConflict).apply(
              env.lookupVariable(SymbolCatalog.S).crossCons(((Sexp)Compound.nil).crossCons((Flowable)Compound.nil)),
              (Flowable)null, globals);
      }
      /// <summary>
      /// Reached through GenericInternalFunction from the flatmap in clause 2. For label 0 it
      /// extends the closure's environment with the frame at the head of arg, stores that
      /// environment in the static InternalFunction.addjoinresult, and runs MatchAlternatives in
      /// it; any other label returns null.
      /// </summary>
      public override Flowable call(int label, object[] state, Sexp arg)
      {   Flowable result = null;
          if ( label == 0 )
          {   InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
              // state[0] must hold the Globals that apply packed before the flatmap.
              result = MatchAlternatives(InternalFunction.addjoinresult, (Globals)state[0]);
          }
          return result;
      }
      /// <summary>
      /// Selects the clause apply runs; only 0 to 3 are handled, and for any other value bindings
      /// and result stay null, so apply returns null.
      /// </summary>
      public int closureid = 0;
      /// <summary>
      /// The globals argument is not stored; only the environment, passed to the base class, and
      /// the clause id are kept.
      /// </summary>
      public PatternMatchClosure(int cid, Environment env, Globals globals):base(env){closureid=cid;}

      /// <summary>
      /// Runs the clause chosen by closureid: its Match method yields bindings, after which the
      /// body runs in env adjoined with the head of those bindings, or yields the empty stream,
      /// which is handled after the switch.
      /// </summary>
      public override Flowable apply(Compound args, Flowable exp, Globals globals)
      {   Flowable result = null;
          Flowable bindings = null;
          switch(closureid)
          {  case 3:
             bindings = MatchPairWithEmptyTail(args, env, globals);
             // The body runs only after a successful match, so the frame cast on the head of the
             // bindings is never applied to the empty stream.
             if (bindings != KStream.theEmptyStream)
             {   result = ApplyToEmptyList(env.adjoin((Frame)bindings.getHead()), globals);
             }
             break;
             case 2:
             bindings = MatchHeadAndRest(args, env, globals);
             if (bindings != KStream.theEmptyStream)
             {   if (exp != SymbolCatalog.CallXOperator)
                 {   result = MatchAlternatives(env.adjoin((Frame)bindings.getHead()), globals);
                 }
                 else
                 {   object[] state = new object[1];
                     // call reads Globals from state[0], so it is packed into the array here
                     // rather than passed as an argument.
                     state[0] = globals;
                     // With CallXOperator as exp the body is not run directly; each frame in the
                     // bindings is flatmapped through call with label 0, so results come back as a
                     // stream.
                     result = bindings.flatmap(new GenericInternalFunction(this, 0, state));
                 }
             }
             break;
             case 1:
             bindings = MatchPairWithEmptySegment(args, env, globals);
             if (bindings != KStream.theEmptyStream)
             {   result = ReturnNilList(env.adjoin((Frame)bindings.getHead()), globals);
             }
             break;
             case 0:
             bindings = MatchSingleTail(args, env, globals);
             if (bindings != KStream.theEmptyStream)
             {   result = ApplyToNil(env.adjoin((Frame)bindings.getHead()), globals);
             }
             break;
          }
          // Fallback for a clause whose pattern failed: a CallXOperator caller gets an empty
          // stream, a SymbolAtom exp is returned unchanged, and any other exp raises
          // OutOfTheLanguageException carrying it.
          if (bindings == KStream.theEmptyStream)
          {   if (exp == SymbolCatalog.CallXOperator)
              {   result = KStream.theEmptyStream;
              }
              else if (exp is SymbolAtom)
              {   result = exp;
              }
              else
              {   throw new OutOfTheLanguageException(exp);
              }
          }
      return result;
      }

        /// <summary>
        /// Builds a new closure with the same clause id over another environment; null is passed
        /// for globals since the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            { return new PatternMatchClosure(closureid, env, null); }
      }
}
