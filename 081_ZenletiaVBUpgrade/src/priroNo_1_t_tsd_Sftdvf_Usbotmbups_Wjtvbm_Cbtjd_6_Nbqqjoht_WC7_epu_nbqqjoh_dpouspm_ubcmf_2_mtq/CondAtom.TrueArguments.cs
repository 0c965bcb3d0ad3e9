/*
 * Matches an expression shaped ParamList(Call(first, ParamList(second))) and binds first to
 * CtrlArray and second to Idx in the frame. On success it returns the extended frame, and on any
 * mismatch it returns KStream.theEmptyStream. ProcessExpression starts the chain, and each later
 * method checks one layer before passing the inner part on. A failure at any layer therefore gives
 * the empty stream. CheckTrueArgument and CreateSingleBinding are separate one-element list
 * checks.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_dpouspm_ubcmf_2_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.matcher;
    
    
    public partial class CondAtom : ClosureAtom
    {
        
        public Flowable CheckTrueArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Succeeds only for a one-element list whose element equals Globals.TRUE, and then
            // returns the frame unchanged as a match with no new bindings. Example: a list holding
            // just TRUE returns cframe, while an empty list, or TRUE followed by anything, gives
            // the empty stream.
            if (((exp != Compound.nil) 
                        && ((exp.cdr == Compound.nil) 
                        && exp.car.equalp(Globals.TRUE))))
            {
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProcessExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound expressionCompound;
            // wfeFunctorCheckExpression gives null when exp is not headed by the ParamListType
            // functor. On a match, the cdr holds the arguments that follow the functor.
            if ((((expressionCompound = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) 
                        != null) 
                        && true))
            {
                return ProcessArgumentList(expressionCompound.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProcessArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Exactly one argument is required, so zero arguments, or two or more, fail the match.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                return ProcessBody(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProcessBody(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound callCompound;
            // The same functor test as in ProcessExpression, here for CallType. The call's
            // arguments after the functor go to BindFirstArgument.
            if ((((callCompound = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CallType)) 
                        != null) 
                        && true))
            {
                return BindFirstArgument(callCompound.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first call argument is bound before the remaining arguments are checked. If a
            // later step fails, the empty stream is returned and this extended frame is dropped.
            if ((exp != Compound.nil))
            {
                // The result of addBinding is reassigned because the frame passed on must carry
                // the new binding.
                cframe = cframe.addBinding(new Binding(ParserSymbols.CtrlArray, ((Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly one more argument must remain after the first. Example: Call(a,
            // ParamList(i)) leaves only ParamList(i) and goes on, while Call(a) or Call(a, x, y)
            // fail.
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                return ProcessSecondArgument(exp.car, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable ProcessSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Compound paramListCompound;
            if ((((paramListCompound = (Compound)WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.ParamListType)) 
                        != null) 
                        && true))
            {
                return BindSecondArgument(paramListCompound.cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable BindSecondArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                // Binding Idx is the last step, so the frame returned here carries both CtrlArray
                // and Idx.
                cframe = cframe.addBinding(new Binding(ParserSymbols.Idx, ((Flowable)(exp.car))));
                return cframe;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable CreateSingleBinding(Compound exp, Environment env, Globals globals)
        {
            // Starts from an empty frame rather than the caller's frame, so the result holds only
            // the Expression binding.
            Frame bindingFrame = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil)))
            {
                bindingFrame = bindingFrame.addBinding(new Binding(ParserSymbols.Expression, ((Flowable)(exp.car))));
                return bindingFrame;
            }
            return KStream.theEmptyStream;
        }
        
        public Flowable EvaluateBody(Environment env, Globals globals)
        {
            return EvaluateCondition(env, globals);
        }
    }
}
