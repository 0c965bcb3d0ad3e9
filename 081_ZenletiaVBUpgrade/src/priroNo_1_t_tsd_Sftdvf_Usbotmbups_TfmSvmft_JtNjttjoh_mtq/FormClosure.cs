/*
 * Implements a callable closure that tests its single argument against one keyword form and, on a
 * match, calls the procedure bound to that keyword. The closureid picks the keyword symbol from
 * RuleSymbols: 0 Date, 1 Boolean, 2 Char and 3 Uint32. apply runs RunStageN, which binds X to the
 * argument in a fresh frame and, through flatmap and the call method, goes on to DispatchStageN,
 * CheckStageN and FinishStageN, yielding either that frame or the empty stream. apply then looks
 * the keyword up once, in the closure environment extended by the first frame, or, for the CallX
 * operator, flatmaps a lookup over every frame. The call method routes each flatmap callback back
 * to the right stage by its integer label.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TfmSvmft_JtNjttjoh_mtq {
    
    
    /// <summary>
    /// Each instance serves one of four forms chosen by closureid; the four stage families differ
    /// only in their keyword symbol and callback labels.
    /// </summary>
    [System.Serializable()]
    public class FormClosure : ClosureAtom {
        
        /// <summary>
        /// Values 0 to 3 select a stage in apply; any other value matches no branch, so newstream
        /// and res both stay null and apply returns null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is ignored here, which is why getcopy can pass null for it.
        /// </summary>
        public FormClosure(int cid, Environment env, Globals globals) : 
                base(env) {
            this.closureid = cid;
        }
        
        /// <summary>
        /// exp tells how the closure was invoked: the CallX operator symbol asks for a stream with
        /// a lookup per matching frame, while anything else takes only the head frame and returns a
        /// single lookup result.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable res = null;
            Flowable newstream = null;
            if ((this.closureid == 3)) {
                newstream = this.RunStage3(args, this.env, globals);
                // This is a reference comparison, so only the shared empty-stream instance counts
                // as a failed match.
                if ((newstream != KStream.theEmptyStream)) {
                    if ((exp != RuleSymbols.CallXOperatorSymbol)) {
                        // The closure's own environment is extended with the first frame, so the
                        // keyword lookup runs where X is bound to the argument.
                        res = this.LookupStage3(this.env.adjoin(((Frame)(newstream.getHead()))), globals);
                    }
                    else {
                        // Label 7 makes call run LookupStage3 for each frame of the stream; stages
                        // 2, 1 and 0 use labels 5, 3 and 1 in the same way.
                        res = newstream.flatmap(new GenericInternalFunction(this, 7, new object[] {
                                        globals}));
                    }
                }
            }
            else {
                if ((this.closureid == 2)) {
                    newstream = this.RunStage2(args, this.env, globals);
                    if ((newstream != KStream.theEmptyStream)) {
                        if ((exp != RuleSymbols.CallXOperatorSymbol)) {
                            res = this.LookupStage2(this.env.adjoin(((Frame)(newstream.getHead()))), globals);
                        }
                        else {
                            res = newstream.flatmap(new GenericInternalFunction(this, 5, new object[] {
                                            globals}));
                        }
                    }
                }
                else {
                    if ((this.closureid == 1)) {
                        newstream = this.RunStage1(args, this.env, globals);
                        if ((newstream != KStream.theEmptyStream)) {
                            if ((exp != RuleSymbols.CallXOperatorSymbol)) {
                                res = this.LookupStage1(this.env.adjoin(((Frame)(newstream.getHead()))), globals);
                            }
                            else {
                                res = newstream.flatmap(new GenericInternalFunction(this, 3, new object[] {
                                                globals}));
                            }
                        }
                    }
                    else {
                        if ((this.closureid == 0)) {
                            newstream = this.RunStage0(args, this.env, globals);
                            if ((newstream != KStream.theEmptyStream)) {
                                if ((exp != RuleSymbols.CallXOperatorSymbol)) {
                                    res = this.LookupStage0(this.env.adjoin(((Frame)(newstream.getHead()))), globals);
                                }
                                else {
                                    res = newstream.flatmap(new GenericInternalFunction(this, 1, new object[] {
                                                    globals}));
                                }
                            }
                        }
                    }
                }
            }

            // On a failed match, CallX gets the empty stream, meaning no results; any other symbol
            // is returned unchanged as the result, and a non-symbol exp raises
            // OutOfTheLanguageException.
            if ((newstream == KStream.theEmptyStream)) {
                if ((exp == RuleSymbols.CallXOperatorSymbol)) {
                    res = KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        res = exp;
                    }
                    else {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return res;
        }
        
        /// <summary>
        /// The copy keeps the stage id but binds to the given environment; globals is passed as
        /// null because the constructor does not use it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new FormClosure(this.closureid, env, null);
        }
        
        /// <summary>
        /// Only a one-element argument list is accepted: nil args, or a list with a second element
        /// such as (a b), returns the empty stream before any binding is made.
        /// </summary>
        public Flowable RunStage3(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return this.BindStage3(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Adds X bound to the argument to the empty frame, then treats that frame as a stream and
        /// flatmaps label 6 over it, which reaches DispatchStage3 with the frame and the saved exp,
        /// env and globals.
        /// </summary>
        public Flowable BindStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp))));
            res = cframe;
            return res.flatmap(new GenericInternalFunction(this, 6, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        /// <summary>
        /// Target of callback label 6; it only forwards to the keyword check.
        /// </summary>
        public Flowable DispatchStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.CheckStage3(exp, cframe, env, globals);
        }
        
        public Flowable CheckStage3(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // The helper result replaces exp: when non-null it is cast to Compound and its tail
            // goes to FinishStage3, and null means the argument is not a Uint32 keyword form.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.Uint32KeywordSymbol)) != null)) {
                return this.FinishStage3(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only when nothing follows the keyword, returning the frame with X bound; any
        /// extra element makes the match fail with the empty stream.
        /// </summary>
        public Flowable FinishStage3(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Fetches the value bound to the Uint32 keyword symbol in env and applies it with no
        /// arguments and a null exp; its result is what the closure returns.
        /// </summary>
        public Flowable LookupStage3(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.Uint32KeywordSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Same one-argument rule as RunStage3, for the Char keyword stage.
        /// </summary>
        public Flowable RunStage2(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return this.BindStage2(exp.car, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Label 4 sends the single frame on to DispatchStage2 with the saved exp, env and globals.
        /// </summary>
        public Flowable BindStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp))));
            res = cframe;
            return res.flatmap(new GenericInternalFunction(this, 4, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        public Flowable DispatchStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.CheckStage2(exp, cframe, env, globals);
        }
        
        public Flowable CheckStage2(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null helper result means the argument is not a Char keyword form, so the match
            // fails.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CharKeywordSymbol)) != null)) {
                return this.FinishStage2(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only a bare Char form with no further elements.
        /// </summary>
        public Flowable FinishStage2(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Char keyword procedure is called with no arguments once X is bound.
        /// </summary>
        public Flowable LookupStage2(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.CharKeywordSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Same one-argument rule as RunStage3, for the Boolean keyword stage.
        /// </summary>
        public Flowable RunStage1(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return this.BindStage1(exp.car, cframe, env, globals);
            }
        }
        
        public Flowable BindStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp))));
            res = cframe;
            // Label 2 sends the frame on to DispatchStage1.
            return res.flatmap(new GenericInternalFunction(this, 2, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        public Flowable DispatchStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.CheckStage1(exp, cframe, env, globals);
        }
        
        public Flowable CheckStage1(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null helper result means the argument is not a Boolean keyword form, so the match
            // fails.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.BooleanKeywordSymbol)) != null)) {
                return this.FinishStage1(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishStage1(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Boolean keyword procedure is called with no arguments once X is bound.
        /// </summary>
        public Flowable LookupStage1(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.BooleanKeywordSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Same one-argument rule as RunStage3, for the Date keyword stage.
        /// </summary>
        public Flowable RunStage0(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp == Compound.nil) 
                        || (exp.cdr != Compound.nil))) {
                return KStream.theEmptyStream;
            }
            else {
                return this.BindStage0(exp.car, cframe, env, globals);
            }
        }
        
        public Flowable BindStage0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable res = null;
            cframe = cframe.addBinding(new Binding(RuleSymbols.XSymbol, ((Flowable)(exp))));
            res = cframe;
            // Label 0 sends the frame on to DispatchStage0.
            return res.flatmap(new GenericInternalFunction(this, 0, new object[] {
                            exp,
                            env,
                            globals}));
        }
        
        public Flowable DispatchStage0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return this.CheckStage0(exp, cframe, env, globals);
        }
        
        public Flowable CheckStage0(Sexp exp, Frame cframe, Environment env, Globals globals) {
            // A null helper result means the argument is not a Date keyword form, so the match
            // fails.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DateKeywordSymbol)) != null)) {
                return this.FinishStage0(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable FinishStage0(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The Date keyword procedure is called with no arguments once X is bound.
        /// </summary>
        public Flowable LookupStage0(Environment env, Globals globals) {
            return env.lookupVariable(RuleSymbols.DateKeywordSymbol).apply(Compound.nil, null, globals);
        }
        
        /// <summary>
        /// Even labels carry state as exp, env and globals and receive the match frame as arg; odd
        /// labels carry only globals and receive a frame from the matched stream. A label with no
        /// case returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable res = null;
            switch (label) {
                case 7:
                    // The head of arg is adjoined to the closure's own env, not to an environment
                    // from state, and is kept in the static InternalFunction.addjoinresult, which
                    // every caller shares, before the lookup uses it.
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = this.LookupStage3(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 6:
                    // state[0] is the argument saved by BindStage3 and arg is the frame holding X,
                    // so the check sees the same expression that was bound.
                    res = this.DispatchStage3(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 5:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = this.LookupStage2(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 4:
                    res = this.DispatchStage2(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = this.LookupStage1(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 2:
                    res = this.DispatchStage1(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                    res = this.LookupStage0(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 0:
                    res = this.DispatchStage0(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
            }
            return res;
        }
    }
}
