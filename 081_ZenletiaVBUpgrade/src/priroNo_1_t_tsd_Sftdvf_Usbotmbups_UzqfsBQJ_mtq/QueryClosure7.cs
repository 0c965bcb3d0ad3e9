/*
 * Implements a closure whose apply runs one of four rule bodies chosen by closureid. Id 0 defines
 * and checks values derived from a single argument. Id 1 returns the first element of the argument
 * segment, or a void value. Id 2 matches a single argument, filters it with an equality query and
 * computes TypeDotType of two ids. Id 3 returns FALSE. Each body first binds its arguments into a
 * Frame, and an empty stream means the pattern did not match. When exp is CallXOperator, work is
 * chained through flatmap with GenericInternalFunction continuations, which re-enter call with a
 * numeric label and a state array whose layout that label depends on.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    [Serializable()]
    public class QueryClosure7 : ClosureAtom {
        /// <summary>
        /// Binds the sole argument to SymbolC in a fresh frame. Any argument count other than one
        /// yields theEmptyStream, which apply treats as a failed match. The frame itself is
        /// returned as the Flowable, so apply reads it with getHead.
        /// </summary>
        public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolC, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 3. It ignores env, so the SymbolC binding is never consulted.
        /// </summary>
        public Flowable ReturnFalse(Environment env, Globals globals) {
            return Globals.FALSE;
        }

        /// <summary>
        /// Requires exactly one argument, then runs EvaluateExpression, CheckAndBindTail and
        /// BindExpression on it. Each resulting frame is kept only if label 4's SolveOptimizedQuery
        /// filter accepts it. The closureState layout [env, globals] is what label 4 reads as
        /// state[0] and state[1].
        /// </summary>
        public Flowable ExpandFirstArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                Flowable evaluated = EvaluateExpression(exp.car, cframe, env, globals);
                QueryClosure7 closure = this;
                int nextLabel = 4;
                object[] closureState = new object[2] { env, globals};
                return evaluated.flatmap(new GenericInternalFunction(closure, nextLabel, closureState));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Works in the env extended by the frame. It evaluates TyperProjectName with TyperEnv, and
        /// it evaluates TheType's binding together with env.optimize(). It takes the module of the
        /// evaluated type through the GetModule entry of SymbolTableGlobal, then returns IsEqual of
        /// the project value and that module. Label 4 uses the result as a filter, so FALSE removes
        /// the frame.
        /// </summary>
        public Flowable SolveOptimizedQuery(Environment env, Globals globals) {
            Flowable projectType = env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)(SymbolCatalog.TyperProjectName)).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            Flowable evaluatedType = env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.TheType).crossCons(((Sexp)(env.optimize())).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            Flowable typeModule = MUtils.the_sexecuting(SymbolCatalog.GetModule, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(evaluatedType.crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            return env.lookupVariable(SymbolCatalog.IsEqual).apply(projectType.crossCons(typeModule.crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Pass-through to EvaluateThenContinue. ExpandFirstArgument enters the matching chain
        /// here.
        /// </summary>
        public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return EvaluateThenContinue(exp, cframe, env, globals);
        }

        /// <summary>
        /// Matches exp, then for every matching frame continues at label 2, which adds the TheType
        /// binding. The state layout [exp, env, globals] must match what label 2 casts.
        /// </summary>
        public Flowable EvaluateThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable frames = null;
            frames = CheckAndBindTail(exp, cframe, env, globals);
            Flowable source = frames;
            QueryClosure7 closure = this;
            int nextLabel = 2;
            object[] closureState = new object[3] { exp, env, globals};
            return source.flatmap(new GenericInternalFunction(closure, nextLabel, closureState));
        }

        /// <summary>
        /// Adds TheType bound to the whole matched expression beside the TypeName binding already
        /// in cframe. For an argument that passes the TypeType check with tail (X), the frame ends
        /// up with TypeName = X and TheType = the full argument.
        /// </summary>
        public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(SymbolCatalog.TheType, ((Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// wfeFunctorCheckExpression returns null on mismatch. Otherwise its result is cast to
        /// Compound and only its cdr is passed on, so the head is not bound.
        /// </summary>
        public Flowable CheckAndBindTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.TypeType))) != null) {
                return BindHead((((Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The tail must hold exactly one element, which is bound to TypeName. Tails of length
        /// zero, or of two or more, fail with theEmptyStream.
        /// </summary>
        public Flowable BindHead(Compound exp, Frame cframe, Environment env, Globals globals) {
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.TypeName, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 2. It applies IdType to the evaluated project name and to the
        /// TypeName binding, then applies TypeDotType to the two ids in that order.
        /// </summary>
        public Flowable BuildRetractBody(Environment env, Globals globals) {
            Flowable projectType = env.lookupVariable(SymbolCatalog.Eval).apply(((Sexp)(SymbolCatalog.TyperProjectName)).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            Flowable projectId = env.lookupVariable(SymbolCatalog.IdType).apply(projectType.crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable typeId = env.lookupVariable(SymbolCatalog.IdType).apply(env.lookupVariable(SymbolCatalog.TypeName).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            return env.lookupVariable(SymbolCatalog.TypeDotType).apply(projectId.crossCons(typeId.crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
        }

        /// <summary>
        /// Binder for closureid 1. It always succeeds, because it binds the whole argument list,
        /// empty or not, without checking its length.
        /// </summary>
        public Flowable StartSegmentBinding(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Wraps exp in a SegmentAtom ending at nil, so Other covers all of exp. iseg is not read,
        /// and the assignment to cframe only serves to return the extended frame.
        /// </summary>
        public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Other, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil))))
                                    ))
            );
        }

        /// <summary>
        /// Body for closureid 1. If SegmentLength of Other is not greater than zero, the
        /// comparison's head is FALSE and the VoidType call with no arguments is returned;
        /// otherwise SegmentFirst of Other is returned. For example, args (a b) give length 2, so
        /// SegmentFirst runs; args () give 0, so VoidType runs.
        /// </summary>
        public Flowable TestAndBranch(Environment env, Globals globals) {
            Flowable segmentLength = env.lookupVariable(SymbolCatalog.SegmentLength).apply(env.lookupVariable(SymbolCatalog.Other).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable hasElements = env.lookupVariable(SymbolCatalog.GreaterThan).apply(segmentLength.crossCons(((Sexp)(TyperConstants.ZeroInteger)).crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals);
            if ((hasElements.getHead() == Globals.FALSE)) {
                return env.lookupVariable(SymbolCatalog.VoidType).apply(((Compound)(Compound.nil)), ((Flowable)(null)), globals);
            }
            else {
                return env.lookupVariable(SymbolCatalog.SegmentFirst).apply(env.lookupVariable(SymbolCatalog.Other).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            }
        }

        /// <summary>
        /// Same shape as BindFirstArgument, but binds the sole argument to CompleteName2 for
        /// closureid 0.
        /// </summary>
        public Flowable BindAssertArgument(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            if (((exp != Compound.nil) 
                        && (exp.cdr == Compound.nil))) {
                cframe = cframe.addBinding(new Binding(SymbolCatalog.CompleteName2, ((Flowable)(exp.car))));
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Body for closureid 0. The left name is GetRightSide of GetLeftSide of CompleteName2, and
        /// the right name is GetRightSide of CompleteName2; both go through IdType. Ref is defined
        /// as DotType of the two ids, then SymbolTt as the GetType lookup of Ref in
        /// SymbolTableGlobal. Ref must be defined first because SymbolTt's lookup reads it.
        /// forceAllSolutions is called on each definition result before the next step uses it.
        /// </summary>
        public Flowable AssertFact(Environment env, Globals globals) {
            Flowable leftSide = env.lookupVariable(SymbolCatalog.GetLeftSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable leftName = env.lookupVariable(SymbolCatalog.GetRightSide).apply(leftSide.crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable leftId = env.lookupVariable(SymbolCatalog.IdType).apply(leftName.crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable rightName = env.lookupVariable(SymbolCatalog.GetRightSide).apply(env.lookupVariable(SymbolCatalog.CompleteName2).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            Flowable rightId = env.lookupVariable(SymbolCatalog.IdType).apply(rightName.crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals);
            ((Sexp)(env.defineVariable(SymbolCatalog.Ref, env.lookupVariable(SymbolCatalog.DotType).apply(leftId.crossCons(rightId.crossCons(((Flowable)(Compound.nil)))), ((Flowable)(null)), globals)))).forceAllSolutions();
            ((Sexp)(env.defineVariable(SymbolCatalog.SymbolTt, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.GetType, env.lookupVariable(SymbolCatalog.SymbolTableGlobal)).apply(env.lookupVariable(SymbolCatalog.Ref).crossCons(((Flowable)(Compound.nil))), ((Flowable)(null)), globals)))).forceAllSolutions();
            // CheckProvable looks SymbolTt up from env, so it must already be defined at this
            // point.
            return CheckProvable(env, globals);
        }

        /// <summary>
        /// Matches only the head of SymbolTt against the goal pattern, using a fresh frame, and
        /// turns the outcome into Globals.TRUE or Globals.FALSE. The matched frames are discarded.
        /// The test against theEmptyStream is a reference comparison.
        /// </summary>
        public Flowable CheckProvable(Environment env, Globals globals) {
            Sexp symbolType = env.lookupVariable(SymbolCatalog.SymbolTt).getHead();
            Flowable matched = null;
            Frame cframe = PairFrame.nil;
            if ((((matched = MatchGoal(symbolType, cframe, env, globals)) != KStream.theEmptyStream))) {
                return Globals.TRUE;
            }
            else {
                matched = PairFrame.nil;
                return Globals.FALSE;
            }
        }

        /// <summary>
        /// Accepts an expression that passes the wfe check for FunType, then matches its argument
        /// tail with MatchGoalList.
        /// </summary>
        public Flowable MatchGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.FunType))) != null) {
                return MatchGoalList((((Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The tail must be non-empty, and its first element must satisfy MatchSingleGoal. For each
        /// resulting frame, label 0 binds the remaining elements as the Rest segment. The state
        /// layout [exp.cdr, env, globals] is what label 0 reads.
        /// </summary>
        public Flowable MatchGoalList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) {
                Flowable frames = MatchSingleGoal(exp.car, cframe, env, globals);
                QueryClosure7 closure = this;
                int nextLabel = 0;
                object[] closureState = new object[3] { exp.cdr, env, globals};
                return frames.flatmap(new GenericInternalFunction(closure, nextLabel, closureState));
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Rest takes the whole remaining list, even when it is empty, so the part after the first
        /// goal never causes a failure.
        /// </summary>
        public Flowable StartSegmentGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGoalSegment(exp, exp, cframe, env, globals);
        }

        public Flowable BindGoalSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(SymbolCatalog.Rest, ((Flowable)(new SegmentAtom(exp, ((Compound)(Compound.nil))))
                                    ))
            );
        }

        /// <summary>
        /// The element must pass the wfe check for VoidType and carry no further arguments. A tail
        /// with one or more items fails in CheckEndOfGoals.
        /// </summary>
        public Flowable MatchSingleGoal(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.VoidType))) != null) {
                return CheckEndOfGoals((((Compound)(exp)).cdr), cframe, env, globals);
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Only an empty tail succeeds, and it returns the frame unchanged.
        /// </summary>
        public Flowable CheckEndOfGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp == Compound.nil)) {
                return cframe;
            }
            else {
                return KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation dispatcher reached through GenericInternalFunction. The state array is the
        /// one packed when the continuation was created: [globals] for 5 and 1, [env, globals] for
        /// 4, [frame] for 3, [exp, env, globals] for 2, and [rest, env, globals] for 0. An unknown
        /// label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable result = null;
            if ((label == 5)) {
                // Labels 5 and 1 extend the closure's own env field, not an env taken from state,
                // with the head of arg. The result is also stored in the static
                // InternalFunction.addjoinresult.
                InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                result = BuildRetractBody(InternalFunction.addjoinresult, ((Globals)(state[0])));
            }
            else {
                if ((label == 4)) {
                    Flowable solution = null;
                    // Runs the filter query once per frame. An empty solution drops the frame, and
                    // a singleton other than Globals.FALSE passes the frame through unchanged. A
                    // multi-valued solution is expanded element by element at label 3, with the
                    // frame carried in state.
                    solution = SolveOptimizedQuery(((Environment)(state[0])).adjoin(((Frame)(arg))), ((Globals)(state[1])));
                    if ((solution == KStream.theEmptyStream)) {
                        result = KStream.theEmptyStream;
                    }
                    else {
                        if (solution.isSingletonStream()) {
                            // Reference comparison: the singleton must be the Globals.FALSE object
                            // itself for the frame to be dropped.
                            if ((solution == Globals.FALSE)) {
                                result = KStream.theEmptyStream;
                            }
                            else {
                                return arg;
                            }
                        }
                        else {
                            Flowable source = solution;
                            QueryClosure7 closure = this;
                            int nextLabel = 3;
                            object[] closureState = new object[1] { arg};
                            return source.flatmap(new GenericInternalFunction(closure, nextLabel, closureState));
                        }
                    }
                }
                else {
                    if ((label == 3)) {
                        // A FALSE element from a multi-valued solution drops the frame. Any other
                        // element yields the stored frame.
                        if ((arg != Globals.FALSE)) {
                            result = ((Flowable)(state[0]));
                        }
                        else {
                            return KStream.theEmptyStream;
                        }
                    }
                    else {
                        if ((label == 2)) {
                            // Here arg is a frame produced by CheckAndBindTail.
                            result = BindExpression(((Sexp)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                        }
                        else {
                            if ((label == 1)) {
                                InternalFunction.addjoinresult = env.adjoin(((Frame)(arg.getHead())));
                                result = TestAndBranch(InternalFunction.addjoinresult, ((Globals)(state[0])));
                            }
                            else {
                                if ((label == 0)) {
                                    // Here arg is the frame from MatchSingleGoal, and state[0]
                                    // carries the rest of the goal list.
                                    result = StartSegmentGoals(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Selects which of the four bodies apply runs (0 to 3). Any other value leaves exp1 null,
        /// so apply returns null.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored; only env is passed to the base class.
        /// </summary>
        public QueryClosure7(int cid, Environment env, Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Binds args for the body chosen by closureid, then evaluates that body in env adjoined
        /// with the first bound frame. When exp is CallXOperator, ids 1 and 2 instead flatmap over
        /// every frame through labels 1 and 5. On a failed binding, CallXOperator gets
        /// theEmptyStream, a SymbolAtom exp is returned as is, and any other exp throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable result0 = null;
            Flowable exp1 = null;
            if ((closureid == 3)) {
                exp1 = BindFirstArgument(args, env, globals);
                if ((exp1 != KStream.theEmptyStream)) {
                    result0 = ReturnFalse(env.adjoin(((Frame)(exp1.getHead()))), globals);
                }
            }
            else {
                if ((closureid == 2)) {
                    exp1 = ExpandFirstArgument(args, env, globals);
                    if ((exp1 != KStream.theEmptyStream)) {
                        // Callers other than CallXOperator get the result for the first frame
                        // only; later frames are not evaluated.
                        if ((exp != SymbolCatalog.CallXOperator)) {
                            result0 = BuildRetractBody(env.adjoin(((Frame)(exp1.getHead()))), globals);
                        }
                        else {
                            Flowable source = exp1;
                            QueryClosure7 closure = this;
                            int nextLabel = 5;
                            object[] closureState = new object[1] { globals};
                            result0 = source.flatmap(new GenericInternalFunction(closure, nextLabel, closureState));
                        }
                    }
                }
                else {
                    if ((closureid == 1)) {
                        exp1 = StartSegmentBinding(args, env, globals);
                        if ((exp1 != KStream.theEmptyStream)) {
                            if ((exp != SymbolCatalog.CallXOperator)) {
                                result0 = TestAndBranch(env.adjoin(((Frame)(exp1.getHead()))), globals);
                            }
                            else {
                                Flowable source = exp1;
                                QueryClosure7 closure = this;
                                int nextLabel = 1;
                                object[] closureState = new object[1] { globals};
                                result0 = source.flatmap(new GenericInternalFunction(closure, nextLabel, closureState));
                            }
                        }
                    }
                    else {
                        if ((closureid == 0)) {
                            exp1 = BindAssertArgument(args, env, globals);
                            if ((exp1 != KStream.theEmptyStream)) {
                                result0 = AssertFact(env.adjoin(((Frame)(exp1.getHead()))), globals);
                            }
                        }
                    }
                }
            }
            // For an unknown closureid, exp1 stays null, so this fallback is skipped and null is
            // returned.
            if ((exp1 == KStream.theEmptyStream)) {
                if ((exp == SymbolCatalog.CallXOperator)) {
                    return KStream.theEmptyStream;
                }
                else {
                    if ((exp is SymbolAtom)) {
                        return exp;
                    }
                    else {
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result0;
        }

        /// <summary>
        /// The copy keeps closureid but takes the given env. Passing null for globals has no
        /// effect, because the constructor ignores that parameter.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure7(closureid, env, null);
        }
    }
}
