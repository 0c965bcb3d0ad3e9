/*
 * Implements four pattern-matching rule bodies for a Kablok closure, and closureid picks which one
 * runs. Each rule first matches the argument list, producing either a Frame of bindings or
 * KStream.theEmptyStream. A successful frame is adjoined to the closure's environment, and the
 * rule body then calls functions looked up there by MigrationSymbols names. The matchers are
 * linked through stream flatmap and interleave calls. Their continuations are
 * GenericInternalFunction or GenericPromise objects that carry this closure, a numeric label and
 * saved state, and they call back into call, which sends each label to the next matching step.
 * Segment matchers bind a SegmentAtom into the frame and move its end while they scan, so the
 * bound segment grows as the search advances.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot4_mtq
{
/// <summary>
/// The integer closureid selects which of the four rule bodies apply runs. The environment handed
/// to the base constructor is this.env, and every rule adjoins its match frame to it before
/// evaluating its body.
/// </summary>
[System.Serializable]
public class LogicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Selects the rule that apply runs; the switch there handles the values 0, 1, 2 and 3.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// globals is accepted but not stored, and only cid and env are kept, which is why getcopy can
    /// pass null for it.
    /// </summary>
    public LogicClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
        : base(env)
    {
        this.closureid = cid;
    }

    /// <summary>
    /// Runs when the closure is applied to args. The switch matches args against the pattern of the
    /// rule chosen by closureid, and a non-empty match is adjoined to this.env so the rule body can
    /// read the pattern variables. exp decides two things: whether the body runs on only the first
    /// match frame or on every match frame, and what is returned when nothing matches.
    /// </summary>
    public override
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
            null;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable
            matchframe = null;
        bool notempty = false;
        // Each case has the same shape: build matchframe, compare it with KStream.theEmptyStream,
        // and evaluate the body only when they differ. Failure is detected by reference
        // comparison, so every matcher must return that exact empty stream object to signal no
        // match.
        switch (this.closureid)
        {
            // Rule 1 takes exactly three arguments and yields the third; for args (c e k) the
            // frame binds Cancel=c, Exp=e and Code=k, and ReturnEnvValue returns k.
            case 1:
                matchframe =
                    BuildThreeArgFrame(args, this.env, globals);
                notempty = matchframe !=
                           Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                               theEmptyStream;
                if (notempty)
                {
                    // The head of the match stream is taken as the frame of bindings. adjoin
                    // layers it over the closure environment, so the body sees both the pattern
                    // variables and the names the closure already had.
                    result = ReturnEnvValue(this.env.adjoin((
                        Zenletia.Kablok.Runtime.evaluator
                            .environments.Frame) matchframe.getHead()),
                        globals);
                }

                break;
            // Rule 2 matches a three-element list whose middle element is a KwSeq wrapping one
            // KwSeq that contains a KwUpgradeTodo element; see ExpandConjunction. Its body,
            // SolveAndAssert, defines and sets NewCode, so the number of frames it runs on depends
            // on exp.
            case 2:
                matchframe =
                    ExpandConjunction(args, this.env, globals);
                notempty = matchframe !=
                           Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                               theEmptyStream;
                if (notempty)
                {
                    // The body runs for every match frame only when exp is the Callxoperator
                    // symbol. For any other exp only the first frame is used, and later splits of
                    // the inner sequence are never evaluated.
                    notempty = exp == MigrationSymbols.Callxoperator;
                    if (!notempty)
                    {
                        // Runs once, on the adjoined environment of the first match only.
                        result = SolveAndAssert(this.env.adjoin((
                            Zenletia.Kablok.Runtime.evaluator
                                .environments.Frame) matchframe.getHead()),
                            globals);
                    }
                    else
                    {
                        // flatmap hands each frame to a GenericInternalFunction with label 14,
                        // which comes back through call to adjoin that frame and run
                        // SolveAndAssert. This label and the case 14 in call must stay in step.
                        result = matchframe.flatmap((
                            Zenletia.Kablok.Runtime.evaluator
                                .streams.InternalFunction) new
                            Zenletia.Kablok.Runtime.utils.
                                GenericInternalFunction(this, 14,
                                globals));
                    }
                }

                break;
            // Rule 3 takes exactly two arguments; for args (c k) the frame binds Cancel=c and
            // Code=k, and ApplyPairCall passes (c k k) to RemoveCancelargwarning.
            case 3:
                matchframe =
                    BuildPairFrame(args, this.env, globals);
                notempty = matchframe !=
                           Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                               theEmptyStream;
                if (notempty)
                {
                    result = ApplyPairCall(this.env.adjoin((
                        Zenletia.Kablok.Runtime.evaluator
                            .environments.Frame) matchframe.getHead()),
                        globals);
                }

                break;
            // Rule 0 matches a single KwVbSubDecl form; see BuildOneArgFrame for its full shape.
            // As in rule 2, exp chooses between the first match and all matches, here through
            // label 9 and BuildGoalFrame.
            case 0:
                matchframe =
                    BuildOneArgFrame(args, this.env, globals);
                notempty = matchframe !=
                           Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                               theEmptyStream;
                if (notempty)
                {
                    notempty = exp == MigrationSymbols.Callxoperator;
                    if (!notempty)
                    {
                        result = BuildGoalFrame(this.env.adjoin((
                            Zenletia.Kablok.Runtime.evaluator
                                .environments.Frame) matchframe.getHead()),
                            globals);
                    }
                    else
                    {
                        result = matchframe.flatmap((
                            Zenletia.Kablok.Runtime.evaluator
                                .streams.InternalFunction) new
                            Zenletia.Kablok.Runtime.utils.
                                GenericInternalFunction(this, 9,
                                globals));
                    }
                }

                break;
        }

        // Reached after every case. The test is repeated here because the cases set result only on
        // success; when no frame matched, exp chooses the fallback value.
        notempty = matchframe !=
                   Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                       theEmptyStream;
        if (!notempty)
        {
            // When exp is Callxoperator, a failed match is just an empty stream of results, so a
            // caller mapping over matches gets nothing back.
            notempty = exp != MigrationSymbols.Callxoperator;
            if (!notempty)
            {
                result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                    theEmptyStream;
            }
            else
            {
                // For any other exp, a symbol is returned unchanged as the value of a failed
                // match.
                notempty = exp is
                             Zenletia.Kablok.Runtime.parser.sexpressions.atoms
                                 .SymbolAtom;
                if (notempty)
                {
                    result = exp;
                }
                else
                {
                    // Any other exp that did not match is rejected with OutOfTheLanguageException
                    // carrying that exp.
                    throw new Zenletia.Kablok.Runtime.exceptions
                        .OutOfTheLanguageException(exp);
                }
            }
        }

        return result;
    }

    /// <summary>
    /// Dispatches the continuations created in this class by GenericInternalFunction and
    /// GenericPromise. label names the step, state holds the values captured when the continuation
    /// was built (in the order they were passed after the label), and arg is the stream element
    /// being mapped, normally a Frame. Each label used in this class, 0 through 14, has a case
    /// here; a label with no case leaves result null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(
        int label, object[] state,
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        switch (label)
        {
            // Label 14 finishes rule 2 for one match, with state[0] holding globals. The adjoined
            // environment is written to the static InternalFunction.addjoinresult and read
            // straight back, so that field afterwards holds whatever the latest label 14 or 9 call
            // stored.
            case 14:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.
                    addjoinresult = this.env.adjoin((
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    arg.getHead());
                result = SolveAndAssert(
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.
                        addjoinresult,
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            // Label 13 resumes ExpandConjunction once the nested KwSeq has matched: state is
            // (remaining arguments, env, globals), and arg is the frame built so far.
            case 13:
                result = BindLastArgument(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            // Label 12 is the deferred retry of ExpandSegmentGoals. state is (position just tried,
            // segment start, frame before S1 was bound, env, globals), and taking cdr of the
            // position restarts the scan one element further on with a fresh SegmentAtom.
            case 12:
                result = ExpandSegmentGoals(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0]).cdr,
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    state[2],
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[3],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            // Label 11 continues after a KwUpgradeTodo element has matched, with state (elements
            // after it, env, globals).
            case 11:
                result = BindHeadAndExpand(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            // Labels 10 and 2 differ from the list steps: state[0] is the whole element that was
            // checked, not a remaining list, and it is bound as it is.
            case 10:
                result = BindRawExpression(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            // Label 9 finishes rule 0 for one match the same way label 14 finishes rule 2, but it
            // runs BuildGoalFrame.
            case 9:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.
                    addjoinresult = this.env.adjoin((
                    Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    arg.getHead());
                result = BuildGoalFrame(
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.
                        addjoinresult,
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            // Labels 8 down to 3 each continue a KwVbSubDecl sub-match with state (remaining list,
            // env, globals), and arg is the frame the previous step produced.
            case 8:
                result = ExpandArgList(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 7:
                result = ExpandGoalList(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 6:
                result = BuildTripleFrame(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 5:
                result = BindUnaryGoal(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 4:
                result = BindNamedArgument(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 3:
                result = BindSingleVariable(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 2:
                result = BindRawSexp(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    state[0],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            // Label 1 is the deferred retry of ExpandSegmentChars, shaped like label 12: state is
            // (position tried, first character, frame before CompName was bound, env, globals).
            case 1:
                result = ExpandSegmentChars(
                    ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0]).cdr,
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                    state[2],
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[3],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            // Label 0 resumes ExpandSequence when a character check gave more than one frame.
            // state is (next position, segment start, env, globals) and arg becomes the frame, so
            // the EventName segment is rebuilt from the same start.
            case 0:
                result = ExpandSequence(
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[0],
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound) state[1],
                    (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,
                    (Zenletia.Kablok.Runtime.evaluator.environments.
                        Environment) state[2],
                    (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
        }

        return result;
    }

    /// <summary>
    /// Copies closureid, so the new closure runs the same rule against the given environment.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new LogicClosure(this.closureid, env, null);
    }

    #region Methods

    /// <summary>
    /// Pattern for rule 3: the argument list must have exactly two elements, bound in order to
    /// Cancel and Code. Any other length gives the empty stream, which apply treats as no match.
    /// The frame starts from PairFrame.nil, so it holds only these two bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFrame(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame p1 =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        if (exp.Length() == 2)
        {
            p1 = p1.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Cancel, (Zenletia.Kablok.Runtime.evaluator.
                        streams.Flowable) exp.car));
            exp = exp.cdr;
            p1 = p1.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.
                        streams.Flowable) exp.car));
            exp = exp.cdr;
            return p1;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Body of rule 3: calls the value bound to RemoveCancelargwarning with Cancel followed by Code
    /// twice, and returns its result stream. The crossCons chain builds that three-element argument
    /// list from right to left, ending in Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyPairCall(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return
            env.lookupVariable(MigrationSymbols.RemoveCancelargwarning).apply(
                env.lookupVariable(MigrationSymbols.Cancel).crossCons(
                    env.lookupVariable(MigrationSymbols.Code).crossCons(
                        env.lookupVariable(MigrationSymbols.Code).crossCons(
                            Zenletia.Kablok.Runtime.parser.sexpressions.
                                compounds.Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
    }

    /// <summary>
    /// Pattern for rule 2. The first argument is bound to Cancel. The second must pass
    /// ResolveFunctorTail, which can give several frames because of the segment search inside it.
    /// Each of those frames goes, together with the remaining arguments, to BindLastArgument
    /// through label 13. An empty list, or a list with one element, gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandConjunction(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame p1 =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        // Compound.nil marks the end of a list, and the matchers compare against it by reference.
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            p1 = p1.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Cancel, (Zenletia.Kablok.Runtime.evaluator.
                        streams.Flowable) exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        guard = exp !=
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                    nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ResolveFunctorTail(exp.car, p1, env, globals);
            // flatmap applies the continuation to every frame in result, so each way the inner
            // sequence can be split produces its own candidate for the last-argument check.
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 13, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Exactly one element may remain, and it is bound to Code. The guard is true for an empty list
    /// and for a list of two or more elements, and both cases fail. Together with ExpandConjunction
    /// this fixes rule 2 at exactly three arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLastArgument(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Code,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Checks the element against KwSeq with WfeHelper.wfeFunctorCheckExpression. A null result
    /// means the check failed and gives the empty stream; otherwise the result is used as a
    /// compound whose cdr is its argument list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorTail(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwSeq);

        if (exp != null)
        {
            return
                ResolveFunctorTailList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                    Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The outer KwSeq must have exactly one argument, which ResolveFunctorSegment checks as
    /// another KwSeq, so the accepted shape is a KwSeq wrapping a single KwSeq.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorTailList(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            return ResolveFunctorSegment(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Checks the inner KwSeq. Its arguments, any number of them, go to the segment search.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorSegment(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwSeq);

        if (exp != null)
        {
            return
                ResolveSegmentArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                    Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Starts the segment search with both the scan position and the segment start at the first
    /// argument, so the first split tried puts nothing before the tested element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentArgs(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return ExpandSegmentGoals(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Searches the list for an element that ExpandGoalHead accepts and binds S1 to the elements
    /// before it. Positions are tried in order. At the first success the method returns that result
    /// interleaved with a GenericPromise that retries from the next position, so every accepting
    /// position can be produced. For (a T x r), where only T is a KwUpgradeTodo form, S1 covers
    /// (a), TheEwi is T, X is x and Rest covers (r).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentGoals(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Kept without the S1 binding, so the retry promise starts a new search from a frame that
        // does not yet name a segment.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame original = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // The segment starts and ends at the current position, so before any element is skipped it
        // covers nothing.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom =
            new
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
                    SegmentAtom(iseg, exp);
        // The frame holds this same SegmentAtom object, so the setEnd call below changes what S1
        // denotes in every frame built on top of cframe.
        cframe = cframe.addBinding(
            new
                Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.SymbolS1, segatom));
        while (exp !=
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                   Compound.nil)
        {
            // Tests the element at this position, with S1 already covering the elements before it.
            result = ExpandGoalHead(exp, cframe, env, globals);
            bool guard = result !=
                         Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                             theEmptyStream;
            if (guard)
            {
                // interleave merges this position's results with those from later positions
                // instead of putting them all first. The return also ends the loop, so setEnd is
                // not called again and S1 keeps its current end.
                return
                    result.interleave(
                        new Zenletia.Kablok.Runtime.utils.
                            GenericPromise(this, 12, exp, iseg, original,
                                env, globals));
            }

            // After a failed position the scan moves one element on, and the segment end follows
            // it, so S1 grows by the element just skipped.
            exp = exp.cdr;
            segatom.setEnd(exp);
        }

        // Reached once the list is used up. ExpandGoalHead on Compound.nil returns the empty
        // stream, so a list with no accepted element gives no match.
        return ExpandGoalHead(exp, cframe, env, globals);
    }

    /// <summary>
    /// Accepts a non-empty list whose first element passes ExpandGoalSexp, then maps label 11 over
    /// those frames with the elements after it. An empty list gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalHead(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ExpandGoalSexp(exp.car, cframe, env, globals);
            // Label 11 receives exp.cdr, the elements after the one just checked.
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 11, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The element after the matched one must exist and is bound to X, and everything after X is
    /// then bound to Rest. A KwUpgradeTodo element in the last position therefore fails, because
    /// nothing is left for X.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndExpand(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.SymbolX,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        // Both list arguments are the same position, so Rest starts right after X.
        return ExpandSegmentFrame(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds Rest to a SegmentAtom that runs from the current position to Compound.nil, covering
    /// all remaining elements; when X was last, that segment is empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentFrame(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Rest,
                    new
                        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
                            SegmentAtom(exp,
                                Zenletia.Kablok.Runtime.parser.sexpressions.
                                    compounds.Compound.nil)));
    }

    /// <summary>
    /// Checks one element with ResolveGoalFunctor, then binds the whole element through label 10.
    /// exp here is still the original element, because ResolveGoalFunctor reassigns only its own
    /// parameter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalSexp(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
        matched = ResolveGoalFunctor(exp, cframe, env, globals);

        return matched.flatmap((
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10,
                exp, env, globals));
    }

    /// <summary>
    /// Binds TheEwi to the whole element that passed the KwUpgradeTodo check, so the rule 2 body
    /// can keep or drop it as one unit.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(
            new
                Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.TheEwi,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
        return cframe;
    }

    /// <summary>
    /// The element must be a KwUpgradeTodo form, and its argument list goes to BindSingleArgument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalFunctor(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwUpgradeTodo);

        if (exp != null)
        {
            return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.
                compounds.Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Exactly one argument is accepted and bound to Number, so a KwUpgradeTodo form with zero
    /// arguments, or with two or more, fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Number,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Body of rule 2, run on an environment that holds Cancel, S1, TheEwi, Number, X, Rest and
    /// Code. It calls RubyeventformunloadCorrectionHasCancelargQuery with (Cancel X) and compares
    /// the head of the result with Globals.FALSE by reference. On FALSE, NewCode becomes
    /// KwSeq(KwSeq(S1..., TheEwi, X, Rest...)), which keeps the element. Any other head sends
    /// control to AssertFailurePath. The chosen set result is forced before the final call reads
    /// NewCode.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SolveAndAssert(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // NewCode is defined in this environment, as Compound.nil, before the branch, so both
        // setVariable paths have a binding to update; the definition is forced before the query
        // runs.
        env.defineVariable(MigrationSymbols.NewCode,
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).
            forceAllSolutions();
        (env.lookupVariable(MigrationSymbols.RubyeventformunloadCorrectionHasCancelargQuery).apply(
            env.lookupVariable(MigrationSymbols.Cancel).crossCons(
                env.lookupVariable(MigrationSymbols.SymbolX).crossCons(
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound.nil)),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
            globals)
            .getHead() ==
        Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
            ? env.setVariable(MigrationSymbols.NewCode,
                env.lookupVariable(MigrationSymbols.KwSeq).apply(
                    env.lookupVariable(MigrationSymbols.KwSeq).apply(
                        env.lookupVariable(MigrationSymbols.SymbolS1).crossAppend(
                            env.lookupVariable(MigrationSymbols.TheEwi).crossCons(
                                env.lookupVariable(MigrationSymbols.SymbolX).crossCons(
                                    env.lookupVariable(MigrationSymbols.Rest)
                                       .crossAppend(
                                           Zenletia.Kablok.Runtime.parser.sexpressions
                                               .compounds
                                               .Compound.nil)))),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        null, globals).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    null, globals))
            : AssertFailurePath(env, globals)).forceAllSolutions();

        // Returns RemoveCancelargwarning applied to three arguments: Cancel,
        // KwSeq(KwSeq(Rest...)), and the NewCode value just set. S1, the element and X appear only
        // inside NewCode.
        return
            env.lookupVariable(MigrationSymbols.RemoveCancelargwarning).apply(
                env.lookupVariable(MigrationSymbols.Cancel).crossCons(
                    env.lookupVariable(MigrationSymbols.KwSeq).apply(
                        env.lookupVariable(MigrationSymbols.KwSeq).apply(
                            env.lookupVariable(MigrationSymbols.Rest).crossAppend(
                                Zenletia.Kablok.Runtime.parser.sexpressions.
                                    compounds.Compound.nil),
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                            null, globals).crossCons(
                            Zenletia.Kablok.Runtime.parser.sexpressions.
                                compounds.Compound.nil),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        null, globals).crossCons(
                        env.lookupVariable(MigrationSymbols.NewCode).crossCons(
                            Zenletia.Kablok.Runtime.parser.sexpressions.
                                compounds.Compound.nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
    }

    /// <summary>
    /// Branch taken when the query's head is not Globals.FALSE. It first calls RemoveLog on TheEwi
    /// and forces that call, then sets NewCode to KwSeq(KwSeq(S1..., X, Rest...)), which leaves the
    /// matched element out. For S1=(a), X=x and Rest=(r), the new inner list is (a x r). The
    /// setVariable result is returned so SolveAndAssert can force it.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFailurePath(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable(MigrationSymbols.RemoveLog).apply(
            env.lookupVariable(MigrationSymbols.TheEwi).crossCons(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound
                    .nil),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
            globals).forceAllSolutions();
        return
            env.setVariable(MigrationSymbols.NewCode,
                env.lookupVariable(MigrationSymbols.KwSeq).apply(
                    env.lookupVariable(MigrationSymbols.KwSeq).apply(
                        env.lookupVariable(MigrationSymbols.SymbolS1).crossAppend(
                            env.lookupVariable(MigrationSymbols.SymbolX).crossCons(
                                env.lookupVariable(MigrationSymbols.Rest).crossAppend(
                                    Zenletia.Kablok.Runtime.parser.sexpressions
                                        .compounds.Compound.nil))),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        null, globals).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    null, globals));
    }

    /// <summary>
    /// Pattern for rule 1: exactly three arguments, bound in order to Cancel, Exp and Code. Any
    /// other count gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreeArgFrame(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame p1 =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        if (exp.Length() == 3)
        {
            p1 = p1.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Cancel, (Zenletia.Kablok.Runtime.evaluator.
                        streams.Flowable) exp.car));
            exp = exp.cdr;
            p1 = p1.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Exp, (Zenletia.Kablok.Runtime.evaluator.
                        streams.Flowable) exp.car));
            exp = exp.cdr;
            p1 = p1.addBinding(
                new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Code, (Zenletia.Kablok.Runtime.evaluator.
                        streams.Flowable) exp.car));
            exp = exp.cdr;
            return p1;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Body of rule 1: the value bound to Code, which is the third argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEnvValue(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return env.lookupVariable(MigrationSymbols.Code);
    }

    /// <summary>
    /// Pattern for rule 0. args must hold exactly one element: a KwVbSubDecl form shaped (modifiers
    /// (KwVoid) name-string segment-of-two-parameters imps code handles). The checks are spread
    /// over the chain that follows. Each link consumes one argument and passes the rest on through
    /// a numbered continuation. A full match binds Modifiers, MethodName, CompName, EventName,
    /// Action, Save, Imps, Code and HandlesName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildOneArgFrame(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.environments.Frame p1 =
            Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            // The frame starts from PairFrame.nil, so each binding in it comes from this match.
            return ResolveUnaryFunctor(exp.car, p1, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The single argument must be a KwVbSubDecl form, and its own arguments continue in
    /// BindUnaryArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveUnaryFunctor(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwVbSubDecl);

        if (exp != null)
        {
            return
                BindUnaryArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.
                    compounds.Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The first sub-declaration argument is bound to Modifiers. The second must be a KwVoid form
    /// with no arguments, and the arguments after it go to ExpandArgList through label 8. If either
    /// argument is missing, the result is the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryArgs(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Modifiers,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        guard = exp !=
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                    nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ResolveLogicFunctor(exp.car, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 8, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The next argument must be a string that ExpandGoalSexpList can split. Each frame from that
    /// split continues through label 7 with the arguments after the string.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandArgList(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ExpandGoalSexpList(exp.car, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 7, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The next argument must be a SegmentAtom holding the two parameter forms. The arguments after
    /// it continue through label 6 into BuildTripleFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalList(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ResolveSegmentGoal(exp.car, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 6, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Binds the last three sub-declaration arguments, in order, to Imps, Code and HandlesName. Any
    /// other count left over fails, so the form must have exactly seven arguments after its
    /// functor.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTripleFrame(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp.Length() == 3)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Imps,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Code,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.HandlesName,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Only a SegmentAtom is accepted, and its segmentValue list is matched element by element. Any
    /// other value, including a plain list, gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveSegmentGoal(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp is
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
        {
            return
                ExpandSegmentGoalList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
                    SegmentAtom) exp).segmentValue(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The first element of the segment must be a KwVbArg parameter accepted by ResolveFunctorTwo.
    /// The remainder continues through label 5 to BindUnaryGoal.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentGoalList(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ResolveFunctorTwo(exp.car, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 5, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Exactly one element may remain in the segment, and it must be the second KwVbArg parameter,
    /// so the segment holds exactly two parameters.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindUnaryGoal(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            return ResolveNotFunctor(exp.car, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Second parameter: a KwVbArg form whose arguments go to SkipFirstArgument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNotFunctor(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwVbArg);

        if (exp != null)
        {
            return
                SkipFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.
                    compounds.Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The first KwVbArg argument must exist but is neither checked nor bound. The second must be a
    /// KwInteger form with no arguments, and what follows continues through label 4.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipFirstArgument(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        guard = exp !=
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                    nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ResolveGoalFunctorSexp(exp.car, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 4, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// The parameter's last argument, which must be its only remaining one, is bound to Save.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedArgument(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Save,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Accepts only a KwInteger form, and CheckEmptyArgs then requires its argument list to be
    /// empty.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoalFunctorSexp(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwInteger);

        if (exp != null)
        {
            return
                CheckEmptyArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                    Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Succeeds with the unchanged frame only for Compound.nil, so a KwInteger form that carries
    /// any argument is rejected.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyArgs(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// First parameter: the same KwVbArg shape as the second parameter, but SkipAndExpandArgs binds
    /// its name to Action instead of Save.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFunctorTwo(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwVbArg);

        if (exp != null)
        {
            return
                SkipAndExpandArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                    Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Same steps as SkipFirstArgument for the first parameter: skip its first argument, require an
    /// argument-free KwInteger form, then continue through label 3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipAndExpandArgs(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (guard)
        {
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        guard = exp !=
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                    nil;
        if (guard)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =
                ResolveVariableFunctor(exp.car, cframe, env, globals);
            return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams
                .InternalFunction) new Zenletia.Kablok.Runtime.utils.
                GenericInternalFunction(this, 3, exp.cdr, env, globals));
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Binds the first parameter's final argument to Action; a parameter with more or fewer
    /// trailing arguments fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     exp.cdr !=
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil;
        if (!guard)
        {
            cframe = cframe.addBinding(
                new
                    Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                    MigrationSymbols.Action,
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                    exp.car));
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Applies the same argument-free KwInteger check as ResolveGoalFunctorSexp, reached from the
    /// first parameter.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveVariableFunctor(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwInteger);

        if (exp != null)
        {
            return
                CheckEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                    Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Splits the method-name string with ExpandStringAtom, then binds the whole string atom to
    /// MethodName through label 2 for every split found.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandGoalSexpList(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
        matched = ExpandStringAtom(exp, cframe, env, globals);

        return matched.flatmap((
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new
            Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2,
                exp, env, globals));
    }

    /// <summary>
    /// Binds MethodName to the original string atom, not to its character list.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawSexp(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        cframe = cframe.addBinding(
            new
                Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.MethodName,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
        return cframe;
    }

    /// <summary>
    /// Only a StringAtom is accepted. Its characters, as the list from toCharList, go to the split
    /// search; any other value gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandStringAtom(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp is
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
        {
            return
                ExpandCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
                    StringAtom) exp).toCharList(), cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Starts the split search with both the position and the segment start at the first character.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandCharList(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return ExpandSegmentChars(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Finds where the string splits into CompName, an underscore, and EventName. CompName is a
    /// SegmentAtom from the first character to the current position, and at each position
    /// SkipAtomArgument needs an underscore followed by a tail with no underscore. Only the last
    /// underscore can therefore succeed. For "My_Button_Click" the first underscore fails because
    /// "Button_Click" contains one, and the second gives CompName covering My_Button and EventName
    /// covering Click.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentChars(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The frame without CompName, saved for the retry promise so a retry binds a fresh
        // segment.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame original = cframe;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom =
            new
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
                    SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(
            new
                Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.CompName, segatom));
        while (exp !=
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                   Compound.nil)
        {
            // Tests the current character as the separator, with CompName already covering the
            // characters before it.
            result = SkipAtomArgument(exp, cframe, env, globals);
            bool guard = result !=
                         Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                             theEmptyStream;
            if (guard)
            {
                // Returns at the first separator that works, interleaved with a GenericPromise
                // (label 1) that retries from the following character.
                return
                    result.interleave(
                        new Zenletia.Kablok.Runtime.utils.
                            GenericPromise(this, 1, exp, iseg, original, env,
                                globals));
            }

            // After a failed position, the CompName segment's end moves on, so the name part grows
            // one character at a time.
            exp = exp.cdr;
            segatom.setEnd(exp);
        }

        // Reached when no position succeeds, as for the empty string or a name with no underscore;
        // SkipAtomArgument on Compound.nil returns the empty stream.
        return SkipAtomArgument(exp, cframe, env, globals);
    }

    /// <summary>
    /// Requires the current character to equal ControlEventAtoms.UnderscoreChar by equalp, then
    /// matches the characters after it as EventName.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipAtomArgument(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The guard is true, and the match fails, on an empty list or on any character that is not
        // the underscore.
        bool guard = exp ==
                     Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                         Compound.nil ||
                     !exp.car.equalp(ControlEventAtoms.UnderscoreChar);
        if (!guard)
        {
            exp = exp.cdr;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        // Both arguments are the tail after the underscore, so EventName starts right after it. A
        // trailing underscore, as in "Foo_", leaves an empty tail, which ExpandSequence accepts
        // with an empty EventName.
        return ExpandSequence(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// Binds EventName to a SegmentAtom that starts at iseg, then walks the list requiring each
    /// character to pass CheckAtomEquality, that is, not to be an underscore. Each passing
    /// character moves the segment end forward. Reaching Compound.nil returns the frame with
    /// EventName covering the whole tail, while meeting an underscore gives the empty stream. For
    /// the tail Click all five characters pass.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSequence(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // original does not contain the EventName binding; that binding exists only in cframe,
        // which is what a successful walk returns.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame original = cframe;
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segatom =
            new
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
                    SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(
            new
                Zenletia.Kablok.Runtime.evaluator.environments.Binding(
                MigrationSymbols.EventName, segatom));
        while (exp !=
               Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                   Compound.nil)
        {
            // Each character is checked against original, so the checks run on a frame without the
            // EventName binding.
            result = CheckAtomEquality(exp.car, original, env, globals);
            bool guard = result !=
                         Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                             theEmptyStream;
            if (guard)
            {
                exp = exp.cdr;
                // A check that returns exactly one frame is folded into the loop by replacing
                // original with it, which avoids building a nested stream for every character.
                guard = result.isSingletonStream();
                if (guard)
                {
                    original =
                        (Zenletia.Kablok.Runtime.evaluator.environments.
                            Frame) result.getHead();
                }
                else
                {
                    // If a check gives several frames, the rest of the walk is mapped over them
                    // through label 0, which rebuilds the segment from the same start.
                    return result.flatmap((Zenletia.Kablok.Runtime.evaluator
                        .streams.InternalFunction) new Zenletia.Kablok.Runtime
                        .utils.GenericInternalFunction(this, 0, exp, iseg, env,
                            globals));
                }
            }
            else
            {
                // A failed check ends the walk. exp is not nil at this point, so
                // ReturnFrameIfEmpty gives the empty stream.
                return ReturnFrameIfEmpty(exp, cframe, env, globals);
            }

            // Extends EventName to the position just reached. The segment object is shared with
            // cframe, so the returned frame sees its final end.
            segatom.setEnd(exp);
        }

        // Reached when every character passed, or when the tail was empty; exp is nil here, so the
        // frame with EventName is returned.
        return ReturnFrameIfEmpty(exp, cframe, env, globals);
    }

    /// <summary>
    /// Inverts MatchAtomEquality: it succeeds with cframe when the character is not
    /// ControlEventAtoms.UnderscoreChar and fails when it is. For the character C,
    /// MatchAtomEquality is empty, so the frame comes back; for the underscore it is not empty, so
    /// the result is the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAtomEquality(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = MatchAtomEquality(exp, cframe, env, globals) ==
                     Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                         theEmptyStream;
        if (!guard)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        return cframe;
    }

    /// <summary>
    /// Succeeds with cframe only when the whole list has been consumed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmpty(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Succeeds with cframe when exp equalp ControlEventAtoms.UnderscoreChar and otherwise gives
    /// the empty stream; CheckAtomEquality turns this test around.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAtomEquality(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        bool guard = !exp.equalp(ControlEventAtoms.UnderscoreChar);
        if (guard)
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }

        return cframe;
    }

    /// <summary>
    /// The second sub-declaration argument must be a KwVoid form, and ReturnFrameIfEmptyTail then
    /// requires it to have no arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveLogicFunctor(
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        exp =
            Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression
                (exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                    MigrationSymbols.KwVoid);

        if (exp != null)
        {
            return
                ReturnFrameIfEmptyTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                    Compound) exp).cdr, cframe, env, globals);
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Succeeds with cframe only when the KwVoid form's argument list is Compound.nil.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyTail(
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        if (exp ==
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
        {
            return cframe;
        }
        else
        {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.
                theEmptyStream;
        }
    }

    /// <summary>
    /// Body of rule 0. It applies the value bound to KwVbSubDecl to seven arguments: Modifiers, a
    /// fresh KwVoid(), MethodName, a new two-parameter segment, Imps, a KwSeq built from nested
    /// Replaceargto calls over Code, and HandlesName. The rv locals are evaluated in order, so each
    /// lookup and apply before the final call happens once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildGoalFrame(
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
        Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Every value is read from env, which layers the match frame over the closure environment.
        // The functor of the result is whatever KwVbSubDecl is bound to there.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv01 =
            env.lookupVariable(MigrationSymbols.KwVbSubDecl);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv02 =
            env.lookupVariable(MigrationSymbols.Modifiers);
        // KwVoid is applied to an empty argument list to produce the return-type form.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv03 =
            env.lookupVariable(MigrationSymbols.KwVoid).apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.
                    nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv04 =
            env.lookupVariable(MigrationSymbols.MethodName);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv05 =
            env.lookupVariable(MigrationSymbols.Segment);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv06 =
            env.lookupVariable(MigrationSymbols.KwVbArg);
        // Both new parameters start with Globals.FALSE, whereas the first argument of each matched
        // parameter was skipped unchecked.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom rv07 =
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv08 =
            env.lookupVariable(MigrationSymbols.KwConstructor);
        // Each ControlEventAtoms compound is built on first use and stored back into its static
        // field by the ?? assignment, so later calls reuse the same Compound object.
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rv09 =
            ControlEventAtoms.ItemCheckCompound ??
            (ControlEventAtoms.ItemCheckCompound =
                new
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound(ControlEventAtoms.ObjectTypeName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil));
        // First new parameter: KwVbArg applied to FALSE, KwConstructor applied to the
        // ObjectTypeName compound, and EventSenderName.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv10 =
            rv06.apply(
                rv07.crossCons(
                    rv08.apply(rv09, (
                            Zenletia.Kablok.Runtime.evaluator.streams.
                            Flowable) null,
                        globals).crossCons(ControlEventAtoms.EventSenderName.crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound
                            .nil))),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv11 =
            env.lookupVariable(MigrationSymbols.KwVbArg);
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.BooleanAtom rv12 =
            Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        // The constructor for the second parameter's type comes from MUtils.the_sexecuting with
        // ScConstructor and the Helpers variable, rather than from a direct lookup like
        // KwConstructor above.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv13 =
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(
                MigrationSymbols.ScConstructor, env.lookupVariable(MigrationSymbols.Helpers));
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rv14 =
            ControlEventAtoms.ValidatingCompound ??
            (ControlEventAtoms.ValidatingCompound =
                new
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound(ControlEventAtoms.ValidatingArgsTypeName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil));
        // Segment applied to two elements: the sender parameter rv10, and KwVbArg(FALSE, rv13
        // applied to ValidatingArgsTypeName, EventArgsName). The result takes the fourth argument
        // position, where the matched parameter segment stood.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv15 =
            rv05.apply(
                rv10.crossCons(
                    rv11.apply(rv12.crossCons(
                            rv13.apply(rv14, (
                                    Zenletia.Kablok.Runtime.evaluator.streams.
                                    Flowable) null,
                                globals).crossCons(ControlEventAtoms.EventArgsName.crossCons(
                                Zenletia.Kablok.Runtime.parser.sexpressions.
                                    compounds
                                    .Compound.nil))),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        null, globals).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil)),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv16 =
            env.lookupVariable(MigrationSymbols.Imps);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv17 =
            env.lookupVariable(MigrationSymbols.KwSeq);
        // Two Replaceargto calls are nested. The inner one gets KwId(SaveName),
        // KwId(SaveEventArgsPath) and Code; the outer one gets KwId(ActionName),
        // KwId(ActionEventArgsPath) and the inner result.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv18 =
            env.lookupVariable(MigrationSymbols.Replaceargto);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv19 =
            env.lookupVariable(MigrationSymbols.KwId);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rv20 =
            ControlEventAtoms.ActionCompound ??
            (ControlEventAtoms.ActionCompound =
                new
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound(ControlEventAtoms.ActionName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil));
        // Each KwId value wraps one cached ControlEventAtoms compound; all four are computed
        // before the final expression.
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv21 =
            rv19.apply(
                rv20, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                null, globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv22 =
            env.lookupVariable(MigrationSymbols.KwId);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rv23 =
            ControlEventAtoms.ActionEventArgsCompound ??
            (ControlEventAtoms.ActionEventArgsCompound =
                new
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound(ControlEventAtoms.ActionEventArgsPath,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv24 =
            rv22.apply(rv23,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv25 =
            env.lookupVariable(MigrationSymbols.Replaceargto);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv26 =
            env.lookupVariable(MigrationSymbols.KwId);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rv27 =
            ControlEventAtoms.SaveCompound ??
            (ControlEventAtoms.SaveCompound =
                new
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound(ControlEventAtoms.SaveName,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv28 =
            rv26.apply(rv27,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv29 =
            env.lookupVariable(MigrationSymbols.KwId);
        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound rv30 =
            ControlEventAtoms.SaveEventArgsCompound ??
            (ControlEventAtoms.SaveEventArgsCompound =
                new
                    Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                        Compound(ControlEventAtoms.SaveEventArgsPath,
                        Zenletia.Kablok.Runtime.parser.sexpressions.compounds.
                            Compound.nil));
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable rv31 =
            rv29.apply(rv30,
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals);
        // Builds the KwVbSubDecl argument list from right to left with crossCons. The outer
        // Replaceargto result is spliced in with crossAppend as the argument list of KwSeq, rather
        // than passed as one argument. That KwSeq becomes the sixth argument, just before
        // HandlesName.
        return rv01.apply(
            rv02.crossCons(rv03.crossCons(rv04.crossCons(rv15.crossCons(rv16.crossCons(rv17.apply(
                rv18.apply(
                    rv21.crossCons(rv24.crossCons(rv25.apply(
                        rv28.crossCons(rv31.crossCons(env.lookupVariable(
                            MigrationSymbols.Code).crossCons(
                            Zenletia.Kablok.Runtime.parser.sexpressions.
                                compounds.
                                Compound.nil))),
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)
                        null, globals).crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.
                            compounds.Compound.nil))),
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                    globals).crossAppend(
                    Zenletia.Kablok.Runtime.parser.sexpressions.
                        compounds.Compound.nil),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
                globals).crossCons(env.lookupVariable(MigrationSymbols.HandlesName).
                    crossCons(
                        Zenletia.Kablok.Runtime.parser.sexpressions.
                            compounds.Compound.
                            nil))))))),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null,
            globals);
    }

    #endregion
}
}
