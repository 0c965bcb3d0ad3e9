/*
 * Implements three closures, chosen by closureid, that pattern-match their argument list into a
 * binding frame and then evaluate a body in the closure's environment extended with that frame. Id
 * 0 binds two arguments and calls Segment. Id 1 binds two arguments that each pass a StringP test,
 * then runs a chain of Gethash, GetRightSide, GetType and Get lookups that ends either in a bound
 * Args value or in a call to Segment. Id 2 takes apart an AmpDot/AmpId form and calls
 * GetEventArgs. Steps that can yield several frames continue through flatmap with a
 * GenericInternalFunction, which calls back into call() with a numeric label and a state array, so
 * each label must stay paired with the method that creates it.
 */
using System;
namespace Zenletia.VBUpgrade.Evaluation2 {
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using System.Runtime.CompilerServices;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    /// <summary>
    /// Closure atom whose apply behaviour is picked by closureid; the inherited env field is the
    /// environment every body is evaluated in, and getcopy rebinds it while keeping the id.
    /// </summary>
    [System.Serializable()]
    public class JoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Selects the branch in apply: 0, 1 and 2 each have their own argument pattern and body;
        /// getcopy carries it over unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the id and the environment handed to the base class are kept; the globals argument
        /// is not stored.
        /// </summary>
        public JoinClosure(int cid, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Entry match for closure id 2: the argument list must hold exactly one element, and that
        /// element must be an AmpDot form. Returns a frame with ComponentRef and EventName bound,
        /// or the empty stream on any mismatch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteQuery(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty frame, so only bindings made by this pattern appear
            // in the result.
            Frame cframe = PairFrame.nil;
            // True only for a one-element list: nil fails the first test, and a list with a second
            // element fails the cdr test. For example (x) proceeds, while () and (x y) give the
            // empty stream.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                #pragma warning disable 162
                return MatchFirstPattern(exp.car, cframe, env, globals);
                #pragma warning restore 162
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The for body returns on its first pass, so the loop acts as a single if: a null from
        /// wfeFunctorCheckExpression ends matching with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            // A non-null result is read as a Compound whose cdr is the operand list of the AmpDot
            // form.
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null; )
            #pragma warning restore 219
            {
                // Only the operands, not the functor, go on to BindPatternPair.
                return BindPatternPair(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Expects exactly two operands: the first is bound to ComponentRef, and the second must be
        /// an AmpId form whose single operand becomes EventName. So (AmpDot c (AmpId e)) yields
        /// {ComponentRef=c, EventName=e}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternPair(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty operand list means AmpDot had no operands, which fails the match.
            bool condition = exp == Compound.nil;if (!condition)
            {
                // The addBinding result is reassigned, so the extended frame is what later steps
                // see.
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ComponentRef, (Flowable)exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            // After the first operand is consumed, exactly one must remain; none, or two or more,
            // make the match fail.
            condition = exp == Compound.nil || exp.cdr != Compound.nil;
            if (!condition)
            {
                #pragma warning disable 162
                return MatchSecondPattern(exp.car, cframe, env, globals);
                #pragma warning restore 162
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same single-pass functor check as MatchFirstPattern, here for AmpId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null; )
            #pragma warning restore 219
            {
                return BindSecondResult(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly one operand, which is bound to EventName. The frame itself is returned
        /// as the result stream; apply reads it back with getHead() and adjoins it to the
        /// environment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondResult(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.EventName, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure id 2. It evaluates GetEventArgs on two arguments: the result of
        /// GetCompleteName applied to ComponentRef, and EventName. ComponentRef and EventName
        /// resolve through env to the values the adjoined match frame bound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable JoinWithPairs(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Argument lists are built with crossCons onto Compound.nil, giving the order
            // (completeName, EventName) for GetEventArgs and a one-element list for
            // GetCompleteName.
            return (env.lookupVariable(SymbolCatalog.GetEventArgs)).apply(env.lookupVariable(SymbolCatalog.GetCompleteName).apply(env.lookupVariable(SymbolCatalog.ComponentRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.EventName).crossCons(Compound.nil)), null, globals);
        }
        
        /// <summary>
        /// Entry match for closure id 1. The first argument is bound to Component and kept only if
        /// StringP accepts it. Each surviving frame is then extended, through label 4, with the
        /// remaining arguments. An empty argument list yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauses(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (!(exp == Compound.nil))
            {
                // BindFirstVariable produces a one-binding frame, and FilterFirstResult prunes it
                // by the StringP test before the rest of the list is examined.
                Flowable matchstream = FilterFirstResult(BindFirstVariable(exp.car, cframe, env, globals), env, globals);
                JoinClosure ci = this;
                byte cit = 4;
                // State layout read back by call label 4: [0] the remaining argument list, [1] the
                // environment, [2] globals. Changing the order here requires the same change in
                // call.
                object[] cis = new object[3];
                cis[0] = exp.cdr;
                cis[1] = env;
                cis[2] = globals;
                // flatmap runs label 4 on each frame in matchstream and merges the resulting
                // streams.
                return matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Continuation for label 4. The remaining list must hold exactly one element, which is
        /// bound to EventName on top of the frame carrying Component and then checked with StringP.
        /// Closure id 1 therefore needs exactly two arguments; three or more fail here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFirstClause(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                #pragma warning disable 162
                return FilterMatchResult(BindFirstValue(exp.car, cframe, env, globals), env, globals);
                #pragma warning restore 162
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Keeps matchresult only when the StringP test on EventName is not FALSE. A test that
        /// yields nothing gives the empty stream. A single-valued test is compared directly with
        /// Globals.FALSE. A multi-valued test is flatmapped through label 3, which returns
        /// matchresult once for each non-FALSE value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // An empty candidate stream short-circuits without running the test.
            bool condition = matchresult != KStream.theEmptyStream;if (!condition)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable andresult = null;
                // The test runs in env extended with the candidate frame, so StringP sees the
                // EventName just bound.
                andresult = TestMatchNonEmpty(env.adjoin((Frame) matchresult), globals);
                condition = andresult != KStream.theEmptyStream;
                if (!condition)
                {
                    andresult = KStream.theEmptyStream;
                }
                else
                {
                    // condition ends up false for a singleton stream, which selects the direct
                    // comparison branch.
                    condition = !andresult.isSingletonStream();
                    if (!condition)
                    {
                        // Compared by reference with the shared FALSE object; any other single
                        // value keeps the frame.
                        condition = andresult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!condition)
                        {
                            andresult = matchresult;
                        }
                        else
                        {
                            andresult = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable matchstream = andresult;
                        JoinClosure ci = this;
                        byte cit = 3;
                        // Label 3 reads only state[0], the frame to pass through on success.
                        object[] cis = new object[1];
                        cis[0] = matchresult;
                        andresult = matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
                    }
                }
                return andresult;
            }
        }
        
        /// <summary>
        /// Applies StringP to the value of EventName as a one-element argument list;
        /// FilterMatchResult examines the resulting stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestMatchNonEmpty(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.StringP)).apply(env.lookupVariable(SymbolCatalog.EventName).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds the whole expression to EventName; the caller has already taken the car of the
        /// remaining list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.EventName, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Same filtering as FilterMatchResult, but it tests Component and continues with label 2;
        /// labels 2 and 3 behave identically in call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterFirstResult(Flowable matchresult, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool condition = matchresult != KStream.theEmptyStream;if (!condition)
            {
                return KStream.theEmptyStream;
            }
            else
            {
                Flowable andresult = null;
                andresult = TestFirstNonEmpty(env.adjoin((Frame) matchresult), globals);
                condition = andresult != KStream.theEmptyStream;
                if (!condition)
                {
                    andresult = KStream.theEmptyStream;
                }
                else
                {
                    condition = !andresult.isSingletonStream();
                    if (!condition)
                    {
                        condition = andresult == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                        if (!condition)
                        {
                            andresult = matchresult;
                        }
                        else
                        {
                            andresult = KStream.theEmptyStream;
                        }
                    }
                    else
                    {
                        Flowable matchstream = andresult;
                        JoinClosure ci = this;
                        byte cit = 2;
                        object[] cis = new object[1];
                        cis[0] = matchresult;
                        andresult = matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
                    }
                }
                return andresult;
            }
        }
        
        /// <summary>
        /// Applies StringP to the value of Component.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestFirstNonEmpty(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.StringP)).apply(env.lookupVariable(SymbolCatalog.Component).crossCons(Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Binds Component to the first argument, on the empty frame passed in by EvaluateClauses.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.Component, (Flowable)exp));
            return cframe;
        }
        
        /// <summary>
        /// Body of closure id 1; it forwards directly to RunJoinSearch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartJoinSearch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 162
            return RunJoinSearch(env, globals);
            #pragma warning restore 162
        }
        
