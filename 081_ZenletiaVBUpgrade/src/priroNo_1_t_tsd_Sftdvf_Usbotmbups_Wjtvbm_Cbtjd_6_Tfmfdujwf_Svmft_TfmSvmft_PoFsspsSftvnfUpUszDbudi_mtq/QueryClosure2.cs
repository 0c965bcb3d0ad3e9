/*
 * Implements four rule bodies for Try forms in one closure type, chosen by closureid in apply.
 * Each body matches a single argument into a frame, giving KStream.theEmptyStream on mismatch,
 * then builds its result in the closure's environment adjoined with that frame. Matching goes
 * through MatchSchArgs with lists of the nested matchers, which check for the Try or VbOnErrorGoto
 * functor or bind ContentsSymbol. Bodies call AddEwiToTryCatchSymbol or RestoreTryCatchSymbol, and
 * one rebuilds the Try contents around a logged EWI. Continuations are GenericInternalFunction
 * objects whose labels call dispatches back, so labels and switch must agree.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    
    
    /// <summary>
    /// Serializable closure atom. closureid is the one field it adds, and getcopy rebuilds the
    /// object over another environment from it.
    /// </summary>
    [System.SerializableAttribute()]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Case 3 matcher. Exactly one argument is accepted: (t) passes t on, while () or (t u)
        /// give the empty stream. Matching starts from the empty PairFrame.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return MatchArgs(exp.car, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamUpdateVertex0 = null;
            // Runs MatchSchArgs with a matcher list holding ArgumentListMatcher. It then flatmaps
            // through a SchMatcherInternalFunction tagged Sch1Symbol and built from an equal list.
            // Both see the whole argument exp and start from the frame given here.
            streamUpdateVertex0 = new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure2.ArgumentListMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch1Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure2.ArgumentListMatcher(env), null), exp, env));
            // Each frame is carried on through label 2. That label applies TailMatcher to the same
            // exp and then binds BlockSymbol.
            return streamUpdateVertex0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] {
                        exp,
                        env,
                        globals}));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Binds BlockSymbol to the whole matched argument, so ApplyAll receives the original
            // expression rather than its parts.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Follows the MatchArgs pattern with TailMatcher and Sch2Symbol. TailMatcher's match
            // only succeeds on a VbOnErrorGotoSymbol form.
            return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure2.TailMatcher(env), null), exp, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.Sch2Symbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure2.TailMatcher(env), null), exp, env));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyAll(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Case 3's result: AddEwiToTryCatchSymbol's function applied to a one-element list
            // holding the Block binding.
            return env.lookupVariable(RuleSymbols.AddEwiToTryCatchSymbol).apply(env.lookupVariable(RuleSymbols.BlockSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Case 2 matcher. Binds exactly one argument to BlockSymbol without inspecting it; zero or
        /// several arguments give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnBinding(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Case 2's result is the bound argument itself, so this rule returns its input
            // unchanged.
            return env.lookupVariable(RuleSymbols.BlockSymbol);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Case 1 matcher. The single argument goes to MatchSchArgs with SegmentBinder, which
            // accepts only a Try form and binds ContentsSymbol to its arguments. The follow-up
            // SchMatcherInternalFunction is tagged SchSymbol.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure2.SegmentBinder(env), null), exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(RuleSymbols.SchSymbol, new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList(new QueryClosure2.SegmentBinder(env), null), exp.car, env));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Builds case 1's result from the inside out. Rem receives UpgradedTryWithEwiTag
            // followed by the Contents elements, spliced by crossAppend. Seq receives the
            // LogAndGetEwi result for LogTryCatchUnsupported and that Rem result. Caret receives
            // the value of SchSymbol and the Seq result, and AddEwiToTryCatch receives the Caret
            // result. For example, Contents of (a b) give Rem the list (tag a b).
            return env.lookupVariable(RuleSymbols.AddEwiToTryCatchSymbol).apply(env.lookupVariable(RuleSymbols.CaretSymbol).apply(env.lookupVariable(RuleSymbols.SchSymbol).crossCons(env.lookupVariable(RuleSymbols.SeqSymbol).apply(env.lookupVariable(RuleSymbols.LogAndGetEwiSymbol).apply(env.lookupVariable(RuleSymbols.LogTryCatchUnsupportedSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(RuleSymbols.RemSymbol).apply((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(RuleStrings.UpgradedTryWithEwiTag))).crossCons(env.lookupVariable(RuleSymbols.ContentsSymbol).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Case 0 matcher, the same one-argument binding to BlockSymbol as BindFirstArg.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                            && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.BlockSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Case 0's result: RestoreTryCatchSymbol's function applied to a one-element list
            // holding the Block binding.
            return env.lookupVariable(RuleSymbols.RestoreTryCatchSymbol).apply(env.lookupVariable(RuleSymbols.BlockSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Dispatches continuations. Labels 3 and 0 finish cases 3 and 1 under CallXOperator, label
        /// 2 continues MatchArgs with TailMatcher, and label 1 adds the BlockSymbol binding.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            switch (label)
            {
                case 3:
                    // arg's head is taken as a frame and adjoined onto this closure's env.
                    // InternalFunction.addjoinresult is a static field used as scratch, and its
                    // value is passed on at once.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame addjoinresult10 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(addjoinresult10);
                    returnValue = ApplyAll(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamUpdateVertex1 = null;
                    // state holds exp, env and globals from MatchArgs. arg is a frame that came
                    // through ArgumentListMatcher.
                    streamUpdateVertex1 = MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    // Each frame from MatchTail continues through label 1. Its state carries this
                    // closure's env field in the env slot rather than state[1].
                    returnValue = streamUpdateVertex1.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])),
                                env,
                                ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]))}));
                    break;
                case 1:
                    // Final matching step of case 3: binds BlockSymbol onto the frame that passed
                    // both matchers.
                    returnValue = AddBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    // Built by apply case 1 under CallXOperator with only globals in state. Each
                    // matched frame yields its own ExpandOperands result.
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame addjoinresult11 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg.getHead())));
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(addjoinresult11);
                    returnValue = ExpandOperands(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
            }
            return returnValue;
        }
        
        /// <summary>
        /// Selects the rule body in apply. A value outside 0 to 3 runs no case, leaves
        /// streamUpdateVertex2 null and makes apply return null.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// globals is not kept; only env reaches the base class.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Returns the chosen rule's stream. On mismatch, CallXOperator yields no solutions, a
        /// SymbolAtom exp is returned unchanged, and anything else raises
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamUpdateVertex2 = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
            switch (closureid)
            {
                case 3:
                    // Case 3: one argument that passes both ArgumentListMatcher and TailMatcher,
                    // bound whole to BlockSymbol.
                    streamUpdateVertex2 = ExpandFirst(args, env, globals);
                    if ((streamUpdateVertex2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Outside CallXOperator only the first frame, from getHead, is used. Under
                        // CallXOperator every frame runs ApplyAll via label 3.
                        if ((exp != RuleSymbols.CallXOperatorSymbol))
                        {
                            returnValue = ApplyAll(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(streamUpdateVertex2.getHead()))), globals);
                        }
                        else
                        {
                            returnValue = streamUpdateVertex2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 2:
                    // Case 2: the argument is bound and returned as is.
                    streamUpdateVertex2 = BindFirstArg(args, env, globals);
                    if ((streamUpdateVertex2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        returnValue = ReturnBinding(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(streamUpdateVertex2.getHead()))), globals);
                    }
                    break;
                case 1:
                    // Case 1: a Try argument whose contents are bound to ContentsSymbol.
                    streamUpdateVertex2 = MatchHead(args, env, globals);
                    if ((streamUpdateVertex2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // As in case 3, only CallXOperator maps every frame, here through label 0
                        // to ExpandOperands.
                        if ((exp != RuleSymbols.CallXOperatorSymbol))
                        {
                            returnValue = ExpandOperands(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(streamUpdateVertex2.getHead()))), globals);
                        }
                        else
                        {
                            returnValue = streamUpdateVertex2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    // Case 0: the argument is bound to BlockSymbol for RestoreTryCatchSymbol.
                    streamUpdateVertex2 = BindHead(args, env, globals);
                    if ((streamUpdateVertex2 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        returnValue = ApplyRest(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(streamUpdateVertex2.getHead()))), globals);
                    }
                    break;
            }
            // Reached only when the chosen matcher gave the empty stream. A match leaves
            // returnValue as set above.
            if ((streamUpdateVertex2 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == RuleSymbols.CallXOperatorSymbol))
                {
                    returnValue = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        returnValue = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return returnValue;
        }
        
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps closureid and takes the new environment. null globals are passed
            // because the constructor does not use them.
            return new QueryClosure2(closureid, env, null);
        }
        
        /// <summary>
        /// Matches a VbOnErrorGotoSymbol form with any number of arguments, returning the incoming
        /// frame without new bindings. Any other expression gives the empty stream.
        /// </summary>
        [System.SerializableAttribute()]
        public class TailMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            
            /// <summary>
            /// Set from the constructor; the match methods receive their own env parameter, which
            /// hides this field inside them.
            /// </summary>
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public TailMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTerm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp originalExp = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
                // A non-null result is treated as a Compound with that functor, and its cdr, the
                // arguments, is walked next.
                originalExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbOnErrorGotoSymbol);
                if ((originalExp != null))
                {
                    return MatchCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(originalExp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // iseg starts as the full argument list and is carried along unchanged through the
                // walk and its continuations.
                return MatchItems(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Walks the list element by element. PassThrough hands back the frame unchanged, so
            /// each element is accepted. A singleton result keeps the loop going, and a
            /// multi-valued one hands the rest of the list to label 0 once per frame. Trace: (a b)
            /// passes a, then b, reaches nil, and FinishMatch returns cframe.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamUpdateVertex3 = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frametemp = cframe;
                while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    if ((streamUpdateVertex3 = PassThrough(exp.car, frametemp, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        if (streamUpdateVertex3.isSingletonStream())
                        {
                            frametemp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(streamUpdateVertex3.getHead()));
                            continue;
                        }
                        else
                        {
                            return streamUpdateVertex3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                        }
                    }
                    else
                    {
                        // This branch runs when an element yields the empty stream. exp is still
                        // non-nil there, so FinishMatch gives the empty stream too.
                        return FinishMatch(exp, cframe, env, globals);
                    }
                }
                // FinishMatch receives the frame the walk started with, cframe, not frametemp.
                return FinishMatch(exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThrough(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe;
            }
            
            /// <summary>
            /// Succeeds only once the whole list has been consumed; a leftover tail means no match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return cframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Label 0 resumes the walk on the remaining list with the frame arriving as arg. state
            /// holds the list, iseg, env and globals.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
                switch (label)
                {
                    case 0:
                        returnValue = MatchItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                }
                return returnValue;
            }
            
            /// <summary>
            /// Entry point the matcher framework calls through SchMatcherFunc; it delegates to the
            /// functor check.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchTerm(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Same walk as TailMatcher but requires a TrySymbol form. Any Try, with any arguments,
        /// yields the incoming frame without bindings.
        /// </summary>
        [System.SerializableAttribute()]
        public class ArgumentListMatcher : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public ArgumentListMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp originalExp = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
                // Non-null means exp is a Try compound, whose argument list is walked.
                originalExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TrySymbol);
                if ((originalExp != null))
                {
                    return MatchList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(originalExp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchItemsFrom(exp, exp, cframe, env, globals);
            }
            
            /// <summary>
            /// Each element passes through PassFrame unchanged. Multi-valued results resume via
            /// label 0, and the end of the list returns the starting cframe.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItemsFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable streamUpdateVertex4 = null;
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frametemp = cframe;
                while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    if ((streamUpdateVertex4 = PassFrame(exp.car, frametemp, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        exp = exp.cdr;
                        if (streamUpdateVertex4.isSingletonStream())
                        {
                            frametemp = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(streamUpdateVertex4.getHead()));
                            continue;
                        }
                        else
                        {
                            return streamUpdateVertex4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                                        exp,
                                        iseg,
                                        env,
                                        globals}));
                        }
                    }
                    else
                    {
                        // exp is non-nil when this branch runs, so the result is the empty stream.
                        return FinishList(exp, cframe, env, globals);
                    }
                }
                return FinishList(exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return cframe;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return cframe;
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            /// <summary>
            /// Label 0 continues MatchItemsFrom with the saved list, iseg, env and globals, using
            /// arg as the frame.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnValue = null;
                switch (label)
                {
                    case 0:
                        returnValue = MatchItemsFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(((object)(arg)))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                        break;
                }
                return returnValue;
            }
            
            /// <summary>
            /// Entry point used by MatchSchArgs through SchMatcherFunc.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return MatchArgument(exp, cframe, env, globals);
            }
        }
        
        /// <summary>
        /// Accepts a TrySymbol form and binds ContentsSymbol to all of its arguments at once, with
        /// no per-element walk. Any other expression gives the empty stream.
        /// </summary>
        [System.SerializableAttribute()]
        public class SegmentBinder : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
        {
            
            private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
            
            public SegmentBinder(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
            {
                this.env = e;
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp originalExp = default(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp);
                // Non-null means exp is a Try compound; its cdr becomes the bound contents.
                originalExp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TrySymbol);
                if ((originalExp != null))
                {
                    return BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(originalExp)).cdr, cframe, env, globals);
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return AddSegmentBinding(exp, exp, cframe, env, globals);
            }
            
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Wraps the argument list and Compound.nil in a SegmentAtom. For (Try a b)
                // ContentsSymbol covers (a b), which ExpandOperands later splices after the tag in
                // Rem's arguments.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.ContentsSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
                return cframe;
            }
            
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Entry point used by MatchSchArgs; the frame passed in gets the ContentsSymbol
                // binding.
                return MatchSegment(exp, cframe, env, globals);
            }
        }
    }
}
