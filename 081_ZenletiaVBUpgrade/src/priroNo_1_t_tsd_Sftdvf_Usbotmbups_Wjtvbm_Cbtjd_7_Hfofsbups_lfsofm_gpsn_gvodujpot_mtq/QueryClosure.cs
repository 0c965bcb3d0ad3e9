/*
 * Accepts a single argument, binds it to X, keeps it only while the procedure bound to
 * NumberPredicateSymbol does not answer Globals.FALSE, and then applies the procedures bound to
 * EvalSymbol, DivideSymbol and CeilingSymbol to it, with Constants.FifteenAtom as the second
 * argument of the DivideSymbol call. The closureid picks one of four pass groups (3 First, 2
 * Second, 1 Third, 0 Fourth), whose bodies match except for the call labels they hand on. Control
 * runs apply, then Evaluate, Bind, Continue and Run for the chosen pass, then Build. Stream
 * results are deferred through GenericInternalFunction objects that re-enter call: odd labels
 * build queries and even labels filter.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_gpsn_gvodujpot_mtq
{
    /// <summary>
    /// Each instance holds a closureid and the environment given to the base ClosureAtom; apply,
    /// call and every pass method read that environment as env.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure : ClosureAtom
    {
        /// <summary>
        /// Returns a one-binding frame for a one-element argument list, or theEmptyStream
        /// otherwise. For args (a) the frame binds X to a; for () or (a b) nothing is bound,
        /// nothing is evaluated and the empty stream comes back at once.
        /// </summary>
        public Flowable EvaluateFirstPass(Compound exp, Environment env, Globals globals)
        {
            // Binding starts from the empty PairFrame.nil; the extended frame comes back from
            // BindFirstPassHead's return value, so f itself is never reassigned.
            Frame f = PairFrame.nil;
            // True only when exp is non-nil and its cdr is nil, that is, exactly one argument.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueFirstPass(BindFirstPassHead(((Sexp)exp.car), f, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters a match: the frame survives only if the NumberPredicateSymbol procedure, run
        /// with the frame adjoined to env, yields something other than Globals.FALSE. Example: args
        /// (a) gives the frame X=a; a FALSE answer returns theEmptyStream, any other answer returns
        /// that same frame.
        /// </summary>
        public Flowable ContinueFirstPass(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable tempvar_11228 = null;
            // An empty match short-circuits, so no predicate is looked up or applied.
            if (!(matchresult != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                tempvar_11228 = null;
                // A non-empty matchresult is cast to Frame, so it must be a frame here; adjoining
                // it makes X visible to RunFirstPassEmpty.
                tempvar_11228 = RunFirstPassEmpty(((Environment)env.adjoin(((Frame)(object)matchresult))), globals);
                // An empty predicate result drops the match.
                if (!(tempvar_11228 != KStream.theEmptyStream))
                {
                    tempvar_11228 = KStream.theEmptyStream;
                }
                else
                {
                    // When isSingletonStream reports false, the result itself is compared with
                    // Globals.FALSE; otherwise each of its elements is tested later through call
                    // label 6.
                    if (!tempvar_11228.isSingletonStream())
                    {
                        // FALSE is compared by reference; any other value keeps the original
                        // frame, not the predicate's value.
                        if (!(tempvar_11228 == Globals.FALSE))
                        {
                            tempvar_11228 = matchresult;
                        }
                        else
                        {
                            tempvar_11228 = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 6 in call returns state[0], the frame, for an element that is not
                        // FALSE and theEmptyStream for one that is, so the frame survives once for
                        // each non-FALSE element flatmap delivers.
                        tempvar_11228 = ((Flowable)tempvar_11228.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)this), 6, new object[] {matchresult})))));
                    }
                }
                return tempvar_11228;
            }
        }
        
        
        /// <summary>
        /// Builds the argument list (value of X) by consing onto nil and applies the looked-up
        /// predicate with a null exp argument.
        /// </summary>
        public Flowable RunFirstPassEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.NumberPredicateSymbol).apply(env.lookupVariable(Symbols.XSymbol)
                .crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Adds a binding of X to exp on cframe and returns the new frame as a Flowable; env and
        /// globals are not used.
        /// </summary>
        public Flowable BindFirstPassHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The result of addBinding is stored back into cframe, so the returned frame is the
            // extended one.
            cframe = ((Frame)cframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable)exp))));
            return cframe;
        }
        
        /// <summary>
        /// Builds the closure's result with X bound: it evaluates X's value against env.optimize(),
        /// applies the DivideSymbol procedure to that result and Constants.FifteenAtom, and applies
        /// the CeilingSymbol procedure to the quotient. Each inner apply's result becomes the head
        /// of the next argument list, so the nesting order fixes the order of evaluation.
        /// </summary>
        public Flowable BuildFirstPassQuery(Environment env, Globals globals)
        {
            // crossCons builds each list from its tail: (X optimizedEnv) for EvalSymbol,
            // (evalResult FifteenAtom) for DivideSymbol, then (divideResult) for CeilingSymbol.
            return env.lookupVariable(Symbols.CeilingSymbol).apply(
                env.lookupVariable(Symbols.DivideSymbol).apply(
                    env.lookupVariable(Symbols.EvalSymbol).apply(
                        env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),
                        (Flowable)null, globals)
                    .crossCons(((Sexp)Constants.FifteenAtom).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals)
                .crossCons((Flowable)Compound.nil),
                (Flowable)null, globals);
        }
        
        /// <summary>
        /// Second-pass group, run when closureid is 2; it keeps the same one-argument rule as
        /// EvaluateFirstPass.
        /// </summary>
        public Flowable EvaluateSecondPass(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueSecondPass(BindSecondPassHead(((Sexp)exp.car), f, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filter as ContinueFirstPass; deferred element tests go through call label 4.
        /// </summary>
        public Flowable ContinueSecondPass(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable tempvar_11678 = null;
            if (!(matchresult != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                tempvar_11678 = null;
                // The match must be a frame here, since it is cast to Frame before being adjoined.
                tempvar_11678 = RunSecondPassEmpty(((Environment)env.adjoin(((Frame)(object)matchresult))), globals);
                if (!(tempvar_11678 != KStream.theEmptyStream))
                {
                    tempvar_11678 = KStream.theEmptyStream;
                }
                else
                {
                    if (!tempvar_11678.isSingletonStream())
                    {
                        if (!(tempvar_11678 == Globals.FALSE))
                        {
                            tempvar_11678 = matchresult;
                        }
                        else
                        {
                            tempvar_11678 = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 4 returns the frame for each element that is not FALSE.
                        tempvar_11678 = ((Flowable)tempvar_11678.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)this), 4, new object[] {matchresult})))));
                    }
                }
                return tempvar_11678;
            }
        }
        
        
        /// <summary>
        /// Same predicate call as RunFirstPassEmpty, evaluated in the environment
        /// ContinueSecondPass adjoins.
        /// </summary>
        public Flowable RunSecondPassEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.NumberPredicateSymbol).apply(env.lookupVariable(Symbols.XSymbol)
                .crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Binds X to exp on the given frame; env and globals are unused.
        /// </summary>
        public Flowable BindSecondPassHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((Frame)cframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable)exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same query shape as BuildFirstPassQuery; call label 5 reaches it for each frame in
        /// stream mode.
        /// </summary>
        public Flowable BuildSecondPassQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CeilingSymbol).apply(
                env.lookupVariable(Symbols.DivideSymbol).apply(
                    env.lookupVariable(Symbols.EvalSymbol).apply(
                        env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),
                        (Flowable)null, globals)
                    .crossCons(((Sexp)Constants.FifteenAtom).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals)
                .crossCons((Flowable)Compound.nil),
                (Flowable)null, globals);
        }
        
        /// <summary>
        /// Third-pass group, run when closureid is 1.
        /// </summary>
        public Flowable EvaluateThirdPass(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueThirdPass(BindThirdPassHead(((Sexp)exp.car), f, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filter as ContinueFirstPass; deferred element tests go through call label 2.
        /// </summary>
        public Flowable ContinueThirdPass(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable tempvar_11968 = null;
            if (!(matchresult != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                tempvar_11968 = null;
                tempvar_11968 = RunThirdPassEmpty(((Environment)env.adjoin(((Frame)(object)matchresult))), globals);
                if (!(tempvar_11968 != KStream.theEmptyStream))
                {
                    tempvar_11968 = KStream.theEmptyStream;
                }
                else
                {
                    if (!tempvar_11968.isSingletonStream())
                    {
                        if (!(tempvar_11968 == Globals.FALSE))
                        {
                            tempvar_11968 = matchresult;
                        }
                        else
                        {
                            tempvar_11968 = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 2 returns the frame for each element that is not FALSE.
                        tempvar_11968 = ((Flowable)tempvar_11968.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)this), 2, new object[] {matchresult})))));
                    }
                }
                return tempvar_11968;
            }
        }
        
        
        public Flowable RunThirdPassEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.NumberPredicateSymbol).apply(env.lookupVariable(Symbols.XSymbol)
                .crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        public Flowable BindThirdPassHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((Frame)cframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable)exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same query shape as BuildFirstPassQuery; call label 3 reaches it in stream mode.
        /// </summary>
        public Flowable BuildThirdPassQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CeilingSymbol).apply(
                env.lookupVariable(Symbols.DivideSymbol).apply(
                    env.lookupVariable(Symbols.EvalSymbol).apply(
                        env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),
                        (Flowable)null, globals)
                    .crossCons(((Sexp)Constants.FifteenAtom).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals)
                .crossCons((Flowable)Compound.nil),
                (Flowable)null, globals);
        }
        
        /// <summary>
        /// Fourth-pass group, run when closureid is 0.
        /// </summary>
        public Flowable EvaluateFourthPass(Compound exp, Environment env, Globals globals)
        {
            Frame f = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return ContinueFourthPass(BindFourthPassHead(((Sexp)exp.car), f, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same filter as ContinueFirstPass; deferred element tests go through call label 0.
        /// </summary>
        public Flowable ContinueFourthPass(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable tempvar_12258 = null;
            if (!(matchresult != KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                tempvar_12258 = null;
                tempvar_12258 = RunFourthPassEmpty(((Environment)env.adjoin(((Frame)(object)matchresult))), globals);
                if (!(tempvar_12258 != KStream.theEmptyStream))
                {
                    tempvar_12258 = KStream.theEmptyStream;
                }
                else
                {
                    if (!tempvar_12258.isSingletonStream())
                    {
                        if (!(tempvar_12258 == Globals.FALSE))
                        {
                            tempvar_12258 = matchresult;
                        }
                        else
                        {
                            tempvar_12258 = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        // Label 0 returns the frame for each element that is not FALSE.
                        tempvar_12258 = ((Flowable)tempvar_12258.flatmap(((InternalFunction)(new GenericInternalFunction(((DelayedCallInterface)this), 0, new object[] {matchresult})))));
                    }
                }
                return tempvar_12258;
            }
        }

        public Flowable RunFourthPassEmpty(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.NumberPredicateSymbol).apply(env.lookupVariable(Symbols.XSymbol)
                .crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        public Flowable BindFourthPassHead(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = ((Frame)cframe.addBinding(new Binding(Symbols.XSymbol, ((Flowable)exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same query shape as BuildFirstPassQuery; call label 1 reaches it in stream mode.
        /// </summary>
        public Flowable BuildFourthPassQuery(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.CeilingSymbol).apply(
                env.lookupVariable(Symbols.DivideSymbol).apply(
                    env.lookupVariable(Symbols.EvalSymbol).apply(
                        env.lookupVariable(Symbols.XSymbol).crossCons(((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),
                        (Flowable)null, globals)
                    .crossCons(((Sexp)Constants.FifteenAtom).crossCons((Flowable)Compound.nil)),
                    (Flowable)null, globals)
                .crossCons((Flowable)Compound.nil),
                (Flowable)null, globals);
        }
    
        /// <summary>
        /// Selects the pass group in apply: 3, 2, 1 or 0. Any other value leaves match and the
        /// result null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals parameter is not stored; only cid and the environment given to the base are
        /// kept.
        /// </summary>
        public QueryClosure(int cid, Environment env, Globals globals) : base(
            env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// Re-entry point for the deferred functions this class creates. Odd labels (7, 5, 3, 1)
        /// get a match element whose head is a frame, with Globals in state[0], and return that
        /// pass's built query. Even labels (6, 4, 2, 0) get one predicate element, with the frame
        /// in state[0], and return the frame unless the element is FALSE.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable tempvar_12518 = null;
            // A label outside 0 to 7 matches no case and returns null.
            switch (label)
            {
            case 7:
            {
                // The adjoined environment is written to the static InternalFunction.addjoinresult
                // and read back on the next line; being static, that field is shared by every
                // instance and keeps the last environment set.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = ((Environment)env.adjoin(((Frame)(object)arg.getHead())));
                // state[0] is the globals that apply packed when it created this deferred
                // function.
                tempvar_12518 = ((Flowable)BuildFirstPassQuery(((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Globals)state[0])));
                break;
            }
            case 6:
            {
                // FALSE is compared by reference; any other element keeps the frame held in
                // state[0].
                if (!(arg == Globals.FALSE))
                {
                    tempvar_12518 = ((Flowable)state[0]);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            }
            case 5:
            {
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = ((Environment)env.adjoin(((Frame)(object)arg.getHead())));
                tempvar_12518 = ((Flowable)BuildSecondPassQuery(((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Globals)state[0])));
                break;
            }
            case 4:
            {
                if (!(arg == Globals.FALSE))
                {
                    tempvar_12518 = ((Flowable)state[0]);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            }
            case 3:
            {
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = ((Environment)env.adjoin(((Frame)(object)arg.getHead())));
                tempvar_12518 = ((Flowable)BuildThirdPassQuery(((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Globals)state[0])));
                break;
            }
            case 2:
            {
                if (!(arg == Globals.FALSE))
                {
                    tempvar_12518 = ((Flowable)state[0]);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            }
            case 1:
            {
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = ((Environment)env.adjoin(((Frame)(object)arg.getHead())));
                tempvar_12518 = ((Flowable)BuildFourthPassQuery(((Environment)Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult), ((Globals)state[0])));
                break;
            }
            case 0:
            {
                if (!(arg == Globals.FALSE))
                {
                    tempvar_12518 = ((Flowable)state[0]);
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
            }
            }
            return tempvar_12518;
        }

        /// <summary>
        /// Runs when the closure is applied to args. exp is a mode marker: CallXOperatorSymbol
        /// builds the query for every matching frame through flatmap, while any other value builds
        /// it only from the head frame of the match.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable tempvar_12103 = null;
            Flowable match = null;
            switch (closureid)
            {
            // closureid 3 runs the first pass, whose deferred labels are 7 and 6.
            case 3:
            {
                match = EvaluateFirstPass(args, env, globals);
                if (!(match == KStream.theEmptyStream))
                {
                    if (!(exp == Symbols.CallXOperatorSymbol))
                    {
                        // Only match.getHead() is adjoined, so just the first frame feeds the
                        // query in this mode.
                        tempvar_12103 = BuildFirstPassQuery(((Environment)env.adjoin(((Frame)(object)match.getHead()))), globals);
                    }
                    else
                    {
                        // State carries globals so label 7 can build the query again for each
                        // frame that flatmap delivers.
                        tempvar_12103 = ((Flowable)match.flatmap((new GenericInternalFunction(((DelayedCallInterface)this), 7, new object[]{globals}))));
                    }
                }
                break;
            }
            // closureid 2 runs the second pass, whose deferred labels are 5 and 4.
            case 2:
            {
                match = EvaluateSecondPass(args, env, globals);
                if (!(match == KStream.theEmptyStream))
                {
                    if (!(exp == Symbols.CallXOperatorSymbol))
                    {
                        tempvar_12103 = BuildSecondPassQuery(((Environment)env.adjoin(((Frame)(object)match.getHead()))), globals);
                    }
                    else
                    {
                        tempvar_12103 = ((Flowable)match.flatmap((new GenericInternalFunction(((DelayedCallInterface)this), 5, new object[]{globals}))));
                    }
                }
                break;
            }
            // closureid 1 runs the third pass, whose deferred labels are 3 and 2.
            case 1:
            {
                match = EvaluateThirdPass(args, env, globals);
                if (!(match == KStream.theEmptyStream))
                {
                    if (!(exp == Symbols.CallXOperatorSymbol))
                    {
                        tempvar_12103 = BuildThirdPassQuery(((Environment)env.adjoin(((Frame)(object)match.getHead()))), globals);
                    }
                    else
                    {
                        tempvar_12103 = ((Flowable)match.flatmap((new GenericInternalFunction(((DelayedCallInterface)this), 3, new object[]{globals}))));
                    }
                }
                break;
            }
            // closureid 0 runs the fourth pass, whose deferred labels are 1 and 0.
            case 0:
            {
                match = EvaluateFourthPass(args, env, globals);
                if (!(match == KStream.theEmptyStream))
                {
                    if (!(exp == Symbols.CallXOperatorSymbol))
                    {
                        tempvar_12103 = BuildFourthPassQuery(((Environment)env.adjoin(((Frame)(object)match.getHead()))), globals);
                    }
                    else
                    {
                        tempvar_12103 = ((Flowable)match.flatmap((new GenericInternalFunction(((DelayedCallInterface)this), 1, new object[]{globals}))));
                    }
                }
                break;
            }
            }
            // With no match, CallX mode yields theEmptyStream; in any other mode a SymbolAtom exp
            // is returned unchanged and anything else throws OutOfTheLanguageException. Example:
            // args () with a SymbolAtom exp other than CallXOperatorSymbol returns exp itself.
            if (!(match != KStream.theEmptyStream))
            {
                if (!(exp != Symbols.CallXOperatorSymbol))
                {
                    tempvar_12103 = KStream.theEmptyStream;
                }
                else
                {
                    if (exp is SymbolAtom)
                    {
                        tempvar_12103 = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return tempvar_12103;
        }
        /// <summary>
        /// Keeps closureid and takes the new environment; globals is passed as null, which the
        /// constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new QueryClosure(closureid, env, null);
        }
    }
}
