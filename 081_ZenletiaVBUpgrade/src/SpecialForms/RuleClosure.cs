/*
 * Implements five rewrite rules over s-expression syntax trees as one closure class, where
 * closureid picks the rule that apply runs. Each rule binds its single argument in a fresh frame
 * and matches it against nested head patterns through chains of Match, Check and Bind methods.
 * Each of those methods returns either a frame of bindings or the empty stream. On success the
 * rule builds a replacement expression by looking up operators in the environment and applying
 * them. Alternatives and continuations are passed as GenericPromise and GenericInternalFunction
 * objects whose integer labels call routes back into this class. Rule 1 defines S and ArrayType in
 * its environment before creating the rule 2 closures that capture it, and rule 3 defines a rule 4
 * closure under MapAppActivate before applying it.
 */
namespace Zenletia.VBUpgrade.SpecialForms {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Each instance captures an environment through the ClosureAtom base and runs the rule
    /// selected by closureid when applied; instances with ids 2 and 4 are built inside this class
    /// from the environment current at that point, so they see variables defined there.
    /// </summary>
    [System.Serializable()]
    public class RuleClosure : ClosureAtom {
        
        /// <summary>
        /// Rule 3 argument binder: accepts exactly one argument and binds it to Expression in a new
        /// frame. Zero arguments or two or more give the empty stream, which makes apply fall back
        /// to its handling of exp. For args (a) the result is the frame {Expression: a}.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for rule 3; the environment already contains the frame built by
        /// BindSingleArgument.
        /// </summary>
        public Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.EvaluateBodyWithFrame(env, globals);
        }
        
