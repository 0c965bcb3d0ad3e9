/*
 * Pattern-matching and rewriting steps for a stream-based query evaluator. Each matcher returns a
 * frame on success (the caller's frame, or one with a new binding) and KStream.theEmptyStream on
 * failure, so callers test results against the empty stream. EvaluateClauses reads the expression
 * bound to Expression and matches it. On a match it adds the frame to the environment and calls
 * ApplyConsequent. ApplyConsequent defines VarNameType, checks it with HasFirstSolution, and may
 * define Cn and test it against control-name literals in EvaluateAlternative; a failed test calls
 * the LogDifferentBehaviorEwi binding. The ordering matters because these steps talk to each other
 * through environment variables: VarNameType must be defined before anything reads it, and Cn
 * likewise.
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

namespace Zenletia.VBUpgrade.Closures12 {
    public partial class AmbSpecialForm : ClosureAtom {
        
        /// <summary>
        /// Succeeds only when exp is a one-element list whose single item equalp ItemsName. For
        /// example, (ItemsName) returns cframe unchanged, while nil, (ItemsName x) or (Other) give
        /// the empty stream. No binding is added, so success only passes the caller's frame
        /// through.
        /// </summary>
        public Flowable MatchLeadingAtomFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || ((exp.cdr != Compound.nil) 
                        || !(exp.car.equalp(VbFunctionMap.ItemsName))))) {
            
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A null result from wfeFunctorCheckExpression against IdType means failure. A non-null
        /// result is cast to Compound, and its argument tail (cdr) must then be exactly (KeysName)
        /// for the frame to survive.
        /// </summary>
        public Flowable ExtractFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.IdType)) != null)) {
            
                return this.MatchTrailingAtomFrame(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Uses the same one-element shape test as MatchLeadingAtomFrame, but compares the single
        /// item with KeysName. Both nil and longer lists fail.
        /// </summary>
        public Flowable MatchTrailingAtomFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || ((exp.cdr != Compound.nil) 
                        || !(exp.car.equalp(VbFunctionMap.KeysName))))) {
            
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts from PairFrame.nil rather than extending a caller's frame. A one-element list (a)
        /// yields a frame binding Expression to a, which is the variable EvaluateClauses later
        /// reads. Lists of any other length, including nil, give the empty stream.
        /// </summary>
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || (!(exp.cdr == Compound.nil)))) {
            
                f = f.addBinding(new Binding(SymbolCatalog.Expression, ((Flowable)(exp.car))));
                return f;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Delegates to EvaluateClauses with the same environment, so the Expression variable must
        /// already be bound.
        /// </summary>
        public Flowable RunQuery(Environment env, Globals globals) {
            return EvaluateClauses(env, globals);
        }
        
        /// <summary>
        /// Only the head of the Expression binding's stream is examined, so later solutions of that
        /// variable are ignored here. Matching always starts from an empty frame, not from any
        /// caller frame.
        /// </summary>
        public Flowable EvaluateClauses(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.Expression).getHead();
            Flowable temp = null;
            // eval expression in current frame
            Frame cframe = PairFrame.nil;
            // A successful match yields a stream whose head is a Frame. Adjoining it makes its
            // bindings visible by name to ApplyConsequent, for example the PSymbol value it looks
            // up.
            if ((!((temp = MatchFunctorArgs(exp, cframe, env, globals)) == KStream.theEmptyStream))) {
            
                env = env.adjoin(((Frame)(temp.getHead())));
                return this.ApplyConsequent(env, globals);
            }
            else {
                // PassThroughFrame hands back the frame it is given. Whichever way this comparison
                // goes, the result of the whole evaluation is Compound.nil when the first match
                // fails.
                if ((!((temp = PassThroughFrame(exp, PairFrame.nil, env, globals)) == KStream.theEmptyStream))) {
                
                    return Compound.nil;
                }
                else {
                    temp = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        
        public Flowable PassThroughFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            return cframe;
        }
        
        /// <summary>
        /// Defines VarNameType before anything else, because HasFirstSolution and
        /// EvaluateAlternative both read it. It is obtained by running the GetTypeSymbol operation
        /// of the SymbolTable value on the one-element list (P). forceAllSolutions evaluates that
        /// lazy stream immediately, so the definition takes effect before the checks below run.
        /// </summary>
        public Flowable ApplyConsequent(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.VarNameType, MUtils.the_sexecuting(SymbolCatalog.GetTypeSymbol, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.PSymbol).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            // Holds the result of whichever branch runs. It is forced only for its effects, such
            // as logging, and is then dropped: the value returned below does not depend on it.
            Flowable alt12_138 = null;
            // Branch order: the type-shape check wins over Holds. The log call fires only when the
            // shape check fails and Holds is not FALSE; when both fail nothing happens.
            if ((this.HasFirstSolution(env, globals).getHead() != Globals.FALSE)) {
                alt12_138 = this.EvaluateAlternative(env, globals);
            }
            else {
                if ((this.Holds(env, globals).getHead() != Globals.FALSE)) {
                    // CompoundSlot025 is built on first use and reused afterwards. It is the same
                    // cached (TypeNameFunc) list that EvaluateAlternative passes, so both paths
                    // log with the same argument.
                    alt12_138 = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply((VbFunctionMap.CompoundSlot025 != null) 
                                    ? VbFunctionMap.CompoundSlot025
                                    : (VbFunctionMap.CompoundSlot025 = new Compound(VbFunctionMap.TypeNameFunc, Compound.nil)), null, globals);
                }
                else {
                    alt12_138 = Compound.nil;
                }
            }
            alt12_138.forceAllSolutions();
            // Builds the result as Dot(Funcall(Dot(ArrowRes(P), Id(GetTypeName))),
            // Id(ReflectedName)). Each name here stands for the function bound in env, and each Id
            // argument is a cached one-element Compound (slots 024 and 023) built once and then
            // reused.
            return env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.PSymbol).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((VbFunctionMap.CompoundSlot024 != null) 
                                    ? VbFunctionMap.CompoundSlot024
                                    : (VbFunctionMap.CompoundSlot024 = new Compound(VbFunctionMap.GetTypeName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply((VbFunctionMap.CompoundSlot023 != null) 
                                    ? VbFunctionMap.CompoundSlot023
                                    : (VbFunctionMap.CompoundSlot023 = new Compound(VbFunctionMap.ReflectedName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Returns TRUE when the first value of VarNameType passes the TypeType functor check and
        /// has exactly one argument. The frame bound by the match is discarded; only whether it
        /// succeeded matters.
        /// </summary>
        public Flowable HasFirstSolution(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.VarNameType).getHead();
            Flowable temp = null;
            // eval expression in current frame
            Frame cframe = PairFrame.nil;
            if ((!((temp = MatchTypeFunctor(exp, cframe, env, globals)) == KStream.theEmptyStream))) {
            
                return Globals.TRUE;
            }
            else {
                temp = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// Works like ExtractFunctorArguments, but checks against TypeType and passes the argument
        /// tail to BindTypeSymbol.
        /// </summary>
        public Flowable MatchTypeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)) {
            
                return this.BindTypeSymbol(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Unlike BindSingleArgument, this extends the caller's frame. A one-element argument list
        /// (t) gives cframe plus XSymbol bound to t; any other length fails.
        /// </summary>
        public Flowable BindTypeSymbol(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp == Compound.nil || (!(exp.cdr == Compound.nil)))) {
            
                cframe = cframe.addBinding(new Binding(SymbolCatalog.XSymbol, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Cn is derived from VarNameType through the GetCompleteName operation, so
        /// ApplyConsequent's definition must come first. Cn must in turn be defined before
        /// HasSecondarySolution and ReduceNegation read it.
        /// </summary>
        public Flowable EvaluateAlternative(Environment env, Globals globals) {
            ((Sexp)(env.defineVariable(SymbolCatalog.Cn, MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.SymbolTable)).apply(env.lookupVariable(SymbolCatalog.VarNameType).crossCons(Compound.nil), null, globals)))).forceAllSolutions();
            Flowable p = this.HasSecondarySolution(env, globals);
            // The internal function with index 22 is applied over the TRUE/FALSE stream. If its
            // first result is not FALSE, nothing is logged and nil is returned; otherwise the
            // TypeNameFunc argument is logged.
            if ((p.flatmap(new GenericInternalFunction(this, 22, new object[] {
                                env, 
                                globals})).getHead() != Globals.FALSE)) {
            
                return Compound.nil;
            }
            else {
                return env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi).apply((VbFunctionMap.CompoundSlot025 != null) 
                                ? VbFunctionMap.CompoundSlot025
                                : (VbFunctionMap.CompoundSlot025 = new Compound(VbFunctionMap.TypeNameFunc, Compound.nil)), null, globals);
            }
        }
        
        /// <summary>
        /// Same shape as HasFirstSolution, but applied to the first value of Cn. Only the head of
        /// the interleaved stream decides the answer: anything other than the empty stream counts
        /// as TRUE.
        /// </summary>
        public Flowable HasSecondarySolution(Environment env, Globals globals) {
            Sexp exp = env.lookupVariable(SymbolCatalog.Cn).getHead();
            Flowable temp = null;
            // eval expression in current frame
            Frame cframe = PairFrame.nil;
            if ((!((temp = InterleaveSolutions(exp, cframe, env, globals)) == KStream.theEmptyStream))) {
            
                return Globals.TRUE;
            }
            else {
                temp = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        
        /// <summary>
        /// The first alternative, the FormControlName literal test, is evaluated now. The rest is
        /// passed as a GenericPromise with index 21 and the same arguments, so interleave can merge
        /// it with the first result rather than appending after it.
        /// </summary>
        public Flowable InterleaveSolutions(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // preserve this frame
            Frame pred_frame = cframe;
            // alternative predicate
            Flowable alt = null;
            // pred_frame is captured before the first alternative runs, so the deferred
            // alternative starts from the caller's frame and not from anything the first branch
            // produced.
            alt = this.MatchLiteralFifteenth(exp, cframe, env, globals);
            return alt.interleave(new GenericPromise(this, 21, new object[] {
                            exp, 
                            pred_frame, 
                            env, 
                            globals}));
        }
        
        /// <summary>
        /// Each MatchLiteral method compares exp with equalp against a single VbFunctionMap name.
        /// On equality it returns cframe unchanged; otherwise it returns the empty stream. None
        /// adds bindings, so success only signals which literal matched.
        /// </summary>
        public Flowable MatchLiteralFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.CollectionTypeName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralSecond(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.FileListBoxName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Compares with DirListBoxName; for example, exp equal to that name returns cframe, and
        /// any other atom or list returns the empty stream.
        /// </summary>
        public Flowable MatchLiteralThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.DirListBoxName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.DriveListBoxName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralFifth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.TimerControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralSixth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.VScrollBarName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralSeventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.HScrollBarName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Compares with ListBoxControlName; apart from the name, this is the same test as
        /// MatchLiteralFirst.
        /// </summary>
        public Flowable MatchLiteralEighth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.ListBoxControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralNinth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.ComboBoxControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralTenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.CheckBoxControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralEleventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.TextBoxControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralTwelfth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.LabelControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralThirteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.PictureBoxControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        public Flowable MatchLiteralFourteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.UserControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// This literal test is the one InterleaveSolutions runs first; its result heads the
        /// interleaved stream.
        /// </summary>
        public Flowable MatchLiteralFifteenth(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if ((!(exp.equalp(VbFunctionMap.FormControlName)))) {
            
                return KStream.theEmptyStream;
            }
            else {
                return cframe;
            }
        }
        
        /// <summary>
        /// Reduces a condition value to a constant. Symbolic arguments are rejected with an
        /// exception, FALSE is replaced by a computed lookup result, and every other value is
        /// returned unchanged.
        /// </summary>
        public Flowable ReduceNegation(Sexp arg, Environment env, Globals globals) {
            // The ternary yields 1 exactly when arg.symbolicP() is true, so only symbolic
            // arguments reach the throw.
            if (((!(arg.symbolicP())? 0 : 1))!=0) {
            
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            {
            
                // Uses reference comparison with Globals.FALSE. TRUE and any other non-symbolic
                // value skip this branch and come back unchanged at the return below.
                if (((!(arg == Globals.FALSE))? 0 : 1)!=0) {
                
                    // Applies the GetHash binding to the values of Cn and ClassModules, then
                    // passes that result to the NullQuery binding and inverts the outcome. If
                    // NullQuery's head is not FALSE the value becomes FALSE, otherwise TRUE. That
                    // value is then flatmapped through internal function 7. Cn must already be
                    // defined.
                    return ((Flowable)(env.lookupVariable(SymbolCatalog.NullQuery).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(env.lookupVariable(SymbolCatalog.Cn).crossCons(env.lookupVariable(SymbolCatalog.ClassModules).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE
                                            ? Globals.FALSE
                                            : Globals.TRUE)).flatmap(new GenericInternalFunction(this, 7, new object[] {
                                    env, 
                                    globals}));
                }
                {
                
                    return arg;
                }
            }
        }
        
        /// <summary>
        /// Has the same guards as ReduceNegation but no lookup. FALSE maps to FALSE, TRUE maps to
        /// TRUE, and any symbolic argument throws the same exception.
        /// </summary>
        public Flowable ReduceNegationConstant(Sexp arg, Environment env, Globals globals) {
            {
                if (((!(arg.symbolicP())? 0 : 1))!=0) {
                
                    throw new UnknownErrorException("Condition not reducible to constant");
                }
                {
                
                    if (((!(arg == Globals.FALSE))? 0 : 1)!=0) {
                    
                        return Globals.FALSE;
                    }
                    {
                    
                        return arg;
                    }
                }
            }
        }
    }
}
