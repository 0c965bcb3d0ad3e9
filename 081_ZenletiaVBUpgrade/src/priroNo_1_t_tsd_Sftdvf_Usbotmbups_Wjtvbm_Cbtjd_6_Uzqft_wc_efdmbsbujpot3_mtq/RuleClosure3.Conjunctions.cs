/*
 * Evaluates rule-closure logic in two parts: a conditional that reads and updates environment
 * variables through applied closures, and a chain of matcher methods that check an expression's
 * functor and arguments against frames. The matcher path runs EvaluateExpression,
 * EvaluateArguments, EvaluateSingle, EvaluateSequence and then EvaluateConjunctionSegment, and
 * each step returns the empty stream when the shape is wrong. EvaluateConjunctionSegment walks a
 * list of elements, grows a SegmentAtom over the prefix that EvaluateGoal accepts, and hands the
 * rest to EvaluateRemainingGoals. SegmentAtom ends are changed in place after the atom is bound,
 * so a frame holding the atom sees its final span.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
public partial class RuleClosure3 : ClosureAtom {
    /// <summary>
    /// First stores in m82608 the forced result of a nested closure call built from several
    /// variables, so the branch below reads the updated value. If z183081's head is not FALSE,
    /// m82466 gets a two-element list: AssertFact2's result when z183089's head is not FALSE,
    /// otherwise a z183079 call built from m82608 and a cached one-element compound, followed by
    /// z182789 applied to nil. Otherwise m82466 gets a cached list of two nils.
    /// </summary>
    public Flowable EvaluateConditional(Environment env, Globals globals) {
        env.setVariable(SymbolCatalog.m82608, MUtils.the_sexecuting(SymbolCatalog.z182823, env.lookupVariable(SymbolCatalog.z182455)).apply(env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.z182883).crossCons(((Sexp)KnownSymbols.DotSeparator).crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m82608).crossCons(MUtils.the_sexecuting(SymbolCatalog.z182607, env.lookupVariable(SymbolCatalog.z182455)).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
        // The KnownSymbols slots are built on first use and reused by every later call, here and
        // in AssertFact2.
        var j = env.lookupVariable(SymbolCatalog.z183081).getHead() != Globals.FALSE ? env.lookupVariable(SymbolCatalog.m82466).apply((env.lookupVariable(SymbolCatalog.z183089).getHead() != Globals.FALSE ? AssertFact2(env, globals) : env.lookupVariable(SymbolCatalog.z183079).apply(env.lookupVariable(SymbolCatalog.m82322).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(KnownSymbols.CompoundSlot18 ?? (KnownSymbols.CompoundSlot18 = new Compound(KnownSymbols.StringEmptyReference, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).crossCons(env.lookupVariable(SymbolCatalog.z182789).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.m82466).apply(KnownSymbols.CompoundSlot24 ?? (KnownSymbols.CompoundSlot24 = new Compound(Compound.nil, new Compound(Compound.nil, Compound.nil))), null, globals);
        return j;
    }
    /// <summary>
    /// Replaces z183021 with the forced result of ResultKey applied to z183021 appended with a
    /// one-element list that m82322 builds from the ResultName, m82608 and cached empty-string
    /// compounds. The update runs before the returned z183079 call is built.
    /// </summary>
    public Flowable AssertFact2(Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.z183021, env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z183021).crossAppend(env.lookupVariable(SymbolCatalog.m82322).apply(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(KnownSymbols.CompoundSlot23 ?? (KnownSymbols.CompoundSlot23 = new Compound(KnownSymbols.ResultName, Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.m82608).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(KnownSymbols.CompoundSlot18 ?? (KnownSymbols.CompoundSlot18 = new Compound(KnownSymbols.StringEmptyReference, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.z183079).apply(env.lookupVariable(SymbolCatalog.z182789).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals);
    }
    /// <summary>
    /// Calls m83124 on a one-element list holding Net7Marker and inverts the head of the result: a
    /// FALSE head gives TRUE, any other head gives FALSE.
    /// </summary>
    public Flowable Negate(Environment env, Globals globals) {
        var h = env.lookupVariable(SymbolCatalog.m83124).apply(KnownSymbols.CompoundSlot20 ?? (KnownSymbols.CompoundSlot20 = new Compound(KnownSymbols.Net7Marker, Compound.nil)), null, globals).getHead() == Globals.FALSE ? Globals.TRUE : Globals.FALSE;
        return h;
    }
    /// <summary>
    /// Entry to the matcher chain; the expression must carry the ParseKey functor to yield any
    /// frame.
    /// </summary>
    public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return EvaluateArguments(exp, cframe, env, globals);
    }
    public Flowable EvaluateArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // wfeFunctorCheckExpression returns null when the functor does not match; otherwise the
        // result is read as a compound whose cdr holds the arguments.
        if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParseKey))) {
            return EvaluateSingle(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts exactly one argument: (x) passes x on, while () and (x y) yield the empty stream.
    /// </summary>
    public Flowable EvaluateSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil || exp.cdr != Compound.nil) {
            return KStream.theEmptyStream;
        } else {
            return EvaluateSequence(exp.car, cframe, env, globals);
        }
    }
    public Flowable EvaluateSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
        // The sole argument must have functor m82904; its argument list becomes the elements
        // matched as a conjunction.
        if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82904))) {
            return EvaluateConjunction(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The segment starts at the list head, so it begins empty, with start and end both at the full
    /// list.
    /// </summary>
    public Flowable EvaluateConjunction(Compound exp, Frame cframe, Environment env, Globals globals) {
        return EvaluateConjunctionSegment(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Binds z182363 in cframe to a SegmentAtom spanning from iseg to the current position, while
    /// each goal runs against oframe, which lacks that binding. Each element that yields exactly
    /// one frame is absorbed: oframe becomes that frame and the segment end moves past the element.
    /// </summary>
    public Flowable EvaluateConjunctionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        Flowable goalResult = null;
        Frame oframe = cframe;
        SegmentAtom fatom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SymbolCatalog.z182363, fatom));
        while (exp != Compound.nil) {
            // The first element that EvaluateGoal rejects ends the segment; that element and the
            // rest go to EvaluateRemainingGoals with the segment binding in place.
            if (KStream.theEmptyStream == (goalResult = EvaluateGoal(exp.car, oframe, env, globals))) {
                return EvaluateRemainingGoals(exp, cframe, env, globals);
            }
            exp = exp.cdr;
            if (goalResult.isSingletonStream()) {
                oframe = (Frame)goalResult.getHead();
                fatom.setEnd(exp);
                continue;
            }
            // With several solutions, the work continues per frame through internal function 11,
            // which receives the remaining list and the segment start.
            return goalResult.flatmap(new GenericInternalFunction(this, 11, new Object[]{exp, iseg, env, globals}));
        }
        // Reached when every element was absorbed; EvaluateRemainingGoals then receives nil and
        // returns the empty stream.
        return EvaluateRemainingGoals(exp, cframe, env, globals);
    }
    public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
        return EvaluateSegmentPattern(exp, cframe, env, globals);
    }
    /// <summary>
    /// The first remaining element must pass EvaluateUnify. Each resulting frame is passed with the
    /// tail to internal function 10, and an empty list yields the empty stream.
    /// </summary>
    public Flowable EvaluateRemainingGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp != Compound.nil) {
            return EvaluateUnify(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new Object[]{exp.cdr, env, globals}));
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds m82608 to the only element of a one-element list and returns the extended frame as the
    /// single solution; any other length yields the empty stream.
    /// </summary>
    public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil || exp.cdr != Compound.nil) {
            return KStream.theEmptyStream;
        } else {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.m82608, exp.car));
            return cframe;
        }
    }
    /// <summary>
    /// Matches an element with functor m83184 and no arguments; AcceptEmptyTail fails it when any
    /// argument follows.
    /// </summary>
    public Flowable EvaluateUnify(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m83184))) {
            return AcceptEmptyTail(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    public Flowable AcceptEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Elements with functor m82350 are matched by their argument list, and anything else fails.
    /// </summary>
    public Flowable EvaluateSegmentPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
        if (null != (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.m82350))) {
            return DispatchSegmentMatch(((Compound)exp).cdr, cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// A frame that already holds m82346 must repeat the earlier segment exactly; otherwise a new
    /// segment is bound.
    /// </summary>
    public Flowable DispatchSegmentMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (null != cframe.getValue(SymbolCatalog.m82346)) {
            return MatchBoundSegment(exp, cframe, env, globals);
        } else {
            return MatchSegmentVariable(exp, exp, cframe, env, globals);
        }
    }
    /// <summary>
    /// Binds m82346 to a SegmentAtom starting at iseg and moves its end forward one element at a
    /// time. AcceptEmptyPattern succeeds only on nil, so inside the loop each call fails and the
    /// loop runs to the end of the list. For (a b) the end moves past a, then past b, and the final
    /// call returns the frame with m82346 spanning (a b).
    /// </summary>
    public Flowable MatchSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        var oframe = cframe;
        Flowable matched = null;
        SegmentAtom fatom = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(SymbolCatalog.m82346, fatom));
        while (exp != Compound.nil) {
            if (KStream.theEmptyStream != (matched = AcceptEmptyPattern(exp, cframe, env, globals))) {
                return matched.interleave(new GenericPromise(this, 9, new Object[]{exp, iseg, oframe, env, globals}));
            }
            exp = exp.cdr;
            fatom.setEnd(exp);
        }
        return AcceptEmptyPattern(exp, cframe, env, globals);
    }
    /// <summary>
    /// Compares the stored segment with the input element by element using equalp, then requires
    /// the input to be used up. With a bound segment (a b), input (a b) returns the frame, (a b c)
    /// fails in FinishMatch, and (a) fails when the input runs out.
    /// </summary>
    public Flowable MatchBoundSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
        Compound segmentEnd;
        Compound segmentStart;
        var boundValue = cframe.getBinding(SymbolCatalog.m82346).firstValue();
        if (!(boundValue is SegmentAtom)) {
            // A binding that is not a SegmentAtom throws as an error instead of failing the match
            // with the empty stream.
            throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
        }
        var segment = ((SegmentAtom)boundValue);
        segmentEnd = (segment.getEnd());
        segmentStart = (segment.getStart());
        // The walk stops at the segment's end reference, not at nil, so only the segment's own
        // span is compared.
        while (segmentStart != segmentEnd) {
            if (exp == Compound.nil || !(exp.car.equalp(segmentStart.car))) {
                return KStream.theEmptyStream;
            }
            segmentStart = segmentStart.cdr;
            exp = exp.cdr;
        }
        return FinishMatch(exp, cframe, env, globals);
    }
    /// <summary>
    /// Succeeds only when no input remains after the segment.
    /// </summary>
    public Flowable FinishMatch(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Returns the frame as the single solution when nothing remains to match.
    /// </summary>
    public Flowable AcceptEmptyPattern(Compound exp, Frame cframe, Environment env, Globals globals) {
        if (exp == Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
}
}
