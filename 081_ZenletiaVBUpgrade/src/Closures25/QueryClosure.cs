/*
 * Rewrites a list by pattern matching. Depending on closureid, apply searches args for one marker
 * element, or for two marker elements in order. It binds the segments around them as ?S1, ?S2 and
 * ?S3 in a frame, rebuilds the list without one of the markers, and hands it to the function bound
 * to GetLowerModifiers. The search is lazy and backtracking: each Scan method walks the list, and
 * on a hit it interleaves that hit's frames with a GenericPromise that resumes one element further
 * on. Nested steps are chained through flatmap with GenericInternalFunction continuations, which
 * come back through call with a label and a saved object[]. That array's layout must agree between
 * where it is built and where call unpacks it.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures25
{
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid. The matching helpers are public and are
    /// reached either directly from apply or indirectly through call when a continuation or promise
    /// runs.
    /// </summary>
    [System.Serializable]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Values for closureid. Each one selects the pattern that apply runs; the field defaults
        /// to DefaultPropClosure.
        /// </summary>
        private const int DefaultPropClosure = 0;
        private const int PublicPrivateClosure = 1;
        private const int PrivatePublicClosure = 2;
        private const int FriendPrivateClosure = 3;

        /// <summary>
        /// Labels given to GenericInternalFunction and GenericPromise and switched on in call. They
        /// must stay distinct, because call picks its step and its state layout only from the
        /// label.
        /// </summary>
        private const int CheckGeneratedValue = 0;
        private const int TestGenerateCsharp = 1;
        private const int DefaultPropBindRest = 2;
        private const int DefaultPropNextSegment = 3;
        private const int DefaultPropBuildResult = 4;
        private const int PublicPrivateBindRest = 5;
        private const int PublicPrivateNextInner = 6;
        private const int PublicPrivateScanInner = 7;
        private const int PublicPrivateNextOuter = 8;
        private const int PublicPrivateBuildResult = 9;
        private const int PrivatePublicBindRest = 10;
        private const int PrivatePublicNextInner = 11;
        private const int PrivatePublicScanInner = 12;
        private const int PrivatePublicNextOuter = 13;
        private const int PrivatePublicBuildResult = 14;
        private const int FriendPrivateBindRest = 15;
        private const int FriendPrivateNextInner = 16;
        private const int FriendPrivateScanInner = 17;
        private const int FriendPrivateNextOuter = 18;
        private const int FriendPrivateBuildResult = 19;

        // (?S1... Friend ?S2... Private ?S3...)

        public Flowable MatchFriendPrivate(Compound exp, Environment env, Globals globals)
        {
            // Matching starts from PairFrame.nil, a frame with no bindings yet.
            Frame frame = PairFrame.nil;
            // iseg and exp start as the same cell, so ?S1 begins as an empty segment at the head
            // of the list.
            return ScanFriendPrivate(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Looks for the first position where a bare Friend marker is followed, somewhere later, by
        /// a bare Private marker. iseg is where the ?S1 segment starts and cframe holds the
        /// bindings made before ?S1. On a hit it returns that position's frames interleaved with a
        /// promise to continue from the next element, so later positions are tried only when the
        /// stream is pulled that far.
        /// </summary>
        public Flowable ScanFriendPrivate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // A resumed search rebinds ?S1 starting from this frame, rather than from one that
            // already carries a ?S1 binding.
            Frame startFrame = cframe;
            // The segment runs from iseg up to exp. Its end is moved below as the scan advances,
            // and the frame bound on the next line holds this same segment object.
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, prefix));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                // Example: for (a Friend b Private c), the attempt at a yields nothing. Then
                // Friend matches, and the inner scan binds ?S1=(a), ?S2=(b) and ?S3=(c).
                Flowable matches = TryFriendPrivateAt(exp, cframe, env, globals);
                // Only the shared empty-stream instance counts as a miss. Any other stream ends
                // the loop here, even one that later turns out to have no elements.
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // The saved state is {matched position, iseg, startFrame, env, globals}. The
                    // FriendPrivateNextOuter case in call resumes at position.cdr with a freshly
                    // made ?S1 segment, so the segment held by the frames returned here stops
                    // moving.
                    return matches.interleave(new GenericPromise(this, FriendPrivateNextOuter, new object[] { exp, iseg, startFrame, env, globals }));
                }
                // The segment end is moved only after the attempt at this position came back as
                // the empty stream, so ?S1 keeps covering exactly the elements skipped so far.
                exp = exp.cdr;
                prefix.setEnd(exp);
            }
            // exp is nil here, so TryFriendPrivateAt returns the empty stream.
            return TryFriendPrivateAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Tests one position: the head element must be a bare Friend marker. If it is, the tail
        /// exp.cdr is then searched for the Private marker by the FriendPrivateScanInner
        /// continuation, using the frame produced by this test.
        /// </summary>
        public Flowable TryFriendPrivateAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                // At the end of the list there is no element to test.
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFriendPrivateFirst(exp.car, cframe, env, globals);
            // The saved state is {tail, env, globals}; call receives the frame from the head test
            // as arg.
            return matched.flatmap(new GenericInternalFunction(this, FriendPrivateScanInner, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Starts the middle segment as an empty span at the tail just after the Friend marker.
        /// </summary>
        public Flowable MatchFriendPrivateInner(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanFriendPrivateInner(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Works like ScanFriendPrivate, but binds ?S2 instead of ?S1 and looks for the Private
        /// marker; cframe already binds ?S1.
        /// </summary>
        public Flowable ScanFriendPrivateInner(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // The FriendPrivateNextInner resumption rebuilds ?S2 starting from this frame.
            Frame startFrame = cframe;
            SegmentAtom middle = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, middle));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matches = TryFriendPrivateInnerAt(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // Resuming at exp.cdr with a fresh ?S2 lets each later Private marker in the
                    // same tail give its own match.
                    return matches.interleave(new GenericPromise(this, FriendPrivateNextInner, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                middle.setEnd(exp);
            }
            // exp is nil here, so this yields the empty stream.
            return TryFriendPrivateInnerAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head element must be a bare Private marker. Whatever follows it is bound as ?S3
        /// through the FriendPrivateBindRest continuation.
        /// </summary>
        public Flowable TryFriendPrivateInnerAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchFriendPrivateSecond(exp.car, cframe, env, globals);
            return matched.flatmap(new GenericInternalFunction(this, FriendPrivateBindRest, new object[] { exp.cdr, env, globals }));
        }

        /// <summary>
        /// Binds the tail after the second marker as ?S3.
        /// </summary>
        public Flowable MatchFriendPrivateRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFriendPrivateRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ?S3 spans from exp to the end of the list and may be empty. The extended frame is
        /// returned as the only result, so this step adds no further condition.
        /// </summary>
        public Flowable BindFriendPrivateRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Accepts only an element that wfeFunctorCheckExpression recognises as headed by
        /// PrivateMarker; a null result is treated as no match.
        /// </summary>
        public Flowable MatchFriendPrivateSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            // The recognised element is treated as a compound whose cdr holds the marker's
            // arguments.
            return CheckFriendPrivateSecondArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Only a marker with no arguments matches; one with any argument gives the empty stream.
        /// On success the frame itself is returned as the result stream.
        /// </summary>
        public Flowable CheckFriendPrivateSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Same test as MatchFriendPrivateSecond, but for FriendMarker, the first marker of this
        /// pattern.
        /// </summary>
        public Flowable MatchFriendPrivateFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.FriendMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckFriendPrivateFirstArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// As with the Private marker, only an argument-free Friend element passes, returning the
        /// frame unchanged.
        /// </summary>
        public Flowable CheckFriendPrivateFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds the list as ?S1, a new Friend element, ?S2 and ?S3, which leaves out the
        /// matched Private element. The new Friend element comes from calling the function bound to
        /// FriendMarker with no arguments. Example: ?S1=(a), ?S2=(b), ?S3=(c) gives (a Friend b c),
        /// which is then passed to GetLowerModifiers.
        /// </summary>
        public Flowable BuildFriendPrivateResult(Environment env, Globals globals)
        {
            Flowable friend = env.lookupVariable(SymbolRegistry.FriendMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(
                env.lookupVariable(SymbolRegistry.S1).crossAppend(
                    friend.crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(
                        env.lookupVariable(SymbolRegistry.S3).crossAppend((Flowable)Compound.nil)))),
                (Flowable)null, globals);
        }

        // (?S1... Private ?S2... Public ?S3...)

        public Flowable MatchPrivatePublic(Compound exp, Environment env, Globals globals)
        {
            // Entry point for the Private-then-Public pattern, starting with no bindings.
            Frame frame = PairFrame.nil;
            return ScanPrivatePublic(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Same walk as ScanFriendPrivate, with Private as the first marker and Public as the
        /// second; ?S1 grows over the skipped elements.
        /// </summary>
        public Flowable ScanPrivatePublic(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, prefix));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matches = TryPrivatePublicAt(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // The PrivatePublicNextOuter case in call resumes one element past this
                    // position with a fresh ?S1.
                    return matches.interleave(new GenericPromise(this, PrivatePublicNextOuter, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                prefix.setEnd(exp);
            }
            return TryPrivatePublicAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns the empty stream at the end of the list. Otherwise it requires a bare Private
        /// marker at the head before the tail is searched for Public.
        /// </summary>
        public Flowable TryPrivatePublicAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchPrivatePublicFirst(exp.car, cframe, env, globals);
            // The saved state is {tail, env, globals}, unpacked by the PrivatePublicScanInner case
            // in call.
            return matched.flatmap(new GenericInternalFunction(this, PrivatePublicScanInner, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchPrivatePublicInner(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanPrivatePublicInner(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ?S2 over the elements skipped while the tail is searched for a bare Public marker.
        /// </summary>
        public Flowable ScanPrivatePublicInner(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            SegmentAtom middle = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, middle));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matches = TryPrivatePublicInnerAt(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // The PrivatePublicNextInner case in call continues the inner search one
                    // element further with a fresh ?S2.
                    return matches.interleave(new GenericPromise(this, PrivatePublicNextInner, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                middle.setEnd(exp);
            }
            return TryPrivatePublicInnerAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head element must be a bare Public marker; the elements after it go to ?S3.
        /// </summary>
        public Flowable TryPrivatePublicInnerAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchPrivatePublicSecond(exp.car, cframe, env, globals);
            // The saved state is {tail, env, globals} for the PrivatePublicBindRest case in call.
            return matched.flatmap(new GenericInternalFunction(this, PrivatePublicBindRest, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchPrivatePublicRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPrivatePublicRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ?S3 is everything from exp to the end of the list; the extended frame is the single
        /// result.
        /// </summary>
        public Flowable BindPrivatePublicRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchPrivatePublicSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Recognises an element headed by PublicMarker; null from the check means no match.
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckPrivatePublicSecondArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Rejects a Public marker that carries arguments.
        /// </summary>
        public Flowable CheckPrivatePublicSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPrivatePublicFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first marker of this pattern must be headed by PrivateMarker.
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckPrivatePublicFirstArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Rejects a Private marker that carries arguments.
        /// </summary>
        public Flowable CheckPrivatePublicFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds the list as ?S1, ?S2, a new Public element, then ?S3. The Private element is
        /// dropped and Public stays where it was. Example: (a Private b Public c) becomes (a b
        /// Public c) before GetLowerModifiers is applied.
        /// </summary>
        public Flowable BuildPrivatePublicResult(Environment env, Globals globals)
        {
            Flowable publicMarker = env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(
                env.lookupVariable(SymbolRegistry.S1).crossAppend(
                    env.lookupVariable(SymbolRegistry.S2).crossAppend(
                        publicMarker.crossCons(env.lookupVariable(SymbolRegistry.S3).crossAppend((Flowable)Compound.nil)))),
                (Flowable)null, globals);
        }

        // (?S1... Public ?S2... Private ?S3...)

        public Flowable MatchPublicPrivate(Compound exp, Environment env, Globals globals)
        {
            // Entry point for the Public-then-Private pattern, starting with no bindings.
            Frame frame = PairFrame.nil;
            return ScanPublicPrivate(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Same walk as the other two-marker scans, looking for a bare Public marker first.
        /// </summary>
        public Flowable ScanPublicPrivate(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, prefix));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matches = TryPublicPrivateAt(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // The PublicPrivateNextOuter case in call resumes at the next element with a
                    // fresh ?S1.
                    return matches.interleave(new GenericPromise(this, PublicPrivateNextOuter, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                prefix.setEnd(exp);
            }
            return TryPublicPrivateAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Returns the empty stream at the end of the list. Otherwise it requires a bare Public
        /// marker at the head before the tail is searched.
        /// </summary>
        public Flowable TryPublicPrivateAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchPublicPrivateFirst(exp.car, cframe, env, globals);
            // The saved state is {tail, env, globals} for the PublicPrivateScanInner case in call.
            return matched.flatmap(new GenericInternalFunction(this, PublicPrivateScanInner, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchPublicPrivateInner(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return ScanPublicPrivateInner(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ?S2 while the tail is searched for a bare Private marker.
        /// </summary>
        public Flowable ScanPublicPrivateInner(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            SegmentAtom middle = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, middle));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matches = TryPublicPrivateInnerAt(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // The PublicPrivateNextInner case in call retries from the next element with a
                    // fresh ?S2.
                    return matches.interleave(new GenericPromise(this, PublicPrivateNextInner, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                middle.setEnd(exp);
            }
            return TryPublicPrivateInnerAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// The head element must be a bare Private marker; the remainder becomes ?S3.
        /// </summary>
        public Flowable TryPublicPrivateInnerAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchPublicPrivateSecond(exp.car, cframe, env, globals);
            // The saved state is {tail, env, globals} for the PublicPrivateBindRest case in call.
            return matched.flatmap(new GenericInternalFunction(this, PublicPrivateBindRest, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchPublicPrivateRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindPublicPrivateRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// ?S3 runs from exp to the end of the list; the extended frame is returned as the single
        /// result.
        /// </summary>
        public Flowable BindPublicPrivateRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S3, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        public Flowable MatchPublicPrivateSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The second marker must be headed by PrivateMarker.
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PrivateMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckPublicPrivateSecondArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An argument-free Private element passes the frame on; anything else gives no match.
        /// </summary>
        public Flowable CheckPublicPrivateSecondArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        public Flowable MatchPublicPrivateFirst(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The first marker must be headed by PublicMarker.
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.PublicMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckPublicPrivateFirstArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// An argument-free Public element passes the frame on; anything else gives no match.
        /// </summary>
        public Flowable CheckPublicPrivateFirstArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds the list as ?S1, a new Public element, ?S2 and ?S3, which drops the Private
        /// element. Example: (a Public b Private c) becomes (a Public b c).
        /// </summary>
        public Flowable BuildPublicPrivateResult(Environment env, Globals globals)
        {
            Flowable publicMarker = env.lookupVariable(SymbolRegistry.PublicMarker).apply((Compound)Compound.nil, (Flowable)null, globals);
            return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(
                env.lookupVariable(SymbolRegistry.S1).crossAppend(
                    publicMarker.crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(
                        env.lookupVariable(SymbolRegistry.S3).crossAppend((Flowable)Compound.nil)))),
                (Flowable)null, globals);
        }

        // (?S1... DefaultProp ?S2...)

        public Flowable MatchDefaultProp(Compound exp, Environment env, Globals globals)
        {
            // Entry point for the single-marker pattern, starting with no bindings.
            Frame frame = PairFrame.nil;
            return ScanDefaultProp(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Looks for a bare DefaultProp marker and binds ?S1 to the elements before it. There is no
        /// inner scan: the elements after the marker are bound directly as ?S2.
        /// </summary>
        public Flowable ScanDefaultProp(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame startFrame = cframe;
            SegmentAtom prefix = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolRegistry.S1, prefix));
            while (!ReferenceEquals(exp, Compound.nil))
            {
                Flowable matches = TryDefaultPropAt(exp, cframe, env, globals);
                if (!ReferenceEquals(matches, KStream.theEmptyStream))
                {
                    // The DefaultPropNextSegment case in call resumes at the next element with a
                    // fresh ?S1.
                    return matches.interleave(new GenericPromise(this, DefaultPropNextSegment, new object[] { exp, iseg, startFrame, env, globals }));
                }
                exp = exp.cdr;
                prefix.setEnd(exp);
            }
            return TryDefaultPropAt(exp, cframe, env, globals);
        }

        /// <summary>
        /// Runs three steps in order: the marker test, the GenerateCsharp filter, then binding of
        /// the rest. The filter runs before ?S2 is bound, so GenerateCsharp is looked up with only
        /// ?S1 added to env.
        /// </summary>
        public Flowable TryDefaultPropAt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return KStream.theEmptyStream;
            }
            Flowable matched = MatchDefaultPropElement(exp.car, cframe, env, globals);
            // The saved state is {env, globals}; the TestGenerateCsharp case in call keeps or
            // drops each frame.
            Flowable tested = matched.flatmap(new GenericInternalFunction(this, TestGenerateCsharp, new object[] { env, globals }));
            // Only frames that passed the filter reach the DefaultPropBindRest step.
            return tested.flatmap(new GenericInternalFunction(this, DefaultPropBindRest, new object[] { exp.cdr, env, globals }));
        }

        public Flowable MatchDefaultPropRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindDefaultPropRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds ?S2 to everything after the marker up to the end of the list and returns the frame
        /// as the single result.
        /// </summary>
        public Flowable BindDefaultPropRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolRegistry.S2, new SegmentAtom(exp, (Compound)Compound.nil)));
        }

        /// <summary>
        /// Returns the stream bound to GenerateCsharp; call passes in an env that has already been
        /// extended with the candidate frame.
        /// </summary>
        public Flowable LookupGenerateCsharp(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.GenerateCsharp);
        }

        /// <summary>
        /// Delegates to MatchDefaultPropMarker; there is no other element test.
        /// </summary>
        public Flowable MatchDefaultPropElement(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchDefaultPropMarker(exp, cframe, env, globals);
        }

        public Flowable MatchDefaultPropMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Recognises an element headed by DefaultPropMarker; null from the check means no
            // match.
            Sexp matched = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DefaultPropMarker);
            if (matched == null)
            {
                return KStream.theEmptyStream;
            }
            return CheckDefaultPropArgs(((Compound)(object)matched).cdr, cframe, env, globals);
        }

        /// <summary>
        /// Only a DefaultProp marker with no arguments passes the frame on.
        /// </summary>
        public Flowable CheckDefaultPropArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }

        /// <summary>
        /// Rebuilds the list as ?S1 followed by ?S2, dropping the DefaultProp element. Example: (a
        /// DefaultProp b) becomes (a b), but only for frames that passed the GenerateCsharp filter.
        /// </summary>
        public Flowable BuildDefaultPropResult(Environment env, Globals globals)
        {
            return env.lookupVariable(SymbolRegistry.GetLowerModifiers).apply(
                env.lookupVariable(SymbolRegistry.S1).crossAppend(
                    env.lookupVariable(SymbolRegistry.S2).crossAppend((Flowable)Compound.nil)),
                (Flowable)null, globals);
        }

        /// <summary>
        /// Dispatches continuations and promises. label picks the step, state is the object[] saved
        /// when the continuation or promise was made, and arg is the value fed in, a candidate
        /// frame for flatmap steps. The resume-scan cases do not read arg.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                case FriendPrivateBuildResult:
                    // Each BuildResult case takes the frame from arg's head and extends the
                    // closure's own env with it. The result is written to the shared
                    // InternalFunction.addjoinresult field and read straight back; state is
                    // {globals}.
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildFriendPrivateResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case FriendPrivateNextOuter:
                    // Unpacks {position, iseg, startFrame, env, globals}. Resuming at position.cdr
                    // skips the position whose matches were already emitted.
                    result = ScanFriendPrivate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case FriendPrivateScanInner:
                    // Unpacks {tail, env, globals}; arg is the frame with ?S1 bound after the
                    // first marker matched.
                    result = MatchFriendPrivateInner((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case FriendPrivateNextInner:
                    // Same layout as the outer resume, but continues the ?S2 search inside the
                    // tail.
                    result = ScanFriendPrivateInner(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case FriendPrivateBindRest:
                    // arg already binds ?S1 and ?S2, and this step adds ?S3.
                    result = MatchFriendPrivateRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // The PrivatePublic, PublicPrivate and DefaultProp cases unpack the same state
                // layouts as their FriendPrivate counterparts.
                case PrivatePublicBuildResult:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildPrivatePublicResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case PrivatePublicNextOuter:
                    result = ScanPrivatePublic(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case PrivatePublicScanInner:
                    result = MatchPrivatePublicInner((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case PrivatePublicNextInner:
                    result = ScanPrivatePublicInner(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case PrivatePublicBindRest:
                    result = MatchPrivatePublicRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case PublicPrivateBuildResult:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildPublicPrivateResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case PublicPrivateNextOuter:
                    result = ScanPublicPrivate(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case PublicPrivateScanInner:
                    result = MatchPublicPrivateInner((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case PublicPrivateNextInner:
                    result = ScanPublicPrivateInner(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case PublicPrivateBindRest:
                    result = MatchPublicPrivateRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case DefaultPropBuildResult:
                    InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
                    result = BuildDefaultPropResult(InternalFunction.addjoinresult, (Globals)state[0]);
                    break;
                case DefaultPropNextSegment:
                    result = ScanDefaultProp(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case DefaultPropBindRest:
                    // arg is a frame that already passed the GenerateCsharp filter.
                    result = MatchDefaultPropRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Filters one candidate frame by the value of GenerateCsharp; state is {env,
                // globals}.
                case TestGenerateCsharp:
                    {
                        // The lookup sees the candidate frame's bindings, so GenerateCsharp can
                        // depend on ?S1.
                        Flowable generated = LookupGenerateCsharp(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
                        if (ReferenceEquals(generated, KStream.theEmptyStream))
                        {
                            // With no value at all, the frame is dropped.
                            result = KStream.theEmptyStream;
                        }
                        else if (generated.isSingletonStream())
                        {
                            // For a single value, the stream itself is compared with
                            // Globals.FALSE. Any other single value keeps the frame, which is
                            // returned directly as the result.
                            if (!ReferenceEquals(generated, Globals.FALSE))
                            {
                                return arg;
                            }
                            result = KStream.theEmptyStream;
                        }
                        else
                        {
                            // With several values, each one is checked by CheckGeneratedValue. The
                            // frame is then passed once for every value that is not FALSE; for
                            // example, the values FALSE, x and y give the frame twice.
                            return generated.flatmap(new GenericInternalFunction(this, CheckGeneratedValue, new object[] { arg }));
                        }
                        break;
                    }
                case CheckGeneratedValue:
                    // state holds only the frame under test.
                    if (ReferenceEquals(arg, Globals.FALSE))
                    {
                        return KStream.theEmptyStream;
                    }
                    // A value that is not FALSE passes on the saved frame.
                    result = (Flowable)state[0];
                    break;
            }
            // A label with no matching case returns null.
            return result;
        }

        /// <summary>
        /// Selects the pattern that apply runs; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals argument is not stored; only env reaches the base class.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Matches args against the pattern chosen by closureid. exp acts as a mode: if it is
        /// CallXOperator, every match is rebuilt lazily through flatmap and the whole stream is
        /// returned. Otherwise only the first match's frame is used, giving one rebuilt result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable matches = null;
            // closureid 3 selects Friend/Private, 2 Private/Public, 1 Public/Private and 0
            // DefaultProp.
            switch (closureid)
            {
                case FriendPrivateClosure:
                    matches = MatchFriendPrivate(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
                        {
                            // The saved state is {globals}; the FriendPrivateBuildResult case in
                            // call extends env with each frame in turn.
                            result = matches.flatmap(new GenericInternalFunction(this, FriendPrivateBuildResult, new object[] { globals }));
                        }
                        else
                        {
                            // The eager path uses only the head frame of the matches and leaves
                            // the remaining matches unread.
                            result = BuildFriendPrivateResult(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                    }
                    break;
                case PrivatePublicClosure:
                    matches = MatchPrivatePublic(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
                        {
                            result = matches.flatmap(new GenericInternalFunction(this, PrivatePublicBuildResult, new object[] { globals }));
                        }
                        else
                        {
                            result = BuildPrivatePublicResult(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                    }
                    break;
                case PublicPrivateClosure:
                    matches = MatchPublicPrivate(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
                        {
                            result = matches.flatmap(new GenericInternalFunction(this, PublicPrivateBuildResult, new object[] { globals }));
                        }
                        else
                        {
                            result = BuildPublicPrivateResult(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                    }
                    break;
                case DefaultPropClosure:
                    matches = MatchDefaultProp(args, env, globals);
                    if (!ReferenceEquals(matches, KStream.theEmptyStream))
                    {
                        if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
                        {
                            result = matches.flatmap(new GenericInternalFunction(this, DefaultPropBuildResult, new object[] { globals }));
                        }
                        else
                        {
                            result = BuildDefaultPropResult(env.adjoin((Frame)(object)matches.getHead()), globals);
                        }
                    }
                    break;
            }
            // When no match was found, CallXOperator mode gets the empty stream and a symbol exp
            // is returned unchanged; anything else throws OutOfTheLanguageException with exp. A
            // closureid outside 0 to 3 leaves matches and result null, so this block is skipped
            // and null is returned.
            if (ReferenceEquals(matches, KStream.theEmptyStream))
            {
                if (ReferenceEquals(exp, SymbolRegistry.CallXOperator))
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        /// <summary>
        /// The copy keeps closureid and uses the given env. It passes null for globals because the
        /// constructor does not read that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
