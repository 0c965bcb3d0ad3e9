/*
 * Implements four built-in query procedures as one closure, with closureid choosing the behavior
 * in apply. Each case first matches the call's argument list into a frame of bindings, or yields
 * the empty stream when the arguments don't fit. On a match, it evaluates a body in the closure's
 * environment extended by that frame. For ids 0 and 1 the match is chained through
 * GenericInternalFunction callbacks that re-enter call with labels 0 and 2. When the caller passes
 * CallXOperatorSymbol, the body runs over every matching frame through labels 1 and 3.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq {
    [Serializable]
    public class QueryClosure: ClosureAtom {
        /// <summary>
        /// Only env reaches the base class; cid is kept in closureid and later read by apply and
        /// getcopy.
        /// </summary>
        public QueryClosure (int cid, Environment env, Globals globals) : base (env) {
            closureid = cid;
        }

        /// <summary>
        /// exp is not evaluated here: CallXOperatorSymbol switches ids 0 and 1 to stream mode, and
        /// otherwise exp is the fallback result when the arguments fail to match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result = null;
            Flowable exeval = null;
            // An id outside 0 to 3 matches no case, so exeval and result both stay null and apply
            // returns null.
            switch (closureid) {
                case 3:
                    exeval = BindArgument(args, env, globals);
                    if (exeval != KStream.theEmptyStream) {
                        // The bound frame is returned directly as the Flowable, so getHead reads
                        // it back before it is adjoined to the closure's environment.
                        result = ApplyBoundArgument(env.adjoin((Frame)exeval.getHead()), globals);
                    }
                    break;
                case 2:
                    exeval = BindTypedArgument (args, env, globals);
                    if (exeval != KStream.theEmptyStream){
                        result = ExecuteGoal (env.adjoin((Frame)exeval.getHead()), globals);
                    }    
                    break;
                case 1:
                    exeval = BindNestedArgument(args, env, globals);
                    if (exeval != KStream.theEmptyStream) {
                        // Without the stream operator only the head frame is used; with it every
                        // frame of the stream is passed to call with label 3.
                        if (exp != RuleSymbols.CallXOperatorSymbol) {
                            result = CollectFirstSolutions(env.adjoin((Frame)exeval.getHead()), globals);
                        } else { 
                            result = exeval.flatmap(new GenericInternalFunction(this, 3, globals));
                        }
                    }
                    break;
                case 0:
                    exeval = BindSecondArgument(args, env, globals);
                    if (exeval != KStream.theEmptyStream) {
                        if (exp != RuleSymbols.CallXOperatorSymbol) {
                            result = CollectSecondSolutions(env.adjoin((Frame)exeval.getHead()), globals);
                        } else { 
                            result = exeval.flatmap(new GenericInternalFunction(this, 1, globals));
                        }    
                    }
                    break;
            }
            // Reached on a failed match: stream callers get the empty stream, a symbol expression
            // is returned as is, and anything else throws OutOfTheLanguageException.
            if (exeval == KStream.theEmptyStream) {
                if (exp == RuleSymbols.CallXOperatorSymbol) {
                    result = KStream.theEmptyStream;
                } else {
                    if (exp is SymbolAtom) {
                        result = exp;
                    } else {
                        throw new OutOfTheLanguageException (exp);
                    }    
                }    
            } 
            return result;
        } 
        
        /// <summary>
        /// The copy keeps the id but takes the new environment, and passes a null Globals.
        /// </summary>
        public override ClosureAtom getcopy (Environment env) {
            return new QueryClosure (closureid, env, null);
        }

        /// <summary>
        /// Labels 3 and 1 receive state {globals} and a stream element whose head is the frame;
        /// labels 2 and 0 receive state {exp, env, globals} and the frame itself.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            switch (label) {
                case 3:
                    // The adjoined environment is stored in InternalFunction.addjoinresult before
                    // the body is evaluated with it.
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = CollectFirstSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 2:
                    result = ForwardNestedCheck((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                    result = CollectSecondSolutions(InternalFunction.addjoinresult, (Globals) state[0]);
                    break;
                case 0:
                    result = ForwardSecondCheck((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Matches only a list of exactly one element: (a) binds VarNameSymbol to a, while () or (a
        /// b) give the empty stream.
        /// </summary>
        public Flowable BindArgument(Compound exp, Environment env, Globals globals) { 
            Frame cframe = (PairFrame) PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil){
                cframe = cframe.addBinding (new Binding(RuleSymbols.VarNameSymbol, (Sexp) exp.car));
                return cframe;
            }
            
            return KStream.theEmptyStream;
            
        }


        public Flowable ApplyBoundArgument(Environment env, Globals globals) {
            // Builds the list (value of VarNameSymbol, OptionalSuffixAtom) and applies the
            // environment's StringAppendSymbol procedure to it with no expression.
            return env.lookupVariable (RuleSymbols.StringAppendSymbol).apply(env.lookupVariable(RuleSymbols.VarNameSymbol).crossCons (((Sexp) RuleStringAtoms.OptionalSuffixAtom).crossCons(Compound.nil)), null, globals);
            
        }

        /// <summary>
        /// Chooses the behavior in apply; set by the constructor and carried over by getcopy.
        /// </summary>
        public int closureid = 0;
        public Flowable BindTypedArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = (PairFrame) PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil) {
                // Besides the one-argument rule, the argument must pass AMHelper.isType for
                // VbUserTypeSymbol, or the match fails.
                if (AMHelper.isType (RuleSymbols.VbUserTypeSymbol, exp.car, env, globals)) {
                    cframe = cframe.addBinding (new Binding (RuleSymbols.XSymbol, (Sexp) exp.car));
                } else {
                    return KStream.theEmptyStream;
                }
                return cframe;
            }
            
            return KStream.theEmptyStream;
            
        }

        public Flowable ExecuteGoal (Environment env, Globals globals) {
            // Executes CloneSymbol on the value bound to XSymbol with an empty argument list.
            return MUtils.the_sexecuting (RuleSymbols.CloneSymbol, env.lookupVariable (RuleSymbols.XSymbol)).apply(Compound.nil, null, globals);
        }

        public Flowable BindNestedArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = (PairFrame) PairFrame.nil;
            if (exp != Compound.nil && exp.cdr == Compound.nil){
                return ChainNestedFrame (exp.car, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
            
        }
        /// <summary>
        /// XSymbol is bound first; the single frame is then flatmapped through label 2, which keeps
        /// or drops it depending on the shape of exp.
        /// </summary>
        public Flowable ChainNestedFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable rec = null;
            cframe = cframe.addBinding (new Binding(RuleSymbols.XSymbol, (Sexp) exp));
            rec = cframe;
            return rec.flatmap(new GenericInternalFunction(this, 2, exp, env, globals)); 
        }
        public Flowable ForwardNestedCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckNestedFunctor (exp, cframe, env, globals);
        }

        public Flowable CheckNestedFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null from wfeFunctorCheckExpression with LongKeywordSymbol fails the match;
            // otherwise the checked compound must have nothing after its first element, so only a
            // bare functor form keeps the frame.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.LongKeywordSymbol)) != null) {
                return TerminateNestedOnNil(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable TerminateNestedOnNil (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Defines NewValSymbol as the result of calling the LongKeywordSymbol procedure with no
        /// arguments, then executes SetIncVarSizeSymbol on that value with IncVarSizeSymbol's
        /// result on XSymbol as its one argument. The result of that second step is discarded; the
        /// value bound to NewValSymbol is returned.
        /// </summary>
        public Flowable CollectFirstSolutions (Environment env, Globals globals) {
            ((Sexp) env.defineVariable (RuleSymbols.NewValSymbol, env.lookupVariable (RuleSymbols.LongKeywordSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
            MUtils.the_sexecuting (RuleSymbols.SetIncVarSizeSymbol, env.lookupVariable (RuleSymbols.NewValSymbol)).apply(MUtils.the_sexecuting (RuleSymbols.IncVarSizeSymbol, env.lookupVariable (RuleSymbols.XSymbol)).crossCons (Compound.nil), null, globals).forceAllSolutions(); 

            return env.lookupVariable (RuleSymbols.NewValSymbol); 
        }
        /// <summary>
        /// Same one-argument rule as BindNestedArgument, but the chain goes through label 0 and
        /// checks against IntegerKeywordSymbol.
        /// </summary>
        public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = (PairFrame) PairFrame.nil;
            
            if (exp != Compound.nil && exp.cdr == Compound.nil){
                return ChainSecondFrame (exp.car, cframe, env, globals);
            }
            
            return KStream.theEmptyStream;
            
        }
        public Flowable ChainSecondFrame (Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable rec = null;
            cframe = cframe.addBinding (new Binding(RuleSymbols.XSymbol, (Sexp) exp));
            rec = cframe;
            return rec.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
        }
        public Flowable ForwardSecondCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return CheckSecondFunctor (exp, cframe, env, globals);
        }

        public Flowable CheckSecondFunctor (Sexp exp, Frame cframe, Environment env, Globals globals) {
            // Mirrors CheckNestedFunctor with IntegerKeywordSymbol as the expected functor.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IntegerKeywordSymbol)) != null) {
                return TerminateSecondOnNil(((Compound) exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }

        public Flowable TerminateSecondOnNil (Compound exp, Frame cframe, Environment env, Globals globals) {
            if (exp == Compound.nil) {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Same steps as CollectFirstSolutions, except the new value comes from the
        /// IntegerKeywordSymbol procedure.
        /// </summary>
        public Flowable CollectSecondSolutions (Environment env, Globals globals) {
            ((Sexp) env.defineVariable (RuleSymbols.NewValSymbol, env.lookupVariable (RuleSymbols.IntegerKeywordSymbol).apply(Compound.nil, null, globals))).forceAllSolutions();
            MUtils.the_sexecuting (RuleSymbols.SetIncVarSizeSymbol, env.lookupVariable (RuleSymbols.NewValSymbol)).apply(MUtils.the_sexecuting (RuleSymbols.IncVarSizeSymbol, env.lookupVariable (RuleSymbols.XSymbol)).crossCons (Compound.nil), null, globals).forceAllSolutions(); 

            return env.lookupVariable (RuleSymbols.NewValSymbol); 
        }
    }
}
