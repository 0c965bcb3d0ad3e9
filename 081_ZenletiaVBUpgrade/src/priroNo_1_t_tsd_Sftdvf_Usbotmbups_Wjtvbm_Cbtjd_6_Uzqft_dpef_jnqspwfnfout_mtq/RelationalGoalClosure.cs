/*
 * Builds closures that evaluate goal expressions through procedures looked up by symbol in the
 * captured environment, with a numeric closure id choosing the behaviour. Each id first checks
 * that it got exactly one argument and binds it into a fresh frame. That frame is then adjoined to
 * the captured environment before the evaluating step runs. Id 1 splits a checked compound goal
 * into its head and remaining items, runs each item through an id-2 closure mapped over the
 * segment, then applies the evaluated head to the results. Ids 0, 2 and 3 evaluate one bound value
 * in other ways, and call resumes the flatmap continuations with labels 0 and 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    #region Namespaces

    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    #endregion

    /// <summary>
    /// Instances differ only by closureid, which apply dispatches on; the environment comes from
    /// the base class, and getcopy keeps the id when rebinding it.
    /// </summary>
    [Serializable]
    public class RelationalGoalClosure : ClosureAtom
    {
        /// <summary>
        /// Returns a one-binding frame mapping X to the sole argument, or the empty stream to mark
        /// failure; for args (a) the frame is {X: a}, while nil or (a b) fail. BindCarFrame and
        /// BindHeadFrame do the same for ids 2 and 0.
        /// </summary>
        public Flowable BindFirstArgument( Compound exp, Environment env, Globals globals )
        { Frame newframe = PairFrame.nil; if((( (object) exp!=(object)Compound.nil ) && ( (object) exp.cdr==(object)Compound.nil) )) { newframe=newframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X,(Flowable)exp.car)); return newframe; } return(Flowable)KStream.theEmptyStream; }

        /// <summary>
        /// Id 3: calls AmpDouble with no arguments, pairs its result with X into a two-item list,
        /// and passes that list to ForceType.
        /// </summary>
        public Flowable EvaluateAppendGoal( Environment env, Globals globals )
        { return(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.ForceType).apply((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.AmpDouble).apply((Compound)Compound.nil,(Flowable)null,globals).crossCons((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X).crossCons((Flowable)Compound.nil)),(Flowable)null,globals); }

        /// <summary>
        /// Accepts a one-element argument list and hands its element to FlatMapGoals with an empty
        /// starting frame; any other shape yields the empty stream, so apply falls into its failure
        /// handling.
        /// </summary>
        public Flowable ProcessSingleGoal( Compound exp, Environment env, Globals globals )
        { Frame newframe = PairFrame.nil; if((( (object) exp!=(object)Compound.nil ) && ( (object) exp.cdr==(object)Compound.nil) )) { return(Flowable)FlatMapGoals(exp.car,newframe,env,globals); } return(Flowable)KStream.theEmptyStream; }

        /// <summary>
        /// Takes the frames from CheckCompoundExpression and, through flatmap, resumes each at call
        /// label 0 with the goal, environment and globals saved in the state array, so each frame
        /// also gets OriginalStructure bound.
        /// </summary>
        public Flowable FlatMapGoals( Sexp exp, Frame cframe, Environment env, Globals globals )
        { Flowable checkNull; checkNull = CheckCompoundExpression(exp,cframe,env,globals); return(Flowable)checkNull.flatmap(new GenericInternalFunction(this,0,new object[]{exp,env,globals})); }

        /// <summary>
        /// Label-0 continuation: binds OriginalStructure to the whole goal and returns the extended
        /// frame as the result.
        /// </summary>
        public Flowable BindGoalExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
        { cframe=cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.OriginalStructure,(Flowable)exp)); return(Flowable)cframe; }

        /// <summary>
        /// The goal passes only when WfeHelper.wfeCheckExpression returns non-null; that result
        /// replaces exp and is cast to Compound, so a passing check is expected to yield a list.
        /// </summary>
        public Flowable CheckCompoundExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
        { if((( exp=WfeHelper.wfeCheckExpression(exp) )!=null)) { return(Flowable)BindHeadAndContinue((Compound)(object)exp,cframe,env,globals); } return(Flowable)KStream.theEmptyStream; }

        /// <summary>
        /// Splits the goal into head and tail: for (f a b), Functor is bound to f and the tail (a
        /// b) goes on to BindRestSegment; an empty list has no head and fails.
        /// </summary>
        public Flowable BindHeadAndContinue( Compound exp, Frame cframe, Environment env, Globals globals )
        { if((( (object) exp!=(object)Compound.nil ) )) { cframe=cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Functor,(Flowable)exp.car)); exp=exp.cdr; } else { return(Flowable)KStream.theEmptyStream; } return(Flowable)BindRestSegment(exp,exp,cframe,env,globals); }

        /// <summary>
        /// Binds Rest to a segment atom over the tail, ending at nil, so later lookups of Rest see
        /// the remaining goal items as one segment.
        /// </summary>
        public Flowable BindRestSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
        { return(Flowable)( cframe=cframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Rest,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil))) ); }

        /// <summary>
        /// Runs in two ordered steps. First, NewRest is defined as MapSegment applying a new id-2
        /// closure to each item of Rest, and it is forced fully before the second step reads it.
        /// Then Eval turns Functor, in the optimized environment, into a procedure that is applied
        /// to NewRest's items, and Result is defined and returned. For (f a b), a and b each pass
        /// through EvalDepthFirst, then the evaluated f is called with them.
        /// </summary>
        public Flowable SolveAndDefineResults( Environment env, Globals globals )
        { ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.NewRest,(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.MapSegment).apply((Flowable)new RelationalGoalClosure(2,env,globals).crossCons((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Rest).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions(); ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Result,(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Eval).apply((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Functor).crossCons((Flowable)((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).apply((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.NewRest).crossAppend((Flowable)Compound.nil),(Flowable)null,globals))).forceAllSolutions(); return(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Result); }

        public Flowable BindCarFrame( Compound exp, Environment env, Globals globals )
        { Frame newframe = PairFrame.nil; if((( (object) exp!=(object)Compound.nil ) && ( (object) exp.cdr==(object)Compound.nil) )) { newframe=newframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X,(Flowable)exp.car)); return newframe; } return(Flowable)KStream.theEmptyStream; }

        /// <summary>
        /// Id 2, the per-item step of SolveAndDefineResults: applies EvalDepthFirst to the
        /// single-element list holding X.
        /// </summary>
        public Flowable EvaluateSingleItemGoal( Environment env, Globals globals )
        { return(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.EvalDepthFirst).apply((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X).crossCons((Flowable)Compound.nil),(Flowable)null,globals); }

        public Flowable BindHeadFrame( Compound exp, Environment env, Globals globals )
        { Frame newframe = PairFrame.nil; if((( (object) exp!=(object)Compound.nil ) && ( (object) exp.cdr==(object)Compound.nil) )) { newframe=newframe.addBinding(new Binding(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X,(Flowable)exp.car)); return newframe; } return(Flowable)KStream.theEmptyStream; }

        /// <summary>
        /// Id 0: evaluates X with Eval in the optimized form of the current environment, forces all
        /// its solutions while defining Result, and returns the stored Result.
        /// </summary>
        public Flowable SolveWithOptimizedGoal( Environment env, Globals globals )
        { ((Sexp)env.defineVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Result,(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Eval).apply((Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.X).crossCons((Flowable)((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),(Flowable)null,globals))).forceAllSolutions(); return(Flowable)env.lookupVariable(priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.Result); }

        /// <summary>
        /// Continuation entry used by flatmap. Label 1 adjoins the frame at the head of arg to the
        /// captured environment, keeps it in the shared InternalFunction.addjoinresult field, and
        /// solves with the globals from state[0]. Label 0 adds OriginalStructure, and other labels
        /// return null.
        /// </summary>
        public override Flowable call( int label, object[] state, Sexp arg )
        { Flowable returnstream = null; switch(label) { case 1:InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead()); returnstream=SolveAndDefineResults(InternalFunction.addjoinresult,(Globals)state[0]); break; case 0:returnstream=BindGoalExpression((Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]); break; }return(Flowable)returnstream; }

        /// <summary>
        /// The globals argument is not stored; each method receives globals from its caller
        /// instead.
        /// </summary>
        public RelationalGoalClosure( int cid,Environment env,Globals globals ) : base(env)
        { closureid=cid; }
        /// <summary>
        /// Selects the branch in apply: 0, 1, 2 and 3 are handled, and any other value leaves the
        /// result null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Each branch binds args into a frame first; on success the head frame is adjoined to the
        /// captured environment and the matching solve step runs.
        /// </summary>
        public override Flowable apply( Compound args,Flowable exp,Globals globals )
        { Flowable t = null; Flowable finalresult = null; switch(closureid) { case 2:t=(Flowable)BindCarFrame(args,env,globals); if((( (object) t!=(object)KStream.theEmptyStream ) )) { finalresult=(Flowable)EvaluateSingleItemGoal(env.adjoin((Frame)(object)t.getHead()),globals); } break;
case 3:t=(Flowable)BindFirstArgument(args,env,globals); if((( (object) t!=(object)KStream.theEmptyStream ) )) { finalresult=(Flowable)EvaluateAppendGoal(env.adjoin((Frame)(object)t.getHead()),globals); } break;
// Id 1: when exp is not CallxOperator, only the first checked frame is solved; when it is
// CallxOperator, every frame is solved lazily through call label 1.
case 1:t=(Flowable)ProcessSingleGoal(args,env,globals); if((( (object) t!=(object)KStream.theEmptyStream ) )) { if((( (object) exp!=(object)priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.CallxOperator ) )) { finalresult=(Flowable)SolveAndDefineResults(env.adjoin((Frame)(object)t.getHead()),globals); } else { finalresult=(Flowable)t.flatmap(new GenericInternalFunction(this,1,new object[]{globals})); } } break;
// When binding failed, CallxOperator yields the empty stream, a symbol exp is returned as the
// result, and anything else raises OutOfTheLanguageException carrying exp.
case 0:t=(Flowable)BindHeadFrame(args,env,globals); if((( (object) t!=(object)KStream.theEmptyStream ) )) { finalresult=(Flowable)SolveWithOptimizedGoal(env.adjoin((Frame)(object)t.getHead()),globals); } break; } if((( (object) t==(object)KStream.theEmptyStream ) )) { if((( (object) exp==(object)priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq.SymbolCatalog.CallxOperator ) )) { finalresult=(Flowable)KStream.theEmptyStream; } else { if((( exp is SymbolAtom ) )) { finalresult=(Flowable)exp; } else { throw new OutOfTheLanguageException(exp); } } } return(Flowable)finalresult; }
        /// <summary>
        /// Rebinds the same closure id to another environment; globals is passed as null because
        /// the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy( Environment env )
        { return(ClosureAtom)new RelationalGoalClosure(closureid,env,null); }
    }
}
