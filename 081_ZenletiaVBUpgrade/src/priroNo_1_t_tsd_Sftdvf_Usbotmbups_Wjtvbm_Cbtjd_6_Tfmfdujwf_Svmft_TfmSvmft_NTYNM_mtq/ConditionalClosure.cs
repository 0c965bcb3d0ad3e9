/*
 * Provides a one-argument procedure that either returns its argument or passes it on to another
 * procedure, depending on a test evaluated in the closure's environment. apply binds the argument
 * through BuildArgumentFrame, extends the captured env with that frame and lets SelectBranch
 * choose. When the argument count is wrong, apply falls back to the empty stream, to a symbol exp,
 * or to an exception.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
    [System.Serializable]
    public class ConditionalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects how apply behaves. Only 0 has a handled case, and getcopy carries the id over to
        /// copies.
        /// </summary>
        public int closureid = 0;
        
        public ConditionalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frame = null;
            int cid = this.closureid;
            // Any other id leaves frame null, which is not theEmptyStream, so the fallback below
            // is skipped and apply returns null.
            if (cid == 0)
            {
                frame = BuildArgumentFrame(args, env, globals);
                bool tmpCon156 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (tmpCon156)
                {
                    result = SelectBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)frame.getHead()), globals);
                }
            }
            // Reached only with id 0 and zero or several arguments. An exp equal to m161306 yields
            // the empty stream, any other SymbolAtom is returned as is, and anything else raises
            // OutOfTheLanguageException.
            bool tmpCon157 = frame != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!tmpCon157)
            {
                bool tmpCon158 = exp == RuleSymbols.m161306;
                if (!tmpCon158)
                {
                    bool tmpCon159 = exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
                    if (!tmpCon159)
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                    else
                    {
                        result = exp;
                    }
                }
                else
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            return result;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame theFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Exactly one argument is accepted. For (x), the frame binds m161352 to x, while () or
            // (x y) make this test true and return theEmptyStream.
            bool any_271_0 = exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!any_271_0)
            {
                theFrame = theFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.m161352, exp.car));
                return theFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // A copy keeps the id but takes the given env. globals is passed as null because the
            // constructor does not store it.
            return new ConditionalClosure(closureid, env, null);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifCond_272_0 = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(RuleSymbols.z1161711, env.lookupVariable(RuleSymbols.m161712)).apply(env.lookupVariable(RuleSymbols.z1161713).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifResult_272 = null;
            // The test result comes from applying the value of m161712, wrapped by the_sexecuting
            // with z1161711, to the value of z1161713. Only a head identical to Globals.FALSE
            // takes this branch; any other head returns the argument unchanged.
            if (ifCond_272_0.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                // In the false case, the argument is passed as a one-element list to the procedure
                // bound to m161350, and that call's result is returned.
                ifResult_272 = env.lookupVariable(RuleSymbols.m161350).apply(env.lookupVariable(RuleSymbols.m161352).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else
            {
                ifResult_272 = env.lookupVariable(RuleSymbols.m161352);
            }
            return ifResult_272;
        }
    }
}