        /// <summary>
        /// Takes the head of Gethash applied to (Component, ActiveXEventInterface) and matches it
        /// as a Bag form with three operands. On a match the three values are bound and the search
        /// continues in UpdateAccumulatorSet; otherwise the result is Segment called with no
        /// arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunJoinSearch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // getHead keeps only the first value of the lookup stream; later values are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = (env.lookupVariable(SymbolCatalog.Gethash)).apply(env.lookupVariable(SymbolCatalog.Component).crossCons(env.lookupVariable(SymbolCatalog.ActiveXEventInterface).crossCons(Compound.nil)), null, globals).getHead();
            Flowable parsedinput = null;
            Frame cframe = PairFrame.nil;
            // The assignment inside the test keeps the match result for the adjoin below.
            if (!((parsedinput = MatchHeadPattern(args, cframe, env, globals)) == KStream.theEmptyStream))
            {
                // MatchThreeArguments returns at most one frame, so taking the head loses nothing.
                env = env.adjoin((Frame) parsedinput.getHead());
                #pragma warning disable 162
                return UpdateAccumulatorSet(env, globals);
                #pragma warning restore 162
            }
            else
            {
                parsedinput = PairFrame.nil;
                env = env.adjoin((Frame) parsedinput.getHead());
                // The fallback does not rely on any match bindings; it calls Segment with an empty
                // argument list.
                return (env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil, null, globals);
            }
        }
        
        /// <summary>
        /// Replaces InterfaceName in env, which now holds the Bag frame, with GetRightSide applied
        /// to its current value, then continues. forceAllSolutions makes the setVariable result
        /// fully evaluated before ContinueJoinSearch reads InterfaceName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable UpdateAccumulatorSet(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            env.setVariable(SymbolCatalog.InterfaceName, env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.InterfaceName).crossCons(Compound.nil), null, globals)).forceAllSolutions();
            #pragma warning disable 162
            return ContinueJoinSearch(env, globals);
            #pragma warning restore 162
        }
        
        /// <summary>
        /// Applies AmpType to the updated InterfaceName and passes the result to the function that
        /// MUtils.the_sexecuting returns for GetType on the GlobalSymbolTable value, then takes the
        /// head of that result. If the value is a MultipleHashtable it is bound to
        /// TypeOfEventsInterfaceType and CheckSecondCondition runs; otherwise Segment is called
        /// with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueJoinSearch(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.GlobalSymbolTable)).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(env.lookupVariable(SymbolCatalog.InterfaceName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable parsedinput = null;
            Frame cframe = PairFrame.nil;
            if (!((parsedinput = BindFilterExpression(args, PairFrame.nil, env, globals)) == KStream.theEmptyStream))
            {
                // Once adjoined, the MultipleHashtable value is visible to the following steps as
                // TypeOfEventsInterfaceType.
                env = env.adjoin((Frame) parsedinput.getHead());
                #pragma warning disable 162
                return CheckSecondCondition(env, globals);
                #pragma warning restore 162
            }
            else
            {
                parsedinput = PairFrame.nil;
                env = env.adjoin((Frame) parsedinput.getHead());
                return (env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil, null, globals);
            }
        }
        
        /// <summary>
        /// Looks EventName up in TypeOfEventsInterfaceType through Get and expects an (AmpFunType
        /// (AmpVoid) x) form; on a match it returns x, bound as Args. Otherwise, if EndsWith
        /// applied to EventKeywordAtom and EventName is not FALSE, it retries with a shortened name
        /// in ProjectResults; if it is FALSE, Segment is called with no arguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondCondition(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.TypeOfEventsInterfaceType)).apply(env.lookupVariable(SymbolCatalog.EventName).crossCons(Compound.nil), null, globals).getHead();
            Flowable parsedinput = null;
            Frame cframe = PairFrame.nil;
            if (!((parsedinput = MatchFilterPattern(args, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) parsedinput.getHead());
                // The body's value is the Args binding itself, returned as the result stream.
                return env.lookupVariable(SymbolCatalog.Args);
            }
            else
            {
                parsedinput = PairFrame.nil;
                env = env.adjoin((Frame) parsedinput.getHead());
                // Only the head of the EndsWith result is compared, by reference, with
                // Globals.FALSE.
                return (object)env.lookupVariable(SymbolCatalog.EndsWith).apply(((Sexp)WellKnownAtoms.EventKeywordAtom).crossCons(env.lookupVariable(SymbolCatalog.EventName).crossCons(Compound.nil)), null, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil, null, globals) : ProjectResults(env, globals);
            }
        }
        
        /// <summary>
        /// Second lookup attempt. It builds Substring(EventName, ZeroAtom, StringLength(EventName)
        /// minus FiveAtom), looks that key up through Get on TypeOfEventsInterfaceType, and matches
        /// the result with the same (AmpFunType (AmpVoid) x) pattern as CheckSecondCondition,
        /// returning x or calling Segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProjectResults(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Worked example: for an EventName of length 12 the third Substring argument is 12
            // minus the value of FiveAtom. The shortened string, not EventName, is the key passed
            // to Get.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp args = MUtils.the_sexecuting(SymbolCatalog.Get, env.lookupVariable(SymbolCatalog.TypeOfEventsInterfaceType)).apply(env.lookupVariable(SymbolCatalog.Substring).apply(env.lookupVariable(SymbolCatalog.EventName).crossCons(((Sexp)WellKnownAtoms.ZeroAtom).crossCons(env.lookupVariable(SymbolCatalog.Minus).apply(env.lookupVariable(SymbolCatalog.StringLength).apply(env.lookupVariable(SymbolCatalog.EventName).crossCons(Compound.nil), null, globals).crossCons(((Sexp)WellKnownAtoms.FiveAtom).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).getHead();
            Flowable parsedinput = null;
            Frame cframe = PairFrame.nil;
            if (!((parsedinput = MatchProjection(args, cframe, env, globals)) == KStream.theEmptyStream))
            {
                env = env.adjoin((Frame) parsedinput.getHead());
                return env.lookupVariable(SymbolCatalog.Args);
            }
            else
            {
                parsedinput = PairFrame.nil;
                env = env.adjoin((Frame) parsedinput.getHead());
                return (env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil, null, globals);
            }
        }
        
        /// <summary>
        /// Requires the AmpFunType functor; its operands go on to ProcessProjectionClause.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProjection(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null; )
            #pragma warning restore 219
            {
                return ProcessProjectionClause(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The operand list must be non-empty, and its first element must be a bare AmpVoid form.
        /// The rest is handled per frame by call label 1, which binds Args. State layout: [0] rest,
        /// [1] env, [2] globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessProjectionClause(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable matchstream = MatchProjectionItem(exp.car, cframe, env, globals);
                JoinClosure ci = this;
                byte cit = 1;
                object[] cis = new object[3];
                cis[0] = exp.cdr;
                cis[1] = env;
                cis[2] = globals;
                return matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 1 continuation: exactly one operand must follow the AmpVoid form, and it is bound
        /// to Args. So (AmpFunType (AmpVoid) x) binds Args=x, while (AmpFunType (AmpVoid) x y)
        /// fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindProjectionHead(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts only an AmpVoid form with no operands; ReturnFrameIfEmpty passes the frame
        /// through unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchProjectionItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)) != null; )
            #pragma warning restore 219
            {
                return ReturnFrameIfEmpty(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Succeeds only on an empty operand list and returns the incoming frame with no new
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Counterpart of MatchProjection, used by CheckSecondCondition: the same AmpFunType check,
        /// continued with label 0 instead of 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpFunType)) != null; )
            #pragma warning restore 219
            {
                return ProcessFilterClauses(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Same structure as ProcessProjectionClause; label 0 must stay paired with BindFilterTail
        /// in call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessFilterClauses(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil))
            {
                Flowable matchstream = MatchFilterItem(exp.car, cframe, env, globals);
                JoinClosure ci = this;
                byte cit = 0;
                object[] cis = new object[3];
                cis[0] = exp.cdr;
                cis[1] = env;
                cis[2] = globals;
                return matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Label 0 continuation, identical in effect to BindProjectionHead: exactly one remaining
        /// operand is bound to Args.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterTail(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Args, (Flowable)exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Accepts a bare AmpVoid form; any operands make it fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFilterItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpVoid)) != null; )
            #pragma warning restore 219
            {
                return ReturnFrameIfNoRest(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNoRest(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Compound.nil)
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A type guard rather than a structural match: it binds the value to
        /// TypeOfEventsInterfaceType only when AMHelper.isType reports a MultipleHashtable, and any
        /// other value yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFilterExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool testresult = AMHelper.isType(SymbolCatalog.MultipleHashtable, expr, env, globals);if (testresult)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeOfEventsInterfaceType, (Flowable)expr));
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        
        /// <summary>
        /// Requires the Bag functor; its operand list must have exactly three elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            #pragma warning disable 219
            for (; (exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Bag)) != null; )
            #pragma warning restore 219
            {
                return MatchThreeArguments(((Compound)exp).cdr, cframe, env, globals);
            }
            return KStream.theEmptyStream;
        }
        
        /// <summary>
        /// The length is checked first, so the three car reads below stay inside the list. They
        /// bind ExternLibraryName, InterfaceName and InterfaceOriginalName in that order; for
        /// example (Bag l i o) gives {ExternLibraryName=l, InterfaceName=i,
        /// InterfaceOriginalName=o}.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeArguments(Compound exp, Frame cframe, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp.Length() == 3)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.ExternLibraryName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.InterfaceName, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.InterfaceOriginalName, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Entry match for closure id 0: exactly two arguments, bound to Component and EventName.
        /// Unlike closure id 1, no StringP test is applied.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArguments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if (exp.Length() == 2)
            {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.Component, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(SymbolCatalog.EventName, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Body of closure id 0: it ignores the bound arguments and returns Segment called with no
        /// arguments. The same call is the fallback of each failed lookup step in the id 1 search.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyStreamResult(Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (env.lookupVariable(SymbolCatalog.Segment)).apply(Compound.nil, null, globals);
        }
        /// <summary>
        /// Continuation dispatcher called by GenericInternalFunction during flatmap: label picks
        /// the step to resume, state holds what the creating method captured, and arg is the
        /// current stream element. Labels 0, 1 and 4 continue a structural match from [rest, env,
        /// globals]; labels 2 and 3 pass state[0] through unless arg is FALSE; labels 5 and 6
        /// evaluate a body for one frame, with state[0] as globals. Any other label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable resultstream = null;
            #pragma warning disable 219
            switch (label)
            {
                case 6 :
                
                // Each frame is adjoined to the closure's own env, not to an environment from
                // state. The result is also written to the static InternalFunction.addjoinresult,
                // which is shared across all instances and keeps only the latest value.
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                resultstream = JoinWithPairs(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                case 5 :
                
                InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                resultstream = StartJoinSearch(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
                case 4 :
                
                // arg is the frame produced by the Component filter; state[0] is the list still to
                // be matched.
                resultstream = ProcessFirstClause((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
                case 3 :
                
                // Reference comparison with the shared FALSE object: any other value keeps the
                // frame in state[0], while FALSE drops this element.
                bool condition = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!condition)
                {
                    resultstream = (Flowable) state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
                case 2 :
                
                condition = arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                if (!condition)
                {
                    resultstream = (Flowable) state[0];
                }
                else
                {
                    return KStream.theEmptyStream;
                }
                break;
                case 1 :
                
                // arg is the frame from the AmpVoid check; state[0] is the operand list that must
                // still supply Args.
                resultstream = BindProjectionHead((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
                case 0 :
                
                resultstream = BindFilterTail((Compound) state[0], (Frame) arg, (Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            }
            #pragma warning restore 219
            return resultstream;
        }
        
        /// <summary>
        /// Runs the match for this closure's id against args, then evaluates the body in env
        /// extended with the match frame. exp acts as a mode flag: when it is CallXOperator, every
        /// frame from the match is evaluated through flatmap (label 6 for id 2, label 5 for id 1);
        /// otherwise only the first frame is used.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Flowable applyresult = null;
            Flowable matchresult = null;
            bool condition;
            #pragma warning disable 219
            switch (closureid)
            {
                case 2 :
                
                // matchresult is kept for the shared failure check after the switch.
                matchresult = ExecuteQuery(args, env, globals);
                condition = matchresult == KStream.theEmptyStream;
                if (!condition)
                {
                    condition = exp == SymbolCatalog.CallXOperator;
                    if (!condition)
                    {
                        // Direct path: only matchresult.getHead() is adjoined, so frames after the
                        // first are not evaluated.
                        applyresult = JoinWithPairs(env.adjoin((Frame) matchresult.getHead()), globals);
                    }
                    else
                    {
                        Flowable matchstream = matchresult;
                        JoinClosure ci = this;
                        byte cit = 6;
                        object[] cis = new object[1];
                        cis[0] = globals;
                        // The state holds only globals; the environment is taken from the
                        // closure's env inside call.
                        applyresult = matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
                    }
                }
                break;
                case 1 :
                
                matchresult = EvaluateClauses(args, env, globals);
                condition = matchresult == KStream.theEmptyStream;
                if (!condition)
                {
                    condition = exp == SymbolCatalog.CallXOperator;
                    if (!condition)
                    {
                        applyresult = StartJoinSearch(env.adjoin((Frame) matchresult.getHead()), globals);
                    }
                    else
                    {
                        Flowable matchstream = matchresult;
                        JoinClosure ci = this;
                        byte cit = 5;
                        object[] cis = new object[1];
                        cis[0] = globals;
                        applyresult = matchstream.flatmap(new GenericInternalFunction(ci, cit, cis));
                    }
                }
                break;
                // Id 0 has no CallXOperator branch; a successful match always goes straight to
                // EmptyStreamResult.
                case 0 :
                
                matchresult = MatchTwoArguments(args, env, globals);
                condition = matchresult == KStream.theEmptyStream;
                if (!condition)
                {
                    applyresult = EmptyStreamResult(env.adjoin((Frame) matchresult.getHead()), globals);
                }
                break;
            }
            #pragma warning restore 219
            // Failure handling shared by the three ids. A failed match returns the empty stream in
            // CallXOperator mode, returns exp itself if it is a SymbolAtom, and throws
            // OutOfTheLanguageException for anything else. For example, with no match and exp a
            // symbol s, apply returns s.
            condition = matchresult != KStream.theEmptyStream;
            if (!condition)
            {
                condition = exp != SymbolCatalog.CallXOperator;
                if (!condition)
                {
                    applyresult = KStream.theEmptyStream;
                }
                else
                {
                    condition = !(exp is SymbolAtom);
                    if (!condition)
                    {
                        applyresult = exp;
                    }
                    else
                    {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return applyresult;
        }
        
        /// <summary>
        /// Rebinds the closure to a new environment and keeps closureid; globals is passed as null
        /// because the constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new JoinClosure(closureid, env, null);
        }
    }
}
