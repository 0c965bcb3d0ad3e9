/*
 * Matches list-shaped s-expressions against a fixed pattern, one method per pattern position. Each
 * method takes the remaining list and the current frame of bindings, and returns either the empty
 * stream for no match or a stream of frames. Fixed positions bind one element (Modifiers, Type,
 * Args, Implements) or need a functor head that WfeHelper checks. Segment variables (EventName,
 * Attributes, HasBody, Handles, HandlesNames, Operand) bind a SegmentAtom whose start stays fixed
 * and whose end setEnd moves forward as items are consumed. Greedy segments consume items while a
 * per-item matcher succeeds; shortest-first segments try the rest after each length and interleave
 * any success with a promise for longer ones, while a segment variable that is already bound must
 * be repeated element by element.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
public partial class PatternClosure: global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Succeeds only on a non-empty list whose first element equalp Literals.z1132027. That element is
/// dropped, and the rest goes to MatchSegmentLoop as both the position and the segment start, so
/// EventName begins right after it. An empty list or any other head yields the empty stream.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLeadingSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(Literals.z1132027)) {
    exp = exp.cdr;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  return MatchSegmentLoop(exp, exp, cframe, env, globals);
}
/// <summary>
/// Binds EventName greedily: MatchHeadItem tests each element, and the first one that fails stops
/// the segment, after which MatchEndOfList decides. Since that check needs the list to be
/// exhausted, the call succeeds only when every remaining element passes. Example: for (a b), both
/// pass, the end moves to (b) and then nil, and the frame has EventName covering (a b). For (a L
/// b), where L equals the literal, the loop stops at (L b) and the result is empty.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable conjuct = null;
  // cframesq starts as the incoming frame and carries the frame produced for one element on to the
  // next. The fall-through paths return cframe, which holds the segment binding.
  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesq = cframe;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
  // The segment is bound before any element is consumed, so the binding is in the frame from the
  // start, and setEnd below advances its end in place.
  cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, segvar));
  while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    if ((conjuct = MatchHeadItem(exp.car, cframesq, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      exp = exp.cdr;
      // A single result lets the loop go on with that frame. Several results cannot be followed
      // inside one loop, so each is passed to internal continuation 21 with the advanced position
      // and the segment start.
      if (conjuct.isSingletonStream()) {
        cframesq = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)conjuct.getHead();
      } else {
        return conjuct.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 21, new object[] { exp, iseg, env, globals }));
      };
    } else {
      // The failing element is not consumed; it stays in the list that MatchEndOfList checks, so
      // the call fails here.
      return MatchEndOfList(exp, cframe, env, globals);
    };
    // The end moves only after a successful item, so the segment always covers exactly the
    // consumed elements.
    segvar.setEnd(exp);
  };
  return MatchEndOfList(exp, cframe, env, globals);
}
/// <summary>
/// Inverts MatchLiteralItem: an element equal to the literal gives the empty stream, and any other
/// element succeeds with the frame unchanged. EventName therefore collects only elements that
/// differ from Literals.z1132027.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (MatchLiteralItem(exp, cframe, env, globals) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  return cframe;
}
/// <summary>
/// Final step after EventName: returns the frame only when nothing is left of the list.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Returns the unchanged frame when the element equalp Literals.z1132027, and the empty stream
/// otherwise.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp.equalp(Literals.z1132027)) {} else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  return cframe;
}
/// <summary>
/// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns non-null for the VbSubDecl
/// functor. The returned value is cast to Compound, and MatchPairThenRest matches its cdr, the
/// elements after the head. A null gives the empty stream.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null) {
    return MatchPairThenRest(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Needs at least three elements: the first is bound to Modifiers, the second to Type, and z1133457
/// matches the third with both bindings in place. Each frame from that match goes to internal
/// continuation 20 with the elements after the third. Zero, one or two elements yield the empty
/// stream. Example: (m t x y) binds m and t, matches x, and passes (y) on.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairThenRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Modifiers, exp.car));
    exp = exp.cdr;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Type, exp.car));
    exp = exp.cdr;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return z1133457(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 20, new object[] { exp.cdr, env, globals }));
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Binds Args to the first element and starts the Attributes segment on the rest; an empty list
/// fails.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleBindingThenRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Args, exp.car));
    exp = exp.cdr;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  return MatchSegmentTail(exp, exp, cframe, env, globals);
}
/// <summary>
/// Greedy Attributes segment: consecutive elements that MatchItem accepts are consumed. The first
/// rejected element, or the end of the list, hands what is left to MatchBindingItem. A rejection is
/// not a failure here, so the segment may be empty, and Implements then takes the very next
/// element.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable conjuct = null;
  // Each element is matched against cframesq, the frame returned for the previous element. An
  // Operand segment bound while matching one attribute list is therefore already bound for the
  // next one, which must repeat it exactly.
  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesq = cframe;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Attributes, segvar));
  while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    if ((conjuct = MatchItem(exp.car, cframesq, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      exp = exp.cdr;
      if (conjuct.isSingletonStream()) {
        cframesq = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)conjuct.getHead();
      } else {
        // Several frames from one element are handed to internal continuation 19, with the
        // position already past that element.
        return conjuct.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[] { exp, iseg, env, globals }));
      };
    } else {
      return MatchBindingItem(exp, cframe, env, globals);
    };
    segvar.setEnd(exp);
  };
  return MatchBindingItem(exp, cframe, env, globals);
}
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return MatchFunctorBody(exp, cframe, env, globals);
}
/// <summary>
/// Binds Implements to the next element, then starts HasBody on the rest. With nothing left it
/// fails, so at least one element must follow the Attributes segment.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Implements, exp.car));
    exp = exp.cdr;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
  return MatchInterleavedSegment(exp, exp, cframe, env, globals);
}
/// <summary>
/// Shortest-first HasBody segment: it starts empty, and at each length MatchRemainder tries the
/// rest. The first success is returned interleaved with promise 18, which gets the position, the
/// segment start and cframesq, the frame without HasBody, so longer segments are produced lazily. A
/// failure extends the segment by one element.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesq = cframe;
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable conjuct = null;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HasBody, segvar));
  while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    if ((conjuct = MatchRemainder(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      return conjuct.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 18, new object[] { exp, iseg, cframesq, env, globals }));
    };
    exp = exp.cdr;
    segvar.setEnd(exp);
  };
  // HasBody now covers the whole list. MatchRemainder accepts the empty rest, because an empty
  // Handles segment passes its end check.
  return MatchRemainder(exp, cframe, env, globals);
}
/// <summary>
/// Matches the list after HasBody as a Handles segment that must reach the end of the list.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainder(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return MatchSegmentFlatmap(exp, exp, cframe, env, globals);
}
/// <summary>
/// Greedy Handles segment: elements that MatchSingleItem accepts are consumed, and the call
/// succeeds only if that reaches the end, since MatchEndCheck rejects leftovers. Example: in (h1 h2
/// z), if h1 and h2 pass and z fails, the check sees (z) and returns empty, and
/// MatchInterleavedSegment then tries a longer HasBody.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFlatmap(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable conjuct = null;
  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesq = cframe;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Handles, segvar));
  while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    // cframesq carries HandlesNames from one Handles element to the next, so later elements are
    // compared against the names bound by the first.
    if ((conjuct = MatchSingleItem(exp.car, cframesq, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      exp = exp.cdr;
      if (conjuct.isSingletonStream()) {
        cframesq = (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)conjuct.getHead();
      } else {
        // Several frames go to internal continuation 17, with the position past the current
        // element.
        return conjuct.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[] { exp, iseg, env, globals }));
      };
    } else {
      return MatchEndCheck(exp, cframe, env, globals);
    };
    segvar.setEnd(exp);
  };
  return MatchEndCheck(exp, cframe, env, globals);
}
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  return MatchSubFunctor(exp, cframe, env, globals);
}
/// <summary>
/// Returns the frame holding Handles only when the list is exhausted.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndCheck(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Accepts only an element that WfeHelper recognises as a HandlesKeyword functor, and passes the
/// elements after its head on.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSubFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.HandlesKeyword)) != null) {
    return MatchOptionalBinding(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Chooses by whether HandlesNames already has a value in the frame. If an earlier Handles element
/// bound it, this one must repeat it exactly; otherwise the names are bound now.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalBinding(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (cframe.getValue(Symbols.HandlesNames) != null) {
    return MatchSegmentContents(exp, cframe, env, globals);
  } else {
    return MatchInterleavedPrefix(exp, exp, cframe, env, globals);
  };
}
/// <summary>
/// Binds HandlesNames and grows the segment one element at a time. MatchEndAfterSegment succeeds
/// only on nil, so each try fails while elements remain, and the final call returns the segment
/// covering the whole list. Example: for (a b), the tries at (a b) and (b) fail, the end moves to
/// nil, and HandlesNames is bound to (a b).
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedPrefix(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesq = cframe;
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable conjuct = null;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.HandlesNames, segvar));
  while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    if ((conjuct = MatchEndAfterSegment(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      return conjuct.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 16, new object[] { exp, iseg, cframesq, env, globals }));
    };
    exp = exp.cdr;
    segvar.setEnd(exp);
  };
  return MatchEndAfterSegment(exp, cframe, env, globals);
}
/// <summary>
/// Compares the input with the HandlesNames segment already in the frame, element by element with
/// equalp, from the segment's start cell to its end cell. A mismatch, or input that runs out first,
/// gives the empty stream. Leftover input fails in MatchEndOfSegment, so the match must be exact.
/// Example: a bound (x y) accepts (x y) but rejects (x), (x z) and (x y z).
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentContents(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fsegend = null;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fptrseg = null;
  object segs = cframe.getBinding(Symbols.HandlesNames).firstValue();
  if (segs is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
    global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segs;
    fsegend = segAtom.getEnd();
    fptrseg = segAtom.getStart();
  } else {
    // A binding that is not a SegmentAtom cannot be walked, so the matcher throws instead of
    // returning the empty stream.
    throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
  };
  // The walk stops when it reaches the stored end cell, compared by reference rather than by
  // content.
  while (fptrseg != fsegend) {
    if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      if (!exp.car.equalp(fptrseg.car)) {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      };
    } else {
      return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    };
    fptrseg = fptrseg.cdr;
    exp = exp.cdr;
  };
  return MatchEndOfSegment(exp, cframe, env, globals);
}
/// <summary>
/// Returns the frame only when the input is exhausted after the repeated segment.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndOfSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Returns the frame only when the input is exhausted, which is why HandlesNames always takes the
/// whole remaining list.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEndAfterSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    return cframe;
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// Accepts only an element that WfeHelper recognises as an AttributeList functor, and passes the
/// elements after its head to MatchFunctorArgs.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AttributeList)) != null) {
    return MatchFunctorArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
  } else {
    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
  };
}
/// <summary>
/// If an earlier attribute list in the same Attributes segment bound Operand, these elements must
/// repeat it; otherwise Operand is bound here as a new segment.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  if (cframe.getValue(Symbols.Operand) != null) {
    return MatchSegmentBoundary(exp, cframe, env, globals);
  } else {
    return MatchInterleavedAlternative(exp, exp, cframe, env, globals);
  };
}
/// <summary>
/// Shortest-first Operand segment, empty at first. After each length, m133466 is tried on the
/// elements that follow. The first success is returned interleaved with promise 15, which receives
/// the position, the segment start and the frame without Operand to produce longer segments later.
/// A failure extends the segment by one element, and the last try uses the empty rest.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInterleavedAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframesq = cframe;
  global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable conjuct = null;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segvar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
  cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Operand, segvar));
  while (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
    if ((conjuct = m133466(exp, cframe, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
      return conjuct.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 15, new object[] { exp, iseg, cframesq, env, globals }));
    };
    exp = exp.cdr;
    segvar.setEnd(exp);
  };
  return m133466(exp, cframe, env, globals);
}
/// <summary>
/// Makes the same exact comparison as MatchSegmentContents, but against the Operand segment. Once
/// the stored elements are matched, the remaining input goes to z1133475 instead of an end-of-list
/// check. Example: with Operand bound to (p), input (p q) matches p and passes (q) on; input (r q)
/// gives the empty stream.
/// </summary>
public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBoundary(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fsegend = null;
  global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fptrseg = null;
  object segs = cframe.getBinding(Symbols.Operand).firstValue();
  if (segs is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
    global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segAtom = (global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segs;
    fsegend = segAtom.getEnd();
    fptrseg = segAtom.getStart();
  } else {
    // As for HandlesNames, a non-segment Operand binding throws rather than failing the match.
    throw new global::System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
  };
  while (fptrseg != fsegend) {
    if (exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
      if (!exp.car.equalp(fptrseg.car)) {
        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      };
    } else {
      return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    };
    fptrseg = fptrseg.cdr;
    exp = exp.cdr;
  };
  return z1133475(exp, cframe, env, globals);
}
}
}
