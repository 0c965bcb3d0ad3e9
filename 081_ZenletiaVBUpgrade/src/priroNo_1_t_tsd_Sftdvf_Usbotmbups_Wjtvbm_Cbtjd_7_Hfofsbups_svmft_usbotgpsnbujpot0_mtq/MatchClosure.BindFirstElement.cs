/*
 * Matches lists of s-expressions against a fixed pattern and builds an output term from what the
 * match bound. Each method extends a Frame with bindings and returns it as a single answer,
 * returns KStream.theEmptyStream for failure, or returns a lazy stream of answers. Segment
 * variables (Attributes, S1, S2, Rest) are bound to a SegmentAtom whose end moves forward as the
 * scan advances. Later steps are chained through GenericInternalFunction with flatmap, and
 * alternatives through GenericPromise with interleave, so the matching methods call each other
 * only through those objects. ExtendMatchResult filters each match with a check run in an
 * environment extended by the match frame, and BuildRuleQuery reads the bound variables to
 * assemble the result term.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq {

public partial class MatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
/// <summary>
/// Succeeds only for a list of exactly one element: it binds ParentClassName to that element and
/// returns the extended frame as the single answer. Nil, or a list of two or more elements, gives
/// the empty stream. For example, (Foo) binds ParentClassName to Foo, while (Foo Bar) fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if ((exp != Compound.nil) && (exp.cdr == Compound.nil)) {
        cframe = cframe.addBinding(new Binding(SymbolRegistry.ParentClassName, exp.car));
        return cframe;
      } else {
        return KStream.theEmptyStream;
      }
}
/// <summary>
/// Filters one match. The frame in matchresult is adjoined to env so that CheckMatchFailure can
/// read the matched variables. An empty input or an empty check gives the empty stream. A single
/// answer equal to Globals.FALSE rejects the match, and any other single answer keeps matchresult
/// unchanged. A check with several answers goes through flatmap to a continuation that also
/// receives matchresult.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result;
if (matchresult != KStream.theEmptyStream) {

      result = null;
      // The cast needs matchresult to be a Frame; any other non-empty stream makes the cast throw.
      result = CheckMatchFailure(env.adjoin((Frame)matchresult), globals);
      if (result != KStream.theEmptyStream) {
        if (result.isSingletonStream()) {
          // This is a reference comparison with the shared Globals.FALSE object.
          if (result == Globals.FALSE) {
            result = KStream.theEmptyStream;
          } else {
            result = matchresult;
          }
        } else {
          result = result.flatmap(new GenericInternalFunction(this, 28, new object[]{matchresult}));
        }
      } else {
        result = KStream.theEmptyStream;
      }
      return result;
} else {
return KStream.theEmptyStream;
}
}
/// <summary>
/// Applies the function bound to IsString to a one-element argument list holding the value of
/// ClassName, and looks only at the first answer. If that answer is Globals.FALSE, FALSE is
/// returned and ExtendMatchResult rejects the match. Otherwise the current value of GenerateCsharp
/// is returned as the check result.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMatchFailure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.ClassName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.GenerateCsharp);
}
/// <summary>
/// Binds ClassName to exp without testing it and returns the frame as the single answer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      cframe = cframe.addBinding(new Binding(SymbolRegistry.ClassName, exp));
      return cframe;
}
/// <summary>
/// Builds the output term from variables that a successful match left in env. Every symbol looked
/// up here must already be bound, so this method belongs after matching.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 ((Sexp)env.defineVariable(SymbolRegistry.NewVarName,
env.lookupVariable(SymbolRegistry.StringAppend).
apply(env.lookupVariable(SymbolRegistry.VarName).
crossCons(((Sexp)CompoundCache.Separator).
crossCons(env.lookupVariable(SymbolRegistry.ParentClassName).
crossCons(((Sexp)CompoundCache.Separator).
crossCons(env.lookupVariable(SymbolRegistry.MethodName).crossCons(Compound.nil))))),
null, globals))).forceAllSolutions();
// Applies ClassMarker to C1, ClassName, C2, Implements, C3, a VariableListMarker term, a
// MethodMarker term and C4, in that order. crossCons puts one value in front of a list, while
// crossAppend splices a bound sequence such as C1 or V1 into place.
return env.lookupVariable(SymbolRegistry.ClassMarker).apply(env.lookupVariable(SymbolRegistry.C1).
crossAppend(env.lookupVariable(SymbolRegistry.ClassName).
crossCons(env.lookupVariable(SymbolRegistry.C2).
crossAppend(env.lookupVariable(SymbolRegistry.Implements).
crossCons(env.lookupVariable(SymbolRegistry.C3).
crossAppend(env.lookupVariable(SymbolRegistry.VariableListMarker).
apply(env.lookupVariable(SymbolRegistry.V1).
crossAppend(env.lookupVariable(SymbolRegistry.V2).
crossAppend(env.lookupVariable(SymbolRegistry.VariableMarker).
apply(env.lookupVariable(SymbolRegistry.VarMarker).
apply(env.lookupVariable(SymbolRegistry.NewVarName).crossCons(env.lookupVariable(SymbolRegistry.Rest1).crossAppend(Compound.nil)),
null, globals).crossCons(env.lookupVariable(SymbolRegistry.VariableRest).crossAppend(Compound.nil)),
null, globals).crossCons(env.lookupVariable(SymbolRegistry.Rest2).crossAppend(Compound.nil)))),
null, globals).
crossCons(env.lookupVariable(SymbolRegistry.MethodMarker).
apply(env.lookupVariable(SymbolRegistry.Att1).
crossAppend(env.lookupVariable(SymbolRegistry.MethodName).
crossCons(env.lookupVariable(SymbolRegistry.Att2).
crossAppend(env.lookupVariable(SymbolRegistry.InternalImplements).
crossCons(env.lookupVariable(SymbolRegistry.Att3).
crossAppend(env.lookupVariable(SymbolRegistry.Replace).
apply(env.lookupVariable(SymbolRegistry.VarName).crossCons(env.lookupVariable(SymbolRegistry.NewVarName).crossCons(env.lookupVariable(SymbolRegistry.SeqMarker).
apply(env.lookupVariable(SymbolRegistry.S1).crossAppend(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil)),
null, globals).crossCons(Compound.nil))),
null, globals).crossCons(env.lookupVariable(SymbolRegistry.Att4).
crossAppend(Compound.nil))))))),
null, globals).crossCons(env.lookupVariable(SymbolRegistry.C4).crossAppend(Compound.nil)))))))),
null, globals);
}
/// <summary>
/// Starts a whole-list match from the empty frame PairFrame.nil. exp is also the start of the first
/// segment, which begins empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
return MatchSequenceSegments(exp, exp, emptyFrame, env, globals);
}
/// <summary>
/// Matches the Attributes segment. Attributes is bound to a SegmentAtom from iseg to exp, and the
/// rest from exp must then satisfy MatchHeadThenRest. The segment grows by one element each round
/// until the first success. That answer is then interleaved with a promise that resumes the search
/// for longer segments from initialFrame, which lacks this round's binding. For (a b c), the rounds
/// try () with (a b c), then (a) with (b c), then (a b) with (c).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 var initialFrame = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom end = new SegmentAtom(iseg, exp);
 cframe = cframe.addBinding(new Binding(SymbolRegistry.Attributes, end));
while (exp != Compound.nil) {
if ((attempt = this.MatchHeadThenRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return attempt.interleave(new GenericPromise(this, 26, new object[]{exp, iseg, initialFrame, env, globals}));
}
      exp = exp.cdr;
      // setEnd changes the atom already bound in cframe, so the binding lengthens without a new
      // Binding being added.
      end.setEnd(exp);
}
// Here exp is nil, and MatchHeadThenRest fails on nil. So Attributes can never take the whole
// list; at least one element must follow it.
return this.MatchHeadThenRest(exp, cframe, env, globals);
}
/// <summary>
/// The first element goes through BindRemainder, and that result is passed through
/// ResolveMatchResult. Each resulting frame reaches a continuation with the tail, env and globals.
/// An empty list fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadThenRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if (exp != Compound.nil) {
        return this.ResolveMatchResult(this.BindRemainder(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 25, new object[]{exp.cdr, env, globals}));
      } else {
        return KStream.theEmptyStream;
      }
}
/// <summary>
/// Matches the S1 segment from the start of exp, using the caller's frame.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSegmentSequenceSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Uses the same growing-segment search as MatchSequenceSegments, but binds S1 and requires
/// MatchRestSequence to succeed on what follows. The final call on nil fails, so S1 always leaves
/// at least one element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequenceSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 var initialFrame = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom end = new SegmentAtom(iseg, exp);
 cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, end));
while (exp != Compound.nil) {
if ((attempt = this.MatchRestSequence(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return attempt.interleave(new GenericPromise(this, 24, new object[]{exp, iseg, initialFrame, env, globals}));
}
      exp = exp.cdr;
      end.setEnd(exp);
}
return this.MatchRestSequence(exp, cframe, env, globals);
}
/// <summary>
/// An empty list fails. Otherwise the first element goes through MatchSingleExpression, and each
/// frame continues with the tail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if (exp != Compound.nil) {
        return this.MatchSingleExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 23, new object[]{exp.cdr, env, globals}));
      } else {
        return KStream.theEmptyStream;
      }
}
/// <summary>
/// Matches the S2 segment from the start of exp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
return MatchSegmentRestSegments(exp, exp, cframe, env, globals);
}
/// <summary>
/// Grows S2 greedily rather than by search: each element is accepted as long as it does not match
/// the ClassDestructorMarker pattern. The first element that does match makes the whole call fail,
/// because exp is not nil at that point and CheckExhausted then returns empty. If every element
/// passes, S2 spans the whole list and cframe is returned. For example, with (x y) and no
/// destructor terms, S2 becomes (x y).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt;
 var initialFrame = cframe;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom end = new SegmentAtom(iseg, exp);
 cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, end));
while (exp != Compound.nil) {
// Each element is tested against initialFrame, which does not hold the S2 binding.
if ((attempt = this.TestMatchFailure(exp.car, initialFrame, env, globals)) != KStream.theEmptyStream) {
      exp = exp.cdr;
      if (attempt.isSingletonStream()) {
        // A single answer becomes the frame used to test the next element.
        initialFrame = (Frame)attempt.getHead();
      } else {
      // Several answers are handed, with the remaining list, to a continuation through flatmap,
      // and the loop ends here.
      return attempt.flatmap(new GenericInternalFunction(this, 22, new object[]{exp, iseg, env, globals}));
      }
} else {
return this.CheckExhausted(exp, cframe, env, globals);
}
      // exp has already advanced, so this stretches the segment over the element just accepted.
      end.setEnd(exp);
}
return this.CheckExhausted(exp, cframe, env, globals);
}
/// <summary>
/// Works as a negation. If matching exp against the ClassDestructorMarker pattern yields any
/// answer, this fails; otherwise the frame is returned unchanged, so bindings made during the test
/// are dropped.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatchFailure(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 if (this.MatchFunctorArguments(exp, cframe, env, globals) != KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
return cframe;
}
/// <summary>
/// Succeeds with cframe only when the list has been fully consumed.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckExhausted(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 if (exp == Compound.nil) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// WfeHelper checks exp against the ClassDestructorMarker functor. A non-null result is treated as
/// a Compound whose cdr, the argument list, is matched. A null result fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ClassDestructorMarker)) != null) {
        return this.MatchArgumentsWithBindings(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
}
/// <summary>
/// Rest may already be bound earlier in the same match. If it is, the arguments must equal its
/// segment; if not, it is bound here.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsWithBindings(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if (cframe.getValue(SymbolRegistry.Rest) != null) {
        return this.MatchBoundSegment(exp, cframe, env, globals);
      } else {
        return this.MatchSegmentBinding(exp, exp, cframe, env, globals);
      }
}
/// <summary>
/// Binds Rest to a SegmentAtom that grows as exp advances. CheckNilEnd succeeds only on nil, which
/// never holds inside the loop, so the loop runs to the end. The last call then returns cframe with
/// Rest spanning all the arguments: (p q) gives Rest = (p q), and () gives an empty Rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 var initialFrame = cframe; Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt;
 Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom end = new SegmentAtom(iseg, exp);
 cframe = cframe.addBinding(new Binding(SymbolRegistry.Rest, end));
while (exp != Compound.nil) {
if ((attempt = this.CheckNilEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) {
      return attempt.interleave(new GenericPromise(this, 21, new object[]{exp, iseg, initialFrame, env, globals}));
}
      exp = exp.cdr;
      end.setEnd(exp);
}
return this.CheckNilEnd(exp, cframe, env, globals);
}
/// <summary>
/// Compares the arguments one by one with equalp against the segment Rest already holds, walking
/// from its start to its end. It fails if an element differs or the arguments run out first.
/// CheckSegmentEnd then requires that no arguments remain. With Rest = (p q), the list (p q)
/// matches, while (p r) and (p q r) fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null; Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound current = null; Zenletia.Kablok.Runtime.parser.sexpressions.Sexp value = cframe.getBinding(SymbolRegistry.Rest).firstValue();
Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
if (value is SegmentAtom) {
      segment = (SegmentAtom)value;
      segmentEnd = segment.getEnd();
      current = segment.getStart();
    } else {
      // A non-segment value in Rest throws an exception instead of failing the match quietly.
      throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
    }
while (current != segmentEnd) {
if (exp != Compound.nil) {
      if (!exp.car.equalp(current.car)) {
        return KStream.theEmptyStream;
      }
} else {
return KStream.theEmptyStream;
}
      current = current.cdr;
      exp = exp.cdr;
}
return this.CheckSegmentEnd(exp, cframe, env, globals);
}
/// <summary>
/// Succeeds with cframe only if the argument list ended exactly where the bound segment did.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 if (exp == Compound.nil) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Succeeds with cframe only when no elements remain after Rest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNilEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 if (exp == Compound.nil) {
return cframe;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Tries MatchFunctorExpression first. Each frame it yields goes to a continuation that also
/// receives exp, env and globals.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
 Zenletia.Kablok.Runtime.evaluator.streams.Flowable attempt = null;
attempt = this.MatchFunctorExpression(exp, cframe, env, globals);
return attempt.flatmap(new GenericInternalFunction(this, 20, new object[]{exp, env, globals}));
}
/// <summary>
/// Binds TermMethod to exp and returns the frame as the single answer.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolRegistry.TermMethod, exp));
return cframe;
}
/// <summary>
/// Only terms that WfeHelper accepts as MethodMarker functor terms go on, with their argument list
/// matched by MatchExpressionList. Anything else gives the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.MethodMarker)) != null) {
        return this.MatchExpressionList(((Compound)exp).cdr, cframe, env, globals);
      } else {
        return KStream.theEmptyStream;
      }
}
/// <summary>
/// An empty argument list fails, so a MethodMarker term without arguments never matches. Otherwise
/// ExpandMatches handles the first argument, and each frame continues with the remaining arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {


      if (exp != Compound.nil) {
        return this.ExpandMatches(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 19, new object[]{exp.cdr, env, globals}));
      } else {
        return KStream.theEmptyStream;
      }
}
}
}
