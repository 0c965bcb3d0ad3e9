/*
 * Matches s-expression argument lists and returns streams of binding frames. A failed match gives
 * theEmptyStream, and a success gives a Frame returned as the Flowable. There are two chains with
 * the same shape. Each accepts a WfcObject form and takes a greedy run of leading AttributeList
 * forms into an Attributes segment. It binds the next argument to ActiveXFlag and requires the one
 * after it to be a Constructor form whose first argument equals a fixed type-name atom. In the
 * first chain, the first AttributeList form binds X to its arguments, and later forms must repeat
 * them element by element.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures26
{
    public partial class MatchClosure2 : ClosureAtom
    {
        /// <summary>
        /// wfeFunctorCheckExpression returns the form only when its functor is WfcObjectSymbol, and
        /// null otherwise. On a match its argument list (cdr) is matched; any other shape gives the
        /// empty stream.
        /// </summary>
        public Flowable MatchSequence(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // ClosureAtom

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol))!=null) {
                return MatchSequenceTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The argument list is passed as both the position and the segment start, so the
            // Attributes segment begins empty.
            return MatchSequenceSegment(exp, exp, cframe, env, globals);
        }

        public Flowable MatchSequenceSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable stream = null;
            Frame current = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // Attributes is bound before the loop so that, if the very first argument fails as a
            // head, MatchRemainder still sees an empty segment bound.
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, (Flowable)segment));
            while (!(exp == Compound.nil)) {
                // Heads are matched against current, the frame from the last successful head, so
                // an X binding made by the first AttributeList form reaches the later ones.
                if ((stream = MatchSequenceHead(exp.car, current, env, globals))!=KStream.theEmptyStream) {
                    exp=exp.cdr;
                    // A single result lets the loop continue in place. With several results,
                    // flatmap hands each alternative frame on with the advanced position, the
                    // segment start, env and globals, so each branch continues on its own.
                    if (stream.isSingletonStream())
                    {
                        current = (Frame)stream.getHead();
                        cframe = current.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, (Flowable)segment));
                    }
                    else
                    {
                        return stream.flatmap(new GenericInternalFunction(this, 127, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    // The first argument that fails as a head ends the greedy run, and the
                    // Attributes segment covers only the heads matched before it.
                    return MatchRemainder(exp, cframe, env, globals);
                }
                // The segment is one shared object referenced by the binding, so moving its end
                // updates Attributes without a new binding. For (a b c d) where a and b match and
                // c fails, the end goes to (b c d), then (c d), and Attributes covers a and b.
                segment.setEnd(exp);
            }
            // If every argument was a head, exp is nil here and MatchRemainder returns the empty
            // stream, so a match needs at least two arguments after the run.
            return
                                MatchRemainder(exp, cframe, env, globals);
        }

        public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            return MatchOptionalHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ActiveXFlag to the first leftover argument and requires the second to pass
        /// MatchLeadingStep. Arguments after those two go to flatmap with env and globals. With
        /// fewer than two leftovers the result is empty.
        /// </summary>
        public Flowable MatchRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp!=Compound.nil)
            {

                return MatchLeadingStep(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 126, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds Name to the first element and Rest to all that follow; an empty list gives the
        /// empty stream.
        /// </summary>
        public Flowable BindLeadingAndSegment(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.NameSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }


            return BindSegmentRemainder2(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentRemainder2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            // iseg is not read; Rest covers exp through the end of the list, and the extended
            // frame itself is the single result.
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil)));        }

        public Flowable MatchLeadingStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            // Accepts only a Constructor form and matches that form's arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol))!=null) {
                return MatchAfterLiteral(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchAfterLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise
            // The first constructor argument must equal C1TrueDbGridDataColumnTypeName by equalp;
            // no arguments or any other value fails.
            if (exp!=Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.C1TrueDbGridDataColumnTypeName))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }


            return BindSegmentAfterLiteral(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAfterLiteral(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            // S0 gets the constructor arguments after the type name, which may be an empty
            // segment.
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));        }

        public Flowable MatchOptionalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            // The AttributeList functor is required here with no fallback, so any other form fails
            // as a head and ends the greedy run.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol))!=null) {
                return MatchWhenBound(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchWhenBound(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            // Whether X already has a value decides between repeating the bound segment and
            // capturing a new one.
            if (cframe.getValue(WellKnownSymbols.XSymbol)!=null)
            {
                return MatchBoundSegment8(exp, cframe, env, globals);
            }
            else
            {
                return MatchInterleavedSegment2(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// MatchEndOfInput2 succeeds only on the empty list, and inside the loop exp is never nil,
        /// so the loop walks to the end while extending the segment. The final call then returns
        /// cframe with X covering every argument; for (p q) the end moves to (q), then to nil, and
        /// X is [p q].
        /// </summary>
        public Flowable MatchInterleavedSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame original = cframe;
            Flowable stream = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable)segment));

            while (!(exp == Compound.nil)) {
                if ((stream = MatchEndOfInput2(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return stream.interleave(new GenericPromise(this, 125, new object[] { exp, iseg, original, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }
                segment.setEnd(exp);
            }
            return
                MatchEndOfInput2(exp, cframe, env, globals);

        }

        public Flowable MatchBoundSegment8(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Compound end = null;
            Compound start = null;
            Sexp bound = null;

            // X must be bound to a SegmentAtom; any other value raises error #3055 instead of
            // failing the match.
            if ((bound = cframe.getBinding(WellKnownSymbols.XSymbol).firstValue())is SegmentAtom)
            {
                SegmentAtom segment = (SegmentAtom) bound;
                end = segment.getEnd();
                start = segment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The walk stops when start reaches the same list cell as end, comparing one element
            // per step. For X = [p q], the list (p q) passes, (p r) fails on r, and (p) fails
            // because exp runs out first.
            while (!(start == end))
            {
                if (!(exp != Compound.nil && exp.car.equalp(start.car)))
                {
                    return KStream.theEmptyStream;
                }

                start = start.cdr;
                exp = exp.cdr;
            }

            // After all of X is consumed, no arguments may remain, so (p q r) fails against X = [p
            // q].
            return MatchEndIfEmpty(exp, cframe, env, globals);
        }

        /// <summary>
        /// The frame becomes the result only when the argument list is empty; otherwise the result
        /// is the empty stream.
        /// </summary>
        public Flowable MatchEndIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise + RSNegated

            if (exp==Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same empty-list test as MatchEndIfEmpty, used by the capturing path instead of the
        /// repeating one.
        /// </summary>
        public Flowable MatchEndOfInput2(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise + RSNegated

            if (exp==Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Entry for the second chain, which also requires a WfcObject form. It differs from the
        /// first chain in its head matcher, its constructor type name and the tags passed to its
        /// continuations.
        /// </summary>
        public Flowable MatchPlusHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.WfcObjectSymbol))!=null) {
                return MatchPlusTail(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPlusTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            return MatchPlusSegment(exp, exp, cframe, env, globals);
        }

        public Flowable MatchPlusSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable stream = null;
            Frame current = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, (Flowable)segment));
            while (!(exp == Compound.nil)) {
                // Heads are tried with the frame from the previous head. The Attributes binding
                // is added on top of it only for the remainder.
                if ((stream = MatchStep(exp.car, current, env, globals))!=KStream.theEmptyStream) {
                    exp=exp.cdr;
                    if (stream.isSingletonStream())
                    {
                        current = (Frame)stream.getHead();
                        cframe = current.addBinding(new Binding(WellKnownSymbols.AttributesSymbol, (Flowable)segment));
                    }
                    else
                    {
                        // As in the first chain, several head results branch through flatmap, each
                        // carrying the advanced position, segment start, env and globals.
                        return stream.flatmap(new GenericInternalFunction(this, 124, new object[] { exp, iseg, env, globals }));
                    }
                }
                else
                {
                    return MatchRemainingAfterBinding(exp, cframe, env, globals);
                }
                // Moves the end of the shared segment, so the Attributes binding in cframe grows
                // with each matched head.
                segment.setEnd(exp);
            }
            // Reached only when every argument matched as a head; MatchRemainingAfterBinding then
            // gets nil and returns the empty stream.
            return
                                MatchRemainingAfterBinding(exp, cframe, env, globals);
        }

        public Flowable MatchStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            return MatchSingleHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors MatchRemainder: ActiveXFlag takes the first leftover, and the second must pass
        /// MatchHeadStep. Arguments after it go to flatmap, and fewer than two leftovers give the
        /// empty stream.
        /// </summary>
        public Flowable MatchRemainingAfterBinding(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise
            if (exp!=Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(WellKnownSymbols.ActiveXFlagSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }

            if (exp!=Compound.nil)
            {

                return MatchHeadStep(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 123, new object[] { exp.cdr, env, globals }));
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Unlike BindLeadingAndSegment, no Name binding is made: Rest covers the whole list, and
        /// an empty list still succeeds with an empty segment.
        /// </summary>
        public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            return BindSegmentValue(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentValue(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.RestSymbol, (Flowable)new SegmentAtom(exp, Compound.nil)));        }

        public Flowable MatchHeadStep(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.ConstructorSymbol))!=null) {
                return MatchHeadAfterLiteral(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchHeadAfterLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise
            // Here the first constructor argument must equal MsrdcHelperTypeName by equalp, the
            // only difference from MatchAfterLiteral.
            if (exp!=Compound.nil && exp.car.equalp(VbUpgradeNameAtoms.MsrdcHelperTypeName))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }


            return BindSegmentAfterLiteralFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentAfterLiteralFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            // S0 gets the constructor arguments after the type name, and the extended frame is
            // returned as the result.
            return cframe = cframe.addBinding(new Binding(WellKnownSymbols.S0Symbol, (Flowable)new SegmentAtom(exp, Compound.nil)));        }

        public Flowable MatchSingleHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {  // SequencePromise

            // Requires the AttributeList functor, as MatchOptionalHead does in the first chain.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AttributeListSymbol))!=null) {
                return MatchBoundOrNew(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchBoundOrNew(Compound exp, Frame cframe, Environment env, Globals globals)
        {  // AfterPromise

            // A non-null X value sends matching to MatchSegmentBinding; otherwise a new X segment
            // starting at exp is built.
            if (cframe.getValue(WellKnownSymbols.XSymbol)!=null)
            {
                return MatchSegmentBinding(exp, cframe, env, globals);
            }
            else
            {
                return MatchSegmentInterleave3(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Same structure as MatchInterleavedSegment2: X is bound to a segment whose end follows
        /// exp, and CompleteEmptyMatch decides at each position.
        /// </summary>
        public Flowable MatchSegmentInterleave3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {

            Frame original = cframe;
            Flowable stream = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(WellKnownSymbols.XSymbol, (Flowable)segment));

            while (!(exp == Compound.nil)) {
                if ((stream = CompleteEmptyMatch(exp, cframe, env, globals))!=KStream.theEmptyStream) {
                    return stream.interleave(new GenericPromise(this, 122, new object[] { exp, iseg, original, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }
                segment.setEnd(exp);
            }
            return
                CompleteEmptyMatch(exp, cframe, env, globals);

        }
    }
}
