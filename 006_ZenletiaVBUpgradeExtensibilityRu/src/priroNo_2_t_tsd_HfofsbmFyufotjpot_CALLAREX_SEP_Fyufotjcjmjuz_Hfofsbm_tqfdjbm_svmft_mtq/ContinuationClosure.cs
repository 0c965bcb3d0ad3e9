/*
 * Matches Kablok s-expressions against fixed shapes keyed by RdoSymbols functors and yields lazy
 * streams of binding frames, where KStream.theEmptyStream means no match. Entry methods unwrap a
 * form with WfeHelper.wfeFunctorCheckExpression, check the length of its argument list, and extend
 * the frame through addBinding, whose returned frame replaces the old one. Multi-step work is
 * chained with flatmap and interleave: this closure, a numeric label and the remaining list go
 * into GenericInternalFunction or GenericPromise to be run later. Separately, ifmethod maps labels
 * 35 to 40 to lookups of Exit or calls of ExitFor in the environment.
 */
using System;
using System.Runtime.CompilerServices;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_svmft_mtq
{
    [global::System.Serializable()]
    public partial class ContinuationClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Odd labels 35, 37 and 39 return the Exit value as looked up, without applying it. Even
        /// labels 36, 38 and 40 apply the ExitFor value to an empty argument list with a null
        /// second argument. Any other label falls through the switch, so the caller gets null
        /// rather than theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 39:
                    // The looked-up value is returned directly as the Flowable result, so whatever
                    // is bound to Exit must itself be usable as a stream.
                    result = env.lookupVariable(RdoSymbols.Exit);
                    break;
                case 40:
                    result = (env.lookupVariable(RdoSymbols.ExitFor).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
                    break;
                case 37:
                    result = env.lookupVariable(RdoSymbols.Exit);
                    break;
                case 38:
                    result = (env.lookupVariable(RdoSymbols.ExitFor).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
                    break;
                case 35:
                    result = env.lookupVariable(RdoSymbols.Exit);
                    break;
                case 36:
                    result = (env.lookupVariable(RdoSymbols.ExitFor).apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Starts from the empty PairFrame.nil rather than from a caller frame and runs z18567 on
        /// the first element. Its results are then flatmapped through two continuations in order,
        /// label 117 and then label 139. Only the second continuation carries exp.cdr, so the
        /// remaining elements come after the first element's results. An empty list gives
        /// theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Every call begins with an empty frame, so no bindings from an outer frame reach the
            // first element.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (this.z18567(exp.car, frame, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 117, env, globals)).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 139, exp.cdr, env, globals)));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Accepts only a one-element list, because the test fails both for nil and for any list
        /// whose cdr is not nil. For example (x) passes x on to EvaluateFunctorArguments, while ()
        /// and (x y) both give theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (this.EvaluateFunctorArguments(exp.car, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null when exp is not a Seq form. Otherwise its result
        /// is cast to Compound, and the cdr, the items after the head, goes on to EvaluateSegment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The assignment inside the condition replaces exp with the checked form, so the cast
            // below works on the helper's result and not on the original argument.
            if (!ReferenceEquals(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Seq), null))
            {
                return (this.EvaluateSegment(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Starts the scan with the segment start and the current position both at the head of the
        /// list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (this.InterleaveSegments(exp, exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Scans successive suffixes of exp for the first position where EvaluateEach yields
        /// anything. Before the scan it binds LoopStat1 to a SegmentAtom built from iseg and the
        /// current position. After each failed position it advances exp and moves the segment end
        /// with setEnd. The first non-empty result is interleaved with a GenericPromise labelled
        /// 138. That promise captures the current position, iseg and oldframe.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSegments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Kept because cframe is reassigned just below, and the promise must receive the frame
            // from before the LoopStat1 binding.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fflag = null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.LoopStat1, seg));
            // Example: for (a b c) where only the position at b yields results, (a b c) fails, exp
            // becomes (b c) and the segment end moves there, then the (b c) result is returned
            // interleaved with the promise.
            while (!(ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                if (!ReferenceEquals(fflag = this.EvaluateEach(exp, cframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return fflag.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 138, exp, iseg, oldframe, env, globals));
                }
                else
                {
                    exp = exp.cdr;
                    // Moves the end of the existing seg in place, so no new binding is added for
                    // each step.
                    seg.setEnd(exp);
                    continue;
                }
            }
            // Reached only once exp is nil. EvaluateEach returns theEmptyStream for nil, so a scan
            // in which no position succeeds ends empty.
            fflag = this.EvaluateEach(exp, cframe, env, globals);
            return (fflag);
        }
        
        /// <summary>
        /// Evaluates the first element with EvaluateOperator under the frame carrying LoopStat1.
        /// Each resulting frame is then flatmapped through continuation 137 with the remaining
        /// elements. For nil it returns theEmptyStream, and InterleaveSegments relies on that to
        /// advance and to finish.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateEach(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return (this.EvaluateOperator(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 137, exp.cdr, env, globals)));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Delegates with the segment start and the cursor both set to the same list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFrames(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (this.ExtendFrames(exp, exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Checks each element of exp as a pattern against oldframe and threads a single resulting
        /// frame forward while each check gives a singleton stream. LoopStat2 is bound into cframe
        /// at the start. Once the list is exhausted, FrameIfEnd returns that cframe, not the
        /// threaded oldframe. If a check yields several frames, the rest of the list goes to
        /// continuation 136 via flatmap. If a check yields theEmptyStream, the whole call yields
        /// theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendFrames(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fflag = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.LoopStat2, seg));
            while (!(ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                // The pattern is checked against oldframe, not against the cframe that carries
                // LoopStat2.
                if (!ReferenceEquals(fflag = this.MatchPattern(exp.car, oldframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // exp is advanced before branching, so continuation 136 receives only the
                    // elements after the one just checked.
                    exp = exp.cdr;
                    if (fflag.isSingletonStream())
                    {
                        // The cast relies on the head of a singleton result being a Frame. With
                        // MatchPattern that head is the frame it was given.
                        oldframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)fflag.getHead());
                    }
                    else
                    {
                        return fflag.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 136, exp, iseg, env, globals));
                    }
                }
                else
                {
                    // exp has not been advanced on this path and is still non-nil, so FrameIfEnd
                    // returns theEmptyStream here.
                    return this.FrameIfEnd(exp, cframe, env, globals);
                }
                // The segment end moves only after a singleton success; the other paths have
                // already returned.
                seg.setEnd(exp);
                continue;
            }
            // exp is nil here, so FrameIfEnd returns cframe with its LoopStat2 binding.
            return this.FrameIfEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs MatchSchArgs, with an EnvironmentMatcher over env, against exp in cframe. The
        /// results are flatmapped through a SchMatcherInternalFunction keyed by RdoSymbols.Sch, and
        /// the outcome is then inverted. Any result at all makes this return theEmptyStream. Only
        /// when matching produces nothing is cframe returned unchanged, so no binding from the
        /// match is kept.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // As everywhere in this class, emptiness is tested by identity with the shared
            // KStream.theEmptyStream instance.
            if (!ReferenceEquals(new MatchSchArgs().apply(new SchMatcherFuncList(new EnvironmentMatcher(env), null), exp, cframe, env, globals).flatmap(new SchMatcherInternalFunction(RdoSymbols.Sch, new SchMatcherFuncList(new EnvironmentMatcher(env), null), exp, env)), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            return (cframe);
        }
        
        /// <summary>
        /// Succeeds with cframe only when the list has been consumed to nil. Any leftover elements
        /// give theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (cframe);
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Only an IfMarker form passes. Its arguments, the cdr after the head, go to
        /// BindFirstArgument, and any other shape gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperator(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.IfMarker), null))
            {
                return (this.BindFirstArgument(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Needs at least two arguments. The first is bound to Bool in the frame as it stands,
        /// without being evaluated. The second is run through m8596 with that extended frame, and
        /// each result is flatmapped through continuation 135 with any arguments after the second.
        /// Example: arguments (c t e) bind Bool to c, process t and leave (e) for 135. A lone
        /// argument (c) gives theEmptyStream, and the new binding is dropped.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((!ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.Bool, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
            if ((!ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                return (this.m8596(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 135, exp.cdr, env, globals)));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Same one-element rule as EvaluateSingle: (x) passes x on to EvaluateArgumentList, while
        /// () and (x y) give theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (this.EvaluateArgumentList(exp.car, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Only a Seq form passes, and its items after the head go to EvaluateSegmentTail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Seq), null))
            {
                return (this.EvaluateSegmentTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Starts the tail scan with the segment start and the cursor both at the head of the list.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (this.InterleaveTail(exp, exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Same scan as InterleaveSegments, but it binds If2 and tests each suffix with
        /// EvaluateFirst. Because EvaluateFirst accepts only one-element lists, only the last
        /// element can succeed. For (a b c), (a b c) and (b c) fail the shape check, the segment
        /// end moves to (c), and then (c) is tried. An empty list skips the loop and ends in
        /// theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fflag = null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.If2, seg));
            while (!(ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                if (!ReferenceEquals(fflag = this.EvaluateFirst(exp, cframe, env, globals), global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // Interleaves the result with a GenericPromise labelled 134 that holds the
                    // current position, iseg and the frame without If2.
                    return fflag.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 134, exp, iseg, oldframe, env, globals));
                }
                else
                {
                    exp = exp.cdr;
                    seg.setEnd(exp);
                    continue;
                }
            }
            // exp is nil here, so EvaluateFirst gives theEmptyStream.
            fflag = this.EvaluateFirst(exp, cframe, env, globals);
            return (fflag);
        }
        
        /// <summary>
        /// Accepts only a one-element list and passes its sole element to InterleaveResult.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (this.InterleaveResult(exp.car, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Runs m8628 on exp with cframe and interleaves its stream with a GenericPromise labelled
        /// 133 that holds exp and the frame. oldframe is never reassigned, so it is the same frame
        /// passed to m8628.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveResult(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame oldframe = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable fflag = null;
            fflag = this.m8628(exp, cframe, env, globals);
            return (fflag.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 133, exp, oldframe, env, globals)));
        }
        
        /// <summary>
        /// Delegates unchanged to EvaluateTaggedBody.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTagged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (this.EvaluateTaggedBody(exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Only a CallExplicit form passes. Its arguments must then form a one-element list whose
        /// element is a Call form, checked by EvaluateHead and EvaluateListHead.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTaggedBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.CallExplicit), null))
            {
                return (this.EvaluateHead(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// One-element rule again: a CallExplicit form with zero or several arguments gives
        /// theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !ReferenceEquals(exp.cdr, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (this.EvaluateListHead(exp.car, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Only a Call form passes, and its arguments go to EvaluateNested.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateListHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.Call), null))
            {
                return (this.EvaluateNested(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Needs at least one argument. The first goes to z18653 and each result is flatmapped
        /// through continuation 132 with the rest. An empty argument list gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNested(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (this.z18653(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 132, exp.cdr, env, globals)));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Runs the first element through EvaluateMarked, then flatmaps each frame through
        /// continuation 131 with the remaining elements. An empty list gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (this.EvaluateMarked(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 131, exp.cdr, env, globals)));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Passes the same list as both the cursor and the segment start.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (this.AddEmptySegmentBinding(exp, exp, cframe, env, globals));
        }
        
        /// <summary>
        /// Binds StatQuery to a SegmentAtom built from exp and Compound.nil and returns the
        /// extended frame as the result. There is no failure branch, so every call yields a frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddEmptySegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(RdoSymbols.StatQuery, new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
        }
        
        /// <summary>
        /// Only a ParamList form passes. FrameIfNil then requires that it have no arguments, so a
        /// ParamList form with any argument gives theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateMarked(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!ReferenceEquals(exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RdoSymbols.ParamList), null))
            {
                return (this.FrameIfNil(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals));
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
        
        /// <summary>
        /// Succeeds with cframe only for nil, the same rule as FrameIfEnd.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable FrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (((ReferenceEquals(exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return (cframe);
            }
            else
            {
                return (global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            }
        }
    }
}
