/*
 * Implements four rule closures for the VB upgrade evaluator, with closureid choosing which one
 * apply runs. Each closure first matches its argument list against a pattern, which gives either a
 * Frame of bindings or the empty stream. It then evaluates its body in the closure environment
 * extended with that frame, looking up predicates such as IsFromUserP there and applying them. The
 * call override serves the internal functions handed to flatmap: label 1 filters Vb6Ref values,
 * and label 0 runs the TypeSymbol check for each matched frame. When matching fails, apply returns
 * the empty stream or the expression symbol itself, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.Evaluation2 {
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    [System.Serializable()]
    public class ClosureDispatch : ClosureAtom {
        
        /// <summary>
        /// Selects the body apply runs: 3 is the user-but-not-library check, 2 is the error report,
        /// 1 is the AmpArray type check, and 0 is the not-IsFromActiveXP and not-IsVbNativeP check.
        /// getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Matches a list of exactly one element whose value is of type Vb6Ref and binds it to Ref.
        /// An empty list, a longer list or a value of another type yields the empty stream, which
        /// apply treats as a failed match.
        /// </summary>
        public Flowable BindTypedArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (!(exp.cdr == Compound.nil)))) {
                return KStream.theEmptyStream;
            }
            if (AMHelper.isType(SymbolCatalog.Vb6Ref, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns TRUE only when IsFromUserP holds for the Ref values and IsFromUserLibraryP does
        /// not hold for the complete name of Ref, found through GetCompleteName on the global
        /// symbol table. Every other case returns FALSE.
        /// </summary>
        public Flowable EvaluateCondition(Environment env, Globals globals) {
            Flowable isFromUser = env.lookupVariable(SymbolCatalog.IsFromUserP);
            Flowable refs = env.lookupVariable(SymbolCatalog.Ref);
            ClosureDispatch that = this;
            int __i = 1;
            // Call label 1 reads globals from slot 0 and env from slot 1, so this order must be
            // kept.
            object[] state = new object[2];
            state[0] = globals;
            state[1] = env;
            // The Ref values pass through call label 1, which drops any element that is not a
            // Vb6Ref, and are consed onto nil to form the argument list. Only the head of the
            // result counts, and any value other than FALSE is taken as true.
            Flowable result = isFromUser.apply(refs.flatmap(new GenericInternalFunction(that, __i, state)).crossCons(((Flowable)(Compound.nil))), null, globals);
            Flowable temp = null;
            if ((result.getHead() != Globals.FALSE)) {
                // Runs only after the user check passes. For example, user TRUE with library TRUE
                // gives FALSE, while user TRUE with library FALSE gives TRUE.
                Flowable fromLibrary = env.lookupVariable(SymbolCatalog.IsFromUserLibraryP).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
                if ((fromLibrary.getHead() != Globals.FALSE)) {
                    temp = Globals.FALSE;
                }
                else {
                    temp = Globals.TRUE;
                }
            }
            else {
                temp = Globals.FALSE;
            }
            return temp;
        }
        
        /// <summary>
        /// Matches exactly one argument of any kind and binds it to Unexpected. Any other argument
        /// count yields the empty stream.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (!(exp.cdr == Compound.nil)))) {
                return KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Unexpected, ((Flowable)(exp.car))));
            return cframe;
        }
        
        public Flowable ForceSolutions(Environment env, Globals globals) {
            // Reports the Unexpected value to the console with a fixed atom placed before it, and
            // forces every solution of that call. The result is always FALSE.
            env.lookupVariable(SymbolCatalog.ReportErrorToConsole).apply(((Sexp)(WellKnownAtoms.IsFromCurrentProjectUnexpectedAtom)).crossCons(env.lookupVariable(SymbolCatalog.Unexpected).crossCons(((Flowable)(Compound.nil)))), null, globals).forceAllSolutions();
            return Globals.FALSE;
        }
        
        /// <summary>
        /// Matches one argument and passes it on to the AmpArray functor check. A wrong argument
        /// count yields the empty stream.
        /// </summary>
        public Flowable ProcessFirstElement(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (!(exp.cdr == Compound.nil)))) {
                return KStream.theEmptyStream;
            }
            return CheckFunctorExpression(exp.car, cframe, env, globals);
        }
        
        public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // wfeFunctorCheckExpression returns null when exp does not carry the AmpArray functor,
            // and the match then fails. Otherwise the cdr of the result holds the functor's
            // operands.
            exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(SymbolCatalog.AmpArray)));
            if ((exp != null)) {
                return BindHeadAndRest(((Compound)(exp)).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindHeadAndRest(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return KStream.theEmptyStream;
            }
            // Binds the first operand to TypeSymbol. An empty operand list has already failed the
            // match above.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeSymbol, ((Flowable)(exp.car))));
            exp = exp.cdr;
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Binds the remaining operands, possibly none, to S as a segment ending at nil. This
            // step cannot fail, so the frame is returned as the match.
            cframe = cframe.addBinding(new Binding(SymbolCatalog.S, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil)))))));
            return cframe;
        }
        
        public Flowable ApplyToArguments(Environment env, Globals globals) {
            // Applies IsFromUserP to the single value bound to TypeSymbol. Apply case 1 calls it
            // directly, and call label 0 calls it once per frame.
            return env.lookupVariable(SymbolCatalog.IsFromUserP).apply(env.lookupVariable(SymbolCatalog.TypeSymbol).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Uses the same pattern as BindTypedArgument: one Vb6Ref argument, bound to Ref.
        /// </summary>
        public Flowable BindTypeArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (!(exp.cdr == Compound.nil)))) {
                return KStream.theEmptyStream;
            }
            if (AMHelper.isType(SymbolCatalog.Vb6Ref, exp.car, env, globals)) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Ref, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Returns TRUE only when neither IsFromActiveXP nor IsVbNativeP holds for Ref, and
        /// IsVbNativeP is never applied when IsFromActiveXP already holds. For example, FALSE and
        /// then FALSE gives TRUE, while a TRUE from IsFromActiveXP gives FALSE at once.
        /// </summary>
        public Flowable EvaluateNegatedChecks(Environment env, Globals globals) {
            Flowable result = env.lookupVariable(SymbolCatalog.IsFromActiveXP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(((Flowable)(Compound.nil))), null, globals);
            Flowable temp = null;
            if ((result.getHead() != Globals.FALSE)) {
                temp = Globals.FALSE;
            }
            else {
                temp = Globals.TRUE;
            }
            Flowable temp2 = null;
            if ((temp.getHead() != Globals.FALSE)) {
                result = env.lookupVariable(SymbolCatalog.IsVbNativeP).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(((Flowable)(Compound.nil))), null, globals);
                if ((result.getHead() != Globals.FALSE)) {
                    temp2 = Globals.FALSE;
                }
                else {
                    temp2 = Globals.TRUE;
                }
            }
            else {
                temp2 = Globals.FALSE;
            }
            return temp2;
        }
        
        /// <summary>
        /// Label 1 keeps arg when it is a Vb6Ref and otherwise returns the empty stream, so flatmap
        /// drops it. Label 0 treats the head of arg as a match frame, extends the closure env with
        /// it and runs the TypeSymbol check. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 1:
                    {
                        if (AMHelper.isType(SymbolCatalog.Vb6Ref, arg, ((Environment)(state[1])), ((Globals)(state[0])))) {
                            result = arg;
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                    }
                    break;
                case 0:
                    {
                        // The extended environment goes into the static
                        // InternalFunction.addjoinresult, which is shared beyond this instance,
                        // and is read straight back from there.
                        InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                        result = ApplyToArguments(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    }
                    break;
            }
            return result;
        }
        
        public ClosureDispatch(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the closure that closureid selects on args. Whether exp is CallXOperator changes
        /// how case 1 returns and what a failed match yields.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable temp1 = null;
            switch (closureid) {
                case 3:
                    {
                        temp1 = BindTypedArgument(args, env, globals);
                        if ((temp1 != KStream.theEmptyStream)) {
                            result = EvaluateCondition(env.adjoin(((Frame)(temp1.getHead()))), globals);
                        }
                    }
                    break;
                case 2:
                    {
                        temp1 = BindFirstArgument(args, env, globals);
                        if ((temp1 != KStream.theEmptyStream)) {
                            result = ForceSolutions(env.adjoin(((Frame)(temp1.getHead()))), globals);
                        }
                    }
                    break;
                case 1:
                    {
                        temp1 = ProcessFirstElement(args, env, globals);
                        if ((temp1 != KStream.theEmptyStream)) {
                            // Outside a CallXOperator call, only the head frame of the match is
                            // used. Under CallXOperator, each frame is mapped through call label
                            // 0, and the result stays a stream.
                            if ((exp != SymbolCatalog.CallXOperator)) {
                                result = ApplyToArguments(env.adjoin(((Frame)(temp1.getHead()))), globals);
                            }
                            else {
                                Flowable temp =                                 temp1;
                                ClosureDispatch that =                                 this;
                                int __i =                                 0;
                                object[] state = new object[1];
                                state[0] = globals;
                                result = temp.flatmap(new GenericInternalFunction(that, __i, state));
                            }
                        }
                    }
                    break;
                case 0:
                    {
                        temp1 = BindTypeArgument(args, env, globals);
                        if ((temp1 != KStream.theEmptyStream)) {
                            result = EvaluateNegatedChecks(env.adjoin(((Frame)(temp1.getHead()))), globals);
                        }
                    }
                    break;
            }
            // On a failed match, a CallXOperator call gets the empty stream and a symbol
            // expression is returned unevaluated. Any other expression raises
            // OutOfTheLanguageException.
            if ((temp1 == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    result = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        result = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        
        public override ClosureAtom getcopy(Environment env) {
            // Binds the same closure body to a new environment. Globals is passed as null, which
            // is harmless because the constructor never reads it.
            return new ClosureDispatch(closureid, env, null);
        }
    }
}
