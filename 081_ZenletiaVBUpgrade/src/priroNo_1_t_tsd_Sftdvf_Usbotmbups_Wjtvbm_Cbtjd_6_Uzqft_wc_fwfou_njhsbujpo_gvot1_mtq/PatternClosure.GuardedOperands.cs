/*
 * Matches s-expressions against fixed patterns by backtracking over streams. Each method returns
 * either the extended Frame as a one-result stream or KStream.theEmptyStream on failure, so
 * callers test for failure by reference against that empty stream. Segment variables are matched
 * by growing a SegmentAtom one element at a time. The first success is returned interleaved with a
 * GenericPromise that carries the scan position, while GenericInternalFunction continuations chain
 * later steps through flatmap. Bindings are added to the frame, and env.adjoin makes them visible
 * to lookupVariable. The patterns cover splitting a string at a separator, splitting a Seq list
 * around a VbSubDecl form, single guarded operands, and reading Handles with a built fallback.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	public partial class PatternClosure : ClosureAtom
	{
/// <summary>
/// Succeeds only for a list of exactly one element: an empty list, or one with a second element,
/// yields the empty stream; otherwise ArgName is bound to that element.
/// </summary>
public Flowable BindSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
      if (!((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil))))) {
        cframe = cframe.addBinding(new Binding(Symbols.ArgName, exp.car));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable BindFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // The check yields null unless exp is an application of Constructor; on success its argument
      // list, the cdr, must then pass BindGuardedOperand.
      if (((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Constructor))) != ((object)(null))))) {
        return BindGuardedOperand(((Compound)(object)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable BindGuardedOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
      bool condition = (((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil)))));
      if (!condition) {
        // This is a negated match: MatchConstant returning the frame means the element equals
        // EventTypeLiteral, and that case is rejected, so only a single element other than that
        // literal is bound to EventType.
        condition = (((object)(MatchConstant(exp.car, cframe, env, globals))) == ((object)(KStream.theEmptyStream)));
        if (!condition) {
          return KStream.theEmptyStream;
        }
        cframe = cframe.addBinding(new Binding(Symbols.EventType, exp.car));
        return cframe;
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable MatchConstant(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Comparison uses equalp rather than reference; on a match the frame passes through
      // unchanged, since a constant binds nothing.
      if (!(exp.equalp(Literals.EventTypeLiteral))) {
        return KStream.theEmptyStream;
      }
      return cframe;
    }

public Flowable InterleaveDeferred(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // The incoming frame is kept so the promise works from the bindings as they were before
      // EvaluateString extended them.
      Frame m_cframe12 = cframe;

      Flowable m_leftopr13 = null;

      m_leftopr13 = EvaluateString(exp, cframe, env, globals);
      // The promise, tagged 0x25 and carrying exp and the saved frame, supplies further results
      // that interleave merges with those already found.
      return m_leftopr13.interleave(new GenericPromise(this, (0x25), exp,
      m_cframe12,
      env,
      globals
      ));
    }

public Flowable EvaluateForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return FlatMapArguments(exp, cframe, env, globals);
    }

public Flowable FlatMapArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Flowable m_leftopr14 = null;
      // Each value of CompName is handed, with exp, to the internal function tagged 0x24 through
      // flatmap, so all their outputs form one stream.
      m_leftopr14 = LookupAndFlatMap(cframe, env, globals);
      return m_leftopr14.flatmap(new GenericInternalFunction(this, (0x24), exp,
      env,
      globals
      ));
    }

public Flowable EvaluateEnvironment(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return FlatMapLookup(cframe, env, globals);
    }

public Flowable FlatMapLookup(Frame cframe, Environment env, Globals globals) {
      // Adjoining the frame puts its bindings in scope, so EventName resolves against what earlier
      // steps bound.
      env = env.adjoin(cframe);
      Flowable m_leftopr15 = env.lookupVariable(Symbols.EventName);
      return m_leftopr15.flatmap(new GenericInternalFunction(this, (0x23), cframe,
      env,
      globals
      ));
    }

public Flowable BindExpression2(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(Symbols.EventNameItem, exp));
      return cframe;
    }

public Flowable LookupAndFlatMap(Frame cframe, Environment env, Globals globals) {
      env = env.adjoin(cframe);
      Flowable m_leftopr16 = env.lookupVariable(Symbols.CompName);
      return m_leftopr16.flatmap(new GenericInternalFunction(this, (0x22), cframe,
      env,
      globals
      ));
    }

public Flowable BindCurrentForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
      cframe = cframe.addBinding(new Binding(Symbols.CompNameItem, exp));
      return cframe;
    }

public Flowable EvaluateString(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Only a StringAtom can be split; its characters become a list so segment matching can walk
      // them one at a time.
      if (((exp is StringAtom))) {
        return EvaluateCharList(((StringAtom)(object)(exp)).toCharList(), cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable EvaluateCharList(Compound exp, Frame cframe, Environment env, Globals globals) {
      return EvaluateSegment(exp, exp, cframe, env, globals);
    }

public Flowable EvaluateSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame m_cframe17 = cframe;

      Flowable m_lopr18 = null;
      // The segment starts empty, with start and end both at the head, and is bound to
      // CompNameItem once; setEnd below grows the same object, so the bound frame sees the current
      // prefix.
      SegmentAtom m_segment19 = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(Symbols.CompNameItem, m_segment19));
      // For chars (a b S c), where S equals Separator: the prefix () with tail a fails, (a) with
      // tail b fails, and (a b) with tail S succeeds, leaving EventNameItem bound to (c).
      while (((object)(exp)) != ((object)(Compound.nil))) {
        if (!(((object)(m_lopr18 = EvaluateTail(exp, cframe, env, globals))) == ((object)(KStream.
        theEmptyStream
        )))) {
          // At the first split point the match is returned at once; the promise holds the current
          // position, the segment start and the frame from before the binding.
          return m_lopr18.interleave(new GenericPromise(this, (0x21), exp, iseg,
          m_cframe17,
          env,
          globals
          ));
        }
        exp = exp.cdr;
        m_segment19.setEnd(exp);
      }
      // When the list is exhausted the remainder is nil, which EvaluateTail rejects, so the scan
      // then yields the empty stream.
      return EvaluateTail(exp, cframe, env, globals);
    }

public Flowable EvaluateTail(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The separator must sit right at the split point, and it is skipped so it belongs to
      // neither part.
      if (!((((object)(exp)) == ((object)(Compound.nil))) || (!(exp.car.equalp(Literals.Separator))))) {
        exp = exp.cdr;
      }
      else {
        return KStream.theEmptyStream;
      }
      return BindTailSegment(exp, exp, cframe, env, globals);
    }

public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // The segment runs from exp to the end of the list, so the event-name part is everything
      // after the separator.
      return cframe = cframe.addBinding(new Binding(Symbols.EventNameItem, new SegmentAtom(exp, Compound.nil)));
    }

public Flowable EvaluateProgram(Environment env, Globals globals) {
      // The first value of the Handles variable is the candidate to match.
      Sexp m_head15 = env.lookupVariable(Symbols.Handles).getHead();
      Flowable m_secondaryResult16 = null;

      // Matching starts from an empty frame, so only bindings made here are looked up below.
      Frame m_newFrame20 = PairFrame.nil;
      if (!(((object)(m_secondaryResult16 = EvaluateSegmentValue(m_head15, m_newFrame20, env, globals))) == ((object)(KStream.
      theEmptyStream
      )))) {
        // On success the first result frame is adjoined, and TheItems, the arguments of the
        // Handles form, is returned.
        env = env.adjoin((Frame)(object)m_secondaryResult16.getHead());
        return env.lookupVariable(Symbols.TheItems);
      }
      else {
        m_secondaryResult16 = PairFrame.nil;
        env = env.adjoin((Frame)(object)m_secondaryResult16.getHead());
        // Fallback: CompName, the Separator literal and EventName are joined into one list, for
        // example (a b) and (c) give (a b S c); StringKeyword is applied to it, and the result, as
        // a one-element list, is passed to Segment.
        return env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(((Sexp)(Literals.Separator)).crossCons(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);
      }
    }

public Flowable EvaluateSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Only a SegmentAtom has a segment value; anything else fails.
      if (((exp is SegmentAtom))) {
        return EvaluateFirstOperand((exp).segmentValue(), cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable EvaluateFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
      // The segment must hold exactly one element, which must be a HandlesKeyword form.
      if (((((object)(exp)) == ((object)(Compound.nil))) || (((object)(exp.cdr)) != ((object)(Compound.nil)))))
      {
        return KStream.theEmptyStream;
      }
      return EvaluateFunctorArguments(exp.car, cframe, env, globals);
    }

public Flowable EvaluateFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
      if (((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.HandlesKeyword))) != ((object)(null))))) {
        return EvaluateArgumentSegment(((Compound)(object)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable EvaluateArgumentSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindArgumentSegment(exp, exp, cframe, env, globals);
    }

public Flowable BindArgumentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // TheItems is bound to all arguments of the HandlesKeyword form.
      return cframe = cframe.addBinding(new Binding(Symbols.TheItems, new SegmentAtom(exp, Compound.nil)));
    }

public Flowable InterleaveArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
      Frame m_cframe21 = cframe;

      Flowable m_secondaryResult22 = null;

      // Results of MatchFunctorCall are merged with those of the promise tagged 0x20, which keeps
      // exp and the unmodified frame.
      m_secondaryResult22 = MatchFunctorCall(exp, cframe, env, globals);
      return m_secondaryResult22.interleave(new GenericPromise(this, (0x20), exp,
      m_cframe21,
      env,
      globals
      ));
    }

public Flowable EvaluateOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
      return EvaluateOperatorCall(exp, cframe, env, globals);
    }

public Flowable EvaluateOperatorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // Only a Seq application is accepted, and its arguments are split below.
      if (((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Seq))) != ((object)(null))))) {
        return EvaluateOperatorSegment(((Compound)(object)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable EvaluateOperatorSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
      return EvaluateOperatorSegments(exp, exp, cframe, env, globals);
    }

public Flowable EvaluateOperatorSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      Frame m_cframe25 = cframe;

      Flowable m_lopr26 = null;
      // This uses the same scheme as EvaluateSegment with S1 as the prefix: for args (x (VbSubDecl
      // …) y), S1 () with head x fails, and S1 (x) succeeds.
      SegmentAtom m_segment27 = new SegmentAtom(iseg, exp);
      cframe = cframe.addBinding(new Binding(Symbols.S1, m_segment27));
      while (((object)(exp)) != ((object)(Compound.nil))) {
        if (!(((object)(m_lopr26 = EvaluateSequenceRest(exp, cframe, env, globals))) == ((object)(KStream.
        theEmptyStream
        )))) {
          return m_lopr26.interleave(new GenericPromise(this, (0x1f), exp, iseg,
          m_cframe25,
          env,
          globals
          ));
        }
        exp = exp.cdr;
        m_segment27.setEnd(exp);
      }
      return EvaluateSequenceRest(exp, cframe, env, globals);
    }

public Flowable EvaluateSequenceRest(Compound exp, Frame cframe, Environment env, Globals globals) {
      // An empty remainder fails, since a VbSubDecl form must be present at the split point.
      if (!(((object)(exp) == ((object)(Compound.nil))))) {
        Flowable m_leftopr28 = EvaluateSequenceHead(exp.car, cframe, env, globals);
        // Each frame from matching the head is flatmapped with the internal function tagged 0x1e,
        // which receives the elements after the head.
        return m_leftopr28.flatmap(new GenericInternalFunction(this, (0x1e), exp.cdr,
        env,
        globals
        ));
      }
      else {
        return KStream.theEmptyStream;
      }
    }

public Flowable BindSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
      return BindSequenceSegment(exp, exp, cframe, env, globals);
    }

public Flowable BindSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
      // S2 is bound to the whole remaining list, from exp to nil.
      return cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp, Compound.nil)));
    }

public Flowable EvaluateSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
      // The head must be a VbSubDecl form, and its arguments are passed on to MatchTwoThenRest.
      if (((((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl))) != ((object)(null))))) {
        return MatchTwoThenRest(((Compound)(object)(exp)).cdr, cframe, env, globals);
      }
      else {
        return KStream.theEmptyStream;
      }
    }

 } 
}
