/*
 * Matches a parsed expression against a fixed two-argument pattern and evaluates closure bodies by
 * id, using lazy streams of binding frames. EvaluateThenFlatMap starts a chain:
 * EvaluateFunctorArgs strips a TypeDotMarker functor, EvaluateList and EvaluateSingle walk the
 * argument list, and EvaluateSecondTagged/MatchSecondFrame and EvaluateTagged/MatchFrame check
 * each argument. BindFrame then binds Type to the whole expression. Steps are linked by flatmap
 * with a GenericInternalFunction that records this closure, a numeric label and a state array, and
 * later reaches call, which picks the next step by label. apply chooses the body by closureid and
 * binds the arguments before evaluating it.
 */
namespace Zenletia.VBUpgrade.PatternMatching3 {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;

    /// <summary>
    /// A closure atom that delays the execution. The id specifies the behavior.
    /// </summary>
    public partial class PatternMatchClosure4 : ClosureAtom {
        
        /// <summary>
        /// Yields one frame for each way the functor arguments match. Each frame is extended with a
        /// Type binding by BindFrame through continuation label 1. If the functor check fails, the
        /// result is the empty stream, because flatmap has nothing to map over.
        /// </summary>
        public Flowable EvaluateThenFlatMap(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable PlanVariable = null;
            
            PlanVariable = EvaluateFunctorArgs(exp, cframe, env, globals);
            PatternMatchClosure4 obj = this;
            int label = 1;
            // The state layout [exp, env, globals] must match how label 1 in call unpacks it:
            // state[0] is cast to Sexp, state[1] to Environment and state[2] to Globals.
            object[] stateData = new object[3];
            stateData[0] = exp;
            stateData[1] = env;
            stateData[2] = globals;
            return PlanVariable.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj, label, stateData)));
        }

        /// <summary>
        /// Binds ParserSymbols.Type to the full matched expression, cast to Flowable. The frame
        /// that addBinding returns is then the result; a frame can be returned where a stream is
        /// expected.
        /// </summary>
        public Flowable BindFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Type, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }

        /// <summary>
        /// Succeeds only when wfeFunctorCheckExpression finds the TypeDotMarker functor. Its
        /// non-null result is cast to Compound, and its cdr, the argument list, goes to
        /// EvaluateList.
        /// </summary>
        public Flowable EvaluateFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker) != null)) {
                // wfeFunctorCheckExpression is called a second time here with the same arguments.
                // Only the cdr of its result is used.
                return EvaluateList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches a list that has exactly two elements. The first must pass EvaluateSecondTagged.
        /// For each frame that gives, label 0 runs EvaluateSingle on the rest. Example: for (x y),
        /// x is tested and then (y) goes to EvaluateSingle. For (x y z), the rest (y z) fails there
        /// because its cdr is not nil. For nil, nothing matches.
        /// </summary>
        public Flowable EvaluateList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable flatmap = EvaluateSecondTagged(exp.car, cframe, env, globals);
                PatternMatchClosure4 obj = this;
                int label = 0;
                object[] stateData = new object[3];
                // Only the tail of the list is carried forward; the head has already been handled
                // by EvaluateSecondTagged above.
                stateData[0] = exp.cdr;
                stateData[1] = env;
                stateData[2] = globals;
                return flatmap.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj, label, stateData)));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Accepts only a one-element list, meaning exp is not nil and exp.cdr is nil. Its single
        /// element is then checked by EvaluateTagged. An empty list or a longer list gives the
        /// empty stream.
        /// </summary>
        public Flowable EvaluateSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The condition is a negated disjunction. It holds exactly when exp is not nil and
            // exp.cdr is nil.
            if (((object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false)) == false)) {
                return EvaluateTagged(exp.car, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Checks that the element carries an IdMarker functor and passes that functor's argument
        /// list to MatchFrame. Anything else yields no frames.
        /// </summary>
        public Flowable EvaluateTagged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker) != null)) {
                return MatchFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds when the list holds exactly one element that is equalp to
        /// SexpressionAtomTable.SSMonthName. Equality uses equalp, not reference identity.
        /// </summary>
        public Flowable MatchFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((
                        object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) 
                        || (exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionAtomTable.SSMonthName))) == false))
                        == false))) {
                // On success the incoming frame comes back unchanged; this check adds no bindings.
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Works like EvaluateTagged, used for the first list element, but hands off to
        /// MatchSecondFrame, which expects a different atom.
        /// </summary>
        public Flowable EvaluateSecondTagged(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker) != null)) {
                return MatchSecondFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.IdMarker))).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Succeeds when the list holds exactly one element that is equalp to
        /// SexpressionAtomTable.SSCalendarWidgetsName; on success the frame is returned unchanged,
        /// otherwise the empty stream.
        /// </summary>
        public Flowable MatchSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((
                        object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) 
                        || (object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) == false) 
                        || (exp.car.equalp(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SexpressionAtomTable.SSCalendarWidgetsName))) == false))
                        == false))) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Looks up the variable VbObjectMarker in env and applies its value to an argument built
        /// from the variables Type, Name, Props1, Props2 and Props3. A null expression argument is
        /// passed to apply.
        /// </summary>
        public Flowable ApplyLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The argument is built inside out. Props3 is crossAppended onto nil, then Props2 and
            // Props1 are crossAppended in turn, and Name and then Type are crossConsed onto the
            // front. Each variable must be bound in env for the lookups to succeed.
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(env.lookupVariable(ParserSymbols.Props3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))), null, globals);
        }

        /// <summary>
        /// Runs one continuation step that flatmap resumes, chosen by label. arg is normally the
        /// current stream element, usually a frame. state is the array captured when the
        /// continuation was created, and its layout differs per label.
        /// </summary>
        public override Flowable call(int @label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable PlanVariable = null;
            
            switch (@label) {
                // Most labels use the layout [pattern, env, globals] and treat arg as the frame;
                // the method each one calls decides how matching continues.
                case 31:
                    PlanVariable = MatchNestedSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 30:
                    PlanVariable = BindNestedExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 29:
                    PlanVariable = CaptureSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 28:
                    // Labels 28, 26 and 22 carry two Compound values before env and globals, a
                    // four-entry layout.
                    PlanVariable = MatchSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 27:
                    PlanVariable = CaptureRemainder(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 26:
                    PlanVariable = MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 25:
                    PlanVariable = BindWholeSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 24:
                    PlanVariable = BindTailSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 23:
                    PlanVariable = Dispatch(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 22:
                    PlanVariable = MatchSegmentElements(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                case 21:
                    // Labels 21 and 11 use the closure's own env field, not a captured
                    // environment. They extend it with the head of arg and store the result in the
                    // shared static InternalFunction.addjoinresult before passing it on.
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    PlanVariable = ApplyPairLookup(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 20:
                    PlanVariable = BindFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 19:
                    // Labels 19 and 17 also take env from this closure's field. The frame comes
                    // from arg and globals from state[2].
                    PlanVariable = MatchSegmentWithBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), env, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 18:
                    // Label 18 ignores arg. It reads the five-entry layout [list, other, frame,
                    // env, globals], matches the head of the first list, and for each resulting
                    // frame continues with label 17 on its tail.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable flatmap = MatchSingleOrEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).car, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    PatternMatchClosure4 obj0 = this;
                    int label0 = 17;
                    object[] stateData0 = new object[3];
                    // The state for label 17 keeps only the tail, the second Compound and globals.
                    // Label 17 takes env from the field and the frame from arg.
                    stateData0[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr;
                    stateData0[1] = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]));
                    stateData0[2] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]));
                    PlanVariable = flatmap.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj0, label0, stateData0)));
                    break;
                case 17:
                    PlanVariable = MatchSegmentWithBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), env, ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 16:
                    // Labels 16, 9, 7, 5 and 4 also ignore arg. Each passes the tail of state[0]
                    // and the other four captured entries to its own method.
                    PlanVariable = MatchSegmentInterleaved(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 15:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont = null;
                    bool perfCheckWithinExpression0 = false;
                    
                    // Label 15 evaluates a test in state[0] extended with the frame in arg. The
                    // frame passes the test unless the result is the empty stream or FALSE.
                    cont = ApplyCrossProduct(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    perfCheckWithinExpression0 = (object.ReferenceEquals(cont, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false);
                    if ((perfCheckWithinExpression0 == false)) {
                        PlanVariable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        // For a single result, the result itself is compared by reference with
                        // Globals.FALSE. Any other single value lets the frame through unchanged.
                        perfCheckWithinExpression0 = (cont.isSingletonStream() == false);
                        if ((perfCheckWithinExpression0 == false)) {
                            perfCheckWithinExpression0 = object.ReferenceEquals(cont, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            if ((perfCheckWithinExpression0 == false)) {
                                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(arg));
                            }
                            else {
                                PlanVariable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        else {
                            // When the result holds several values, label 14 checks each value and
                            // yields the frame once for every value that is not FALSE. The same
                            // frame can therefore appear more than once.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flatmap0 = cont;
                            PatternMatchClosure4 obj1 = this;
                            int label1 = 14;
                            object[] stateData1 = new object[1];
                            stateData1[0] = arg;
                            return flatmap0.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj1, label1, stateData1)));
                        }
                    }
                    break;
                // Each element of a result with several values is checked for FALSE. Every element
                // that is not FALSE yields the stored frame.
                case 14:
                    // perfCheckWithinExpression0 is declared under label 15. All case sections
                    // share one switch scope, so label 14 can use it, and it is assigned here
                    // before being read.
                    perfCheckWithinExpression0 = (object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false);
                    if ((perfCheckWithinExpression0 == false)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        PlanVariable = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    break;
                case 13:
                    PlanVariable = BindExpression(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 12:
                    PlanVariable = MatchPairTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 11:
                    InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead())));
                    PlanVariable = ApplyLookup(InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                case 10:
                    PlanVariable = MatchLookupFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 9:
                    PlanVariable = MatchListTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 8:
                    PlanVariable = MatchListHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 7:
                    PlanVariable = MatchRestItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 6:
                    PlanVariable = MatchRestHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 5:
                    PlanVariable = MatchRestPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 4:
                    PlanVariable = MatchListPairs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                    break;
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable cont0 = null;
                    bool perfCheckWithinExpression1 = false;
                    
                    // Label 3 filters frames exactly as label 15 does, but with CheckCondition as
                    // the test and label 2 for results with several values.
                    cont0 = CheckCondition(((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[0])).adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg))), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[1])));
                    perfCheckWithinExpression1 = (object.ReferenceEquals(cont0, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false);
                    if ((perfCheckWithinExpression1 == false)) {
                        PlanVariable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        perfCheckWithinExpression1 = (cont0.isSingletonStream() == false);
                        if ((perfCheckWithinExpression1 == false)) {
                            perfCheckWithinExpression1 = object.ReferenceEquals(cont0, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
                            if ((perfCheckWithinExpression1 == false)) {
                                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(arg));
                            }
                            else {
                                PlanVariable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                            }
                        }
                        else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flatmap1 = cont0;
                            PatternMatchClosure4 obj2 = this;
                            int label2 = 2;
                            object[] stateData2 = new object[1];
                            stateData2[0] = arg;
                            return flatmap1.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj2, label2, stateData2)));
                        }
                    }
                    break;
                // A FALSE element gives no result. Any other element returns the stored
                // frame.
                case 2:
                    perfCheckWithinExpression1 = (object.ReferenceEquals(arg, Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) == false);
                    if ((perfCheckWithinExpression1 == false)) {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else {
                        PlanVariable = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                    }
                    break;
                case 1:
                    // Label 1 is the continuation set up by EvaluateThenFlatMap, with state [exp,
                    // env, globals].
                    PlanVariable = BindFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                case 0:
                    // Label 0 is the continuation set up by EvaluateList, with state [rest of
                    // list, env, globals].
                    PlanVariable = EvaluateSingle(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
            }

            // A label with no case leaves PlanVariable null, and null is returned.
            return PlanVariable;
        }

        /// <summary>
        /// Selects which body apply runs. It is set by the constructor and kept by getcopy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The environment goes to the ClosureAtom base, which makes it this.env; closureid chooses
        /// the behavior.
        /// </summary>
        public PatternMatchClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Binds args for the body chosen by closureid. If binding yields a frame, the body runs in
        /// this.env extended with that frame. For closureid 0 and 1, passing Callxoperator as exp
        /// maps the body over every frame. If binding fails, the result depends on exp, as handled
        /// after the switch.
        /// </summary>
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable PlanVariable = null;
            
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable choicepointcntw31 = null;
            
            // Handled closureid values are 0 to 6. Any other value leaves choicepointcntw31 null,
            // so the fallback below is skipped and null is returned.
            switch (closureid) {
                case 6:
                    choicepointcntw31 = BindNestedArgs(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        // Only the first frame, via getHead, is used, so later alternatives from
                        // the binder are never evaluated.
                        PlanVariable = EvaluateNested(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                    }
                    break;
                case 5:
                    choicepointcntw31 = BindSegmentArgs(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        PlanVariable = EvaluateSegment(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                    }
                    break;
                case 3:
                    choicepointcntw31 = BindSingle(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        PlanVariable = Evaluate(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                    }
                    break;
                case 4:
                    choicepointcntw31 = BindTailArgs(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        PlanVariable = EvaluateTail(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                    }
                    break;
                case 2:
                    choicepointcntw31 = BuildFrame(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        PlanVariable = RunPipeline(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                    }
                    break;
                case 1:
                    choicepointcntw31 = MatchPairElements(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        // When exp is not Callxoperator, apply commits to the first binding frame
                        // like the other ids.
                        if ((object.ReferenceEquals(exp, ParserSymbols.Callxoperator) == false)) {
                            PlanVariable = ApplyPairLookup(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                        }
                        else {
                            // When exp is Callxoperator, each binding frame is resumed through
                            // label 21, which evaluates ApplyPairLookup in this.env extended with
                            // that frame.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flatmap2 = choicepointcntw31;
                            PatternMatchClosure4 obj3 = this;
                            int label3 = 21;
                            object[] stateData3 = new object[1];
                            stateData3[0] = globals;
                            PlanVariable = flatmap2.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj3, label3, stateData3)));
                        }
                    }
                    break;
                case 0:
                    choicepointcntw31 = BindLookupArgs(args, this.env, globals);
                    if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) == false)) {
                        if ((object.ReferenceEquals(exp, ParserSymbols.Callxoperator) == false)) {
                            PlanVariable = ApplyLookup(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choicepointcntw31.getHead()))), globals);
                        }
                        else {
                            // Same as above for closureid 0, through label 11 and ApplyLookup.
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable flatmap3 = choicepointcntw31;
                            PatternMatchClosure4 obj4 = this;
                            int label4 = 11;
                            object[] stateData4 = new object[1];
                            stateData4[0] = globals;
                            PlanVariable = flatmap3.flatmap((new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(obj4, label4, stateData4)));
                        }
                    }
                    break;
            }

            // The binder produced no frames: the arguments did not match this body.
            if ((object.ReferenceEquals(choicepointcntw31, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
                if ((object.ReferenceEquals(exp, ParserSymbols.Callxoperator))) {
                    // When exp is Callxoperator, the failure becomes the empty stream.
                    PlanVariable = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)) {
                        // Otherwise a symbol expression is returned unevaluated as the result.
                        PlanVariable = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp));
                    }
                    else {
                        // Any other non-symbol expression, including null, raises
                        // OutOfTheLanguageException with that expression.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }

            return PlanVariable;
        }

        /// <summary>
        /// Makes a new closure with the same closureid over the given environment, so it keeps the
        /// same behavior with different bindings.
        /// </summary>
        public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new PatternMatchClosure4(this.closureid, env, null);
        }
    }
}
