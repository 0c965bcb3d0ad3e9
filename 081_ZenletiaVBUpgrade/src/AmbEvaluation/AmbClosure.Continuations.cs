/*
 * Dispatches continuations and applies closure bodies for a stream-based evaluator, where results
 * arrive as lazily produced Flowable streams. A step that must resume later is packed as a label
 * number plus a state array into a GenericPromise or GenericInternalFunction built with this
 * closure. call switches on that label and passes the delivered value and the unpacked state to
 * the matching step method. apply picks one of five bodies by closureid, turns the arguments into
 * a stream of binding frames, and runs the body on the closure's environment extended with a
 * frame. getcopy rebinds the same body to another environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.AmbEvaluation
{
    public partial class AmbClosure : ClosureAtom
    {
        /// <summary>
        /// Selects which of the five bodies in apply runs (0 to 4), and getcopy carries it into the
        /// copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// The globals parameter is not stored; only the environment reaches the base closure, so
        /// callers such as getcopy can pass null.
        /// </summary>
        public AmbClosure(int cid, Environment env, Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Resumes a suspended step: label picks the step, state holds the values captured when the
        /// continuation was built, and arg is the value delivered into it. Each case casts state
        /// entries in the order they were packed, so changing a step method's parameters means
        /// changing the array built for that label as well. An unknown label returns null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg)
        {
            Flowable result = null;
            Flowable goalResult;
            switch (label)
            {
                case 37:
                    // In labels like this one, arg is the binding frame produced by the previous
                    // step, cast through object because it arrives as a Sexp. State is laid out as
                    // [compound, environment, globals].
                    result = ExpandList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 36:
                    // Labels whose state starts with a Sexp and a Frame take everything from state
                    // and ignore arg.
                    result = MatchPrimaryMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 35:
                    result = ExpandAlternateList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 34:
                    result = MatchAlternatePrimaryMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 33:
                    result = EvaluateUnaryBindingOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 32:
                    result = BindPlainOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 31:
                    {
                        // Results of the first evaluation are interleaved with the alternatives.
                        // The alternatives are deferred behind a promise that resumes at label 30
                        // with the same four values, so results from both arrive alternately
                        // instead of the first branch being drained first.
                        Flowable first = DispatchQueryEvaluation((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        object[] promiseState = new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] };
                        result = first.interleave(new GenericPromise(this, 30, promiseState));
                    }
                    break;
                case 30:
                    result = DispatchQueryAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 29:
                    result = ExpandQueryList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 28:
                    result = MatchQueryMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 27:
                    // Value-taking labels receive the evaluated value in arg and keep only
                    // [environment, globals] in state.
                    result = ReduceQueryIfTrue(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 26:
                    result = ReduceQueryIfFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 25:
                    // Drops the candidate when arg is the FALSE atom itself (a reference
                    // comparison); otherwise it yields the Flowable captured in state[0].
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    result = (Flowable)state[0];
                    break;
                case 24:
                    // Matching continues with the rest of the first compound in state, while the
                    // second compound, frame, environment and globals are kept unchanged.
                    result = MatchSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 23:
                    // Runs the rule goal in the captured environment extended with the candidate
                    // frame, and the frame survives only if the goal gives something other than
                    // FALSE. An empty goal stream yields empty, a single non-FALSE result returns
                    // the frame directly, and a single FALSE yields empty.
                    goalResult = ApplyMatchedRule(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
                    if (goalResult == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else if (goalResult.isSingletonStream())
                    {
                        // A singleton result that is the FALSE atom rejects the frame, and any
                        // other singleton keeps it.
                        if ((object)goalResult != (object)Globals.FALSE)
                        {
                            return arg;
                        }
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        // Several results are filtered lazily through label 22, which captures the
                        // frame as its state.
                        return goalResult.flatmap(new GenericInternalFunction(this, 22, new object[] { arg }));
                    }
                    break;
                case 22:
                    // Completes the lazy filter from label 23: each goal value reaching here
                    // either drops out as FALSE or is replaced by the frame captured in state[0].
                    // A frame is therefore yielded once per non-FALSE goal value; for example, two
                    // non-FALSE values give the same frame twice.
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    result = (Flowable)state[0];
                    break;
                case 21:
                    result = AddSexpBinding((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 20:
                    result = MatchPrefixedFunctor((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 19:
                    result = EvaluateConditionalCall(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 18:
                    result = ReduceIfNotFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 17:
                    // Same shape as label 24, but routed to InterleaveSegments.
                    result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                    break;
                case 16:
                    result = ExpandGoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 15:
                    result = BindSingleOperand((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 14:
                    result = BindSecondGoalVariable((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 13:
                    result = BindFirstGoalVariable((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 12:
                    {
                        // Unlike labels 23 and 11, this uses the closure's own env field rather
                        // than an environment from state, and takes the first element of arg as
                        // the frame. It is the per-binding step that apply maps over when called
                        // through CallXOperator for body 1.
                        Environment extended = env.adjoin((Frame)(object)arg.getHead());
                        result = ExecuteDefinition(extended, (Globals)state[0]);
                    }
                    break;
                case 11:
                    // Same filter as label 23, but with NegateLastResult; its multi-result case
                    // continues at label 10.
                    goalResult = NegateLastResult(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
                    if (goalResult == KStream.theEmptyStream)
                    {
                        result = KStream.theEmptyStream;
                    }
                    else if (goalResult.isSingletonStream())
                    {
                        if ((object)goalResult != (object)Globals.FALSE)
                        {
                            return arg;
                        }
                        result = KStream.theEmptyStream;
                    }
                    else
                    {
                        // The goal stream is filtered lazily, as in label 23.
                        return goalResult.flatmap(new GenericInternalFunction(this, 10, new object[] { arg }));
                    }
                    break;
                case 10:
                    // Mirrors label 22 for the stream built in label 11.
                    if ((object)arg == (object)Globals.FALSE)
                    {
                        return KStream.theEmptyStream;
                    }
                    result = (Flowable)state[0];
                    break;
                case 9:
                    result = DispatchGoalExpression((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 8:
                    result = EvaluateSingleGoal((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 7:
                    result = BindGoalVariable((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 6:
                    result = BindAlternativeVariable((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
                    break;
                case 5:
                    {
                        // Same interleaving as label 31, with the deferred alternatives resuming
                        // at label 4.
                        Flowable first = DispatchAlternativeEvaluation((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                        object[] promiseState = new object[] { (Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3] };
                        result = first.interleave(new GenericPromise(this, 4, promiseState));
                    }
                    break;
                case 4:
                    result = DispatchAlternatives((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                    break;
                case 3:
                    result = ReduceIfTrue(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 2:
                    result = ReduceIfFalse(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 1:
                    result = ReduceConstant(arg, (Environment)state[0], (Globals)state[1]);
                    break;
                case 0:
                    {
                        // Counterpart of label 12 for closure body 0, finishing with
                        // GetResultValue.
                        Environment extended = env.adjoin((Frame)(object)arg.getHead());
                        result = GetResultValue(extended, (Globals)state[0]);
                    }
                    break;
            }
            return result;
        }

        /// <summary>
        /// Runs the body chosen by closureid. bindings records whether the arguments could be
        /// bound; when it ends up as the empty stream, the fallback after the switch decides the
        /// result from exp alone.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable result = null;
            Flowable bindings = null;
            switch (closureid)
            {
                case 4:
                    // Bodies 2 to 4 take no arguments. With an empty argument list they run on the
                    // environment extended by the empty frame PairFrame.nil, and any argument
                    // makes the binding fail.
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = EvaluateQuery(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 3:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = ExecuteRule(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 2:
                    if (args == Compound.nil)
                    {
                        bindings = PairFrame.nil;
                        result = CheckUniqueSolution(env.adjoin((Frame)(object)bindings.getHead()), globals);
                    }
                    else
                    {
                        bindings = KStream.theEmptyStream;
                    }
                    break;
                case 1:
                    // When exp is CallXOperator, every binding frame is run through label 12 and
                    // the results are flattened into one stream. Otherwise only the first frame is
                    // used and any further bindings are ignored.
                    bindings = EvaluateGoalList(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        if ((object)exp == (object)UpgradeSymbols.CallXOperator)
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
                        }
                        else
                        {
                            result = ExecuteDefinition(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                    }
                    break;
                case 0:
                    // Same two paths as body 1, mapping through label 0 and finishing with
                    // GetResultValue.
                    bindings = EvaluateSingleArgument(args, env, globals);
                    if (bindings != KStream.theEmptyStream)
                    {
                        if ((object)exp == (object)UpgradeSymbols.CallXOperator)
                        {
                            result = bindings.flatmap(new GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                        else
                        {
                            result = GetResultValue(env.adjoin((Frame)(object)bindings.getHead()), globals);
                        }
                    }
                    break;
            }
            // On a failed binding, a call through CallXOperator yields no results, a symbol exp is
            // returned unchanged, and any other exp raises OutOfTheLanguageException.
            if (bindings == KStream.theEmptyStream)
            {
                if ((object)exp == (object)UpgradeSymbols.CallXOperator)
                {
                    result = KStream.theEmptyStream;
                }
                else if (exp is SymbolAtom)
                {
                    result = exp;
                }
                else
                {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            return result;
        }

        public override ClosureAtom getcopy(Environment env)
        {
            // Keeps the body id so the copy runs the same body, only over the given env.
            return new AmbClosure(closureid, env, null);
        }
    }
}
