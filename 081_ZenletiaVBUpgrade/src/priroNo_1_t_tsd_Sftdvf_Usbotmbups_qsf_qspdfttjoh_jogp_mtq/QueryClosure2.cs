/*
 * Implements a four-clause rule as a closure whose constructor id picks the clause. Each clause
 * matches its argument list into a frame of bindings, and failure is signalled by returning
 * KStream.theEmptyStream. On a match, apply adjoins the frame's head to the closure's environment
 * and runs a body that applies the procedures bound to PpinfoCheckUcPropertiesMaps or
 * PpinfoCheckUcPropertiesMapsElseifs to the bound values. When exp is Symbols.CallxOperator,
 * clauses 3 and 2 defer their bodies through flatmap, and the deferred work re-enters call with
 * label 1 or 0 and the globals stored in state[0].
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
    [System.Serializable]
    public class QueryClosure2 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Matcher for clause 3. It accepts only a one-element argument list and hands that single
        /// element on for the functor check, starting from an empty PairFrame.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            
            // For example, (x) passes, while () fails on the nil test and (x y) fails because its
            // cdr is not nil.
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                return CheckAndEvaluate((exp.car), cframe, env, globals);
            else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Checks that the expression is headed by Symbols.Do. A non-null result is cast to
        /// Compound, and its cdr, the operands after the functor, is bound by BindTwoArguments.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Do)) != null)
                return BindTwoArguments(((Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            
            else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        
        /// <summary>
        /// Requires exactly two operands. The first is bound as Statement and the second as
        /// Condition, and the second must also pass the VbDoCondition type test.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            bool b;
            b = exp.Length() != 2;
            if (b)
            {
                return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            else
            {
                // Statement is bound before the type test runs, but a failing test returns the
                // empty stream and discards the extended frame, so no partial frame leaks out.
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.Statement, (Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
                exp = exp.cdr;
                // The test is given env and globals, so whether an operand counts as a
                // VbDoCondition depends on the environment at match time.
                b = ! Kablok.Runtime.matcher.AMHelper.isType(Symbols.VbDoCondition, exp.car, env, globals);
                if (! b)
                {
                    cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.Condition, (Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
                }
                else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                exp = exp.cdr;
                return cframe;
            }
        }
        
        /// <summary>
        /// Body of clause 3. It wraps the Statement value in a one-element list and applies the
        /// PpinfoCheckUcPropertiesMaps procedure to it, passing null as the call expression.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ApplyToFirstVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply(env.lookupVariable(Symbols.Statement).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        
        /// <summary>
        /// Matcher for clause 2. It needs at least two elements: the first becomes Condition, the
        /// second Stat, and everything after them becomes Rest.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // For (c s e1 e2): Condition=c, Stat=s, Rest=segment of (e1 e2). For (c s), Rest is a
            // segment of nil. Both () and (c) yield the empty stream.
            bool b = exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (! b)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.Condition, (Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            }
            else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            b = exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (! b)
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.Stat, (Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
                exp = exp.cdr;
            }
            else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            
            // exp is passed as both the list and the segment start, but only the first argument is
            // used to build Rest.
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds the rest of the list as a SegmentAtom that runs from exp to nil, so it stands for
        /// a spliced sequence rather than a single list value. The extended frame is returned as
        /// the match result.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            
            return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.Rest, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Body of clause 2. It processes Stat first, then hands the remaining elements to the
        /// procedure bound to PpinfoCheckUcPropertiesMapsElseifs.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ForceAndAppend(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            // forceAllSolutions runs the whole Stat application before the second call starts, and
            // its returned stream is discarded. Only the effects of forcing it matter here.
            env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply(env.lookupVariable(Symbols.Stat).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            
            // crossAppend splices the Rest segment's elements into the argument list instead of
            // nesting them as one element, so the procedure receives (e1 e2) rather than ((e1
            // e2)).
            return env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMapsElseifs).apply(env.lookupVariable(Symbols.Rest).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Matcher for clause 1. It accepts exactly one element, binds it as ElseStat, and returns
        /// the frame itself as the success value.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (! (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(Symbols.ElseStat, (Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
                return cframe;
            }
            else return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of clause 1. It applies PpinfoCheckUcPropertiesMaps to a one-element list holding
        /// ElseStat.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ApplyToSingleVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            
            return env.lookupVariable(Symbols.PpinfoCheckUcPropertiesMaps).apply(env.lookupVariable(Symbols.ElseStat).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }
        /// <summary>
        /// Body of clause 0. It ignores the environment and returns the empty list.
        /// </summary>
        public Kablok.Runtime.evaluator.streams.Flowable ReturnNil(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
        {
            return Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Re-entry point for the deferred bodies of clauses 3 and 2. arg's head is the matched
        /// frame, and state[0] holds the globals captured when the GenericInternalFunction was
        /// built.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
           Kablok.Runtime.evaluator.streams.Flowable result_5 = null;
            switch (label)
            {
                case 1:
                    // The adjoined environment is stored in the static
                    // InternalFunction.addjoinresult, which is shared by all callers, before it is
                    // passed to the body. Label 0 does the same for ForceAndAppend. Any label
                    // other than 1 or 0 returns null.
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                        result_5 = ApplyToFirstVariable(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
                case 0:
                    Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (arg.getHead())));
                        result_5 = ForceAndAppend(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals) state[0]);
                    break;
            }
            
            return result_5;
        }
        
        /// <summary>
        /// Selects which clause apply runs, 0 to 3. It is set only by the constructor.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored. Only the id and the environment are kept.
        /// </summary>
        public QueryClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// Tries the clause chosen by closureid. exp is compared with Symbols.CallxOperator to
        /// choose between running the body at once and returning a lazily mapped stream.
        /// </summary>
        public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
        {
             Kablok.Runtime.evaluator.streams.Flowable result_6 = null;
             Kablok.Runtime.evaluator.streams.Flowable subresult_6 = null;
            bool b;
            switch (closureid)
            {
                case 3:
                        subresult_6 = EvaluateHead(args, env, globals);
                        b = subresult_6 != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (b)
                        {
                            // In the direct path, only the first frame of the match stream is
                            // used. In the CallxOperator path, flatmap runs the body through call
                            // label 1 for every frame in the stream.
                            b = exp != Symbols.CallxOperator;
                            if (b)
                            {
                                result_6 = ApplyToFirstVariable(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (subresult_6.getHead()))), globals);
                            }
                            else
                                result_6 = subresult_6.flatmap(new Kablok.Runtime.utils.GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[] { globals }));
                        }
                    
                    break;
                // Same shape as clause 3, but the deferred path uses label 0, which leads to
                // ForceAndAppend.
                case 2:
                        subresult_6 = BindPairArguments(args, env, globals);
                        b = subresult_6 != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (b)
                        {
                            b = exp != Symbols.CallxOperator;
                            if (b)
                            {
                                result_6 = ForceAndAppend(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (subresult_6.getHead()))), globals);
                            }
                            else
                                result_6 = subresult_6.flatmap(new Kablok.Runtime.utils.GenericInternalFunction((Kablok.Runtime.utils.DelayedCallInterface) this, 0, new object[] { globals }));
                        }
                    
                    break;
                // Clause 1 always runs its body directly, whatever exp is.
                case 1:
                        subresult_6 = BindSingleArgument(args, env, globals);
                        b = subresult_6 != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (b)
                        {
                            result_6 = ApplyToSingleVariable(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (subresult_6.getHead()))), globals);
                        }
                    
                    break;
                // Clause 0 matches only an empty argument list. On a match it adjoins the empty
                // PairFrame and returns nil. Any other list marks the match as failed.
                case 0:
                    
                        b = args != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                        if (! b)
                        {
                            subresult_6 = Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            result_6 = ReturnNil(env.adjoin(((Kablok.Runtime.evaluator.environments.Frame) (subresult_6.getHead()))), globals);
                        }
                    else
                        subresult_6 = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    break;
            }
            // Fallback when the chosen clause did not match. With CallxOperator the caller gets
            // the empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException.
            b = subresult_6 != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (! b)
            {
                b = exp != Symbols.CallxOperator;
                if (! b)
                {
                    result_6 = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    b = ! (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (! b)
                    {
                        result_6 = exp;
                    }
                    else
                        throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result_6;
        }
        /// <summary>
        /// The copy keeps the clause id but is bound to the given environment. globals is passed as
        /// null, which the constructor ignores.
        /// </summary>
        public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure2(closureid, env, null);
        }
    }
}
