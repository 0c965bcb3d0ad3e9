/*
 * Rewrites one expression by trying five pattern rules in a fixed order and building a replacement
 * from the first rule that matches. apply binds the closure's arguments against the pattern
 * xxxx.z14265, and EvaluateRules takes the first element of that binding and hands it to
 * MatchRule1 through MatchRule5 in turn. Each rule's matcher tests a functor, binds pattern
 * variables into a Frame, and chains its steps through flatmap continuations that re-enter this
 * class via call with a numeric label. On a match, the frame is adjoined to the environment and
 * the rule's result expression applies functions looked up there. ifmethod supplies the two
 * sub-expressions that rule 3's ifinternalfunction refers to by label.
 */
namespace Zenletia.VBUpgrade.Maps {
/// <summary>
/// A ClosureAtom whose apply is the only entry point; every other public method is either one step
/// of a rule matcher or a callback target. The matcher steps are linked by the flatmap labels 0 to
/// 7, which must agree with the cases in call. Renumbering a label on one side without the other
/// sends control to the wrong step.
/// </summary>
[System.Serializable]
public class ASPTypeLibrary_Session_StaticObjects : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// The environment given here is stored by the base class and read back as this.env in apply,
    /// where it is the starting scope handed to mmpat.
    /// </summary>
    public ASPTypeLibrary_Session_StaticObjects(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env
            ) {
    }
    /// <summary>
    /// Matches args against the closure's pattern and returns EvaluateRules' result unchanged, so a
    /// call with no matching rule yields Compound.nil.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // Starts as null and is overwritten by mmpat's result before it is read, so no path uses
        // the null value.
        Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
        // mmpat matches the argument list against the pattern xxxx.z14265, starting from the
        // captured this.env. The returned environment is the only way the argument reaches
        // EvaluateRules, which reads it back under the same name.
        env = Zenletia.Kablok.Runtime.matcher.MUtils.mmpat(xxxx.z14265, args, this.env);
        // EvaluateRules gets the extended environment rather than this.env; without the bindings
        // mmpat added, the lookup of xxxx.z14265 there would not see this call's argument.
        return EvaluateRules( env, globals );
    }
    /// <summary>
    /// Tries the rules in the order 1 to 5 and evaluates the result expression of the first one
    /// whose matcher does not return KStream.theEmptyStream. Each successful branch first adjoins
    /// the matched frame to env, so that pattern variables such as xxxx.z14247, xxxx.m4600 and
    /// xxxx.z14565 are visible to lookupVariable alongside the functions the result calls. env is
    /// reassigned only as a local; the caller's environment variable is not replaced.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // The expression to rewrite is the first element of the value bound under xxxx.z14265 by
        // apply. Elements after the first are not examined by any rule.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable( xxxx.z14265 ).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable funret = null;
        // Every rule starts from this same PairFrame.nil. cframe is passed by value, so a matcher
        // that reassigns its own cframe parameter with addBinding never changes this variable. The
        // next rule therefore still receives PairFrame.nil.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
        // Failure is detected by reference identity with the shared KStream.theEmptyStream, which
        // is why both sides are cast to object. Rule 1 accepts (xxxx.z14279 A B): an expression
        // with that functor and exactly two arguments.
        if((object)( funret = MatchRule1( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
            // Rule 2 accepts (xxxx.m4568 (xxxx.z14279 A B) C). Its first argument must have the
            // rule 1 shape, and exactly one more argument must follow it.
            if((object)( funret = MatchRule2( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Rule 3 accepts (xxxx.m4568 (xxxx.m4288 (xxxx.z14279 A B) (xxxx.z14285 D) ...)
                // C). Any number of elements may follow the xxxx.z14285 form inside the middle
                // expression, but exactly one argument C must follow that middle expression.
                if((object)( funret = MatchRule3( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Rule 4 accepts (xxxx.m4288 (xxxx.z14279 A B) (xxxx.z14285) ...). Here the
                    // xxxx.z14285 form has no arguments, and any trailing elements are allowed.
                    if((object)( funret = MatchRule4( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // Rule 5 accepts the same outer shape as rule 4 but needs exactly one
                        // argument in the xxxx.z14285 form. Because rule 4 needs zero arguments
                        // there, no expression is accepted by both rules.
                        if((object)( funret = MatchRule5( exp, cframe, env, globals ) ) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                            // When no rule matches, the result is Compound.nil rather than
                            // theEmptyStream. Callers of this closure therefore see an empty list,
                            // not the matcher's failure sentinel.
                            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
                            } else {
                            // The first element of rule 5's match result is cast to Frame and
                            // adjoined. This makes A under xxxx.z14247, D under xxxx.m4600 and the
                            // segment under xxxx.z14593 visible to the lookups below.
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)funret.getHead());
                            // Builds xxxx.z14307 applied to two arguments: first, xxxx.m4312
                            // applied to [xxxx.z14301 of [A], xxxx.z14313 of the cached
                            // one-element list holding xxxxx.z15409]; second, xxxx.z14301 of [D].
                            // Each argument list is made by crossCons-ing values onto
                            // Compound.nil, and every apply gets null as its second argument. The
                            // list in xxxxx.m5410 is created on first use, then reused by every
                            // later evaluation and by ifmethod case 324.
                            return (
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.z14307 )
                            .apply(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.m4312 )
                            .apply(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.z14301 )
                            .apply(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.z14247 )
                            .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                            )
                            )
                            , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                            , globals)
                            .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.z14313 )
                            .apply(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( ( (object)xxxxx.m5410 ) != null ? xxxxx.m5410 : (
                            xxxxx.m5410 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z15409
                            , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                            )
                            ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                            , globals)
                            .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                            )
                            )
                            )
                            )
                            , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                            , globals)
                            .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.z14301 )
                            .apply(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                            env.lookupVariable( xxxx.m4600 )
                            .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                            )
                            )
                            , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                            , globals)
                            .crossCons(
                            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                            )
                            )
                            )
                            )
                            , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                            , globals)
                            )
                            );
                        }
                    }
                    else {
                        // Rule 4 binds nothing under xxxx.m4600 because its xxxx.z14285 form has
                        // no argument. The frame adjoined here holds A, B and the segment.
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)funret.getHead());
                        // Builds xxxx.z14311 applied to a single argument: the same xxxx.m4312
                        // expression used by rules 1 and 5, namely xxxx.m4312 of [xxxx.z14301 of
                        // [A], xxxx.z14313 of the cached xxxxx.m5410 list]. For (xxxx.m4288
                        // (xxxx.z14279 a b) (xxxx.z14285)), xxxx.z14301 is applied to [a], and its
                        // result is the first argument given to xxxx.m4312.
                        return (
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                        env.lookupVariable( xxxx.z14311 )
                        .apply(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                        env.lookupVariable( xxxx.m4312 )
                        .apply(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                        env.lookupVariable( xxxx.z14301 )
                        .apply(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                        env.lookupVariable( xxxx.z14247 )
                        .crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        )
                        )
                        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                        , globals)
                        .crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                        env.lookupVariable( xxxx.z14313 )
                        .apply(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( ( (object)xxxxx.m5410 ) != null ? xxxxx.m5410 : (
                        xxxxx.m5410 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z15409
                        , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        )
                        ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                        , globals)
                        .crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        )
                        )
                        )
                        )
                        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                        , globals)
                        .crossCons(
                        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                        )
                        )
                        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                        , globals)
                        )
                        );
                        }
                    }
                else {
                    // The adjoined frame holds the bindings from rule 3's nested match: A and B
                    // from the xxxx.z14279 form, D from the xxxx.z14285 form, the segment after
                    // that form, and C, the outer form's last argument.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)funret.getHead());
                    // Builds xxxx.z14569 of [xxxx.z14307 of [X, xxxx.z14301 of [D]], xxxx.z14301
                    // of [C]]. Here X is xxxx.m4406 flatmapped through an ifinternalfunction that
                    // carries labels 324 and 323 together with this, the adjoined env and globals.
                    // The two labels are the two cases of ifmethod. Both are xxxx.m4312
                    // expressions over A that differ only in the cached list given to xxxx.z14313;
                    // the per-element choice between them is made by ifinternalfunction, not here.
                    return (
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.z14569 )
                    .apply(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.z14307 )
                    .apply(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.m4406 )
                    .flatmap(
                    (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.ifinternalfunction( 324, 323, this, env, globals )
                    )
                    .crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.z14301 )
                    .apply(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.m4600 )
                    .crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )
                    )
                    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                    , globals)
                    .crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )
                    )
                    )
                    )
                    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                    , globals)
                    .crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.z14301 )
                    .apply(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                    env.lookupVariable( xxxx.z14565 )
                    .crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )
                    )
                    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                    , globals)
                    .crossCons(
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                    )
                    )
                    )
                    )
                    , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                    , globals)
                    )
                    );
                    }
                }
            else {
                // Rule 2's frame holds A and B from the inner xxxx.z14279 form and C from the
                // single trailing argument.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)funret.getHead());
                // Builds xxxx.z14569 of [xxxx.m4312 of [xxxx.z14301 of [A], xxxx.z14313 of the
                // cached list], xxxx.z14301 of [C]]. This is rule 1's shape wrapped together with
                // C, except that the cached list holds xxxxx.m5416 instead of xxxxx.z15409. That
                // list is stored in xxxxx.z15417 on first use and shared with ifmethod case 323.
                return (
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.z14569 )
                .apply(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.m4312 )
                .apply(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.z14301 )
                .apply(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.z14247 )
                .crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                )
                )
                , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                , globals)
                .crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.z14313 )
                .apply(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( ( (object)xxxxx.z15417 ) != null ? xxxxx.z15417 : (
                xxxxx.z15417 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
                (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m5416
                , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                )
                ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                , globals)
                .crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                )
                )
                )
                )
                , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                , globals)
                .crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.z14301 )
                .apply(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
                env.lookupVariable( xxxx.z14565 )
                .crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                )
                )
                , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                , globals)
                .crossCons(
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                )
                )
                )
                )
                , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
                , globals)
                )
                );
                }
            }
        else {
            // Rule 1's frame holds A under xxxx.z14247 and B under xxxx.z14407, added in that
            // order by MatchRule1Args.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)funret.getHead());
            // Builds xxxx.m4312 of [xxxx.z14301 of [A], xxxx.z14313 of the cached one-element list
            // holding xxxxx.z15409]. For (xxxx.z14279 a b), xxxx.m4312 receives the value
            // xxxx.z14301 gives for [a] and the value xxxx.z14313 gives for that list. The same
            // expression appears inside the results of rules 4 and 5 and as ifmethod case 324.
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            env.lookupVariable( xxxx.m4312 )
            .apply(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            env.lookupVariable( xxxx.z14301 )
            .apply(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            env.lookupVariable( xxxx.z14247 )
            .crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            )
            )
            , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
            , globals)
            .crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            env.lookupVariable( xxxx.z14313 )
            .apply(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( ( (object)xxxxx.m5410 ) != null ? xxxxx.m5410 : (
            xxxxx.m5410 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
            (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z15409
            , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            )
            ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
            , globals)
            .crossCons(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
            )
            )
            )
            )
            , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
            , globals)
            )
            );
            }
        }
    /// <summary>
    /// Top of rule 5's matcher. It accepts only expressions headed by xxxx.m4288 and passes their
    /// argument list, without the functor, to MatchRule5Args.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.m4288 ) ) != null) {
            // A non-null return from the functor check is cast to Compound, and its cdr is the
            // argument list. For (xxxx.m4288 h s e), that list is (h s e).
            return MatchRule5Args( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            // A null from the functor check ends rule 5 with the sentinel that EvaluateRules tests
            // for, moving control on to returning Compound.nil.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Matches the first argument with MatchRule5Head, then continues with the remaining arguments
    /// through label 7 for each frame that step yields. An empty list fails at once, so
    /// (xxxx.m4288) never matches. Trace for (xxxx.m4288 (xxxx.z14279 a b) (xxxx.z14285 d) e f):
    /// the head binds a and b; label 7 matches (xxxx.z14285 d) and binds d; label 6 binds the
    /// segment (e f).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            // GenericInternalFunction holds exp.cdr, env and globals, which call unpacks as
            // state[0], state[1] and state[2]. The frame produced by MatchRule5Head arrives in
            // call as arg, so the next step adds to those bindings instead of starting again from
            // an empty frame.
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule5Head( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 7
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Second step of rule 5, reached through call label 7 with the frame holding A and B. The next
    /// element must be an xxxx.z14285 form, and whatever follows it is handed to MatchRule5Segment
    /// via label 6.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule5Second( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 6
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            // Reached when nothing follows the xxxx.z14279 form. Rule 5 requires the xxxx.z14285
            // form, so (xxxx.m4288 (xxxx.z14279 a b)) fails here.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Reached through label 6 with whatever list remains after the xxxx.z14285 form. It delegates
    /// to BindRule5Segment, passing that list as both the bound list and iseg.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return BindRule5Segment( exp, exp, cframe, env, globals );
    }
    /// <summary>
    /// Binds xxxx.z14593 to a SegmentAtom over the remaining list and never fails. For a remainder
    /// (e f) the segment covers e and f; for an empty remainder it wraps Compound.nil. The frame
    /// returned is the end of rule 5's match chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule5Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
        ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
        xxxx.z14593 ,
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
        ))
        )
        ;
        }
    /// <summary>
    /// Accepts only an xxxx.z14285 form and leaves the check of its arguments to
    /// MatchRule5SecondArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5Second(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14285 ) ) != null) {
            return MatchRule5SecondArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Requires exactly one argument. The condition is true for an empty list or for a list with a
    /// second element, and its empty branch falls through to the failure return. For (xxxx.z14285
    /// d) the list is (d) with a nil cdr, so d is bound to xxxx.m4600; (xxxx.z14285) and
    /// (xxxx.z14285 d e) both fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5SecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : (object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            }
        else {
            return
            ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.m4600 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ))
            );
            }
        // Reached only when the one-argument test above was true, that is, for zero or two or more
        // arguments.
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Matches the first argument of the xxxx.m4288 form, which must be an xxxx.z14279 form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14279 ) ) != null) {
            return MatchRule5HeadArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Accepts exactly two arguments and binds the first to xxxx.z14247, then the second to
    /// xxxx.z14407. Each addBinding result replaces cframe, so the second binding extends the frame
    /// holding the first. For (a b) both are bound, while (a) or (a b c) fail before any binding is
    /// added.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule5HeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp.Length( ) == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14247 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            // Advances past the first argument so that exp.car is the second.
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14407 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        // The frame itself is returned as the Flowable result. The flatmap in MatchRule5Args takes
        // it from here and passes it as arg to the label 7 callback.
        return cframe;
        }
    /// <summary>
    /// Rule 4's matcher has the same outer structure as rule 5's and also requires the functor
    /// xxxx.m4288. The two differ only in how the arguments of the xxxx.z14285 form are checked.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.m4288 ) ) != null) {
            return MatchRule4Args( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Matches the head form, then continues through label 5; an empty argument list fails. Trace
    /// for (xxxx.m4288 (xxxx.z14279 a b) (xxxx.z14285) e): the head binds a and b, label 5 accepts
    /// the argumentless (xxxx.z14285), and label 4 binds the segment (e).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule4Head( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 5
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Reached through label 5 with the frame from MatchRule4Head. It requires an xxxx.z14285 form
    /// next, then passes the remaining elements on to label 4.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule4Second( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 4
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Label 4 target. It binds whatever remains, including an empty remainder, as the segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return BindRule4Segment( exp, exp, cframe, env, globals );
    }
    /// <summary>
    /// Adds the same binding as BindRule5Segment: xxxx.z14593 gets a SegmentAtom over the
    /// remainder. This step always succeeds and ends rule 4's match chain.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule4Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
        ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
        xxxx.z14593 ,
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
        ))
        )
        ;
        }
    /// <summary>
    /// Accepts only an xxxx.z14285 form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4Second(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14285 ) ) != null) {
            return MatchRule4SecondArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Succeeds only when the xxxx.z14285 form has no arguments, and then returns the frame
    /// unchanged without adding a binding. (xxxx.z14285) passes, while (xxxx.z14285 d) fails here
    /// and is left for rule 5.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4SecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return cframe;
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Same xxxx.z14279 head check as in rule 5.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14279 ) ) != null) {
            return MatchRule4HeadArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Binds A and B the same way as the other rules' two-argument matchers; any other argument
    /// count fails rule 4.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule4HeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp.Length( ) == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14247 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14407 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        return cframe;
        }
    /// <summary>
    /// Rule 3 matches two levels deep. The outer form must be headed by xxxx.m4568, and its first
    /// argument by xxxx.m4288, whose own arguments follow rule 5's layout.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.m4568 ) ) != null) {
            return MatchRule3Args( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Matches the xxxx.m4288 form through MatchRule3Head, then the outer form's remaining
    /// arguments through label 3. Trace for (xxxx.m4568 (xxxx.m4288 (xxxx.z14279 a b) (xxxx.z14285
    /// d) e) c): MatchRule3Inner binds a and b, label 2 matches (xxxx.z14285 d) and binds d, label
    /// 1 binds the segment (e), and label 3 binds c.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule3Head( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Label 3 target, run with the frame that already holds A, B, D and the segment. Exactly one
    /// element must follow the xxxx.m4288 form, and it is bound to xxxx.z14565. For outer arguments
    /// (M c) that element is c, while (M) or (M c e) fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            }
        else {
            return
            ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14565 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ))
            );
            }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Checks that the outer form's first argument is an xxxx.m4288 form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.m4288 ) ) != null) {
            return MatchRule3HeadArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Matches the xxxx.m4288 form's own arguments: the first must be an xxxx.z14279 form, checked
    /// by MatchRule3Inner, and the rest continue through label 2. An argumentless (xxxx.m4288)
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3HeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule3Inner( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Label 2 target. The element after the xxxx.z14279 form must be an xxxx.z14285 form, after
    /// which label 1 binds the remainder.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3InnerRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule3Second( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Label 1 target. It binds the elements after the xxxx.z14285 form inside the xxxx.m4288 form,
    /// not the outer form's arguments, which MatchRule3Rest handles next through label 3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return BindRule3Segment( exp, exp, cframe, env, globals );
    }
    /// <summary>
    /// Binds xxxx.z14593 the same way as the other rules' segment steps, and never fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule3Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return
        ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
        xxxx.z14593 ,
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil )
        ))
        )
        ;
        }
    /// <summary>
    /// Requires an xxxx.z14285 form.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Second(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14285 ) ) != null) {
            return MatchRule3SecondArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Requires exactly one argument and binds it to xxxx.m4600, using the same test as
    /// MatchRule5SecondArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3SecondArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            }
        else {
            return
            ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.m4600 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ))
            );
            }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Requires an xxxx.z14279 form at the start of the xxxx.m4288 form's arguments.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3Inner(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14279 ) ) != null) {
            return MatchRule3InnerArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Binds A to xxxx.z14247 and B to xxxx.z14407 for rule 3; any argument count other than two
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3InnerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp.Length( ) == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14247 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14407 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        return cframe;
        }
    /// <summary>
    /// Rule 2 shares the xxxx.m4568 functor with rule 3 and is tried before it. If an expression's
    /// first argument passes both rules' checks, rule 2 is the one applied.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.m4568 ) ) != null) {
            return MatchRule2Args( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Matches the first argument as an xxxx.z14279 form, then the remaining arguments through
    /// label 0. An empty argument list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return (
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
            MatchRule2Head( exp.car, cframe, env, globals )
            .flatmap(
            (Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction( 
            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0
            ,exp.cdr
            ,env
            ,globals
            
            )
            )
            )
            );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Label 0 target. Exactly one argument must follow, and it is bound to xxxx.z14565.
    /// (xxxx.m4568 (xxxx.z14279 a b) c) binds c; a missing or extra argument fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Rest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            }
        else {
            return
            ( cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14565 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ))
            );
            }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    /// <summary>
    /// Requires the xxxx.z14279 functor on the first argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2Head(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14279 ) ) != null) {
            return MatchRule2HeadArgs( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// Binds A and B from exactly two arguments, as in rule 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2HeadArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp.Length( ) == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14247 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14407 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        return cframe;
        }
    /// <summary>
    /// Rule 1 matches an xxxx.z14279 form at the top level. This is the same shape that appears
    /// nested inside every other rule.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if((object)( exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression( exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxx.z14279 ) ) != null) {
            return MatchRule1Args( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals );
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
    /// <summary>
    /// There is no flatmap step in rule 1, so the frame returned here is its whole match result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if(exp.Length( ) == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14247 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(
            xxxx.z14407 ,
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car
            ));
            exp = exp.cdr;
            }
        else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        return cframe;
        }
    /// <summary>
    /// Callback entry used by GenericInternalFunction. The label selects the matcher step; state
    /// carries the remaining list, the environment and globals in slots 0, 1 and 2; and arg is the
    /// frame from the previous step, cast to Frame. Labels map to rules as follows: 0 belongs to
    /// rule 2, 1 to 3 to rule 3, 4 and 5 to rule 4, and 6 and 7 to rule 5.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable funret = null;
        // A label not listed below leaves funret null, and that null is what is returned.
        switch(label) {
        // Follows MatchRule5Head: continue rule 5 with the xxxx.z14285 form.
        case 7:
        funret = MatchRule5Rest( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows MatchRule5Second: bind the remainder as rule 5's segment.
        case 6:
        funret = MatchRule5Segment( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows MatchRule4Head: continue rule 4 with the argumentless xxxx.z14285 form.
        case 5:
        funret = MatchRule4Rest( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows MatchRule4Second: bind the remainder as rule 4's segment.
        case 4:
        funret = MatchRule4Segment( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows the whole xxxx.m4288 match of rule 3: bind the single outer argument C.
        case 3:
        funret = MatchRule3Rest( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows MatchRule3Inner: continue inside the xxxx.m4288 form with the xxxx.z14285 form.
        case 2:
        funret = MatchRule3InnerRest( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows MatchRule3Second: bind the rest of the xxxx.m4288 form as rule 3's segment.
        case 1:
        funret = MatchRule3Segment( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        // Follows MatchRule2Head: bind rule 2's single trailing argument C.
        case 0:
        funret = MatchRule2Rest( (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[
            0 ], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[
            1 ], (Zenletia.Kablok.Runtime.evaluator.Globals)state[
            2 ]
            );
        break;
        }
        return funret;
        }
    /// <summary>
    /// Target for the ifinternalfunction built in rule 3's result, which carries labels 324 and
    /// 323. Both cases evaluate xxxx.m4312 over [xxxx.z14301 of [A], xxxx.z14313 of a cached list],
    /// reading A as xxxx.z14247 from the env passed in. Any other label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable ifmethod(int label, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable funret = null;
        switch(label) {
        // Uses the list cached in xxxxx.z15417, which holds xxxxx.m5416; it is the same list rule
        // 2's result uses, created by whichever path reaches it first.
        case 323:
        return (
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.m4312 )
        .apply(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.z14301 )
        .apply(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.z14247 )
        .crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
        )
        )
        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        .crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.z14313 )
        .apply(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( ( (object)xxxxx.z15417 ) != null ? xxxxx.z15417 : (
        xxxxx.z15417 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.m5416
        , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
        )
        ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        .crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
        )
        )
        )
        )
        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        )
        );
        // Uses the list cached in xxxxx.m5410, which holds xxxxx.z15409. This makes the expression
        // the same as rule 1's result.
        case 324:
        return (
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.m4312 )
        .apply(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.z14301 )
        .apply(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.z14247 )
        .crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
        )
        )
        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        .crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(
        env.lookupVariable( xxxx.z14313 )
        .apply(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)( ( (object)xxxxx.m5410 ) != null ? xxxxx.m5410 : (
        xxxxx.m5410 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(
        (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)xxxxx.z15409
        , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
        )
        ) ), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        .crossCons(
        (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
        )
        )
        )
        )
        , (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null
        , globals)
        )
        );
        }
        // Reached only for labels other than 323 and 324, and returns null.
        return funret;
        }
    }
}
