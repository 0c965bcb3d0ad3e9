/*
 * Matches s-expression patterns for skeleton rewrite rules and records pattern variables as
 * bindings in frames. Each Match method returns KStream.theEmptyStream on failure, or the extended
 * frame, or a stream of frames, on success, so callers test against the empty stream before going
 * on. Control runs from a functor check, to argument matching, to segment loops, and then to a
 * tail check. In the ActiveX skeleton pattern, VbKey is followed by a run of AliasType items
 * (bound as IsAlias), then a run of RenamesToType items (bound as IsRenames), and whatever is left
 * is bound as Rest. Bindings made by the first item of a run, AliasName or S, constrain the later
 * items of that run.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    public partial class SegmentMatchClosure : ClosureAtom {
        
        /// <summary>
        /// Binds Rest to the segment running from exp to the end of the list, so an empty exp gives
        /// an empty Rest; the assignment to cframe only feeds the return value.
        /// </summary>
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Succeeds only when exp is a compound headed by RenamesToType; its argument list, the
        /// cdr, is then matched against the frame.
        /// </summary>
        public Flowable MatchRenamesToType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType)) != null) {
                return MatchRenamesToTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// If S is already bound, as when an earlier RenamesToType in the same run matched, the
        /// arguments must repeat that segment exactly; otherwise S is bound fresh.
        /// </summary>
        public Flowable MatchRenamesToTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(SymbolNames.S) != null)) {
                return MatchBoundRenamesSegment(exp, cframe, env, globals);
            }
            else {
                return BindRenamesSegment(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// r keeps the incoming frame, without S, for the deferred continuation; the loop grows
        /// segment i from empty by one element per step.
        /// </summary>
        public Flowable BindRenamesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame r = cframe;
            Flowable x = null;
            SegmentAtom i = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.S, i));
            while ((exp != Compound.nil)) {
                // MatchRenamesEnd succeeds only at the end of the list, so while exp is non-nil
                // this test fails and the loop keeps widening the segment.
                if ((x = MatchRenamesEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    // Yields the frames found so far, interleaved with a deferred promise that
                    // carries the current position, the start, and the frame without S.
                    return x.interleave(new GenericPromise(this, 18, new object[] {
                                exp,
                                iseg,
                                r,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                // Example: for args (a b c), the end moves to (b c), then (c), then nil, so S
                // spans [a], then [a b], then [a b c].
                i.setEnd(exp);
            }
            // Reached with exp nil, so the whole argument list becomes S and the frame holding it
            // is returned.
            return MatchRenamesEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Compares exp element by element, using equalp, against the stored segment from its start
        /// up to its end pointer.
        /// </summary>
        public Flowable MatchBoundRenamesSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound seg_end = null;
            Compound seg = null;
            Sexp z = cframe.getBinding(SymbolNames.S).firstValue();
            if ((z is SegmentAtom)) {
                SegmentAtom m = ((SegmentAtom)z);
                seg_end = m.getEnd();
                seg = m.getStart();
            }
            else {
                // S must hold a SegmentAtom; any other value bound to S is treated as a matcher
                // error rather than as a mismatch.
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while ((seg != seg_end)) {
                if ((exp != Compound.nil)) {
                    if ((exp.car.equalp(seg.car) == false)) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    // The arguments ran out before the stored segment did, so a shorter list never
                    // matches.
                    return KStream.theEmptyStream;
                }
                seg = seg.cdr;
                exp = exp.cdr;
            }
            // Example: with S = [a b], the args (a b) match, while (a b c) leave (c) and fail in
            // MatchBoundRenamesEnd.
            return MatchBoundRenamesEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only when no arguments remain after the bound segment, so extra arguments never
        /// match.
        /// </summary>
        public Flowable MatchBoundRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Used by the unbound segment loop, which tries to end the segment at each position; it
        /// matches only an exhausted list.
        /// </summary>
        public Flowable MatchRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when exp is a compound headed by AliasType.
        /// </summary>
        public Flowable MatchAliasType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AliasType)) != null) {
                return MatchAliasTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument. If AliasName is unbound it is bound to that argument; if
        /// bound, the argument must be equalp to it. Example: with AliasName X, (AliasType X)
        /// matches and (AliasType Y) fails.
        /// </summary>
        public Flowable MatchAliasTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                if ((cframe.getValue(SymbolNames.AliasName) != null)) {
                    if ((cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car) == false)) {
                        return KStream.theEmptyStream;
                    }
                    // The advance past the single argument is not read afterwards; the frame is
                    // returned either way.
                    exp = exp.cdr;
                }
                else {
                    cframe = cframe.addBinding(new Binding(SymbolNames.AliasName, exp.car));
                    exp = exp.cdr;
                }
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches the head of MySkeleton against an empty frame and uses only the first matching
        /// frame.
        /// </summary>
        public Flowable ApplyActiveXSkeletonRule(Environment env, Globals globals) {
            Sexp expr_list = env.lookupVariable(SymbolNames.MySkeleton).getHead();
            Flowable r = null;
            Frame cf = PairFrame.nil;
            if ((r = MatchActiveXSkeleton(expr_list, cf, env, globals)) != KStream.theEmptyStream) {
                // Adjoining the frame makes the pattern bindings, including Rest and Segment,
                // visible to the lookups that follow.
                env = env.adjoin(((Frame)r.getHead()));
                // Applies the value of Segment to an argument list that crossAppend builds from
                // TmpSkeletons and Rest, and stores the result back into TmpSkeletons.
                return env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossAppend(env.lookupVariable(SymbolNames.Rest).crossAppend(Compound.nil)), null, globals));
            }
            else {
                // Compound.nil signals that the rule did not apply, and the environment is left
                // unchanged.
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Succeeds only when exp is a compound headed by ActiveXSkeletonType.
        /// </summary>
        public Flowable MatchActiveXSkeleton(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.ActiveXSkeletonType)) != null) {
                return MatchActiveXSkeletonArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be equalp to VbKey; the remaining arguments, possibly none, go
        /// on to the alias run.
        /// </summary>
        public Flowable MatchActiveXSkeletonArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.car.equalp(ActiveXTypeAtoms.VbKey) == true))) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return MatchAliasSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds IsAlias to the longest leading run of elements that match as AliasType, then
        /// passes the rest on to the renames part.
        /// </summary>
        public Flowable MatchAliasSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable r = null;
            // z starts as the frame without IsAlias; each element is matched against z, so
            // AliasName bound by the first item must match every later item.
            Frame z = cframe;
            SegmentAtom i = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.IsAlias, i));
            while ((exp != Compound.nil)) {
                if ((r = MatchAliasElement(exp.car, z, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    // An element that matches in more than one way hands the rest of the list to a
                    // flatmapped continuation over each resulting frame.
                    if ((r.isSingletonStream() == false)) {
                        return r.flatmap(new GenericInternalFunction(this, 17, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                    else {
                        z = ((Frame)r.getHead());
                    }
                }
                else {
                    // The first element that is not a matching AliasType ends the run here; i
                    // keeps its end at this element, and the remainder, starting with it, is
                    // matched as the renames part.
                    return MatchRenamesPart(exp, cframe, env, globals);
                }
                // Extends IsAlias past the element just consumed.
                i.setEnd(exp);
            }
            // Reached when every element was an alias item, so the renames part and Rest start
            // from an empty list.
            return MatchRenamesPart(exp, cframe, env, globals);
        }
        
        public Flowable MatchAliasElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSkeletonAliasType(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Starts the renames run at the current position, using it as both the cursor and the
        /// segment start.
        /// </summary>
        public Flowable MatchRenamesPart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchRenamesSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Works like MatchAliasSegment, but the run is made of RenamesToType items, IsRenames is
        /// bound, and the remainder goes to Rest.
        /// </summary>
        public Flowable MatchRenamesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Flowable r = null;
            // Element matches are made against z, which gains S from the first item, so later
            // items must repeat the same arguments. Example: (RenamesToType a b), (RenamesToType a
            // b), (RenamesToType a c) ends the run before the third item.
            Frame z = cframe;
            SegmentAtom i = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.IsRenames, i));
            while ((exp != Compound.nil)) {
                if ((r = MatchRenamesElement(exp.car, z, env, globals)) != KStream.theEmptyStream) {
                    exp = exp.cdr;
                    if ((r.isSingletonStream() == false)) {
                        return r.flatmap(new GenericInternalFunction(this, 16, new object[] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                    else {
                        z = ((Frame)r.getHead());
                    }
                }
                else {
                    // On the first non-matching element, the remainder starting at that element
                    // becomes Rest.
                    return MatchRestPart(exp, cframe, env, globals);
                }
                i.setEnd(exp);
            }
            return MatchRestPart(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// An element of the renames run must be a RenamesToType form.
        /// </summary>
        public Flowable MatchRenamesElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchSkeletonRenamesToType(exp, cframe, env, globals);
        }
        
        public Flowable MatchRestPart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSkeletonRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Rest to the segment from exp to the end of the list; the iseg argument is not
        /// used.
        /// </summary>
        public Flowable BindSkeletonRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolNames.Rest, new SegmentAtom(exp, Compound.nil)));
        }
        
        /// <summary>
        /// Works like MatchRenamesToType, but continues into the skeleton variants of the argument
        /// and segment matchers.
        /// </summary>
        public Flowable MatchSkeletonRenamesToType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.RenamesToType)) != null) {
                return MatchSkeletonRenamesToTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Chooses between comparing against an existing S and binding S fresh, by whether S
        /// already has a value in the frame.
        /// </summary>
        public Flowable MatchSkeletonRenamesToTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((cframe.getValue(SymbolNames.S) != null)) {
                return MatchBoundSkeletonRenamesSegment(exp, cframe, env, globals);
            }
            else {
                return BindSkeletonRenamesSegment(exp, exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// r is the frame before S is added and is carried by the deferred promise; the segment
        /// grows one element per step until the list ends.
        /// </summary>
        public Flowable BindSkeletonRenamesSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame r = cframe;
            Flowable x = null;
            SegmentAtom i = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolNames.S, i));
            while ((exp != Compound.nil)) {
                // Only an exhausted list passes MatchSkeletonRenamesEnd, so this test fails on
                // every non-nil exp.
                if ((x = MatchSkeletonRenamesEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    return x.interleave(new GenericPromise(this, 15, new object[] {
                                exp,
                                iseg,
                                r,
                                env,
                                globals}));
                }
                exp = exp.cdr;
                i.setEnd(exp);
            }
            // With exp nil, S covers the full argument list and the frame holding it is returned.
            return MatchSkeletonRenamesEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the stored S segment and exp together; any inequality, or exp ending early, gives
        /// the empty stream.
        /// </summary>
        public Flowable MatchBoundSkeletonRenamesSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            Compound seg_end = null;
            Compound seg = null;
            Sexp z = cframe.getBinding(SymbolNames.S).firstValue();
            if ((z is SegmentAtom)) {
                SegmentAtom m = ((SegmentAtom)z);
                seg_end = m.getEnd();
                seg = m.getStart();
            }
            else {
                throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }
            while ((seg != seg_end)) {
                if ((exp != Compound.nil)) {
                    if ((exp.car.equalp(seg.car) == false)) {
                        return KStream.theEmptyStream;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
                seg = seg.cdr;
                exp = exp.cdr;
            }
            // Arguments left over after the bound segment make the tail check fail.
            return MatchBoundSkeletonRenamesEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds only on an empty remainder.
        /// </summary>
        public Flowable MatchBoundSkeletonRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only at the end of the list; otherwise it returns the empty stream.
        /// </summary>
        public Flowable MatchSkeletonRenamesEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only when exp is a compound headed by AliasType; used for each element of the
        /// alias run.
        /// </summary>
        public Flowable MatchSkeletonAliasType(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolNames.AliasType)) != null) {
                return MatchSkeletonAliasTypeArgs(((Compound)exp).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a single argument and either binds AliasName to it or, if AliasName is bound,
        /// requires equality by equalp.
        /// </summary>
        public Flowable MatchSkeletonAliasTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                if ((cframe.getValue(SymbolNames.AliasName) != null)) {
                    if ((cframe.getBinding(SymbolNames.AliasName).firstValue().equalp(exp.car) == false)) {
                        return KStream.theEmptyStream;
                    }
                    exp = exp.cdr;
                }
                else {
                    cframe = cframe.addBinding(new Binding(SymbolNames.AliasName, exp.car));
                    exp = exp.cdr;
                }
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Takes the same steps as ApplyActiveXSkeletonRule, but matches the head of MySkeleton
        /// with MatchSegmentPattern before rebinding TmpSkeletons.
        /// </summary>
        public Flowable ApplySegmentRule(Environment env, Globals globals) {
            Sexp expr_list = env.lookupVariable(SymbolNames.MySkeleton).getHead();
            Flowable r = null;
            Frame cf = PairFrame.nil;
            // Only the first frame of a successful match is adjoined to the environment.
            if ((r = MatchSegmentPattern(expr_list, cf, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin(((Frame)r.getHead()));
                return env.setVariable(SymbolNames.TmpSkeletons, env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.TmpSkeletons).crossAppend(env.lookupVariable(SymbolNames.Rest).crossAppend(Compound.nil)), null, globals));
            }
            else {
                // Returns Compound.nil when the pattern does not match the skeleton.
                return Compound.nil;
            }
        }
    }
}
