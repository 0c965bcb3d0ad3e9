/*
 * Matches list-shaped s-expressions against fixed nested patterns by backtracking, and rebuilds an
 * output expression from bound values. Each match step yields a lazy stream of binding frames.
 * ExpandAll and EvaluateFirst start from the empty frame. Every step returns either the shared
 * empty stream, meaning failure, or a stream of extended frames, and steps are chained through
 * flatmap, interleave and deferred calls back into this object that carry their arguments in
 * object arrays. Segment variables are SegmentAtom ranges that are bound into a frame first and
 * then stretched with setEnd as a scan advances. Failure is tested by reference against
 * KStream.theEmptyStream, so a step must return that exact instance to signal no match.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
    [System.Serializable()]
    public partial class SegmentMatchClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry point: starts a match of the whole list with the empty frame PairFrame.nil and an
        /// empty prefix segment, since iseg and exp start at the same cell.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return ExpandSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Tries each split of the list into a prefix bound to Decl1Symbol and a remainder matched
        /// by EvaluateSequence, shortest prefix first. For (a b c) the prefixes tried are (), (a),
        /// (a b), (a b c) in that order, and the loop stops at the first split that yields any
        /// frame. iseg marks the prefix start and stays fixed, while exp is the moving split point.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Handed to the deferred continuation: this is the frame from before Decl1Symbol was
            // bound, rather than the one holding this segment.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            // The segment runs from iseg up to exp and starts empty because both are the same
            // cell. setEnd widens this same object later, so the binding added below always
            // reflects the current split.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Decl1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment));
            // Reaching nil means every prefix up to the whole list has been tried.
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // A non-empty stream means the remainder matched with the current prefix.
                if (!((object)(stream = EvaluateSequence(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    // Returns the frames found, interleaved with a promise holding the split point
                    // just tried, the original segment start and initialFrame. Any further splits
                    // are left to that promise rather than computed here.
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 33, 
                    new object[5] {exp, iseg, initialFrame, env, globals}));
                }
                // Advances the split point by one cell, and then widens the bound segment to
                // match. Swapping these two lines would leave the segment one element short of the
                // split point.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // The loop exits only with exp at nil, and EvaluateSequence returns the empty stream
            // for nil, so this line yields the empty stream whenever it is reached.
            return EvaluateSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a remainder as one element followed by a tail. The first element must satisfy
        /// EvaluateHead in cframe, and each frame that produces goes on to a deferred step holding
        /// the tail. An empty remainder fails here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateHead(exp.car, cframe, env, globals);
            // flatmap applies the deferred step to each frame the head produced. The array holds
            // the tail, env and globals but not cframe, because each frame comes from the stream.
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 32, 
            new object[3] {exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Binds Decl2Symbol to the whole remaining list in one step, with no alternative splits.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The extended frame is returned as the result. The segment runs from exp to nil, so
            // it holds every remaining element, and it is empty when exp is already nil; this
            // method never returns the empty stream.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Decl2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a compound whose functor is SeqSymbol, as judged by
        /// wfeFunctorCheckExpression, and matches its arguments with EvaluateRest. Any other shape
        /// fails with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The check result replaces exp. A non-null result is cast to Compound, so its cdr is
            // the argument list after the functor.
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.SeqSymbol)) != (object)null) {
                return EvaluateRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Starts the segment search over the arguments with an empty S1Symbol prefix.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateRestSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Runs the same split search as ExpandSegments, but binds S1Symbol to the prefix and
        /// matches each remainder with EvaluateRestSequence. Results of the first successful split
        /// are interleaved with a deferred resumption that carries the split point, the segment
        /// start and initialFrame. For arguments (x y), the prefixes tried are (), (x) and (x y).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if (!((object)(stream = EvaluateRestSequence(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                    return stream.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 31, 
                    new object[5] {exp, iseg, initialFrame, env, globals}));
                }
                exp = exp.cdr;
                // As in ExpandSegments, the segment is widened after exp advances, so it covers
                // the element just skipped.
                segment.setEnd(exp);
            }
            // Reached only with exp at nil, where EvaluateRestSequence returns the empty stream.
            return EvaluateRestSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches one element followed by a tail. The first argument must satisfy EvaluateItem,
        /// and every frame it yields is passed to a deferred step holding the tail. An empty list
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = EvaluateItem(exp.car, cframe, env, globals);
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 30, 
            new object[3] {exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Binds S2Symbol to everything left, including an empty tail, by passing exp as both the
        /// segment start and the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindRest(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Returns the extended frame itself as the result. The segment runs from exp to nil,
            // so it holds every remaining element.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Matches a single element. ResolveItem checks its shape and binds its arguments, then
        /// each resulting frame goes to a deferred step that receives the element itself (exp), not
        /// a tail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            stream = ResolveItem(exp, cframe, env, globals);
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 29, 
            new object[3] {exp, env, globals}));
        }
        
        /// <summary>
        /// Binds DelegateSymbol to the whole element, functor included, and returns the extended
        /// frame as its single result. Nothing here can fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.DelegateSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only a compound whose functor is DelegateDeclSymbol and sends its argument list
        /// to EvaluateItemRest. Other shapes fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.DelegateDeclSymbol)) != (object)null) {
                return EvaluateItemRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Passes the arguments as both start and position, so the binding covers all of them.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateItemRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindItemRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds RestSymbol to all arguments after the functor, from exp through nil, and returns
        /// the frame. With no arguments the segment is empty, but the match still succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindItemRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RestSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Builds an output expression from values in env, reading the same symbols the matchers
        /// bind. The outermost node is the SegmentSymbol value applied to a list. That list's head
        /// is the DelegateSymbol value, and its remaining element is the ModifySetPropSymbol value
        /// applied to a further list. That further list holds the Decl1Symbol elements, then the
        /// SeqSymbol value applied to the S1Symbol elements followed by the S2Symbol elements, then
        /// the Decl2Symbol elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPipeline(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each list is built from nil outward: crossAppend puts a bound segment's elements in
            // front, and crossCons puts a single value in front. Every apply call passes null as
            // its second argument and globals as its third.
            return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply(env.lookupVariable(SymbolRegistry.DelegateSymbol).crossCons(env.lookupVariable(SymbolRegistry.ModifySetPropSymbol).apply(env.lookupVariable(SymbolRegistry.Decl1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.SeqSymbol).apply(env.lookupVariable(SymbolRegistry.S1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.S2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
            globals).crossCons(env.lookupVariable(SymbolRegistry.Decl2Symbol).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, 
            globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        
        /// <summary>
        /// Second entry point. It starts from an empty frame and requires a non-empty list. It
        /// matches the first element with MatchNamedPattern and sends each resulting frame to a
        /// deferred step holding the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // MatchNamedPattern receives the empty frame, so no bindings exist before the first
            // element is matched.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = MatchNamedPattern(exp.car, cframe, env, globals);
            return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 27, 
            new object[3] {exp.cdr, env, globals}));
        }
        
        /// <summary>
        /// Succeeds only for a list of exactly one element, and that element must satisfy
        /// EvaluateSingleOperand. For (m) the match proceeds, while () and (m n) both give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return EvaluateSingleOperand(exp.car, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only a compound whose functor is MethodMarkerSymbol and hands its argument list
        /// to BindTwoLeading.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.MethodMarkerSymbol)) != (object)null) {
                return BindTwoLeading(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires at least three arguments. The first two are skipped without any check, the
        /// third is bound to LetArgsSymbol, and everything after it is scanned by
        /// EvaluateRemaining. For arguments (p q r s t), LetArgsSymbol gets r and the scan starts
        /// at (s t), while (p q) fails at the third check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoLeading(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The three nil checks reject argument lists of length zero, one or two in turn.
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            exp = exp.cdr;
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            exp = exp.cdr;
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // Binds the third element itself, not a segment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetArgsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
            exp = exp.cdr;
            // exp is passed as both start and position, so the AttributesSymbol segment begins
            // empty at the fourth argument.
            return EvaluateRemaining(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Greedy segment: binds AttributesSymbol to the run of leading elements that EvaluateStep
        /// accepts, then passes what follows to FinishSequence. Within this loop, an element that
        /// fails ends the run and no shorter run is retried. For (A A B), where A is accepted and B
        /// is not, the segment is (A A) and FinishSequence gets (B).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            // stepFrame starts without the AttributesSymbol binding and collects the bindings each
            // accepted element adds. Later elements are therefore tested against the bindings of
            // earlier ones.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame stepFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment is bound before its length is known. setEnd later widens the same
            // object, so the frame in cframe ends up holding the final run.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.AttributesSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // An element that does not match ends the run and stays in exp for FinishSequence.
                if ((object)(stream = EvaluateStep(exp.car, stepFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    break;
                }
                
                exp = exp.cdr;
                // With exactly one result, the loop continues inline with that frame instead of
                // building a continuation, and the run is widened to include the element just
                // accepted.
                if (stream.isSingletonStream()) {
                    stepFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead();
                    segment.setEnd(exp);
                    continue;
                }
                
                // With several results, scanning continues per frame in a deferred step holding
                // the unscanned rest, the segment start, env and globals. This return leaves the
                // loop, so the inline finish below is not reached.
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 
                26, 
                new object[4] {exp, iseg, env, globals}));
            }
            
            // FinishSequence receives cframe, the frame with the AttributesSymbol binding, not
            // stepFrame. This line is also reached when every element was accepted, with exp at
            // nil.
            return FinishSequence(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Element testing is handed to MatchFunctorPatternSegment with the frame passed in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorPatternSegment(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Starts a second greedy run at the position where the AttributesSymbol run stopped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFold(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFold(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame stepFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ImpsSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)segment));
            while ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((object)(stream = EvaluateStepItem(exp.car, stepFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    break;
                }
                
                exp = exp.cdr;
                if (stream.isSingletonStream()) {
                    // Carrying the single frame forward matters for SelectByValue, which reads
                    // ImpSymbol from this frame to choose its branch.
                    stepFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead();
                    segment.setEnd(exp);
                    continue;
                }
                
                return stream.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 
                25, 
                new object[4] {exp, iseg, env, globals}));
            }
            
            // FinishBinding receives cframe with the ImpsSymbol binding. If every element matched,
            // exp is nil here and FinishBinding fails.
            return FinishBinding(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Passes straight through to ResolveStep.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStepItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveStep(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Requires at least one element. It binds LetStmtSymbol to the first element and
        /// Modifiers2Symbol to all that follow, and empty input fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            // The element itself is bound, not a segment.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LetStmtSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)exp.car));
            exp = exp.cdr;
            return BindRemaining(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds Modifiers2Symbol to every remaining element, possibly none, and returns the frame
        /// as the single result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers2Symbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        
        /// <summary>
        /// Accepts only a compound whose functor is ImplementsMarkerSymbol and passes its argument
        /// list to SelectByValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolRegistry.ImplementsMarkerSymbol)) != (object)null) {
                return SelectByValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            }
            
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Chooses how to match the arguments by whether ImpSymbol already has a non-null value in
        /// cframe. Inside EvaluateFold's loop, cframe is stepFrame, so a value bound by an earlier
        /// element sends later elements to MatchBoundSegment2. An unbound ImpSymbol sends them to
        /// MatchSegmentAndInterleave, with the arguments as both start and position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectByValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)cframe.getValue(SymbolRegistry.ImpSymbol) != (object)null) {
                return MatchBoundSegment2(exp, cframe, env, globals);
            } else {
                return MatchSegmentAndInterleave(exp, exp, cframe, env, globals);
            }
        }
    }
}