        /// <summary>
        /// Rule 3 body. Suppose Expression has the AmpParamList head with at least one argument and
        /// the TestNotMatched guard passes. Then the first argument is bound to Title, the rest to
        /// Wait, and RunDefinitionsAndApply produces the rewrite. Otherwise the whole expression is
        /// bound to Expr and passed to LogWasNotUpgraded together with AppActivateName.
        /// </summary>
        public Flowable EvaluateBodyWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable R = null;
            Frame StarCont0 = PairFrame.nil;
            // getHead takes only the first frame of the match stream; any further alternative
            // matches in R are not used.
            if (((R = this.MatchExpression(xCtted, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(R.getHead())));
                return this.RunDefinitionsAndApply(env, globals);
            }
            else {
                // AddBindingToFrame returns the frame from addBinding, so this report branch is
                // taken whenever the pattern or its guard fails.
                if (((R = this.AddBindingToFrame(xCtted, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(R.getHead())));
                    return env.lookupVariable(SymbolCatalog.LogWasNotUpgraded).apply(((Sexp)(CachedLists.AppActivateName)).crossCons(env.lookupVariable(SymbolCatalog.Expr).crossCons(((Flowable)(Compound.nil)))), null, globals);
                }
                else {
                    // Reached only if AddBindingToFrame yields the empty stream; the rule then
                    // produces nil.
                    R = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        
        /// <summary>
        /// Binds the entire unmatched expression to Expr so the not-upgraded report can quote it;
        /// it never returns the empty stream.
        /// </summary>
        public Flowable AddBindingToFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Expr, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Defines MapAppActivate as a rule 4 closure over the current environment and forces that
        /// definition before anything looks the name up. It then computes an 'or' through
        /// continuations 18 and 17: the EmptySegmentQuery result for Wait, or else whether
        /// SegmentFirst of Wait equals AmpDefaultValue(). When that is FALSE, a parameter-removed
        /// message is logged first. In both cases MapAppActivate is applied to Title.
        /// </summary>
        public Flowable RunDefinitionsAndApply(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.MapAppActivate, ((Flowable)(new RuleClosure(4, env, globals)))))).forceAllSolutions();
            // Trace: if EmptySegmentQuery gives FALSE, continuation 18 evaluates the EqualQuery
            // and continuation 17 returns it unchanged, so a FALSE equality makes getHead FALSE
            // and selects ForceSolutionsAndRetry; a non-FALSE EmptySegmentQuery result
            // short-circuits to the else branch.
            if ((env.lookupVariable(SymbolCatalog.EmptySegmentQuery).apply(env.lookupVariable(SymbolCatalog.Wait).crossCons(((Flowable)(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 18, new object[] {
                            env,
                            globals})).getHead() == Globals.FALSE)) {
                // Wait has a first element and EqualQuery found it different from
                // AmpDefaultValue().
                return this.ForceSolutionsAndRetry(env, globals);
            }
            else {
                // Same call as in ForceSolutionsAndRetry, without the log entry.
                return env.lookupVariable(SymbolCatalog.MapAppActivate).apply(env.lookupVariable(SymbolCatalog.Title).crossCons(((Flowable)(Compound.nil))), null, globals);
            }
        }
        
        /// <summary>
        /// Continuation 18, the second half of an 'or'. A non-FALSE first result is returned as is.
        /// FALSE makes it evaluate whether SegmentFirst(Wait) equals AmpDefaultValue() and pass
        /// that through continuation 17. A symbolic value cannot be decided at this point and
        /// raises UnknownErrorException.
        /// </summary>
        public Flowable ReduceIfConstant(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Wait).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.AmpDefaultValue).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).flatmap(new GenericInternalFunction(this, 17, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Continuation 17 ends the 'or' chain: it rejects symbolic values and otherwise returns
        /// the constant unchanged, FALSE included, so the caller's getHead sees the final truth
        /// value.
        /// </summary>
        public Flowable ReduceIfFalseConstant(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Logs through LogEwi with LogmFunctionParameterRemoved, AppActivateName and WaitName. The
        /// log call is forced so its side effect happens before the rewrite. The method then
        /// returns the same MapAppActivate(Title) call as the other branch.
        /// </summary>
        public Flowable ForceSolutionsAndRetry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            env.lookupVariable(SymbolCatalog.LogEwi).apply(env.lookupVariable(SymbolCatalog.LogmFunctionParameterRemoved).crossCons(((Sexp)(CachedLists.AppActivateName)).crossCons(((Sexp)(CachedLists.WaitName)).crossCons(((Flowable)(Compound.nil))))), null, globals).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.MapAppActivate).apply(env.lookupVariable(SymbolCatalog.Title).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Rule 4 argument binder: exactly one argument, bound to Arg; any other count yields the
        /// empty stream.
        /// </summary>
        public Flowable BindPredicateFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Arg, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rule 4 body. It first defines ValueTypeSymbol as AmpInteger() when IsVbNumericTypeQuery
        /// accepts the type that the GetTypeSymbol lookup on SymbolTableVar returns for Arg, and as
        /// AmpString() otherwise. The definition is forced because the branches below look it up.
        /// It then builds a VbAppActivate call whose single argument depends on GenerateCsharp and
        /// on that type.
        /// </summary>
        public Flowable DefineAndEvaluate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.ValueTypeSymbol, env.lookupVariable(SymbolCatalog.IsVbNumericTypeQuery).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Arg).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.AmpString).apply(((Compound)(Compound.nil)), null, globals) : env.lookupVariable(SymbolCatalog.AmpInteger).apply(((Compound)(Compound.nil)), null, globals)))).forceAllSolutions();
            Flowable xRes;
            // When GenerateCsharp is not FALSE, the argument is Arg passed through ForceType with
            // ValueTypeSymbol, with no further type checks.
            if ((env.lookupVariable(SymbolCatalog.GenerateCsharp).getHead() != Globals.FALSE)) {
                // The one-element name list is built on first use and kept in a CachedLists slot,
                // so later calls reuse the same Compound.
                xRes = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot115 ?? (CachedLists.CompoundSlot115 = new Compound(((Sexp)(CachedLists.VbAppActivate)), ((Compound)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ValueTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.Arg).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            else {
                // Otherwise ForceType is still used when ValueTypeSymbol equals AmpString() or the
                // type of Arg equals AmpInteger(), an 'or' computed by continuations 16 and 15. In
                // any other case Arg goes through ArrowRes and is wrapped in a CIntName call.
                // Example: a numeric type gives ValueTypeSymbol AmpInteger(); if the type of Arg
                // is not AmpInteger(), both tests are FALSE and the CIntName branch is taken.
                xRes = env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot115 ?? (CachedLists.CompoundSlot115 = new Compound(((Sexp)(CachedLists.VbAppActivate)), ((Compound)(Compound.nil))))), null, globals).crossCons(((env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValueTypeSymbol).crossCons(((Flowable)(Compound.nil)))), null, globals).flatmap(new GenericInternalFunction(this, 16, new object[] {
                                        env,
                                        globals})).getHead() != Globals.FALSE) ? env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ValueTypeSymbol).crossCons(env.lookupVariable(SymbolCatalog.Arg).crossCons(((Flowable)(Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot114 ?? (CachedLists.CompoundSlot114 = new Compound(((Sexp)(CachedLists.CIntName)), ((Compound)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Arg).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals)).crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            return xRes;
        }
        
        /// <summary>
        /// Continuation 16. When ValueTypeSymbol was not AmpString(), it evaluates whether
        /// AmpInteger() equals the type that the GetTypeSymbol lookup reports for Arg and finishes
        /// through continuation 15. A non-FALSE input short-circuits the test.
        /// </summary>
        public Flowable ReduceNegatedConstant(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.AmpInteger).apply(((Compound)(Compound.nil)), null, globals).crossCons(MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(SymbolCatalog.Arg).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).flatmap(new GenericInternalFunction(this, 15, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Continuation 15: rejects symbolic values and otherwise returns the constant as is, so
        /// the second test's result decides the condition.
        /// </summary>
        public Flowable ReduceNegatedFalse(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Rule 3 pattern entry: only an expression accepted by the AmpParamList functor check
        /// continues, with its argument list; any other expression gives the empty stream.
        /// </summary>
        public Flowable MatchExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpParamList)))) != null)) {
                return this.MatchArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument. The first is bound to Title, the binding is filtered by
        /// ApplyMatchResult, and each surviving frame goes with the remaining arguments to
        /// continuation 14, which binds them as the Wait segment. An empty list fails. Example:
        /// (AmpParamList t w1 w2) gives Title t and Wait the segment (w1 w2).
        /// </summary>
        public Flowable MatchArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                return this.ApplyMatchResult(this.BindMatchedExpression(((Compound)(exp)).car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 14, new object[] {
                                ((Compound)(exp)).cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of continuation 14; the remaining list is bound whole, so Wait may be an empty
        /// segment.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.BindSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Wraps the whole remaining list, including an empty one, in a SegmentAtom under Wait;
        /// this step never returns the empty stream.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Wait, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Guards a candidate frame by running TestNotMatched in the environment extended with that
        /// frame. An empty input stays empty. A single FALSE rejects the frame and a single other
        /// value keeps it. A result with several values is mapped by continuation 13, which yields
        /// the frame once for each non-FALSE value.
        /// </summary>
        public Flowable ApplyMatchResult(Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable R;
            if ((matchresult == KStream.theEmptyStream)) {
                return KStream.theEmptyStream;
            }
            R = null;
            if (((R = this.TestNotMatched(env.adjoin(((Frame)(matchresult))), globals)) == KStream.theEmptyStream)) {
                R = KStream.theEmptyStream;
            }
            else {
                // The single-value case is decided directly, without building a continuation.
                if ((R.isSingletonStream() == true)) {
                    if ((R != Globals.FALSE)) {
                        R = matchresult;
                    }
                    else {
                        R = KStream.theEmptyStream;
                    }
                }
                else {
                    R = R.flatmap(new GenericInternalFunction(this, 13, new object[] {
                                    matchresult}));
                }
            }
            return R;
        }
        
        /// <summary>
        /// Guard for rule 3: returns FALSE when CurrentMigrationToNetCoreQuery() gives a non-FALSE
        /// head and TRUE otherwise, so the rule 3 pattern matches only while that query is FALSE.
        /// </summary>
        public Flowable TestNotMatched(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable result;
            if ((env.lookupVariable(SymbolCatalog.CurrentMigrationToNetCoreQuery).apply(((Compound)(Compound.nil)), null, globals).getHead() != Globals.FALSE)) {
                Flowable retor = Globals.FALSE;
                result = retor;
            }
            else {
                result = Globals.TRUE;
            }
            return result;
        }
        
        /// <summary>
        /// Binds the first AmpParamList argument to Title; it never fails.
        /// </summary>
        public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Title, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Rule 1 argument binder: exactly one argument, bound to Expression; any other count
        /// yields the empty stream.
        /// </summary>
        public Flowable BindFirstFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for rule 1 after its argument is bound.
        /// </summary>
        public Flowable EvaluateNext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.EvaluateNextWithFrame(env, globals);
        }
        
        /// <summary>
        /// Rule 1 body. Expression may be an AmpParamList form, or an AmpCall form whose second
        /// argument is an AmpParamList form. In either case Params holds that parameter list and
        /// DefineMatchers builds the result. Otherwise the rule yields nil.
        /// </summary>
        public Flowable EvaluateNextWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable R = null;
            Frame StarCont0 = PairFrame.nil;
            if (((R = this.MatchLeadingPattern(xCtted, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(R.getHead())));
                return this.DefineMatchers(env, globals);
            }
            else {
                R = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Defines S as an ArrayKeyword type over ObjectKeyword() and ArrayType as nil, then runs
        /// an 'or' of the AmpEquals head tests on CurrentStatement and CurrentExpression. When
        /// either passes, EvaluateSecondaryPattern may narrow both values from LeftSideType. The
        /// definitions must come first: the rule 2 closure created below reads ArrayType, and
        /// NewKeyword reads S, from this environment.
        /// </summary>
        public Flowable DefineMatchers(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.S, env.lookupVariable(SymbolCatalog.ArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ObjectKeyword).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.ArrayType, ((Flowable)(Compound.nil))))).forceAllSolutions();
            (((this.TestAnyMatch(env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {
                            env,
                            globals})).getHead() == Globals.FALSE)) ? ((Flowable)(Globals.TRUE)) : this.EvaluateSecondaryPattern(env, globals)).forceAllSolutions();
            // Forced for its side effect; the LogDifferentBehaviorEwi entry with ArrayName is
            // written whether or not the types were narrowed.
            env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply((CachedLists.CompoundSlot116 ?? (CachedLists.CompoundSlot116 = new Compound(((Sexp)(CachedLists.ArrayName)), ((Compound)(Compound.nil))))), null, globals).forceAllSolutions();
            // MapSegment applies a new rule 2 closure to every element of Params, and crossAppend
            // with nil makes the mapped elements the arguments of CurlyKeyword. Example: Params (a
            // b) yields NewKeyword(S, CurlyKeyword(r(a), r(b))) where r is the rule 2 closure.
            return env.lookupVariable(SymbolCatalog.NewKeyword).apply(env.lookupVariable(SymbolCatalog.S).crossCons(env.lookupVariable(SymbolCatalog.CurlyKeyword).apply(env.lookupVariable(SymbolCatalog.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(((Flowable)(Compound.nil)))), null, globals).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Rule 2 argument binder: exactly one argument, bound to X; any other count yields the
        /// empty stream.
        /// </summary>
        public Flowable BindLeadingFrame(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.X, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for rule 2, applied once per initializer element.
        /// </summary>
        public Flowable EvaluateSequence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.EvaluateSequenceWithFrame(env, globals);
        }
        
        /// <summary>
        /// Rule 2 body. An AmpDefaultValue form with no arguments becomes NothingKeyword().
        /// Anything else is bound to ElseKeyword and converted. It is cast with ForceType to
        /// ArrayType when both NullQuery of ArrayType and EqualQuery of ArrayType with AmpObject()
        /// give FALSE. Otherwise it goes through ArrowRes.
        /// </summary>
        public Flowable EvaluateSequenceWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.X).getHead();
            Flowable R = null;
            Frame StarCont0 = PairFrame.nil;
            // A match here needs the exact form with no arguments; (AmpDefaultValue x) falls to
            // the next branch.
            if (((R = this.MatchSequenceHead(xCtted, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(R.getHead())));
                return env.lookupVariable(SymbolCatalog.NothingKeyword).apply(((Compound)(Compound.nil)), null, globals);
            }
            else {
                // BindSequenceFrame returns the frame from addBinding, so this is the catch-all
                // branch for every other element.
                if (((R = this.BindSequenceFrame(xCtted, PairFrame.nil, env, globals)) != KStream.theEmptyStream)) {
                    env = env.adjoin(((Frame)(R.getHead())));
                    // The condition is computed by continuations 12 and 11: NullQuery first, then
                    // the AmpObject() comparison only when NullQuery gave FALSE.
                    return env.lookupVariable(SymbolCatalog.NullQuery).apply(env.lookupVariable(SymbolCatalog.ArrayType).crossCons(((Flowable)(Compound.nil))), null, globals).flatmap(new GenericInternalFunction(this, 12, new object[] {
                                    env,
                                    globals})).getHead() == Globals.FALSE ? env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.ArrayType).crossCons(env.lookupVariable(SymbolCatalog.X).crossCons(((Flowable)(Compound.nil)))), null, globals) : env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.X).crossCons(((Flowable)(Compound.nil))), null, globals);
                }
                else {
                    // Raised with MatchCaseName only if neither binding produced a frame.
                    throw new OutOfTheLanguageException(((Flowable)(CachedLists.MatchCaseName)));
                }
            }
        }
        
        /// <summary>
        /// Continuation 12. When NullQuery of ArrayType gave FALSE, it asks whether ArrayType
        /// equals AmpObject() and finishes through continuation 11. A non-FALSE NullQuery result is
        /// returned unchanged.
        /// </summary>
        public Flowable ReduceSequenceFalse(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.EqualQuery).apply(env.lookupVariable(SymbolCatalog.ArrayType).crossCons(env.lookupVariable(SymbolCatalog.AmpObject).apply(((Compound)(Compound.nil)), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).flatmap(new GenericInternalFunction(this, 11, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Continuation 11: symbolic values raise UnknownErrorException and constants pass through
        /// as the final truth value.
        /// </summary>
        public Flowable ReduceSequenceConstant(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Catch-all binding of the element to ElseKeyword; it never fails.
        /// </summary>
        public Flowable BindSequenceFrame(Sexp expr, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.ElseKeyword, ((Flowable)(expr))));
            return cframe;
        }
        
        /// <summary>
        /// Accepts only an expression passing the AmpDefaultValue functor check, and only when it
        /// has no arguments.
        /// </summary>
        public Flowable MatchSequenceHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpDefaultValue)))) != null)) {
                return this.CheckSequenceEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds with the unchanged frame only when no arguments remain.
        /// </summary>
        public Flowable CheckSequenceEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns TRUE when CurrentStatement has the AmpEquals head and FALSE otherwise. The R
        /// segment bound by the match is discarded; only success matters.
        /// </summary>
        public Flowable TestAnyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.CurrentStatement).getHead();
            Flowable R = null;
            Frame StarCont2 = PairFrame.nil;
            if (((R = this.MatchAnyHead(xCtted, StarCont2, env, globals)) != KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                R = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Any argument list is accepted after the AmpEquals head, so the head alone decides.
        /// </summary>
        public Flowable MatchAnyHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpEquals)))) != null)) {
                return this.MatchAnyArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the whole argument list to the segment binder.
        /// </summary>
        public Flowable MatchAnyArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.BindAnySegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds all arguments as a segment under R; it never fails.
        /// </summary>
        public Flowable BindAnySegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Continuation 10. If CurrentStatement did not match, it falls back to the same AmpEquals
        /// test on CurrentExpression through continuation 9. A TRUE from the first test
        /// short-circuits.
        /// </summary>
        public Flowable ReduceAllFalse(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return this.EvaluateAllCheck(env, globals).flatmap(new GenericInternalFunction(this, 9, new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Same test as TestAnyMatch, applied to CurrentExpression.
        /// </summary>
        public Flowable EvaluateAllCheck(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.CurrentExpression).getHead();
            Flowable R = null;
            Frame StarCont2 = PairFrame.nil;
            if (((R = this.MatchAllHead(xCtted, StarCont2, env, globals)) != KStream.theEmptyStream)) {
                return Globals.TRUE;
            }
            else {
                R = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// AmpEquals head check for CurrentExpression; any argument list is accepted.
        /// </summary>
        public Flowable MatchAllHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpEquals)))) != null)) {
                return this.MatchAllArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the whole argument list to the segment binder.
        /// </summary>
        public Flowable MatchAllArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.BindAllSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds all arguments as a segment under R; it never fails.
        /// </summary>
        public Flowable BindAllSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.R, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Continuation 9: symbolic values raise, constants pass through as the final result of the
        /// 'or'.
        /// </summary>
        public Flowable ReduceAllConstant(Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (arg.symbolicP()) {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == Globals.FALSE)) {
                return Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// When LeftSideType is an AmpArray form with at least one argument, its first argument is
        /// bound to T and the rest to Idx, and EvaluateTertiaryPattern may update the array types.
        /// Otherwise nothing changes and nil is returned. Example: LeftSideType (AmpArray t i)
        /// binds T to t and Idx to the segment (i).
        /// </summary>
        public Flowable EvaluateSecondaryPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.LeftSideType).getHead();
            Flowable R = null;
            Frame StarCont3 = PairFrame.nil;
            if (((R = this.MatchPatternSeed(xCtted, StarCont3, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(R.getHead())));
                return this.EvaluateTertiaryPattern(env, globals);
            }
            else {
                R = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Leaves S and ArrayType as they are when T is a no-argument AmpUnresolvedType,
        /// AmpAmbiguousScalar, AmpVariant or AmpVoidArg form. Any other T is used as the element
        /// type by UpdateArrayType.
        /// </summary>
        public Flowable EvaluateTertiaryPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.T).getHead();
            Flowable R = null;
            Frame StarCont0 = PairFrame.nil;
            if (((R = this.MatchPatternRest(xCtted, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                return Compound.nil;
            }
            else {
                R = PairFrame.nil;
                env = env.adjoin(((Frame)(R.getHead())));
                return this.UpdateArrayType(env, globals);
            }
        }
        
        /// <summary>
        /// Assigns with setVariable to the names DefineMatchers defined, rather than defining new
        /// ones. ArrayType becomes T and S becomes an ArrayKeyword type over ArrowRes(T). The first
        /// assignment is forced before the second is returned, so both have taken effect once the
        /// caller forces the result.
        /// </summary>
        public Flowable UpdateArrayType(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            env.setVariable(SymbolCatalog.ArrayType, env.lookupVariable(SymbolCatalog.T)).forceAllSolutions();
            return env.setVariable(SymbolCatalog.S, env.lookupVariable(SymbolCatalog.ArrayKeyword).apply(env.lookupVariable(SymbolCatalog.DimensionsKeyword).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.T).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals));
        }
        
        /// <summary>
        /// Tries the four no-argument heads as alternatives. AmpUnresolvedType is tested at once;
        /// promise 8 lazily chains AmpAmbiguousScalar, then AmpVariant through promise 7 and
        /// AmpVoidArg through promise 6. interleave merges whichever succeed into one stream of
        /// frames.
        /// </summary>
        public Flowable MatchPatternRest(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame StarCont0 = cframe;
            Flowable StarCont1 = null;
            StarCont1 = this.MatchPatternHead(exp, cframe, env, globals);
            return StarCont1.interleave(new GenericPromise(this, 8, new object[] {
                            exp,
                            StarCont0,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Target of promise 6: the AmpVoidArg alternative.
        /// </summary>
        public Flowable MatchPatternAlt(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchPatternFirst(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Reached from promise 7: the AmpVariant alternative.
        /// </summary>
        public Flowable MatchPatternAltOne(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchPatternVariant(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Reached from promise 8: the AmpAmbiguousScalar alternative.
        /// </summary>
        public Flowable MatchPatternSecond(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchPatternTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts an AmpVoidArg form and requires its argument list to be empty.
        /// </summary>
        public Flowable MatchPatternFirst(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpVoidArg)))) != null)) {
                return this.MatchPatternEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when no arguments remain; for example (AmpVoidArg x) fails here.
        /// </summary>
        public Flowable MatchPatternEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpVariant form and requires its argument list to be empty.
        /// </summary>
        public Flowable MatchPatternVariant(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpVariant)))) != null)) {
                return this.CheckPatternEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when no arguments remain.
        /// </summary>
        public Flowable CheckPatternEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpAmbiguousScalar form and requires its argument list to be empty.
        /// </summary>
        public Flowable MatchPatternTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpAmbiguousScalar)))) != null)) {
                return this.CheckPatternTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when no arguments remain.
        /// </summary>
        public Flowable CheckPatternTail(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpUnresolvedType form and requires its argument list to be empty.
        /// </summary>
        public Flowable MatchPatternHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpUnresolvedType)))) != null)) {
                return this.CheckPatternHead(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when no arguments remain.
        /// </summary>
        public Flowable CheckPatternHead(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpArray form and passes its arguments to MatchPatternBody.
        /// </summary>
        public Flowable MatchPatternSeed(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpArray)))) != null)) {
                return this.MatchPatternBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Needs at least one argument. The first is bound to T and the remaining list, possibly
        /// empty, to Idx. A bare (AmpArray) fails.
        /// </summary>
        public Flowable MatchPatternBody(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.T, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            return this.BindPatternSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the rest as a segment under Idx; it never fails.
        /// </summary>
        public Flowable BindPatternSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Idx, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Two alternatives for rule 1. The first is a direct AmpParamList form. The second,
        /// reached through promise 5, is an AmpCall form carrying an AmpParamList as its second
        /// argument. Both bind Params, and their frames are interleaved.
        /// </summary>
        public Flowable MatchLeadingPattern(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame StarCont0 = cframe;
            Flowable StarCont1 = null;
            StarCont1 = this.MatchTrailingStart(exp, cframe, env, globals);
            return StarCont1.interleave(new GenericPromise(this, 5, new object[] {
                            exp,
                            StarCont0,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Target of promise 5.
        /// </summary>
        public Flowable MatchLeadingPatternOne(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchLeadingPatternTwo(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts an AmpCall head and checks its arguments in MatchLeadingPatternRest.
        /// </summary>
        public Flowable MatchLeadingPatternTwo(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpCall)))) != null)) {
                return this.MatchLeadingPatternRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Skips the first AmpCall argument without binding it, requires a second one that
        /// MatchTrailingHead accepts, then hands the arguments after it to continuation 4. Fewer
        /// than two arguments fail. Example: (AmpCall f (AmpParamList a b) z) binds Params to (a b)
        /// and accepts z as trailing.
        /// </summary>
        public Flowable MatchLeadingPatternRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                return this.MatchTrailingHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of continuation 4: starts the loop over the trailing elements, with the whole
        /// list as iseg.
        /// </summary>
        public Flowable MatchTrailingPattern(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchTrailingPatternLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Walks the trailing elements, applying IdentityFrame to each. A single-frame result
        /// continues the loop with its head. A result with several frames continues each one
        /// through continuation 3. An empty result ends in CheckTrailingEnd, which fails because
        /// elements remain. Because IdentityFrame returns the frame it gets, the trailing elements
        /// add no bindings.
        /// </summary>
        public Flowable MatchTrailingPatternLoop(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable StarCont1 = null;
            Frame StarCont0 = cframe;
            for (
            ; (exp != Compound.nil); 
            ) {
                if (((StarCont1 = this.IdentityFrame(exp.car, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if ((StarCont1.isSingletonStream() == false)) {
                        return StarCont1.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                    else {
                        StarCont0 = ((Frame)(StarCont1.getHead()));
                    }
                }
                else {
                    return this.CheckTrailingEnd(exp, cframe, env, globals);
                }
            }
            return this.CheckTrailingEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches any element and returns the frame it was given, adding no binding.
        /// </summary>
        public Flowable IdentityFrame(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the frame only at the end of the list.
        /// </summary>
        public Flowable CheckTrailingEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts the AmpParamList form inside an AmpCall and binds its arguments.
        /// </summary>
        public Flowable MatchTrailingHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpParamList)))) != null)) {
                return this.MatchTrailingArguments(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the whole argument list to the Params binder.
        /// </summary>
        public Flowable MatchTrailingArguments(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.BindTrailingSegment(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the argument list, possibly empty, as a segment under Params; it never fails.
        /// </summary>
        public Flowable BindTrailingSegment(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Direct alternative: the expression itself is an AmpParamList form.
        /// </summary>
        public Flowable MatchTrailingStart(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpParamList)))) != null)) {
                return this.MatchTrailingRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards the whole argument list to the Params binder.
        /// </summary>
        public Flowable MatchTrailingRest(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.BindTrailingRest(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds the argument list, possibly empty, as a segment under Params; it never fails.
        /// </summary>
        public Flowable BindTrailingRest(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
        }
        
        /// <summary>
        /// Rule 0 argument binder: exactly one argument, bound to Expression; any other count
        /// yields the empty stream.
        /// </summary>
        public Flowable BindFirstExpression(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Expression, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry point for rule 0 after its argument is bound.
        /// </summary>
        public Flowable EvaluateDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.EvaluateDefinitionsWithFrame(env, globals);
        }
        
        /// <summary>
        /// Rule 0 body. It accepts an AmpParamList form with exactly one argument, or an AmpCall
        /// form whose second argument is such a form, and binds that single argument to Str. A
        /// non-matching expression yields nil. Example: (AmpParamList s) becomes
        /// FuncallKeyword(IdKeyword(VbAsc), ValInArrayKeyword(ForceType(AmpString(), s), Value0)).
        /// </summary>
        public Flowable EvaluateDefinitionsWithFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Sexp xCtted = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable R = null;
            Frame StarCont0 = PairFrame.nil;
            if (((R = this.MatchDefinitionHead(xCtted, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                env = env.adjoin(((Frame)(R.getHead())));
                return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.IdKeyword).apply((CachedLists.CompoundSlot117 ?? (CachedLists.CompoundSlot117 = new Compound(((Sexp)(CachedLists.VbAsc)), ((Compound)(Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ValInArrayKeyword).apply(env.lookupVariable(SymbolCatalog.ForceType).apply(env.lookupVariable(SymbolCatalog.AmpString).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Str).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Sexp)(CachedLists.Value0)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals);
            }
            else {
                R = PairFrame.nil;
                return Compound.nil;
            }
        }
        
        /// <summary>
        /// Interleaves the direct AmpParamList form with the AmpCall form reached through promise
        /// 2.
        /// </summary>
        public Flowable MatchDefinitionHead(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Frame StarCont0 = cframe;
            Flowable StarCont1 = null;
            StarCont1 = this.MatchDefinitionsStart(exp, cframe, env, globals);
            return StarCont1.interleave(new GenericPromise(this, 2, new object[] {
                            exp,
                            StarCont0,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Target of promise 2.
        /// </summary>
        public Flowable MatchDefinitionTail(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchDefinitionBody(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Accepts an AmpCall head and checks its arguments in CheckDefinitionBody.
        /// </summary>
        public Flowable MatchDefinitionBody(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpCall)))) != null)) {
                return this.CheckDefinitionBody(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Skips the first AmpCall argument, requires the second to pass MatchDefinitionArg, and
        /// sends everything after it to continuation 1, which accepts any trailing elements. Fewer
        /// than two arguments fail.
        /// </summary>
        public Flowable CheckDefinitionBody(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                exp = exp.cdr;
            }
            else {
                return KStream.theEmptyStream;
            }
            if ((exp != Compound.nil)) {
                return this.MatchDefinitionArg(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[] {
                                exp.cdr,
                                env,
                                globals}));
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Target of continuation 1: starts the trailing loop with the whole list as iseg.
        /// </summary>
        public Flowable MatchDefinitionsLoop(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return this.MatchDefinitionsLoopBody(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same walk as MatchTrailingPatternLoop, using IdentityFrameStep and continuation 0 for
        /// results with several frames. Every trailing element is accepted and none adds a binding.
        /// </summary>
        public Flowable MatchDefinitionsLoopBody(Compound exp, Compound iseg, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            Flowable StarCont1 = null;
            Frame StarCont0 = cframe;
            for (
            ; (exp != Compound.nil); 
            ) {
                if (((StarCont1 = this.IdentityFrameStep(exp.car, StarCont0, env, globals)) != KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if ((StarCont1.isSingletonStream() == false)) {
                        return StarCont1.flatmap(new GenericInternalFunction(this, 0, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                    }
                    else {
                        StarCont0 = ((Frame)(StarCont1.getHead()));
                    }
                }
                else {
                    return this.CheckDefinitionsEnd(exp, cframe, env, globals);
                }
            }
            return this.CheckDefinitionsEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Matches any element and returns the frame it was given.
        /// </summary>
        public Flowable IdentityFrameStep(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Succeeds with the frame only at the end of the list.
        /// </summary>
        public Flowable CheckDefinitionsEnd(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts an AmpParamList form nested in an AmpCall.
        /// </summary>
        public Flowable MatchDefinitionArg(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpParamList)))) != null)) {
                return this.BindDefinitionArg(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike the rule 1 Params binders, this requires exactly one argument, bound to Str;
        /// (AmpParamList) and (AmpParamList a b) both fail.
        /// </summary>
        public Flowable BindDefinitionArg(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Direct alternative for rule 0: the expression itself is an AmpParamList form.
        /// </summary>
        public Flowable MatchDefinitionsStart(Sexp exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpParamList)))) != null)) {
                return this.BindDefinitionsStart(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires exactly one argument and binds it to Str; any other count fails the match.
        /// </summary>
        public Flowable BindDefinitionsStart(Compound exp, Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Str, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation dispatcher: the GenericInternalFunction and GenericPromise objects created
        /// in this class carry a label and a state array and are turned back into method calls
        /// here. Labels 0, 1, 3, 4 and 14 continue a match with the incoming frame in arg. Labels 2
        /// and 5 to 8 are promised alternatives that take the expression and frame from state.
        /// Labels 9 to 12 and 15 to 18 finish 'or' conditions on the truth value in arg. The state
        /// layout read for each label must match what its creating site stored.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retor = null;
            Flowable R = null;
            if ((label != 0)) {
                if ((label != 1)) {
                    if ((label != 2)) {
                        if ((label != 3)) {
                            if ((label != 4)) {
                                if ((label != 5)) {
                                    if ((label != 6)) {
                                        if ((label != 7)) {
                                            if ((label != 8)) {
                                                if ((label != 9)) {
                                                    if ((label != 10)) {
                                                        if ((label != 11)) {
                                                            if ((label != 12)) {
                                                                if ((label != 13)) {
                                                                    if ((label != 14)) {
                                                                        if ((label != 15)) {
                                                                            if ((label != 16)) {
                                                                                if ((label != 17)) {
                                                                                    if ((label != 18)) {
                                                                                    }
                                                                                    else {
                                                                                        retor = this.ReduceIfConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                                                    }
                                                                                }
                                                                                else {
                                                                                    retor = this.ReduceIfFalseConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                                                }
                                                                            }
                                                                            else {
                                                                                retor = this.ReduceNegatedConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                                            }
                                                                        }
                                                                        else {
                                                                            retor = this.ReduceNegatedFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                                        }
                                                                    }
                                                                    else {
                                                                        retor = this.MatchSegment(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                                                                    }
                                                                }
                                                                else {
                                                                    // Label 13 from ApplyMatchResult: keeps the
                                                                    // candidate frame stored in state[0] for a non-FALSE
                                                                    // guard value and drops it otherwise.
                                                                    if ((arg != Globals.FALSE)) {
                                                                        retor = ((Flowable)(state[0]));
                                                                    }
                                                                    else {
                                                                        return KStream.theEmptyStream;
                                                                    }
                                                                }
                                                            }
                                                            else {
                                                                retor = this.ReduceSequenceFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                            }
                                                        }
                                                        else {
                                                            retor = this.ReduceSequenceConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                        }
                                                    }
                                                    else {
                                                        retor = this.ReduceAllFalse(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                    }
                                                }
                                                else {
                                                    retor = this.ReduceAllConstant(arg, ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((Globals)(state[1])));
                                                }
                                            }
                                            else {
                                                // Label 8 tries AmpAmbiguousScalar and interleaves
                                                // promise 7. Promise 7 in turn interleaves promise
                                                // 6, so the alternatives for T are produced lazily
                                                // one after another.
                                                retor = this.MatchPatternSecond(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 7, new object[] {
                                                                ((Sexp)(state[0])),
                                                                ((Frame)(state[1])),
                                                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                                                ((Globals)(state[3]))}));
                                            }
                                        }
                                        else {
                                            retor = this.MatchPatternAltOne(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3]))).interleave(new GenericPromise(this, 6, new object[] {
                                                                ((Sexp)(state[0])),
                                                                ((Frame)(state[1])),
                                                                ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])),
                                                                ((Globals)(state[3]))}));
                                        }
                                    }
                                    else {
                                        retor = this.MatchPatternAlt(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                                    }
                                }
                                else {
                                    retor = this.MatchLeadingPatternOne(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                                }
                            }
                            else {
                                retor = this.MatchTrailingPattern(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                            }
                        }
                        else {
                            retor = this.MatchTrailingPatternLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                        }
                    }
                    else {
                        retor = this.MatchDefinitionTail(((Sexp)(state[0])), ((Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
                    }
                }
                else {
                    retor = this.MatchDefinitionsLoop(((Compound)(state[0])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Globals)(state[2])));
                }
            }
            else {
                retor = this.MatchDefinitionsLoopBody(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Globals)(state[3])));
            }
            // A label outside 0 to 18 passes every test without a match and leaves retor null.
            return retor;
        }
        
        /// <summary>
        /// Selects which of the five rules apply runs; getcopy carries it into the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The environment goes to the ClosureAtom base, where apply reads it as env; apply
        /// receives globals as its own argument.
        /// </summary>
        public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Runs the rule for closureid. The rule's binder checks that args holds exactly one
        /// element and binds it, and the rule body runs in the captured environment extended with
        /// that frame. When the binder fails, the result depends on exp: the empty stream for
        /// CallXOperator, exp itself for any other SymbolAtom, and an OutOfTheLanguageException
        /// otherwise.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retor = null;
            Flowable R = null;
            if ((closureid == 0)) {
                R = this.BindFirstExpression(args, env, globals);
                if ((R != KStream.theEmptyStream)) {
                    retor = this.EvaluateDefinitions(env.adjoin(((Frame)(R.getHead()))), globals);
                }
            }
            else {
                if ((closureid == 1)) {
                    R = this.BindFirstFrame(args, env, globals);
                    if ((R != KStream.theEmptyStream)) {
                        retor = this.EvaluateNext(env.adjoin(((Frame)(R.getHead()))), globals);
                    }
                }
                else {
                    if ((closureid == 2)) {
                        R = this.BindLeadingFrame(args, env, globals);
                        if ((R != KStream.theEmptyStream)) {
                            retor = this.EvaluateSequence(env.adjoin(((Frame)(R.getHead()))), globals);
                        }
                    }
                    else {
                        if ((closureid == 3)) {
                            R = this.BindSingleArgument(args, env, globals);
                            if ((R != KStream.theEmptyStream)) {
                                retor = this.EvaluateBody(env.adjoin(((Frame)(R.getHead()))), globals);
                            }
                        }
                        else {
                            if ((closureid == 4)) {
                                R = this.BindPredicateFrame(args, env, globals);
                                if ((R != KStream.theEmptyStream)) {
                                    retor = this.DefineAndEvaluate(env.adjoin(((Frame)(R.getHead()))), globals);
                                }
                            }
                        }
                    }
                }
            }
            // Example: applying a rule 2 closure to two arguments leaves R empty; with exp a
            // SymbolAtom other than CallXOperator, that symbol is returned unchanged.
            if ((R == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    retor = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        retor = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retor;
        }
        
        /// <summary>
        /// Rebinds the same rule to a new environment; globals is passed as null since the
        /// constructor does not store it.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new RuleClosure(closureid, env, null);
        }
    }
}
