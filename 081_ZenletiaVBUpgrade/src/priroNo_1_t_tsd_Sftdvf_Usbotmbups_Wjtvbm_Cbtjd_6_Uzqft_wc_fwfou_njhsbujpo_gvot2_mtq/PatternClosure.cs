/*
 * Rewrites a matched expression into a ChangeCallEventParams call with a newly built
 * event-arguments expression, using one of four rules picked by the closure id. apply accepts only
 * a one-element argument list. It binds that element to Symbols.Exp in a new frame, adjoins the
 * frame to the closure's environment and runs the rule's expansion, which defines or sets
 * variables such as Symbols.NewParam before building the result. The Match* methods return a Frame
 * of bindings on success and KStream.theEmptyStream on failure. Alternatives and continuations
 * travel through GenericPromise and GenericInternalFunction objects, whose labels call maps back
 * to a matcher.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
    /// <summary>
    /// Closure atom whose behaviour is fixed by closureid; getcopy rebuilds it with the same id
    /// over another environment, so the id is the only state this class adds to what ClosureAtom
    /// holds.
    /// </summary>
    [global::System.Serializable]
    public class PatternClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Argument check for rule 3: accepts a list of exactly one element and binds Symbols.Exp
        /// to that element in a frame started from PairFrame.nil, so the frame carries no other
        /// bindings. For (x) the result is a frame with Exp = x; for () or (x y) it is
        /// KStream.theEmptyStream, which apply treats as no match.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariable(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The conditional reads exp.cdr only when exp is not Compound.nil, so the empty list
            // never has its cdr taken.
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(((object)exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):false) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 3, run where Symbols.Exp is bound. The first statement defines
        /// LayoutName as the name ProcessFirstClause produces. The second defines LayoutDef as
        /// DefSymbol applied to three arguments: LayoutName, a ConstructorSymbol expression over
        /// the layout type constant in CompoundSlot084, and a NewSymbol expression over that same
        /// constructor with an empty ParamSymbol list. Each CompoundSlot field is built on first
        /// use and reused afterwards, so later calls pass the same Compound instance. Both
        /// definitions go through forceAllSolutions before anything reads them back.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandTemplate(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.LayoutName, ProcessFirstClause(env, globals))).forceAllSolutions();
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.LayoutDef, env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.LayoutName).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot084 != null ? CachedConstants.CompoundSlot084 : (CachedConstants.CompoundSlot084 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.UltraGridLayoutTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot084 != null ? CachedConstants.CompoundSlot084 : (CachedConstants.CompoundSlot084 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.UltraGridLayoutTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals))).forceAllSolutions();
            // LayoutDef, as a one-element argument list, is passed to the function
            // MUtils.the_sexecuting returns for Symbols.AddPreStats and the current
            // StatementsControl value; this reads LayoutDef, so it has to stay after the
            // definition above.
            global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Symbols.AddPreStats, env.lookupVariable(Symbols.StatementsControl)).apply(env.lookupVariable(Symbols.LayoutDef).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).forceAllSolutions();
            // Builds the rewritten call: ChangeCallEventParams gets Exp and a NewSymbol expression
            // whose constructor comes from CompoundSlot083 (the InitializeLayoutEventArgsTypeName
            // constant) and whose ParamSymbol list holds one IdSymbol expression over LayoutName.
            // Unlike the two statements above, this result is returned without forceAllSolutions.
            return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot083 != null ? CachedConstants.CompoundSlot083 : (CachedConstants.CompoundSlot083 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.InitializeLayoutEventArgsTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.LayoutName).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Produces the value for LayoutName from the head of Symbols.Exp. When Exp is a CallSymbol
        /// form whose only argument is an IdSymbol form whose only argument is a string containing
        /// an underscore, the characters before the last underscore (bound as CompName) are turned
        /// into a string. CachedConstants.LayoutUnderscoreName is appended to it, and
        /// GenerateNewName is applied to the result. Every other shape falls back to
        /// GenerateNewName over CachedConstants.ComponentLayoutName.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstClause(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initExp = env.lookupVariable(Symbols.Exp).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // MatchHead starts from an empty frame; only the head frame of its solution stream is
            // adjoined, so later alternatives in that stream are never looked at.
            if ((!(((object)(solutions = MatchHead(initExp, cframe, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead()));
                // StringName receives CompName.crossAppend(nil) as its argument list, its result
                // becomes StringAppend's first argument with LayoutUnderscoreName second, and
                // GenerateNewName gets that string as its only argument. For the string "ab_cd",
                // CompName spans the characters a and b.
                return env.lookupVariable(Symbols.GenerateNewName).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.LayoutUnderscoreName).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            else {
                // The fallback adjoins the head of PairFrame.nil, so no binding from the failed
                // match reaches the environment used below.
                solutions = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead()));
                // GenerateNewName is applied to the one-element list cached in CompoundSlot085,
                // which holds CachedConstants.ComponentLayoutName.
                return env.lookupVariable(Symbols.GenerateNewName).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot085 != null ? CachedConstants.CompoundSlot085 : (CachedConstants.CompoundSlot085 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ComponentLayoutName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
        }
        /// <summary>
        /// First step of the string-name pattern: exp is accepted only when
        /// WfeHelper.wfeFunctorCheckExpression returns non-null for it with Symbols.CallSymbol. The
        /// returned value is treated as a Compound, and everything after its first element goes to
        /// MatchTail; a null result means no match.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CallSymbol))) != null)
                return MatchTail(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one argument after the functor and matches it with MatchFirstElement.
        /// For (call x) matching continues with x; (call) or (call x y) fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(((object)exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):false) {
                return MatchFirstElement(exp.car, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same functor test as MatchHead but with Symbols.IdSymbol, so the single call argument
        /// must itself be an id form whose arguments go to MatchRest.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.IdSymbol))) != null)
                return MatchRest(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The id form must carry exactly one argument, which MatchString then checks.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(((object)exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):false) {
                return MatchString(exp.car, cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only a StringAtom is accepted; the list toCharList returns becomes the input of the
        /// split search. Any other atom or a compound fails, which sends ProcessFirstClause to its
        /// fallback name.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchString(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return MatchSegmentList(((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom) exp).toCharList(), cframe, env, globals);
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the split search with the segment start and the current position both at the
        /// first character.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentList(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentsRecursive(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the character list into CompName, one underscore, and a rest without underscores.
        /// The CompName segment runs from iseg to exp and is widened in place by setEnd, so the
        /// binding already in cframe covers every character passed so far. At each position
        /// SkipKeyword tests for an underscore. A success is returned interleaved with a label-4
        /// promise that resumes one character further. Example: for a,b,_,c,_,d the first
        /// underscore fails because its rest holds another, and the second gives CompName = a,b,_,c
        /// and EventName = d.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentsRecursive(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // initFrame keeps the frame without the CompName binding, so the search resumed
            // through label 4 can bind a fresh segment of its own.
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame initFrame = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CompName, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment)));
            while ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                if ((!(((object)(solutions = SkipKeyword(exp, cframe, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    // The promise stores exp itself; call label 4 takes its cdr, so the resumed
                    // search starts just after the position that succeeded.
                    return solutions.interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, iseg, initFrame, env, globals }));
                }
                exp = exp.cdr;
                // Because the segment object is shared with the binding added above, setEnd
                // updates what CompName refers to for the next SkipKeyword attempt.
                segment.setEnd(exp);
            }
            // Reached only after the loop ran off the end; SkipKeyword on Compound.nil fails, so a
            // string with no underscore, including an empty one, produces no match.
            return SkipKeyword(exp, cframe, env, globals);
        }
        /// <summary>
        /// Consumes one underscore character, compared by equalp with
        /// CachedConstants.CharAtomUnderscore, and matches the characters after it as the event
        /// part. An empty list or any other first character fails without consuming anything.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(exp.car.equalp(CachedConstants.CharAtomUnderscore)):false) {
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder starts with its segment start and position at the same place, so
            // EventName begins right after the underscore.
            return MatchSequenceLoop(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds EventName to the remaining characters and requires that none of them is an
        /// underscore. The segment starts empty at iseg and grows by setEnd after each accepted
        /// character; MatchFrameOrEmpty accepts any character other than an underscore. A rejected
        /// character leaves exp non-nil, so MatchEmptyTail fails and this split is dropped. For c,d
        /// the result is cframe with EventName = c,d. For an empty rest the loop is skipped and
        /// EventName is an empty segment.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceLoop(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame initFrame = cframe;
            global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventName, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment)));
            while ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                // Characters are tested against initFrame, not cframe, so the frame holding the
                // EventName binding is never replaced by a per-character result.
                if ((!(((object)(match = MatchFrameOrEmpty(exp.car, initFrame, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    exp = exp.cdr;
                    // A single-frame result lets the loop go on directly; any other stream is
                    // handed to flatmap with label 3, which re-enters this method for each frame
                    // with the already advanced exp.
                    if (match.isSingletonStream()) {
                        initFrame = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) match.getHead());
                    }
                    else {
                        return match.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                    }
                }
                else {
                    // A rejected character ends matching here; exp is not nil at this point, so
                    // MatchEmptyTail returns the empty stream.
                    return MatchEmptyTail(exp, cframe, env, globals);
                }
                // setEnd runs only after a character was accepted, so the segment never includes a
                // rejected one.
                segment.setEnd(exp);
            }
            // The loop stopped at Compound.nil, so MatchEmptyTail returns cframe with the finished
            // EventName segment.
            return MatchEmptyTail(exp, cframe, env, globals);
        }
        /// <summary>
        /// Negation of MatchLiteral: returns cframe unchanged when exp is not the underscore
        /// character and the empty stream when it is. Neither outcome adds bindings.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFrameOrEmpty(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)MatchLiteral(exp, cframe, env, globals)) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))))
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Succeeds only at the end of the list, returning cframe as is; leftover characters mean
        /// failure.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyTail(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
                return cframe;
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Compares exp by equalp with CachedConstants.CharAtomUnderscore and returns cframe on
        /// equality, the empty stream otherwise.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLiteral(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!exp.equalp(CachedConstants.CharAtomUnderscore)))
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Argument check for rule 2, the same exactly-one-element test as MatchSingleVariable: the
        /// sole element is bound to Symbols.Exp in a fresh frame, and any other length gives the
        /// empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(((object)exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):false) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 2. NewParam is defined as a NewSymbol expression over the
        /// CompoundSlot090 constructor (PaintEventArgsTypeName) with two ParamSymbol entries. The
        /// first is a FuncallSymbol expression calling the id in CompoundSlot089
        /// (GraphicsFromImageName) on a new CompoundSlot088 object (BitmapTypeName) built from the
        /// two CachedConstants.OneInt values in CompoundSlot087. The second is a new
        /// CompoundSlot086 object (RectangleTypeName) with an empty parameter list. The definition
        /// is forced before the return reads it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSecondRule(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewParam, env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot090 != null ? CachedConstants.CompoundSlot090 : (CachedConstants.CompoundSlot090 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.PaintEventArgsTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.FuncallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot089 != null ? CachedConstants.CompoundSlot089 : (CachedConstants.CompoundSlot089 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.GraphicsFromImageName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot088 != null ? CachedConstants.CompoundSlot088 : (CachedConstants.CompoundSlot088 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.BitmapTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot087 != null ? CachedConstants.CompoundSlot087 : (CachedConstants.CompoundSlot087 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt), new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.OneInt), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot086 != null ? CachedConstants.CompoundSlot086 : (CachedConstants.CompoundSlot086 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.RectangleTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
            // ChangeCallEventParams gets two arguments, the original Exp and the NewParam value
            // just defined; rules 0 and 1 end with the same shape.
            return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.NewParam).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Argument check for rule 1, identical to BindFirstArgument: exactly one element, bound to
        /// Symbols.Exp in a new frame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(((object)exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):false) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 1. NewParam becomes a NewSymbol expression over the CompoundSlot093
        /// constructor (KeyPressEventArgsTypeName) with one FuncallSymbol parameter. The called id
        /// depends on the head of GenerateCsharp, compared by reference: anything but the
        /// Globals.FALSE instance picks ConvertToCharName from CompoundSlot091, while Globals.FALSE
        /// picks VbChrName from CompoundSlot092. The call's only argument is what ExpandOperandTest
        /// returns.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConditional(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewParam, env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot093 != null ? CachedConstants.CompoundSlot093 : (CachedConstants.CompoundSlot093 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.KeyPressEventArgsTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.FuncallSymbol).apply(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((((object) env.lookupVariable(Symbols.GenerateCsharp).getHead()) != (object) global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)?(env.lookupVariable(Symbols.IdSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot091 != null ? CachedConstants.CompoundSlot091 : (CachedConstants.CompoundSlot091 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.ConvertToCharName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)):(env.lookupVariable(Symbols.IdSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot092 != null ? CachedConstants.CompoundSlot092 : (CachedConstants.CompoundSlot092 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.VbChrName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)))).crossCons(ExpandOperandTest(env, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
            // Reads NewParam after the forced definition above and pairs it with the original Exp
            // for ChangeCallEventParams.
            return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.NewParam).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Picks the character-code argument for rule 1 from the head of Exp. If
        /// WfeHelper.wfeCheckExpression accepts Exp and it is a list of a CallSymbol or
        /// FuncallSymbol keyword (plain or typed) followed by exactly two elements, the second is
        /// returned through its KeyAscii binding. Otherwise the CachedConstants.ZeroInt atom is
        /// returned. Example: (call f k) yields k, while (call f) or (call f k j) yields ZeroInt.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperandTest(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initExp = env.lookupVariable(Symbols.Exp).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only the first frame of the solution stream is adjoined, so KeyAscii comes from the
            // first successful match.
            if ((!(((object)(solutions = MatchCheckedExpression(initExp, cframe, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead()));
                return env.lookupVariable(Symbols.KeyAscii);
            }
            else {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) CachedConstants.ZeroInt);
            }
        }
        /// <summary>
        /// A non-null result of WfeHelper.wfeCheckExpression is matched as a Compound by
        /// MatchPairCompound; null means no match.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCheckedExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
                return MatchPairCompound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp), cframe, env, globals);
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Splits a non-empty list into its first element and the rest. The first element must be a
        /// call or funcall keyword, tested by MatchElementInterleaved. For each frame that test
        /// yields, flatmap with label 2 runs MatchTwoElements on the rest captured here. An empty
        /// list fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairCompound(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                return MatchElementInterleaved(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two elements, binding FunctionRef to the first and KeyAscii to the
        /// second on top of the given frame. For (f k) the frame gains FunctionRef = f and KeyAscii
        /// = k; lengths 0, 1 and 3 or more fail.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.KeyAscii, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries the element as CallSymbol and, through a label-1 promise, as FuncallSymbol,
        /// interleaving both result streams. Both alternatives start from the same initFrame, so
        /// neither sees bindings from the other.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementInterleaved(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame initFrame = cframe;
            return MatchLambdaKeyword(exp, cframe, env, globals).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, initFrame, env, globals }));
        }
        /// <summary>
        /// Accepts exp when it equals Symbols.FuncallSymbol or is a typed expression whose inner
        /// expression equals it. The frame comes back unchanged because a keyword binds nothing.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDelimiter(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp.equalp(Symbols.FuncallSymbol))?true:exp.typedExpressionp()?exp.getExpression().equalp(Symbols.FuncallSymbol):false)))
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Same test as MatchDelimiter against Symbols.CallSymbol; typedExpressionp is checked
        /// first, so getExpression is only called on typed expressions.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLambdaKeyword(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!((exp.equalp(Symbols.CallSymbol))?true:exp.typedExpressionp()?exp.getExpression().equalp(Symbols.CallSymbol):false)))
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            return cframe;
        }
        /// <summary>
        /// Argument check for rule 0, with the same exactly-one-element rule and Symbols.Exp
        /// binding as the other three checks.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArgument(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))?(((object)exp.cdr) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)):false) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Exp, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Expansion for rule 0. NewParam is first defined as a NewSymbol expression over the
        /// CompoundSlot095 constructor (KeyEventArgsTypeName) whose one parameter is the id in
        /// CompoundSlot097 (KeysNoneText). ExpandBindingsOrNil may then overwrite it through
        /// setVariable, so this default must be defined first. It stays in place when no key code
        /// and shift pair is matched. The return reads NewParam after both steps.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandDefinition(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(Symbols.NewParam, env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot095 != null ? CachedConstants.CompoundSlot095 : (CachedConstants.CompoundSlot095 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.KeyEventArgsTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot097 != null ? CachedConstants.CompoundSlot097 : (CachedConstants.CompoundSlot097 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.KeysNoneText), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
            // Forced only for its effect on NewParam; the returned value is discarded.
            ExpandBindingsOrNil(env, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.ChangeCallEventParams).apply(env.lookupVariable(Symbols.Exp).crossCons(env.lookupVariable(Symbols.NewParam).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Matches the head of Exp as a CallSymbol or FuncallSymbol form with at least one
        /// argument. FunctionRef is bound to the first argument and Params to a segment over the
        /// rest, and then ExpandBodyForms may rewrite NewParam. With no match it returns
        /// Compound.nil and leaves NewParam as ExpandDefinition defined it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBindingsOrNil(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initExp = env.lookupVariable(Symbols.Exp).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((!(((object)(solutions = MatchElementWithSequence(initExp, cframe, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead()));
                return ExpandBodyForms(env, globals);
            }
            else {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
        }
        /// <summary>
        /// Sets NewParam when Params spans exactly two elements, bound as KeyCode and Shift. The
        /// new value is a NewSymbol expression over the CompoundSlot095 constructor with one
        /// CastSymbol parameter. That parameter is AddSymbol of KeyCode and MultiplySymbol of Shift
        /// by CachedConstants.SixtyFiveKInt, cast to the CompoundSlot094 type (KeysTypeName).
        /// Example: (call f kc sh) gives KeyCode = kc and Shift = sh. For (call f kc), Params spans
        /// one element, so Compound.nil is returned and NewParam is unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandBodyForms(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp initExp = env.lookupVariable(Symbols.Params).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions = null;
            // The match starts from PairFrame.nil; Params is already visible through the adjoin in
            // ExpandBindingsOrNil, so this frame only adds KeyCode and Shift.
            if ((!(((object)(solutions = MatchSegmentSplice(initExp, global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions.getHead()));
                // setVariable targets the name ExpandDefinition defined, and its return value is
                // what this method returns.
                return env.setVariable(Symbols.NewParam, env.lookupVariable(Symbols.NewSymbol).apply(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot095 != null ? CachedConstants.CompoundSlot095 : (CachedConstants.CompoundSlot095 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.KeyEventArgsTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(Symbols.ParamSymbol).apply(env.lookupVariable(Symbols.CastSymbol).apply(env.lookupVariable(Symbols.AddSymbol).apply(env.lookupVariable(Symbols.KeyCode).crossCons(env.lookupVariable(Symbols.MultiplySymbol).apply(env.lookupVariable(Symbols.Shift).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.SixtyFiveKInt).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.CompoundSlot094 != null ? CachedConstants.CompoundSlot094 : (CachedConstants.CompoundSlot094 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) CachedConstants.KeysTypeName), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals));
            }
            else {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            }
        }
        /// <summary>
        /// Accepts only a SegmentAtom. The Compound its segmentValue returns must pass
        /// MatchTwoBindings, whose frame becomes the result. Any other value, or a segment whose
        /// length is not two, gives the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSplice(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable solutions;
            if ((expr is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)) {
                if ((!(((object)(solutions = MatchTwoBindings(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) expr).segmentValue(), cframe, env, globals))) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    // MatchTwoBindings returns a Frame on success, which is why the stream can be
                    // cast back to a Frame here.
                    cframe = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) solutions);
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Binds KeyCode to the first and Shift to the second element of a two-element list; any
        /// other length fails. For (kc sh) the frame gains KeyCode = kc and Shift = sh.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoBindings(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.KeyCode, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Shift, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries the definition-head pattern with CallSymbol and, through a label-0 promise, with
        /// FuncallSymbol, interleaving the two streams; both start from the same initFrame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementWithSequence(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame initFrame = cframe;
            return MatchDefinitionHead(exp, cframe, env, globals).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(this, 0, new object[] { exp, initFrame, env, globals }));
        }
        /// <summary>
        /// Label-0 target; forwards unchanged to MatchFunctorForm.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGuardedExpression(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFunctorForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Accepts exp when WfeHelper.wfeFunctorCheckExpression returns non-null for it with
        /// Symbols.FuncallSymbol, then matches the arguments after the functor.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorForm(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.FuncallSymbol))) != null)
                return MatchFunctorArguments(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Needs at least one argument: FunctionRef is bound to the first, and BuildSegmentFrame
        /// binds the rest. With no arguments the match fails.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArguments(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BuildSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Params to a SegmentAtom from exp to Compound.nil, covering every remaining
        /// argument, possibly none. For (f a b), after FunctionRef = f, Params spans a and b.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// CallSymbol counterpart of MatchFunctorForm: the same functor test followed by
        /// MatchDefinitionArgs.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionHead(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Symbols.CallSymbol))) != null)
                return MatchDefinitionArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same as MatchFunctorArguments: at least one argument, FunctionRef bound to the first,
        /// the rest passed to BuildDefinitionFrame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefinitionArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((object)exp) == (object)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.FunctionRef, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car)));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BuildDefinitionFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Params to a segment over all remaining arguments, exactly like BuildSegmentFrame.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildDefinitionFrame(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))));
        }
        /// <summary>
        /// Resumes deferred matching work. Label 4 comes from the promise in
        /// MatchSegmentsRecursive, 3 from the flatmap in MatchSequenceLoop, 2 from the flatmap in
        /// MatchPairCompound, 1 from the promise in MatchElementInterleaved and 0 from the promise
        /// in MatchElementWithSequence. The layout of state differs per label and must agree with
        /// the object array built where that label is created. Labels 2 and 3 take their frame from
        /// arg, the others from state. Any other label returns null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
                // Label 4 advances the saved position by one element here, because the promise
                // stores the position that already matched.
                case 4: return 		MatchSegmentsRecursive(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr, (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                case 3: return 		MatchSequenceLoop(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), (global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                case 2: return 		MatchTwoElements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                case 1: return 		MatchDelimiter(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                case 0: return 		MatchGuardedExpression(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), (global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (global::Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (global::Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
            }
            return null;
        }
        /// <summary>
        /// Selects the rule that apply runs; apply has cases for 0 through 3.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base, and apply later adjoins match frames to
        /// that environment.
        /// </summary>
        public PatternClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule selected by closureid on args. Each case first checks that args has
        /// exactly one element and binds it to Symbols.Exp; on success the rule's expansion runs on
        /// the closure's environment extended with that frame, and its result is returned. When the
        /// check fails, the exp parameter decides: the CallXOperator symbol (by reference) gives
        /// the empty stream, any other SymbolAtom is returned as is, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable wfePair = null;
            switch (closureid) {
                // Only the head frame of the check's result is adjoined; that frame was started
                // from PairFrame.nil, so the expansion sees just Exp on top of the closure's
                // environment.
                case 3: 				wfePair = MatchSingleVariable(args, env, globals);
                if ((!(((object)wfePair) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    result = ExpandTemplate(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) wfePair.getHead())), globals);
                }
                break;
                case 2: 				wfePair = BindFirstArgument(args, env, globals);
                if ((!(((object)wfePair) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    result = ExpandSecondRule(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) wfePair.getHead())), globals);
                }
                break;
                case 1: 				wfePair = BindFirstOperand(args, env, globals);
                if ((!(((object)wfePair) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    result = ExpandConditional(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) wfePair.getHead())), globals);
                }
                break;
                case 0: 				wfePair = BindArgument(args, env, globals);
                if ((!(((object)wfePair) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                    result = ExpandDefinition(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame) wfePair.getHead())), globals);
                }
                break;
            }
            // wfePair is compared with theEmptyStream by reference, so this fallback runs only
            // after a case whose argument check failed.
            if ((((object)wfePair) == (object)(global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                if ((((object)exp) == (object)(Symbols.CallXOperator)))
                    result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                else if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    result = exp;
                else
                    throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            return result;
        }
        /// <summary>
        /// Returns a closure with the same rule over the given environment; globals is passed as
        /// null, and the constructor does not store it.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternClosure(closureid, env, null);
        }
    }
}
