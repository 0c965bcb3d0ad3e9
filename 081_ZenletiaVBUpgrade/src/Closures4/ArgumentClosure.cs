/*
 * Finds a two-element entry inside a segment argument and returns the list rebuilt without it
 * (closureid 1) or with its second element updated (closureid 0). The flow runs in stages: apply
 * calls a Match*Arguments method, which walks the segment through Search*Entry, Match*Element and
 * Match*Pair. Each Search*Entry splits the segment into a prefix (bound under m161166), the
 * matched entry and the tail (bound under m161156). The key argument is checked only after a split
 * is found, and each stage hands the next one a Frame of bindings through flatmap or interleave.
 * Those later stages are resumed through the integer labels in call, so every label used in the
 * code must match a case there.
 */
namespace Zenletia.VBUpgrade.Closures4 {
    [System.Serializable()] 
    
    public class ArgumentClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// The globals argument is not stored; getcopy passes null for it.
        /// </summary>
        public ArgumentClosure(
                    int cid, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Picks the operation in apply: 1 runs the remove path, 0 runs the update path.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Expects args of the form (segment key), starting from an empty frame. The segment is
        /// searched first, and each candidate frame is then passed through label 7 (MatchRemoveKey)
        /// with the remaining args. A nil argument list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveArguments(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return 
                    MatchRemoveEntries(
                        exp.car, 
                        cframe, 
                        env, 
                        globals).flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                this, 
                                7, 
                                new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a candidate only when exactly one argument is left and it is equalp to the
        /// z1161151 value bound by BindRemovePair. For example, args (seg b) against an entry whose
        /// first element is b return cframe. Args (seg), (seg b x) or a key that differs give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveKey(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The ternary makes a nil exp count as a failure before exp.cdr or exp.car is touched.
            if (
                !(	
                    exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                    ? true 
                    : (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                    || !cframe.getBinding(ScopeSymbols.z1161151).firstValue().equalp(exp.car))) {
                return cframe;
            }    
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Only a SegmentAtom first argument can match. Any other value, including a plain list,
        /// gives the empty stream and makes apply fall through to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveEntries(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return 
                    MatchRemoveSegment(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), 
                        cframe, 
                        env, 
                        globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The search starts with the prefix and the current position both at the head of the
        /// segment, so the first prefix is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveSegment(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return 
                SearchRemoveEntry(
                    exp, 
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Tries each position of exp in turn and returns the first position whose element matches
        /// the entry shape, interleaved with a promise that resumes the search one position later.
        /// Example: for the segment [(f a 1) (f b 2)] with key b, the first split gives an empty
        /// prefix with a as key and is rejected later by MatchRemoveKey. The resumed search then
        /// yields prefix [(f a 1)], key b and rest nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchRemoveEntry(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is kept so the resumed search (label 6) builds a fresh prefix
            // binding instead of reusing bnd.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dstrm = null;
            // bnd covers the segment from iseg up to the current position exp. It is placed in the
            // frame before the loop and widened in place as non-matching elements are skipped.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom bnd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161166, bnd)));			
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A non-empty result means the element at exp fits the entry shape; the key has
                // not been compared yet.
                if ((dstrm = 
                        MatchRemoveElement(
                            exp, 
                            cframe, 
                            env, 
                            globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Returning right away matters because bnd is already inside the returned
                    // frame; moving the loop further would change that frame's prefix. Label 6
                    // continues from exp.cdr with the original frame cf.
                    return 
                        dstrm.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                this, 
                                6, 
                                new object[] {exp, iseg, cf, env, globals}));
                }
                exp = exp.cdr;
                // Pushes the end of the prefix past the element just rejected, so the skipped
                // element stays in the rebuilt list.
                bnd.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream. A segment with no entry-shaped
            // element therefore produces no frames.
            return 
                MatchRemoveElement(
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Matches the element at exp as an entry, then uses label 5 to bind the elements after it
        /// as the rest segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveElement(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return 
                    MatchRemovePair(
                        exp.car, 
                        cframe, 
                        env, 
                        globals).flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                this, 
                                5, 
                                new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates with the tail as both its start and its current position; only exp is used in
        /// the binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemoveRest(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return 
                BindRemoveRest(
                    exp, 
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Binds m161156 to the segment from exp to the end of the list. The returned frame serves
        /// as the single result of this step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveRest(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = 
                (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161156, 
                                   new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression tests exp against the functor m161154. On a non-null result,
        /// its cdr is what BindRemovePair checks for exactly two elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemovePair(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = 
                    Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
                        exp, 
                        ScopeSymbols.m161154)) != null) {
                return 
                    BindRemovePair(
                        (	
                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, 
                        cframe, 
                        env, 
                        globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the first element under z1161151, which MatchRemoveKey compares, and the second
        /// under z1161113. A list of any other length gives the empty stream, and the search moves
        /// on to the next position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemovePair(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1161151, exp.car)));
                exp = exp.cdr;
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1161113, exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Calls the z1161071 value on the list made by appending the prefix segment to the rest
        /// segment. The matched entry lies between the two, so it is left out. Only this
        /// environment's bindings decide the result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemove(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return 
                env.lookupVariable(ScopeSymbols.z1161071).apply(
                    env.lookupVariable(ScopeSymbols.m161166).crossAppend(env.lookupVariable(ScopeSymbols.m161156).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                    null, 
                    globals);
        }
        
        /// <summary>
        /// Mirrors MatchRemoveArguments for the update path, with the key check done at label 3 by
        /// MatchUpdateKey.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateArguments(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return 
                    MatchUpdateEntries(
                        exp.car, 
                        cframe, 
                        env, 
                        globals).flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                this, 
                                3, 
                                new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the remove check, extra arguments after the key are allowed. For args (seg b x
        /// y), a matching key binds m161136 to (x y); for (seg b) it binds m161136 to an empty
        /// segment. A nil list or a key that is not equalp gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateKey(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The key is compared with the m161134 value, which BindUpdatePair binds from the
            // entry's first element.
            if (!(
                exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true 
                : !cframe.getBinding(ScopeSymbols.m161134).firstValue().equalp(exp.car))) {
                // Drops the key so only the trailing arguments are bound.
                exp = exp.cdr;
            }		 
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return 
                BindUpdateExtraArguments(
                    exp, 
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Binds m161136 to the segment from exp to the end of the list. EvaluateUpdateBody later
        /// passes these values to z1161129.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUpdateExtraArguments(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = 
                (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161136, 
                                   new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Same SegmentAtom requirement as MatchRemoveEntries. Any other first argument gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateEntries(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return 
                    MatchUpdateSegment(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), 
                        cframe, 
                        env, 
                        globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateSegment(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return 
                SearchUpdateEntry(
                    exp, 
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Follows the same split-and-resume scheme as SearchRemoveEntry, with MatchUpdateElement
        /// and label 2. The same rule holds: bnd must not be widened after a frame holding it has
        /// been returned.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SearchUpdateEntry(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The original frame is used when label 2 resumes the search, so the resumed search
            // gets its own prefix binding.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dstrm = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom bnd = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
            cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161166, bnd)));			
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((dstrm = 
                        MatchUpdateElement(
                            exp, 
                            cframe, 
                            env, 
                            globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Label 2 continues from exp.cdr and interleaves later split points with this
                    // one.
                    return 
                        dstrm.interleave(
                            new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                this, 
                                2, 
                                new object[] {exp, iseg, cf, env, globals}));
                }
                exp = exp.cdr;
                bnd.setEnd(exp);
            }
            return 
                MatchUpdateElement(
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Matches the element at exp as an entry, then uses label 1 to bind the elements after it
        /// under m161156.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateElement(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return 
                    MatchUpdatePair(
                        exp.car, 
                        cframe, 
                        env, 
                        globals).flatmap(
                            new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                this, 
                                1, 
                                new object[] {exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates with the tail as both start and current position; only exp ends up in the
        /// binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateRest(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return 
                BindUpdateRest(
                    exp, 
                    exp, 
                    cframe, 
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Binds m161156 to the rest of the list after the matched entry, as BindRemoveRest does.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUpdateRest(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = 
                (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161156, 
                                   new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        
        /// <summary>
        /// Uses the same functor test with m161154 as MatchRemovePair; the difference is in the
        /// bindings made by BindUpdatePair.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdatePair(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = 
                    Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(
                        exp, 
                        ScopeSymbols.m161154)) != null) {
                return 
                    BindUpdatePair(
                        (	
                            (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, 
                        cframe, 
                        env, 
                        globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds the entry's first element under m161134 and its second under z1161113. Any length
        /// other than two gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUpdatePair(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.m161134, exp.car)));
                exp = exp.cdr;
                cframe = (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1161113, exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Runs the update body against an environment that already holds the prefix, rest, key,
        /// value and extra-argument bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUpdate(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return 
                EvaluateUpdateBody(
                    env, 
                    globals);
        }
        
        /// <summary>
        /// Chooses between two results from the value returned by z1161129. An empty segment or nil
        /// drops the entry, as EvaluateRemove does. Any other value is bound and wrapped in a new
        /// entry placed where the old one was.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateUpdateBody(
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Calls z1161129 with the entry's second element consed onto the extra arguments. Only
            // the first result is kept through getHead.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp parseresult = 
                env.lookupVariable(ScopeSymbols.z1161129).apply(env.lookupVariable(ScopeSymbols.z1161113).crossCons(env.lookupVariable(ScopeSymbols.m161136).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                    null, 
                    globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pstrm = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = 
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchUpdateResult succeeds with an empty frame when parseresult is an empty segment
            // or nil. That empty frame adds no bindings to env.
            if ((pstrm = 
                    MatchUpdateResult(
                        parseresult, 
                        mframe, 
                        env, 
                        globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Adjoining the empty frame leaves the lookups below unchanged. The call then
                // rebuilds the list from prefix and rest only, so the entry is removed.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pstrm.getHead()));
                return 
                    env.lookupVariable(ScopeSymbols.z1161071).apply(env.lookupVariable(ScopeSymbols.m161166).crossAppend(env.lookupVariable(ScopeSymbols.m161156).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                        null, 
                        globals);
            }
            else if ((pstrm = 
                            BindUpdatedValue(
                                parseresult, 
                                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, 
                                env, 
                                globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The frame from BindUpdatedValue adds z1161095, which the rebuild below reads.
                env = 
                    env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)pstrm.getHead()));
                // Rebuilds prefix, then the m161154 call applied to the key and the new value,
                // then rest. For example, prefix [(f a 1)], key b, new value 5 and rest [(f c 3)]
                // give z1161071 applied to [(f a 1), result of m161154 on (b 5), (f c 3)].
                return 
                    env.lookupVariable(ScopeSymbols.z1161071).apply(env.lookupVariable(ScopeSymbols.m161166).crossAppend(env.lookupVariable(ScopeSymbols.m161154).apply(env.lookupVariable(ScopeSymbols.m161134).crossCons(env.lookupVariable(ScopeSymbols.z1161095).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), 
                                                           null, 
                                                           globals).crossCons(env.lookupVariable(ScopeSymbols.m161156).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), 
                        null, 
                        globals);
            }
            else {
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(ScopeMessages.MatchCaseAtom);
            }
        }
        
        /// <summary>
        /// Binds the new value under z1161095 and returns the extended frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUpdatedValue(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (cframe = 
                (cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ScopeSymbols.z1161095, 
                                   expr))));
        }
        
        /// <summary>
        /// Offers two alternatives as a lazy interleave: the empty-segment test right away, and the
        /// nil test (label 0) through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchUpdateResult(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dstrm = null;
            dstrm = 
                MatchEmptySegmentResult(
                    exp, 
                    cframe, 
                    env, 
                    globals);
            // cf is the frame as received, so the nil test at label 0 starts from the same
            // bindings as the segment test.
            return 
                dstrm.interleave(
                    new Zenletia.Kablok.Runtime.utils.GenericPromise(
                        this, 
                        0, 
                        new object[] {exp, cf, env, globals}));
        }
        
        /// <summary>
        /// Succeeds only when exp is exactly Compound.nil, returning the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNilResult(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Succeeds only for a SegmentAtom that reports isEmpty. Any other value, including a
        /// non-segment atom, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptySegmentResult(
                    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, 
                    Zenletia.Kablok.Runtime.evaluator.environments.Environment env, 
                    Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (
                !(!(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) 
                ? false : ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).isEmpty())) {
                return 
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }

        /// <summary>
        /// Resumes a deferred step by label. state holds the values captured when the
        /// GenericInternalFunction or GenericPromise was made, and arg is the frame produced by the
        /// previous stage. Labels 8 to 5 serve the remove path, 4 to 1 the update path, and 0 the
        /// update result check. A label with no case returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            call(
                int label, 
                object[] state, 
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dstrm = null;
            switch (label) {
            case 8:
                // Label 8 joins one frame from MatchRemoveArguments onto the closure's own env. It
                // stores the joined environment in the static addjoinresult before it is read
                // back.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = 
                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                dstrm = 
                    EvaluateRemove(
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 7 runs after each candidate split of the remove path; state[0] holds the
            // arguments left after the segment.
            case 7:
                dstrm = 
                    MatchRemoveKey(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 6 resumes SearchRemoveEntry one position past the last match. It uses the
            // saved start of the segment and the frame from before the prefix binding.
            case 6:
                dstrm = 
                    SearchRemoveEntry(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Label 5 binds the rest of the segment after an element that matched the entry shape.
            case 5:
                dstrm = 
                    MatchRemoveRest(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 4 is the update counterpart of label 8: it joins one frame onto env and
            // evaluates the update.
            case 4:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = 
                    env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                dstrm = 
                    EvaluateUpdate(
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 3 checks the key and binds the trailing arguments for each candidate split of
            // the update path.
            case 3:
                dstrm = 
                    MatchUpdateKey(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 2 resumes SearchUpdateEntry one position past the last match.
            case 2:
                dstrm = 
                    SearchUpdateEntry(
                        ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, 
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Label 1 binds the rest of the segment after an update-path element match.
            case 1:
                dstrm = 
                    MatchUpdateRest(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 0 is the deferred nil alternative set up by MatchUpdateResult.
            case 0:
                dstrm = 
                    MatchNilResult(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], 
                        (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], 
                        (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                break;
            }
            return dstrm;
        }
                
        /// <summary>
        /// Matches args and evaluates the selected operation. When exp is ScopeSymbols.m160996,
        /// every matching frame is evaluated lazily through flatmap. For any other exp, only the
        /// first frame is used and the result is returned at once. If matching fails, the m160996
        /// case gives the empty stream, a SymbolAtom exp is returned as is, and any other exp
        /// raises OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable 
            apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, 
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, 
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable r_ = null;
            switch (closureid) {
            // closureid 1 takes the remove path: matching in MatchRemoveArguments, evaluation in
            // EvaluateRemove.
            case 1:
                r_ = 
                    MatchRemoveArguments(args, env, 
                        globals);
                if (r_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Outside the m160996 mode, only the head frame is joined onto env and
                    // evaluated.
                    if (exp != ScopeSymbols.m160996) {
                        r = 
                            EvaluateRemove(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r_.getHead()), 
                                globals);
                    }
                    else {
                        // In the m160996 mode, label 8 evaluates each frame in the stream, so
                        // every matching split produces results.
                        r = 
                            r_.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this, 
                                    8, 
                                    new object[] {globals}));
                    }
                }
                break;
            // closureid 0 takes the update path with the same two modes, using label 4 for the
            // stream form.
            case 0:
                r_ = 
                    MatchUpdateArguments(args, env, 
                        globals);
                if (r_ != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (exp != ScopeSymbols.m160996) {
                        r = 
                            EvaluateUpdate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)r_.getHead()), 
                                globals);
                    }
                    else {
                        r = 
                            r_.flatmap(
                                new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(
                                    this, 
                                    4, 
                                    new object[] {globals}));
                    }
                }
                break;
            }
            // This fallback runs only when the argument match produced no frames.
            if (r_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == ScopeSymbols.m160996) {
                    r = 
                        Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A SymbolAtom passed as exp is handed back unchanged as the result.
                    r = exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            
            return r;
        }

        /// <summary>
        /// Makes a closure with the same closureid bound to another environment; globals is passed
        /// as null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ArgumentClosure(closureid, env, null);
        }

    }
}
