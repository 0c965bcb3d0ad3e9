/*
 * Implements four pattern-directed special forms, chosen by a numeric id, that bind call arguments
 * into a fresh frame and evaluate a body in the closure's environment extended with that frame.
 * Each form's binder returns a frame on success or the empty stream on failure. Nested argument
 * patterns are matched through MatchSchArgs with one of the three nested matcher classes.
 * Multi-step matches continue through GenericInternalFunction or GenericPromise callbacks that
 * re-enter call with a label and saved state. When invoked with RuleSymbols.CallXOperator, forms 1
 * and 2 map over every matching frame, while other calls use only the first frame.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq{
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;


    /// <summary>
    /// A closure whose behavior is fixed by closureid; apply dispatches on the id, and call
    /// receives the continuations that apply's flatmaps create.
    /// </summary>
    [Serializable]
    public class SpecialFormClosure:ClosureAtom{
        public int closureid=0;
        /// <summary>
        /// The globals argument is not stored; only the id and the environment passed to the base
        /// are kept.
        /// </summary>
        public SpecialFormClosure (int cid, Environment env,Globals globals)
            :base(env)
        {
            closureid=cid;
        }
        /// <summary>
        /// exp is the calling expression: it chooses between first-frame evaluation and a stream
        /// with one result per matching frame, and decides what a failed match returns.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals){
            Flowable rapval=null;
            Flowable s=null;
            switch(closureid){
                case 3:
                    {
                        // Form 3 accepts exactly one argument and returns it by looking it up
                        // again from the bound frame; e.g. args (a) gives a, while () or (a b)
                        // fail.
                        s=BindSingleArgument (args,env,globals);
                        if(s!=KStream.theEmptyStream){
                            rapval=LookupBoundValue(env.adjoin ((Frame)s.getHead()),globals);
                        }
                        break;
                    }
                case 2:
                    {
                        // Form 2 acts as a test: it returns Globals.TRUE for the first match, or
                        // under CallXOperator one TRUE per matching frame via call label 3.
                        s=ApplyPairForm (args,env,globals);
                        if(s!=KStream.theEmptyStream){
                            if(exp!=RuleSymbols.CallXOperator){
                                rapval=ReturnTrue(env.adjoin ((Frame)s.getHead()),globals);
                            }else{
                                rapval=s.flatmap(new GenericInternalFunction(this,3,globals));
                            }
                        }
                        break;
                    }
                case 1:
                    {
                        // Form 1 feeds matching frames to BuildCompositeExpression, directly for
                        // the first frame or through call label 1 for all frames under
                        // CallXOperator.
                        s=ExpandSingleMatchForm (args,env,globals);
                        if(s!=KStream.theEmptyStream){
                            if(exp!=RuleSymbols.CallXOperator){
                                rapval=BuildCompositeExpression(env.adjoin ((Frame)s.getHead()),globals);
                            }else{
                                rapval=s.flatmap(new GenericInternalFunction(this,1,globals));
                            }
                        }
                        break;
                    }
                case 0:
                    {
                        // Form 0 needs exactly three arguments and evaluates BuildSingleCall in
                        // the extended environment.
                        s=BindThreeArguments (args,env,globals);
                        if(s!=KStream.theEmptyStream){
                            rapval=BuildSingleCall(env.adjoin ((Frame)s.getHead()),globals);
                        }
                        break;
                    }
            }
            // allowOthers
            if(s==KStream.theEmptyStream){
                // No match: a CallXOperator caller gets an empty result stream, a symbol
                // expression is returned as is, and anything else is rejected as outside the
                // language.
                if(exp==RuleSymbols.CallXOperator){
                    return KStream.theEmptyStream;
                }else{
                    if (exp is SymbolAtom){
                        return exp;
                    }else{
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return rapval;
        }
        /// <summary>
        /// The copy keeps the same form id, so it differs only in the environment its bodies
        /// evaluate in.
        /// </summary>
        public override ClosureAtom getcopy(Environment env){
            return new SpecialFormClosure (closureid,env,null);
        }
        /// <summary>
        /// Matches a two-element list whose first element is VbOnErrorGoto or VbGoto (bare or as
        /// the expression of a typed expression) and whose second element EqualPredicate judges
        /// equal to InnerLabel1. Success binds the second element to InnerLabel2.
        /// </summary>
        [Serializable]
        public class SequencePatternMatcher:SchMatcherFunc{
            /// <summary>
            /// The matching methods take their own env parameter, which shadows this field inside
            /// them.
            /// </summary>
            Environment env=null;
            public SequencePatternMatcher(Environment e){
                env=e;
            }
            /// <summary>
            /// Continues only if WfeHelper.wfeCheckExpression returns a non-null expression, which
            /// is then treated as a list.
            /// </summary>
            public Flowable CheckAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
                if((exp=(Sexp)(Compound)WfeHelper.wfeCheckExpression(exp))!=null){
                    return MatchPairList((Compound)exp,cframe,env,globals);
                }else{
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// Matches the first element against the two symbols, then for each resulting frame
            /// call label 2 checks the tail with MatchExpressionPair; an empty list fails.
            /// </summary>
            public Flowable MatchPairList(Compound exp, Frame cframe, Environment env, Globals globals){
                if(exp!=Compound.nil){
                    return MatchInterleaved(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
                }else{
                    return KStream.theEmptyStream;
                }
            }
            /// <summary>
            /// The tail must hold exactly one element; e.g. tail (L) is bound and checked, while ()
            /// or (L M) fail.
            /// </summary>
            public Flowable MatchExpressionPair(Compound exp, Frame cframe, Environment env, Globals globals){
                if(exp==Compound.nil || exp.cdr!=Compound.nil){
                    return KStream.theEmptyStream;
                }
                return ProcessMatchResult(BindMatchedExpression(exp.car,cframe,env,globals),env,globals);
            }
            /// <summary>
            /// Keeps the candidate frame only where the equality check is not Globals.FALSE. A
            /// single-valued result is tested directly; a multi-valued stream is flatmapped through
            /// call label 1, yielding the frame once per non-FALSE value.
            /// </summary>
            public Flowable ProcessMatchResult(Flowable matchresult, Environment env, Globals globals){
                if(matchresult==KStream.theEmptyStream){
                    return KStream.theEmptyStream;
                }
                
                Flowable checkresult=null;
                checkresult=ExtendEnvironmentWithMatch(env.adjoin((Frame)matchresult),globals);
                if(checkresult==KStream.theEmptyStream){
                    checkresult=KStream.theEmptyStream;
                }else if(checkresult.isSingletonStream()){
                    if(checkresult!=Globals.FALSE){
                        checkresult=matchresult;
                    }else{
                        checkresult=KStream.theEmptyStream;
                    }
                }else{
                    checkresult=checkresult.flatmap(new GenericInternalFunction(this,1,matchresult));
                }
                return checkresult;
            }
            /// <summary>
            /// Calls EqualPredicate on the list (InnerLabel1 InnerLabel2) built with crossCons, so
            /// both names must be bound in env; InnerLabel1 comes from the SingleBindingMatcher
            /// step when reached through ApplyPairForm.
            /// </summary>
            public Flowable ExtendEnvironmentWithMatch(Environment env,Globals globals){
                return env.lookupVariable(RuleSymbols.EqualPredicate).apply(env.lookupVariable(RuleSymbols.InnerLabel1).
                    crossCons(
                    env.lookupVariable(RuleSymbols.InnerLabel2).
                    crossCons(Compound.nil)),
                    null,globals);
            }
            /// <summary>
            /// Always succeeds, returning the extended frame itself as the match result.
            /// </summary>
            public Flowable BindMatchedExpression(Sexp exp, Frame cframe, Environment env, Globals globals){
                cframe=cframe.addBinding(new Binding(RuleSymbols.InnerLabel2,(Flowable)exp));
                return cframe;
            }
            /// <summary>
            /// The VbOnErrorGoto test runs at once; the VbGoto test is deferred in a GenericPromise
            /// that re-enters call with label 0, and interleave merges both streams.
            /// </summary>
            public Flowable MatchInterleaved(Sexp exp, Frame cframe, Environment env, Globals globals){
                Frame ccframe = cframe;
                Flowable stackedinterleave=null;
                stackedinterleave=MatchUnderscoreMarker(exp, cframe, env, globals);
                return stackedinterleave.interleave(new GenericPromise(this
                    ,0,exp,ccframe,env,globals));
            }
            /// <summary>
            /// Returns the incoming frame unchanged when exp is VbGoto, bare or as a typed
            /// expression's expression; otherwise fails.
            /// </summary>
            public Flowable MatchEllipsisMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
                if (!(exp.equalp(RuleSymbols.VbGoto) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbGoto)))){
                    return KStream.theEmptyStream;
                }else
                    return cframe;
            }
            /// <summary>
            /// Same test as MatchEllipsisMarker, but for VbOnErrorGoto.
            /// </summary>
            public Flowable MatchUnderscoreMarker(Sexp exp, Frame cframe, Environment env, Globals globals){
                if (!(exp.equalp(RuleSymbols.VbOnErrorGoto) || (exp.typedExpressionp() && exp.getExpression().equalp(RuleSymbols.VbOnErrorGoto)))){
                    return KStream.theEmptyStream;
                }else
                    return cframe;
            }
            /// <summary>
            /// Label 2 resumes MatchPairList with (tail, env, globals) and the frame; label 1
            /// filters one EqualPredicate value against the saved frame; label 0 runs the deferred
            /// VbGoto test. Other labels return null.
            /// </summary>
            public override Flowable call(int label, object[] state, Sexp arg){
                Flowable rapval = null;
                switch(label){
                    case 2:
                        return MatchExpressionPair((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    case 1:
                        if(arg!=Globals.FALSE){
                            return (Flowable)state[0];
                        }else{
                            return KStream.theEmptyStream;
                        }
                    case 0:
                        return MatchEllipsisMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
                }
                return rapval;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals){
                return CheckAndMatch(exp,cframe,env,globals);
            }
        }
		
        /// <summary>
        /// Accepts an expression that WfeHelper.wfeFunctorCheckExpression accepts for LabelKeyword,
        /// and binds the single element after its head to InnerLabel1.
        /// </summary>
        [Serializable]
        public class SingleBindingMatcher:SchMatcherFunc{
            Environment env=null;
            public SingleBindingMatcher(Environment e){
                env=e;
            }
            public Flowable CheckFunctorAndMatch(Sexp exp, Frame cframe, Environment env, Globals globals){
                if((exp=(Sexp)(Compound)WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.LabelKeyword))!=null){
                    return BindElementToVariable(((Compound)exp).cdr,cframe,env,globals);
                }else{
                    return KStream.theEmptyStream;
                }
            }
            public Flowable BindElementToVariable(Compound exp, Frame cframe, Environment env, Globals globals){
                // Zero operands, or two or more, fail the match.
                if(exp==Compound.nil || exp.cdr!=Compound.nil){
                    return KStream.theEmptyStream;
                }
                
                cframe=cframe.addBinding(new Binding(RuleSymbols.InnerLabel1,(Flowable)exp.car));
                return cframe;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals){
                return CheckFunctorAndMatch(exp,cframe,env,globals);
            }
        }
        /// <summary>
        /// Same check as SingleBindingMatcher but binds the single operand to InnerLabel, the name
        /// BuildCompositeExpression reads.
        /// </summary>
        [Serializable]
        public class HeadBindingMatcher:SchMatcherFunc{
            Environment env=null;
            public HeadBindingMatcher(Environment e){
                env=e;
            }
            public Flowable CheckFunctorAndMatchRest(Sexp exp, Frame cframe, Environment env, Globals globals){
                if((exp=(Sexp)(Compound)WfeHelper.wfeFunctorCheckExpression(exp,RuleSymbols.LabelKeyword))!=null){
                    return BindRestElement(((Compound)exp).cdr,cframe,env,globals);
                }else{
                    return KStream.theEmptyStream;
                }
            }
            public Flowable BindRestElement(Compound exp, Frame cframe, Environment env, Globals globals){
                if(exp==Compound.nil || exp.cdr!=Compound.nil){
                    return KStream.theEmptyStream;
                }
                
                cframe=cframe.addBinding(new Binding(RuleSymbols.InnerLabel,(Flowable)exp.car));
                return cframe;
            }
            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals){
                return CheckFunctorAndMatchRest(exp, cframe, env, globals);
            }
        }
        /// <summary>
        /// Starts from PairFrame.nil rather than a caller frame; the frame itself is returned as
        /// the success value.
        /// </summary>
        public Flowable BindSingleArgument (Compound exp,Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            if(exp!=Compound.nil && exp.cdr==Compound.nil){
                cframe=cframe.addBinding(new Binding(RuleSymbols.Other,(Flowable)exp.car));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        public Flowable LookupBoundValue (Environment env, Globals globals){
            return env.lookupVariable(RuleSymbols.Other);
        }
        /// <summary>
        /// Form 2's binder: the first argument binds to OnErrorLabel; the second is matched through
        /// MatchSchArgs with a SingleBindingMatcher and then SchMatcherInternalFunction under Sch1.
        /// Each resulting frame continues at call label 2, which hands the remaining arguments to
        /// MatchFrameWithArgs. Fewer than two arguments fails.
        /// </summary>
        public Flowable ApplyPairForm (Compound exp,Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            bool inext = (exp==Compound.nil);
            if(!inext){
                cframe=cframe.addBinding(new Binding(RuleSymbols.OnErrorLabel,(Flowable)exp.car));exp=exp.cdr;
            }else{
                return KStream.theEmptyStream;
            }
            inext = (exp==Compound.nil);
            if(!inext){
                return new MatchSchArgs().apply(new SchMatcherFuncList(new SingleBindingMatcher(env),null),exp.car,cframe,env,globals).
                    flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch1,new SchMatcherFuncList(new SingleBindingMatcher(env),null),exp.car,env)).
                    flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
            }else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one remaining argument and matches it with SequencePatternMatcher under
        /// Sch2, so result frames carry bindings from all three steps; e.g. args (E P Q) bind E,
        /// then match P, then Q.
        /// </summary>
        public Flowable MatchFrameWithArgs (Compound exp,Frame cframe,Environment env, Globals globals){
            if(exp==Compound.nil || exp.cdr!=Compound.nil){
                return KStream.theEmptyStream;
            }
            
            return new MatchSchArgs().apply(new SchMatcherFuncList(new SequencePatternMatcher(env),null),exp.car,cframe,env,globals).
                flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch2,new SchMatcherFuncList(new SequencePatternMatcher(env),null),exp.car,env));
        }
        /// <summary>
        /// Ignores its environment, so form 2's result depends only on whether a match exists.
        /// </summary>
        public Flowable ReturnTrue (Environment env, Globals globals){
            return Globals.TRUE;
        }
        /// <summary>
        /// Form 1's binder: like ApplyPairForm, but the second argument is matched with
        /// HeadBindingMatcher under Sch, and call label 0 binds exactly one remaining argument.
        /// </summary>
        public Flowable ExpandSingleMatchForm (Compound exp,Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            bool inext = (exp==Compound.nil);
            if(!inext){
                cframe=cframe.addBinding(new Binding(RuleSymbols.OnErrorLabel,(Flowable)exp.car));exp=exp.cdr;
            }else{
                return KStream.theEmptyStream;
            }
            inext = (exp==Compound.nil);
            if(!inext){
                return new MatchSchArgs().apply(new SchMatcherFuncList(new HeadBindingMatcher(env),null),exp.car,cframe,env,globals).
                    flatmap(new SchMatcherInternalFunction(RuleSymbols.Sch,new SchMatcherFuncList(new HeadBindingMatcher(env),null),exp.car,env)).
                    flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
            }else
                return KStream.theEmptyStream;
        }
        /// <summary>
        /// Extends the frame produced by the earlier matches rather than starting a new one,
        /// binding the last argument to Y.
        /// </summary>
        public Flowable BindSingleFrame (Compound exp,Frame cframe,Environment env, Globals globals){
            if(exp==Compound.nil || exp.cdr!=Compound.nil){
                return KStream.theEmptyStream;
            }
            cframe=cframe.addBinding(new Binding(RuleSymbols.Y,(Flowable)exp.car));
            return cframe;
        }
        /// <summary>
        /// Evaluates nested calls innermost first: Nop with no arguments, Caret on (Sch, Nop's
        /// result), RemoveGotosToLabel on (InnerLabel, Caret's result), then IsConflictiveTryBlock
        /// on (OnErrorLabel, that result, Y). Every name is looked up in env.
        /// </summary>
        public Flowable BuildCompositeExpression (Environment env, Globals globals){
            return env.lookupVariable(RuleSymbols.IsConflictiveTryBlock).apply(
            env.lookupVariable(RuleSymbols.OnErrorLabel).
            crossCons(
            env.lookupVariable(RuleSymbols.RemoveGotosToLabel).apply(
            env.lookupVariable(RuleSymbols.InnerLabel).
            crossCons(
            env.lookupVariable(RuleSymbols.Caret).apply(
            env.lookupVariable(RuleSymbols.Sch).
            crossCons(
            env.lookupVariable(RuleSymbols.Nop).apply(
            Compound.nil,null,globals).
            crossCons(Compound.nil)),null,globals).
            crossCons(Compound.nil)),null,globals).
            crossCons(
            env.lookupVariable(RuleSymbols.Y).
            crossCons(Compound.nil))),null,globals);
        }
        /// <summary>
        /// Length() demands exactly three arguments, bound in order; e.g. (E A B) gives
        /// OnErrorLabel=E, X=A, Y=B.
        /// </summary>
        public Flowable BindThreeArguments (Compound exp,Environment env, Globals globals){
            Frame cframe = PairFrame.nil;
            if(exp.Length()==3){
                cframe=cframe.addBinding(new Binding(RuleSymbols.OnErrorLabel,(Flowable)exp.car));exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(RuleSymbols.X,(Flowable)exp.car));exp=exp.cdr;
                cframe=cframe.addBinding(new Binding(RuleSymbols.Y,(Flowable)exp.car));exp=exp.cdr;
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes only OnErrorLabel and X; Y stays bound in the frame but is not read here.
        /// </summary>
        public Flowable BuildSingleCall (Environment env, Globals globals){
            return env.lookupVariable(RuleSymbols.IsConflictiveTryBlock).apply(
            env.lookupVariable(RuleSymbols.OnErrorLabel).
            crossCons(
            env.lookupVariable(RuleSymbols.X).
            crossCons(Compound.nil)),null,globals);
        }
        /// <summary>
        /// Labels 3 and 1 take the head of a stream element as a frame, adjoin it to the closure's
        /// own env, and store that environment in the static InternalFunction.addjoinresult before
        /// evaluating the body; state[0] carries the globals. Labels 2 and 0 receive a frame with
        /// state (remaining args, env, globals) to finish ApplyPairForm or ExpandSingleMatchForm.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg){
            Flowable rapval = null;
            switch(label){
                case 3:
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    rapval=ReturnTrue(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 2:
                    rapval=MatchFrameWithArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
                case 1:
                    InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
                    rapval=BuildCompositeExpression(InternalFunction.addjoinresult,(Globals)state[0]);
                    break;
                case 0:
                    rapval=BindSingleFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
                    break;
            }
            return rapval;
        }
    }
}
