/*
 * Pattern-matching helpers for ConditionalAtom that test s-expression lists against fixed shapes.
 * Each one returns KStream.theEmptyStream for no match, or a Frame of bindings, which is handed
 * back directly as the Flowable. Prefix matchers walk a list element by element and bind the
 * leftover tail to Restname. Functor matchers go through WfeHelper.wfeFunctorCheckExpression and
 * then require exactly one argument. Several matchers pass their frame to an Apply…MatchResult
 * step that adjoins it to the environment, calls a predicate looked up there, and keeps, drops or
 * flatmaps the frame by the result. The evaluate methods read bound names such as Type, Expr and
 * TargetType back out of the environment to build their results.
 */
namespace Zenletia.VBUpgrade.Closures20 {
    using System;
    
    
    public partial class ConditionalAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Succeeds only when the list begins with three elements equalp to VbNameTable.CharLowerC,
        /// CharLowerU and CharLowerR, in that order. For a five-element list whose first three
        /// match, exp ends up at the last two elements, and that tail becomes the Restname segment.
        /// A list shorter than three elements, or any mismatch, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeKeywordsPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The nil test comes first, so exp.car is never read on an exhausted list; the same
            // test-then-advance step repeats for each expected element.
            bool __condition_005Fresult_005F1 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbNameTable.CharLowerC))))));
            if (!(__condition_005Fresult_005F1)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            __condition_005Fresult_005F1 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbNameTable.CharLowerU))))));
            if (!(__condition_005Fresult_005F1)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            __condition_005Fresult_005F1 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbNameTable.CharLowerR))))));
            if (!(__condition_005Fresult_005F1)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp now points at the tail after the three matched elements, and the same reference
            // is passed as both exp and iseg.
            return this.BindSegmentRemainder(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the tail in a SegmentAtom ending at Compound.nil, so Restname covers everything
        /// from exp to the end of the list. That segment is empty when the matched elements were
        /// the whole list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Restname, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            // The frame itself is returned as the Flowable; callers treat any result other than
            // the empty stream as a one-frame match.
            return cframe;
        }
        
        /// <summary>
        /// Only StringAtom inputs are matched. The string is turned into a list of characters by
        /// toCharList, and a string starting with CharLowerI, CharLowerC and CharLowerO yields a
        /// frame binding Restname to the remaining characters. Any other Sexp, lists included,
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAsCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)) {
                return this.MatchKeywordsAndBindRest(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same step-by-step prefix test as MatchThreeKeywordsPrefix, but for CharLowerI,
        /// CharLowerC and CharLowerO. Each step fails on an empty list or on an element that is not
        /// equalp to the expected one.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchKeywordsAndBindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F2 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbNameTable.CharLowerI))))));
            if (!(__condition_005Fresult_005F2)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            __condition_005Fresult_005F2 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbNameTable.CharLowerC))))));
            if (!(__condition_005Fresult_005F2)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            __condition_005Fresult_005F2 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || (!(exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(VbNameTable.CharLowerO))))));
            if (!(__condition_005Fresult_005F2)) {
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly the three matched elements have been consumed at this point.
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same binding as BindSegmentRemainder: Restname gets a SegmentAtom over exp up to
        /// Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Restname, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }
        
        /// <summary>
        /// wfeFunctorCheckExpression yields null when exp is not a form headed by
        /// UpgradeSymbols.KeywordId. Otherwise its result is treated as a Compound whose cdr holds
        /// the arguments, which MatchSingleOperand then checks.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The assignment replaces exp with the checked form, so the cast below depends on the
            // helper returning a Compound whenever it returns non-null.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.KeywordId)) != null)) {
                return this.MatchSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument. For arguments (a), a is bound to IdName and the resulting
        /// frame goes through the Equal guard in ApplyMatchResult. For (a b) or (), the result is
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The condition is true for a failing shape, which is why the branch below negates it.
            bool __condition_005Fresult_005F3 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if (!(__condition_005Fresult_005F3)) {
                return this.ApplyMatchResult(this.BindOperand(exp.car, cframe, env, globals), env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters a candidate match through a guard. The empty-stream check must come before the
        /// cast to Frame, because only a real frame can be adjoined to env. An empty guard result
        /// rejects the match. A singleton result that is the Globals.FALSE object also rejects it,
        /// while any other singleton keeps matchresult unchanged. A result with several values is
        /// flatmapped through a GenericInternalFunction on this atom that carries matchresult
        /// along.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F4 = !(((object)(matchresult)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(__condition_005Fresult_005F4)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp_variable_005Ffor_005Foperand_005F1 = null;
            // Adjoining the candidate frame is what lets EvaluateGuardSequence look up the IdName
            // just bound by BindOperand.
            __tmp_variable_005Ffor_005Foperand_005F1 = this.EvaluateGuardSequence(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            __condition_005Fresult_005F4 = !(((object)(__tmp_variable_005Ffor_005Foperand_005F1)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(__condition_005Fresult_005F4)) {
                __tmp_variable_005Ffor_005Foperand_005F1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                __condition_005Fresult_005F4 = !(__tmp_variable_005Ffor_005Foperand_005F1.isSingletonStream());
                if (!(__condition_005Fresult_005F4)) {
                    // The comparison is by reference against Globals.FALSE, so only that exact
                    // object counts as false.
                    __condition_005Fresult_005F4 = (((object)(__tmp_variable_005Ffor_005Foperand_005F1)) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
                    if (!(__condition_005Fresult_005F4)) {
                        __tmp_variable_005Ffor_005Foperand_005F1 = matchresult;
                    }
                    else {
                        __tmp_variable_005Ffor_005Foperand_005F1 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    // For a multi-valued guard result, each value is passed to a
                    // GenericInternalFunction on this atom whose argument array holds matchresult,
                    // and the flatmapped stream is returned as it is.
                    __tmp_variable_005Ffor_005Foperand_005F1 = __tmp_variable_005Ffor_005Foperand_005F1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
                                    matchresult}));
                }
            }
            return __tmp_variable_005Ffor_005Foperand_005F1;
        }
        
        /// <summary>
        /// Looks up the function bound to UpgradeSymbols.Equal and applies it to the two-element
        /// list (value of IdName, value of ResourcesNameFinal), built with crossCons onto
        /// Compound.nil. Both names must be resolvable in env; IdName is found through the adjoined
        /// match frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateGuardSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.Equal).apply(env.lookupVariable(UpgradeSymbols.IdName).crossCons(env.lookupVariable(UpgradeSymbols.ResourcesNameFinal).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds IdName to the single operand and never fails, so on this path the only failure
        /// points are the shape check and the guard.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.IdName, exp));
            return cframe;
        }
        
        /// <summary>
        /// Reads the head of the value bound to Type and tests it with MatchExecutingForm. When it
        /// is an AmpType form with one argument, the match frame is adjoined and GetCompleteName is
        /// invoked through MUtils.the_sexecuting on the value of SymbolTableStar, with the Type
        /// value as its argument. Otherwise the Type value is returned unchanged. Type must already
        /// be bound in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunExecutingBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tryBranch = env.lookupVariable(UpgradeSymbols.Type).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tryFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match result for use in the success
            // branch.
            if (!(((object)(tryResult = this.MatchExecutingForm(tryBranch, tryFrame, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))) {
                // The cast depends on the head of a returned frame being a Frame.
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tryResult.getHead())));
                // The argument list holds the whole Type value, not just the head that was
                // matched.
                return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.GetCompleteName, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else {
                // In the fallback, env is extended from PairFrame.nil before the unchanged Type
                // value is returned.
                tryResult = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tryResult.getHead())));
                return env.lookupVariable(UpgradeSymbols.Type);
            }
        }
        
        /// <summary>
        /// Same shape as MatchFunctorExpression, but for forms headed by UpgradeSymbols.AmpType,
        /// with the sole argument bound to X by BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExecutingForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpType)) != null)) {
                return this.BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to X. Arguments (t) give X = t, while () or (t
        /// u) give the empty stream. No guard step follows.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F5 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if (!(__condition_005Fresult_005F5)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.X, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts from an empty PairFrame rather than a caller's frame. The first element must pass
        /// AMHelper.isType against VbPrimitiveType and is bound to TargetType. The second is bound
        /// to Type and must pass the IsRefTo check in ApplyTypedMatchResult. For (p e r1 r2), p
        /// becomes TargetType, e becomes Type, and (r1 r2) is passed on with env and globals to a
        /// GenericInternalFunction on this atom for each surviving frame. Fewer than two elements,
        /// a failed isType test or a failed check gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTypedPairPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tryframe_0098 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool __condition_005Fresult_005F6 = !(((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if (__condition_005Fresult_005F6) {
                // exp.car is read only after the nil check above has passed.
                __condition_005Fresult_005F6 = (!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbPrimitiveType, exp.car, env, globals)));
                if (!(__condition_005Fresult_005F6)) {
                    tryframe_0098 = tryframe_0098.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.TargetType, exp.car));
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                // Advancing here makes the second test look at the element after the type.
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            __condition_005Fresult_005F6 = !(((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if (__condition_005Fresult_005F6) {
                // The binding frame already holds TargetType, so every frame that survives the
                // check carries both TargetType and Type into the continuation.
                return this.ApplyTypedMatchResult(this.BindTypedOperand(exp.car, tryframe_0098, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                    exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts exactly one argument and binds it to Expr; an empty or longer argument list
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleTypedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F7 = (((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) || !(((object)(exp.cdr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
            if (!(__condition_005Fresult_005F7)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filtering as ApplyMatchResult, but the predicate is EvaluateTypeCheck, and
        /// multi-valued results are flatmapped through a different GenericInternalFunction on this
        /// atom, again carrying matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyTypedMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F8 = !(((object)(matchresult)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(__condition_005Fresult_005F8)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp_variable_005Ffor_005Foperand_005F2 = null;
            // The candidate frame is adjoined so that Type, bound by BindTypedOperand, is visible
            // to the check.
            __tmp_variable_005Ffor_005Foperand_005F2 = this.EvaluateTypeCheck(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            __condition_005Fresult_005F8 = !(((object)(__tmp_variable_005Ffor_005Foperand_005F2)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(__condition_005Fresult_005F8)) {
                __tmp_variable_005Ffor_005Foperand_005F2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                __condition_005Fresult_005F8 = !(__tmp_variable_005Ffor_005Foperand_005F2.isSingletonStream());
                if (!(__condition_005Fresult_005F8)) {
                    // Only the exact Globals.FALSE object rejects a singleton; any other value
                    // keeps the frame.
                    __condition_005Fresult_005F8 = (((object)(__tmp_variable_005Ffor_005Foperand_005F2)) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
                    if (!(__condition_005Fresult_005F8)) {
                        __tmp_variable_005Ffor_005Foperand_005F2 = matchresult;
                    }
                    else {
                        __tmp_variable_005Ffor_005Foperand_005F2 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    __tmp_variable_005Ffor_005Foperand_005F2 = __tmp_variable_005Ffor_005Foperand_005F2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] {
                                    matchresult}));
                }
            }
            return __tmp_variable_005Ffor_005Foperand_005F2;
        }
        
        /// <summary>
        /// Applies the function bound to IsRefTo to (value of Type,
        /// VbNameTable.VbrunMousePointerConstantsName). The second argument is a fixed name from
        /// VbNameTable, not an environment lookup.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTypeCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.IsRefTo).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((VbNameTable.VbrunMousePointerConstantsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Binds Type to the element that follows the type, and always succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTypedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Type, exp));
            return cframe;
        }
        
        /// <summary>
        /// Forwards directly to EvaluateHeadSequence with the same arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequenceEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return this.EvaluateHeadSequence(env, globals);
        }
        
        /// <summary>
        /// Builds a typed result from Expr. It first applies the function bound to GetLiteralValue
        /// to Expr and takes the head of the result. If that head is Compound.nil, the result is
        /// built from a Helpers call converted to TargetType. Otherwise the head is bound to
        /// LiteralValue, and ForceType is applied to (TargetType, LiteralValue). Expr, TargetType
        /// and the function names used must all be bound in env.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes only the first value produced by the GetLiteralValue call.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tryBranch = env.lookupVariable(UpgradeSymbols.GetLiteralValue).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tryResult = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tryFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // CheckEmptyRemainder is tried first; its frame carries no bindings, so the first
            // branch reads only names already in env.
            bool tryCondition = (((object)(tryResult = this.CheckEmptyRemainder(tryBranch, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(tryCondition)) {
                env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tryResult.getHead())));
                // From the inside out: ToRes(Expr) is the third argument to the ScFunCall executed
                // on the Helpers value, after ReflectionHelperName and
                // GetCursorValueForcedToIntegerName. That call's result and AmpInteger() are the
                // two arguments of AmpPretranslatedExp. Its result is the second argument of
                // ForceType, after TargetType.
                return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.AmpPretranslatedExp).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply((VbNameTable.ReflectionHelperName).crossCons((VbNameTable.GetCursorValueForcedToIntegerName).crossCons(env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.Expr).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(UpgradeSymbols.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            else {
                // For a literal that is not nil, BindOutputRest binds the head to LiteralValue for
                // the ForceType call below.
                tryCondition = (((object)(tryResult = this.BindOutputRest(tryBranch, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
                if (!(tryCondition)) {
                    env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(tryResult.getHead())));
                    return env.lookupVariable(UpgradeSymbols.ForceType).apply(env.lookupVariable(UpgradeSymbols.TargetType).crossCons(env.lookupVariable(UpgradeSymbols.LiteralValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
                else {
                    // Reached only when both attempts return the empty stream; the exception
                    // carries VbNameTable.MatchCaseFlag.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbNameTable.MatchCaseFlag);
                }
            }
        }
        
        /// <summary>
        /// Binds any Sexp to LiteralValue, so it matches every input.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOutputRest(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.LiteralValue, expr));
            return cframe;
        }
        
        /// <summary>
        /// Matches only when expr is the Compound.nil object itself, compared by reference. It adds
        /// no bindings and returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F9 = (((object)(expr)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if (__condition_005Fresult_005F9) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Walks a list one element at a time, starting from an empty PairFrame. The first element
        /// goes through AddBinding into the frame, and ApplyFirstMatchResult filters that frame.
        /// Each surviving frame is flatmapped into a GenericInternalFunction on this atom together
        /// with the rest of the list, env and globals. An empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpressionSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tryframe_0067 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool __condition_005Fresult_005F10 = !(((object)(exp)) == ((object)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            if (__condition_005Fresult_005F10) {
                return this.ApplyFirstMatchResult(this.AddBinding(exp.car, tryframe_0067, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                    exp.cdr, env, globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Matches a list of length exactly 2, skipping the first element and binding the second to
        /// Expr. For (f a), Expr = a, while (f) or (f a b) give the empty stream. The length test
        /// alone decides the shape; the first element is not checked.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoElementForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.Length() == 2)) {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(UpgradeSymbols.Expr, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filter as ApplyMatchResult, with EvaluateNameCheck as the predicate. An empty
        /// predicate result, or a singleton that is Globals.FALSE, rejects the match; any other
        /// singleton returns matchresult; several results are flatmapped through a
        /// GenericInternalFunction carrying matchresult.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyFirstMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool __condition_005Fresult_005F11 = !(((object)(matchresult)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(__condition_005Fresult_005F11)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable __tmp_variable_005Ffor_005Foperand_005F3 = null;
            // The check reads Type, so it passes only if Type is bound either in env or in the
            // frame produced by AddBinding.
            __tmp_variable_005Ffor_005Foperand_005F3 = this.EvaluateNameCheck(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
            __condition_005Fresult_005F11 = !(((object)(__tmp_variable_005Ffor_005Foperand_005F3)) == ((object)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)));
            if (!(__condition_005Fresult_005F11)) {
                __tmp_variable_005Ffor_005Foperand_005F3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else {
                __condition_005Fresult_005F11 = !(__tmp_variable_005Ffor_005Foperand_005F3.isSingletonStream());
                if (!(__condition_005Fresult_005F11)) {
                    __condition_005Fresult_005F11 = (((object)(__tmp_variable_005Ffor_005Foperand_005F3)) == ((object)(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)));
                    if (!(__condition_005Fresult_005F11)) {
                        __tmp_variable_005Ffor_005Foperand_005F3 = matchresult;
                    }
                    else {
                        __tmp_variable_005Ffor_005Foperand_005F3 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else {
                    __tmp_variable_005Ffor_005Foperand_005F3 = __tmp_variable_005Ffor_005Foperand_005F3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                    matchresult}));
                }
            }
            return __tmp_variable_005Ffor_005Foperand_005F3;
        }
        
        /// <summary>
        /// Makes the same IsRefTo call as EvaluateTypeCheck, testing the Type value against
        /// VbNameTable.VbrunMousePointerConstantsName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNameCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(UpgradeSymbols.IsRefTo).apply(env.lookupVariable(UpgradeSymbols.Type).crossCons((VbNameTable.VbrunMousePointerConstantsName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
    }
}
