/*
 * Implements four pattern-matching rewrite rules, with the integer given at construction choosing
 * the rule that apply runs on an argument list. Matching starts from an empty PairFrame and adds
 * bindings such as Stats1, Stats2, ExtraParams, Decl and DeclStat, returning the frame for a match
 * or the empty stream for none. Where a rule can match in more than one place, the results are
 * combined with flatmap and interleave, and GenericInternalFunction and GenericPromise
 * continuations re-enter through call with a numeric label and a captured state array. Rewriting
 * adjoins a match frame to the closure's environment and then applies rule-language functions
 * looked up there, such as GenerateResumeNextStat, Segment and Seq. When exp is CallXOperator,
 * every solution is rewritten and a failed match yields the empty stream; otherwise only the first
 * solution is used, and a failed match returns a symbol exp unchanged or throws.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
     /// <summary>
     /// A closure atom over an environment that serves four rules. Its helpers all return a
     /// Flowable: a frame when a single match succeeds, KStream.theEmptyStream when it fails, or a
     /// stream built by flatmap or interleave when continuations are involved. Callers test for
     /// failure by comparing the result with theEmptyStream by reference.
     /// </summary>
     [Serializable]
     public class OnErrorRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the rule that apply runs: 0 is the Def split, 1 the DefList declaration split, 2
        /// the OnErrorResumeNext split and 3 the Seq form. getcopy passes it on, so copies run the
        /// same rule.
        /// </summary>
        public int closureid=0;
        
        /// <summary>
        /// globals is accepted but not stored. apply and call receive it again each time, and
        /// continuations carry it in their state arrays. The environment goes to the base class and
        /// is read back as this.env for lookups and adjoining.
        /// </summary>
        public  OnErrorRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Matches args against the selected rule's pattern and builds the rewrite from the
        /// bindings. exp decides whether only the first solution is rewritten or all of them, and
        /// what a failed match turns into.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // tmp holds the value to return. currentResult holds the raw match stream, which the
            // check after the switch tests for failure.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentResult = null;
            
            // The four cases share one shape and differ only in matcher, rewriter and continuation
            // label. Labels 14, 12, 8 and 3 must stay in step with the rewrite cases of the same
            // numbers in call.
            switch (this.closureid) {
            // Rule 3: the first argument must be a Seq form, and the remaining arguments become
            // ExtraParams.
            case 3 :
                currentResult = MatchSeqArgs(args, this.env, globals);
                // Only a successful match is rewritten. On failure tmp stays unset here and is
                // decided after the switch.
                if (currentResult != KStream.theEmptyStream) {
                    // Outside CallXOperator only the first solution counts. Its head is cast to
                    // PairFrame and adjoined to the closure's env, so the rewriter can see the
                    // rule's functions and the pattern variables through one environment.
                    if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
                        tmp = this.RewriteSeq(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) currentResult.getHead()), globals);                        
                    } else {
                        // Under CallXOperator every solution is rewritten: flatmap passes each one
                        // to call with label 14, which adjoins that solution's frame and runs
                        // RewriteSeq. globals travels in the state array because call has no
                        // globals parameter.
                        tmp = currentResult.flatmap(new GenericInternalFunction( this, 14, new object[]{globals}));
                    }                    
                }
                break;
            // Rule 2: the statements in a segment are split around an OnErrorResumeNext form that
            // has no arguments. Label 12 in call leads back to RewriteResumeNext.
            case 2 :
                currentResult = MatchResumeNextArgs(args, this.env, globals);
                if (currentResult != KStream.theEmptyStream) {
                    if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
                        tmp = this.RewriteResumeNext(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) currentResult.getHead()), globals);                        
                    } else {
                        tmp = currentResult.flatmap(new GenericInternalFunction( this, 12, new object[]{globals}));
                    }                    
                }
                break;
            // Rule 1: the statements in a segment are split around a two-argument DefList
            // declaration. Label 8 in call leads back to RewriteDeclInit.
            case 1 :
                currentResult = MatchDeclInitArgs(args, this.env, globals);
                if (currentResult != KStream.theEmptyStream) {
                    if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
                        tmp = this.RewriteDeclInit(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) currentResult.getHead()), globals);                        
                    } else {
                        tmp = currentResult.flatmap(new GenericInternalFunction( this, 8, new object[]{globals}));
                    }                    
                }
                break;
            // Rule 0: the statements in a segment are split around a Def form. Label 3 in call
            // leads back to RewriteSingleDef.
            case 0 :
                currentResult = MatchSingleDefArgs(args, this.env, globals);
                if (currentResult != KStream.theEmptyStream) {
                    if (exp != Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
                        tmp = this.RewriteSingleDef(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) currentResult.getHead()), globals);                        
                    } else {
                        tmp = currentResult.flatmap(new GenericInternalFunction( this, 3, new object[]{globals}));
                    }                    
                }
                break;
            }
            
            // A failed match is turned into a result that depends on exp. Under CallXOperator it
            // becomes the empty stream, so the caller sees no solution. Otherwise a symbol exp is
            // returned unchanged.
            if (currentResult == KStream.theEmptyStream) {
                if (exp == Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.CallXOperator) {
                    tmp = KStream.theEmptyStream;
                } else {
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                        tmp = exp;
                    } else {
                        // Any exp that is neither CallXOperator nor a SymbolAtom, with no rule
                        // match, is rejected here, and the exception carries exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }                
            }

            return tmp;
        }
        
        /// <summary>
        /// Rebinds the same rule to another environment. The constructor does not keep globals, so
        /// passing null for it changes nothing.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
         {
             return new Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorRulesClosure(closureid, env, null);
         }

        /// <summary>
        /// Re-entry point for every continuation made in this class. The label picks the step, and
        /// state holds the values captured when the continuation was built, in the order its
        /// creator listed them. Matching labels cast arg itself to a frame, while rewrite labels
        /// (14, 12, 8, 3) take the head of arg as the frame to adjoin.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            // rvalue stays null for a label outside 0 to 14.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable rvalue = null;
            switch (label) {
            // Label 14, from apply under CallXOperator: rewrites one solution of rule 3. state[0]
            // is globals.
            case 14 :
                // addjoinresult is a static field of InternalFunction, so all continuations share
                // it. It is written and read back straight away, and nothing later in this method
                // relies on it keeping its value.
                InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) arg.getHead());
                rvalue = RewriteSeq(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 13, from MatchSeqArgs: arg is the frame that matched the Seq form. state holds
            // {remaining args, env, globals}, and those args become ExtraParams.
            case 13 :
                rvalue = MatchSeqRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 12: rewrites one solution of rule 2 with the frame taken from the head of arg.
            case 12 :
                InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) arg.getHead());
                rvalue = RewriteResumeNext(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 11, from MatchResumeNextArgs: adds ExtraParams from the captured remaining
            // arguments to the frame produced by the segment split.
            case 11 :
                rvalue = MatchResumeNextRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 10 is the promise from SplitResumeNextStats. It restarts the scan one element
            // past the match at state[0], keeping the original segment start state[1] and the
            // frame state[2] from before Stats1 was bound, so later split points get fresh
            // bindings.
            case 10 :
                rvalue = SplitResumeNextStats(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Label 9, from MatchResumeNextElement: state[0] is the list after the matched
            // element, and it becomes Stats2 on the frame in arg.
            case 9 :
                rvalue = MatchResumeNextTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 8: rewrites one solution of rule 1 with the frame taken from the head of arg.
            case 8 :
                InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) arg.getHead());
                rvalue = RewriteDeclInit(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 7, from MatchDeclInitArgs: adds ExtraParams from the captured remaining
            // arguments.
            case 7 :
                rvalue = MatchDeclInitRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 6 is the promise from SplitDeclInitStats. It resumes after the matched
            // declaration with the pre-Stats1 frame, just as label 10 does for rule 2.
            case 6 :
                rvalue = SplitDeclInitStats(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Label 5, from MatchDeclInitElement: binds the statements after the matched
            // declaration as Stats2.
            case 5 :
                rvalue = MatchDeclInitTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 4, from MatchDeclStat: state[0] is the whole DefList element, which becomes
            // DeclStat on the frame that MatchDefListForm produced.
            case 4 :
                rvalue = BindDeclStat((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 3: rewrites one solution of rule 0 with the frame taken from the head of arg.
            case 3 :
                InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame) arg.getHead());
                rvalue = RewriteSingleDef(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 2, from MatchSingleDefArgs: adds ExtraParams from the captured remaining
            // arguments.
            case 2 :
                rvalue = MatchSingleDefRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 1 is the promise from SplitSingleDefStats. It resumes the scan after the
            // matched Def with the pre-Stats1 frame.
            case 1 :
                rvalue = SplitSingleDefStats(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
                break;
            // Label 0, from MatchSingleDefElement: binds the statements after the matched Def as
            // Stats2.
            case 0 :
                rvalue = MatchSingleDefTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            }
            return rvalue;
        }

          /// <summary>
          /// Matches rule 3's argument list. The first argument must be a Seq form, whose arguments
          /// become Stats, and the rest become ExtraParams through label 13. An empty argument list
          /// fails. Example: args (Seq(s1, s2), p) bind Stats to s1 s2 and ExtraParams to p.
          /// </summary>
          public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Every match starts from the empty PairFrame, so no bindings leak from earlier calls.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = PairFrame.nil;
        
        if (exp != Compound.nil) {
            // The state order {exp.cdr, env, globals} must match the casts that call label 13
            // applies to state[0], state[1] and state[2].
            return MatchSeqForm(exp.car, tmp, env, globals).
                     flatmap(new GenericInternalFunction( this, 13, new object[]{exp.cdr, env, globals})); //store env and globals
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// The remaining arguments impose no pattern, so this step always succeeds, even with none
    /// left.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                    
        return BindSeqExtraParams(exp, exp, cframe, env, globals);
            
    }
    
    /// <summary>
    /// Binds ExtraParams to the segment from exp to the end of the list. A nil exp gives an empty
    /// segment, and the match still succeeds.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeqExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // addBinding returns the extended frame, so the result is assigned back before it is
        // returned.
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// Succeeds only when exp is a form headed by SeqKeyword. Anything else, including a
    /// SegmentAtom, fails rule 3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
        
        // wfeFunctorCheckExpression returns null when the functor does not match. Otherwise its
        // result is cast to Compound, and the cdr, the form's arguments, goes on to matching.
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.SeqKeyword)) != null) {
            return MatchSeqFormArgs(((Compound)exp).cdr,cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                
        // exp is passed both as the segment start and as the value, and BindSeqStats binds from
        // exp to the end of the list.
        return BindSeqStats(exp, exp, cframe, env, globals);         
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSeqStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Stats covers every argument of the Seq form, whatever their count, including none.
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    
    /// <summary>
    /// Builds Seq with one argument: the result of GenerateResumeNextStat applied to a list whose
    /// first element is Stats and whose remaining elements come from ExtraParams through
    /// crossAppend. Example: Stats (s1 s2) and ExtraParams (p) give
    /// Seq(GenerateResumeNextStat(Stats, p)).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteSeq(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Every name is looked up in env, which must hold both the rule-language functions and the
        // adjoined match frame. The null passed to each apply is the exp argument those functions
        // receive.
        return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
    }    
    
    /// <summary>
    /// Matches rule 2's argument list. The first argument must be a SegmentAtom of statements,
    /// split around an OnErrorResumeNext form that has no arguments, and the remaining arguments
    /// become ExtraParams through label 11.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeNextArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = PairFrame.nil;
        
        if (exp != Compound.nil) {
            // The state order {exp.cdr, env, globals} must match call label 11.
            return MatchResumeNextSegment(exp.car, tmp, env, globals).
                     flatmap(new GenericInternalFunction( this, 11, new object[]{exp.cdr, env, globals})); //store env and globals
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Always succeeds by binding every remaining argument as ExtraParams.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeNextRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                    
        return BindResumeNextExtraParams(exp, exp, cframe, env, globals);
            
    }
    
    /// <summary>
    /// ExtraParams spans exp to the end of the list, and is empty when no arguments remain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResumeNextExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// Only a SegmentAtom can carry the statements for this rule. A plain compound fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeNextSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
        // segmentValue yields the statements as a Compound, and the split scan then walks them.
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
            return MatchResumeNextSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Starts the split with the segment start and the scan position both at the first statement,
    /// so Stats1 begins empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeNextSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                
        return SplitResumeNextStats(exp, exp, cframe, env, globals);         
    }
    
    /// <summary>
    /// Scans for each position where MatchResumeNextElement succeeds. Stats1 is the segment from
    /// iseg up to that position, and Stats2 comes from the element continuation. The first success
    /// is returned at once, interleaved with a promise that continues the scan after it, so every
    /// split point can be reached lazily.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitResumeNextStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // baseframe is the frame without Stats1. The promise hands it on so that a resumed scan
        // binds its own Stats1 object.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame baseframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
        // The segment runs from iseg to exp, and is empty when exp == iseg. The same object is
        // bound below and then grown in place with setEnd as the scan moves on.
        SegmentAtom currentSegment = new SegmentAtom(iseg, exp);
        
        // Binding Stats1 before the loop lets every element attempt see it. Growing it later needs
        // no new binding, because setEnd changes the bound object.
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1, currentSegment));
        
        while (exp != Compound.nil) {
            // A non-empty result means this element is an OnErrorResumeNext with no arguments and
            // Stats2 is bound.
            if ((tmp = MatchResumeNextElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                // Returning here stops the in-place growth, so this solution keeps Stats1 ending
                // just before the matched element. Example: in (a, OERN, b), a fails, the end
                // moves to OERN, OERN matches, Stats1 = (a) and Stats2 = (b). The state order must
                // match call label 10.
                return tmp.interleave(new GenericPromise( this, 10, new object[]{exp, iseg, baseframe, env, globals}));                
            }
            // Moves the scan past the element that failed.
            exp = exp.cdr;
            // Stretches Stats1 to cover the element that just failed.
            currentSegment.setEnd(exp);
        }
            
        // exp is nil here, so MatchResumeNextElement returns the empty stream. A list with no
        // matching element fails the rule.
        return MatchResumeNextElement(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches exp.car as the split element. On success, label 9 binds everything after it,
    /// exp.cdr, as Stats2. A nil exp fails, which is how the scan ends.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeNextElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {        
        if (exp != Compound.nil) {
            // The state order {exp.cdr, env, globals} must match call label 9.
            return MatchOnErrorResumeNextForm(exp.car, cframe, env, globals).
                     flatmap(new GenericInternalFunction( this, 9, new object[]{exp.cdr, env, globals})); //store env and globals
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Always succeeds by binding the rest of the statements as Stats2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchResumeNextTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                    
        return BindResumeNextStats2(exp, exp, cframe, env, globals);
            
    }
    
    /// <summary>
    /// Stats2 runs from exp to the end of the list, so a match on the last statement gives an empty
    /// Stats2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindResumeNextStats2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }

    /// <summary>
    /// The element must be a form headed by OnErrorResumeNextKeyword. Its arguments are checked
    /// next.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnErrorResumeNextForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
        
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.OnErrorResumeNextKeyword)) != null) {
            return MatchOnErrorResumeNextFormArgs(((Compound)exp).cdr,cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Only the form with no arguments matches. It adds no bindings, so cframe, already carrying
    /// Stats1, passes through unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOnErrorResumeNextFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                
        // Any argument at all makes the element fail, and the scan moves on.
        if (exp == Compound.nil) {
            return cframe;
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Drops the matched OnErrorResumeNext. Segment is applied to Stats1 followed by Stats2, and
    /// GenerateResumeNextStat receives that segment followed by the ExtraParams elements. Example:
    /// (a, OERN, b) with extra p gives GenerateResumeNextStat(Segment(a, b), p).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteResumeNext(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2).crossAppend(Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals);
    }

     /// <summary>
     /// Matches rule 1's argument list. The first argument is a statement segment split around a
     /// DefList declaration with two arguments, and the remaining arguments become ExtraParams
     /// through label 7.
     /// </summary>
     public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclInitArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = PairFrame.nil;
                 
                 if (exp != Compound.nil) {
                     // The state order {exp.cdr, env, globals} must match call label 7.
                     return MatchDeclInitSegment(exp.car, tmp, env, globals).
                              flatmap(new GenericInternalFunction( this, 7, new object[]{exp.cdr, env, globals})); //store env and globals
                 } else {
                     return KStream.theEmptyStream;
                 }
             }
             
             /// <summary>
             /// Always succeeds by binding every remaining argument as ExtraParams.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclInitRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {                                    
                 return BindDeclInitExtraParams(exp, exp, cframe, env, globals);
                     
             }
             
             /// <summary>
             /// ExtraParams spans exp to the end of the list, and is empty when no arguments
             /// remain.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclInitExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                 cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
                 return cframe;
             }
             
             /// <summary>
             /// Rule 1 also needs a SegmentAtom as its first argument. Anything else fails.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclInitSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 
                 if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                     return MatchDeclInitSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe, env, globals);
                 } else {
                     return KStream.theEmptyStream;
                 }
             }
             
             /// <summary>
             /// Starts the split with Stats1 empty, the segment start and the scan position both at
             /// the first statement.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclInitSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {                                
                 return SplitDeclInitStats(exp, exp, cframe, env, globals);         
             }
             
             /// <summary>
             /// Works like SplitResumeNextStats, but the split element is a DefList declaration.
             /// Stats1 grows in place until a match, the first match is returned at once, and the
             /// label 6 promise continues after it.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitDeclInitStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                 Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 // The pre-Stats1 frame is kept for the promise, so a resumed scan binds a fresh
                 // Stats1.
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame baseframe = cframe;
                 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
                 // Shared by reference with the binding below, and grown with setEnd until a
                 // declaration matches.
                 SegmentAtom currentSegment = new SegmentAtom(iseg, exp);
                 
                 cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1, currentSegment));
                 
                 while (exp != Compound.nil) {
                     // A non-empty result means this element is a two-argument DefList, and
                     // DeclStat, ModifierList, Decls and Stats2 are bound.
                     if ((tmp = MatchDeclInitElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                         // Returning stops the in-place growth of Stats1. The state order {exp,
                         // iseg, baseframe, env, globals} must match call label 6.
                         return tmp.interleave(new GenericPromise( this, 6, new object[]{exp, iseg, baseframe, env, globals}));                
                     }
                     exp = exp.cdr;
                     // Stats1 now covers the element that failed.
                     currentSegment.setEnd(exp);
                 }
                     
                 // exp is nil, so this returns the empty stream, and a segment with no DefList
                 // declaration fails the rule.
                 return MatchDeclInitElement(exp, cframe, env, globals);
             }
             
             /// <summary>
             /// Matches exp.car as a declaration. On success, label 5 binds the statements after it
             /// as Stats2, and a nil exp fails.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclInitElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
             {        
                 if (exp != Compound.nil) {
                     return MatchDeclStat(exp.car, cframe, env, globals).
                              flatmap(new GenericInternalFunction( this, 5, new object[]{exp.cdr, env, globals})); //store env and globals
                 } else {
                     return KStream.theEmptyStream;
                 }
             }
             
             /// <summary>
             /// Always succeeds by binding the rest of the statements as Stats2.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclInitTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {                                    
                 return BindDeclInitStats2(exp, exp, cframe, env, globals);
                     
             }
             
             /// <summary>
             /// Stats2 spans exp to the end of the list, and is empty when the declaration is the
             /// last statement.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclInitStats2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                 Zenletia.Kablok.Runtime.evaluator.Globals globals) {
                 cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2, new SegmentAtom(exp, Compound.nil)));
                 return cframe;
             }

             /// <summary>
             /// Matches the DefList form, after which label 4 records the whole element as
             /// DeclStat, not just its arguments. exp is passed by value, so the reassignment
             /// inside MatchDefListForm does not reach the state array.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDeclStat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
                 
                 tmp = MatchDefListForm(exp,cframe, env, globals);
                 // The state order {exp, env, globals} must match call label 4.
                 return tmp.flatmap(new GenericInternalFunction( this, 4, new object[]{exp, env, globals}));
             }
             
             /// <summary>
             /// Adds DeclStat without checking anything, so it succeeds whenever it is reached.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDeclStat(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {                  
                 cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DeclStat, exp));
                 return cframe;
                     
             }

             /// <summary>
             /// The element must be a form headed by DefListKeyword, with its argument count
             /// checked next.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefListForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 
                 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DefListKeyword)) != null) {
                     return MatchDefListFormArgs(((Compound)exp).cdr,cframe, env, globals);
                 } else {
                     return KStream.theEmptyStream;
                 }
             }
             
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefListFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {                                
                 // Exactly two arguments are needed: the first becomes ModifierList and the second
                 // Decls. Any other count fails the element. Example: DefList(mods, decls) binds
                 // ModifierList = mods and Decls = decls.
                 if (exp.Length() == 2) {
                     cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ModifierList, exp.car));
                     exp = exp.cdr;
                     cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Decls, exp.car));
                     return cframe;
                 } else {
                     return KStream.theEmptyStream;
                 }
             }
             
             /// <summary>
             /// The steps must run in order. Initializations is defined first as Segment applied to
             /// no arguments, so it exists both when ExtractDeclInitializations may reset it and
             /// when the final expression reads it. The defined value is forced and discarded, and
             /// only its effect on env is used.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteDeclInit(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Initializations, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(Compound.nil, null, globals)))).forceAllSolutions();
                 // May replace Initializations and DeclStat through env, and its own result is
                 // forced and discarded.
                 ExtractDeclInitializations(env, globals).forceAllSolutions();
                 // Builds Seq(DeclStat, X...), with X spliced in by crossAppend. The condition is
                 // IsEmptySegment(Stats2) only when the tests on Stats1 and Initializations both
                 // give a non-FALSE head; otherwise it is Globals.FALSE. A FALSE head selects
                 // GenerateResumeNextStat(Segment(Stats1, Initializations, Stats2),
                 // ExtraParams...), and any other head selects Segment applied to no arguments.
                 // Example: Stats1 (a), Initializations (i) and Stats2 (b) give Seq(DeclStat,
                 // GenerateResumeNextStat(Segment(a, i, b), extra...)).
                 return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.SeqKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DeclStat).crossCons(((env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Initializations).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.IsEmptySegment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2).crossCons(Compound.nil), null, globals) : Globals.FALSE) : Globals.FALSE).getHead() == Globals.FALSE ? env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Initializations).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals) : env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(Compound.nil, null, globals)).crossAppend(Compound.nil)), null, globals);
             }
             
             /// <summary>
             /// Applies ExtractVariableDeclInitializations to DeclStat and takes the first
             /// solution. If that solution is an EPair form with two arguments, its parts go to
             /// ApplyInitializationPair. Otherwise nothing is changed and Compound.nil is returned.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractDeclInitializations(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 // Only the head of the result stream is examined, so any later solutions are
                 // ignored.
                 Zenletia.Kablok.Runtime.parser.sexpressions.Sexp tmp = env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtractVariableDeclInitializations).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DeclStat).crossCons(Compound.nil), null, globals).getHead();
                 Zenletia.Kablok.Runtime.evaluator.streams.Flowable currentResult = null;
                 // The EPair match starts from a fresh empty frame. The rule's own match frame
                 // stays reachable through env.
                 PairFrame baseframe = PairFrame.nil;
                 
                 if ((currentResult = MatchEPairForm(tmp, baseframe, env, globals)) != KStream.theEmptyStream) {
                     // env is a parameter, so adjoining here does not change the env reference
                     // held by RewriteDeclInit.
                     env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(PairFrame)currentResult.getHead());
                     return ApplyInitializationPair(env, globals);       
                 }
                // Compound.nil is the no-match result here, and RewriteDeclInit forces it and then
                // discards it.
                return Compound.nil;
             }
             
             /// <summary>
             /// Sets Initializations to Inits and DeclStat to NewDecl, looking both values up in
             /// the adjoined env. RewriteDeclInit reads the two names right after this through its
             /// own env.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyInitializationPair(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 // The result of the first set is forced and discarded, and the second set's
                 // result is returned.
                 env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Initializations, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Inits)).forceAllSolutions();
                 return env.setVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DeclStat, env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.NewDecl));
                     }
             
             /// <summary>
             /// The value must be a form headed by EPair. A value of any other shape leaves the
             /// declaration unchanged.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPairForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {
                 
                 if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.EPair)) != null) {
                     return MatchEPairFormArgs(((Compound)exp).cdr,cframe, env, globals);
                 } else {
                     return KStream.theEmptyStream;
                 }
             }
             
             /// <summary>
             /// Exactly two arguments are needed: the first becomes Inits and the second NewDecl.
             /// Any other count fails. Example: EPair(inits, decl) binds Inits = inits and NewDecl
             /// = decl.
             /// </summary>
             public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEPairFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
                 Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
             {                                
                 if (exp.Length() == 2) {
                     cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Inits, exp.car));
                     exp = exp.cdr;
                     cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.NewDecl, exp.car));
                     return cframe;
                 } else {
                     return KStream.theEmptyStream;
                 }
             }       
    
    /// <summary>
    /// Matches rule 0's argument list. The first argument is a statement segment split around a Def
    /// form, and the remaining arguments become ExtraParams through label 2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame tmp = PairFrame.nil;
        
        if (exp != Compound.nil) {
            // The state order {exp.cdr, env, globals} must match call label 2.
            return MatchSingleDefSegment(exp.car, tmp, env, globals).
                     flatmap(new GenericInternalFunction( this, 2, new object[]{exp.cdr, env, globals})); //store env and globals
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Always succeeds by binding every remaining argument as ExtraParams.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                    
        return BindSingleDefExtraParams(exp, exp, cframe, env, globals);
            
    }
    
    /// <summary>
    /// ExtraParams spans exp to the end of the list, and is empty when no arguments remain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleDefExtraParams(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// Rule 0 also needs a SegmentAtom as its first argument. Anything else fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
        if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
            return MatchSingleDefSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(),cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Starts the split with Stats1 empty and the scan at the first statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                
        return SplitSingleDefStats(exp, exp, cframe, env, globals);         
    }
    
    /// <summary>
    /// Works like the other two split scans, with a Def form as the split element. Stats1 grows in
    /// place until a match, the first match is returned at once, and the label 1 promise continues
    /// after it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SplitSingleDefStats(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The pre-Stats1 frame is kept so that a resumed scan binds a fresh Stats1.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame baseframe = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
        SegmentAtom currentSegment = new SegmentAtom(iseg, exp);
        
        // Binding the shared segment object now lets later setEnd calls grow the bound Stats1.
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1, currentSegment));
        
        while (exp != Compound.nil) {
            if ((tmp = MatchSingleDefElement(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                // Returning freezes Stats1 just before the matched Def. The state order {exp,
                // iseg, baseframe, env, globals} must match call label 1.
                return tmp.interleave(new GenericPromise( this, 1, new object[]{exp, iseg, baseframe, env, globals}));                
            }
            exp = exp.cdr;
            // Stats1 now covers the element that failed.
            currentSegment.setEnd(exp);
        }
            
        // exp is nil, so this returns the empty stream, and a segment with no Def form fails the
        // rule.
        return MatchSingleDefElement(exp, cframe, env, globals);
    }
    
    /// <summary>
    /// Matches exp.car as a Def form. On success, label 0 binds the statements after it as Stats2,
    /// and a nil exp fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) 
    {        
        if (exp != Compound.nil) {
            return MatchDefForm(exp.car, cframe, env, globals).
                     flatmap(new GenericInternalFunction( this, 0, new object[]{exp.cdr, env, globals})); //store env and globals
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// Always succeeds by binding the rest of the statements as Stats2.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleDefTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                    
        return BindSingleDefStats2(exp, exp, cframe, env, globals);
            
    }
    
    /// <summary>
    /// Stats2 spans exp to the end of the list, and is empty when the Def is the last statement.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleDefStats2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// The element must be a form headed by DefKeyword. Its arguments are not checked further.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
        
        if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DefKeyword)) != null) {
            return MatchDefFormArgs(((Compound)exp).cdr,cframe, env, globals);
        } else {
            return KStream.theEmptyStream;
        }
    }
    
    /// <summary>
    /// exp serves as both the segment start and the value, so Decl covers all of the Def's
    /// arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDefFormArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {                                
        return BindDecl(exp, exp, cframe, env, globals);         
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDecl(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Decl is bound as a segment so that crossAppend can splice its elements back into a
        // rebuilt Def.
        cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Decl, new SegmentAtom(exp, Compound.nil)));
        return cframe;
    }
    
    /// <summary>
    /// Replaces the matched Def with DefList(Segment(), Segment(Def(Decl...))): DefList gets
    /// Segment applied to nothing and a Segment holding one rebuilt Def. That DefList sits between
    /// Stats1 and Stats2 inside a Segment, which GenerateResumeNextStat receives followed by
    /// ExtraParams. Example: (a, Def(x), b) gives GenerateResumeNextStat(Segment(a,
    /// DefList(Segment(), Segment(Def(x))), b), extra...).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RewriteSingleDef(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.GenerateResumeNextStat).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats1).crossAppend(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DefListKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Segment).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.DefKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Decl).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.Stats2).crossAppend(Compound.nil))), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq.OnErrorSymbols.ExtraParams).crossAppend(Compound.nil)), null, globals);
    }
}
}
