/*
 * Implements four numbered closures for a rule-based evaluator, and closureid picks which one an
 * instance runs. Each apply call first matches the argument list against a fixed shape and builds
 * a fresh frame of bindings. Only when that match succeeds does it run a body in the closure
 * environment extended with that frame. The bodies either forward a bound value to a primitive
 * fetched from a symbol-table closure, build and destructure a type term through three ordered
 * patterns, or chain three type predicates through the label-based call dispatcher. Matchers
 * signal failure by returning theEmptyStream, which apply turns into an empty result, the
 * unchanged symbol, or an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
    using System;
    
    
    /// <summary>
    /// Closure atom whose behaviour depends only on closureid, so one class serves four entry
    /// points; getcopy keeps that id when rebinding to another environment, and call serves as the
    /// continuation target for the predicate chain built in EvaluateNegation.
    /// </summary>
    [global::System.Serializable()]
    public class NumericForms : global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Matcher for closure 3: accepts only a one-element argument list (non-nil with a nil cdr)
        /// and binds its element to SymbolV in a new frame. For an empty list or for two or more
        /// elements it returns theEmptyStream, which apply treats as no match. Example: args (x)
        /// yields a frame with V bound to x, while args (x y) fails because its cdr is not nil.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolV, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Runs after BindSingleOperand's frame has been adjoined to env. It fetches the closure
        /// bound to PrimitivesSymbolTable, asks the_sexecuting for its SetLookingForPrimitiveSymb
        /// entry, and applies that entry to a one-element list holding V's value. The primitive's
        /// stream is returned unchanged, so the number of results and any failure come from that
        /// primitive.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundOperand(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SetLookingForPrimitiveSymb, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)))).apply(env.lookupVariable(SymbolCatalog.SymbolV).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Matcher for closure 2: requires exactly two arguments, checked with Length() rather than
        /// the nil/cdr test used by the other matchers. The first argument is bound to
        /// ModuleNameAlt and the second to CompId. Any other count returns theEmptyStream. Example:
        /// args (m c) yields ModuleNameAlt = m and CompId = c.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoOperands(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp.Length() == 2)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ModuleNameAlt, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                // Step to the second element before binding it to CompId.
                exp = exp.cdr;
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompId, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies the environment's IdType to ModuleNameAlt and to CompId, combines both results
        /// with DotType, and passes that single term in a list to the GetType entry of the
        /// SymbolTableGlobal closure. The resulting stream is defined as CompType2, and
        /// forceAllSolutions is called on the value that defineVariable returns. TryAlternatives
        /// reads CompType2 from the same env, so the define has to run before it.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAndSolve(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolCatalog.CompType2, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(env.lookupVariable(SymbolCatalog.SymbolTableGlobal)))).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.ModuleNameAlt).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.CompId).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))))).forceAllSolutions();
            // Only the head of CompType2, its first solution, is examined by TryAlternatives.
            return TryAlternatives(env, globals);
        }
        
        /// <summary>
        /// Matches the first solution of CompType2 against three patterns in order and returns the
        /// value bound to T by the first that matches. The patterns are TypeType(ControlArrayName,
        /// TypeType(T)), then TypeType(ControlArrayName, TypeDotType(Lib, TypeType(T))), then
        /// TypeType(T). Each attempt is given the same empty startFrame. If none match, the method
        /// returns Compound.nil rather than theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryAlternatives(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.CompType2).getHead();
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (((match = TryFirstAlternative(head, startFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                // getHead() yields the bindings frame that the matcher chain returned; adjoining
                // it makes T visible to the lookup below.
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolCatalog.SymbolT);
            }
            // Reached only when the first pattern failed; the two patterns share the
            // ControlArrayName prefix and differ in the functor of the nested term.
            if (((match = TrySecondAlternative(head, startFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolCatalog.SymbolT);
            }
            // The bare TypeType(T) pattern is tried last; BindResultOperand demands exactly one
            // argument, so the two-argument forms above cannot match it.
            if (((match = TryThirdAlternative(head, startFrame, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead())));
                return env.lookupVariable(SymbolCatalog.SymbolT);
            }
            match = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No pattern matched: the caller gets an empty compound as the value, not a failure
            // stream.
            return global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        
        /// <summary>
        /// Third pattern: wfeFunctorCheckExpression must return non-null for TypeType, and the cdr
        /// of the returned compound, its argument list, goes to BindResultOperand. Example:
        /// TypeType(x) binds T to x, whereas TypeType(a, b) fails on the arity check.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryThirdAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)) {
                return BindResultOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))))
                          .cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds T to the only argument of the TypeType term; an empty or longer argument list
        /// yields theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResultOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolT, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry to the second pattern. It checks the outer TypeType functor and hands the argument
        /// list to ExtractSecondOperand. From there the match continues through
        /// ExtractFirstOperand, BindIntermediateOperand, ResolveOperand and BindFinalOperand, and
        /// each step returns theEmptyStream at the first mismatch.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TrySecondAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)) {
                return ExtractSecondOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))))
                          .cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The first argument must be equal to TyperConstants.ControlArrayName according to equalp.
        /// It is consumed without being bound. Exactly one further argument must then remain, and
        /// that argument must be the TypeDotType term.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSecondOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.car.equalp(TyperConstants.ControlArrayName)))) {
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // An argument list holding ControlArrayName alone, or three or more items, fails here.
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ExtractFirstOperand(exp.car, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the nested term to carry the TypeDotType functor and passes its arguments on to
        /// BindIntermediateOperand.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeDotType)) != null)) {
                return BindIntermediateOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))))
                          .cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds Lib to the first argument of TypeDotType, then requires exactly one more argument,
        /// the inner TypeType term. Lib stays in the frame, but TryAlternatives reads back only T.
        /// Example: TypeDotType(m, TypeType(x)) binds Lib to m and, through ResolveOperand and
        /// BindFinalOperand, T to x.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindIntermediateOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Lib is added before the remaining arity is known; if the check below fails, the
                // method returns theEmptyStream instead of this frame.
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Lib, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one element must follow Lib; the match is abandoned if nothing follows or if
            // more than one element does.
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ResolveOperand(exp.car, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Innermost step of the second pattern: requires the TypeType functor on the last
        /// TypeDotType argument and delegates to BindFinalOperand.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)) {
                return BindFinalOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))))
                            .cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Adds T to the frame that already holds Lib and returns that frame as the match; exactly
        /// one argument is required.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFinalOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolT, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Entry to the first pattern, TypeType(ControlArrayName, TypeType(T)), which
        /// TryAlternatives tries before the others; the chain continues through ExtractFirstPair,
        /// ResolveBranchOperand and BindBranchOperand.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable TryFirstAlternative(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)) {
                return ExtractFirstPair(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))))
                            .cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Makes the same prefix check as ExtractSecondOperand: ControlArrayName, then exactly one
        /// more argument. Here that argument must be a TypeType term, so a TypeDotType form fails
        /// at the next step and is left for the second pattern.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractFirstPair(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.car.equalp(TyperConstants.ControlArrayName)))) {
                exp = exp.cdr;
            }
            else {
                return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return ResolveBranchOperand(exp.car, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires the nested term to carry the TypeType functor before its arguments are bound.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveBranchOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((exp = global::Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType)) != null)) {
                return BindBranchOperand(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp))))
                              .cdr, cframe, env, globals);
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Binds T to the only argument of the nested TypeType; for example,
        /// TypeType(ControlArrayName, TypeType(x)) ends with T bound to x.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBranchOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolT, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Matcher for closure 1: exactly one argument, bound to CompId; any other argument count
        /// returns theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.CompId, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Applies TyperIsClass to CompId and flatmaps the result through label 2 of call, which
        /// reaches ReduceWhenTrue; that step can go on to apply TyperIsUserControl and
        /// TyperIsWebClass. Only the head of the flatmapped stream is examined. Any value other
        /// than FALSE gives FALSE, and FALSE gives TRUE, so the result is TRUE only when all three
        /// predicates reduce to FALSE. Example: IsClass FALSE and IsUserControl TRUE make the head
        /// TRUE, so the method returns FALSE.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNegation(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (((env.lookupVariable(SymbolCatalog.TyperIsClass).apply(env.lookupVariable(SymbolCatalog.CompId).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                  .flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                                  env,
                                  globals
                              })).getHead() != global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))) {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
        }
        
        /// <summary>
        /// Continuation for TyperIsClass results, reached through label 2. A symbolic, unreduced
        /// value throws UnknownErrorException, and a non-FALSE constant is returned as is, which
        /// ends the chain. FALSE moves on to TyperIsUserControl on CompId, whose results continue
        /// through label 1. CompId is still visible because env is the adjoined environment
        /// captured in the state array.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenTrue(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.TyperIsUserControl).apply(env.lookupVariable(SymbolCatalog.CompId).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                        .flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                        env,
                                        globals
                                    }));
            }
            return arg;
        }
        
        /// <summary>
        /// Continuation for TyperIsUserControl results, reached through label 1. It applies the
        /// same symbolic check and returns a non-FALSE constant directly. FALSE falls through to
        /// TyperIsWebClass on CompId, whose results continue through label 0.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceWhenFalse(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.TyperIsWebClass).apply(env.lookupVariable(SymbolCatalog.CompId).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)
                        .flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        env,
                                        globals
                                    }));
            }
            return arg;
        }
        
        /// <summary>
        /// Last step of the chain, reached through label 0. It rejects symbolic values with
        /// UnknownErrorException and otherwise returns the constant: FALSE and every other constant
        /// both come back unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConstant(global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((arg.symbolicP())) {
                throw new global::Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }
            if ((arg == global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
                return global::Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            return arg;
        }
        
        /// <summary>
        /// Matcher for closure 0: exactly one argument, bound to ClassNameAlt; an empty or longer
        /// list returns theEmptyStream.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSolveOperand(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((exp != global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&  exp.cdr == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                frame = frame.addBinding(new global::Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ClassNameAlt, ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return frame;
            }
            return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Looks up the GetAncestor entry of the PrimitivesSymbolTable closure and applies it to a
        /// one-element list holding the ClassNameAlt value; the primitive's stream is returned
        /// unchanged.
        /// </summary>
        public global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplySolveOperand(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return global::Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetAncestor, ((global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom)(env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)))).apply(env.lookupVariable(SymbolCatalog.ClassNameAlt).crossCons(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), ((global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        
        /// <summary>
        /// Dispatcher used by the GenericInternalFunction continuations built in this class. The
        /// label picks the continuation, and state carries the Environment in slot 0 and the
        /// Globals in slot 1. Labels 2, 1 and 0 go to ReduceWhenTrue, ReduceWhenFalse and
        /// ReduceConstant; any other label returns null.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable dynamicReturn = null;
            switch (label) { 
                case 2: dynamicReturn = ReduceWhenTrue(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]))); break;
                case 1: dynamicReturn = ReduceWhenFalse(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]))); break;
                case 0: dynamicReturn = ReduceConstant(arg, ((global::Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])), ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(state[1]))); break;
            }
            return dynamicReturn;
        }
        
        /// <summary>
        /// Selects which of the four bodies apply runs (cases 0 to 3); set by the constructor and
        /// carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Only env reaches the base class and cid goes to closureid; the globals argument is not
        /// stored.
        /// </summary>
        public NumericForms(int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        
        /// <summary>
        /// Dispatches on closureid. Case 3 forwards one value to the SetLookingForPrimitiveSymb
        /// primitive, case 2 resolves a type from module and component names, case 1 negates the
        /// class, user-control and web-class checks, and case 0 asks for an ancestor. Each case
        /// builds a frame from args and runs its body in env extended with that frame only on
        /// success. The exp parameter is read only when the match fails.
        /// </summary>
        public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
            switch (closureid) {
                case 3:
                {
                    // match.getHead() returns the frame built by the matcher, which is adjoined
                    // for the body.
                    if (((match = BindSingleOperand(args, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ApplyBoundOperand(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                    }
                }
                break;
                case 2:
                {
                    if (((match = BindTwoOperands(args, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = DefineAndSolve(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                    }
                }
                break;
                case 1:
                {
                    if (((match = BindFirstOperand(args, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = EvaluateNegation(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                    }
                }
                break;
                case 0:
                {
                    if (((match = BindSolveOperand(args, env, globals)) != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                        result = ApplySolveOperand(env.adjoin(((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)(match.getHead()))), globals);
                    }
                }
                break;
            }
            // A failed argument match is resolved from exp. The CallXOperator marker, compared by
            // reference, gives an empty stream; a SymbolAtom is returned unchanged; anything else
            // raises OutOfTheLanguageException. Example: closure 3 called with args (a b) fails
            // BindSingleOperand, and if exp is a SymbolAtom that symbol becomes the result.
            if(((match == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                if(((object)exp == (object)SymbolCatalog.CallXOperator)) return global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if(((exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) return exp;
                throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
            }
            return result;
        }
        
        /// <summary>
        /// Creates a new closure with the same closureid bound to the given env; Globals is passed
        /// as null, which the constructor does not use.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new NumericForms(this.closureid, env, ((global::Zenletia.Kablok.Runtime.evaluator.Globals)(null)));
        }
    }
}
