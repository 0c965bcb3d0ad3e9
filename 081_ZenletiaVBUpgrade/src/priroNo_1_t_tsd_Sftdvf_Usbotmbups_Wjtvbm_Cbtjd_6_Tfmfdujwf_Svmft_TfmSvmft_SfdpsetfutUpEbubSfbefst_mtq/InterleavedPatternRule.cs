/*
 * Matches an expression against two alternative shapes and merges the results of both into one
 * stream. smatch starts with an empty frame. MatchWithPromise tries the bare shape at once: an Id
 * functor form whose single argument equals a fixed constant. It packs the second attempt into a
 * GenericPromise that routes back through call with label 0. That second attempt, through
 * MatchExpression, expects a Dot functor form with exactly two arguments, the second being the
 * same Id form. Each success yields the unchanged frame, and each failure yields the empty stream.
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
    using Zenletia.Kablok.Runtime.utils;
    
    [Serializable]
    public class InterleavedPatternRule : Property
    {
        
        /// <summary>
        /// Dispatch target for the promise built in MatchWithPromise. Label 0 unpacks the state
        /// array in the order it was packed (expression, frame, environment, globals) and runs the
        /// Dot-shape match. The arg parameter is ignored, and any other label returns null.
        /// </summary>
        public override Flowable call(Int32 label, System.Object[] state, Sexp arg)
        {
            Flowable returnflow = null;;
            if ((label == 0))
            {
                returnflow = MatchExpression(((Sexp)(state[0])), ((Frame)(state[1])), ((Environment)(state[2])), ((Globals)(state[3])));;
            }
            return returnflow;
        }
        
        public InterleavedPatternRule(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.DataReaderCallExceptionsSymbol;
            this.env.defineVariable(RuleSymbols.DataReaderCallExceptionsSymbol, this);
        }
        
        public Flowable MatchWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Flowable firstmatch = MatchFirstFunctor(exp, cframe, env, globals);
            // The bare-shape match is computed here, while the Dot-shape alternative is packed
            // into the promise instead of being called. interleave combines the two streams, so a
            // result from either branch reaches the caller.
            return firstmatch.interleave(new GenericPromise(this, 0, new System.Object[] {
                        exp,
                        cframe,
                        env,
                        globals}));
        }
        
        public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return MatchCdrOfFunctor(exp, cframe, env, globals);
        }
        
        public Flowable MatchCdrOfFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-null result of the functor check is used as a compound whose cdr is the
            // argument list.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.DotSymbol)) != null))
            {
                return MatchSingleArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The first argument is skipped, and the list must then hold exactly one more element.
            // Example: (a (Id k)) passes (Id k) on, while (a) and (a b c) both fail.
            if ((exp != Compound.nil))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp == Compound.nil)
                        || (exp.cdr != Compound.nil)))
            {
                return KStream.theEmptyStream;
            }
            return MatchSecondFunctor(exp.car, cframe, env, globals);
        }
        
        public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null))
            {
                return MatchSymbolEnd(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchSymbolEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Same test as MatchFinalSymbol, so both branches accept the identical inner form.
            if (((exp != Compound.nil)
                        && ((exp.cdr == Compound.nil)
                        && (exp.car.equalp(MigrationConstants.m169732) == true))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            return MatchWithPromise(exp, PairFrame.nil, env, globals);
        }
        
        public Flowable MatchFirstFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // This branch checks the Id functor on the whole expression directly, with no
            // surrounding Dot form.
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdSymbol)) != null))
            {
                return MatchFinalSymbol(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchFinalSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil)
                        && ((exp.cdr == Compound.nil)
                        && (exp.car.equalp(MigrationConstants.m169732) == true))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
    }
}
