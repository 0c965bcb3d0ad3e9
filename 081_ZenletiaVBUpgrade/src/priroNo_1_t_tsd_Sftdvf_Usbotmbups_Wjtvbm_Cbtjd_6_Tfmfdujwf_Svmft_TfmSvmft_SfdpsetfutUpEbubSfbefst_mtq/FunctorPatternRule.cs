/*
 * Recognizes one fixed nested shape and returns the caller's frame unchanged on success, or the
 * empty stream on any mismatch. smatch starts from an empty frame and passes the expression down a
 * chain of four methods. Each method checks one layer and hands the remainder to the next: a Dot
 * functor form, then its argument list, then an inner Id functor form, and last its single
 * argument, which is compared with a fixed constant. No bindings are added, so a success only
 * signals that the shape matched.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_SfdpsetfutUpEbubSfbefst_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    [Serializable]
    public class FunctorPatternRule : Property
    {
        
        public Flowable MatchOuterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result of the functor check is used as a compound whose cdr holds the
            // argument list.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null))
            {
                return MatchOuterArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchOuterArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument of the Dot form is skipped without being inspected, and only the
            // second is examined. Example: arguments (a (Id k)) leave ((Id k)), whose car is
            // passed on, while arguments (a) leave nil and fail.
            if ((exp != Compound.nil))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // Exactly two arguments are required, because three or more leave a non-nil cdr here
            // and fail.
            if (((exp == Compound.nil)
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            return MatchInnerFunctor(exp.car, cframe, env, globals);
        }
        
        public Flowable MatchInnerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null))
            {
                return MatchInnerSymbol(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchInnerSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The inner form must carry exactly one argument, and that argument must be equalp to
            // the constant.
            if (((exp != Compound.nil)
                        && ((exp.cdr == Compound.nil)
                        && (exp.car.equalp(MigrationConstants.m169724) == true))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public FunctorPatternRule(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.DataReaderCallExceptionsSymbol;
            // Registration makes the rule reachable from the environment under its type symbol.
            // InterleavedPatternRule registers under this same symbol.
            this.env.defineVariable(RuleSymbols.DataReaderCallExceptionsSymbol, this);
        }
        
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            return MatchOuterFunctor(exp, PairFrame.nil, env, globals);
        }
    }
}
