/*
 * Rule-matching code that searches a list of statements for a particular nested pattern and
 * rebuilds the list around the match, once for a SortCol rule and once in parallel for a
 * SortKeyOrder rule. Each Match method returns the empty stream on failure, or else a frame or
 * stream of frames holding the bindings made so far. Nested patterns are chained through flatmap
 * with GenericInternalFunction continuations, each identified by a numeric closure id and given
 * the list tail still to match. The segment search tries each position of the Stats segment,
 * binding PreStats to the statements before it, and interleaves a hit with a GenericPromise for
 * the positions after it. Each Evaluate body keeps only the first frame found and builds an EPair
 * from the Segment of PreStats joined with PostStats and one captured value.
 */
namespace Zenletia.VBUpgrade.Closures16
{
    using Kablok.Runtime.evaluator;
    using Kablok.Runtime.parser.sexpressions;
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using match = Kablok.Runtime.matcher;
    using atoms = Kablok.Runtime.parser.sexpressions.atoms;
    using compounds = Kablok.Runtime.parser.sexpressions.compounds;
    using environments = Kablok.Runtime.evaluator.environments;
    using streams = Kablok.Runtime.evaluator.streams;
    using primitives = Kablok.Runtime.evaluator.primitives;
    using utils = Kablok.Runtime.utils;
    
    
    public partial class SegmentMatchClosure : atoms.ClosureAtom
    {
        /// <summary>
        /// Splits a three-element argument list into a fresh frame binding Control, Stats and
        /// Return in that order; for example (c s r) gives Control=c, Stats=s, Return=r, while (c
        /// s) or (c s r x) fails with the empty stream.
        /// </summary>
        public streams.Flowable BindSortColArguments(compounds.Compound exp, environments.Environment env, Globals globals)
        {
            environments.Frame mframe = environments.PairFrame.nil;
            if ((exp.Length() == ((int)(3))))
            {
                mframe = mframe.addBinding(new environments.Binding(RuleSymbols.Control, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
                mframe = mframe.addBinding(new environments.Binding(RuleSymbols.Stats, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
                mframe = mframe.addBinding(new environments.Binding(RuleSymbols.Return, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
                // The frame itself is returned as the success value where a stream is expected,
                // the same way the other Bind methods report success.
                return mframe;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }
        
        public streams.Flowable EvaluateSortCol(environments.Environment env, Globals globals)
        {
            return this.EvaluateSortColBody(env, globals);
        }

        /// <summary>
        /// Expects Stats to be bound, takes its head, and tries the SortCol pattern on it starting
        /// from an empty frame.
        /// </summary>
        public streams.Flowable EvaluateSortColBody(environments.Environment env, Globals globals)
        {
            Sexp aux = ((env.lookupVariable(RuleSymbols.Stats)).getHead());
            streams.Flowable mframe = (streams.Flowable)null;
            environments.Frame cframe = environments.PairFrame.nil;
            // The empty stream is the only failure signal; any other result carries at least one
            // frame of bindings.
            if (((mframe = this.MatchSortColStats(aux, cframe, env, globals)) != streams.KStream.theEmptyStream))
            {
                // Only the first matching frame is used; any later matches in the stream are left
                // unevaluated.
                env = ((environments.Environment)(env.adjoin(((environments.Frame)(mframe.getHead())))));
                // Builds EPair applied to a two-element list: Segment applied to PreStats appended
                // to PostStats, followed by the SortCol value. PreStats, PostStats and SortCol all
                // come from the adjoined match frame.
                return ((streams.Flowable)(env.lookupVariable(RuleSymbols.EPair).apply(env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.PreStats).crossAppend(env.lookupVariable(RuleSymbols.PostStats).crossAppend(compounds.Compound.nil)), (streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.SortCol).crossCons(compounds.Compound.nil)), (streams.Flowable)null, globals)));
            }
            else
            {
                mframe = environments.PairFrame.nil;
                // A failed match yields the nil compound, not the empty stream, so callers get an
                // empty list rather than a failure signal.
                return compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Only a SegmentAtom can match; its segment value is treated as the statement list to
        /// search.
        /// </summary>
        public streams.Flowable MatchSortColStats(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((exp is atoms.SegmentAtom))
            {
                return ((streams.Flowable)this.MatchSortColSegment(((compounds.Compound)(((atoms.SegmentAtom)(exp)).segmentValue())), cframe, env, globals));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        public streams.Flowable MatchSortColSegment(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return ((streams.Flowable)this.MatchSortColSegmentFrom(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Scans the list left to right for the first statement that matches, with PreStats
        /// covering the statements skipped so far. Example with (a b c) where only b matches: at (a
        /// b c) the segment is empty and a fails; the list advances to (b c), the end moves so the
        /// segment holds (a), and b matches.
        /// </summary>
        public streams.Flowable MatchSortColSegmentFrom(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            // The frame from before PreStats was bound is kept so it can be handed to the promise
            // on a hit.
            environments.Frame startFrame = cframe;
            streams.Flowable result = null;
            // Starts as an empty segment from iseg to the current position; only its end is moved
            // as the scan advances.
            atoms.SegmentAtom sa = new atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new environments.Binding(RuleSymbols.PreStats, sa));
            while (exp != (compounds.Compound)compounds.Compound.nil)
            {
                // Uses the result of the statement match at the current position; a non-empty
                // result ends the scan.
                if ((((result = this.MatchSortColStatement(exp, cframe, env, globals)) == streams.KStream.theEmptyStream)) == ((bool)(false)))
                {
                    var _tempStream = result;
                    SegmentMatchClosure _myClosureAtom = this;
                    int _closureId = 73;
                    // The promise is given the current position, the segment start and the frame
                    // without PreStats, so it does not reuse the binding made in this call.
                    object[] myclosureArray = new object[] {exp, iseg, startFrame, env, globals};
                    return _tempStream.interleave(new utils.GenericPromise(_myClosureAtom, _closureId, myclosureArray));
                }
                exp = ((compounds.Compound)(exp.cdr));
                // Moves the segment end to the new position so the PreStats segment now ends just
                // before the next statement to try.
                sa.setEnd(exp);
            }
            // Reached only once the list is exhausted; the statement matcher rejects nil, so this
            // always returns the empty stream.
            return this.MatchSortColStatement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head statement as the item, then passes the remaining tail to continuation
        /// 72 for each resulting frame.
        /// </summary>
        public streams.Flowable MatchSortColStatement(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((exp != (compounds.Compound)compounds.Compound.nil))
            {
                var _tempStream = this.MatchSortColItem(exp.car, cframe, env, globals);
                SegmentMatchClosure _myClosureAtom = this;
                int _closureId = 72;
                object[] myclosureArray = new object[] {((compounds.Compound)(exp.cdr)), env, globals};
                return _tempStream.flatmap(new utils.GenericInternalFunction(_myClosureAtom, _closureId, myclosureArray));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        public streams.Flowable MatchSortColRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return ((streams.Flowable)this.BindSortColPostStats(exp, exp, cframe, env, globals));
        }

        /// <summary>
        /// Binds PostStats to the segment from exp to the end of the list; iseg is not used here.
        /// </summary>
        public streams.Flowable BindSortColPostStats(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new environments.Binding(RuleSymbols.PostStats, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Matches the statement as an AssignOp, then runs continuation 71 on each resulting frame
        /// with the whole statement exp.
        /// </summary>
        public streams.Flowable MatchSortColItem(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            streams.Flowable variable = null;
            variable = this.MatchAssignOp2(exp, cframe, env, globals);
            var _tempStream = variable;
            SegmentMatchClosure _myClosureAtom = this;
            int _closureId = 71;
            object[] myclosureArray = new object[] {exp, env, globals};
            return _tempStream.flatmap(new utils.GenericInternalFunction(_myClosureAtom, _closureId, myclosureArray));
        }

        /// <summary>
        /// Records the whole matched statement under Stmt and returns the extended frame.
        /// </summary>
        public streams.Flowable BindStatement(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new environments.Binding(RuleSymbols.Stmt, exp));
            return cframe;
        }

        public streams.Flowable MatchAssignOp2(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            // exp is replaced by the functor-checked expression, so the following cdr takes the
            // arguments after the AssignOp functor; a null check result means no match.
            if (((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignOp)) != null))
            {
                return ((streams.Flowable)this.MatchAssignOpArgs(((compounds.Compound)(((compounds.Compound)(exp)).cdr)), cframe, env, globals));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must match ValInArray; the remaining arguments go to continuation 70.
        /// An AssignOp with no arguments fails.
        /// </summary>
        public streams.Flowable MatchAssignOpArgs(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((exp != compounds.Compound.nil))
            {
                var _tempStream = this.MatchValInArray2(exp.car, cframe, env, globals);
                SegmentMatchClosure _myClosureAtom = this;
                int _closureId = 70;
                object[] myclosureArray = new object[] {((compounds.Compound)(exp.cdr)), env, globals};
                return _tempStream.flatmap(new utils.GenericInternalFunction(_myClosureAtom, _closureId, myclosureArray));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds only for a one-element list: (x) binds SortCol to x, while () or (x y) yields
        /// the empty stream.
        /// </summary>
        public streams.Flowable BindSortCol(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((((exp == (compounds.Compound)compounds.Compound.nil)) || ((((compounds.Compound)(exp.cdr)) != (compounds.Compound)compounds.Compound.nil))) == ((bool)(false)))
            {
                cframe = cframe.addBinding(new environments.Binding(RuleSymbols.SortCol, ((streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same functor-check pattern as the AssignOp matcher, here for ValInArray, dropping the
        /// functor before matching its arguments.
        /// </summary>
        public streams.Flowable MatchValInArray2(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.ValInArray)) != null)))
            {
                return ((streams.Flowable)this.MatchValInArrayArgs2(((compounds.Compound)(((compounds.Compound)(exp)).cdr)), cframe, env, globals));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first ValInArray argument must be a DotKey; the rest go to continuation 69. No
        /// arguments means failure.
        /// </summary>
        public streams.Flowable MatchValInArrayArgs2(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((exp != compounds.Compound.nil))
            {
                var _tempStream = this.MatchDotKey(exp.car, cframe, env, globals);
                SegmentMatchClosure _myClosureAtom = this;
                int _closureId = 69;
                object[] myclosureArray = new object[] {((compounds.Compound)(exp.cdr)), env, globals};
                return _tempStream.flatmap(new utils.GenericInternalFunction(_myClosureAtom, _closureId, myclosureArray));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Like BindSortCol but binds SortKeyIndex; exactly one remaining element is required.
        /// </summary>
        public streams.Flowable BindSortKeyIndex(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((((exp == (compounds.Compound)compounds.Compound.nil)) || ((((compounds.Compound)(exp.cdr)) != (compounds.Compound)compounds.Compound.nil))) == ((bool)(false)))
            {
                cframe = cframe.addBinding(new environments.Binding(RuleSymbols.SortKeyIndex, ((streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a DotKey expression and matches its argument list.
        /// </summary>
        public streams.Flowable MatchDotKey(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotKey)) != null))
            {
                return ((streams.Flowable)this.MatchDotKeyArgs(((compounds.Compound)(((compounds.Compound)(exp)).cdr)), cframe, env, globals));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// A DotKey needs exactly two arguments: the first is bound to Control in the match frame
        /// and the second must be an IdKey.
        /// </summary>
        public streams.Flowable MatchDotKeyArgs(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((((exp == compounds.Compound.nil)) == ((bool)(false))))
            {
                // This Control binding goes into the match frame, separate from the Control bound
                // by the Bind arguments methods.
                cframe = cframe.addBinding(new environments.Binding(RuleSymbols.Control, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }

            // After the first argument, exactly one must remain: (c k) continues, while (c) or (c
            // k z) fails.
            if ((((exp == compounds.Compound.nil) || !((exp.cdr == compounds.Compound.nil)))) == ((bool)(false)))
            {
                return this.MatchIdKey(exp.car, cframe, env, globals);
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only an IdKey expression and checks its argument list.
        /// </summary>
        public streams.Flowable MatchIdKey(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKey)) != null))
            {
                return ((streams.Flowable)this.MatchIdKeyArgs(((compounds.Compound)(((compounds.Compound)(exp)).cdr)), cframe, env, globals));
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        public streams.Flowable MatchIdKeyArgs(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            // Requires a single argument equal, by equalp, to MigrationConstants.KeyIdentifier; a
            // missing, extra or different argument fails.
            if ((((exp == (compounds.Compound)compounds.Compound.nil) || (((compounds.Compound)(exp.cdr)) != (compounds.Compound)compounds.Compound.nil) || !exp.car.equalp(MigrationConstants.KeyIdentifier))) == ((bool)(false)))
            {
                // Success adds no binding; the frame passes through unchanged.
                return cframe;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same three-way split as BindSortColArguments: a list of exactly three elements binds
        /// Control, Stats and Return; any other length gives the empty stream.
        /// </summary>
        public streams.Flowable BindSortKeyOrderArguments(compounds.Compound exp, environments.Environment env, Globals globals)
        {
            environments.Frame mframe = environments.PairFrame.nil;
            if ((exp.Length() == ((int)(3))))
            {
                mframe = mframe.addBinding(new environments.Binding(RuleSymbols.Control, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
                mframe = mframe.addBinding(new environments.Binding(RuleSymbols.Stats, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
                mframe = mframe.addBinding(new environments.Binding(RuleSymbols.Return, ((streams.Flowable)(exp.car))));
                exp = ((compounds.Compound)(exp.cdr));
                return mframe;
            }
            else
            {
                return streams.KStream.theEmptyStream;
            }
        }

        public streams.Flowable EvaluateSortKeyOrder(environments.Environment env, Globals globals)
        {
            return ((streams.Flowable)this.EvaluateSortKeyOrderBody(env, globals));
        }

        /// <summary>
        /// Mirrors the SortCol body: looks up the Stats head, matches the SortKeyOrder pattern, and
        /// uses only the first frame.
        /// </summary>
        public streams.Flowable EvaluateSortKeyOrderBody(environments.Environment env, Globals globals)
        {
            Sexp aux = ((env.lookupVariable(RuleSymbols.Stats)).getHead());
            streams.Flowable mframe = (streams.Flowable)null;
            environments.Frame cframe = environments.PairFrame.nil;
            if (((mframe = this.MatchSortKeyOrderStats(aux, cframe, env, globals)) != streams.KStream.theEmptyStream))
            {
                env = ((environments.Environment)(env.adjoin(((environments.Frame)(mframe.getHead())))));
                // Same EPair shape as the SortCol rule, but the second element is the
                // SortKeyOrderValue binding.
                return ((streams.Flowable)(env.lookupVariable(RuleSymbols.EPair).apply(env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.PreStats).crossAppend(env.lookupVariable(RuleSymbols.PostStats).crossAppend(compounds.Compound.nil)), (streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.SortKeyOrderValue).crossCons(compounds.Compound.nil)), (streams.Flowable)null, globals)));
            }
            else
            {
                mframe = environments.PairFrame.nil;
                // As in the SortCol rule, failure returns the nil compound rather than the empty
                // stream.
                return compounds.Compound.nil;
            }
        }

        public streams.Flowable MatchSortKeyOrderStats(Sexp exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if ((exp is atoms.SegmentAtom))
            {
                return this.MatchSortKeyOrderSegment(((compounds.Compound)(((atoms.SegmentAtom)(exp)).segmentValue())), cframe, env, globals);
            }
            return streams.KStream.theEmptyStream;
        }

        public streams.Flowable MatchSortKeyOrderSegment(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.MatchSortKeyOrderSegmentFrom(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same left-to-right segment scan as the SortCol version, using continuation 68 for the
        /// deferred rest of the search.
        /// </summary>
        public streams.Flowable MatchSortKeyOrderSegmentFrom(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            environments.Frame startFrame = cframe;
            streams.Flowable result = null;
            atoms.SegmentAtom sa = new atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new environments.Binding(RuleSymbols.PreStats, sa));
            while (exp != (compounds.Compound)compounds.Compound.nil)
            {
                if ((((result = this.MatchSortKeyOrderStatement(exp, cframe, env, globals)) == streams.KStream.theEmptyStream)) == ((bool)(false)))
                {
                    var tempStream = result;
                    SegmentMatchClosure myClosureAtom = this;
                    int closureId = 68;
                    object[] myclosureArray = new object[] {exp, iseg, startFrame, env, globals};
                    return tempStream.interleave(new utils.GenericPromise(myClosureAtom, closureId, myclosureArray));
                }
                exp = ((compounds.Compound)(exp.cdr));
                sa.setEnd(exp);
            }
            // As in the SortCol scan, this is reached only with an exhausted list, so it returns
            // the empty stream.
            return this.MatchSortKeyOrderStatement(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches the head statement with MatchSortKeyOrderItem and hands the tail to continuation
        /// 67; a nil list fails.
        /// </summary>
        public streams.Flowable MatchSortKeyOrderStatement(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            if (exp != compounds.Compound.nil)
            {
                var _tempStream = this.MatchSortKeyOrderItem(exp.car, cframe, env, globals);
                SegmentMatchClosure _myClosureAtom = this;
                int _closureId = 67;
                object[] myclosureArray = new object[] {exp.cdr, env, globals};
                return _tempStream.flatmap(new utils.GenericInternalFunction(_myClosureAtom, _closureId, myclosureArray));
            }
            return streams.KStream.theEmptyStream;
        }

        public streams.Flowable MatchSortKeyOrderRest(compounds.Compound exp, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            return this.BindSortKeyOrderPostStats(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds PostStats to the segment from exp to the end of the list; iseg is not used.
        /// </summary>
        public streams.Flowable BindSortKeyOrderPostStats(compounds.Compound exp, compounds.Compound iseg, environments.Frame cframe, environments.Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new environments.Binding(RuleSymbols.PostStats, new atoms.SegmentAtom(exp, compounds.Compound.nil)));
            return cframe;
        }
    }
}
