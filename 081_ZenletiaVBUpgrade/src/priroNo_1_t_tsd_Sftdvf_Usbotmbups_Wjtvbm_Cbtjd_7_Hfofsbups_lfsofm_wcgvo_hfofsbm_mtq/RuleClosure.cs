/*
 * Implements a family of rule closures for the Kablok runtime, chosen by closureid, whose apply
 * binds the argument list into a frame and then runs a body that composes builder functions looked
 * up in the environment. Ids 0, 2 and 3 bind the whole argument list as a segment and build a
 * query from OuterBuilder, MiddleBuilder and InnerBuilder. Id 0 first defines InnerRule as an id-1
 * closure, which takes no arguments and rewrites TargetSegment. Solving works on lazy Flowable
 * streams: alternatives are combined with interleave, and deferred work is packaged as
 * GenericPromise or GenericInternalFunction objects whose integer label is dispatched back through
 * call. Cached argument compounds live in static StringConstants fields, built on first use.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq
{

    /// <summary>
    /// Each instance holds its closure environment through ClosureAtom and a closureid that chooses
    /// which body apply runs.
    /// </summary>
    [System.Serializable]
    public class RuleClosure : ClosureAtom
    {
        /// <summary>
        /// Id-3 pattern: starts from the empty frame and binds the whole argument list, so any
        /// argument list matches.
        /// </summary>
        public Flowable SolveWithEmptyFrame(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindSolutionSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds ArgumentsSegment to a SegmentAtom running from exp to nil, which covers all of
        /// exp; no element is inspected, and the returned frame is the single solution.
        /// </summary>
        public Flowable BindSolutionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgumentsSegment, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Body of id 3. Calls OuterBuilder with a two-element argument list. The first element is
        /// MiddleBuilder applied to a list holding InnerBuilder's result on the cached (FALSE
        /// ExecuteQueryLabel) compound. The second is WrapList applied to JoinList's result over
        /// the bound arguments. Each apply gets a null exp, so a RuleClosure callee runs once on
        /// its first frame and throws if it fails to match.
        /// </summary>
        public Flowable ExecuteQuery(Environment env, Globals globals)
        {
            Flowable frvalue = env.lookupVariable(SymbolAtoms.OuterBuilder);
            Flowable loparamvalue = env.lookupVariable(SymbolAtoms.MiddleBuilder);
            Flowable hiparamvalue = env.lookupVariable(SymbolAtoms.InnerBuilder);
            // The ??= builds the compound once and stores it in a static field, so later calls and
            // all instances share the same object.
            Compound fenv = StringConstants.ExecuteQueryFrame ??= new Compound(Globals.FALSE, new Compound(StringConstants.ExecuteQueryLabel, Compound.nil));
            return
                frvalue.apply(
                    loparamvalue.apply(
                        hiparamvalue.apply(
                            fenv,
                            null, globals).
                            crossCons(Compound.nil),
                        null, globals).
                        crossCons(
                            env.lookupVariable(SymbolAtoms.WrapList).apply(
                                env.lookupVariable(SymbolAtoms.JoinList).apply(
                                    env.lookupVariable(SymbolAtoms.ArgumentsSegment).
                                    crossCons(Compound.nil),
                                    null, globals).
                                crossAppend(Compound.nil),
                            null, globals).
                        crossCons(Compound.nil)),
                    null, globals);
        }
        /// <summary>
        /// Id-2 pattern: binds the whole argument list the same way SolveWithEmptyFrame does.
        /// </summary>
        public Flowable ResolveRestSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindRestSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.ArgumentsSegment, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Body of id 2; it has the same shape as ExecuteQuery and differs only in the cached
        /// SecondaryQueryFrame compound given to InnerBuilder.
        /// </summary>
        public Flowable RunSecondaryQuery(Environment env, Globals globals)
        {
            Flowable frvalue = env.lookupVariable(SymbolAtoms.OuterBuilder);
            Flowable loparamvalue = env.lookupVariable(SymbolAtoms.MiddleBuilder);
            Flowable hiparamvalue = env.lookupVariable(SymbolAtoms.InnerBuilder);
            Compound fenv = StringConstants.SecondaryQueryFrame ??= new Compound(Globals.FALSE, new Compound(StringConstants.SecondaryQueryLabel, Compound.nil));
            return
                frvalue.apply(
                    loparamvalue.apply(
                        hiparamvalue.apply(
                            fenv,
                            null, globals).
                            crossCons(Compound.nil),
                        null, globals).
                        crossCons(
                            env.lookupVariable(SymbolAtoms.WrapList).apply(
                                env.lookupVariable(SymbolAtoms.JoinList).apply(
                                    env.lookupVariable(SymbolAtoms.ArgumentsSegment).
                                    crossCons(Compound.nil),
                                    null, globals).
                                crossAppend(Compound.nil),
                            null, globals).
                        crossCons(Compound.nil)),
                    null, globals);
        }
        /// <summary>
        /// Id-0 pattern: binds the whole argument list, but under TargetSegment instead of
        /// ArgumentsSegment, which is where EvaluateConditionalBody later reads it.
        /// </summary>
        public Flowable ResolveCallSegment(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            return BindCallSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindCallSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.TargetSegment, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable DefineAndRunMatch(Environment env, Globals globals)
        {
            // Defines InnerRule in this call's environment as an id-1 closure over that same
            // environment, so it sees the TargetSegment bound for this call. forceAllSolutions
            // makes the definition happen now, before InnerRule is looked up below.
            env.defineVariable(SymbolAtoms.InnerRule, new RuleClosure(1, env, globals)).forceAllSolutions();
            Flowable frvalue = env.lookupVariable(SymbolAtoms.OuterBuilder);
            Flowable loparamvalue = env.lookupVariable(SymbolAtoms.MiddleBuilder);
            Flowable hiparamvalue = env.lookupVariable(SymbolAtoms.InnerBuilder);
            Compound fenv = StringConstants.MatchQueryFrame ??= new Compound(Globals.FALSE, new Compound(StringConstants.MatchQueryLabel, Compound.nil));
            // The second argument to OuterBuilder is the result of calling InnerRule with no
            // arguments, which runs EvaluateConditionalBody.
            return
                frvalue.apply(
                    loparamvalue.apply(
                        hiparamvalue.apply(
                            fenv,
                            null, globals).
                            crossCons(Compound.nil),
                        null, globals).
                        crossCons(env.lookupVariable(SymbolAtoms.InnerRule).apply(Compound.nil, null, globals).crossCons(Compound.nil)),
                    null, globals);
        }
        public Flowable EvaluateConditionalBody(Environment env, Globals globals)
        {

            Flowable vartestbinding;
            // TestPredicate receives a one-element list holding the current TargetSegment, and any
            // head other than FALSE counts as true. TargetSegment is then overwritten with
            // ReplacementBuilder's result on the cached (ReplacementValue) list.
            if (env.lookupVariable(SymbolAtoms.TestPredicate).apply(env.lookupVariable(SymbolAtoms.TargetSegment).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
            {
                vartestbinding = env.setVariable(
                        SymbolAtoms.TargetSegment,
                        env.lookupVariable(SymbolAtoms.ReplacementBuilder).apply(
                            StringConstants.ReplacementArguments ??= new Compound(StringConstants.ReplacementValue, Compound.nil),
                            null, globals));
            }
            else
                vartestbinding = Globals.TRUE;
            // Forces the setVariable result so the assignment is done before HasSolution and the
            // builders below read TargetSegment again.
            vartestbinding.forceAllSolutions();
            Flowable treplace;
            // When the head of TargetSegment is a segment containing an element that matches one
            // of the three functor forms, the transformed target is also wrapped in a replace
            // query built like ExecuteQuery. Otherwise only the
            // WrapList(JoinList(TransformTarget(...))) part is returned.
            if (HasSolution(env, globals).getHead() != Globals.FALSE)
            {
                // TransformTarget receives TargetSegment through crossAppend, not through
                // crossCons as ArgumentsSegment does in ExecuteQuery.
                treplace = env.lookupVariable(SymbolAtoms.WrapList).apply(
                    env.lookupVariable(SymbolAtoms.OuterBuilder).apply(
                        env.lookupVariable(SymbolAtoms.MiddleBuilder).apply(
                            env.lookupVariable(SymbolAtoms.InnerBuilder).apply(
                                StringConstants.ReplaceQueryFrame ??= new Compound(Globals.FALSE, new Compound(StringConstants.ReplaceQueryLabel, Compound.nil)),
                                null, globals).
                                crossCons(Compound.nil),
                            null, globals).
                            crossCons(
                                env.lookupVariable(SymbolAtoms.WrapList).apply(
                                    env.lookupVariable(SymbolAtoms.JoinList).apply(
                                        env.lookupVariable(SymbolAtoms.TransformTarget).apply(
                                            env.lookupVariable(SymbolAtoms.TargetSegment).crossAppend(Compound.nil),
                                            null, globals).
                                        crossCons(Compound.nil),
                                    null, globals).
                                    crossAppend(Compound.nil),
                            null, globals).
                            crossCons(Compound.nil)),
                        null, globals).
                    crossCons(Compound.nil),
                null, globals);
            }
            else
                treplace = env.lookupVariable(SymbolAtoms.WrapList).apply(
                        env.lookupVariable(SymbolAtoms.JoinList).apply(
                            env.lookupVariable(SymbolAtoms.TransformTarget).apply(
                                env.lookupVariable(SymbolAtoms.TargetSegment).crossAppend(Compound.nil),
                                null, globals).
                            crossCons(Compound.nil),
                        null, globals).
                        crossAppend(Compound.nil),
                null, globals);


            return treplace;
        }
        /// <summary>
        /// Examines only the head of TargetSegment, starting from an empty frame. The reference
        /// comparison with KStream.theEmptyStream works because every failing path in this class
        /// returns that shared instance.
        /// </summary>
        public Flowable HasSolution(Environment env, Globals globals)
        {
            Sexp vartocheck = env.lookupVariable(SymbolAtoms.TargetSegment).getHead();
            Frame tframeskip = PairFrame.nil;
            if (SolveSegmentOrEmpty(vartocheck, tframeskip, env, globals) != KStream.theEmptyStream) return Globals.TRUE;
            return Globals.FALSE;
        }
        public Flowable SolveSegmentOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A head that is not a SegmentAtom, such as a plain atom, gives no solutions.
            if (exp is SegmentAtom)
                return SolveSegmentBody(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable SolveSegmentBody(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return SolveConjunctionList(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Scans the list for an element that solves as a goal. Each solution binds HeldSegment to
        /// the elements before that element and RestSegment to those after it.
        /// </summary>
        public Flowable SolveConjunctionList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Frame rcframe = cframe;
            Flowable tsubvare = null;
            // held runs from iseg up to the current position. Because setEnd below mutates this
            // same bound object, the binding in cframe always shows the prefix in front of the
            // element being tried.
            SegmentAtom held = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(SymbolAtoms.HeldSegment, held));
            while (exp != Compound.nil)
            {
                // On the first element that yields solutions, returns them interleaved with a
                // label-3 promise. The promise resumes the scan after that element from rcframe,
                // the frame before HeldSegment was added, so the resumed call binds its own fresh
                // prefix. Example: for (a b c) where only b matches, a fails and held grows to
                // (a). Then b succeeds with HeldSegment (a) and RestSegment (c), and the promise
                // later resumes at (c) with prefix (a b).
                if ((tsubvare = SolveFirstGoal(exp, cframe, env, globals)) != KStream.theEmptyStream)
                    return tsubvare.interleave(new GenericPromise(this, 3, exp, iseg, rcframe, env, globals));
                exp = exp.cdr;
                held.setEnd(exp);
            }
            // Reached only when exp is nil, so this returns the empty stream.
            return SolveFirstGoal(exp, cframe, env, globals);
        }
        public Flowable SolveFirstGoal(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Solves the current element; then, for each resulting frame, label 2 calls
            // SolveWithFrame to bind RestSegment to the elements after it.
            if (exp != Compound.nil)
                return SolveSexpWithPromise(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
            return KStream.theEmptyStream;
        }
        public Flowable SolveWithFrame(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindFrameSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // Binds RestSegment to all of exp, which here is the tail following the matched
            // element.
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.RestSegment, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Tries the functor forms in the order ThirdFunctor, then AltFunctor through label 1, then
        /// EmptyFunctor through label 0. Later forms are computed only when the stream reaches
        /// their promise, and interleave mixes their solutions.
        /// </summary>
        public Flowable SolveSexpWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Frame rcframe = cframe;
            Flowable tsubvare = null;
            tsubvare = SolveFunctorThird(exp, cframe, env, globals);
            return tsubvare.interleave(new GenericPromise(this, 1, exp, rcframe, env, globals));
        }
        public Flowable SolveSexpInner(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return SolveWrappedFunctor(exp, cframe, env, globals);
        }
        public Flowable SolveSexpDispatch(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            return SolveFunctorAlt(exp, cframe, env, globals);
        }
        public Flowable SolveWrappedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // A null result means exp was not accepted as a form of this functor. On success, the
            // result is used as a Compound whose cdr holds the form's arguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.EmptyFunctor)) != null)
                return CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // The empty-functor form matches only when it has no arguments, and then it adds no
            // binding and yields cframe itself.
            if (exp == Compound.nil)
                return cframe;
            return KStream.theEmptyStream;
        }
        public Flowable SolveFunctorAlt(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The AltFunctor form accepts any argument tail and binds all of it as
            // FunctorArguments.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.AltFunctor)) != null)
                return SolveTailAlt(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable SolveTailAlt(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindAltSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindAltSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctorArguments, new SegmentAtom(exp, Compound.nil)));
        }
        public Flowable SolveFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // The ThirdFunctor form binds its tail exactly as the AltFunctor form does, under the
            // same FunctorArguments name.
            if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.ThirdFunctor)) != null)
                return SolveTailThird(((Compound)exp).cdr, cframe, env, globals);
            return KStream.theEmptyStream;
        }
        public Flowable SolveTailThird(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return BindThirdSegment(exp, exp, cframe, env, globals);
        }
        public Flowable BindThirdSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            return cframe = cframe.addBinding(new Binding(SymbolAtoms.FunctorArguments, new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Resumes deferred work created by GenericPromise and GenericInternalFunction. label
        /// selects the step, and state holds the values captured at creation, in the order they
        /// were passed to those constructors.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable tcurrval = null;
            switch (label)
            {
                case 6:
                    {
                        // Labels 6, 5 and 4 receive a stream element whose head is a solution
                        // frame. The frame is adjoined to the closure's environment, kept in the
                        // static InternalFunction.addjoinresult, and the body for id 3, 2 or 0
                        // runs with it.
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        tcurrval = ExecuteQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 5:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        tcurrval = RunSecondaryQuery(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 4:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                        tcurrval = DefineAndRunMatch(InternalFunction.addjoinresult, (Globals)state[0]);
                    }
                    break;
                case 3:
                    // Continues the scan after the matched element. state holds that list
                    // position, the segment start, the frame before HeldSegment, env and globals.
                    tcurrval = SolveConjunctionList(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 2:
                    // arg is a frame produced by the element's goal, and state[0] is the list
                    // after that element.
                    tcurrval = SolveWithFrame((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 1:
                    // Places the EmptyFunctor alternative lazily behind the AltFunctor one.
                    tcurrval = SolveSexpDispatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this, 0, (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]));
                    break;
                case 0:
                    tcurrval = SolveSexpInner((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
            }
            return tcurrval;
        }
        /// <summary>
        /// Selects the body in apply. Ids 0, 2 and 3 are argument-binding query rules, and 1 is the
        /// no-argument rewrite of TargetSegment.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored; only the environment is kept, by the base class.
        /// </summary>
        public RuleClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }
        /// <summary>
        /// exp acts as a mode. AllSolutions asks for a stream of results over every binding frame,
        /// flatmapped through labels 6, 5 and 4. Any other value runs the body once on the first
        /// frame.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable relval = null;
            switch (closureid)
            {
                case 1:
                    // Id 1 accepts only an empty argument list. Otherwise relval becomes the empty
                    // stream and the failure handling below applies.
                    if (args == Compound.nil)
                    {
                        relval = PairFrame.nil;
                        retval = EvaluateConditionalBody(env.adjoin((Frame)relval.getHead()), globals);
                    }
                    else
                        relval = KStream.theEmptyStream;
                    break;
                case 3:
                    if ((relval = SolveWithEmptyFrame(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.AllSolutions)
                            retval = ExecuteQuery(env.adjoin((Frame)relval.getHead()), globals);
                        else
                            retval = relval.flatmap(new GenericInternalFunction(this, 6, globals));
                    }
                    break;
                case 2:
                    if ((relval = ResolveRestSegment(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.AllSolutions)
                            retval = RunSecondaryQuery(env.adjoin((Frame)relval.getHead()), globals);
                        else
                            retval = relval.flatmap(new GenericInternalFunction(this, 5, globals));
                    }
                    break;
                case 0:
                    if ((relval = ResolveCallSegment(args, env, globals)) != KStream.theEmptyStream)
                    {
                        if (exp != SymbolAtoms.AllSolutions)
                            retval = DefineAndRunMatch(env.adjoin((Frame)relval.getHead()), globals);
                        else
                            retval = relval.flatmap(new GenericInternalFunction(this, 4, globals));
                    }
                    break;
            }
            // On a failed match, AllSolutions gives no results and a symbol mode is returned as
            // the value itself. Any other mode, including the null passed by the builder calls in
            // this class, raises OutOfTheLanguageException.
            if (relval == KStream.theEmptyStream)
            {
                if (exp == SymbolAtoms.AllSolutions)
                    retval = KStream.theEmptyStream;
                else
                    if (exp is SymbolAtom)
                    retval = exp;
                else
                    throw new OutOfTheLanguageException(exp);
            }
            return retval;
        }
        /// <summary>
        /// Keeps the id and closes over the new environment; globals is null because the
        /// constructor does not keep it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure(closureid, env, null);
        }
    }

}
