/*
 * Implements compiled closures for an upgrade's logic code, with one class whose closureid picks
 * among five bodies. apply matches the argument list with the Bind method for that id. The Bind
 * method returns either a frame or KStream.theEmptyStream, and on a frame the body runs in the
 * closure's environment extended by it. Each body reaches its behaviour through variables looked
 * up by SymbolAtoms, so the environment must already define them. Id 3 checks an exit flag and
 * then either throws a cancel exception or builds an error message, feeding each extra argument
 * through a fresh id-4 closure. Ids 0 to 2 set a design-mode flag and query project renaming and
 * keyword conflicts.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq {
	using Utils = global::Zenletia.VBUpgrade.Utils.StandardModule;
    /// <summary>
    /// A single class serves all five closure bodies. closureid, set once by the constructor, is
    /// the only per-instance state besides the inherited env.
    /// </summary>
    [Serializable]
    public class LogicClosure : ClosureAtom 
    {
        /// <summary>
        /// Binds the first argument to Message and leaves the rest to BindRestSegment. An empty
        /// list yields KStream.theEmptyStream, which apply treats as a failed match. For (m a b),
        /// Message is m and Params gets the segment (a b).
        /// </summary>
        public Flowable BindArgumentsFrame(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Compound.nil) 
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Message , exp.car));
                exp = exp.cdr;
            }
            else 
            {
    	        return KStream.theEmptyStream;
            }
            return BindRestSegment(exp, exp, frame, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Environment env, Globals globals)
        {
            // Wraps the remaining arguments, possibly nil, in a SegmentAtom bound to Params, so
            // ExecuteSearchBranch can hand them to IterSegment as one value.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Params , new SegmentAtom( exp , Compound.nil )));
            return cframe;
        }
        public Flowable EvaluateGuard(Environment env, Globals globals)
        {
            Flowable result;
            // Calls RsGetExitFlag with no arguments and compares its result with OneInteger
            // through EqualQ. A FALSE head means the flag differs, and only then does the message
            // branch run; a match throws the cancel exception instead.
            if ((env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.RsGetExitFlag).apply(Compound.nil , null , globals).crossCons(UpgradeConstants.OneInteger.crossCons(Compound.nil)) , null , globals).getHead() == Globals.FALSE))
            {
                result = ExecuteSearchBranch( env , globals );
            }
            else 
            {
                result = RaiseError( env , globals );
            }
            return result;
        }
        public Flowable RaiseError(Environment env, Globals globals)
        {
            // Throws through the module helper, passing the cancellation message unwrapped to a
            // plain string.
            Utils.ThrowCancelUpgradeException(Zenletia.Kablok.Runtime.kni.ImportUtils.unWrapAsString(UpgradeConstants.UpgradeCancelledMessage)) ;
            return Compound.nil;
        }
        public Flowable ExecuteSearchBranch(Environment env, Globals globals)
        {
            // Starts a new error message from the string resource named by Message.
            // forceAllSolutions drains the call so it completes before any arguments are added.
            env.lookupVariable(SymbolAtoms.BeginErrorMsg).apply(env.lookupVariable(SymbolAtoms.GetStringRes).apply(env.lookupVariable(SymbolAtoms.Message).crossCons(Compound.nil) , null , globals).crossCons(Compound.nil) , null , globals).forceAllSolutions() ;
            // Each element of Params is passed to a new id-4 closure sharing this environment,
            // which appends that element as a message argument via ProcessSingleResult.
            env.lookupVariable(SymbolAtoms.IterSegment).apply((new LogicClosure( 4 , env , globals)).crossCons(env.lookupVariable(SymbolAtoms.Params).crossCons(Compound.nil)) , null , globals).forceAllSolutions() ;
            Flowable result;
            // When RsMigrationLog is not EqP to ZeroInteger, the finished message from GetErrorMsg
            // goes to LogMessage at VbLogLevelInfo. Otherwise it is written with FormatToWindow
            // using TildeAFormat.
            if ((env.lookupVariable(SymbolAtoms.EqP).apply(env.lookupVariable(SymbolAtoms.RsMigrationLog).crossCons(UpgradeConstants.ZeroInteger.crossCons(Compound.nil)) , null , globals).getHead() == Globals.FALSE))
            {
                result = env.lookupVariable(SymbolAtoms.LogMessage).apply(env.lookupVariable(SymbolAtoms.GetErrorMsg).apply(Compound.nil , null , globals).crossCons(env.lookupVariable(SymbolAtoms.VbLogLevelInfo).crossCons(Compound.nil)) , null , globals);
            }
            else 
            {
                result = env.lookupVariable(SymbolAtoms.FormatToWindow).apply(UpgradeConstants.TildeAFormat.crossCons(env.lookupVariable(SymbolAtoms.GetErrorMsg).apply(Compound.nil , null , globals).crossCons(Compound.nil)) , null , globals);
            }
            return result;
        }
        public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Succeeds only for exactly one argument: (a) binds X to a, while () and (a b) both
            // return KStream.theEmptyStream.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.X , exp.car));
                return frame;
            }
            else 
                return KStream.theEmptyStream ;
        }
        public Flowable ProcessSingleResult(Environment env, Globals globals)
        {
            // Removes UnderscoreAtSuffix from X, formats the result with TildeAFormat and a nil
            // first argument, and passes the formatted value to AddErrorMsgArg.
            return env.lookupVariable(SymbolAtoms.AddErrorMsgArg).apply(env.lookupVariable(SymbolAtoms.Format).apply(((Sexp)Compound.nil).crossCons(UpgradeConstants.TildeAFormat.crossCons(env.lookupVariable(SymbolAtoms.RemoveSubstr).apply(env.lookupVariable(SymbolAtoms.X).crossCons(UpgradeConstants.UnderscoreAtSuffix.crossCons(Compound.nil)) , null , globals).crossCons(Compound.nil))) , null , globals).crossCons(Compound.nil) , null , globals);
        }
        public Flowable BindFirstOnly(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same exactly-one-argument rule as BindSingleArgument, but the value is bound to
            // Name.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Name , exp.car));
                return frame;
            }
            else 
                return KStream.theEmptyStream ;
        }
        public Flowable ApplyPairCheck(Environment env, Globals globals)
        {
            // Asks QualaraProjectInfoGetRenamedIdentifier about Name within the project returned
            // by GetProject, and returns that call's result directly.
            return env.lookupVariable(SymbolAtoms.QualaraProjectInfoGetRenamedIdentifier).apply(env.lookupVariable(SymbolAtoms.GetProject).apply(Compound.nil , null , globals).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(Compound.nil)) , null , globals);
        }
        public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Requires exactly two elements; for (n t), Name is bound to n and T to t, and any
            // other length fails the match.
            int length = exp.Length();
            if ((length == 2))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.Name , exp.car));
                exp = exp.cdr;
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.T , exp.car));
                exp = exp.cdr;
                return frame;
            }
            else 
                return KStream.theEmptyStream ;
        }
        public Flowable EvaluateMembership(Environment env, Globals globals)
        {
            Flowable result;
            // If BasicSkeletonsLoaded is FALSE, the conflict query is skipped and FALSE is
            // returned.
            if ((env.lookupVariable(SymbolAtoms.BasicSkeletonsLoaded).getHead() == Globals.FALSE))
            {
                result = Globals.FALSE;
            }
            else 
            {
                // Otherwise the result is TRUE only when QualaraProjectInfoIsKeywordInConflict,
                // given the project, Name and T, returns a value EqualQ to OneInteger.
                if ((env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.QualaraProjectInfoIsKeywordInConflict).apply(env.lookupVariable(SymbolAtoms.GetProject).apply(Compound.nil , null , globals).crossCons(env.lookupVariable(SymbolAtoms.Name).crossCons(env.lookupVariable(SymbolAtoms.T).crossCons(Compound.nil))) , null , globals).crossCons(UpgradeConstants.OneInteger.crossCons(Compound.nil)) , null , globals).getHead() != Globals.FALSE))
                {
                    Flowable truth = Globals.TRUE;
                    result = truth;
                }
                else result = Globals.FALSE;
            }
            return result;
        }
        public Flowable BindSingleValue(Compound exp, Environment env, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Same exactly-one-argument rule, binding the value to BMode.
            if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding( SymbolAtoms.BMode , exp.car));
                return frame;
            }
            else 
                return KStream.theEmptyStream ;
        }
        /// <summary>
        /// Sets IsDesignMode to TRUE when BMode is EqP to OneInteger and to FALSE otherwise,
        /// forcing the assignment first. It then passes RsMigrationLog and the unconverted BMode to
        /// QualaraMigrationLogSetDesignTimeModeFlag.
        /// </summary>
        public Flowable AssignFlag(Environment env, Globals globals)
        {
            (((env.lookupVariable(SymbolAtoms.EqP).apply(env.lookupVariable(SymbolAtoms.BMode).crossCons(UpgradeConstants.OneInteger.crossCons(Compound.nil)) , null , globals).getHead() == Globals.FALSE)) ? env.setVariable(SymbolAtoms.IsDesignMode , Globals.FALSE) : env.setVariable(SymbolAtoms.IsDesignMode , Globals.TRUE)).forceAllSolutions() ;
            return env.lookupVariable(SymbolAtoms.QualaraMigrationLogSetDesignTimeModeFlag).apply(env.lookupVariable(SymbolAtoms.RsMigrationLog).crossCons(env.lookupVariable(SymbolAtoms.BMode).crossCons(Compound.nil)) , null , globals);
        }
        /// <summary>
        /// Continuation entry used by the flatmap in apply's id-3 path. Label 0 adjoins the frame
        /// carried in arg to env and keeps it in InternalFunction.addjoinresult. It then evaluates
        /// EvaluateGuard with the Globals stored in state[0]; any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label){
            case 0:
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                result = EvaluateGuard(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which body apply runs; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored, and only env goes to the base constructor.
        /// </summary>
        public LogicClosure(int cid, Environment env, Globals globals) : base(env)
        {closureid = cid;}
        /// <summary>
        /// Dispatches on closureid to a Bind method and, when it returns a frame, evaluates the
        /// body in env adjoined with that frame's head. An id outside 0 to 4 leaves exptried_sargs
        /// and the result null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable exptried_sargs = null;
            switch(closureid){
            case 4:
                exptried_sargs = BindSingleArgument(args, env, globals);
                if(exptried_sargs != KStream.theEmptyStream)
                {
                    result = ProcessSingleResult((Environment)env.adjoin((Frame)exptried_sargs.getHead()) , globals);
                }
                break;
            case 3:
                exptried_sargs = BindArgumentsFrame(args, env, globals);
                if(exptried_sargs != KStream.theEmptyStream)
                {
                    // When the caller's exp is CallXOperator, evaluation is deferred through
                    // flatmap and a GenericInternalFunction that re-enters call with label 0 and
                    // the current globals. Otherwise EvaluateGuard runs at once.
                    if (exp == SymbolAtoms.CallXOperator)
                    {
                        result = exptried_sargs.flatmap((InternalFunction)(new GenericInternalFunction( this, 0, new object[] { globals } )));    
                    }
                    else 
                    {
                        result = EvaluateGuard((Environment)env.adjoin((Frame)exptried_sargs.getHead()) , globals);
                    }
                }
                break;
            case 2:
                exptried_sargs = BindFirstOnly(args, env, globals);
                if(exptried_sargs != KStream.theEmptyStream)
                {
                    result = ApplyPairCheck((Environment)env.adjoin((Frame)exptried_sargs.getHead()) , globals);
                }
                break;
            case 1:
                exptried_sargs = BindTwoArguments(args, env, globals);
                if(exptried_sargs != KStream.theEmptyStream)
                {
                    result = EvaluateMembership((Environment)env.adjoin((Frame)exptried_sargs.getHead()) , globals);
                }
                break;
            case 0:
                exptried_sargs = BindSingleValue(args, env, globals);
                if(exptried_sargs != KStream.theEmptyStream)
                {
                    result = AssignFlag((Environment)env.adjoin((Frame)exptried_sargs.getHead()) , globals);
                }
                break;
            }
            // A failed match gives an empty stream for CallXOperator and returns exp itself when
            // it is a symbol. Any other exp raises OutOfTheLanguageException.
            if(exptried_sargs == KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }                    
                else 
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }        
        /// <summary>
        /// Rebuilds the closure with the same id over a new environment. Passing null globals has
        /// no effect, because the constructor never reads that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new LogicClosure(this.closureid, env, null);
        }
    }
}
