/*
 * Implements four rewrite rules in one serializable closure, and closureid picks the rule that
 * apply runs. Rule 3 either returns bound code unchanged or sends it to ChangeFor, based on a
 * chain of tests. Rule 2 rebuilds a matched For form so its Id becomes a ForElem carrying a type.
 * Rule 1 forwards to RemoveDecl, and rule 0 returns the other operand of an EqualsMarker form.
 * Each rule binds its arguments into a frame, then runs its body in env adjoined with that frame;
 * deferred steps resume through call by integer label, so labels and state layouts must match
 * their creating sites.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq {
    
    
    /// <summary>
    /// Dispatches on closureid inside apply and on integer labels inside call. The env both of them
    /// use is the one given to the base ClosureAtom constructor. getcopy rebuilds the closure
    /// around another env with the same closureid.
    /// </summary>
    [System.SerializableAttribute()]
    public class VarInForClosure : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Accepts exactly three arguments, in the order code, variable name, type, and binds them
        /// to CodeSymbol, VarNameSymbol and TypeSymbol in a fresh frame built on PairFrame.nil. For
        /// example (C V T) gives Code=C, VarName=V, Type=T, while a two-element list fails. The
        /// order differs from BindRemoveDeclArgs, which takes the name first.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindVarInForArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* BOUNDVARS */
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame itself is returned as the candidate; apply reads getHead of it and
                // casts that to Frame before adjoining it to env.
                return frame;
            }
            else {
                // theEmptyStream is the failure signal that apply checks by reference, so a failed
                // bind must return this exact instance rather than an empty frame.
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Rewrites only when every link of an or-chain is FALSE. It first defines CodeWithoutFor
        /// as RemoveFor applied to (VarName Code) and forces all solutions, so the later
        /// VarUsedInCode test reads a settled value. The first link is FALSE unless StringCiEquals
        /// finds CurrentSubName equal to MainSubPrefixString; in that case it is whatever Asp
        /// returns. The links then run through call labels 6, 5, 4 and 3: VarUsedInCode on
        /// CodeWithoutFor, GosubToLocalFunction, the negation of IsLocalVariable, and OrEnd.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable VarInForBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbols.CodeWithoutForSymbol, env.lookupVariable(LispSymbols.RemoveForSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals)))))).forceAllSolutions();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            // Only the head of the StringCiEquals result is checked, by reference against
            // Globals.FALSE, so any other head takes the Asp branch, not only TRUE.
            if ((env.lookupVariable(LispSymbols.StringCiEqualsSymbol).apply(env.lookupVariable(LispSymbols.CurrentSubNameSymbol).crossCons(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.MainSubPrefixString)).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                temp = global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                // Asp is applied to the empty compound, so it gets no arguments, and its result
                // becomes the first operand of the or-chain.
                temp = env.lookupVariable(LispSymbols.AspSymbol).apply(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
            }
            /* BODIES */
            if ((((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(temp)).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(6)), new object[] {
                        env,
                        globals})).getHead() == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                // Reached when the head of the whole chain is FALSE. ChangeFor receives a
                // three-item list: the variable name, ResArrow applied to the one-item list
                // holding the type, and the code. The result of ChangeFor is returned in place of
                // the code.
                return env.lookupVariable(LispSymbols.ChangeForSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.ResArrowSymbol).apply(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
            }
            else {
                // Any non-FALSE head from the chain leaves the code exactly as it was bound, with
                // no rewrite.
                return env.lookupVariable(LispSymbols.CodeSymbol);
            }
        }
        
        /// <summary>
        /// Label 6 link of the or-chain. A symbolic operand cannot be decided, so it throws
        /// UnknownErrorException. A non-FALSE operand short-circuits and is returned as the chain's
        /// value. A FALSE operand makes it test VarUsedInCode on (VarName CodeWithoutFor), which
        /// reads the variable defined at the start of VarInForBody, and pass that result on to
        /// label 5.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrVarUsedInCode(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            if (arg.symbolicP()) {
                // Throwing here ends the whole rule 3 evaluation, because a condition that stays
                // symbolic cannot pick a branch.
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return env.lookupVariable(LispSymbols.VarUsedInCodeSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.CodeWithoutForSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(5)), new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Label 5 link, with the same symbolic check and short-circuit as label 6. On FALSE it
        /// takes the value bound to GosubToLocalFunctionSymbol as it stands, without applying it,
        /// and forwards that value to label 4.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrGosubToLocalFunction(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            if (arg.symbolicP()) {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return env.lookupVariable(LispSymbols.GosubToLocalFunctionSymbol).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(4)), new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Label 4 link. On FALSE it inverts IsLocalVariable: a FALSE head becomes TRUE and any
        /// other head becomes FALSE, and the inverted value goes on to label 3. So a variable found
        /// local keeps the chain FALSE, while one not found local ends the chain with TRUE.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrNotLocalVariable(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            if (arg.symbolicP()) {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)((((this.IsLocalVariable(env, globals).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) ? global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE))).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(3)), new object[] {
                            env,
                            globals}));
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Asks the module lookup about the variable and classifies the answer. GetModule runs
        /// against the object bound to SymbolTableSymbol with one argument, IdMarker applied to the
        /// variable name, and only the head of that result is kept. A fresh empty frame goes to
        /// MatchLocalDeclaration, which checks only the shape of that head.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsLocalVariable(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp converted = global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.GetModuleSymbol, env.lookupVariable(LispSymbols.SymbolTableSymbol)).apply(env.lookupVariable(LispSymbols.IdMarker).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame newframe = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // TRUE results when the match stream is not the KStream.theEmptyStream instance; the
            // test is a reference comparison.
            if (!(this.MatchLocalDeclaration(converted, newframe, env, globals) == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            /* QUICK OUTS */
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }
        
        /// <summary>
        /// Accepts the head if it has either of two shapes and yields cframe for each shape that
        /// fits. MatchMinusOne runs at once. The LocalArrow test is wrapped in a GenericPromise
        /// with label 2 and state (exp, mframe, env, globals), so it runs only when interleave asks
        /// for more. mframe keeps the incoming cframe for that deferred call and becomes state[1]
        /// in call.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalDeclaration(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame mframe = cframe;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable narrower = null;
            narrower = this.MatchMinusOne(exp, cframe, env, globals);
            /* BODIES */
            return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(narrower)).interleave(new global::Zenletia.Kablok.Runtime.utils.GenericPromise(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(2)), new object[] {
                        exp,
                        mframe,
                        env,
                        globals}));
        }
        
        /// <summary>
        /// Entry point for label 2. The promised LocalArrow match goes through call with the four
        /// saved state items in the order MatchLocalDeclaration stored them.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalArrowDeferred(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            return this.MatchLocalArrow(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Succeeds when exp is equalp to LiteralAtoms.MinusOneInteger and then returns cframe
        /// unchanged; any other value gives the empty stream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchMinusOne(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            if (!exp.equalp(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LiteralAtoms.MinusOneInteger)))) {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression for LocalArrowSymbol counts as a mismatch.
        /// Otherwise the result is used as a compound, and its cdr, the argument list after the
        /// functor, is checked next.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalArrow(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.LocalArrowSymbol)));
            if (((object)(exp) != null)) {
                return this.MatchLocalArrowArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The LocalArrow form must have no arguments at all. Only an argument list identical to
        /// Compound.nil yields cframe, so a form with even one argument is rejected.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLocalArrowArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            if ((exp == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                return cframe;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Label 3, the last link. After the same symbolic check it returns FALSE or the non-FALSE
        /// operand, so the chain's final value is the first value that broke it, or FALSE when none
        /// did.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable OrEnd(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* QUICK OUTS */
            if (arg.symbolicP()) {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else {
                return arg;
            }
        }
        
        /// <summary>
        /// Binds VarName from the first element and Type from the second, then requires exactly one
        /// more element, which must match the For shape checked by ForLoopMatcher. Fewer or more
        /// than three elements give the empty stream. The matcher builds on this frame, so VarName
        /// is already bound when MatchIdArgs compares the loop's Id with it. The result is a stream
        /// of frames, and apply reads all of them only under CallXOperatorSymbol.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindChangeForArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* BOUNDVARS */
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /* QUICK OUTS */
            if (!((exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                // MatchSchArgs matches the third element against a ForLoopMatcher list using the
                // partly filled frame. Its stream is then flatmapped through a
                // SchMatcherInternalFunction built with SchSymbol, a second new ForLoopMatcher
                // list and the same element, each holding this env.
                return new global::Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ForLoopMatcher(env), ((global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)(null))), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).flatmap(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, ((global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new ForLoopMatcher(env), ((global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)(null))))), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env))));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds a new For form from the bindings ForLoopMatcher left and returns a ChangeFor
        /// request for it. For an original shaped (For (ForControl (Assign (Id V) S) E St...)
        /// Stat...), NewFor becomes (For (ForControl (Assign (ForElem (Id V) T) S) E St...)
        /// Stat...), where T is the bound type. The St and Stat segments are spliced in with
        /// crossAppend rather than nested as lists. NewFor is defined in env and forced before it
        /// is used.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChangeForBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(LispSymbols.NewForSymbol, env.lookupVariable(LispSymbols.ForSymbol).apply(env.lookupVariable(LispSymbols.ForControlSymbol).apply(env.lookupVariable(LispSymbols.AssignSymbol).apply(env.lookupVariable(LispSymbols.ForElemSymbol).apply(env.lookupVariable(LispSymbols.IdSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(env.lookupVariable(LispSymbols.SSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(env.lookupVariable(LispSymbols.ESymbol).crossCons(env.lookupVariable(LispSymbols.StSymbol).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(env.lookupVariable(LispSymbols.StatSymbol).crossAppend(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals)))))).forceAllSolutions();
            // CloneInfo runs on NewFor with OriginalFor as its argument, so it must come after
            // NewFor is defined, since it looks that variable up. Forcing all solutions makes it
            // run now. The ChangeFor call returned next receives VarName, Type and Caret applied
            // to (Sch NewFor).
            global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(LispSymbols.CloneInfoSymbol, env.lookupVariable(LispSymbols.NewForSymbol)).apply(env.lookupVariable(LispSymbols.OriginalForSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).forceAllSolutions();
            /* BODIES */
            return env.lookupVariable(LispSymbols.ChangeForSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.TypeSymbol).crossCons(env.lookupVariable(LispSymbols.CaretSymbol).apply(env.lookupVariable(LispSymbols.SchSymbol).crossCons(env.lookupVariable(LispSymbols.NewForSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
        }
        
        /// <summary>
        /// Needs exactly three arguments, in the order variable name, type, code; any other length
        /// gives the empty stream. Example: (V T C) binds VarName=V, Type=T, Code=C.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemoveDeclArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* BOUNDVARS */
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 3) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VarNameSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.TypeSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.CodeSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Forwards to the RemoveDecl variable with the two-item list (VarName Code); the bound
        /// type is not passed on.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable RemoveDeclBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* BODIES */
            return env.lookupVariable(LispSymbols.RemoveDeclSymbol).apply(env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(env.lookupVariable(LispSymbols.CodeSymbol).crossCons(((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals)));
        }
        
        /// <summary>
        /// Binds the first argument to VariableSymbol, then needs exactly one more argument, which
        /// EqualsMatcher must match. An empty list, a single argument, or three or more arguments
        /// give the empty stream. Variable is bound before matching so that MatchEqualsArgs can
        /// compare against it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindEqualsArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* BOUNDVARS */
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.VariableSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            /* QUICK OUTS */
            if (!((exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))) {
                // Same two-stage match as in BindChangeForArgs, with new EqualsMatcher lists in
                // place of ForLoopMatcher.
                return new global::Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EqualsMatcher(env), ((global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)(null))), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env)), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(globals))).flatmap(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(LispSymbols.SchSymbol, ((global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)(new global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new EqualsMatcher(env), ((global::Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList)(null))))), ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(env))));
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Returns the value EqualsMatcher bound to OtherSymbol, which is the EqualsMarker operand
        /// beside the one equal to Variable. For example, arguments (x (EqualsMarker y x)) give y.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EqualsBody(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* BODIES */
            return env.lookupVariable(LispSymbols.OtherSymbol);
        }
        
        /// <summary>
        /// Resumes deferred steps by label. Labels 6 to 3 are the or-chain links and read state as
        /// (env, globals). Label 2 is the promised LocalArrow match, with state (exp, frame, env,
        /// globals). Labels 1 and 0 run the ChangeFor and Equals bodies for each frame from a
        /// CallXOperatorSymbol flatmap, with state holding only globals. An unlisted label returns
        /// null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
            switch (label) {
                case 6:
                    temp = this.OrVarUsedInCode(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 5:
                    temp = this.OrGosubToLocalFunction(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 4:
                    temp = this.OrNotLocalVariable(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 3:
                    temp = this.OrEnd(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    break;
                case 2:
                    temp = this.MatchLocalArrowDeferred(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 1:
                    // Adjoins the frame at the head of arg onto the closure's own env, the one
                    // given to the base constructor, and stores it in the static
                    // InternalFunction.addjoinresult slot just before passing it to the body. That
                    // slot is shared by every instance and is overwritten on each such call.
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    temp = this.ChangeForBody(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 0:
                    global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    temp = this.EqualsBody(global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return temp;
        }
        /// <summary>
        /// Selects the rule that apply runs: 3 VarInFor, 2 ChangeFor, 1 RemoveDecl, 0 Equals. Any
        /// other value leaves candidate null, so apply returns null without throwing.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored; only the id and the environment handed to the base
        /// remain.
        /// </summary>
        public VarInForClosure(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Binds the arguments of the chosen rule into a candidate. If that is not the empty
        /// stream, it runs the body in env adjoined with the head frame. exp acts as a mode flag:
        /// when it is the CallXOperatorSymbol object itself, rules 2 and 0 flatmap every candidate
        /// frame through call labels 1 and 0 instead of using only the first. Rules 3 and 1 use
        /// only the head frame in either mode.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            /* LOCAL VARIABLES */
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable answer = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable candidate = null;
            switch (closureid) {
                case 3:
                    candidate = this.BindVarInForArgs(args, env, globals);
                    /* BOUND AND NARROW*/
                    if (!(candidate == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        answer = this.VarInForBody(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidate.getHead())))), globals);
                    }
                    break;
                case 2:
                    candidate = this.BindChangeForArgs(args, env, globals);
                    if (!(candidate == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        // This is reference equality with the CallXOperatorSymbol instance, not a
                        // structural comparison of symbols.
                        if (((object)(exp) != (object)(LispSymbols.CallXOperatorSymbol))) {
                            /* BOUND AND NARROW*/
                            answer = this.ChangeForBody(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidate.getHead())))), globals);
                        }
                        else {
                            // Each candidate frame goes to call label 1 with state holding only
                            // globals, so CallX mode can produce one ChangeFor result per matching
                            // frame.
                            answer = candidate.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(1)), new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 1:
                    candidate = this.BindRemoveDeclArgs(args, env, globals);
                    /* BOUND AND NARROW*/
                    if (!(candidate == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        answer = this.RemoveDeclBody(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidate.getHead())))), globals);
                    }
                    break;
                case 0:
                    candidate = this.BindEqualsArgs(args, env, globals);
                    if (!(candidate == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        if (((object)(exp) != (object)(LispSymbols.CallXOperatorSymbol))) {
                            /* BOUND AND NARROW*/
                            answer = this.EqualsBody(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(candidate.getHead())))), globals);
                        }
                        else {
                            answer = candidate.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(0)), new object[] {
                                        globals}));
                        }
                    }
                    break;
            }
            // After a failed bind, CallX mode yields the empty stream. Otherwise a symbol
            // expression is returned as its own answer, and anything else throws. Example: under
            // rule 3 with a two-element args list and a SymbolAtom exp, apply returns exp.
            if ((candidate == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                if (((object)(exp) == (object)(LispSymbols.CallXOperatorSymbol))) {
                    answer = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        /* OPERATIONAL SEMANTICS OUTS */
                        answer = exp;
                    }
                    else {
                        // Reached only outside CallX mode, after a failed bind with an exp that is
                        // not a SymbolAtom.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return answer;
        }
        
        /// <summary>
        /// Passes null for globals, which the constructor does not keep, so the copy differs from
        /// this closure only in env.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new VarInForClosure(this.closureid, env, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(null)));
        }
        /// <summary>
        /// Matches a For form whose control assigns to an Id equal to the bound VarName, collecting
        /// the S, E, St, Stat and OriginalFor bindings. Each step returns the extended frame or the
        /// empty stream, and later steps resume via call labels 0, 1, 2 and then 3. Example: (For
        /// (ForControl (Assign (Id V) S0) E0 a b) c) with VarName V gives S=S0, E=E0, St=[a b],
        /// Stat=[c].
        /// </summary>
        [System.SerializableAttribute()]
        public class ForLoopMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public ForLoopMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(e));
            }
            
            /// <summary>
            /// Once the structural match succeeds, label 3 binds the full exp to OriginalFor for
            /// each resulting frame, so ChangeForBody can hand the original form to CloneInfo.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForLoop(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable returner = null;
                returner = this.MatchForFunctor(exp, cframe, env, globals);
                /* BODIES */
                return ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(returner)).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(3)), new object[] {
                            exp,
                            env,
                            globals}));
            }
            
            /// <summary>
            /// Adds OriginalFor as the last binding. exp here is the whole form saved as state[0]
            /// by MatchForLoop, not a remainder walked during matching.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOriginalFor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OriginalForSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
                return cframe;
            }
            
            /// <summary>
            /// Rejects anything whose functor is not ForSymbol; otherwise it matches the argument
            /// list after the functor.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.ForSymbol)));
                if (((object)(exp) != null)) {
                    return this.MatchForArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// The first For argument must be a ForControl form. The rest of the list, which may be
            /// empty, is saved in state and bound as the Stat segment by label 2 once the control
            /// matches. An empty argument list fails.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    return this.MatchForControlFunctor(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(2)), new object[] {
                                exp.cdr,
                                env,
                                globals}));
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Accepts any remainder, Compound.nil included, so a For with no statements after its
            /// control still matches.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStatements(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.BindStatSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Records the whole remaining list, from exp up to Compound.nil, as a SegmentAtom
            /// under StatSymbol, so ChangeForBody can splice it back with crossAppend.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStatSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StatSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            }
            
            /// <summary>
            /// Needs ForControlSymbol as the functor; its arguments must start with an Assign form.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForControlFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.ForControlSymbol)));
                if (((object)(exp) != null)) {
                    return this.MatchForControlArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Matches the first ForControl argument as Assign, then resumes through label 1 with
            /// the remaining arguments. An empty ForControl fails.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForControlArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    return this.MatchAssignFunctor(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(1)), new object[] {
                                exp.cdr,
                                env,
                                globals}));
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// After the Assign, at least one more argument must exist. It becomes E, and
            /// everything after it becomes the St segment, which may be empty. Example: remaining
            /// (E0) gives E=E0 and an empty St; remaining () fails.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForControlRest(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.ESymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                }
                else {
                    return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return this.BindStSegment(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Binds the remainder after E as one SegmentAtom under StSymbol, which ChangeForBody
            /// splices back after E.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindStSegment(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.StSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
            }
            
            /// <summary>
            /// Needs AssignSymbol as the functor; its first argument must be an Id form naming the
            /// loop variable.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.AssignSymbol)));
                if (((object)(exp) != null)) {
                    return this.MatchAssignArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Matches the Id first and only then, through label 0, the value. An Assign whose
            /// target is some other variable therefore fails before its value is looked at.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if (!(exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
                    return this.MatchIdFunctor(exp.car, cframe, env, globals).flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(((global::Zenletia.Kablok.Runtime.utils.DelayedCallInterface)(this)), ((int)(0)), new object[] {
                                exp.cdr,
                                env,
                                globals}));
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Exactly one value must follow the Id, and it is bound to S. An Assign with no value,
            /// or with two or more values, yields the empty stream.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssignValue(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if (!((((exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || (!(exp.cdr == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))) {
                    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.SSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    return cframe;
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Needs IdSymbol as the functor.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.IdSymbol)));
                if (((object)(exp) != null)) {
                    return this.MatchIdArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// The Id form must hold exactly one argument, equalp to the VarName in cframe;
            /// otherwise the match fails. Because it reads that binding, matching works only after
            /// BindChangeForArgs has added VarName to the starting frame.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if (!((exp == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) || (!(exp.cdr == ((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) || !cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car))) {
                    return cframe;
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Resumes the matcher's deferred steps. In every label, arg is the frame from the
            /// previous step cast to Frame, and state holds (remaining or whole expression, env,
            /// globals).
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
                global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
                switch (label) {
                    case 3:
                        temp = this.BindOriginalFor(((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 2:
                        temp = this.MatchStatements(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 1:
                        temp = this.MatchForControlRest(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    case 0:
                        temp = this.MatchAssignValue(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                }
                return temp;
            }
            
            /// <summary>
            /// Override of SchMatcherFunc.match; matching always starts with the For functor check.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchForLoop(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Matches an EqualsMarker form with exactly two operands whose second operand equals the
        /// bound Variable, and binds the first operand as Other.
        /// </summary>
        [System.SerializableAttribute()]
        public class EqualsMatcher : global::Zenletia.Kablok.Runtime.matcher.SchMatcherFunc {
            private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public EqualsMatcher(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e) {
                env = ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(e));
            }
            
            /// <summary>
            /// Rejects anything without EqualsMarker as its functor, then checks the operand list.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsFunctor(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(LispSymbols.EqualsMarker)));
                if (((object)(exp) != null)) {
                    return this.MatchEqualsArgs(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Requires exactly two operands. The first is bound to Other before the second is
            /// compared by equalp with the Variable binding; a mismatch returns the empty stream
            /// and drops the extended frame. Operand order matters: with Variable x, (EqualsMarker
            /// y x) matches, but (EqualsMarker x y) does not.
            /// </summary>
            public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEqualsArgs(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                /* QUICK OUTS */
                if ((exp.Length() == 2)) {
                    cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(LispSymbols.OtherSymbol, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                    exp = exp.cdr;
                    if (!cframe.getBinding(LispSymbols.VariableSymbol).firstValue().equalp(exp.car)) {
                        return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    /* BODIES */
                    exp = exp.cdr;
                    return cframe;
                }
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
            /// <summary>
            /// Override of SchMatcherFunc.match that starts with the EqualsMarker functor check.
            /// </summary>
            public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                return this.MatchEqualsFunctor(exp, cframe, env, globals);
            }
        }
    }
}
