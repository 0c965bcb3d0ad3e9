/*
 * Holds two rewrite rules for sequence expressions, and closureid picks which one apply runs. Each
 * rule matches its single argument through a chain of small matchers. Each matcher takes a Frame
 * of bindings and returns a stream: the frame itself for one match, or KStream.theEmptyStream for
 * none. Lazy or chained steps go through GenericInternalFunction or GenericPromise objects, which
 * hand a numeric label and a state array back to call. call dispatches on that label to the next
 * matcher. A successful frame is adjoined to the closure environment, and the rewritten form is
 * then built from the variables bound in it.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq {
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    
    
    
    
    /// <summary>
    /// A closure atom whose behaviour depends only on closureid and the captured env. Rule 1
    /// matches a SeqKeyword form that opens with a BlankLine element, and rule 0 matches a
    /// SeqKeyword form that contains a Return element.
    /// </summary>
    [Serializable()]
    public class PatternMatchClosure2 : ClosureAtom {
        
        /// <summary>
        /// Picks the rule for apply: 1 uses MatchSingleElement and ExpandFirst, 0 uses
        /// MatchLeadingForm and ExpandTail. apply matches nothing for any other value.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals parameter is not stored. Matching and expansion use only the environment
        /// passed to the base class and the globals given to apply.
        /// </summary>
        public PatternMatchClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the selected rule. When exp is not CallXOperator, only the first
        /// matching frame is expanded. When exp is CallXOperator, each frame in the match stream is
        /// expanded and the results are returned together.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable ReturnKablokValue=null;
            Flowable mgu=null;
            if ((closureid == 1)) {
                mgu = MatchSingleElement(args, this.env, globals);
                if ((mgu != KStream.theEmptyStream)) {
                    // mgu.getHead() takes the first match only, so any further matches in a lazy
                    // stream are never forced in this branch.
                    if ((exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.CallXOperator)) {
                        return ExpandFirst(this.env.adjoin(((Frame)(mgu.getHead()))), globals);
                    }
                    else {
                        // Label 7 sends each match frame back into call, which adjoins it and runs
                        // ExpandFirst.
                        return ((Flowable)(mgu.flatmap(new GenericInternalFunction(this, 7, new object[] {
                                        globals}))));
                    }
                }
            }
            else {
                if ((closureid == 0)) {
                    mgu = MatchLeadingForm(args, this.env, globals);
                    if ((mgu != KStream.theEmptyStream)) {
                        if ((exp != priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.CallXOperator)) {
                            return ExpandTail(this.env.adjoin(((Frame)(mgu.getHead()))), globals);
                        }
                        else {
                            // Label 2 is the rule-0 counterpart of label 7 and expands each frame
                            // with ExpandTail.
                            return ((Flowable)(mgu.flatmap(new GenericInternalFunction(this, 2, new object[] {
                                            globals}))));
                        }
                    }
                }
            }
            // On no match, the result depends on the caller. CallXOperator receives an empty
            // stream, a symbol exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            if ((mgu == KStream.theEmptyStream)) {
                if ((exp == priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.CallXOperator)) {
                    return KStream.theEmptyStream;
                }
                if ((exp is SymbolAtom)) {
                    return exp;
                }
                else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return ReturnKablokValue;
        }
        
        /// <summary>
        /// Copies only the rule id into the new environment. The null globals is fine because the
        /// constructor ignores that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternMatchClosure2(this.closureid, env, null);
        }
        
        /// <summary>
        /// Continuation dispatcher for the labels used in the GenericInternalFunction and
        /// GenericPromise objects built in this class. Flatmap labels (7, 6, 5, 2, 0) receive the
        /// matched frame or stream as arg. Promise labels (4, 3, 1) carry their frame in state. Any
        /// unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Flowable ReturnKablokValue=null;
            switch (label) {
                case 7: {
                    Globals globals = ((Globals)(state[0]));
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult before expanding. Case 2 does the same.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return ExpandFirst(InternalFunction.addjoinresult, globals);
                }
                // Continues rule 1 after the BlankLine element has bound Num. The remaining
                // elements are checked by MatchPairSequence.
                case 6: {
                    Compound exp = ((Compound)(state[0]));
                    Frame cframe = ((Frame)(arg));
                    Environment env = ((Environment)(state[1]));
                    Globals globals = ((Globals)(state[2]));
                    return MatchPairSequence(exp, cframe, env, globals);
                }
                case 5: {
                    Compound exp = ((Compound)(state[0]));
                    Frame cframe = ((Frame)(arg));
                    Environment env = ((Environment)(state[1]));
                    Globals globals = ((Globals)(state[2]));
                    return BindSingleElement(exp, cframe, env, globals);
                }
                // Lazily tries the second and third alternatives for MatchEither: the UpgradeTodo
                // literal, interleaved with a promise for the BlockCommentStart literal.
                case 4: {
                    Sexp exp = ((Sexp)(state[0]));
                    Frame cframe = ((Frame)(state[1]));
                    Environment env = ((Environment)(state[2]));
                    Globals globals = ((Globals)(state[3]));
                    return ((Flowable)(MatchLiteralTwo(exp, cframe, env, globals).interleave(new GenericPromise(this, 3, new object[] {
                                    exp, 
                                    cframe, 
                                    env, 
                                    globals}))));
                }
                case 3: {
                    Sexp exp = ((Sexp)(state[0]));
                    Frame cframe = ((Frame)(state[1]));
                    Environment env = ((Environment)(state[2]));
                    Globals globals = ((Globals)(state[3]));
                    return MatchLiteralOne(exp, cframe, env, globals);
                }
                case 2: {
                    Globals globals = ((Globals)(state[0]));
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    return ExpandTail(InternalFunction.addjoinresult, globals);
                }
                case 1: {
                    // Resumes the segment scan one element past the position that last matched.
                    // state[0] is that position, so taking cdr here is what advances the scan. The
                    // saved frame does not yet hold S1, so MatchSegmentLoop binds it afresh.
                    Compound exp = ((Compound)(state[0])).cdr;
                    Compound iseg = ((Compound)(state[1]));
                    Frame cframe = ((Frame)(state[2]));
                    Environment env = ((Environment)(state[3]));
                    Globals globals = ((Globals)(state[4]));
                    return MatchSegmentLoop(exp, iseg, cframe, env, globals);
                }
                case 0: {
                    Compound exp = ((Compound)(state[0]));
                    Frame cframe = ((Frame)(arg));
                    Environment env = ((Environment)(state[1]));
                    Globals globals = ((Globals)(state[2]));
                    return MatchTailSegment(exp, cframe, env, globals);
                }
            }
            return ReturnKablokValue;
        }
        
        /// <summary>
        /// Rule 1 entry point. It starts from the empty PairFrame.nil and accepts only an argument
        /// list of exactly one element.
        /// </summary>
        public Flowable MatchSingleElement(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return MatchTagged(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a compound whose functor is SeqKeyword. Its arguments, the cdr, are then
        /// matched element by element.
        /// </summary>
        public Flowable MatchTagged(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.SeqKeyword)) != null) {
                return MatchRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first sequence element must match MatchFunctorBody. Each resulting frame is passed,
        /// together with the remaining elements, to label 6, which runs MatchPairSequence.
        /// </summary>
        public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchFunctorBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 0 counterpart of MatchTagged. It checks for the same SeqKeyword functor but then
        /// scans the arguments for segments.
        /// </summary>
        public Flowable MatchFormTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.SeqKeyword)) != null) {
                return MatchFormSegments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the scan with the segment start and the current position both at the first
        /// element, so S1 begins empty.
        /// </summary>
        public Flowable MatchFormSegments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs at least one element after the BlankLine element. That element is a negative test:
        /// the match fails if MatchExpression succeeds on it. Otherwise the element is bound to
        /// Statement and everything after it is bound to S1. Example: for (SeqKeyword (BlankLine n)
        /// s t u), Statement=s and S1=(t u), as long as s is not a one-argument LineComment,
        /// UpgradeTodo or BlockCommentStart form.
        /// </summary>
        public Flowable MatchPairSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            bool flowers = (exp == Compound.nil);
            if ((flowers != true)) {
                // Only whether the stream is empty is used. The Comment binding made inside
                // MatchExpression is dropped.
                flowers = (MatchExpression(exp.car, cframe, env, globals) == KStream.theEmptyStream);
                if ((flowers != true)) {
                    return KStream.theEmptyStream;
                }
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Statement, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Finds each element matching MatchFirstItem, in order. S1 covers the elements from iseg
        /// up to the current position, and S2 covers the elements after it. Example: for (a (Return
        /// x) b), the check at a fails and S1 grows to (a). At the next element Statement=x and
        /// S2=(b). A promise then resumes the scan after that element, so any later Return elements
        /// can also match.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame as it was before S1 was added, so the promise can rebuild the scan
            // from it.
            Frame bframe = cframe;
            Flowable res = null;
            SegmentAtom seg = new SegmentAtom(iseg, exp);
            // seg is bound here and then extended with setEnd on each pass. The value of S1
            // therefore follows the current position until a match returns it.
            cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S1, ((Flowable)(seg))));
            while ((exp != Compound.nil)) {
                if(((res = MatchFirstItem(exp, cframe, env, globals)) != KStream.theEmptyStream)){
                    return res.interleave(new GenericPromise(this, 1, new object[] {
                                    exp, 
                                    iseg, 
                                    bframe, 
                                    env, 
                                    globals}));
                }
                exp = exp.cdr;
                seg.setEnd(exp);
            }
            // exp is nil at this point, so this call returns the empty stream.
            return MatchFirstItem(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Checks the element at the current position for a Return functor. For each match it binds
        /// S2 to the rest of the list through label 0.
        /// </summary>
        public Flowable MatchFirstItem(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchTailFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when exactly one argument follows the matched literal head, and binds that
        /// argument to Comment.
        /// </summary>
        public Flowable BindSingleElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Comment, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds CreateNewSeq applied to a one-element list holding SeqKeyword applied to
        /// Statement consed onto the S1 elements. Example: with Statement=s and S1=(t u), the
        /// result is CreateNewSeq((SeqKeyword s t u)). The element bound to Num does not appear in
        /// the output.
        /// </summary>
        public Flowable ExpandFirst(Environment env, Globals globals) {
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.CreateNewSeq).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.SeqKeyword).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Statement).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S1).crossAppend(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Passes only what wfeCheckExpression accepts as a compound. Its head must match one of
        /// three literals, and exactly one argument must follow.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchHeadThenRest(((Compound)(exp)), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 5 checks, for each frame from MatchEither, that exactly one argument follows the
        /// head.
        /// </summary>
        public Flowable MatchHeadThenRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return MatchEither(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a BlankLine functor whose argument list must have exactly one element. That
        /// element is bound to Num.
        /// </summary>
        public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.BlankLine)) != null) {
                return BindSingleVariable(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindSingleVariable(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Num, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Tries three literal heads. LineComment is tested at once, while UpgradeTodo and
        /// BlockCommentStart are deferred behind promises and interleaved into the result. bframe
        /// is the frame handed to every alternative.
        /// </summary>
        public Flowable MatchEither(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame bframe = cframe;
            Flowable res = null;
            res = MatchLiteralThree(exp, cframe, env, globals);
            return res.interleave(new GenericPromise(this, 4, new object[] {
                            exp, 
                            bframe, 
                            env, 
                            globals}));
        }
        
        /// <summary>
        /// A literal matches either the bare symbol or a typed expression wrapping that symbol. The
        /// same check appears in MatchLiteralOne and MatchLiteralTwo.
        /// </summary>
        public Flowable MatchLiteralThree(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.LineComment) 
                        || (exp.typedExpressionp() 
                            && exp.getExpression().equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.LineComment)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchLiteralOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.BlockCommentStart) 
                        || (exp.typedExpressionp() 
                            && exp.getExpression().equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.BlockCommentStart)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchLiteralTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.UpgradeTodo) 
                        || (exp.typedExpressionp() 
                            && exp.getExpression().equalp(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.UpgradeTodo)))) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a Return functor with exactly one argument, which BindTailElement binds to
        /// Statement.
        /// </summary>
        public Flowable MatchTailFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Return)) != null) {
                return BindTailElement(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable BindTailElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Statement, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds CreateNewSeq((SeqKeyword S1 ++ Statement :: S2)). This removes the Return wrapper
        /// in place: with S1=(a), Statement=x and S2=(b), the result is CreateNewSeq((SeqKeyword a
        /// x b)).
        /// </summary>
        public Flowable ExpandTail(Environment env, Globals globals) {
            return env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.CreateNewSeq).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.SeqKeyword).apply(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S1).crossAppend(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.Statement).crossCons(env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S2).crossAppend(((Flowable)(Compound.nil))))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Rule 0 entry point. Like MatchSingleElement, it starts from an empty frame and requires
        /// exactly one argument.
        /// </summary>
        public Flowable MatchLeadingForm(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                return MatchFormTail(exp.car, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// S2 runs from exp to the end of the list. The iseg parameter is not used.
        /// </summary>
        public Flowable BindTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S2, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
        
        public Flowable MatchTailSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTailSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// S1 runs from exp to the end of the list, so it holds every element after Statement. The
        /// iseg parameter is not used.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq.ParserSymbols.S1, ((Flowable)(new SegmentAtom(exp, Compound.nil)))));
        }
    }
}
