/*
 * Succeeds when a name derived from the matched expression does not begin with seven fixed leading
 * characters. smatch binds the whole expression to RefSymbol in a fresh frame. FilterMatch adjoins
 * that frame to the environment and then runs NegateLookup. EvaluateCondition looks up the
 * function bound to ReferenceToCompleteNameSymbol, applies it to the RefSymbol value, and tests
 * whether the result is a string atom that starts with those characters. NegateLookup inverts that
 * answer, so a passing check returns the frame holding the RefSymbol binding and a failing one
 * returns the empty stream.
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
    public class NegatedMatchRule : Property
    {
        
        /// <summary>
        /// Per-element function for the flatmap in FilterMatch. Label 0 keeps the stored frame
        /// (state[0]) for each non-FALSE element and drops FALSE elements by returning the empty
        /// stream. Other labels return null.
        /// </summary>
        public override Flowable call(Int32 label, System.Object[] state, Sexp arg)
        {
            Flowable returnflow = null;;
            if ((label == 0))
            {
                if ((arg != Globals.FALSE))
                {
                    returnflow = ((Flowable)(state[0]));;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            return returnflow;
        }
        
        public NegatedMatchRule(Environment e, Globals g)
        {
            this.env = e;
            this.globals = g;
            this.type = RuleSymbols.SqlDataReaderNotSupportedMethodSymbol;
            this.env.defineVariable(RuleSymbols.SqlDataReaderNotSupportedMethodSymbol, this);
        }
        
        public override Flowable smatch(Sexp exp, Environment env, Globals globals)
        {
            Flowable returnflow = null;;
            Frame cframe
              = PairFrame.nil;
            // The binding has to exist before FilterMatch runs, because EvaluateCondition reads
            // RefSymbol from the environment extended with this frame.
            returnflow = FilterMatch(BindMatchResult(exp, cframe, env, globals), env, globals);;
            return returnflow;
        }
        
        public Flowable FilterMatch(Flowable matchresult, Environment env, Globals globals)
        {
            NegatedMatchRule __this__ = this;;
            Flowable reccall = default(Flowable);
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            // Adjoining the frame is how the matched expression reaches the lookupVariable call
            // inside EvaluateCondition.
            reccall = NegateLookup(env.adjoin(((Frame)(matchresult))), globals);
            if ((reccall == KStream.theEmptyStream))
            {
                reccall = KStream.theEmptyStream;
            }
            else
            {
                // A single-valued result is decided here: anything other than FALSE keeps the
                // original frame, and FALSE rejects it. Longer streams are filtered element by
                // element through call with label 0, which keeps the frame once for each non-FALSE
                // element.
                if (reccall.isSingletonStream())
                {
                    if ((reccall != Globals.FALSE))
                    {
                        reccall = matchresult;
                    }
                    else
                    {
                        reccall = KStream.theEmptyStream;
                    }
                }
                else
                {
                    reccall = reccall.flatmap(new GenericInternalFunction(__this__, 0, new System.Object[] {
                                matchresult}));
                }
            }
            return reccall;
        }
        
        public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe
              = cframe.addBinding(new Binding(RuleSymbols.RefSymbol, exp));;
            return cframe;
        }
        
        public Flowable NegateLookup(Environment env, Globals globals)
        {
            // Negation: a true condition (any head other than FALSE) rejects the match by
            // returning FALSE, and a false condition accepts it by returning TRUE.
            if (((EvaluateCondition(env, globals)).getHead() != Globals.FALSE))
            {
                return Globals.FALSE;
            }
            return Globals.TRUE;
        }
        
        public Flowable EvaluateCondition(Environment env, Globals globals)
        {
            Sexp matchresult = default(Sexp);
            Frame bindings = default(Frame);
            // crossCons with nil wraps the RefSymbol value into a one-element argument list. That
            // list is passed to the function bound to ReferenceToCompleteNameSymbol, and only the
            // head of the returned stream is kept.
            matchresult = ((env.lookupVariable(RuleSymbols.ReferenceToCompleteNameSymbol)).apply(((env.lookupVariable(RuleSymbols.RefSymbol)).crossCons(Compound.nil)), null, globals)).getHead();;
            bindings = PairFrame.nil;;
            // The bindings from the prefix match, RestSymbol included, are discarded, because only
            // success or failure matters here.
            if ((MatchStringAtom(matchresult, bindings, env, globals) != KStream.theEmptyStream))
            {
                return Globals.TRUE;
            }
            return Globals.FALSE;
        }
        
        public Flowable MatchStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A non-string result fails the prefix test, and NegateLookup turns that failure into
            // acceptance.
            if ((exp is StringAtom))
            {
                return MatchStringChars(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Seven characters are checked in order, and each step consumes one. A string shorter
            // than seven characters, or one that differs at any position, fails at that step.
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.z1169537) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.m169536) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.z1169535) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.m169534) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.z1169533) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.m169532) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if (((exp != Compound.nil)
                        && (exp.car.equalp(MigrationConstants.z1169531) == true)))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // The characters after the prefix are bound to RestSymbol as a segment. A string made
            // of exactly the seven matching characters leaves nil, an empty remainder, and still
            // succeeds.
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            cframe
              = cframe.addBinding(new Binding(RuleSymbols.RestSymbol, new SegmentAtom(exp, Compound.nil)));;
            return cframe;
        }
    }
}
