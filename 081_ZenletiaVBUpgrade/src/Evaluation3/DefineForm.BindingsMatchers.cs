/*
 * DefineForm is a closure atom that matches call arguments into a frame, extends its captured
 * environment with that frame and evaluates one of several bodies chosen by closureid. Evaluation
 * is lazy: streams of frames are expanded through flatmap and interleave, and each deferred step
 * comes back through call with a numeric label and an object array holding the values captured
 * when the step was scheduled. In apply, for closureid 0 to 3, the exp argument doubles as a mode
 * marker: CallXOperator asks for every matching frame, while any other value uses only the first.
 * EvaluateBindings and its two helpers read the IdSymbol variable and extract the single argument
 * of an AmpId form.
 */
using System;

namespace Zenletia.VBUpgrade.Evaluation3 {
    public partial class DefineForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Succeeds, returning cframe unchanged as a one-frame result, only when exp is a
        /// one-element list whose element is equalp to VbNameTable.FormName; nil, a longer list or
        /// any other element gives theEmptyStream. env and globals are not read here.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The negated disjunction is the success test; nil is checked first, so exp.cdr and
            // exp.car are only read on a non-empty list thanks to short-circuit evaluation.
            if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (!exp.car.equalp(VbNameTable.FormName))))
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reads the value of WellKnownSymbols.IdSymbol from env, matches its first element against
        /// the AmpId form and, on a match, returns that form's single argument; otherwise it
        /// returns VbNameTable.IdNotResolvedMarker. For example, a head of (AmpId X) yields a frame
        /// binding Name to X, so the final lookup returns X, while (AmpId X Y) or a head without
        /// the AmpId functor yields the marker.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Only the head of the looked-up stream is matched; any later values of IdSymbol are
            // never tried.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = (env.lookupVariable(WellKnownSymbols.IdSymbol)).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr1 = null;
            // Matching starts from the empty PairFrame.nil, so a successful result holds just the
            // one binding that AddSingleBinding adds.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame authenticatorframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The assignment inside the condition keeps the match result so the success branch can
            // take its first frame.
            if (((pr1 = ExtractBindings(exp, authenticatorframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // Only the first frame of the match result is adjoined before
                // WellKnownSymbols.Name is looked up in the extended environment.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead());
                return env.lookupVariable(WellKnownSymbols.Name);
            }
            else
            {
                // Reached when the head is not an AmpId form or the form does not have exactly one
                // argument.
                return VbNameTable.IdNotResolvedMarker;
            }
        }
        /// <summary>
        /// Checks with WfeHelper.wfeFunctorCheckExpression that exp is an application of the AmpId
        /// functor and, when it is, hands its argument list (the cdr) to AddSingleBinding with the
        /// same frame; otherwise it gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractBindings(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // exp is overwritten with the checker's return value, and a non-null value is then
            // treated as a compound, which the cast on the next line depends on.
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, WellKnownSymbols.AmpId)) != null))
            {
                return AddSingleBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Extends cframe with a binding from WellKnownSymbols.Name to the one element of the
        /// argument list exp and returns the resulting frame as the result. An empty list or one
        /// with two or more elements gives theEmptyStream, so (X) binds X while () and (X Y) fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSingleBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                // The element is cast to Flowable, so the bound value must be an Sexp that is also
                // a Flowable; the value returned by addBinding is what gets returned, so the
                // result holds the binding whether addBinding extends cframe in place or builds a
                // new frame.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.Name, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Resumes a deferred step built as a GenericPromise or GenericInternalFunction around this
        /// object. label selects the step; state holds the values captured when the step was built,
        /// in the order each case reads them; arg is the value delivered by the stream: a frame for
        /// most binding steps, an expression for labels 25, 26, 33 and 34, and a condition value
        /// for the filter labels. A label with no case leaves result null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch(label)
            {
                // Labels that take all four inputs from state, such as 0, 7, 11, 17, 19, 23 and
                // 29, ignore arg and simply rerun one call with the captured values.
                case 0:
                    result = ResumeMatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                // Continuation labels such as 1, 3, 5, 9, 12, 13, 18, 24, 28 and 30 take the frame
                // produced so far from arg and the rest of their inputs from state, so their state
                // arrays hold three values instead of four.
                case 1:
                    result = AddSymbolBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 2:
                    // Target of the flatmap built in apply for closureid 0: each delivered frame
                    // is adjoined to the closure's own env rather than to an env from state, and
                    // the resulting environment is stored in the static
                    // InternalFunction.addjoinresult before EvaluateLet reads it, so that field
                    // holds the latest adjoin after the call. Labels 4, 6 and 36 follow the same
                    // shape for closureid 1, 2 and 3.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = EvaluateLet(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 3:
                    result = BindArgumentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 4:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = Evaluate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 5:
                    result = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 6:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = EvaluateRuleBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
                case 7:
                    result = MatchSymbolA(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 8:
                    {
                        // MatchSymbolB runs now, while the MatchSymbolA alternative (label 7) is
                        // wrapped in a GenericPromise over the same four state values instead of
                        // being called directly; interleave then merges the two result streams.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisearg931 = MatchSymbolB(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface m7x1 = this;
                        int l7xid = 7;
                        // A new array is built instead of passing state on, so the promise holds
                        // its own array with the same four references.
                        var m7xstate = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
                        result = promisearg931.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(m7x1, l7xid, m7xstate));
                    }
                    break;
                case 9:
                    result = BindSingleVariable2(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                // Labels 10, 31, 32 and 35 carry two compounds in state[0] and state[1] ahead of
                // env and globals, with the current frame in arg.
                case 10:
                    result = EvaluateSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 11:
                    result = EvaluateFunctor(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 12:
                    result = BindSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 13:
                    result = AddExpressionBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 14:
                    // Filter step used by the flatmap in label 15. When the condition value in arg
                    // is not FALSE, the frame saved in state[0] is passed through. When it is
                    // FALSE, the step contributes nothing.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                        break;
                    }
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                case 15:
                    // Guard step: CheckSexecutingGuard runs in the environment from state[0]
                    // extended with the candidate frame arg, and the frame is kept only when the
                    // guard yields a value other than FALSE; an empty guard result drops the
                    // frame.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr17 = null;
                    pr17 = CheckSexecutingGuard(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    if ((pr17 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // A singleton result is compared directly with Globals.FALSE, so the
                        // single value stands for the whole stream; on success the frame arg
                        // itself, not the guard value, is returned. For example, one non-FALSE
                        // value returns arg, one FALSE value returns theEmptyStream.
                        if ((pr17.isSingletonStream()))
                        {
                            if ((pr17 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            {
                                return arg;
                            }
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // Because label 14 returns the same frame for each non-FALSE value, a
                            // guard producing three non-FALSE values yields that frame three
                            // times, and one producing only FALSE values yields nothing.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr2 = pr17;
                            DefineForm m7x2 = this;
                            int l7xid = 14;
                            Object[] m7xstate = new Object[] {arg};
                            // A result with several values is decided per value through label 14,
                            // with the frame kept in state.
                            return pr2.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(m7x2,l7xid,m7xstate));
                        }
                    }
                    break;
                // Same filter shape as label 14: state[0] passes through unless arg is
                // Globals.FALSE.
                case 16:
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                        break;
                    }
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                case 17:
                    result = EvaluateSequenceForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 18:
                    result = CheckEmptySegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 19:
                    result = EvaluateFormDispatch(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 20:
                    {
                        // Same pattern as label 8: EvaluateNestedForm runs now, and its results
                        // are interleaved with a promise for label 19, EvaluateFormDispatch, over
                        // a fresh array of the same state values.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable promisearg935 = EvaluateNestedForm(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                        Zenletia.Kablok.Runtime.utils.DelayedCallInterface m7x5 = this;
                        int l7xid = 19;
                        var m7xstate = new object[]{((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3])};
                        result = promisearg935.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(m7x5, l7xid, m7xstate));
                    }
                    break;
                case 21:
                    // Filter step for label 22. The frame in state[0] survives only when arg is
                    // not FALSE.
                    if ((arg != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                        break;
                    }
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                case 22:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr9 = null;
                    // Mirrors label 15 with EvaluateNegatedCheck as the test and label 21 as the
                    // per-value filter: the frame in arg survives once for each non-FALSE value of
                    // the check, and an empty check result drops it.
                    pr9 = EvaluateNegatedCheck(((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]).adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    if ((pr9 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else
                    {
                        // As in label 15, a singleton is compared with FALSE directly, and a
                        // passing check returns the frame rather than the check's value.
                        if ((pr9.isSingletonStream()))
                        {
                            if ((pr9 != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                            {
                                return arg;
                            }
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr4 = pr9;
                            DefineForm m7x4 = this;
                            int l7xid = 21;
                            Object[] m7xstate = new Object[] {arg};
                            return pr4.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(m7x4,l7xid,m7xstate));
                        }
                    }
                    break;
                case 23:
                    result = BindSecondVariable(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 24:
                    result = BindVariableFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                // Labels 25, 26, 33 and 34 receive an expression in arg and take env and globals
                // from state[0] and state[1].
                case 25:
                    result = ReduceConstantNegation(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    break;
                case 26:
                    result = EvaluateNegation(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    break;
                case 27:
                    // The same filter as labels 14, 16 and 21 with the test written the other way
                    // round: FALSE drops the value, anything else returns state[0].
                    if ((arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0]);
                    break;
                case 28:
                    result = ExpectSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 29:
                    result = ForwardEvaluation(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 30:
                    result = AddFrameBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[2]));
                    break;
                case 31:
                    result = ConsumeAllArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 32:
                    result = ConsumeAllSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 33:
                    result = ReduceConditionConstant(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    break;
                case 34:
                    result = EvaluateConditional(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[1]));
                    break;
                case 35:
                    result = ConsumeAllElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1]), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2]), ((Zenletia.Kablok.Runtime.evaluator.Globals) state[3]));
                    break;
                case 36:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
                    result = EvaluateBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals) state[0]));
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the six bodies in apply runs and is carried over by getcopy; a value
        /// outside 0 to 5 matches no case there.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The environment goes to the ClosureAtom base and is read back as this.env; globals is
        /// not stored, since apply and call receive globals on each invocation.
        /// </summary>
        public DefineForm(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env)
        {
            this.closureid = cid;
        }
        /// <summary>
        /// Matches args with the binder for closureid (EvaluateFirst, EvaluateFirstArgument,
        /// EvaluateSingleArgument, EvaluateArguments, BuildSingleBinding or CollectHeadFrame),
        /// giving a stream of frames, and evaluates the matching body in this.env extended with a
        /// frame. When nothing matches, exp decides the outcome: CallXOperator gives
        /// theEmptyStream, a SymbolAtom is returned as it is, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // pr1 starts as null, so a closureid with no case leaves pr1 null, skips the no-match
            // handling below and returns null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr1 = null;
            switch(this.closureid)
            {
                case 0:
                    pr1 = EvaluateFirst(args, this.env, globals);
                    if ((pr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        // Without CallXOperator only the first matching frame is used and the rest
                        // of pr1 is never read; with it, every frame goes through label 2 via
                        // flatmap.
                        if ((exp != WellKnownSymbols.CallXOperator))
                        {
                            result = EvaluateLet(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr3 = pr1;
                            DefineForm m7x3 = this;
                            int l7xid = 2;
                            // Only globals is captured, because label 2 rebuilds the environment
                            // from this.env and the frame it receives.
                            Object[] m7xstate = new Object[] {globals};
                            result = pr3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(m7x3,l7xid,m7xstate));
                        }
                    }
                    break;
                case 1:
                    pr1 = EvaluateFirstArgument(args, this.env, globals);
                    if ((pr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != WellKnownSymbols.CallXOperator))
                        {
                            result = Evaluate(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr5 = pr1;
                            DefineForm m7x5 = this;
                            int l7xid = 4;
                            Object[] m7xstate = new Object[] {globals};
                            result = pr5.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(m7x5,l7xid,m7xstate));
                        }
                    }
                    break;
                case 2:
                    pr1 = EvaluateSingleArgument(args, this.env, globals);
                    if ((pr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != WellKnownSymbols.CallXOperator))
                        {
                            result = EvaluateRuleBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr7 = pr1;
                            DefineForm m7x7 = this;
                            int l7xid = 6;
                            Object[] m7xstate = new Object[] {globals};
                            result = pr7.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(m7x7,l7xid,m7xstate));
                        }
                    }
                    break;
                case 3:
                    pr1 = EvaluateArguments(args, this.env, globals);
                    if ((pr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        if ((exp != WellKnownSymbols.CallXOperator))
                        {
                            result = EvaluateBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead()), globals);
                        }
                        else
                        {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable pr9 = pr1;
                            DefineForm m7x9 = this;
                            int l7xid = 36;
                            Object[] m7xstate = new Object[] {globals};
                            result = pr9.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(m7x9,l7xid,m7xstate));
                        }
                    }
                    break;
                case 4:
                    // Closureid 4 and 5 always use just the first frame whatever exp is, so
                    // CallXOperator does not widen them to every match.
                    pr1 = BuildSingleBinding(args, this.env, globals);
                    if ((pr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = UpdateAccumulator(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead()), globals);
                    }
                    break;
                case 5:
                    pr1 = CollectHeadFrame(args, this.env, globals);
                    if ((pr1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                    {
                        result = RunAll(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) pr1.getHead()), globals);
                    }
                    break;
            }
            // Runs for a closureid from 0 to 5 whose binder found no frame; result is still null
            // at this point because each case sets it only on a match.
            if ((pr1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if ((exp == WellKnownSymbols.CallXOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // For example, with no matching frame and exp a SymbolAtom, that symbol itself
                    // becomes the result instead of an error.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other exp that is neither CallXOperator nor a SymbolAtom is reported
                        // as outside the language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a fresh DefineForm with the same closureid bound to env, so the copy runs the
        /// same bodies and call labels against a different environment; the null globals has no
        /// effect because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new Zenletia.VBUpgrade.Evaluation3.DefineForm(this.closureid, env, null);
        }
    }
}
