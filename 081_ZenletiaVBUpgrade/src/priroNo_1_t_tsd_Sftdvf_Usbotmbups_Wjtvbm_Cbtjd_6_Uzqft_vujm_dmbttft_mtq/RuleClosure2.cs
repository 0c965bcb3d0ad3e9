/*
 * Implements four procedures of a rule language in one closure class, with closureid choosing
 * which one runs, plus the argument binders and list pattern matcher those procedures use. apply
 * binds the incoming argument list into a frame, layers the frame's head over the captured
 * environment and runs the chosen body; if the arguments fail to bind, apply falls back to a rule
 * based on exp. The bodies compute by looking up procedures in the environment and applying them
 * to argument lists built with crossCons and crossAppend. The matcher methods return either a
 * frame or KStream.theEmptyStream and are chained through flatmap and interleave with
 * GenericInternalFunction and GenericPromise callbacks. Those callbacks re-enter the class through
 * call, using an integer label and a captured state array.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
    using System;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

    #region RuleClosure2 - PROCEDURE APPLICATION

    /// <summary>
    /// Instances differ only in closureid and captured environment, which is why getcopy can
    /// rebuild one from those two values.
    /// </summary>
    [Serializable()]
    public class RuleClosure2 : ClosureAtom
    {
        /// <summary>
        /// Selects the body apply runs: 0 takes one argument, 1 takes five, 2 takes six, 3 takes
        /// none. With any other value apply leaves topframe null and returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only cid and the environment passed to the base
        /// constructor are kept.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Runs the body selected by closureid against args. Each case binds first and evaluates
        /// only when binding succeeded, layering the head of the returned frame over env, so the
        /// body reads its parameters by name while the captured environment stays underneath. exp
        /// is consulted only when binding fails.
        /// </summary>
        public override Flowable apply(
            Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable topframe = null;
            switch (closureid)
            {
                case 0:


                    #region closure - RuleClosure2_0

                    // Case 0 needs exactly one argument, which is bound to m66214; any other count
                    // gives the empty stream.
                    topframe = BindSingleArgument(
                        args,
                        env, globals);
                    // Failure is detected by comparing with the shared KStream.theEmptyStream
                    // object.
                    if (topframe != KStream.theEmptyStream)
                            result = BuildResultList(
                                env.adjoin((Frame)topframe.getHead()),
                              globals);


                    #endregion

                    break;
                case 1:


                    #region closure - RuleClosure2_1

                    // Case 1 needs exactly five arguments and forwards them, with FALSE added as a
                    // sixth, to the procedure stored in z166221.
                    topframe = this.BindFiveArguments(
                        args,
                        env, globals);
                    if (topframe != KStream.theEmptyStream)
                            result = this.BuildFiveTupleCall(
                                env.adjoin((Frame)topframe.getHead()),
                              globals);


                    #endregion

                    break;
                case 2:


                    #region closure - RuleClosure2_2

                    // Case 2 needs exactly six arguments; its body is ProcessAssertion.
                    topframe = this.BindSixArguments(
                        args,
                        env, globals);
                    if (topframe != KStream.theEmptyStream)
                            result = this.ProcessAssertion(
                                env.adjoin((Frame)topframe.getHead()),
                              globals);


                    #endregion

                    break;
                case 3:


                    #region closure - RuleClosure2_3

                    // Case 3 accepts only an empty argument list, so it needs no binder and builds
                    // the empty frame inline.
                    if (args == Compound.nil)
                    {
                    // PairFrame.nil lets this case use the same adjoin step as the other cases.
                    topframe = PairFrame.nil;
                    result = this.ClearResultBinding(
                        env.adjoin((Frame)topframe.getHead()),
                      globals);
                    }
                    else
                        topframe = KStream.theEmptyStream;


                    #endregion

                    break;
            }
            // Fallback after a failed binding. Each else pairs with the nearest if: when exp is
            // z165195 the result is the empty stream, a SymbolAtom exp is returned as the result,
            // and any other exp raises OutOfTheLanguageException. For example, calling case 1 with
            // four arguments and a symbol exp returns that symbol.
            if (topframe==KStream.theEmptyStream)
                if (exp != Symbols.z165195)
                    if (exp is SymbolAtom)
                            result = exp;
                    else
                        throw new OutOfTheLanguageException(exp);
                else
                        result = KStream.theEmptyStream;
            // Null when closureid matched no case.
            return result;
        }

        /// <summary>
        /// Dispatches callbacks from GenericInternalFunction and GenericPromise. label picks the
        /// continuation, state is the array captured when the callback was built, and arg is the
        /// stream element being mapped: a frame, or a truth value for label 0. Labels 1, 2, 4 and 5
        /// expect the state {rest list, env, globals}, label 3 expects {list, segment start, frame,
        /// env, globals}, and label 0 expects {frame}.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
                // From FilterMatchResults: keeps the captured frame for each non-FALSE value and
                // drops it for FALSE.
                case 0:
                    if (arg != Globals.FALSE)
                        result = (Flowable)state[0];
                    else
                        return KStream.theEmptyStream;
                    break;
                // After the first argument of a pattern element has passed the filter, binds its
                // one remaining argument.
                case 1:
                    result = this.BindRestVariable(
                        (Compound)state[0],
                        (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // After a segment element has matched, binds everything that follows it in the
                // segment.
                case 2:
                    result = this.MatchPatternList(
                        (Compound)state[0],
                        (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // Resumes the segment scan one cell further on, starting again from the frame
                // captured before the previous position was tried, so that position's bindings do
                // not carry into the next attempt.
                case 3:
                    result = this.MatchSegmentElements(
                        ((Compound)state[0]).cdr, (Compound)state[1],
                        (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                // After the head pattern of a clause list has matched, the rest must be a single
                // segment.
                case 4:
                    result = this.MatchSingleClause(
                        (Compound)state[0],
                        (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                // After the first goal of a functor pattern has matched, binds its single
                // remaining argument.
                case 5:
                    result = this.BindSingleRest(
                        (Compound)state[0],
                        (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
            }
            return result;
        }

        /// <summary>
        /// Returns a closure with the same body bound to another environment; the null globals is
        /// ignored by the constructor.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure2(closureid, env, null);
        }


        #region BindSingleArgument - AVFRAME

        /// <summary>
        /// Succeeds only for a list of exactly one element: nil, or a list with a second cell,
        /// fails. The element is bound to m66214 in a fresh frame.
        /// </summary>
        public Flowable BindSingleArgument(
            Compound exp,
            Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))) == false)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m66214, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Reads its parameter only from env, so it must run in an environment where
        /// BindSingleArgument's frame has been adjoined.
        /// </summary>
        public Flowable BuildResultList(
            Environment env, Globals globals)
        {
            // Updates the existing variable z166171 to m65344 applied to two values. The first is
            // m65230 applied to m66214 and to m66206(m65436(m66214, m66218)); the second is the
            // current z166171. m66218 is passed as the constant symbol itself and is not looked
            // up.
            return env.setVariable(Symbols.z166171,
            env.lookupVariable(Symbols.m65344).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m66214).crossCons(env.lookupVariable(Symbols.m66206).apply(env.lookupVariable(Symbols.m65436).apply(env.lookupVariable(Symbols.m66214).crossCons(ConstantSymbols.m66218.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z166171).crossCons(Compound.nil)), null, globals));
        }


        #endregion


        #region BindFiveArguments - AVFRAME

        /// <summary>
        /// Checks the length with Length: the list must have exactly five elements, bound in order
        /// to z165825, z166055, z166223, m66224 and z166225. Any other length gives the empty
        /// stream.
        /// </summary>
        public Flowable BindFiveArguments(
            Compound exp,
            Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 5))
            {
                cframe = cframe.addBinding(new Binding(Symbols.z165825, exp.car));
                // Each step advances exp so that the next binding takes the following element; the
                // last advance leaves exp at nil.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z166055, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z166223, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.m66224, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z166225, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable BuildFiveTupleCall(
            Environment env, Globals globals)
        {
            // Calls z166221 with the five bound values in order, followed by FALSE, so it receives
            // six arguments in all.
            return env.lookupVariable(Symbols.z166221).apply(env.lookupVariable(Symbols.z165825).crossCons(env.lookupVariable(Symbols.z166055).crossCons(env.lookupVariable(Symbols.z166223).crossCons(env.lookupVariable(Symbols.m66224).crossCons(env.lookupVariable(Symbols.z166225).crossCons(Globals.FALSE.crossCons(Compound.nil)))))), null, globals);
        }


        #endregion


        #region BindSixArguments - AVFRAME

        /// <summary>
        /// Like BindFiveArguments, with a sixth element bound to z166233. The first five names are
        /// the same, so ProcessAssertion reads them the same way.
        /// </summary>
        public Flowable BindSixArguments(
            Compound exp,
            Environment env, Globals globals)
        {
            Frame cframe1 = PairFrame.nil;
            if ((exp.Length() == 6))
            {
                cframe1 = cframe1.addBinding(new Binding(Symbols.z165825, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Binding(Symbols.z166055, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Binding(Symbols.z166223, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Binding(Symbols.m66224, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Binding(Symbols.z166225, exp.car));
                exp = exp.cdr;
                cframe1 = cframe1.addBinding(new Binding(Symbols.z166233, exp.car));
                exp = exp.cdr;
                return cframe1;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body of case 2. It first defines z166229 as nil and m66230 as m66094 applied to z166055,
        /// passing each result to forceAllSolutions before the next step. It then chooses a value
        /// for z166231, defines it, and runs ContinueQuery only when z165901 applied to that value
        /// returns FALSE. The return value is whatever z166229 holds at the end; ResolveGoal's
        /// first branch may have replaced it.
        /// </summary>
        public Flowable ProcessAssertion(
            Environment env, Globals globals)
        {
            ((Sexp)env.defineVariable(Symbols.z166229,
            Compound.nil)).forceAllSolutions();
            ((Sexp)env.defineVariable(Symbols.m66230,
            env.lookupVariable(Symbols.m66094).apply(env.lookupVariable(Symbols.z166055).crossCons(Compound.nil), null, globals))).forceAllSolutions();
            // theenv1 and thesym1 name the target of the define that follows the selection;
            // theenv1 is the same env used for every lookup.
            Environment theenv1 = env;
            SymbolAtom thesym1 = Symbols.z166231;
            Flowable theresult1;
            // Chooses z166231, and the first rule that applies wins. When z166233 is non-FALSE the
            // value is m65230(z165825, z166223). Otherwise z166225, then m66224, then z166223 is
            // paired with z165825 when its tests pass, and nil is used when none passes.
            if (env.lookupVariable(Symbols.z166233).getHead() != Globals.FALSE)
            {
                    theresult1 = env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165825).crossCons(env.lookupVariable(Symbols.z166223).crossCons(Compound.nil)), null, globals);
            }
            else
            {
                // Each inner block computes the logical negation of a call: topresult2 is TRUE
                // exactly when z165901 returns FALSE for z166225.
                Flowable topresult1;
                {
                    Flowable topresult2;
                    if (env.lookupVariable(Symbols.z165901).apply(env.lookupVariable(Symbols.z166225).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                    {
                        topresult2 = Globals.FALSE;
                    }
                    else
                    {
                        topresult2 = Globals.TRUE;
                    }
                    topresult1 = topresult2;
                }
                Flowable topresult3;
                // Short-circuit and: m66232 is called on m66230 and z166225 only when the first
                // test passed; otherwise topresult3 is FALSE directly.
                if (topresult1.getHead() != Globals.FALSE)
                {
                    Flowable topresult4;
                    // Also negated, so the candidate is taken only when m66232 returns FALSE for
                    // it.
                    if (env.lookupVariable(Symbols.m66232).apply(env.lookupVariable(Symbols.m66230).crossCons(env.lookupVariable(Symbols.z166225).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                    {
                        topresult4 = Globals.FALSE;
                    }
                    else
                    {
                        topresult4 = Globals.TRUE;
                    }
                    topresult3 = topresult4;
                }
                else
                {
                    topresult3 = Globals.FALSE;
                }
                // Both negated tests passed, so z166225 is paired with z165825 through m65230.
                if (topresult3.getHead() != Globals.FALSE)
                {
                    theresult1 = env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165825).crossCons(env.lookupVariable(Symbols.z166225).crossCons(Compound.nil)), null, globals);
                }
                else
                {
                    // The same two-step test, repeated for m66224 as the next candidate.
                    Flowable topresult5;
                    {
                        Flowable topresult6;
                        if (env.lookupVariable(Symbols.z165901).apply(env.lookupVariable(Symbols.m66224).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
                        {
                            topresult6 = Globals.FALSE;
                        }
                        else
                        {
                            topresult6 = Globals.TRUE;
                        }
                        topresult5 = topresult6;
                    }
                    Flowable topresult7;
                    if (topresult5.getHead() != Globals.FALSE)
                    {
                        Flowable topresult8;
                        if (env.lookupVariable(Symbols.m66232).apply(env.lookupVariable(Symbols.m66230).crossCons(env.lookupVariable(Symbols.m66224).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                        {
                            topresult8 = Globals.FALSE;
                        }
                        else
                        {
                            topresult8 = Globals.TRUE;
                        }
                        topresult7 = topresult8;
                    }
                    else
                    {
                        topresult7 = Globals.FALSE;
                    }
                    if (topresult7.getHead() != Globals.FALSE)
                    {
                        // m66224 passed both tests and is paired with z165825.
                        theresult1 = env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165825).crossCons(env.lookupVariable(Symbols.m66224).crossCons(Compound.nil)), null, globals);
                    }
                    else
                    {
                        // The last candidate, z166223, gets only the m66232 test; z165901 is not
                        // checked for it.
                        Flowable topresult9;
                        {
                            Flowable topresult10;
                            if (env.lookupVariable(Symbols.m66232).apply(env.lookupVariable(Symbols.m66230).crossCons(env.lookupVariable(Symbols.z166223).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
                            {
                                topresult10 = Globals.FALSE;
                            }
                            else
                            {
                                topresult10 = Globals.TRUE;
                            }
                            topresult9 = topresult10;
                        }
                        if (topresult9.getHead() != Globals.FALSE)
                        {
                            // z166223 passed and is paired with z165825, the same value chosen
                            // directly when z166233 is set.
                            theresult1 = env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z165825).crossCons(env.lookupVariable(Symbols.z166223).crossCons(Compound.nil)), null, globals);
                        }
                        else
                            if (Globals.TRUE.getHead() != Globals.FALSE)
                        {
                            // The test on Globals.TRUE uses the same truth check as the others;
                            // when it holds, no candidate qualified and z166231 becomes nil. Its
                            // else branch gives FALSE.
                            theresult1 = Compound.nil;
                        }
                        else
                            theresult1 = Globals.FALSE;
                    }
                }
            }
            ((Sexp)theenv1.defineVariable(thesym1, theresult1)).forceAllSolutions();
            // Negation of z165901 applied to the chosen z166231, computed after the define so the
            // lookup sees the new value. When z165901 returns non-FALSE, topresult11 is FALSE and
            // the expression below yields TRUE without calling ContinueQuery.
            Flowable topresult11;
            if (env.lookupVariable(Symbols.z165901).apply(env.lookupVariable(Symbols.z166231).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                topresult11 = Globals.FALSE;
            }
            else
            {
                topresult11 = Globals.TRUE;
            }
            ((topresult11.getHead() == Globals.FALSE) ?
            Globals.TRUE :
            this.ContinueQuery(env, globals)).forceAllSolutions();
            // Read last: nil from the first define unless AssertFinalGoal set it.
            return env.lookupVariable(Symbols.z166229);
        }

        /// <summary>
        /// Runs ResolveGoal first and forces its result, so the z166231 it updates is the value
        /// passed on below.
        /// </summary>
        public Flowable ContinueQuery(
            Environment env, Globals globals)
        {
            this.ResolveGoal(env, globals).forceAllSolutions();
            // Returns m65442 applied to z166055, m65888 and the updated z166231.
            return env.lookupVariable(Symbols.m65442).apply(env.lookupVariable(Symbols.z166055).crossCons(env.lookupVariable(Symbols.m65888).crossCons(env.lookupVariable(Symbols.z166231).crossCons(Compound.nil))), null, globals);
        }

        /// <summary>
        /// Tries two patterns on thand1 in order and uses only the first frame each match yields.
        /// Example: with thand1 as an m65230 form (m65230(A, B), segment (x y z)), where y is
        /// m65230(Y1, Y2), z165439(A, Y1) is true and x fails, the first pattern binds m66238=A,
        /// z166239=B, m65242 to the prefix x, z166245=Y1, m66250=Y2 and m65232 to (z).
        /// </summary>
        public Flowable ResolveGoal(
            Environment env, Globals globals)
        {
            // thand1 is the head of m65230(z166231, z165415(z166055, m65888)).
            Sexp thand1 = env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z166231).crossCons(env.lookupVariable(Symbols.z165415).apply(env.lookupVariable(Symbols.z166055).crossCons(env.lookupVariable(Symbols.m65888).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).getHead();
            Flowable rframe1 = null;
            Frame cframe1 = PairFrame.nil;
            // First try: a clause head plus a segment search; on success the bindings are handed
            // to AssertFinalGoal.
            if ((rframe1 = MatchFirstClause(thand1, cframe1, env, globals)) != KStream.theEmptyStream)
            {
                // Only the first frame of the match stream is used; any further matches the stream
                // could yield are not taken here.
                env = env.adjoin((Frame)rframe1.getHead());
                return AssertFinalGoal(env, globals);
            }
            else
            {
                // Second try: a two-argument head followed by exactly one more argument, bound to
                // z166271. z166231 becomes m65196 applied to m65230(m66238, z166239) followed by
                // the elements of z166271, which crossAppend splices in instead of nesting.
                if ((rframe1 = MatchFunctorPattern(thand1, cframe1, env, globals)) != KStream.theEmptyStream)
                {
                    env = env.adjoin((Frame)rframe1.getHead());
                    return env.setVariable(Symbols.z166231,
                    env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m66238).crossCons(env.lookupVariable(Symbols.z166239).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z166271).crossAppend(Compound.nil)), null, globals));
                }
                else
                {
                    // Neither pattern matched, so z166231 becomes m65196 applied to its own
                    // current value.
                    cframe1 = PairFrame.nil;
                    env = env.adjoin((Frame)cframe1.getHead());
                    return env.setVariable(Symbols.z166231,
                    env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.z166231).crossCons(Compound.nil), null, globals));
                }
            }
        }

        /// <summary>
        /// Runs in an environment holding the bindings from MatchFirstClause. It sets z166229 to
        /// m65230(z166245, m66250), the two parts of the matched segment element. It then sets
        /// z166231 to m65196 applied to m65230(m66238, z166239), followed by the elements before
        /// the match (m65242) and after it (m65232). With segment (x y z) matching at y, the
        /// trailing elements are x and z, so the matched element is left out.
        /// </summary>
        public Flowable AssertFinalGoal(
            Environment env, Globals globals)
        {
            env.setVariable(Symbols.z166229,
            env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.z166245).crossCons(env.lookupVariable(Symbols.m66250).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            return env.setVariable(Symbols.z166231,
            env.lookupVariable(Symbols.m65196).apply(env.lookupVariable(Symbols.m65230).apply(env.lookupVariable(Symbols.m66238).crossCons(env.lookupVariable(Symbols.z166239).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.m65242).crossAppend(env.lookupVariable(Symbols.m65232).crossAppend(Compound.nil))), null, globals));
        }


        #endregion


        #region MatchFunctorPattern - AVFRAME

        /// <summary>
        /// Accepts exp only when WfeHelper.wfeFunctorCheckExpression returns a non-null form for
        /// m65230; that form's arguments (cdr) are then matched by MatchSequenceTail.
        /// </summary>
        public Flowable MatchFunctorPattern(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchSequenceTail(
                    ((Compound)exp).cdr,
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Needs at least one argument. The first must match MatchFirstGoal, and for each frame
        /// that produces, label 5 binds the rest through BindSingleRest; flatmap threads each frame
        /// from the first step into the second.
        /// </summary>
        public Flowable MatchSequenceTail(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable thestream1 = this.MatchFirstGoal(exp.car,
                    cframe, env, globals);
                GenericInternalFunction fun1 = new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals });
                return thestream1.flatmap(fun1);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one remaining element, bound to z166271.
        /// </summary>
        public Flowable BindSingleRest(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))) == false)
            {
                cframe = cframe.addBinding(new Binding(Symbols.z166271, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first argument must itself be an m65230 form with exactly two arguments.
        /// </summary>
        public Flowable MatchFirstGoal(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.BindTwoVariables(
                    ((Compound)exp).cdr,
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds m66238 and z166239, the same names BindPairVariables uses, so both head patterns
        /// leave the names that ResolveGoal and AssertFinalGoal read.
        /// </summary>
        public Flowable BindTwoVariables(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m66238, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z166239, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        #endregion


        #region MatchFirstClause - AVFRAME

        /// <summary>
        /// The first pattern ResolveGoal tries: an m65230 form whose arguments are a two-argument
        /// m65230 head followed by a single segment that contains a qualifying element.
        /// </summary>
        public Flowable MatchFirstClause(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchClauseList(
                    ((Compound)exp).cdr,
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the head first with MatchHeadPattern; then, for each frame, label 4 requires
        /// exactly one more argument. An empty argument list fails.
        /// </summary>
        public Flowable MatchClauseList(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable thestream1 = this.MatchHeadPattern(exp.car,
                    cframe, env, globals);
                GenericInternalFunction fun1 = new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals });
                return thestream1.flatmap(fun1);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rejects anything but a one-element list; that element goes to MatchSegmentAtom.
        /// </summary>
        public Flowable MatchSingleClause(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))) == false)
            {
                return this.MatchSegmentAtom(exp.car,
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only a SegmentAtom qualifies; the element list from its segmentValue is scanned.
        /// </summary>
        public Flowable MatchSegmentAtom(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if (exp is SegmentAtom)
            {
                return this.MatchSegment(
                    exp.segmentValue(),
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the scan with the segment start equal to the list itself, so the first prefix is
        /// empty.
        /// </summary>
        public Flowable MatchSegment(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            return MatchSegmentElements(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Scans exp for elements that match through MatchRemainingPatterns, yielding frames for
        /// each matching position. iseg is the list start, exp is the current position, and m65242
        /// is bound to the prefix from iseg up to exp. On the first match it returns that match's
        /// frames interleaved with a promise that resumes at exp.cdr, so later positions are
        /// produced lazily.
        /// </summary>
        public Flowable MatchSegmentElements(
            Compound exp, Compound iseg,
            Frame cframe,
            Environment env, Globals globals)
        {
            // The frame as received, before m65242 is added; the promise resumes from it so each
            // position builds its own prefix binding.
            Frame currcframe1 = cframe;
            Flowable nsframe1 = null;
            // One SegmentAtom is created per call and mutated as the loop advances; the frame
            // holds that same object, so the prefix bound to m65242 grows with setEnd.
            SegmentAtom lseg1 = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.m65242, lseg1));

            // Example with (x y z) where only y matches: at x the prefix is empty and the match
            // fails, and setEnd moves the end to cover x. At y the match succeeds with m65242
            // covering x and m65232 covering (z), and the promise later retries from (z).
            while ((exp != Compound.nil))
            {
                if ((nsframe1 = MatchRemainingPatterns(exp, cframe, env, globals)) != KStream.theEmptyStream)
                {
                    Flowable thestream1 = nsframe1;
                    // State for label 3: call advances state[0] by one cell, so this exp is the
                    // position that just matched.
                    GenericPromise gen1 = new GenericPromise(this, 3, new object[] { exp, iseg, currcframe1, env, globals });
                    return thestream1.interleave(gen1);
                }
                // Advancing before moving the segment end keeps the end equal to the element about
                // to be tested.
                exp = exp.cdr;
                lseg1.setEnd(exp);
            }
            // exp is nil here, so this returns the empty stream.
            return MatchRemainingPatterns(exp,
                cframe, env, globals);
        }

        /// <summary>
        /// Matches the element at exp.car with MatchPatternElement and, for each frame, label 2
        /// binds the tail exp.cdr as the suffix. Fails on an empty list.
        /// </summary>
        public Flowable MatchRemainingPatterns(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable thestream1 = this.MatchPatternElement(exp.car,
                    cframe, env, globals);
                GenericInternalFunction fun1 = new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals });
                return thestream1.flatmap(fun1);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        public Flowable MatchPatternList(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            return BindSegmentRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds m65232 to a segment that covers all of exp and ends at nil, meaning everything
        /// after the matched element. It always succeeds.
        /// </summary>
        public Flowable BindSegmentRemainder(
            Compound exp, Compound iseg,
            Frame cframe,
            Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.m65232, new SegmentAtom(exp, Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// The element must be an m65230 form; its arguments go to MatchPatternSequence.
        /// </summary>
        public Flowable MatchPatternElement(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.MatchPatternSequence(
                    ((Compound)exp).cdr,
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first argument to z166245 and keeps the frame only if FilterMatchResults
        /// accepts it. Label 1 then requires exactly one further argument, bound to m66250.
        /// </summary>
        public Flowable MatchPatternSequence(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if (exp != Compound.nil)
            {
                Flowable thestream1 = this.FilterMatchResults(
                    this.BindMatchedPattern(exp.car, cframe, env, globals),
                    env, globals);
                GenericInternalFunction fun1 = new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals });
                return thestream1.flatmap(fun1);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Exactly one element, bound to m66250; anything else gives the empty stream.
        /// </summary>
        public Flowable BindRestVariable(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((((exp == Compound.nil) || (exp.cdr != Compound.nil))) == false)
            {
                cframe = cframe.addBinding(new Binding(Symbols.m66250, exp.car));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Keeps matchresult only where AppendPatterns is true in an environment layered with it.
        /// There are three outcomes: the empty stream rejects, and a singleton is read as one truth
        /// value, where FALSE rejects and anything else keeps the frame. A longer stream is
        /// flatmapped with label 0, which keeps the frame once for each non-FALSE element.
        /// </summary>
        public Flowable FilterMatchResults(
            Flowable matchresult,
            Environment env, Globals globals)
        {
            // A failure from the binder passes straight through without running the test.
            if (matchresult == KStream.theEmptyStream)
            {
                return KStream.theEmptyStream;
            }
            // matchresult is cast to Frame directly, so the binder must return a frame on success.
            Flowable filtered = this.AppendPatterns(env.adjoin((Frame)matchresult), globals);
            if (filtered == KStream.theEmptyStream)
            {
                filtered = KStream.theEmptyStream;
            }
            else if (filtered.isSingletonStream())
            {
                // Compared with the Globals.FALSE object.
                if (filtered == Globals.FALSE)
                    filtered = KStream.theEmptyStream;
                else
                    filtered = matchresult;
            }
            else
            {
                GenericInternalFunction fun1 = new GenericInternalFunction(this, 0, new object[] { matchresult });
                filtered = filtered.flatmap(fun1);
            }
            return filtered;
        }

        /// <summary>
        /// Tests m66238 against z166245 by applying z165439 to the two.
        /// </summary>
        public Flowable AppendPatterns(
            Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z165439).apply(env.lookupVariable(Symbols.m66238).crossCons(env.lookupVariable(Symbols.z166245).crossCons(Compound.nil)), null, globals);
        }

        /// <summary>
        /// Always succeeds, binding exp to z166245.
        /// </summary>
        public Flowable BindMatchedPattern(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z166245, exp));
            return cframe;
        }

        /// <summary>
        /// The same shape check as MatchFirstGoal, used here by MatchClauseList.
        /// </summary>
        public Flowable MatchHeadPattern(
            Sexp exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.m65230)) != null)
            {
                return this.BindPairVariables(
                    ((Compound)exp).cdr,
                    cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Same binding as BindTwoVariables: exactly two arguments, bound to m66238 and z166239.
        /// </summary>
        public Flowable BindPairVariables(
            Compound exp,
            Frame cframe,
            Environment env, Globals globals)
        {
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m66238, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z166239, exp.car));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }


        #endregion


        #region ClearResultBinding - AVFRAME

        /// <summary>
        /// Body of case 3: replaces z166171 with m66280 applied to its current value.
        /// </summary>
        public Flowable ClearResultBinding(
            Environment env, Globals globals)
        {
            return env.setVariable(Symbols.z166171,
            env.lookupVariable(Symbols.m66280).apply(env.lookupVariable(Symbols.z166171).crossCons(Compound.nil), null, globals));
        }


        #endregion
    }

    #endregion
}
