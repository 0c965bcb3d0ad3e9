/*
 * Implements four special-form closures, chosen by closureid. Each one matches its argument list
 * against a fixed pattern, binds the matched parts into a Frame, and runs a body in the closure's
 * environment extended by that frame. Pattern helpers return either a Frame or
 * KStream.theEmptyStream, so the empty stream means "no match" everywhere in this class. The call
 * method is the single continuation dispatcher: every GenericInternalFunction or GenericPromise
 * carries a label and a state array, and call resumes the matching method with the captured
 * values. Closure 0 has the longest chain: it resolves a dotted name through the symbol table into
 * a complete name, then looks for maps at this level and at ancestor levels, passing data through
 * environment variables that each step defines for the next.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    /// <summary>
    /// One class serves all four closures; closureid picks the matcher and body in apply, and
    /// getcopy rebuilds the same kind of closure over another environment.
    /// </summary>
    [Serializable()]
    public class SpecialFormClosure3 : ClosureAtom {
        /// <summary>
        /// Matcher for closure 3. An empty argument list fails at once. Otherwise the first
        /// argument goes through MatchFunctorCdr, and label 8 checks the remaining arguments
        /// against each frame that match yields. Example: arguments ((TypeSymbol ControlArrayName
        /// T) E) yield InnerType = T and EventName = E.
        /// </summary>
        public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals) {
            Frame nargs = PairFrame.nil;
            {
                if ((exp != Compound.nil)) {
                    {
                        return this.MatchFunctorCdr(exp.car, nargs, env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {
                                        exp.cdr,
                                        env,
                                        globals}));
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Accepts exactly one remaining operand and adds it as EventName to the frame from the
        /// first argument. A nil list, or two or more operands, gives the empty stream, so the
        /// whole closure-3 match fails.
        /// </summary>
        public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if ((exp != Compound.nil
                            && (exp.cdr == Compound.nil))) {
                    {
                        cframe = cframe.addBinding(new Binding(Symbols.EventName, exp.car));
                        return cframe;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Succeeds only if the expression passes wfeFunctorCheckExpression for Symbols.TypeSymbol;
        /// the operands after the functor then go to BindKeywordClause.
        /// </summary>
        public Flowable MatchFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)) {
                return this.BindKeywordClause(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly two operands, the first equalp to UpgradeSymbols.ControlArrayName, and
        /// binds the second as InnerType. Any other length, or a different first operand, is no
        /// match.
        /// </summary>
        public Flowable BindKeywordClause(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                bool tryRuleFlag = true;
                if ((tryRuleFlag && exp.Length() == 2)) {
                    if (!(exp.car.equalp(UpgradeSymbols.ControlArrayName))) {
                        return KStream.theEmptyStream;
                    }
                    else {
                        exp = exp.cdr;
                        cframe = cframe.addBinding(new Binding(Symbols.InnerType, exp.car));
                        exp = exp.cdr;
                        return cframe;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Body of closure 3: calls the function held in EventIsFromUser with the two-element list
        /// (InnerType EventName) and returns its stream unchanged. Both values are read from the
        /// environment extended by the match frame.
        /// </summary>
        public Flowable InvokeWithArgs(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.EventIsFromUser).apply(env.lookupVariable(Symbols.InnerType).crossCons(env.lookupVariable(Symbols.EventName).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Matcher for closure 2: exactly two arguments, bound in order as ComponentType and
        /// EventName. For example, (C E) gives ComponentType = C and EventName = E, while one or
        /// three arguments yield the empty stream.
        /// </summary>
        public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals) {
            Frame bindings = PairFrame.nil;
            {
                bool tryRuleFlag = true;
                if ((tryRuleFlag && exp.Length() == 2)) {
                    bindings = bindings.addBinding(new Binding(Symbols.ComponentType, exp.car));
                    exp = exp.cdr;
                    bindings = bindings.addBinding(new Binding(Symbols.EventName, exp.car));
                    exp = exp.cdr;
                    return bindings;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Body of closure 2, returning TRUE only when three tests all pass: IsFromUser accepts
        /// ComponentType, the resolved TypeDefinition is a MultipleHashtable, and its Get for
        /// EventName is not null. The first test that fails returns FALSE.
        /// </summary>
        public Flowable EvaluateNegatedTest(Environment env, Globals globals) {
            // TypeDefinition is the GetType entry of SymbolTable applied to ComponentType. It must
            // be defined here, before TestSolvable and the Get lookup below read it, and the
            // stream is forced so the definition is complete before those tests run.
            env.defineVariable(Symbols.TypeDefinition, MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.ComponentType).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            if ((env.lookupVariable(Symbols.IsFromUser).apply(env.lookupVariable(Symbols.ComponentType).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                if ((this.TestSolvable(env, globals).getHead() != Globals.FALSE)) {
                    // IsNull being true for the Get result means the event has no entry, which
                    // gives FALSE; any non-null entry gives TRUE.
                    if ((env.lookupVariable(Symbols.IsNull).apply(MUtils.the_sexecuting(Symbols.Get, env.lookupVariable(Symbols.TypeDefinition)).apply(env.lookupVariable(Symbols.EventName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)) {
                        return Globals.FALSE;
                    }
                    else {
                        return Globals.TRUE;
                    }
                }
                else {
                    return Globals.FALSE;
                }
            }
            else {
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Turns the RequireType match on the head of TypeDefinition into TRUE or FALSE; the frame
        /// that match produces is not used further.
        /// </summary>
        public Flowable TestSolvable(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(Symbols.TypeDefinition).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            {
                if (((solutions = this.RequireType(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                    return Globals.TRUE;
                }
                else {
                    solutions = cframe;
                    return Globals.FALSE;
                }
            }
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when AMHelper.isType classes expr as
        /// Symbols.MultipleHashtable.
        /// </summary>
        public Flowable RequireType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (!AMHelper.isType(Symbols.MultipleHashtable, expr, env, globals)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matcher for closure 1: requires exactly one argument but binds nothing, returning an
        /// empty frame. Zero arguments, or two or more, fail.
        /// </summary>
        public Flowable ExpectEmptyFrame(Compound exp, Environment env, Globals globals) {
            Frame bindings = PairFrame.nil;
            {
                if ((exp != Compound.nil
                            && (exp.cdr == Compound.nil))) {
                    {
                        return bindings;
                    }
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Body of closure 1: whatever single argument matched, the result is Globals.FALSE.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals) {
            return Globals.FALSE;
        }
        /// <summary>
        /// Matcher for closure 0. The first argument becomes FirstCompleteName, and exactly one
        /// more argument must follow, which MatchFunctorArgs then matches. Example: (N (DotSymbol x
        /// i)) gives FirstCompleteName = N, X = x and Id = i, while (N) or (N a b) fail.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame bindings = PairFrame.nil;
            bool tryRuleFlag = true;
            if ((tryRuleFlag && exp != Compound.nil)) {
                bindings = bindings.addBinding(new Binding(Symbols.FirstCompleteName, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if (tryRuleFlag) {
                if ((exp != Compound.nil
                            && (exp.cdr == Compound.nil))) {
                    return this.MatchFunctorArgs(exp.car, bindings, env, globals);
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
            return bindings;
        }
        /// <summary>
        /// The second argument must pass the functor check for Symbols.DotSymbol; its operands go
        /// to BindTwoArguments, which extends the frame already holding FirstCompleteName.
        /// </summary>
        public Flowable MatchFunctorArgs(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.DotSymbol)) != null)) {
                return this.BindTwoArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Takes exactly two operands, bound as X and then Id; any other length fails.
        /// </summary>
        public Flowable BindTwoArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if ((exp.Length() == 2)) {
                    cframe = cframe.addBinding(new Binding(Symbols.X, exp.car));
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.Id, exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Body of closure 0, first stage: defines, in dependency order, the variables that later
        /// stages read. HasMap records whether a map exists for FirstCompleteName, and SubExp is
        /// derived from Id. Type is X's type from the symbol table, and CompleteName is the symbol
        /// table's complete name for that Type.
        /// </summary>
        public Flowable EvaluateDefinitions(Environment env, Globals globals) {
            // The IsNull test is inverted: a null GetMapAllSources result makes HasMap FALSE, and
            // any other result makes it TRUE.
            env.defineVariable(Symbols.HasMap, (env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetMapAllSources).apply(env.lookupVariable(Symbols.FirstCompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)).forceAllSolutions();
            env.defineVariable(Symbols.SubExp, env.lookupVariable(Symbols.GetSubexpName).apply(env.lookupVariable(Symbols.Id).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            // Type must be defined before CompleteName, because the next line computes
            // CompleteName from it.
            env.defineVariable(Symbols.Type, MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.X).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            env.defineVariable(Symbols.CompleteName, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            ((((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.CompleteName).crossCons(UpgradeSymbols.CodeMinus1.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE)) ? (Globals.TRUE) : (env.setVariable(Symbols.CompleteName, UpgradeSymbols.UnresolvedMarker)))).forceAllSolutions();
            return this.ContinueConditional(env, globals);
        }
        /// <summary>
        /// Matches the head of Type against the three alternative forms tried by
        /// EvaluateInterleaved. On a match, the first frame is adjoined: if HasMap is FALSE,
        /// EvaluateAssignment recomputes the name, and if HasMap is set the result is TRUE. With no
        /// match, the result is the HasMap value itself.
        /// </summary>
        public Flowable ContinueConditional(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(Symbols.Type).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if (((solutions = this.EvaluateInterleaved(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                if ((env.lookupVariable(Symbols.HasMap).getHead() == Globals.FALSE)) {
                    return this.EvaluateAssignment(env, globals);
                }
                else {
                    return Globals.TRUE;
                }
            }
            else {
                // Adjoins an empty frame; HasMap still comes from the environment where
                // EvaluateDefinitions defined it.
                solutions = PairFrame.nil;
                env = env.adjoin(((Frame)(solutions.getHead())));
                return env.lookupVariable(Symbols.HasMap);
            }
        }
        /// <summary>
        /// Chooses a type-name prefix, rebuilds CompleteName as prefix + DotString + SubExp, and
        /// then tests whether a map exists for it. The prefix is VbUserControlName when Type equals
        /// the TypeSymbol form of UserControlName. Otherwise it is VbFormName or
        /// GetUsercontrolName(Type) when the form test below holds, and EvaluateConsequent's result
        /// when it does not.
        /// </summary>
        public Flowable EvaluateAssignment(Environment env, Globals globals) {
            {
                // CompoundSlot52 is built once, as the one-element list (UserControlName), and
                // reused on every later call.
                if ((UpgradeSymbols.CompoundSlot52 == null)) {
                    UpgradeSymbols.CompoundSlot52 = new Compound(UpgradeSymbols.UserControlName, Compound.nil);
                }
                Flowable typeName = null;
                if ((env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.TypeSymbol).apply(UpgradeSymbols.CompoundSlot52, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                    typeName = UpgradeSymbols.VbUserControlName;
                }
                else {
                    // isFormPme starts as FALSE and stays FALSE unless CompleteName extends
                    // VbFormName according to the symbol table's TypeExtends.
                    Flowable isFormPme = Globals.FALSE;
                    if ((MUtils.the_sexecuting(Symbols.TypeExtends, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.CompleteName).crossCons(UpgradeSymbols.VbFormName.crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                        // notDesignMode negates IsDesignMode. Label 4 (ReduceWithFallback) keeps a
                        // non-FALSE value and otherwise falls back to TranslatingPropsFromForm, so
                        // the test holds when not in design mode or when TranslatingPropsFromForm
                        // is set.
                        Flowable notDesignMode = (env.lookupVariable(Symbols.IsDesignMode).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
                        if ((notDesignMode.flatmap(new GenericInternalFunction(this, 4, new object[] {
                                        env,
                                        globals})).getHead() != Globals.FALSE)) {
                            // FormPme is applied to Name only when MigratingEvent is FALSE; if
                            // MigratingEvent is set, isFormPme becomes FALSE without the call.
                            Flowable notMigrating = (env.lookupVariable(Symbols.MigratingEvent).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
                            isFormPme = (notMigrating.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(Symbols.FormPme).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil), null, globals));
                        }
                    }
                    if ((isFormPme.getHead() == Globals.FALSE)) {
                        typeName = this.EvaluateConsequent(env, globals);
                    }
                    else {
                        // In the form case, a Type that IsAUsercontrol rejects gets the prefix
                        // VbFormName; otherwise the user control's own name from
                        // GetUsercontrolName is the prefix.
                        if ((env.lookupVariable(Symbols.IsAUsercontrol).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE)) {
                            typeName = UpgradeSymbols.VbFormName;
                        }
                        else {
                            typeName = env.lookupVariable(Symbols.GetUsercontrolName).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals);
                        }
                    }
                }
                // CompleteName already exists from EvaluateDefinitions, so setVariable updates it.
                // Example: with prefix P and SubExp S, CompleteName becomes StringAppend(P,
                // DotString, S).
                env.setVariable(Symbols.CompleteName, env.lookupVariable(Symbols.StringAppend).apply(typeName.crossCons(UpgradeSymbols.DotString.crossCons(env.lookupVariable(Symbols.SubExp).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
                // HasMapAtThisLevel is TRUE when GetMapAllSources finds anything for the new
                // CompleteName, and FALSE when it returns null.
                env.defineVariable(Symbols.HasMapAtThisLevel, ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetMapAllSources).apply(env.lookupVariable(Symbols.CompleteName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE))).forceAllSolutions();
                // NewCompleteName is GetLeftSide of CompleteName. ReduceCondition compares it with
                // CompleteName, and EvaluateWhenTrue uses it to find ancestors.
                env.defineVariable(Symbols.NewCompleteName, env.lookupVariable(Symbols.GetLeftSide).apply(env.lookupVariable(Symbols.CompleteName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
                // Label 6 (ReduceCondition) returns HasMapAtThisLevel when it is non-FALSE and
                // otherwise goes on to the ancestor search.
                return env.lookupVariable(Symbols.HasMapAtThisLevel).flatmap(new GenericInternalFunction(this, 6, new object[] {
                                env,
                                globals}));
            }
        }
        /// <summary>
        /// Continuation for label 6, acting as an or. A symbolic value cannot be decided and throws
        /// UnknownErrorException, and a non-FALSE value is returned as is. For FALSE, if
        /// NewCompleteName equals CompleteName the result is FALSE; otherwise EvaluateWhenTrue runs
        /// and label 5 passes its result on.
        /// </summary>
        public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == Globals.FALSE)) {
                {
                    return (env.lookupVariable(Symbols.Equal).apply(env.lookupVariable(Symbols.NewCompleteName).crossCons(env.lookupVariable(Symbols.CompleteName).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : this.EvaluateWhenTrue(env, globals)).flatmap(new GenericInternalFunction(this, 5, new object[] {
                                    env,
                                    globals}));
                }
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Looks up ancestors of NewCompleteName with GetAncestorAllSources; a nil head means there
        /// is none and gives FALSE. Otherwise the head is bound as Ancestor and ApplyBody continues
        /// in the extended environment.
        /// </summary>
        public Flowable EvaluateWhenTrue(Environment env, Globals globals) {
            Sexp expr = env.lookupVariable(Symbols.GetAncestorAllSources).apply(env.lookupVariable(Symbols.NewCompleteName).crossCons(Compound.nil), null, globals).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            // RequireNil succeeds only for Compound.nil, so a non-empty stream here means no
            // ancestor was found.
            if ((this.RequireNil(expr, cframe, env, globals) != KStream.theEmptyStream)) {
                return Globals.FALSE;
            }
            else {
                if (((solutions = this.BindExpression(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(solutions.getHead())));
                    return this.ApplyBody(env, globals);
                }
                else {
                    throw new OutOfTheLanguageException(UpgradeSymbols.MatchCaseMarker);
                }
            }
        }
        /// <summary>
        /// Gets the complete name of Ancestor from the symbol table. If that name is an RString, it
        /// is bound as AncestorName, and LookMapAtOtherLevels is called with AncestorName +
        /// DotString + SubExp and with SubExp. A complete name that is not a string gives FALSE.
        /// </summary>
        public Flowable ApplyBody(Environment env, Globals globals) {
            Sexp expr = MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Ancestor).crossCons(Compound.nil), null, globals).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if (((solutions = this.BindIfType(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                return env.lookupVariable(Symbols.LookMapAtOtherLevels).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.AncestorName).crossCons(UpgradeSymbols.DotString.crossCons(env.lookupVariable(Symbols.SubExp).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.SubExp).crossCons(Compound.nil)), null, globals);
            }
            else {
                solutions = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// Binds AncestorName only when AMHelper.isType accepts expr as Symbols.RString; otherwise
        /// there is no match.
        /// </summary>
        public Flowable BindIfType(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if (AMHelper.isType(Symbols.RString, expr, env, globals)) {
                cframe = cframe.addBinding(new Binding(Symbols.AncestorName, expr));
            }
            else {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Never fails: binds the whole expr as Ancestor.
        /// </summary>
        public Flowable BindExpression(Sexp expr, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Ancestor, expr));
            return cframe;
        }
        /// <summary>
        /// Succeeds with the frame unchanged only when expr is Compound.nil; any other value is no
        /// match.
        /// </summary>
        public Flowable RequireNil(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if ((expr != Compound.nil)) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Continuation for label 5: throws on a symbolic value and otherwise returns its argument,
        /// so FALSE and non-FALSE results of the ancestor branch both pass through.
        /// </summary>
        public Flowable ReduceFalseBranch(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == Globals.FALSE)) {
                {
                    return Globals.FALSE;
                }
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 4, the or inside EvaluateAssignment's form test. A non-FALSE
        /// value is kept; FALSE falls back to TranslatingPropsFromForm, whose value label 3 then
        /// checks.
        /// </summary>
        public Flowable ReduceWithFallback(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == Globals.FALSE)) {
                {
                    return env.lookupVariable(Symbols.TranslatingPropsFromForm).flatmap(new GenericInternalFunction(this, 3, new object[] {
                                    env,
                                    globals}));
                }
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Continuation for label 3: throws on a symbolic value and otherwise returns the argument
        /// unchanged.
        /// </summary>
        public Flowable ReduceToFalse(Sexp arg, Environment env, Globals globals) {
            if (arg.symbolicP()) {
                {
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
            }
            if ((arg == Globals.FALSE)) {
                {
                    return Globals.FALSE;
                }
            }
            else {
                return arg;
            }
        }
        /// <summary>
        /// Gives the fallback prefix when the form test fails. The symbol table's type for Type is
        /// matched against a ShiftMultipleHashtable form with one operand. On a match, that whole
        /// form is bound as TypeDefinition and EvaluateAlternative looks for a Path; with no match,
        /// the current CompleteName is the result.
        /// </summary>
        public Flowable EvaluateConsequent(Environment env, Globals globals) {
            Sexp expr = MUtils.the_sexecuting(Symbols.GetType, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.Type).crossCons(Compound.nil), null, globals).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if (((solutions = this.EvaluateTestClause(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                return this.EvaluateAlternative(env, globals);
            }
            else {
                solutions = PairFrame.nil;
                env = env.adjoin(((Frame)(solutions.getHead())));
                return env.lookupVariable(Symbols.CompleteName);
            }
        }
        /// <summary>
        /// Calls GetBag on the matched TypeDefinition with Name. If the head of the result is a Bag
        /// form with three operands, its middle operand (Path) is returned; otherwise CompleteName
        /// is returned.
        /// </summary>
        public Flowable EvaluateAlternative(Environment env, Globals globals) {
            Sexp expr = MUtils.the_sexecuting(Symbols.GetBag, env.lookupVariable(Symbols.TypeDefinition)).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil), null, globals).getHead();
            Flowable solutions = null;
            Frame cframe = PairFrame.nil;
            if (((solutions = this.MatchAlternativeForm(expr, cframe, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(solutions.getHead())));
                return env.lookupVariable(Symbols.Path);
            }
            else {
                solutions = PairFrame.nil;
                env = env.adjoin(((Frame)(solutions.getHead())));
                return env.lookupVariable(Symbols.CompleteName);
            }
        }
        /// <summary>
        /// Functor check for Symbols.Bag; the operands go to BindThreeOperands.
        /// </summary>
        public Flowable MatchAlternativeForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Bag)) != null)) {
                return this.BindThreeOperands(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Needs exactly three operands, of which only the middle one is bound, as Path; for
        /// example, (a p b) gives Path = p. The first and third are stepped over without binding.
        /// </summary>
        public Flowable BindThreeOperands(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp.Length() == 3)) {
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.Path, exp.car));
                exp = exp.cdr;
                exp = exp.cdr;
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Runs MatchTestForm, then, through label 2, adds the original exp as TypeDefinition to
        /// each resulting frame. The binding is therefore the whole matched form, not its operand.
        /// </summary>
        public Flowable EvaluateTestClause(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable retVal = null;
            retVal = this.MatchTestForm(exp, cframe, env, globals);
            return retVal.flatmap(new GenericInternalFunction(this, 2, new object[] {
                            exp,
                            env,
                            globals}));
        }
        public Flowable BindExpressionOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.TypeDefinition, exp));
            return cframe;
        }
        /// <summary>
        /// Functor check for Symbols.ShiftMultipleHashtable, followed by a check for exactly one
        /// operand in ExpectSingleCdr; that operand is not bound.
        /// </summary>
        public Flowable MatchTestForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ShiftMultipleHashtable)) != null)) {
                return this.ExpectSingleCdr(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for a one-element list, leaving the frame unchanged.
        /// </summary>
        public Flowable ExpectSingleCdr(Compound exp, Frame cframe, Environment env, Globals globals) {
            {
                if ((exp != Compound.nil
                            && (exp.cdr == Compound.nil))) {
                    return cframe;
                }
                else {
                    return KStream.theEmptyStream;
                }
            }
        }
        /// <summary>
        /// Tries three patterns on exp. MatchHeadForm runs now; through the label-1 promise,
        /// MatchClauseForm results are then interleaved with the label-0 promise for MatchBodyForm.
        /// Every alternative starts from the same input frame, which the promise captures as
        /// held_nargs_440, so bindings from one alternative do not reach another.
        /// </summary>
        public Flowable EvaluateInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame held_nargs_440 = cframe;
            Flowable retVal = null;
            retVal = this.MatchHeadForm(exp, cframe, env, globals);
            return retVal.interleave(new GenericPromise(this, 1, new object[] {
                            exp,
                            held_nargs_440,
                            env,
                            globals}));
        }
        /// <summary>
        /// Forwarder reached through label 0, the last alternative of EvaluateInterleaved.
        /// </summary>
        public Flowable EvaluateFormWrapper(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchBodyForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Forwarder reached through label 1, the second alternative of EvaluateInterleaved.
        /// </summary>
        public Flowable ForwardMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.MatchClauseForm(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches an IdSymbol form with exactly one operand, which is bound as Name.
        /// </summary>
        public Flowable MatchBodyForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdSymbol)) != null)) {
                return this.BindBodyOperand(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindBodyOperand(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil
                        && (exp.cdr == Compound.nil))) {
                {
                    cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
                    return cframe;
                }
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches a TypeDotSymbol form with any number of operands. All the operands are bound
        /// together as the segment R, and no Name is bound.
        /// </summary>
        public Flowable MatchClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeDotSymbol)) != null)) {
                return this.BindClauseSegment(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable BindClauseSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds R to a SegmentAtom that runs from exp to the end of the list; this never fails,
        /// even for an empty operand list.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.R, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Matches a TypeSymbol form that has at least one operand.
        /// </summary>
        public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeSymbol)) != null)) {
                return this.BindHeadAndRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first operand becomes Name, and the rest, possibly empty, becomes the segment R.
        /// Example: (TypeSymbol n a b) gives Name = n and R = segment (a b); (TypeSymbol) fails.
        /// </summary>
        public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(Symbols.R, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Continuation dispatcher for the promises and internal functions built in this class. The
        /// label picks the method, state holds the values captured when the object was made, and
        /// arg is the value or frame passed along. Labels 9 and 7 adjoin the frame in arg to the
        /// closure's own env field and keep the result in InternalFunction.addjoinresult before
        /// running the body.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retVal = null;
            switch (label) {
                case (9):
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retVal = this.InvokeWithArgs(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case (8):
                    retVal = this.BindFirstOperand(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case (7):
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    retVal = this.EvaluateDefinitions(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case (6):
                    retVal = this.ReduceCondition(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case (5):
                    retVal = this.ReduceFalseBranch(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case (4):
                    retVal = this.ReduceWithFallback(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case (3):
                    retVal = this.ReduceToFalse(arg, ((Environment)(state[0])), ((Globals)(state[1])));
                    break;
                case (2):
                    retVal = this.BindExpressionOperand(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case (1):
                    // Label 1 chains the second and third alternatives of EvaluateInterleaved:
                    // MatchClauseForm results interleaved with a label-0 promise for
                    // MatchBodyForm, both on the same captured frame.
                    retVal = this.ForwardMatch(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 0, new object[] {
                                        ((Sexp)(state[0])),
                                        ((Frame)(state[1])),
                                        ((Environment)(state[2])),
                                        ((Globals)(state[3]))}));
                    break;
                case (0):
                    retVal = this.EvaluateFormWrapper(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
            }
            return retVal;
        }
        /// <summary>
        /// Selects which behavior apply runs: closure 0, 1, 2 or 3. The constructor sets it.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Stores only cid and passes env to the base; the globals argument is not kept, so getcopy
        /// can pass null.
        /// </summary>
        public SpecialFormClosure3(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher for closureid over args. On a normal call, only the first frame is
        /// adjoined and the body runs once. When exp is Symbols.CallXOperator, closures 3 and 0 map
        /// every frame through label 9 or 7 so each match contributes results; closures 1 and 2
        /// always use the first frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retval = null;
            Flowable solutions = null;
            switch (closureid) {
                case (3):
                    solutions = this.EvaluateSequence(args, env, globals);
                    if ((solutions != KStream.theEmptyStream)) {
                        if ((exp != Symbols.CallXOperator)) {
                            retval = this.InvokeWithArgs(env.adjoin(((Frame)(solutions.getHead()))), globals);
                        }
                        else {
                            retval = solutions.flatmap(new GenericInternalFunction(this, 9, new object[] {
                                                globals}));
                        }
                    }
                    break;
                case (2):
                    solutions = this.BindTwoOperands(args, env, globals);
                    if ((solutions != KStream.theEmptyStream)) {
                        retval = this.EvaluateNegatedTest(env.adjoin(((Frame)(solutions.getHead()))), globals);
                    }
                    break;
                case (1):
                    solutions = this.ExpectEmptyFrame(args, env, globals);
                    if ((solutions != KStream.theEmptyStream)) {
                        retval = this.ReturnFalse(env.adjoin(((Frame)(solutions.getHead()))), globals);
                    }
                    break;
                case (0):
                    solutions = this.BindFirstArgument(args, env, globals);
                    if ((solutions != KStream.theEmptyStream)) {
                        if ((exp != Symbols.CallXOperator)) {
                            retval = this.EvaluateDefinitions(env.adjoin(((Frame)(solutions.getHead()))), globals);
                        }
                        else {
                            retval = solutions.flatmap(new GenericInternalFunction(this, 7, new object[] {
                                                globals}));
                        }
                    }
                    break;
            }
            // When nothing matched: under CallXOperator the result is no solutions; otherwise a
            // symbol exp is returned as the result, and any other exp raises
            // OutOfTheLanguageException carrying exp.
            if ((solutions == KStream.theEmptyStream)) {
                if ((exp == Symbols.CallXOperator)) {
                    retval = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        retval = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Makes a new closure of the same kind over the given environment, copying closureid.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new SpecialFormClosure3(closureid, env, null);
        }
    }
}
