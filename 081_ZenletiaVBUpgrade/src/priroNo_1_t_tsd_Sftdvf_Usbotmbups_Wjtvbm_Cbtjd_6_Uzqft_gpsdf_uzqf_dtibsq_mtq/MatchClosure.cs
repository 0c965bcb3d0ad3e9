/*
 * Rewrites an argument list into a new expression tree using one of four pattern rules, chosen by
 * closureid. Each rule matches a three-element list and collects bindings in a frame. Match
 * methods return streams of frames. A rule's steps are chained with flatmap over
 * GenericInternalFunction objects, and alternatives are merged with interleave over GenericPromise
 * objects; both are built with this closure, a numeric label and a state array, and call handles
 * their labels. apply runs the selected rule, adjoins the matching frame or frames to the
 * closure's environment, and passes that environment to a Build...Template method, which looks up
 * builder functions and the ExprSymbol binding there to assemble the output.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_gpsdf_uzqf_dtibsq_mtq {

    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    /// <summary>
    /// Closure atom whose behaviour depends only on closureid. It adds no other instance fields,
    /// and the inherited env supplies the builder and guard functions that the templates and guards
    /// look up.
    /// </summary>
    [System.Serializable()]
    public class MatchClosure : ClosureAtom
    {
        /// <summary>
        /// Selects the rule: 0 uses MatchRootSequence and BuildRootTemplate, 1 the ...Top methods,
        /// 2 the ...Alt methods with BuildPairTemplate, and 3 uses MatchSequence with
        /// BuildTemplateResult.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is accepted but not stored; only the id and the environment are kept.
        /// </summary>
        public MatchClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment; null is passed for globals because the
        /// constructor ignores that argument.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new MatchClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// args is the list to match, and exp decides how results come back: CallXOperatorSymbol
        /// expands every match into a stream, while anything else uses only the first match. If
        /// nothing matches, a symbol exp is returned as is, CallXOperatorSymbol gives the empty
        /// stream, and any other exp throws OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            // f1 stays null when closureid is outside 0 to 3. The empty-stream check below does
            // not treat null as a failed match, so result, still null, is returned.
            Flowable f1 = null;
            // Each case runs its rule's matcher to get a stream of frames. It then builds one
            // template from the head frame, or flatmaps the builder label 19, 15, 6 or 2 over all
            // frames.
            switch (closureid) {
                case 3:
                    f1 = this.MatchSequence(args, env, globals);
                    if ((f1 != KStream.theEmptyStream)) {
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            // Only the first frame is used, even if the matcher produced several.
                            // env.adjoin layers that frame's bindings over the closure's
                            // environment so the builder finds ExprSymbol there next to the
                            // builder functions.
                            result = this.BuildTemplateResult(env.adjoin(((Frame)(f1.getHead()))), globals);
                        }
                        else {
                            // The one-element array is read back as state[0] (globals) by case 19
                            // of call, which builds one template per frame in the stream.
                            result = f1.flatmap(new GenericInternalFunction(this, 19, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 2: the middle element is checked against a set of type terms instead of
                // being bound and guarded.
                case 2:
                    f1 = this.MatchSequenceAlt(args, env, globals);
                    if ((f1 != KStream.theEmptyStream)) {
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            result = this.BuildPairTemplate(env.adjoin(((Frame)(f1.getHead()))), globals);
                        }
                        else {
                            result = f1.flatmap(new GenericInternalFunction(this, 15, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 1: shaped like rule 3 but guarded by IsStdolePictureType.
                case 1:
                    f1 = this.MatchSequenceTop(args, env, globals);
                    if ((f1 != KStream.theEmptyStream)) {
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            result = this.BuildTopTemplate(env.adjoin(((Frame)(f1.getHead()))), globals);
                        }
                        else {
                            result = f1.flatmap(new GenericInternalFunction(this, 6, new object[] {
                                        globals}));
                        }
                    }
                    break;
                // Rule 0: two fixed type terms followed by the expression, with no guard.
                case 0:
                    f1 = this.MatchRootSequence(args, env, globals);
                    if ((f1 != KStream.theEmptyStream)) {
                        if ((exp != TranslationSymbols.CallXOperatorSymbol)) {
                            result = this.BuildRootTemplate(env.adjoin(((Frame)(f1.getHead()))), globals);
                        }
                        else {
                            result = f1.flatmap(new GenericInternalFunction(this, 2, new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // These checks apply only when no frame was found; a successful match skips straight
            // to returning result.
            if ((f1 == KStream.theEmptyStream)) {
                if ((exp == TranslationSymbols.CallXOperatorSymbol)) {
                    return KStream.theEmptyStream;
                }
                // A bare symbol that no rule matched is handed back unchanged instead of being
                // rejected.
                if ((exp is SymbolAtom)) {
                    return exp;
                }
                // Any remaining input that no rule handles is reported as outside the language.
                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }
        
        /// <summary>
        /// Continuation entry point for the GenericInternalFunction and GenericPromise objects
        /// built in this class. label picks the step, state is the array given at construction, and
        /// arg is the current stream element for flatmap steps. Labels group by rule: 19 to 16 for
        /// rule 3, 15 to 7 for rule 2, 6 to 3 for rule 1, and 2 to 0 for rule 0. A label changed in
        /// one place must be changed at its construction site too.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 19:
                    // Stores the adjoined environment in the shared static
                    // InternalFunction.addjoinresult and reads it straight back. Other readers of
                    // that field see the environment built last.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildTemplateResult(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 18:
                    // state holds (rest of list, env, globals) as captured by MatchSequence; arg
                    // is the frame from the head match. The casts must follow that element order.
                    result = this.MatchSequenceTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 17:
                    // Reached once per frame that passed the guard; state carries the list
                    // remaining after the second element.
                    result = this.BindLastElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 16:
                    // Per-value filter used by ContinueMatch when the guard produced several
                    // values. Each non-FALSE value yields the saved frame in state[0], and each
                    // FALSE yields nothing. For guard values (T, FALSE, T) the frame is emitted
                    // twice.
                    if ((((Sexp)(arg)) != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 15:
                    // Same as label 19, but builds rule 2's template.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildPairTemplate(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 14:
                    // Called with the frame from rule 2's head match; state holds the list after
                    // the first element.
                    result = this.MatchSequenceAltTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 13:
                    // Binds the final element once the middle element has matched one of the type
                    // terms.
                    result = this.BindLastAltElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 12:
                    // Step of the alternative chain for rule 2's middle element. It tries the
                    // ByteTypeSymbol term and interleaves that result with a promise for label 11.
                    // The chain then runs 11 Integer, 10 Long, 9 Single, 8 Double and ends at 7
                    // Currency. The four state slots (element, frame, env, globals) are passed on
                    // unchanged at each step.
                    Flowable f1 = this.MatchGrouped(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    MatchClosure that = this;
                    result = f1.interleave(new GenericPromise(that, 11, new object[] {
                                ((Sexp)(state[0])), 
                                ((Frame)(state[1])), 
                                ((Environment)(state[2])), 
                                ((Globals)(state[3]))}));
                    break;
                case 11:
                    Flowable f2 = this.MatchNegated(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    MatchClosure that1 = this;
                    result = f2.interleave(new GenericPromise(that1, 10, new object[] {
                                ((Sexp)(state[0])), 
                                ((Frame)(state[1])), 
                                ((Environment)(state[2])), 
                                ((Globals)(state[3]))}));
                    break;
                case 10:
                    Flowable f3 = this.MatchAlternation(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    MatchClosure that2 = this;
                    result = f3.interleave(new GenericPromise(that2, 9, new object[] {
                                ((Sexp)(state[0])), 
                                ((Frame)(state[1])), 
                                ((Environment)(state[2])), 
                                ((Globals)(state[3]))}));
                    break;
                case 9:
                    Flowable f4 = this.MatchOptional(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    MatchClosure that3 = this;
                    result = f4.interleave(new GenericPromise(that3, 8, new object[] {
                                ((Sexp)(state[0])), 
                                ((Frame)(state[1])), 
                                ((Environment)(state[2])), 
                                ((Globals)(state[3]))}));
                    break;
                case 8:
                    Flowable f5 = this.MatchRepeated(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    MatchClosure that4 = this;
                    result = f5.interleave(new GenericPromise(that4, 7, new object[] {
                                ((Sexp)(state[0])), 
                                ((Frame)(state[1])), 
                                ((Environment)(state[2])), 
                                ((Globals)(state[3]))}));
                    break;
                case 7:
                    // Last alternative: returns the CurrencyTypeSymbol match directly, with no
                    // further promise, which ends the chain.
                    result = this.MatchQuantified(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 6:
                    // Same as label 19, but builds rule 1's template.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildTopTemplate(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 5:
                    // Rule 1's second step: binds the middle element and applies the
                    // IsStdolePictureType guard.
                    result = this.MatchSequenceTopTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    result = this.BindTopLastElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    // Same filter as label 16, used by ContinueTopMatch for rule 1.
                    if ((((Sexp)(arg)) != Globals.FALSE)) {
                        result = ((Flowable)(state[0]));
                    }
                    else {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    // Same as label 19, but builds rule 0's template.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    result = this.BuildRootTemplate(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 1:
                    // The frame in arg came from the CurrencyTypeSymbol match on the first
                    // element; the second element must now be a nullary StringTypeSymbol term.
                    result = this.MatchRootSequenceTail(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 0:
                    // Binds ExprSymbol to the third and final element; rule 0 never binds
                    // TypeSymbol.
                    result = this.BindRootLastElement(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return result;
        }
        
        /// <summary>
        /// Rule 3 entry: the first element must be a nullary StringTypeSymbol term, matched
        /// starting from an empty frame; the rest of the list goes to label 18. An empty args list
        /// yields the empty stream. For args (String(), T, E), the final frame binds TypeSymbol to
        /// T and ExprSymbol to E, provided the guard accepts T.
        /// </summary>
        public Flowable MatchSequence(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.MatchHeadFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 18, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds TypeSymbol to the second element without checking it, then lets ContinueMatch drop
        /// the frame if the guard rejects it. Surviving frames go to label 17 with the list after
        /// that element.
        /// </summary>
        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.ContinueMatch(this.BindHeadSymbol(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 17, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only if exactly one element remains. For a rest list (E) it binds ExprSymbol to
        /// E; for () or (E F) it returns the empty stream and the whole match fails, so each rule
        /// needs exactly three arguments.
        /// </summary>
        public Flowable BindLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Evaluates the RunMatchProgram guard against the frame's bindings and turns the outcome
        /// into a stream of frames. An empty stream or a single FALSE rejects the frame, a single
        /// other value keeps it, and several values go through label 16.
        /// </summary>
        public Flowable ContinueMatch(Flowable matchresult, Environment env, Globals globals) {
            Flowable finalres;
            bool boolTestTmp;
            boolTestTmp = (matchresult != KStream.theEmptyStream);
            if (!boolTestTmp) {
                return KStream.theEmptyStream;
            }
            finalres = null;
            // The frame is adjoined to this closure's env so the guard sees TypeSymbol alongside
            // the functions stored there.
            finalres = this.RunMatchProgram(env.adjoin(((Frame)(matchresult))), globals);
            boolTestTmp = (finalres != KStream.theEmptyStream);
            if (!boolTestTmp) {
                finalres = KStream.theEmptyStream;
            }
            else if (finalres.isSingletonStream()) {
                // A single value is compared by reference with Globals.FALSE, so any other single
                // value counts as success, not just a true one.
                boolTestTmp = (finalres == Globals.FALSE);
                if (boolTestTmp) {
                    finalres = KStream.theEmptyStream;
                } else {
                    finalres = matchresult;
                }
            }
            else {
                finalres = finalres.flatmap(new GenericInternalFunction(this, 16, new object[] {
                                matchresult}));
            }
            return finalres;
        }
        
        /// <summary>
        /// Rule 3's guard: applies the function bound to IsAEnumSymbol to a one-element list
        /// holding the TypeSymbol binding. env must already include the frame from BindHeadSymbol
        /// so TypeSymbol resolves to the matched element.
        /// </summary>
        public Flowable RunMatchProgram(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.IsAEnumSymbol).apply(env.lookupVariable(TranslationSymbols.TypeSymbol).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Returns the extended frame as the only result; the element itself is not inspected.
        /// </summary>
        public Flowable BindHeadSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// A null from WfeHelper.wfeFunctorCheckExpression rejects the element as not a
        /// StringTypeSymbol term. Otherwise its argument list goes to MatchTailEnd, which requires
        /// it to be empty.
        /// </summary>
        public Flowable MatchHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol);
            if ((exp != null)) {
                return this.MatchTailEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Accepts only an empty argument list and returns the frame unchanged, so a term with any
        /// argument fails here.
        /// </summary>
        public Flowable MatchTailEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 3's builder: Funcall(DotOp(Cast(ToRes(expr), Integer()), Id(ToString))). Each name
        /// is the function looked up in env under that symbol, and expr is the ExprSymbol binding.
        /// a3 casts the converted expression using the Integer builder applied to no arguments, and
        /// a4 wraps the ToStringName identifier.
        /// </summary>
        public Flowable BuildTemplateResult(Environment env, Globals globals) {
            Flowable a1 = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Flowable a2 = env.lookupVariable(TranslationSymbols.DotOpSymbol);
            Flowable a3 = env.lookupVariable(TranslationSymbols.CastSymbol).apply(env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(TranslationSymbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals);
            Flowable a4 = env.lookupVariable(TranslationSymbols.IdSymbol);
            // CachedCompound01, the one-element list holding ToStringName, is created on first use
            // and kept in ConversionSymbols, so the three builders that need it share one
            // instance.
            return a1.apply(a2.apply(a3.crossCons(a4.apply((ConversionSymbols.CachedCompound01 == null ? (ConversionSymbols.CachedCompound01 = new Compound(ConversionSymbols.ToStringName, Compound.nil)) : ConversionSymbols.CachedCompound01), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Rule 2 entry: the first element must be a nullary StringTypeSymbol term, the middle
        /// element is tested by MatchInterleaved, and the last element is bound as ExprSymbol.
        /// Unlike rules 1 and 3, it binds no TypeSymbol and runs no guard.
        /// </summary>
        public Flowable MatchSequenceAlt(Compound exp, Environment env, Globals globals) {
            Frame mframeaccum = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.MatchBranchHead(exp.car, mframeaccum, env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Whichever alternative matched returns the frame unchanged, so the bindings record
        /// nothing about which type term the middle element was.
        /// </summary>
        public Flowable MatchSequenceAltTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchInterleaved(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same check as BindLastElement: the rest list must hold exactly one element.
        /// </summary>
        public Flowable BindLastAltElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Tries BooleanTypeSymbol first and interleaves the result with a promise for label 12,
        /// which runs the remaining alternatives one after another. thisframe carries the incoming
        /// frame into that promise's state.
        /// </summary>
        public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame thisframe = cframe;
            Flowable q = null;
            q = this.MatchLookbehind(exp, cframe, env, globals);
            return q.interleave(new GenericPromise(this, 12, new object[] {
                                exp, 
                                thisframe, 
                                env, 
                                globals}));
        }
        
        /// <summary>
        /// Label 7 step; delegates to the CurrencyTypeSymbol check.
        /// </summary>
        public Flowable MatchQuantified(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchLiteralPrefix(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 8 step; delegates to the DoubleTypeSymbol check.
        /// </summary>
        public Flowable MatchRepeated(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchSpliceLeft(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 9 step; delegates to the SingleTypeSymbol check.
        /// </summary>
        public Flowable MatchOptional(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchCapture(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 10 step; delegates to the LongTypeSymbol check.
        /// </summary>
        public Flowable MatchAlternation(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchAnchorStart(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 11 step; delegates to the IntegerTypeSymbol check.
        /// </summary>
        public Flowable MatchNegated(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchAnchorEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Label 12 step; delegates to the ByteTypeSymbol check.
        /// </summary>
        public Flowable MatchGrouped(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchLookahead(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches a CurrencyTypeSymbol term whose argument list is empty.
        /// </summary>
        public Flowable MatchLiteralPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol);
            if ((exp != null)) {
                return this.MatchLiteralSuffix(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchLiteralSuffix(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a DoubleTypeSymbol term whose argument list is empty.
        /// </summary>
        public Flowable MatchSpliceLeft(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.DoubleTypeSymbol);
            if ((exp != null)) {
                return this.MatchSpliceRight(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchSpliceRight(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a SingleTypeSymbol term whose argument list is empty.
        /// </summary>
        public Flowable MatchCapture(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.SingleTypeSymbol);
            if ((exp != null)) {
                return this.MatchCaptureEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchCaptureEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a LongTypeSymbol term whose argument list is empty.
        /// </summary>
        public Flowable MatchAnchorStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.LongTypeSymbol);
            if ((exp != null)) {
                return this.MatchAnchorStartEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAnchorStartEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches an IntegerTypeSymbol term whose argument list is empty.
        /// </summary>
        public Flowable MatchAnchorEnd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.IntegerTypeSymbol);
            if ((exp != null)) {
                return this.MatchAnchorEndEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchAnchorEndEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a ByteTypeSymbol term whose argument list is empty.
        /// </summary>
        public Flowable MatchLookahead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.ByteTypeSymbol);
            if ((exp != null)) {
                return this.MatchLookaheadEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchLookaheadEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matches a BooleanTypeSymbol term whose argument list is empty; this is the first
        /// alternative tried.
        /// </summary>
        public Flowable MatchLookbehind(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.BooleanTypeSymbol);
            if ((exp != null)) {
                return this.MatchLookbehindEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchLookbehindEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 2's first element: a StringTypeSymbol term with no arguments.
        /// </summary>
        public Flowable MatchBranchHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol);
            if ((exp != null)) {
                return this.MatchBranchTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchBranchTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 2's builder: Funcall(DotOp(ToRes(expr), Id(ToString))), the same shape as
        /// BuildTemplateResult without the Cast and Integer wrapper.
        /// </summary>
        public Flowable BuildPairTemplate(Environment env, Globals globals) {
            Flowable a1 = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Flowable a2 = env.lookupVariable(TranslationSymbols.DotOpSymbol);
            Flowable a3 = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
            Flowable a4 = env.lookupVariable(TranslationSymbols.IdSymbol);
            return a1.apply(a2.apply(a3.crossCons(a4.apply((ConversionSymbols.CachedCompound01 == null ? (ConversionSymbols.CachedCompound01 = new Compound(ConversionSymbols.ToStringName, Compound.nil)) : ConversionSymbols.CachedCompound01), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Rule 1 entry: same list shape as rule 3 (a nullary StringTypeSymbol term, then a type
        /// bound as TypeSymbol, then the expression), but guarded by IsStdolePictureType. Continues
        /// at label 5.
        /// </summary>
        public Flowable MatchSequenceTop(Compound exp, Environment env, Globals globals) {
            Frame mframeaccum = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.MatchTopHeadFunctor(exp.car, mframeaccum, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds the second element as TypeSymbol before the guard runs so ContinueTopMatch can
        /// test it; surviving frames go to label 4.
        /// </summary>
        public Flowable MatchSequenceTopTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.ContinueTopMatch(this.BindTopHeadSymbol(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 1's final step; the rest list must hold exactly one element, which becomes
        /// ExprSymbol.
        /// </summary>
        public Flowable BindTopLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Handles guard outcomes the same way as ContinueMatch, with IsStdolePictureType as the
        /// guard and label 3 as the per-value filter.
        /// </summary>
        public Flowable ContinueTopMatch(Flowable matchresult, Environment env, Globals globals) {
            Flowable finalres;
            bool boolTestTmp;
            boolTestTmp = (matchresult != KStream.theEmptyStream);
            if (!boolTestTmp) {
                return KStream.theEmptyStream;
            }
            finalres = null;
            finalres = this.IsStdolePictureType(env.adjoin(((Frame)(matchresult))), globals);
            boolTestTmp = (finalres != KStream.theEmptyStream);
            if (!boolTestTmp) {
                finalres = KStream.theEmptyStream;
            }
            else if (finalres.isSingletonStream()) {
                boolTestTmp = (finalres == Globals.FALSE);
                if (boolTestTmp) {
                    finalres = KStream.theEmptyStream;
                } else {
                    finalres = matchresult;
                }
            }
            else {
                finalres = finalres.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                matchresult}));
            }
            return finalres;
        }
        
        /// <summary>
        /// Rule 1's guard: gets a callable from MUtils.the_sexecuting for GetCompleteNameSymbol on
        /// the SymbolTableSymbol value and applies it to the TypeSymbol binding. It then applies
        /// the EqualQuerySymbol function to that name and ConversionSymbols.StdolePictureType.
        /// </summary>
        public Flowable IsStdolePictureType(Environment env, Globals globals) {
            return env.lookupVariable(TranslationSymbols.EqualQuerySymbol).apply(MUtils.the_sexecuting(TranslationSymbols.GetCompleteNameSymbol, env.lookupVariable(TranslationSymbols.SymbolTableSymbol)).apply(env.lookupVariable(TranslationSymbols.TypeSymbol).crossCons(Compound.nil), null, globals).crossCons(((Sexp)(ConversionSymbols.StdolePictureType)).crossCons(Compound.nil)), null, globals);
        }
        
        public Flowable BindTopHeadSymbol(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(TranslationSymbols.TypeSymbol, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Rule 1's first element: a StringTypeSymbol term with no arguments.
        /// </summary>
        public Flowable MatchTopHeadFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol);
            if ((exp != null)) {
                return this.MatchTopTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchTopTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 1's builder, identical in shape to BuildPairTemplate.
        /// </summary>
        public Flowable BuildTopTemplate(Environment env, Globals globals) {
            Flowable a1 = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Flowable a2 = env.lookupVariable(TranslationSymbols.DotOpSymbol);
            Flowable a3 = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
            Flowable a4 = env.lookupVariable(TranslationSymbols.IdSymbol);
            return a1.apply(a2.apply(a3.crossCons(a4.apply((ConversionSymbols.CachedCompound01 == null ? (ConversionSymbols.CachedCompound01 = new Compound(ConversionSymbols.ToStringName, Compound.nil)) : ConversionSymbols.CachedCompound01), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Rule 0 entry: the list (Currency(), String(), E), where the first two elements must be
        /// nullary terms of CurrencyTypeSymbol and StringTypeSymbol and E is bound as ExprSymbol.
        /// No guard runs, and the next step is label 1.
        /// </summary>
        public Flowable MatchRootSequence(Compound exp, Environment env, Globals globals) {
            Frame mframeaccum = PairFrame.nil;
            if ((exp != Compound.nil)) {
                return this.MatchRootHead(exp.car, mframeaccum, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks the second element without extending the frame, so ExprSymbol is the only binding
        /// rule 0 produces.
        /// </summary>
        public Flowable MatchRootSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.MatchRootFunctor(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 0, new object[] {
                                    exp.cdr, 
                                    env, 
                                    globals}));
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 0's final step; the rest list must hold exactly one element, which becomes
        /// ExprSymbol.
        /// </summary>
        public Flowable BindRootLastElement(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(TranslationSymbols.ExprSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 0's second element: a StringTypeSymbol term with no arguments.
        /// </summary>
        public Flowable MatchRootFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.StringTypeSymbol);
            if ((exp != null)) {
                return this.MatchRootFunctorTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRootFunctorTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 0's first element: a CurrencyTypeSymbol term with no arguments.
        /// </summary>
        public Flowable MatchRootHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            exp = WfeHelper.wfeFunctorCheckExpression(exp, TranslationSymbols.CurrencyTypeSymbol);
            if ((exp != null)) {
                return this.MatchRootEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable MatchRootEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Rule 0's builder: Funcall(Id(DecimalParseMethod), ToRes(expr), BitOr(Id(CurrencyStyle),
        /// Id(AllowExponentStyle))), a call with three arguments. a4 is the identifier for the
        /// parse method, a5 is the converted expression, and a9 together with the a10 result form
        /// BitOr's two operands.
        /// </summary>
        public Flowable BuildRootTemplate(Environment env, Globals globals) {
            Flowable a1 = env.lookupVariable(TranslationSymbols.FuncallSymbol);
            Flowable a2 = env.lookupVariable(TranslationSymbols.IdSymbol);
            // CachedCompound04, 03 and 02 are each built on first use and then reused; each wraps
            // one ConversionSymbols name as the argument list for IdSymbol.
            Flowable a3 = (ConversionSymbols.CachedCompound04 == null ? (ConversionSymbols.CachedCompound04 = new Compound(ConversionSymbols.DecimalParseMethod, Compound.nil)) : ConversionSymbols.CachedCompound04);
            Flowable a4 = a2.apply(((Compound)(a3)), null, globals);
            Flowable a5 = env.lookupVariable(TranslationSymbols.ToResSymbol).apply(env.lookupVariable(TranslationSymbols.ExprSymbol).crossCons(Compound.nil), null, globals);
            Flowable a6 = env.lookupVariable(TranslationSymbols.BitOrSymbol);
            Flowable a7 = env.lookupVariable(TranslationSymbols.IdSymbol);
            Flowable a8 = (ConversionSymbols.CachedCompound03 == null ? (ConversionSymbols.CachedCompound03 = new Compound(ConversionSymbols.CurrencyStyle, Compound.nil)) : ConversionSymbols.CachedCompound03);
            Flowable a9 = a7.apply(((Compound)(a8)), null, globals);
            Flowable a10 = env.lookupVariable(TranslationSymbols.IdSymbol);
            // Nested crossCons calls ending in Compound.nil build Funcall's argument list in the
            // order a4, a5, then the BitOr result.
            return a1.apply(a4.crossCons(a5.crossCons(a6.apply(a9.crossCons(a10.apply((ConversionSymbols.CachedCompound02 == null ? (ConversionSymbols.CachedCompound02 = new Compound(ConversionSymbols.AllowExponentStyle, Compound.nil)) : ConversionSymbols.CachedCompound02), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
    }
}
