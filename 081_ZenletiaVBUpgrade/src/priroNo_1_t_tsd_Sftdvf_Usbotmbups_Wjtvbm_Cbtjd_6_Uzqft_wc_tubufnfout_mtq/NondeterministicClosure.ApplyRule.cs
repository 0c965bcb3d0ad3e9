/*
 * Matches a value against nested functor patterns and uses the outcome to choose which migration
 * routine to apply. ApplyRule takes the head of the NewValue binding and runs MatchWithInterleave
 * from an empty frame. It calls ForceType if some frame results, and GenerateCopyArray otherwise,
 * in both cases on VarType, TypeNewValue and NewValue. Matching runs down chains of methods, each
 * checking one layer of structure (a CallMarker functor, a scan for a trailing element, a
 * ParamList or ArrayMarker functor) and binding pattern variables in a Frame that is passed down
 * and returned on success. Failure at any level is the shared KStream.theEmptyStream, and
 * positions not yet tried are deferred as GenericPromise or GenericInternalFunction objects tagged
 * with integer codes and combined with interleave or flatmap.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq
{
    public partial class NondeterministicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Runs the match once and uses only the first frame of the resulting stream. Both branches
        /// build the same three-element argument list and apply a looked-up routine with a null
        /// second argument; they differ only in which routine is looked up.
        /// </summary>
        public Flowable ApplyRule(Environment env, Globals globals)
        {
            // Only the head of the NewValue binding is matched; the rest of that binding is not
            // examined here.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp newValue = env.lookupVariable(MigrationSymbols.NewValue).getHead();
            Flowable matches = null;
            // Matching starts from PairFrame.nil, so any binding in a resulting frame was added by
            // the matcher methods below.
            Frame startFrame = PairFrame.nil;
            // The comparison is by reference against the shared empty-stream instance, which is
            // how every matcher method in this class reports failure.
            if ((matches = MatchWithInterleave(newValue, startFrame, env, globals)) != KStream.theEmptyStream)
            {
                // The first successful frame is adjoined so that the lookups below see the
                // environment extended by the match bindings.
                env = env.adjoin((Frame)(matches.getHead()));
                // The argument list is built right to left with crossCons, ending in Compound.nil,
                // which gives (VarType TypeNewValue NewValue) in that order.
                return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeNewValue).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);

            }
            else
            {
                // When nothing matched, the environment is still extended, using the head of
                // PairFrame.nil, so both branches perform an adjoin before their lookups.
                Flowable emptyFrame = PairFrame.nil;

                env = env.adjoin((Frame)(emptyFrame.getHead()));
                return env.lookupVariable(MigrationSymbols.GenerateCopyArray).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeNewValue).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
        /// <summary>
        /// Returns the results of MatchFunctorHead combined with a deferred alternative; the
        /// promise receives the original exp and frame, so it starts from the same input as the
        /// immediate match.
        /// </summary>
        public Flowable MatchWithInterleave(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = null;
            result = MatchFunctorHead(exp, cframe, env, globals);
            // Code 15 selects the deferred step the promise runs on this instance; its stream is
            // interleaved with the immediate results rather than appended after them.
            return result.interleave(new GenericPromise(this, 15, exp, savedFrame, env, globals));
        }
        /// <summary>
        /// Entry point of a second matcher chain: a checked list whose elements after the first are
        /// scanned for a CallMarker functor, with the following elements handed on to function 13.
        /// </summary>
        public Flowable MatchSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCheckedSexp(exp, cframe, env, globals);
        }
        public Flowable MatchCheckedSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // wfeCheckExpression returns null for rejected input; a non-null result is cast to
            // Compound, so whatever it passes must be a list.
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null)
            {
                return MatchCompoundRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchCompoundRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An empty list fails; otherwise the first element is dropped and the scan starts at
            // the second. For (h a b) the scan runs over (a b).
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Both arguments start as the same list, so the segment bound to S0 starts out empty.
            return MatchSegmentPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of exp in turn as the place where MatchCompoundSeq can start, with
        /// S0 bound to the prefix skipped so far. For (a b c) it tries (a b c) with S0 empty, then
        /// (b c) with S0 covering a, then (c) with S0 covering a and b.
        /// </summary>
        public Flowable MatchSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = null;
            // The segment is created once, and the loop below moves its end forward instead of
            // creating a new one for each position.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // Only cframe is reassigned to the result of addBinding; savedFrame keeps the
            // reference passed in, and that is what the promise below receives.
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, (Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = MatchCompoundSeq(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    // Returns at the first position that yields any result; later positions are
                    // left to the promise with code 14, which gets the current position and the
                    // start of the list.
                    return result.interleave(new GenericPromise(this, 14, exp, iseg, savedFrame, env, globals));

                }
                else
                {
                    exp = exp.cdr;
                    // Moves the segment end to the next position to try, so the segment spans
                    // every element skipped so far.
                    segment.setEnd(exp);
                }
            }
            // Reached only after every position has failed; exp is nil here, so MatchCompoundSeq
            // returns the empty stream.
            return MatchCompoundSeq(exp, cframe, env, globals);
        }
        public Flowable MatchCompoundSeq(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Matches the current element as a CallMarker functor and, for each frame that
                // yields, continues on the remaining elements through function 13.
                return MatchFunctorItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentBinding(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires exp to equal the segment bound to S2, element by element under equalp, and then
        /// to end. With S2 covering (q r), exp (q r) yields the frame, while (q) and (q r s) yield
        /// the empty stream.
        /// </summary>
        public Flowable MatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound current = null;
            // S2 must already be bound in the frame, as BindSegmentRest does; a value that is not
            // a SegmentAtom raises the error below.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(MigrationSymbols.S2).firstValue();
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment;
            if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                segment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)boundValue;
                segmentEnd = segment.getEnd();
                current = segment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            // The segment is walked by reference from its start until it reaches its end cell, so
            // an empty segment, whose start equals its end, consumes nothing from exp.
            while (current != segmentEnd)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(current.car))
                    {
                        return KStream.theEmptyStream;
                    }
                }
                else
                {
                    // exp ran out before the segment did, so the lengths differ and the match
                    // fails.
                    return KStream.theEmptyStream;
                }
                current = current.cdr;
                exp = exp.cdr;
            }
            return MatchRemainder(exp, cframe, env, globals);
        }
        public Flowable MatchRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The frame itself is returned as the match result, but only when exp has no elements
            // left.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a functor headed by CallMarker, then scans its arguments for a trailing
        /// ParamList element.
        /// </summary>
        public Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CallMarker)) != null)
            {
                return MatchPairSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchPairSegmentPrefix(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Performs the same scan as MatchSegmentPrefix, but binds the skipped prefix to SSymbol,
        /// tests each position with MatchSingleItem and defers later positions to the promise with
        /// code 12.
        /// </summary>
        public Flowable MatchPairSegmentPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.SSymbol, (Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = MatchSingleItem(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 12, exp, iseg, savedFrame, env, globals));

                }
                else
                {
                    exp = exp.cdr;
                    segment.setEnd(exp);
                }
            }
            return MatchSingleItem(exp, cframe, env, globals);
        }
        public Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only when exp has exactly one element, so the caller's scan can match only
            // once it reaches the last element; an empty list or a list of two or more elements
            // fails.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchFunctorSexp(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The element must be a functor headed by ParamList; its arguments are then split into the
        /// first one and the rest.
        /// </summary>
        public Flowable MatchFunctorSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ParamList)) != null)
            {
                return BindFirstAndMatchRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindFirstAndMatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A ParamList with no arguments fails here; otherwise XSymbol is bound to the first
            // argument.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }
        public Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S2 to all arguments after the first, from exp to the end of the list, and
            // returns the frame as the match result.
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.S2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Head of the chain that MatchWithInterleave uses. For (CallMarker a b (ParamList p q r))
        /// it yields a frame with S0 covering a and b, XSymbol bound to p, and S1 covering q and r.
        /// </summary>
        public Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.CallMarker)) != null)
            {
                return MatchTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans the CallMarker arguments, binding S0 to the elements skipped, until
        /// MatchSingleTail succeeds; later positions are deferred to the promise with code 11. With
        /// (a b X), the tries at (a b X) and (b X) fail because more than one element remains, and
        /// the try at (X) is the first one tested as a functor.
        /// </summary>
        public Flowable MatchSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame savedFrame = cframe;
            Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MigrationSymbols.S0, (Flowable)segment));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((result = MatchSingleTail(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    return result.interleave(new GenericPromise(this, 11, exp, iseg, savedFrame, env, globals));

                }
                else
                {
                    exp = exp.cdr;
                    // Moves the segment end to the next position, so S0 always spans exactly the
                    // elements before the one being tried.
                    segment.setEnd(exp);
                }
            }
            // exp is nil once the loop exits, so this returns the empty stream.
            return MatchSingleTail(exp, cframe, env, globals);
        }
        public Flowable MatchSingleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same single-element test as MatchSingleItem: matching happens only on the last
            // argument.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchTailFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The last argument must be a functor headed by ParamList for this chain to bind
            // anything.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ParamList)) != null)
            {
                return BindTailFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindTailFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // A ParamList with no arguments fails; otherwise XSymbol is bound to its first
            // argument.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.XSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds S1 to the parameters after the first, from exp to the end of the list, and
            // returns the frame as the result.
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Matches a functor headed by ArrayMarker, binding TypeSymbol to its first argument and
        /// SSymbol to the remaining arguments.
        /// </summary>
        public Flowable MatchRestFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.ArrayMarker)) != null)
            {
                return BindRestFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);

            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindRestFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // An ArrayMarker functor with no arguments fails; otherwise its first argument is
            // bound to TypeSymbol.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeSymbol, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // SSymbol covers every argument after the first, from exp to the end of the list.
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.SSymbol, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Returns any constant other than FALSE unchanged. FALSE is replaced by the result of
        /// comparing NewValue with NullMarker, continued through function 9.
        /// </summary>
        public Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Environment env, Globals globals)
        {
            // Symbolic arguments cannot be reduced, so they raise UnknownErrorException instead of
            // producing a stream.
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            // The comparison is by reference against the shared Globals.FALSE instance.
            if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // NullMarker is applied to an empty argument list, and its result becomes the
                // second element of the (NewValue result) list that EqualSymbol is applied to.
                return env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.NewValue).crossCons(env.lookupVariable(MigrationSymbols.NullMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Flowable)null, globals).crossCons((Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).flatmap(new GenericInternalFunction(this, 9, env, globals));


            }
            else
            {
                return arg;
            }
        }
    }
}
