/*
 * Runs the compiled closures of an s-expression evaluator: `apply` picks a matcher and a body by
 * closure id, and `call` routes numbered continuations back into helper methods. For most ids,
 * `apply` asks a matcher for a stream of frames built from the arguments, extends the closure's
 * environment with the first frame and evaluates the paired body in that extended environment. Id
 * 27 can instead flatmap over every frame, sending each one to `call` with label 47, which adjoins
 * it and builds the same result as the single-frame path. When a matcher yields the empty stream,
 * `exp` decides the outcome: the empty stream, `exp` itself when it is a symbol, or an
 * `OutOfTheLanguageException`. `getcopy` binds the same id to another environment, and a nested
 * serializable matcher function keeps an environment of its own.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_qbudift_mtq {

public partial class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
    /// <summary>
    /// Resumes a suspended step. `label` selects which helper continues, `state` holds the values
    /// captured when the step was suspended, and `arg` is the value that resumed it. For labels 0
    /// to 46, `state` must hold at least three entries in the order subject, `Environment`,
    /// `Globals`, and `arg` must be a `Frame`; a wrong type or a short array throws on the cast.
    /// For example, `call(46, {c, e, g}, f)` becomes `MatchSingleCompound(c, f, e, g)`, so `arg`
    /// lands second, ahead of the environment.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, global::Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        // Stays null when `label` matches no case, so an unknown label yields null rather than an
        // exception.
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // Cases are listed from 47 down to 0, but their order has no effect in a C# switch; each
        // label maps to exactly one helper.
        switch (label)
        {

            // Label 47 is the continuation built by `apply` for id 27 when `exp` is
            // `CallXOperator`. Its `state` holds only the `Globals`, at index 0, and the frame to
            // adjoin is the head of `arg`, not `arg` itself.
            case (47):
                // The adjoined environment is first stored in a static field of
                // `InternalFunction`, which is accessed through the type and so is shared by every
                // instance. After this line it holds the environment adjoined here until some
                // other code writes it; the next line reads it straight back.
                global::Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                // This is the same builder that `apply` id 27 uses on its single-frame path, so
                // the first matched frame and each flatmapped frame end in the same result
                // construction, each in its own adjoined environment.
                result = BuildCrossConsResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
            break;
            // From label 46 down to 1, every case except 45 casts `state[0]` to `Compound` and
            // passes `(Compound, Frame, Environment, Globals)` in that order.
            case (46):
                result = MatchSingleCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            // Labels 45 and 0 cast `state[0]` to `Sexp` rather than `Compound`, so their captured
            // subject may be any s-expression and not only a compound list.
            case (45):
                result = DispatchMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (44):
                result = MatchFirstItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (43):
                result = MatchSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (42):
                result = MatchSingleFormFirst((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (41):
                result = z1147619((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (40):
                result = z1147625((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (39):
                result = z1147601((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (38):
                result = z1147607((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (37):
                result = m147582((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (36):
                result = m147588((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (35):
                result = m147562((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (34):
                result = z1147569((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (33):
                result = EvaluateSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (32):
                result = BuildSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (31):
                result = z1147507((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (30):
                result = m147512((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (29):
                result = m147492((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (28):
                result = z1147493((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (27):
                result = BindSingleElement3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (26):
                result = MatchSequenceTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (25):
                result = MatchSegmentStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (24):
                result = MatchEllipsisRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (23):
                result = MatchEllipsisStart((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (22):
                result = FlatmapSecondArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (21):
                result = MakeSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (20):
                result = ProcessSecondList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (19):
                result = CreateSegmentFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (18):
                result = MatchClauseTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (17):
                result = BindWholeSegment4((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (16):
                result = BindAssertionFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (15):
                // Helpers with short generated names are dispatched exactly like the named ones.
                // Only the label number links a suspended step to its helper, so renumbering a
                // case changes where any continuation created with that number resumes.
                result = z1147341((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (14):
                result = m147346((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (13):
                result = ExpandTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (12):
                result = BindWholeSegment3((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (11):
                result = BindTerminalBinding((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (10):
                result = BindLastElement((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            // This `BindSingleArgument` takes four arguments, while `apply` id 17 calls it with
            // three, so the class carries two overloads of that name.
            case (9):
                result = BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (8):
                result = EvaluateDeclarationList((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (7):
                result = BindWholeSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (6):
                result = EvaluateSequenceFlatmap((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (5):
                result = BindSequenceSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (4):
                result = ExpandSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (3):
                result = MatchSegmentEntry((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (2):
                result = ExpandSequenceRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            case (1):
                result = BindSegmentAtom((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
            // `BindValue`, like every other helper here, gets the resuming frame as its second
            // argument and the captured environment as its third.
            case (0):
                result = BindValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
            break;
        }
        // Returns whatever the chosen helper produced; the switch adds no fallback of its own.
        return result;
    }
    /// <summary>
    /// Selects the matcher-and-body pair that `apply` runs. The field is public and writable, so
    /// changing it after construction changes what later `apply` calls do. Zero is both the default
    /// value and id 0, the empty-argument case.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// `env` is handed to the `ClosureAtom` base, and both `apply` and `call` read it from there.
    /// </summary>
    public ExpressionClosure (int cid, global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env, global::Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
    {
        // `closureid` alone drives the `apply` switch; `call` ignores it and switches on its own
        // `label` argument.
        this.closureid = cid;
    }
    /// <summary>
    /// Applies the closure to `args`. The id picks a matcher that turns `args` into a stream of
    /// binding frames, and a body that runs in the closure environment extended by one frame. `exp`
    /// is either the caller's expression or the `CallXOperator` marker. It decides what a failed
    /// match returns and, for id 27, whether all frames are used or only the first.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, global::Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // Both locals stay null if `closureid` matches no case.
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
        // After the switch, only the emptiness of `partial` is inspected, and inside each case
        // only its head frame is used, except under id 27 with `CallXOperator`.
        global::Zenletia.Kablok.Runtime.evaluator.streams.Flowable partial = null;
        // Ids 1 to 26 share one template; ids 0 and 27 differ from it and are listed last.
        switch ( closureid)
        {
            // Template for ids 1 to 26: match `args` against the closure environment and, on
            // success, extend `env` with the first frame only, so any further frames in the stream
            // are not tried. For id 26 with a stream whose head is frame F, the result is
            // `z1147655(env.adjoin(F), globals)`. An empty stream leaves `result` null, and the
            // fallback after the switch then sets it.
            case 26:
                partial = m147660 ( args,   env,   globals);
                // A failed match is signalled by `theEmptyStream`; in that case the body is
                // skipped entirely.
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147655 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 25:
                partial = z1147653 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = m147648 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 24:
                partial = m147646 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147641 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 23:
                partial = z1147639 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = m147634 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 22:
                partial = m147632 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = m147616 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 21:
                partial = m147614 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = m147598 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 20:
                partial = m147596 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147579 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 19:
                partial = z1147577 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147559 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 18:
                partial = z1147557 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = EvaluateGuardedApply ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 17:
                // This three-argument call is a different overload from the four-argument
                // `BindSingleArgument` that `call` label 9 resumes into.
                partial = BindSingleArgument ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = EvaluateAlternateApply ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 16:
                partial = BindSingleOperand ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = EvaluatePairedApply ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 15:
                partial = BindOperandFrame ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = EvaluateBody2 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 14:
                partial = BindHeadArgument ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = EvaluateDeferred ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 13:
                partial = MakeSingleBinding ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = EvaluateBody ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 12:
                partial = BuildSingleBindingFrame ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = ExecuteFrameSequence ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 11:
                partial = BuildSingleBindingEnvironment ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = ExecuteFrameSequenceAlt ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 10:
                partial = BindFirstArgument ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = Run2 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 9:
                partial = BindRuleFrame ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = Run ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 8:
                partial = m147354 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147295 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 7:
                partial = BindSingleNamedFrame ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = ApplyDefinition ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 6:
                partial = BindNameToFrame ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = ApplyLookupDefinition ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            // As in every templated case, the matcher sees the closure's own `env`, while the body
            // (`Evaluate` here) sees `env` extended by the matched frame.
            case 5:
                partial = BindSingleValue ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = Evaluate ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 4:
                partial = z1147225 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = m147220 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 3:
                partial = m147218 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147213 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 2:
                partial = z1147211 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = m147206 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            case 1:
                partial = m147204 ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    result = z1147195 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                }
                break;
            // Id 27 is the only case whose body depends on `exp`. Normally it keeps just the first
            // frame, but under `CallXOperator` it continues over every frame that
            // `EvaluateSequence` produced.
            case 27:
                partial = EvaluateSequence ( args,   env,   globals);
                if ( partial != global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
                    // Any `exp` other than the `CallXOperator` marker takes the single-frame path,
                    // exactly like ids 1 to 26.
                    if ( exp != Symbols.CallXOperator ) {
                        result = BuildCrossConsResult ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                    } else {
                        // `state` holds only `globals`, at index 0, which is exactly what `call`
                        // label 47 reads. `closure` is this instance, so the resumed step uses the
                        // same `env` when it adjoins each frame.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable flowable = partial;  ExpressionClosure closure = this;  int label = 47;  object[] state = {
                    globals,
                };
// `flatmap` is given a `GenericInternalFunction` built from this closure, label 47 and `state`,
// which routes each element of `partial` to the label 47 case of `call`. The flatmapped stream
// becomes the result.
result = flowable.flatmap(new global::Zenletia.Kablok.Runtime.utils.GenericInternalFunction(closure,label,state));
                    }
                }
                break;
            // Id 0 uses no matcher: it succeeds only when `args` is `Compound.nil`, the empty
            // argument list.
            case 0:
                // Any non-empty argument list goes to the else branch and from there to the
                // fallback after the switch.
                if ( args == global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ) {
                    // `PairFrame.nil` becomes `partial`, and its head is adjoined as the frame, so
                    // `z1147191` runs in `env` extended by it.
                    partial = global::Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                    // The head of `PairFrame.nil` is cast to `Frame` here, just as a matcher's
                    // head frame is in the other cases.
                    result = z1147191 ( env.adjoin((global::Zenletia.Kablok.Runtime.evaluator.environments.Frame)partial.getHead()),   globals);
                } else {
                    // Setting `partial` to the empty stream while `result` is still null hands the
                    // outcome to the fallback below.
                    partial = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                break;
        }
        // Shared failure handling for every id: it runs when the chosen case produced no frames,
        // in which case `result` is still null.
        if ( partial == global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream ) {
            // Under `CallXOperator`, a failed match yields `theEmptyStream` rather than an error.
            if ( exp == Symbols.CallXOperator ) {
                result = global::Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else if ( exp is global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ) {
                        // A symbol `exp` is returned unchanged. For example, applying this closure
                        // to arguments that no pattern fits, with `exp` a `SymbolAtom`, gives back
                        // that same symbol.
                        result = exp;
                     } else {
                        // Any other `exp` ends in an `OutOfTheLanguageException` that carries
                        // `exp`.
                        throw new global::Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                     }
        }
        // After a successful match this is the body's stream; for id 27 under `CallXOperator` it
        // is the flatmapped stream; after a failure it is whatever the fallback chose.
        return result;
    }
    /// <summary>
    /// A copy keeps the same `closureid`, and so the same matcher-and-body pair, but closes over
    /// the given environment; the constructor's `globals` argument is passed as null.
    /// </summary>
    public override global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
        return new ExpressionClosure(closureid,env, null);
    }
[System.Serializable]
public partial class EnvironmentMatchFunc : Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
{
    /// <summary>
    /// Nested matcher function that records an environment when constructed; the constructor
    /// argument is stored as given in a private field.
    /// </summary>
    private global::Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;    public EnvironmentMatchFunc( global::Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
    {
        env = e;
    }
}
}
}
