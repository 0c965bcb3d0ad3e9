/*
 * Implements four small goal closures of the upgrade translator in one class, with closureid
 * choosing which one an instance runs. apply first matches the argument list against a pattern. A
 * match builds a Frame of bindings and a mismatch gives the empty stream. The captured environment
 * is then extended with that frame and the chosen body is evaluated. When the body expression is
 * the CallX operator symbol, closures 0 and 2 instead flatmap the binding stream through
 * GenericInternalFunction, which calls back into call with label 0 or 1 to run the same bodies.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq {
    using System;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.utils;
    using UpgradeAtomTable = Zenletia.VBUpgrade.TranslatorTypes.UpgradeAtomTable;

    /// <summary>
    /// A lambda closure instance.
    /// 
    /// </summary>
    [System.Serializable]
    public  class  GoalClosure : ClosureAtom {
        /// <summary>
        /// Selects the closure body: 3 returns its one argument, 2 accepts any arguments and
        /// returns nil, 1 derives an index result from stored array dimensions, and 0 passes a
        /// paren-checked operand to RemoveParen. Set by the constructor and carried over by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// Apply: applies a closure.
        /// </summary>
        /// <param name="args">the closure args.</param>
        /// <param name="exp">the body expression.</param>
        /// <param name="globals">the global constructs.</param>
        /// <returns>a flowable.</returns>
        public override   Flowable  apply(Compound  args, Flowable  exp, Globals  globals) {
            Flowable ret = null;
            Flowable tmp = null;
            switch(closureid) {
                case 3 : 
                    tmp = BindFirstArgument(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        ret = LookupBoundValue(env.adjoin((Frame) tmp.getHead()), globals);
                    }
                    break;
                case 2 : 
                    tmp = BindSegment(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        // Under CallX the whole binding stream is mapped instead of only its head,
                        // and label 1 in call routes each frame to ReturnNil, so both paths use
                        // the same body.
                        if (exp != SymbolRegistry.CallXOperatorSymbol)                            ret = ReturnNil(env.adjoin((Frame) tmp.getHead()), globals);
                        else                            ret = tmp .flatmap(new GenericInternalFunction(this,1,new object[] { globals}));
                    }
                    break;
                case 1 : 
                    tmp = BindSecondArgument(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        ret = EvaluateCondition(env.adjoin((Frame) tmp.getHead()), globals);
                    }
                    break;
                case 0 : 
                    tmp = BindFirstOperand(args, env, globals);
                    if (tmp != KStream.theEmptyStream) {
                        // Under CallX each frame of the binding stream reaches ApplyQueryGoal
                        // through label 0 in call, instead of only the first frame.
                        if (exp != SymbolRegistry.CallXOperatorSymbol)                            ret = ApplyQueryGoal(env.adjoin((Frame) tmp.getHead()), globals);
                        else                            ret = tmp .flatmap(new GenericInternalFunction(this,0,new object[] { globals}));
                    }
                    break;
            }
            // Reached when the argument list failed to match; for example, closure 3 applied to (a
            // b) lands here. A CallX body gives no solutions, a symbol body is returned as it
            // stands, and any other body raises OutOfTheLanguageException.
            if (tmp == KStream.theEmptyStream) {
                if (exp == SymbolRegistry.CallXOperatorSymbol) {
                    ret =  KStream.theEmptyStream;
                }
                else {
                    if (exp is SymbolAtom) {
                        ret =  exp;
                    }
                    else  {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Accepts exactly one argument: the test passes only when exp is non-empty and its cdr is
        /// nil. So (a) binds CurrentIndexSymbol to a, while () and (a b) give the empty stream.
        /// </summary>
        public  Flowable  BindFirstArgument(Compound  exp, Environment  env, Globals  globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))            cframe =  cframe.addBinding(new Binding(SymbolRegistry.CurrentIndexSymbol, (Flowable) exp.car));
            else            return KStream.theEmptyStream;
            return cframe;
        }
        
        public  Flowable  LookupBoundValue(Environment  env, Globals  globals) {
            return env.lookupVariable(SymbolRegistry.CurrentIndexSymbol);
        }
        
        /// <summary>
        /// Never returns the empty stream: the whole argument list, even an empty one, is wrapped
        /// in a SegmentAtom and bound to AllSymbol.
        /// </summary>
        public  Flowable  BindSegment(Compound  exp, Environment  env, Globals  globals) {
            Frame cframe = PairFrame.nil;
            return AddSegmentBinding(exp, exp, cframe, env, globals);
        }
        
        public  Flowable  AddSegmentBinding(Compound  exp, Compound  iseg, Frame  cframe, Environment  env, Globals  globals) {
            return cframe =  cframe.addBinding(new Binding(SymbolRegistry.AllSymbol, (Flowable) new SegmentAtom(exp, Compound.nil)));
        }
        
        public  Flowable  ReturnNil(Environment  env, Globals  globals) {
            return  Compound.nil;
        }
        
        /// <summary>
        /// Same one-argument rule as BindFirstArgument, binding the value to ArrayNameSymbol for
        /// EvaluateCondition to read.
        /// </summary>
        public  Flowable  BindSecondArgument(Compound  exp, Environment  env, Globals  globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))            cframe =  cframe.addBinding(new Binding(SymbolRegistry.ArrayNameSymbol, (Flowable) exp.car));
            else            return KStream.theEmptyStream;
            return cframe;
        }
        
        /// <summary>
        /// First builds a key by appending the project name, a dot separator and the array name.
        /// GetHash is applied to that key together with the array-dimension-usage value. The result
        /// is defined as DimsSymbol in this environment, and forceAllSolutions runs that definition
        /// eagerly. The tests below read Dims back by name, so this step must come first.
        /// </summary>
        public  Flowable  EvaluateCondition(Environment  env, Globals  globals) {
            ((Sexp)env.defineVariable(SymbolRegistry.DimsSymbol, env.lookupVariable(SymbolRegistry.GetHashSymbol) .apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol) .apply(env.lookupVariable(SymbolRegistry.ProjectNameSymbol) .crossCons( ((Sexp)UpgradeAtomTable.DotSeparator) .crossCons( env.lookupVariable( SymbolRegistry.ArrayNameSymbol) .crossCons( Compound.nil) ) ), null, globals) .crossCons( env.lookupVariable(SymbolRegistry.ArrayDimensionUsageSymbol) .crossCons( Compound.nil) ), null, globals) ) ).forceAllSolutions();
            Flowable tmp;
            // Branches are tried in order. Missing dimensions give nil, and a segment length above
            // one gives nil. A length of exactly one passes the first element to
            // GetInitialIndexForAllDims. Any remaining case falls to the always-true test and
            // gives nil. For example, a Dims of length 2 stops at the second test.
            if ((env.lookupVariable(SymbolRegistry.IsNullSymbol) .apply(env.lookupVariable(SymbolRegistry.DimsSymbol) .crossCons( Compound.nil) , null, globals) .getHead() != Globals.FALSE))            tmp =  Compound.nil;
            else             if ((env.lookupVariable(SymbolRegistry.GreaterThanSymbol) .apply(env.lookupVariable(SymbolRegistry.SegmentLengthSymbol) .apply(env.lookupVariable(SymbolRegistry.DimsSymbol) .crossCons( Compound.nil) , null, globals) .crossCons( ((Sexp)UpgradeAtomTable.One) .crossCons( Compound.nil) ) , null, globals) .getHead() != Globals.FALSE))            tmp =  Compound.nil;
            else             if ((env.lookupVariable(SymbolRegistry.EqualSymbol) .apply(env.lookupVariable(SymbolRegistry.SegmentLengthSymbol) .apply(env.lookupVariable(SymbolRegistry.DimsSymbol) .crossCons( Compound.nil) , null, globals) .crossCons( ((Sexp)UpgradeAtomTable.One) .crossCons( Compound.nil) ) , null, globals) .getHead() != Globals.FALSE))            tmp =  env.lookupVariable(SymbolRegistry.GetInitialIndexForAllDimsSymbol) .apply( ((Sexp)Compound.nil) .crossCons( MUtils.the_sexecuting(SymbolRegistry.DimsSymbol, env.lookupVariable(SymbolRegistry.SegmentFirstSymbol) .apply(env.lookupVariable(SymbolRegistry.DimsSymbol) .crossCons( Compound.nil) , null, globals)) .crossAppend( Compound.nil) ), null, globals);
            else             if ((((Sexp)Globals.TRUE) .getHead() != Globals.FALSE))            tmp =  Compound.nil;
            else            tmp =  Globals.FALSE;
            return tmp;
        }
        
        /// <summary>
        /// Also requires exactly one argument, which must then pass the paren functor check in
        /// CheckFunctorAndBind.
        /// </summary>
        public  Flowable  BindFirstOperand(Compound  exp, Environment  env, Globals  globals) {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))            return CheckFunctorAndBind(exp.car, cframe, env, globals);
            else            return KStream.theEmptyStream;
        }
        
        public  Flowable  CheckFunctorAndBind(Sexp  exp, Frame  cframe, Environment  env, Globals  globals) {
            // A non-null result from wfeFunctorCheckExpression with ParenSymbol is cast to
            // Compound, and only its cdr, the operands after the functor, goes on to BindHead. A
            // null result gives the empty stream.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParenSymbol))!=null) return BindHead(((Compound)exp) .cdr, cframe, env, globals) ;
            else            return KStream.theEmptyStream;
        }
        
        public  Flowable  BindHead(Compound  exp, Frame  cframe, Environment  env, Globals  globals) {
            // The checked expression must have exactly one operand, which is bound to XSymbol.
            // Zero or two operands fail the match.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))            cframe =  cframe.addBinding(new Binding(SymbolRegistry.XSymbol, (Flowable) exp.car));
            else            return KStream.theEmptyStream;
            return cframe;
        }
        
        public  Flowable  ApplyQueryGoal(Environment  env, Globals  globals) {
            // Applies the environment's RemoveParen function to a one-element list holding the
            // operand bound to X.
            return env.lookupVariable(SymbolRegistry.RemoveParenSymbol) .apply(env.lookupVariable(SymbolRegistry.XSymbol) .crossCons( Compound.nil) , null, globals);
        }
        /// <summary>
        /// The environment goes to the ClosureAtom base and becomes the env that apply extends;
        /// globals is not stored.
        /// </summary>
        public GoalClosure(int cid, Environment env, Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Gives the same closure body a different environment, keeping closureid. Passing null
        /// globals has no effect because the constructor never reads it.
        /// </summary>
        public override    ClosureAtom  getcopy(Environment  env) {
            return new GoalClosure(this.closureid, env, null);
        }
        /// <summary>
        /// Continuation for the flatmap built in apply: label 1 belongs to closure 2 and label 0 to
        /// closure 0, and state[0] holds the Globals captured there. Each solution's head is a
        /// binding frame that extends the captured env before the body runs.
        /// </summary>
        public override    Flowable  call(int  label, object[]  state, Sexp  arg) {
            Flowable ret = null;
            switch(label) {
                case 1 : 
                    // The extended environment is also stored in the static
                    // InternalFunction.addjoinresult, shared across instances, before the body
                    // uses it.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    ret = ReturnNil(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0 : 
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    ret = ApplyQueryGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
            }
            return ret;
        }    }
}
