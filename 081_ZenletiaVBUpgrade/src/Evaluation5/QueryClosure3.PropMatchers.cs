/*
 * Pattern-matches s-expression lists and rewrites values held in environment variables. Each
 * matcher returns a stream of frames: the empty stream means no match, and a single `Frame` is one
 * solution carrying the bindings made so far. The scanning matchers walk a segment one element at
 * a time. They bind the prefix before the current element (`Props1` or `S0`), try the element, and
 * chain further checks through numbered `GenericInternalFunction` continuations and
 * `GenericPromise` deferrals dispatched on this closure. `MovePanelsBehindProperties` runs one
 * such match over the head of `Objects` and rebuilds a segment from the bindings of the first
 * solution. `ReverseObjects` and `ProcessThreedSsribbonControlSet` reassign `Objects` through a
 * fixed order of calls and finally copy it into `ObjExports`.
 */
namespace Zenletia.VBUpgrade.Evaluation5
{
    using System;
    using MigrationSymbols = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq.MigrationSymbols;

    public partial class QueryClosure3 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Binds `Flag` to everything from `exp` to the end of the list and returns the extended
        /// frame as the single solution. `iseg`, `env` and `globals` are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // A `SegmentAtom` built with `Compound.nil` as its end spans the whole remainder. For
            // a remaining list (x y), `Flag` is bound to the segment (x y), and for an empty
            // remainder it is bound to an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Flag, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Looks for a matching object inside the first value of `Objects` and, on success, returns
        /// the result of applying `Segment` to the pieces bound by the match. On failure it returns
        /// the current value of `Objects` unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MovePanelsBehindProperties(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `getHead` takes the first value of the variable, and this value is what the segment
            // matcher inspects.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp objectsHead = env.lookupVariable(MigrationSymbols.Objects).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Matching starts from the empty `PairFrame.nil`, so every binding visible afterwards
            // comes from this match. The empty stream is the only failure signal that is tested.
            if ((match = MatchObjectsSegment2(objectsHead, emptyFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                // Only the first solution frame is used, and any further solutions in `match` are
                // ignored. Adjoining it to `env` lets `lookupVariable` find the pattern variables
                // bound during matching.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                // `crossAppend` chains `Props1`, `ThePanels` and `Props2` into one argument list
                // ending in nil, in that order. The order of this chain sets the order of the
                // pieces in the segment that is returned.
                return env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.Props1).crossAppend(env.lookupVariable(MigrationSymbols.ThePanels).crossAppend(env.lookupVariable(MigrationSymbols.Props2).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else
            {
                // No match. An empty frame is adjoined so `env` has the same shape as in the
                // success branch, and `Objects` is returned as it was.
                match = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match.getHead());
                return env.lookupVariable(MigrationSymbols.Objects);
            }
        }
        
        /// <summary>
        /// Accepts only a `SegmentAtom` and matches its element list. Any other kind of expression
        /// fails at once with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectsSegment2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return MatchObjectsSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchObjectsSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passing `exp` as both the current position and the segment start makes the prefix
            // bound in the scan empty at first.
            return ScanForPanelsObject(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans `exp` left to right for an element that `MatchPanelsObjectAt` accepts, binding
        /// `Props1` to the elements before it. On the first position that yields solutions, it
        /// returns them interleaved with a deferred resumption of the scan. If no position matches,
        /// it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForPanelsObject(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `initialFrame` is kept without the `Props1` binding so that the deferred resumption
            // can start again from the caller's frame. Reusing `cframe` would carry the stale
            // prefix binding along.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // The segment runs from `iseg` up to, but not including, `exp`. At the first call both
            // are the same list, so the segment is empty.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding holds this same `SegmentAtom` object, which `setEnd` changes later in
            // the loop. Because of that, `Props1` always denotes the prefix before the element
            // currently being tried, without adding a new binding each step.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Props1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // A non-empty stream from the element at `exp` ends the loop.
                if ((result = MatchPanelsObjectAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise (tag 6) records the current position, the segment start and the
                    // frame without `Props1`. Solutions from positions after `exp` are computed
                    // only when the interleaved stream is forced past the ones already found.
                    return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[] {exp, iseg, initialFrame, env, globals}));
                }
                // Advancing `exp` and moving the segment end together widens the prefix by one
                // element. For the list (a b c) with a match at b: the try at a fails, `exp`
                // becomes (b c), `Props1` is (a), and the try at b succeeds.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // The loop exits only when `exp` is nil, and `MatchPanelsObjectAt` returns the empty
            // stream for nil. The result here is therefore always empty.
            return MatchPanelsObjectAt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the element at the head of `exp`, then hands each resulting frame to
        /// continuation tag 5 together with the elements after it. A nil position fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPanelsObjectAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // `flatmap` applies the continuation to every frame from `MatchRubyObject` and
                // joins the streams. If the head element does not match, the whole result is
                // empty.
                return MatchRubyObject(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds `Props2` to the whole of `exp`, starting the segment at its first element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingProps(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindProps2Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds `Props2` from `exp` to the list end and returns the extended frame. `iseg` is not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProps2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.Props2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an expression headed by the `RubyObjectAmpersand` functor and matches its
        /// argument list with `MatchRubyObjectArguments`. Anything else yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObject(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `wfeFunctorCheckExpression` returns null on a functor mismatch. A non-null result is
            // treated as a compound whose `cdr` holds the arguments.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.RubyObjectAmpersand)) != null)
            {
                return MatchRubyObjectArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires at least one argument. The first argument must satisfy `MatchTypeAmpersand`,
        /// and each solution is passed to continuation tag 4 with the remaining arguments. No
        /// arguments means failure.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRubyObjectArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchTypeAmpersand(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when `exp` is non-empty and its first element `equalp` `PanelsName`. That
        /// element is dropped, and `ThePanels` is bound to what follows it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPanelsNameHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated conditional reads as "exp is not nil and its head equals PanelsName".
            // For example, (PanelsName p q) passes and binds `ThePanels` to (p q), while () and (x
            // PanelsName) fail.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !exp.car.equalp(SExpressionAtoms.PanelsName)))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindThePanelsSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds `ThePanels` from `exp` to the end of the list and returns the extended frame.
        /// `iseg` is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThePanelsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.ThePanels, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an expression headed by the `TypeAmpersand` functor and checks its argument list
        /// with `MatchPanelsTypeArguments`. Any other expression fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypeAmpersand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.TypeAmpersand)) != null)
            {
                return MatchPanelsTypeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPanelsTypeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Passes only when the list has exactly one element and that element `equalp`
            // `PanelsName`. For example, (PanelsName) succeeds, while (), (PanelsName x) and
            // (other) fail.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.PanelsName))))
            {
                // Success adds no bindings, so the incoming frame is itself the single solution.
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Replaces `Objects` with the result of `SegmentReverse` applied to it, then exports the
        /// reversed value through `ObjExports`.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReverseObjects(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // `forceAllSolutions` evaluates the assignment at this point. Without it, the next
            // line could read `Objects` before the reversed value is stored.
            env.setVariable(MigrationSymbols.Objects, env.lookupVariable(MigrationSymbols.SegmentReverse).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // `ObjExports` receives the value that `Objects` holds after the reversal, and that
            // assignment's result is returned.
            return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Objects));
        }
        
        /// <summary>
        /// Splits the collected objects out of `Objects`, groups them, and processes `Objects`
        /// against the groups and `Name`. Both working variables are first defined as empty
        /// segments. Each step is forced before the next one reads the variables it sets.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessThreedSsribbonControlSet(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ThreedSsribbonControlSet, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // `ThreedSsribbonControlSet` is filled from the current `Objects`. This must happen
            // before the removal on the next line, which reads both variables.
            env.setVariable(MigrationSymbols.ThreedSsribbonControlSet, env.lookupVariable(MigrationSymbols.CollectThreedSsribbonObjects).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // `SegmentMinus` takes the collected set away from `Objects`. From here on, `Objects`
            // and the set are handled separately.
            env.setVariable(MigrationSymbols.Objects, env.lookupVariable(MigrationSymbols.SegmentMinus).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(env.lookupVariable(MigrationSymbols.ThreedSsribbonControlSet).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(MigrationSymbols.ThreedSsribbonControlSetOrganizedByGroupnumberProperty, env.lookupVariable(MigrationSymbols.Segment).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals))).forceAllSolutions();
            // The grouped form is built only from the collected set, so it depends on the
            // assignment made two steps earlier.
            env.setVariable(MigrationSymbols.ThreedSsribbonControlSetOrganizedByGroupnumberProperty, env.lookupVariable(MigrationSymbols.CreateThreedSsribbonControlSetOrganizedByGroupnumberProperty).apply(env.lookupVariable(MigrationSymbols.ThreedSsribbonControlSet).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // `ProcessThreedSsribbonControls` receives the reduced `Objects`, the grouped set and
            // `Name`, in that order, and its result becomes the new `Objects`.
            env.setVariable(MigrationSymbols.Objects, env.lookupVariable(MigrationSymbols.ProcessThreedSsribbonControls).apply(env.lookupVariable(MigrationSymbols.Objects).crossCons(env.lookupVariable(MigrationSymbols.ThreedSsribbonControlSetOrganizedByGroupnumberProperty).crossCons(env.lookupVariable(MigrationSymbols.Name).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // The final `Objects` is copied into `ObjExports`, and the result of that assignment
            // is returned.
            return env.setVariable(MigrationSymbols.ObjExports, env.lookupVariable(MigrationSymbols.Objects));
        }
        
        /// <summary>
        /// Requires `exp` to be a list of exactly one element, and matches that element as a
        /// segment starting from the empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPropQuery(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated conditional reads as "exp is not nil and has no second element". For
            // example, (s) is matched, while () and (s t) give the empty stream.
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchVbPropSegment(exp.car, emptyFrame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a `SegmentAtom` and scans its element list. Any other expression fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPropSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom))
            {
                return MatchVbPropSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPropSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starts the scan with an empty prefix by passing `exp` as both the position and the
            // segment start.
            return ScanForVbProp(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Scans `exp` for the first element accepted by `MatchVbPropAt`, binding `S0` to the
        /// elements before it. Later positions are deferred through promise tag 2, in the same way
        /// the objects scan above defers its search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanForVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The caller's frame, without `S0`, is kept so that the deferred resumption rebinds
            // the prefix from scratch.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The bound `SegmentAtom` is mutated by `setEnd` in the loop, so `S0` tracks the
            // growing prefix.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                if ((result = MatchVbPropAt(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The promise records the position where solutions were found, so the deferred
                    // search continues after that element rather than repeating it.
                    return result.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new System.Object[] {exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                // `exp` and the end of `S0` move together. For the list (p q) with a match at q,
                // `S0` is (p) when q is tried.
                segment.setEnd(exp);
            }
            // `exp` is nil on reaching this line, so `MatchVbPropAt` returns the empty stream.
            return MatchVbPropAt(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches the head element with `MatchVbProp` and applies continuation tag 1, with the
        /// rest of the list, to each resulting frame. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbPropAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // If the head element gives no solutions, `flatmap` yields an empty result and the
                // scan moves on.
                return MatchVbProp(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head element with `MatchY2VbProp` and applies continuation tag 0, with the
        /// rest of the list, to each resulting frame. An empty list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchY2VbPropAt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchY2VbProp(exp.car, cframe, env, globals).flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] {exp.cdr, env, globals}));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingS1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds `S1` to the whole of `exp`, from its first element.
            return BindS1Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds `S1` from `exp` to the list end and returns the extended frame. `iseg` is not
        /// read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS1Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an expression headed by `VbPropKeyword` and checks its arguments with
        /// `MatchY2VbPropArguments`. Any other expression fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchY2VbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
            {
                return MatchY2VbPropArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Expects arguments of the form (Y2Name value rest...). It binds `TopNumericValueY2` to
        /// the second argument and `FlagY2` to the rest. For example, (Y2Name 5 a) binds 5 and (a),
        /// and (Y2Name 5) binds 5 and an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchY2VbPropArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The first argument must be present and `equalp` `Y2Name`.
            bool isMismatch = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SExpressionAtoms.Y2Name));
            if (!isMismatch)
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A second argument is required. (Y2Name) alone fails here.
            isMismatch = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if ((isMismatch == false))
            {
                // The second argument is bound as it stands, with no check on its form.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TopNumericValueY2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // `FlagY2` may be bound to an empty segment when no arguments follow the value.
            return BindFlagY2Segment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds `FlagY2` from `exp` to the end of the list and returns the extended frame. `iseg`
        /// is not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFlagY2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.FlagY2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts an expression headed by `VbPropKeyword` and matches its argument list with
        /// `MatchVbPropArguments`. Any other expression fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchVbProp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.VbPropKeyword)) != null)
            {
                return MatchVbPropArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    }
}
