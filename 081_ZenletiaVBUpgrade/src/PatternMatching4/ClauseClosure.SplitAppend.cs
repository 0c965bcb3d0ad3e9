/*
 * Rewrites matched list data for an s-expression evaluator; each matcher returns a Flowable stream
 * of binding frames, and the shared KStream.theEmptyStream object means no match.
 * EvaluateSplitAppend checks the value of Var for a VariableListDirective form whose first
 * argument is an empty PublicDirective form. On a match it rebuilds that form with empty
 * FriendDirective and WithEventsDirective forms in front of the RestVariable segment; otherwise it
 * returns Var's value unchanged. EvaluateAlternatives looks for a split point in the segment held
 * in DeclarationsTmp and writes the items before and after it back. Further solutions come lazily
 * from GenericInternalFunction or GenericPromise objects, which carry a numeric selector and the
 * captured arguments.
 */
using System;

using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.PatternMatching4
{
    public partial class ClauseClosure : ClosureAtom
    {
        /// <summary>
        /// Runs the VariableListDirective rewrite; only the first frame of a successful match is
        /// used, so any later solutions are ignored.
        /// </summary>
        public Flowable EvaluateSplitAppend(Environment env, Globals globals)
        {
            Sexp problem;
            Flowable flow;
            Frame frame;

            // getHead takes the first element of the variable's value as the expression to match.
            problem = env.lookupVariable(SymbolCatalog.Var).getHead();
            flow = null;
            frame = null;
            frame = PairFrame.nil;
            // Matching starts from the empty frame PairFrame.nil; the result is compared by
            // reference against the shared empty stream, not by content.
            if (((object)(flow = MatchHeadFunctor(problem, frame, env, globals)) != (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flow.getHead());
                // Builds (FriendDirective() WithEventsDirective() . rest): crossAppend splices the
                // RestVariable segment onto the empty list, and each crossCons puts one applied
                // form in front; VariableListDirective is then applied to that argument list.
                return env.lookupVariable(SymbolCatalog.VariableListDirective).apply(env.lookupVariable(SymbolCatalog.FriendDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.WithEventsDirective).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.RestVariable).crossAppend(Compound.nil))), null, globals);
            }
            else
            {
                // The fallback adjoins the empty frame, so no new variables are bound before Var
                // is returned.
                flow = PairFrame.nil;
                env = env.adjoin((Frame)flow.getHead());
                return env.lookupVariable(SymbolCatalog.Var);
            };
        }

        /// <summary>
        /// A non-null result from the functor check is treated as a Compound whose cdr holds the
        /// form's arguments.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.VariableListDirective))) != null)
                return ProcessPairTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessPairTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            // An argument list with no elements fails. Otherwise the first argument must match the
            // PublicDirective form, and each resulting frame goes to internal function 6 together
            // with the remaining arguments.
            if (((object)exp != (object)Compound.nil))
                return MatchSecondFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessSecondPairs(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Same shape as ProcessPairTail, except the first item must be a WithEventsDirective
            // form and each frame goes to internal function 5.
            if (((object)exp != (object)Compound.nil))
                return MatchFirstFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new Object[] { exp.cdr, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindWholeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Binds RestVariable to the span from exp to the end of the list; the iseg parameter
            // does not affect the result.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.RestVariable, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.WithEventsDirective))) != null)
                return RequireEmptyList(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Succeeds with the unchanged frame only when the functor had no arguments, so
        /// WithEventsDirective(x) does not match.
        /// </summary>
        public Flowable RequireEmptyList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp == (object)Compound.nil))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.PublicDirective))) != null)
                return CheckTailEmpty(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same check as RequireEmptyList, applied to the arguments of the PublicDirective form.
        /// </summary>
        public Flowable CheckTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp == (object)Compound.nil))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Tries the split-point match first and the plain-segment match second; if neither
        /// applies, an OutOfTheLanguageException is thrown.
        /// </summary>
        public Flowable EvaluateAlternatives(Environment env, Globals globals) {
            Sexp problem;
            Flowable flow;
            Frame frame;

            problem = env.lookupVariable(SymbolCatalog.DeclarationsTmp).getHead();
            flow = null;
            frame = null;
            frame = PairFrame.nil;
            // Both branches start from PairFrame.nil, so bindings made by a failed first attempt
            // never reach the second.
            if (((object)(flow = MatchSegmentFirst(problem, frame, env, globals)) != (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flow.getHead());
                return ConcatenateAndStore(env, globals);
            }
            else if (((object)(flow = MatchSegmentAlternative(problem, frame, env, globals)) != (object)KStream.theEmptyStream))
            {
                env = env.adjoin((Frame)flow.getHead());
                // Here Rest holds the whole segment, but Segment is applied to an empty argument
                // list.
                return env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals);
            }
            else
                throw new OutOfTheLanguageException(SexpressionConstants.MatchCaseKey);
        }

        public Flowable MatchSegmentAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return BindSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // The whole segment from exp to the end is bound to Rest.
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        public Flowable ConcatenateAndStore(Environment env, Globals globals) {
            // DeclarationsTmp becomes Segment applied to Bef's items followed by Rest's items,
            // leaving out the element between them; forceAllSolutions runs the assignment stream
            // at once rather than lazily.
            env.setVariable(SymbolCatalog.DeclarationsTmp, env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.Bef).crossAppend(env.lookupVariable(SymbolCatalog.Rest).crossAppend(Compound.nil)), null, globals)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.ObjectImpl);
        }

        public Flowable MatchSegmentFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (exp is SegmentAtom)
                return BindFirstSegment(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BuildInterleaved(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries each position of the segment as a split point, and Bef records the items before
        /// the current position.
        /// </summary>
        public Flowable BuildInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame _cframe;
            Flowable flow;
            SegmentAtom catom;

            _cframe = cframe;
            flow = null;
            // The atom starts as the empty span from iseg to exp. Because the frame holds this
            // same object, each later setEnd call widens Bef in place.
            catom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Bef, catom));
            // Example with (a b c): if no match starts at a, exp moves to (b c) and Bef becomes
            // (a); if b then matches, the stream from b is returned.
            while (!((object)exp == (object)Compound.nil))
                if (((object)(flow = ProcessRemaining(exp, cframe, env, globals)) != (object)KStream.theEmptyStream))
                    return flow.interleave(new GenericPromise(this, 4, new Object[] { exp, iseg, _cframe, env, globals }));
                else
                {
                    exp = exp.cdr;
                    catom.setEnd(exp);
                }
            // When the loop reaches the end, exp is nil here, so ProcessRemaining returns the
            // empty stream.
            return ProcessRemaining(exp, cframe, env, globals);
        }

        public Flowable ProcessRemaining(Compound exp, Frame cframe, Environment env, Globals globals) {
            // The item at the split point must match an ImplementsKeyword form; each resulting
            // frame goes to internal function 3 with the tail and the current position.
            if (((object)exp != (object)Compound.nil))
                return EvaluatePrefixItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new Object[] { exp.cdr, exp, env, globals }));
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Binds ObjectImpl to the longest leading run of items that match an ImplementsKeyword
        /// form, and binds Rest to the items after that run.
        /// </summary>
        public Flowable ProcessPrefix(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable flow;
            Frame _cframe;
            SegmentAtom catom;

            flow = null;
            _cframe = cframe;
            // As with Bef, the atom is shared with the frame, so setEnd below lengthens the
            // ObjectImpl binding as items are accepted.
            catom = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ObjectImpl, catom));
            while (!((object)exp == (object)Compound.nil))
            {
                // Items are matched against _cframe, the frame without the ObjectImpl binding; a
                // singleton result replaces it and the scan continues without building a stream.
                if (((object)(flow = MatchPrefixItem(exp.car, _cframe, env, globals)) != (object)KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // If an item has several solutions, the scan stops and hands the rest of the
                    // list to internal function 2, once for each frame.
                    if (flow.isSingletonStream())
                        _cframe = (Frame)flow.getHead();
                    else
                        return flow.flatmap(new GenericInternalFunction(this, 2, new Object[] { exp, iseg, env, globals }));
                }
                else
                    return BindTailFrame(exp, cframe, env, globals);
                // Runs only after a match, when exp has already advanced, so the run now includes
                // the accepted item.
                catom.setEnd(exp);
            }
            // When every item matched, exp is nil and Rest is bound to an empty segment.
            return BindTailFrame(exp, cframe, env, globals);
        }

        public Flowable MatchPrefixItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorHead(exp, cframe, env, globals);
        }

        public Flowable EvaluatePrefixItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchFunctorRoot(exp, cframe, env, globals);
        }

        public Flowable BindTailFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindRemainderFrame(exp, exp, cframe, env, globals);
        }

        public Flowable BindRemainderFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, new SegmentAtom(exp, Compound.nil)));
        }

        /// <summary>
        /// Accepts any ImplementsKeyword form; its arguments are walked by ProcessFunctorItems.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ImplementsKeyword))) != null)
                return ProcessFunctorTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return ProcessFunctorItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Each argument goes through PassThroughFrame. The loop stops early only for an empty
        /// stream or a stream with several solutions; otherwise it reaches nil and ReturnIfEmpty
        /// succeeds.
        /// </summary>
        public Flowable ProcessFunctorItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable flow;
            Frame _cframe;

            flow = null;
            _cframe = cframe;
            while (!((object)exp == (object)Compound.nil))
                if (((object)(flow = PassThroughFrame(exp.car, _cframe, env, globals)) != (object)KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (flow.isSingletonStream())
                        _cframe = (Frame)flow.getHead();
                    else
                        return flow.flatmap(new GenericInternalFunction(this, 1, new Object[] { exp, iseg, env, globals }));
                }
                else
                    return ReturnIfEmpty(exp, cframe, env, globals);
            return ReturnIfEmpty(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts any argument without adding a binding.
        /// </summary>
        public Flowable PassThroughFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }

        /// <summary>
        /// Succeeds only when every argument has been consumed.
        /// </summary>
        public Flowable ReturnIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((object)exp == (object)Compound.nil))
                return cframe;
            else
                return KStream.theEmptyStream;
        }

        /// <summary>
        /// Uses the same functor check as MatchFunctorHead, but hands the argument list to
        /// EvaluateArguments.
        /// </summary>
        public Flowable MatchFunctorRoot(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.ImplementsKeyword))) != null)
                return ProcessRootTail(((Compound)exp).cdr, cframe, env, globals);
            else
                return KStream.theEmptyStream;
        }

        public Flowable ProcessRootTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateArguments(exp, exp, cframe, env, globals);
        }
    }
}
