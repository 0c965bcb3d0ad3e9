/*
 * Matches character lists and s-expressions against fixed patterns and returns the bindings found
 * as frames. Each matcher gives KStream.theEmptyStream on failure, and on success gives a Frame
 * returned as a Flowable, or a flatmapped stream when a step has several solutions. String atoms
 * come in through EvaluateSexp or MatchStringElement and become character lists. Those lists are
 * checked against a fixed run of character atoms, and segment binders then record the unread tail
 * as a SegmentAtom bound to a parser symbol. Functor forms are checked against VbProp through
 * WfeHelper, and the rest of their arguments go to GenericInternalFunction continuations. The
 * remaining methods build frames from list shapes or run environment-level steps that define, read
 * and update VbObjects, CtabProps and Arg through functions looked up in the environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.PatternMatching3
{
    [Serializable]
    public partial class RuleClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a StringAtom, whose characters are matched as a list by MatchLiteralPrefix.
        /// Any other expression gives the empty stream, so no bindings are produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return MatchLiteralPrefix(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList()
                    , cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Consumes, one step each, the character atoms CharT, CharE, CharM, CharP, CharL2, CharA,
        /// CharT2, CharE, CharS2 and CharOpenParen from the front of the list, in that order. The
        /// first missing or different character ends the match with the empty stream. Whatever
        /// follows the last of them goes to MatchSegmentSequence.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteralPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each check tests for nil before reading car, so a list shorter than the prefix fails
            // here instead of reading past its end.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharT))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharE))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharM))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharP))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharL2))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharA))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharT2))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharE))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharS2))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharOpenParen))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // Passing exp as both arguments makes the segment start out empty: its start and end
            // are the same cell until elements are consumed.
            return MatchSegmentSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans forward until the first CharCloseParen and collects the elements before it into a
        /// SegmentAtom bound to Index, then hands the close paren and everything after it to
        /// MatchOptionalHead. Example: for the remainder (x y CharCloseParen z), x and y are
        /// consumed and the segment spans them. MatchOptionalHead then consumes the close paren,
        /// and (z) is bound to PropNameText. If the list ends with no close paren, the whole match
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // result keeps the latest element match so it can first be compared with the empty
            // stream and then read or flatmapped.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // matchFrame is threaded through the per-element matches. It stays separate from
            // cframe, which gets the Index binding and is the frame handed on after the scan.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame matchFrame = cframe;

			// The segment runs from iseg to exp. It is created before the loop, and setEnd moves
			// its end as elements are consumed.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);

			// Index is bound on cframe, which both exits pass to MatchOptionalHead, so the frame
			// handed on carries this binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Index, segment));
            // Loop ends either when the list runs out or when an element fails to match.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchElement fails only on CharCloseParen, so a failure here means the
                // terminator was reached. Control then passes to MatchOptionalHead with cframe,
                // not matchFrame.
                if ((result = MatchElement(exp.car, matchFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // exp advances before the singleton test, so the continuation below receives
                    // the position after this element.
                    exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                    // A single solution keeps the loop going with its frame. Several solutions
                    // cannot be threaded through the loop, so the rest of the scan goes to
                    // continuation 32 with the advanced exp and the segment start iseg, and that
                    // stream is returned.
                    if (result.isSingletonStream())
                        matchFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead();
                    else
                    return result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 32, exp, iseg, env, globals));
                }
                else
                    return MatchOptionalHead(exp, cframe, env, globals);

				// setEnd is called after exp advances, so the segment covers exactly the elements
				// matched so far.
				segment.setEnd(exp);
			}

			// Reached only when the list ran out without a close paren. exp is nil here, so
			// MatchOptionalHead returns the empty stream.
			return MatchOptionalHead(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds on any element except CharCloseParen, the inverse of MatchConstant. It returns
        /// the given frame unchanged, because no binding is made per element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (MatchConstant(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return cframe;
        }

        /// <summary>
        /// Requires the next element to be CharCloseParen and consumes it; nil or any other element
        /// fails. The list left after it is bound whole by BindTailSegment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharCloseParen))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds PropNameText to a SegmentAtom running from exp to nil, so the segment holds every
        /// element after the close paren. An empty remainder gives an empty segment rather than a
        /// failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

            return cframe;
        }

        /// <summary>
        /// Succeeds, with the frame unchanged, only when exp equals CharCloseParen under equalp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConstant(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!exp.equalp(SexpressionAtomTable.CharCloseParen))
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

            return cframe;
        }

        /// <summary>
        /// WfeHelper.wfeFunctorCheckExpression returns null when the check against VbProp fails.
        /// Otherwise its result is cast to a Compound, and its cdr, the argument list, is matched
        /// by MatchArgumentList.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
                return MatchArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first argument with MatchStringElement, then flatmaps each resulting frame
        /// into continuation 31 with the remaining arguments. An empty argument list fails
        /// outright.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return MatchStringElement(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 31, exp.cdr, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds all of exp, from its start to the end of the list, to PropInfoEntry through
        /// BindWholeSegment. An empty list yields an empty segment, not a failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindWholeSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same shape as BindTailSegment, but the segment from exp to nil is bound under
        /// PropInfoEntry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropInfoEntry, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

            return cframe;
        }

        /// <summary>
        /// Only a StringAtom can match: its characters are checked as a list by
        /// MatchKeywordSequence, and any other expression fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
                return MatchKeywordSequence(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList()
                    , cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Requires the list to begin with CharT, CharA, CharB, CharS2, CharOpenParen, CharI2,
        /// CharC2 and CharCloseParen, in that order. The match fails on the first mismatch or an
        /// early end, and whatever follows is bound to PropNameText.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharT))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharA))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharB))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharS2))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharOpenParen))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharI2))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharC2))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.car.equalp(SexpressionAtomTable.CharCloseParen))
                exp = exp.cdr;
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // As in MatchLiteralPrefix, exp is passed as both the segment start and the current
            // position.
            return BindRemainderSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds PropNameText to the rest of the list after the fixed characters, the same symbol
        /// BindTailSegment sets on the other string path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

            return cframe;
        }

        /// <summary>
        /// Turns a list of exactly three elements into a frame binding TabName, CtrlProps and
        /// SsIndexTabProps to them in order. Example: (a b c) gives TabName=a, CtrlProps=b,
        /// SsIndexTabProps=c. Any other length returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreePartFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts from PairFrame.nil rather than a caller's frame, so the result holds only
            // these three bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.TabName, exp.car));
                // The length check above keeps these three cdr steps inside the list.
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.CtrlProps, exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.SsIndexTabProps, exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Defines VbObjects as MakehashEqual applied to no arguments and CtabProps as Segment
        /// applied to no arguments. Each definition is forced before anything below reads it. The
        /// method then runs IterSegment over a new RuleClosure4 with id 3 and the value of
        /// CtrlProps. It returns Epair applied to two values: Segment of VbObjects' hashtable
        /// values appended with CtabProps, and SsIndexTabProps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteJoinPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.VbObjects, env.lookupVariable(ParserSymbols.MakehashEqual).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ParserSymbols.CtabProps, env.lookupVariable(ParserSymbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // crossCons builds the argument list (closure, CtrlProps value) for IterSegment. The
            // result is forced and discarded, so only what the call does while running matters.
            env.lookupVariable(ParserSymbols.IterSegment).apply(new RuleClosure4(3, env, globals).crossCons(env.lookupVariable(ParserSymbols.CtrlProps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Reads VbObjects, CtabProps and SsIndexTabProps only after the iteration above has
            // been forced to completion.
            return env.lookupVariable(ParserSymbols.Epair).apply(env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.HashtableValuesToSegment).apply(env.lookupVariable(ParserSymbols.VbObjects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(env.lookupVariable(ParserSymbols.CtabProps).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(ParserSymbols.SsIndexTabProps).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Matches a list of exactly one element and binds it to Arg in a fresh frame. An empty
        /// list, or one with two or more elements, returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingletonFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Testing cdr against nil is what rejects longer lists: (a b) has cdr (b) and fails.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Arg, exp.car));
                return cframe;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Delegates straight to IterateUntilFixpoint with the same environment and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunIterativeMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return IterateUntilFixpoint(env, globals);
        }

        /// <summary>
        /// Takes the first value bound to Arg and tries three cases in order. First, a match by
        /// m123378: its first frame is adjoined to the environment before m123380 runs. Second, a
        /// form accepted by MatchTailFunctor, which gives nil. Otherwise, CtabProps is updated
        /// using Arg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IterateUntilFixpoint(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead takes only the first value of the stream bound to Arg; any later values are
            // not looked at.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg = env.lookupVariable(ParserSymbols.Arg).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Both match attempts start from the empty frame, so the bindings they produce come
            // only from arg.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((result = m123378(arg, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first frame of a successful match is adjoined; any further solutions
                // from m123378 are dropped.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                return m123380(env, globals);
            }
            else if ((result = MatchTailFunctor(arg, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // The frames produced by MatchTailFunctor are not used; the result is simply nil.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
            else
            {
                result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result.getHead());
                // setVariable updates the existing CtabProps to Segment applied to its current
                // value appended with the value of Arg. The value setVariable returns is the
                // method's result.
                return env.setVariable(ParserSymbols.CtabProps, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.CtabProps).crossAppend(env.lookupVariable(ParserSymbols.Arg).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals));
            }
        }
        /// <summary>
        /// Same VbProp check as MatchFunctorCall, but the arguments go to MatchTailArguments, whose
        /// first-argument matcher is m123448 instead of MatchStringElement.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
                return MatchTailArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Matches the first argument with m123448, then flatmaps each resulting frame into
        /// continuation 30 with the remaining arguments. No arguments means failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                return m123448(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 30, exp.cdr, env, globals));
            else
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds the first element of a non-empty list to PropKey and the rest to PropInfo.
        /// Example: (k v w) gives PropKey=k and PropInfo spanning (v w). An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropKey, exp.car));
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
            }
            else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // The list after the key is passed as both segment start and current position.
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// The segment runs from exp to nil, so it spans everything after the key; a one-element
        /// list leaves it empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
			 cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropInfo, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));

            return cframe;
        }
    } /*RuleClosure4*/
} /*Zenletia.VBUpgrade.PatternMatching3*/
